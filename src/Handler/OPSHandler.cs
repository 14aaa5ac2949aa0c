/*
 * Loads a patient's surgery records from the Oracle tables SS_YW0000, SS_YWMX00 and BM_ZLZD00 and
 * derives summaries from them. GetOPSListByInHospitalId builds one joined query per call and maps
 * each row into an OPSEntity. CompareOPSDiagnoses reuses that list to judge whether diagnoses
 * before and after surgery match. ReturnOPSNumFromCM3 looks up an item id by its CM3000 code.
 * Every query goes through OracleDataAccess.ExecuteDataSet, and database errors are logged through
 * SystemUtil.LogError and then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Medical.Common.Data;
using System.Data;
using Medical.Entity.MedicalTechnic;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Has no fields, so each call runs its own query and instances carry no state between calls.
    /// </summary>
    public class OPSHandler
    {
        //根据inHospitalId得到此病人所做手术
        public List<OPSEntity> GetOPSListByInHospitalId(int inHospitalId)
        {
            StringBuilder sbSQL = new StringBuilder();
            DataSet ds = null;
            // The list starts empty, so a patient with no matching rows gets an empty list rather
            // than null.
            List<OPSEntity> lstOPS = new List<OPSEntity>();
            try
            {
                sbSQL.Append("select SS_YW0000.ssdh00,ss_yw0000.mzzybz,zyhghh,zyghid,xm0000,ssbh00,BM_ZLZD00.CM3000,BM_ZLZD00.ZLXMJC,gldjmc,xx0000,SS_YW0000.ssdjmc,");
                sbSQL.Append("ssks00,mzks00,sqys00,sqks00,sqbq00,sqr000,sqrq00,sqsj00,yyssrq,yysssj,yybz00,ssqsrq,ssqssj,ssjsrq,ssjssj,");
                sbSQL.Append("ssys00,ssysxm,sszs00,sszsxm,mzys00,mzysxm,mzbh00,mzmc00,ss_ywmx00.qkdjmc,ss_ywmx00.yhdjmc,sqzd00,sqbqsm,shzd00,shbqsm,sfzss0");
                // inHospitalId is an int and is appended directly. The three tables are joined in
                // the WHERE clause, so a surgery header without a detail row, or a detail whose
                // ssbh00 has no BM_ZLZD00 entry, yields no row. A surgery with several detail rows
                // yields several entities that share the same Id.
                sbSQL.Append(" from SS_YW0000,SS_YWMX00,BM_ZLZD00 where zyghid=").Append(inHospitalId);
                sbSQL.Append(" and SS_YW0000.ssdh00=SS_YWMX00.ssdh00 and SS_YWMX00.ssbh00=BM_ZLZD00.ZLXMID");
                ds = OracleDataAccess.ExecuteDataSet(sbSQL.ToString());
                // Tables[0] holds the only result set, and each row becomes one entity in the
                // order the database returns them.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    OPSEntity ops = new OPSEntity();
                    // Id, InHospitalId, ItemId and IsMain are converted without a DBNull check. A
                    // null in ssdh00, zyghid, ssbh00 or sfzss0 makes Convert.ToInt32 throw, and
                    // the whole list fails through the catch below.
                    ops.Id = Convert.ToInt32(dr["ssdh00"]);
                    ops.Flag = Convert.ToString(dr["mzzybz"]);
                    ops.InHospitalNumber = Convert.ToString(dr["zyhghh"]).Trim();
                    ops.InHospitalId = Convert.ToInt32(dr["zyghid"]);
                    ops.PatientName = Convert.ToString(dr["xm0000"]).Trim();
                    ops.ItemId = Convert.ToInt32(dr["ssbh00"]);
                    ops.CM3 = Convert.ToString(dr["CM3000"]).Trim();
                    ops.OPSName = Convert.ToString(dr["ZLXMJC"]).Trim();
                    ops.OPSSeparateName = Convert.ToString(dr["gldjmc"]).Trim();
                    ops.BloodType = Convert.ToString(dr["xx0000"]).Trim();
                    ops.OPSLevelName = Convert.ToString(dr["ssdjmc"]).Trim();
                    // These optional numeric ids map DBNull to 0, so 0 means the value was not
                    // recorded.
                    ops.OPSDeptId = dr["ssks00"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ssks00"]);
                    ops.AnaesthesiaDeptId = dr["mzks00"] == DBNull.Value ? 0 : Convert.ToInt32(dr["mzks00"]);
                    ops.ApplyDoctorId = dr["sqys00"] == DBNull.Value ? 0 : Convert.ToInt32(dr["sqys00"]);
                    ops.ApplyDeptId = dr["sqks00"] == DBNull.Value ? 0 : Convert.ToInt32(dr["sqks00"]);
                    ops.ApplySickAreaId = dr["sqbq00"] == DBNull.Value ? 0 : Convert.ToInt32(dr["sqbq00"]);
                    ops.ApplyUserId = dr["sqr000"] == DBNull.Value ? 0 : Convert.ToInt32(dr["sqr000"]);
                    // Dates and times are kept as trimmed strings in the stored format.
                    // Convert.ToString turns DBNull into an empty string, so absent values become
                    // "".
                    ops.ApplyDate = Convert.ToString(dr["sqrq00"]).Trim();
                    ops.ApplyTime = Convert.ToString(dr["sqsj00"]).Trim();
                    ops.BookingDate = Convert.ToString(dr["yyssrq"]).Trim();
                    ops.BookingTime = Convert.ToString(dr["yysssj"]).Trim();
                    ops.BookingFlag = Convert.ToString(dr["yybz00"]).Trim();
                    ops.BeginDate = Convert.ToString(dr["ssqsrq"]).Trim();
                    ops.BeginTime = Convert.ToString(dr["ssqssj"]).Trim();
                    ops.EndDate = Convert.ToString(dr["ssjsrq"]).Trim();
                    ops.EndTime = Convert.ToString(dr["ssjssj"]).Trim();
                    ops.OPSDoctorId = Convert.ToString(dr["ssys00"]).Trim();
                    ops.OPSDoctorName = Convert.ToString(dr["ssysxm"]);
                    ops.OPSAssistantId = Convert.ToString(dr["sszs00"]).Trim();
                    ops.OPSAssistantName = Convert.ToString(dr["sszsxm"]).Trim();
                    ops.AnaesthesiaDoctorId = Convert.ToString(dr["mzys00"]).Trim();
                    ops.AnaesthesiaDoctorName = Convert.ToString(dr["mzysxm"]).Trim();
                    ops.AnaesthesiaId = Convert.ToString(dr["mzbh00"]).Trim();
                    ops.AnaesthesiaName = Convert.ToString(dr["mzmc00"]).Trim();
                    ops.IncisionLevelName = Convert.ToString(dr["qkdjmc"]).Trim();
                    ops.ConcrescenceLevelName = Convert.ToString(dr["yhdjmc"]).Trim();
                    ops.BeforeDiagnoses = Convert.ToString(dr["sqzd00"]).Trim();
                    ops.BeforeSickState = Convert.ToString(dr["sqbqsm"]).Trim();
                    ops.AfterDiagnoses = Convert.ToString(dr["shzd00"]).Trim();
                    ops.AfterSickState = Convert.ToString(dr["shbqsm"]).Trim();
                    ops.IsMain =Convert.ToInt32(dr["sfzss0"]);
                    lstOPS.Add(ops);
                }
            }
            catch (Exception err)
            {
                // Logs with an empty message and rethrows, so callers such as CompareOPSDiagnoses
                // see the failure.
                SystemUtil.LogError(err, "");
                throw err;
            }
            return lstOPS;
        }
        //手术前后诊断是否相符
        public string CompareOPSDiagnoses(int inHospitalId)
        {
            string compare = "";
            // Runs the full query, and any database error propagates from here.
            List<OPSEntity> lstOPS = GetOPSListByInHospitalId(inHospitalId);
            // When there are no surgery rows the result is "未做", whatever the diagnoses are.
            if (lstOPS.Count == 0)
            {
                compare = "未做";
            }
            else
            {
                bool same = true;
                foreach (OPSEntity ops in lstOPS)
                {
                    // Uses an exact string comparison of the trimmed texts, so two empty diagnoses
                    // count as matching. One mismatch is enough: with surgeries ("A","A") and
                    // ("B","C") the loop stops at the second one and the result is "不符合".
                    if (ops.BeforeDiagnoses != ops.AfterDiagnoses)
                    {
                        same = false;
                        break;
                    }
                }
                if (same)
                {
                    compare = "符合";
                }
                else
                {
                    compare = "不符合";
                } 
            }
            return compare;
        }
        /// <summary>
        /// Returns the zlxmid of the first BM_ZLZD00 row whose CM3000 equals cm3, as a string.
        /// </summary>
        public string ReturnOPSNumFromCM3(string cm3)
        {
            object opsNum = null;
            // A null cm3 becomes an empty string, and single quotes are doubled so that the value
            // forms one SQL string literal.
            string SQL_new = "select  zlxmid from bm_zlzd00 where CM3000='" + (cm3 ?? "").Replace("'", "''") + "'";
            try
            {
                DataSet dt = OracleDataAccess.ExecuteDataSet(SQL_new);
                // When several rows match, only the first one returned is used. No match, or no
                // table, yields the string "0".
                if (dt != null && dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
                    opsNum = dt.Tables[0].Rows[0][0];
                else
                    opsNum = "0";
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err, "");
                throw err;
            }
            // A DBNull zlxmid turns into an empty string here.
            return opsNum.ToString();
          }
    }
}
