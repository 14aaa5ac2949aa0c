/*
 * Turns an INI file into ordered groups of form controls and runs two database checks.
 * SortOrder_ZY and SortOrder_XY read numbered keys through ReadValue, map each listed entry to a
 * control name, and let AddObj search the parent control's tree for that name. FirstPageLimit
 * passes case values to an Oracle stored procedure and returns its message when the procedure
 * flags one. HelpMethodHandler.isKsOrBr_ZYY queries BM_TYZD00 to decide whether a drug is reserved
 * for another department or another patient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using Medical.Common.Data;
using System.Runtime.InteropServices;
using Medical.Common.Util;

namespace Medical.Common
{
    public class InpatientFirstPage
    {
        /// <summary>
        /// 需要提交的可视化控件
        /// </summary>
        private List<Control> needListControl = new List<Control>();

        public List<Control> NeedListControl
        {
            get { return needListControl; }
            set { needListControl = value; }
        }

        private Control needGotFocus;

        public virtual Control NeedGotFocus
        {
            get { return needGotFocus; }
            set { needGotFocus = value; }
        }

        private System.Windows.Forms.ComboBox needBindDeal;

        public virtual System.Windows.Forms.ComboBox NeedBindDeal
        {
            get { return needBindDeal; }
            set { needBindDeal = value; }
        }

        /// <summary>
        /// Returns true only when the control's runtime type name is exactly TextBox or ComboBox
        /// and its Text is null or empty; a null control, any other type, or text holding only
        /// spaces gives false.
        /// </summary>
        public bool IsNull(Control Obj)
        {
            if (Obj == null)
                return false;
            string type = Obj.GetType().Name;
            bool result = false;

            switch (type)
            {
                case "TextBox":
                    if (string.IsNullOrEmpty(((TextBox)Obj).Text))
                        result = true;
                    break;
                case "ComboBox":
                    if (string.IsNullOrEmpty(((ComboBox)Obj).Text))
                        result = true;
                    break;
            }
            return result;
        }

        #region 从配置文件中获取值

        [DllImport("kernel32", CharSet = CharSet.Ansi, EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(
          string section,
          string key,
          string def,
          StringBuilder retVal,
          int size,
          string filePath);

        /// <summary>
        /// Reads one key from an INI file in the application's startup folder; a missing key yields
        /// the empty default, and values longer than the 500-character buffer come back cut short.
        /// </summary>
        private string ReadValue(string section, string key, string fileName)
        {
            string file = Application.StartupPath + "\\" + fileName;
            StringBuilder temp = new StringBuilder(500);
            GetPrivateProfileString(section, key, "", temp, 500, file);
            return temp.ToString();
        }

        #endregion

        #region 回车顺序
        /// <summary>
        /// 展现文书界面的回车顺序（住院）
        /// </summary>
        /// <param name="parentctrl">父控件</param>
        /// <param name="orderName">检索顺序名称名称</param> 
        /// <param name="fileName">配置文件</param>
        public ArrayList SortOrder_ZY(Control parentctrl, string orderName, string fileName)
        {
            // Builds an ArrayList whose items are List<Control> groups, one per numbered key
            // orderName1, orderName2, … in section ZYGoTo, stopping at the first key that is
            // missing or blank.
            ArrayList cAL = new ArrayList();
            int i = 0;
            do
            {
                // With orderName "Order", the first pass reads key Order1, the second Order2, and
                // so on.
                string ord_Name = orderName + (i + 1);
                if (ReadValue("ZYGoTo", ord_Name, fileName).Trim() == "")
                    break;
                string[] strs = ReadValue("ZYGoTo", ord_Name, fileName).Trim().Split(',');
                string ctrlname = string.Empty;
                if (strs.Length == 0)
                    break;
                List<Control> clist = new List<Control>();
                foreach (string s in strs)
                {
                    // Each comma-separated entry is itself a key in ZYSYAPTION-OBJECT whose value
                    // is the control name; for Order1=a,b and a=txtName, txtName lands in the
                    // first group.
                    ctrlname = ReadValue("ZYSYAPTION-OBJECT", s, fileName);
                    AddObj(parentctrl, ctrlname, null, ref clist);
                }
                // A group is added even when no names matched, so group positions keep following
                // the key numbers.
                cAL.Add(clist);
                if (i >= 0) i++;
            } while (i >= 0);
            return cAL;
        }
        /// <summary>
        /// 展现文书界面的回车顺序（门诊）
        /// </summary>
        /// <param name="parentctrl">父控件</param>
        /// <param name="orderName">检索顺序名称</param> 
        /// <param name="fileName">配置文件</param>
        public ArrayList SortOrder_XY(Control parentctrl, string orderName, string fileName)
        {
            // Same procedure as SortOrder_ZY, but reads the order keys from XYGoTo and the control
            // names from XYSYAPTION-OBJECT.
            ArrayList cAL = new ArrayList();
            int i = 0;
            do
            {
                string ord_Name = orderName + (i + 1);
                if (ReadValue("XYGoTo", ord_Name, fileName).Trim() == "")
                    break;
                string[] strs = ReadValue("XYGoTo", ord_Name, fileName).Trim().Split(',');
                string ctrlname = string.Empty;
                if (strs.Length == 0)
                    break;


                List<Control> clist = new List<Control>();
                foreach (string s in strs)
                {
                    ctrlname = ReadValue("XYSYAPTION-OBJECT", s, fileName);
                    AddObj(parentctrl, ctrlname, null, ref clist);
                }
                cAL.Add(clist);
                if (i >= 0) i++;
            } while (i >= 0);
            return cAL;
        }

        /// <summary>
        /// 递归获取指定控件
        /// </summary>
        /// <param name="parentctrl">父控件</param>
        /// <param name="Configobj">要获取的控件</param>
        /// <param name="ExceptionCTrl">例外不包含控件</param>
        /// <param name="Clist">控件</param>
        private void AddObj(Control parentctrl, string Configobj, string[] ExceptionCTrl, ref List<Control> Clist)
        {
            // Searches depth-first and appends each matching control to Clist in the order the
            // search reaches it.
            string objname = string.Empty;
            foreach (Control c in parentctrl.Controls)
            {
                // Children are searched before the control's own name is checked, so controls
                // inside Panels are still found even though the Panel itself is never matched.
                if (c.Controls.Count > 0)
                    AddObj(c, Configobj, ExceptionCTrl, ref Clist);
                // Labels and Panels are matched by exact type name and never added, whatever their
                // Name.
                if (c.GetType().Name == "Label" || c.GetType().Name == "Panel")
                {
                }
                else
                {
                    objname = c.Name;
                    if (Configobj.Equals(objname))
                    {
                        Clist.Add(c);
                        // The break only ends the scan at this level; matches already found in
                        // earlier siblings' subtrees stay in Clist, so one name used in several
                        // branches can add more than one control.
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 费用归住院总费用限制
        /// </summary>
        /// <param name="lsh000">病案首页流水号</param>
        /// <param name="type">书写类型</param>
        /// <param name="zyzzfy">住院总费用</param>
        /// <param name="baxyzdbm">损伤中毒外部原因编码</param>
        /// <param name="bazyssbm">手术编码</param>
        /// <returns>提示消息</returns>
        public string FirstPageLimit(int lsh000, int type, int zyzzfy, string baxyzdbm, string bazyssbm)
        {
            // Input order matters: index 5 (V_RETURN) and index 6 (V_ERROR0) are read back after
            // the call.
            OracleParameter[] oraParams = new OracleParameter[]{
                       new OracleParameter("V_ZYID00",OracleType.Number),
                       new OracleParameter("V_TYPE00",OracleType.Number),
                       new OracleParameter("V_ZYZZFY",OracleType.Number),
                       new OracleParameter("V_BAZZZD",OracleType.VarChar,50),
                       new OracleParameter("V_BASSBM",OracleType.VarChar,50),
                       new OracleParameter("V_RETURN",OracleType.Number),
                       new OracleParameter("V_ERROR0",OracleType.VarChar,400)
                };
            oraParams[5].Direction = ParameterDirection.Output;
            oraParams[6].Direction = ParameterDirection.Output;
            oraParams[0].Value = lsh000;
            oraParams[1].Value = type;
            oraParams[2].Value = zyzzfy;
            oraParams[3].Value = baxyzdbm;
            oraParams[4].Value = bazyssbm;
            try
            {
                OracleDataAccess.ExecuteNoneQueryByProcedure(@"SP_ZS_BALJGZXZ_ZYDZBL",oraParams);
                // A return flag of 1 means the procedure has a message for the caller; any other
                // value gives null.
                int result = Convert.ToInt32(oraParams[5].Value);
                if (result == 1)
                    return Convert.ToString(oraParams[6].Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return null;
        }
    }

    public static class HelpMethodHandler
    {
        /// <summary>
        /// 根据药品内码判断哪种科室专用和病人专用药品
        /// </summary>
        public static string isKsOrBr_ZYY(string ypnm00, string kdks00, string brid00)
        {
            // An empty drug code or "0" skips both checks and returns an empty string.
            if (string.IsNullOrEmpty(ypnm00) || ypnm00 == "0") return "";
            // Single quotes are doubled so the codes can be placed inside SQL string literals.
            string safeYpnm = ypnm00.Replace("'", "''");
            string safeBrid = (brid00 ?? "").Replace("'", "''");
            bool kswei = false;
            string sql;
            // The department check runs only when this system parameter is anything other than
            // "Y"; otherwise the drug counts as allowed for the department.
            if (SystemUtil.GetSystemParameter("ZS_SFZKYYQXKZ", "N") != "Y")
            {
                sql = @"select BH0000,MC0000,BZ0000,DJ0000 from BM_TYZD00  a where a.zdmc00='科室专用药品维护'";
                // Department rows for this drug are ignored where a patient-reserved row for this
                // same patient and drug exists.
                sql += @" and not exists(select 1 from bm_tyzd00 b where b.ZDMC00='病人专用药品维护' and b.BH0001='" + safeBrid + "' and b.DJ0000 = a.DJ0000) and a.DJ0000 = '" + safeYpnm + "'";
                System.Data.DataTable kszy = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (kszy.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in kszy.Rows)
                    {
                        // The department passes if any remaining row's BH0000 equals kdks00; with
                        // no remaining rows it passes as well.
                        if (dr["BH0000"].ToString() == kdks00)
                        {
                            kswei = true;
                            break;
                        }
                    }
                }
                else
                {
                    kswei = true;
                }
            }
            else kswei = true;
            bool brwei = false;
            // The patient check always runs: if the drug has patient rows, brid00 must equal one
            // of their BH0001 values, and a null brid00 matches none.
            sql = @"select BH0000,MC0000,BZ0000,DJ0000,BH0001 from BM_TYZD00  a where a.zdmc00='病人专用药品维护' and a.DJ0000 = '" + safeYpnm + "'";
            System.Data.DataTable brzy = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (brzy.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in brzy.Rows)
                {
                    if (dr["BH0001"].ToString() == brid00)
                    {
                        brwei = true;
                        break;
                    }
                }
            }
            else
            {
                brwei = true;
            }
            // A patient failure takes priority; a drug reserved for patients A and B, checked for
            // patient C, returns the patient message even when the department also fails.
            if (!brwei)
                return "病人专用药品";
            if (!kswei)
                return "科室专用药品";
            return "";
        }
    }
}
