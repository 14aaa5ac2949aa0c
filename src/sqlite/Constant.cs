using System;

namespace Medical.Common.sqlite
{
    class Constant
    {
        /// <summary>
        /// 表名
        /// </summary>
        public const String TABLEVIEWNAME = "TABLEVIEWNAME";

        /// <summary>
        /// 表注释
        /// </summary>
        public const String TABLECOMMENT = "TABLECOMMENT";

        /// <summary>
        /// 表字段
        /// </summary>

        public const String TABLECOLUMN = "TABLECOLUMN";
    }
}
