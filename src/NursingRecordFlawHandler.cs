/*
 * Looks up one patient detail by a display name and an inpatient id. The constructor reads a
 * hospital number from the system parameters and keeps "0" when the key is absent. GetValueByName
 * maps three names to SQL queries, joins the first column of every returned row, and turns a birth
 * date into an age in whole years.
 */
using System;
using Medical.Common.Data;
using Medical.Entity;
using Medical.Common.Handler;
using System.Data;

namespace Medical.Common
{
    public class NursingRecordFlawHandler
    {
        string hospitalNum = "0";
        public NursingRecordFlawHandler()
        {

            // The key check keeps the default "0" instead of failing on a missing parameter.
            if (Medical.Common.Util.SystemUtil.SystemParameters.ContainsKey("ZS_YYBH00"))
            {
                hospitalNum = Medical.Common.Util.SystemUtil.SystemParameters["ZS_YYBH00"];
            }
        }

        /// <summary>
        /// 根据名称获取病人信息
        /// </summary>
        private string GetValueByName(string name, int id) {
            string value = "";
            string sql = "";
            DataSet ds = null;
            DateTime dt;
            // Any other name leaves sql empty and returns "" without querying the database.
            switch (name)
            {
                case "病人.性别":
                    sql = "select XB0000 from zy_brxxb0 where ZYID00=" + id;
                    break;
                case "病人.年龄":
                    sql = "select CSRQ00 from zy_brxxb0 where ZYID00=" + id;
                    break;
                case "病人.诊断":
                    sql = "select ZDMC00 from BQ_BRZDXX where ZYID00=" + id;
                    break;
            }
            if (sql == "")
            {
                return "";
            }

            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Values from several rows are joined with no separator, so two diagnoses come
                    // back as one string.
                    value += Convert.ToString(dr[0]);
                }
                if (name == "病人.年龄")
                {
                    // Age counts completed years: one less than the calendar-year difference
                    // until this year's birthday has passed.
                    dt = CommonHandler.GetDateTime(value, "");
                    // For example, someone born in August, checked in March 24 calendar years
                    // later, starts at 24 and drops to 23.
                    int age = DateTime.Now.Year - dt.Year;
                    if (DateTime.Now.Date < dt.Date.AddYears(age)) age--;
                    value = Convert.ToString(age);
                }
                return value;
            }
            catch (Exception ex)
            {
                // The error is logged and then thrown again, so callers still see the failure.
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
