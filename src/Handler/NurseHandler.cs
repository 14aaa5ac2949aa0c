/*
 * Reads ward, department and inpatient data from an Oracle database through
 * OracleDataAccess.ExecuteDataSet, building every SQL statement by string concatenation. Integer
 * ids are appended directly; free text first passes through EscapeSqlLiteral, and comma-separated
 * patient id lists pass through ToIdList, which rejects any entry that is not an integer. Each
 * public method catches any exception, logs it with SystemUtil.LogError and rethrows it.
 * GetInpatientList maps rows into InpatientEntity objects, while the other methods return raw
 * DataTables. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;

using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Common.Constants;



namespace Medical.Common.Handler
{
    /// <summary>
    /// 护理管理员
    /// </summary>
    public class NurseHandler
    {
        /// <summary>
        /// 获取部门列表
        /// </summary>
        /// <param name="bqId"></param>
        /// <returns></returns>
        public DataTable GetDeptList(int bqId)
        {
            string strSql = "";
            DataSet dsResult = null;
            try
            {
                // Joins BM_BQKS00 to BM_BMBM00 on department code for ward bqId, keeping only
                // departments whose FLAG00 is '1'; bqId is an int, so it can only add digits to
                // the SQL text.
                strSql = "select B.BMMC00,A.KSH000,A.BQH000 from BM_BQKS00 a,BM_BMBM00 b " +
                    " where a.Bqh000=" + bqId + " and b.bmbh00=a.ksh000 and B.FLAG00='1'";
                dsResult = OracleDataAccess.ExecuteDataSet(strSql);

                // An empty result gives null, not an empty table, so callers must check for null;
                // the other methods here return an empty table or list instead.
                if (dsResult.Tables[0].Rows.Count == 0)
                    return null;

                return dsResult.Tables[0];
            }
            catch (Exception er)
            {
                // The exception is logged and then thrown again, so the caller still receives the
                // failure.
                SystemUtil.LogError(er);
                throw er;
            }

        }
        /// <summary>
        /// 获取住院病人列表
        /// </summary>
        /// <param name="doctorDeptId">病区ID</param>
        /// <param name="HospitalState">1-在院2-出院(出院登记日期在起止日期内)其他-所有</param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <returns></returns>
        public List<Medical.Entity.Common.InpatientEntity> GetInpatientList(int doctorDeptId, int HospitalState,
            string strStartTime, string strEndTime)
        {
            DataSet dsResult = null;

            List<Medical.Entity.Common.InpatientEntity> list = new List<Medical.Entity.Common.InpatientEntity>();
            List<int> zbrList = new List<int>();

            try
            {
                StringBuilder sbSql;


                //查详细信息
                sbSql = new StringBuilder();

                // HospitalState picks the filter: 1 selects patients not yet discharged, 2 selects
                // those whose CYDJRQ falls in the given range, and any other value keeps every
                // patient of department doctorDeptId.
                if (HospitalState == 1)
                {
                    // The XT_HISXTDBB system parameter decides how an open stay is recognised:
                    // when it reads "5.0", CYDJRQ must be null; otherwise CYDJRQ must equal the
                    // literal '20991231'.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sbSql.Append("select * from VW_ZS_WGDBL0 where DQKSBH=").Append(doctorDeptId).Append(" and ( CYDJRQ is null ) ")
                            .Append(" order by RYCWH0,RYCWH0");
                    else
                        sbSql.Append("select * from VW_ZS_WGDBL0 where DQKSBH=").Append(doctorDeptId).Append(" and ( CYDJRQ ='20991231') ")
                         .Append(" order by RYCWH0,RYCWH0");

                }
                else if (HospitalState == 2)
                {
                    // Both bounds are inclusive and are compared as quoted literals after their
                    // quotes are doubled; a null bound is appended as nothing, giving CYDJRQ>=''
                    // or CYDJRQ<=''.
                    sbSql.Append("select * from VW_ZS_WGDBL0 where DQKSBH=").Append(doctorDeptId).Append(" and ").
                    Append("  CYDJRQ>='").Append(EscapeSqlLiteral(strStartTime)).Append("' and ").Append("  CYDJRQ<='").Append(EscapeSqlLiteral(strEndTime)).Append
                        ("' order by RYCWH0,RYCWH0");
                }
                else
                {
                    sbSql.Append("select * from VW_ZS_WGDBL0 where DQKSBH=").Append(doctorDeptId)

                       .Append(" order by RYCWH0,RYCWH0");
                }

                dsResult = OracleDataAccess.ExecuteDataSet(sbSql.ToString());

                Medical.Entity.Common.InpatientEntity inpatientInfo;

                // Convert.ToInt32 throws on a DBNull value, so a null in BRID00, ZYID00, DQKSBH,
                // YSZBH0 or RZKS00 fails the whole call. Convert.ToString turns a DBNull into an
                // empty string, so the string fields never hold null.
                foreach (DataRow dr in dsResult.Tables[0].Rows)
                {
                    inpatientInfo = new Medical.Entity.Common.InpatientEntity();
                    inpatientInfo.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatientInfo.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    // Only the fields up to YSZMC0 are trimmed; the values read from THYY00
                    // onwards keep any padding the view returns.
                    inpatientInfo.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatientInfo.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatientInfo.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatientInfo.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatientInfo.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatientInfo.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();

                    inpatientInfo.MedicalRecordState = Convert.ToString(dr["BLZT00"]).Trim();
                    inpatientInfo.CurrentDeptId = Convert.ToInt32(dr["DQKSBH"]);

                    inpatientInfo.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    inpatientInfo.DoctorGroupName = Convert.ToString(dr["YSZMC0"]).Trim();
                    inpatientInfo.MRBackReason = Convert.ToString(dr["THYY00"]);
                    inpatientInfo.MRSubmitDate = Convert.ToString(dr["GDRQ00"]);
                    inpatientInfo.MRSubmitTime = Convert.ToString(dr["GDSJ00"]);
                    inpatientInfo.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatientInfo.InDate = Convert.ToString(dr["RYRQ00"]);

                    inpatientInfo.OutDate = Convert.ToString(dr["CYDJRQ"]);
                    inpatientInfo.InTime = Convert.ToString(dr["RYSJ00"]);
                    inpatientInfo.InDiagNoses = Convert.ToString(dr["RYZDMC"]);


                    inpatientInfo.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatientInfo.InDeptName = Convert.ToString(dr["BMMC00"]);

                    inpatientInfo.MedicareTypeName = Convert.ToString(dr["YBMC00"]);
                    inpatientInfo.Brnl00 = Convert.ToString(dr["BRNL00"]);

                    inpatientInfo.Rytsms = Convert.ToString(dr["RYTSMS"]);
                    inpatientInfo.Hljb00 = Convert.ToString(dr["HLJB00"]);

                    inpatientInfo.Hljbjc = Convert.ToString(dr["HLJBJC"]);
                    inpatientInfo.Zdmc00 = Convert.ToString(dr["ZDMC00"]);
                    inpatientInfo.Ssmc00 = Convert.ToString(dr["SSMC00"]);

                    // SSTS00 becomes a text label: null gives "", 0 gives "手术当天", 3 gives "术后第3天",
                    // and -2 gives "术前2天", with the minus sign removed by negation.
                    if (dr["SSTS00"] == System.DBNull.Value)
                        inpatientInfo.Sstsms = "";
                    else
                    {
                        int tempSsts;
                        tempSsts = Convert.ToInt32(dr["SSTS00"]);
                        if (tempSsts == 0)
                        {
                            inpatientInfo.Sstsms = "手术当天";
                        }
                        else if (tempSsts > 0)
                        {
                            inpatientInfo.Sstsms = "术后" + "第" + Convert.ToString(tempSsts) + "天";
                        }
                        else if (Convert.ToInt32(dr["SSTS00"]) < 0)
                        {
                            inpatientInfo.Sstsms = "术前" + Convert.ToString(-tempSsts) + "天";
                        }
                    }

                    list.Add(inpatientInfo);
                }

            }
            catch (Exception er)
            {

                SystemUtil.LogError(er);
                throw er;

            }

            // The list is empty, not null, when no row matches.
            return list;
        }
        /// <summary>
        /// /过敏史和余额
        /// </summary>
        public DataTable GetAllergyAndBalance(string brids)
        {
            DataTable deptSlots = new DataTable();
            try
            {

                // For each patient this returns BRID00, xm0000, KYJE00 from SF_BQ_KYJE00(0,
                // brid00), and BRGMJL, which holds one ypmc00 from YJ_BRGMJL; rownum=1 keeps a
                // single unspecified row when there are several, and the value is null when there
                // are none.
                string sqlBalance = "select b.BRID00,b.xm0000, SF_BQ_KYJE00(0,brid00)  KYJE00,(SELECT ypmc00  FROM YJ_BRGMJL t where t.brid00(+)=b.brid00  and rownum=1) BRGMJL from VW_ZS_WGDBL0 b ";
                // ToIdList turns the input into plain integers or throws ArgumentException. A null
                // brids is passed through as null and leaves the IN list empty.
                sqlBalance += " where BRID00 in (" + ToIdList(brids) + ")";
                deptSlots = OracleDataAccess.ExecuteDataSet(sqlBalance).Tables[0];
            }
            catch (Exception er)
            {
                SystemUtil.LogError(er);
                throw er;

            }

            return deptSlots;
        }

        /// <summary>
        /// /过敏史和余额
        /// </summary>
        public DataTable GetAllergyAndBalanceNew(string brids)
        {
            DataTable deptSlots = new DataTable();
            try
            {

                // The query is the same as in GetAllergyAndBalance except that patients come from
                // VW_BQ_ZYBRLB_DZBL instead of VW_ZS_WGDBL0.
                string sqlBalance = "select b.BRID00,b.xm0000, SF_BQ_KYJE00(0,brid00)  KYJE00,(SELECT ypmc00  FROM YJ_BRGMJL t where t.brid00(+)=b.brid00  and rownum=1) BRGMJL from VW_BQ_ZYBRLB_DZBL b ";
                sqlBalance += " where BRID00 in (" + ToIdList(brids) + ")";
                deptSlots = OracleDataAccess.ExecuteDataSet(sqlBalance).Tables[0];
            }
            catch (Exception er)
            {
                SystemUtil.LogError(er);
                throw er;

            }
            return deptSlots;
        }
        /// <summary>
        /// Returns rows of VW_BQ_ZYBRLB_DZBL whose BRZT00 starts with '2' and whose ZYID00 is above
        /// zero, for ward dqbq00, sorted by RYCWH0 and then CYDJRQ. Oracle treats substr start 0 as
        /// position 1, so the test reads the first character.
        /// </summary>
        public DataTable GetNursingPatientList(string dqbq00)
        {
            DataTable dt = new DataTable();
            try
            {
                //查详细信息
                string strSql = "select *  from VW_BQ_ZYBRLB_DZBL where  substr(brzt00,0,1)='2' and  ZYID00 > 0 and DQBQ00='" + EscapeSqlLiteral(dqbq00)
                    + "' order by RYCWH0,CYDJRQ";
                dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];

            }
            catch (Exception er)
            {
                SystemUtil.LogError(er);
                throw er;

            }

            return dt;
        }

        /// <summary>
        /// Normalises a comma list so that it holds only integers: " '12', 7 " becomes "12,7".
        /// NumberStyles.Integer allows surrounding spaces and a sign, so "-5" is kept. An empty
        /// entry, text, or a value beyond the range of long makes the whole call throw.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (ids == null)
                return ids;
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                // Strips a single pair of enclosing single quotes, so quoted ids such as '12' are
                // accepted; an entry with only one quote still fails to parse.
                if (part.Length >= 2 && part[0] == '\'' && part[part.Length - 1] == '\'')
                    part = part.Substring(1, part.Length - 2).Trim();
                long id;
                if (!long.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    throw new ArgumentException("Invalid patient id list.", "ids");
                parts[i] = id.ToString(CultureInfo.InvariantCulture);
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside one SQL string literal: O'Neil
        /// becomes O''Neil. Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

    }
}
