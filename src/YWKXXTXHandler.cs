/*
 * Builds the numbered reminder text for order and case-record operations from active rules in
 * ZS_YWKTX0, but only when system parameter ZS_SFKQYWKTX is "Y"; otherwise an empty string comes
 * back. Type, operation and active flag are filtered in SQL. Department, delivery mode and the
 * order condition are checked per row in code. The constant classes hold the codes and labels that
 * callers pass in.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Medical.Common;
using Medical.Common.Util;
using Medical.Entity.Resident;
using Medical.Common.Data;
using System.Data;

namespace Medical.Common
{
    /// <summary>
    /// 医嘱并发信息提醒Handler
    /// </summary>
    public class YWKXXTXHandler
    {
        /// <summary>
        /// 查询并生成医嘱并发信息
        /// </summary>
        /// <param name="xxlx00">信息类型00：医嘱，01：病历</param>
        /// <param name="xxcz00">信息操作00：新增，01：修改，02：保存,03：打印</param>
        /// <param name="zjd000">质检点00：单笔医嘱,01：签名,02：卡"完成"</param>
        /// <param name="pdtj00">判断00：诊断/检验/检查/手术/科室未浏览/开单</param>
        /// <returns></returns>
        public string ShowYWKMessage(string xxlx00, string xxcz00, string zjd000, string pdtj00)
        {
            string message = "";  //所有显示的信息
            string flag = SystemUtil.GetSystemParameter("ZS_SFKQYWKTX", "N");
            if (flag == "Y")
            {
                string sql = string.Format(@"select * from ZS_YWKTX0 where XXLX00 = '{0}' and XXLXCZ = '{1}' and YXBZ00 = '1'", EscapeSql(xxlx00), EscapeSql(xxcz00));
                if (xxlx00 == YWKTX_XXLX.医嘱)
                {
                    // Orders are narrowed by checkpoint XXZJD0 in SQL, while their condition is
                    // matched per row further down.
                    sql += " and XXZJD0= '" + EscapeSql(zjd000) + "' ";
                }
                else if (xxlx00 == YWKTX_XXLX.病历文书)
                {
                    if (pdtj00.Length > 0)
                    {
                        // Case-record rules match if their XXJDPD contains pdtj00 or equals "全部"
                        // plus pdtj00's first character; for pdtj00 "检验", that is "全部检".
                        sql += " and (XXJDPD like '%" + EscapeSql(pdtj00) + "%' or XXJDPD = '全部" + EscapeSql(pdtj00[0].ToString()) + "')";
                    }
                    else
                    {
                        sql += " and XXJDPD like '%" + EscapeSql(pdtj00) + "%'";
                    }
                }
                DataTable table = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                int index = 1;
                foreach (DataRow row in table.Rows)
                {
                    // An empty XXTXKS or "全部" applies to every department. Otherwise the rule is
                    // kept only if that text contains the current department id.
                    if (row["XXTXKS"].ToString() != "全部" && !string.IsNullOrEmpty(row["XXTXKS"].ToString()))
                    {
                        string xxtxks = row["XXTXKS"].ToString();
                        if (!xxtxks.Contains(SystemUtil.CurrentDeptRight.DeptId.ToString())) continue;
                    }
                    if (xxlx00 == YWKTX_XXLX.病历文书)
                    {
                        // Only rules whose XXFS00 contains "01" contribute text. Each adds a line
                        // such as "1、<content>" ended by a carriage return, numbered from 1 in row
                        // order.
                        if (row["XXFS00"].ToString().Contains("01"))
                        {
                            message += index + "、" + row["XXNR00"] + "\r";
                            index++;
                        }
                    }
                    if (xxlx00 == YWKTX_XXLX.医嘱)
                    {
                        if (row["XXFS00"].ToString().Contains("01"))
                        {
                            string xxjdpd = row["XXJDPD"].ToString();
                            string sfmhcx = row["SFMHCX"].ToString();
                            // SFMHCX "1" (fuzzy) matches by substring; otherwise the condition must
                            // be equal.
                            if (sfmhcx == "1")
                            {
                                // Containment is checked both ways, so rule "头孢" matches pdtj00
                                // "头孢曲松", and rule "头孢曲松" matches pdtj00 "头孢".
                                if ((xxjdpd.Contains(pdtj00) || pdtj00.Contains(xxjdpd)))
                                {
                                    message += index + "、" + row["XXNR00"] + "\r";
                                    index++;
                                }
                            }
                            else
                            {
                                if (xxjdpd == pdtj00)
                                {
                                    message += index + "、" + row["XXNR00"] + "\r";
                                    index++;
                                }
                            }
                        }
                    }
                }
            }
            return message;
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so values stay inside SQL literals. null stays null, which
            // string.Format renders as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
    /// <summary>
    /// 医嘱提醒XX类型
    /// </summary>
    public sealed class YWKTX_XXLX
    {
        /// <summary>
        /// These codes are compared with XXLX00 both in the query and in ShowYWKMessage's branches;
        /// any other code gets no extra SQL filter and adds no text.
        /// </summary>
        public const string 医嘱 = "01";
        public const string 病历文书 = "02";
    }
    /// <summary>
    /// 医嘱提醒CZ类型
    /// </summary>
    public sealed class YWKTX_CZLX
    {
        public const string 新增 = "新增";
        public const string 修改 = "修改";
        public const string 创建 = "创建";
        public const string 保存 = "保存";
        public const string 提交 = "提交";
        public const string 打印 = "打印";
    }
    /// <summary>
    /// 医嘱提醒YZ类型
    /// </summary>
    public sealed class YWKTX_YZLX
    {
        public const string 药品医嘱 = "药品医嘱";
        public const string 医技医嘱 = "医技医嘱";
        public const string 药品 = "药品";
        public const string 非药品 = "非药品";
        
    }
}
