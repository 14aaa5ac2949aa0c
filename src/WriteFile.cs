/*
 * One row of the file-selection grid: the displayed name, the full path and two timestamps kept as
 * text, ordered for sorting.
 */
using System;

namespace Medical.Common
{
    public class WriteFile:IComparable<WriteFile>
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string LastTime { get; set; }

        /// <summary>
        /// 文件完整路径名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 选择按钮文字
        /// </summary>
        public string SelBtnText { get; set; }

        /// <summary>
        /// Orders by LastTime, descending. Because the yyyy-MM-dd HH:mm:ss text has a fixed width,
        /// a later time compares greater and sorts first; equal strings return 0 and keep no
        /// defined order.
        /// </summary>
        public int CompareTo(WriteFile p)
        {
            if (this.LastTime == p.LastTime)
            {
                return 0;
            }
            else
            {
                if (this.LastTime.CompareTo(p.LastTime) < 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }

    }
}
