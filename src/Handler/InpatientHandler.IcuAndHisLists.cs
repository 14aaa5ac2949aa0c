/*
 * Builds inpatient lists for doctor groups, departments and users by assembling Oracle SQL text
 * against the views VW_ZS_WGDBL0 and VW_ZS_WCJBL0, then copying each returned row into an
 * InpatientEntity. Each list method follows the same path: pick a base query from HospitalState
 * and system parameters, append optional ward, ssjh00 or doctor filters, append an order by,
 * execute once, and map the rows in order. The in-hospital marker depends on XT_HISXTDBB and the
 * discharge date column on ZS_SFSYSJYRQCX, so results stay consistent only while those parameters
 * are unchanged. Two methods pass each finished entity and a once-read JzfpBz value to
 * SetInptientFPXX, and every method logs and rethrows on failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Medical.Common.Data;
using Medical.Entity.Common;
using System.Data;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    public partial class InpatientHandler
    {


        //获取医生所在医疗组的门诊病人列表
        //门诊病人查询的查询条件中添加出院时间（用于已完成病历的病人按出院时间查询）
        public List<InpatientEntity> GetMZInpatientListByDoctorGroup(int doctorGroupId, int HospitalState, string strStartTime, string strEndTime, int userId, string strGlsss)
        {
            //HospitalState: 1：在院；2：出院；其他：全部
            StringBuilder sbSql;

            // HospitalState selects the base query: 1 keeps patients still in hospital, 2 keeps
            // discharges within the given range, and any other value applies no stay filter.
            DataSet ds = null;
            // The list starts empty and is returned unchanged when the query yields no rows, so a
            // search with no match gives an empty list rather than null.
            List<InpatientEntity> inpatientList = new List<InpatientEntity>();
            List<int> otherPatientIdList = new List<int>();

            // SQL building, execution and row mapping all sit in one try. A failure at any of
            // these steps, such as a bad column name or a null integer, ends in the catch below.
            try
            {
                sbSql = new StringBuilder();
                // Only 1 and 2 are special. For example, a HospitalState of 0 or 3 falls to the
                // last branch and lists every stay whatever its discharge state. In the branch for
                // 2, a null bound becomes an empty string and any single quote in a bound is
                // doubled before the bound is placed between quotes, so a null start time gives
                // the condition CYDJRQ>=''.
                if (HospitalState == 1)
                {
                    // How an in-hospital row is marked depends on XT_HISXTDBB. With "5.0" the
                    // CYDJRQ column is null; with any other value it holds the fixed text
                    // '20991231'. If the setting does not match the data, the in-hospital list
                    // comes back empty.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sbSql.Append("select a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b ,ss_yw0000 c").
                         Append(" where a.DQKSBH = b.bmbh00  and c.zyghid=a.ZYID00 ").
                         Append(" and (CYDJRQ is null) ");
                    else
                        sbSql.Append("select a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b ,ss_yw0000 c").
                        Append(" where a.DQKSBH = b.bmbh00  and c.zyghid=a.ZYID00 ").
                        Append(" and (CYDJRQ ='20991231') ");
                   
                }
                else if (HospitalState == 2)
                {
                    // When ZS_SFSYSJYRQCX is "Y", the range is checked against SJCYRQ instead of
                    // CYDJRQ. The same setting is read again below to choose the sort column, so
                    // both checks must stay in step.
                    if (SystemUtil.GetSystemParameter("ZS_SFSYSJYRQCX", "N") == "Y")
                        sbSql.Append("select a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b,ss_yw0000 c").
                        Append(" where a.DQKSBH = b.bmbh00  and c.zyghid=a.ZYID00  ").
                        Append(" and   SJCYRQ>='").Append((strStartTime ?? "").Replace("'", "''")).Append("'").
                        Append(" and   SJCYRQ<='").Append((strEndTime ?? "").Replace("'", "''") + "'");
                    else
                        sbSql.Append("select a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b,ss_yw0000 c").
                        Append(" where a.DQKSBH = b.bmbh00  and c.zyghid=a.ZYID00  ").
                        Append(" and   CYDJRQ>='").Append((strStartTime ?? "").Replace("'", "''")).Append("'").
                        Append(" and   CYDJRQ<='").Append((strEndTime ?? "").Replace("'", "''") + "'");
                   
                }
                else
                {
                    // The three base queries all end with a space. The fragments appended below
                    // depend on that space, because the ssjh00 condition starts directly with
                    // "and".
                    sbSql.Append("select a.*,b.bmmc00 DQKSMC  from VW_ZS_WGDBL0 a,bm_bmbm00 b ,ss_yw0000 c").
                    Append(" where a.DQKSBH = b.bmbh00  and c.zyghid=a.ZYID00  ");
                }

                // This clause is added only when strGlsss is neither null nor empty. It excludes
                // surgical registrations whose ssjh00 equals that value.
                if (!string.IsNullOrEmpty(strGlsss))
                {
                    // For example, strGlsss "A1" adds "and c.ssjh00<>'A1' ". Under standard SQL, a
                    // row whose ssjh00 is null also fails a <> test, so such registrations drop
                    // out as well once this clause is present.
                    sbSql.Append("and c.ssjh00<>'" + (strGlsss ?? "").Replace("'", "''") + "' ");
                }

                // A positive userId limits the list to patients where that user is any one of the
                // three doctor columns (sxys00, zzys00, zrys00). Zero or a negative value leaves
                // the list unfiltered by doctor.
                if (userId > 0)
                {
                    // For example, userId 17 gives " and (a.sxys00=17 or a.zzys00=17 or
                    // a.zrys00=17)". The parentheses keep the three ORs from widening the AND
                    // conditions built before them.
                    sbSql.Append(" and (a.sxys00=" + userId.ToString() + " or a.zzys00=" + userId.ToString() + " or a.zrys00=" + userId.ToString() + ")");
                }
                // Rows sort by bed number first, then by the same date column that the discharge
                // range filtered on.
                if (SystemUtil.GetSystemParameter("ZS_SFSYSJYRQCX", "N") == "Y")
                    sbSql.Append(" order by RYCWH0,SJCYRQ");
                else
                    sbSql.Append(" order by RYCWH0,CYDJRQ");
                // The finished text runs as a single query. Only the first table of the returned
                // DataSet is read below.
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
               // The flag is read once per query and passed to every row, not looked up again for
               // each patient.
               string jzfpbz= JzfpBz();
                // Rows are mapped in the order the SQL sorted them, so the returned list keeps the
                // bed-number order without sorting again in code.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {

                    // Text fields use Convert.ToString, which turns DBNull into an empty string,
                    // so they never throw on null. Only the Int32 and Int64 conversions do.
                    InpatientEntity inpatient = new InpatientEntity();
                    // Convert.ToInt32 throws on DBNull. A null in any integer column makes the
                    // whole call fail after logging, and no partial list is returned.
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    // Trim is applied to the identity and state fields from MRN000 through BLZT00
                    // and to YSZMC0. The fields mapped from THYY00 onward keep any surrounding
                    // spaces the view returns.
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(dr["BLZT00"]).Trim();
                    inpatient.CurrentDeptId = Convert.ToInt32(dr["DQKSBH"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(dr["YSZMC0"]).Trim();
                    inpatient.MRBackReason = Convert.ToString(dr["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(dr["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(dr["GDSJ00"]);
                    // CurrentSickAreaId comes from DQBQ00 and must be non-null like the other
                    // integer columns.
                    inpatient.CurrentSickAreaId = Convert.ToInt32(dr["DQBQ00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    // OutDate is always read from CYDJRQ, even when ZS_SFSYSJYRQCX made the range
                    // test use SJCYRQ. The shown date can therefore differ from the one the filter
                    // matched.
                    inpatient.OutDate = Convert.ToString(dr["CYDJRQ"]);
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    // InDeptName reads BMMC00 from the view columns that a.* brings in.
                    // CurrentDeptName reads DQKSMC, the alias the query gives to b.bmmc00 from
                    // bm_bmbm00 joined on DQKSBH, so the two names can differ for one patient.
                    inpatient.InDeptName = Convert.ToString(dr["BMMC00"]);
                    inpatient.CurrentDeptName = Convert.ToString(dr["DQKSMC"]);
                    inpatient.MedicareTypeName = Convert.ToString(dr["YBMC00"]);
                    inpatient.Brnl00 = Convert.ToString(dr["BRNL00"]);
                    inpatient.Rytsms = Convert.ToString(dr["RYTSMS"]);
                    inpatient.Hljb00 = Convert.ToString(dr["HLJB00"]);
                    inpatient.Hljbjc = Convert.ToString(dr["HLJBJC"]);
                    inpatient.Zdmc00 = Convert.ToString(dr["ZDMC00"]);
                    inpatient.Ssmc00 = Convert.ToString(dr["SSMC00"]);
                    inpatient.CredentialsNumber = Convert.ToString(dr["BRZJBH"]);//患者证件号
                    inpatient.Phone = Convert.ToString(dr["BRDH00"]); //患者电话
                    inpatient.DBZBM0 = Convert.ToString(dr["DBZBM0"]);
                    inpatient.DBZMC0 = Convert.ToString(dr["DBZMC0"]);
                    inpatient.ZRZYBZ = Convert.ToString(dr["ZRZYBZ"]);
                    // Null doctor id and name columns are stored as empty strings, so callers
                    // never see DBNull in these fields.
                    if (dr["SXYS00"] == System.DBNull.Value)
                    {
                        inpatient.Sxysbh = "";
                    }
                    else
                    {
                        inpatient.Sxysbh = Convert.ToString(dr["SXYS00"]);
                    }
                    if (dr["ZZYS00"] == System.DBNull.Value)
                    {
                        inpatient.Zzysbh = "";
                    }
                    else
                    {
                        inpatient.Zzysbh = Convert.ToString(dr["ZZYS00"]);
                    }
                    if (dr["ZRYS00"] == System.DBNull.Value)
                    {
                        inpatient.Zrysbh = "";
                    }
                    else
                    {
                        inpatient.Zrysbh = Convert.ToString(dr["ZRYS00"]);
                    }
                    // The id columns SXYS00, ZZYS00 and ZRYS00 fill Sxysbh, Zzysbh and Zrysbh. The
                    // name columns SXYSXM, ZZYSXM and ZRYSXM fill Sxys00, Zzys00 and Zrys00, so
                    // those three properties hold names, not ids.
                    if (dr["SXYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Sxys00 = "";
                    }
                    else
                    {
                        inpatient.Sxys00 = Convert.ToString(dr["SXYSXM"]);
                    }
                    if (dr["ZZYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Zzys00 = "";
                    }
                    else
                    {
                        inpatient.Zzys00 = Convert.ToString(dr["ZZYSXM"]);
                    }
                    if (dr["ZRYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Zrys00 = "";
                    }
                    else
                    {
                        inpatient.Zrys00 = Convert.ToString(dr["ZRYSXM"]);
                    }

                    // SSTS00 is a signed day offset from surgery. For example, 0 gives "手术当天", 3
                    // gives "术后第3天", and -2 gives "术前2天". A null value leaves the text empty.
                    if (dr["SSTS00"] == System.DBNull.Value)
                    {
                        inpatient.Sstsms = "";
                    }
                    else
                    {
                        int SSTS00 = Convert.ToInt32(dr["SSTS00"]);
                        // The three branches cover zero, positive and negative values, so every
                        // non-null SSTS00 sets Sstsms to one of the three forms.
                        if (SSTS00 == 0)
                        {
                            inpatient.Sstsms = "手术当天";
                        }
                        else if (SSTS00 > 0)
                        {
                            inpatient.Sstsms = "术后第" + Convert.ToString(SSTS00) + "天";
                        }
                        else if (Convert.ToInt32(dr["SSTS00"]) < 0)
                        {
                            inpatient.Sstsms = "术前" + Convert.ToString(-SSTS00) + "天";

                        }

                    }
                    // KYJE00 and BRGMJL are copied as text. A null in either becomes an empty
                    // string rather than failing the row.
                    inpatient.KYJE00 = Convert.ToString(dr["KYJE00"]);
                    inpatient.BRGMJL = Convert.ToString(dr["BRGMJL"]);
                    // WPHDJ0 is read as Int64. It is required, because a null value throws here.
                    inpatient.WPHDJ0 = Convert.ToInt64(dr["WPHDJ0"]);
                    // SJRYRQ is stored as text exactly as returned, with no trimming or date
                    // parsing.
                    inpatient.SJRYRQ= Convert.ToString(dr["SJRYRQ"]);
                    // This call comes after every other field is filled and before the entity
                    // joins the list, so it sees the fully mapped entity for this row.
                    SetInptientFPXX(inpatient, jzfpbz);
                    inpatientList.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message and then rethrown, so callers must
                // handle the failure themselves.
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // Reached only when every row mapped without error. The list then holds one entity per
            // returned row, in query order.
            return inpatientList;
        }
        
        //获取转入病人的医疗组住院信息
        public List<InpatientEntity> GetInpatientListByDoctorGroupFromIcu(int doctorGroupId)
        {
            StringBuilder sbSql;

            DataSet ds = null;
            List<InpatientEntity> inpatientList = new List<InpatientEntity>();
            List<int> otherPatientIdList = new List<int>();

            try
            {
                //医疗组所有病人列表

                sbSql = new StringBuilder();
                // This overload filters on YYSZBH alone, with no stay-state, ward or doctor
                // condition, and sorts by bed number.
                sbSql.Append("select * from VW_ZS_WGDBL0 where YYSZBH=").Append(doctorGroupId).Append(" order by RYCWH0");
                // doctorGroupId goes into the SQL as an integer. For example, 12 gives "select *
                // from VW_ZS_WGDBL0 where YYSZBH=12 order by RYCWH0".
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());

                // This overload maps a smaller set of columns than the others. Doctor ids and
                // names, surgery-day text, age, nursing level and amount fields are not set here,
                // and SetInptientFPXX is not called.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {

                    InpatientEntity inpatient = new InpatientEntity();
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(dr["BLZT00"]).Trim();
                    inpatient.CurrentDeptId = Convert.ToInt32(dr["DQKSBH"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    inpatient.DoctorGroupName =  Convert.ToString(dr["YSZMC0"]).Trim();
                    inpatient.MRBackReason = Convert.ToString(dr["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(dr["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(dr["GDSJ00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    inpatient.OutDate = Convert.ToString(dr["CYDJRQ"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    // The column names bmmc00 and ybmc00 are written in lower case. DataRow lookup
                    // by name falls back to a case-insensitive match, so they still resolve to the
                    // view's BMMC00 and YBMC00.
                    inpatient.InDeptName = Convert.ToString(dr["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    inpatient.DBZBM0 = Convert.ToString(dr["DBZBM0"]);
                    inpatient.DBZMC0 = Convert.ToString(dr["DBZMC0"]);
                    inpatient.ZRZYBZ = Convert.ToString(dr["ZRZYBZ"]);
                    inpatientList.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // Returns one entity per row of the group, in bed-number order, or an empty list when
            // the group has no rows.
            return inpatientList;
        }
        
        /// <summary>
        /// 获取转入病人的医疗组住院信息(类ICU科室)
        /// </summary>
        /// <param name="doctorGroupId"></param>
        /// <param name="HospitalState"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <returns></returns>
        public List<InpatientEntity> GetInpatientListByDoctorGroupFromIcu(int doctorGroupId, int HospitalState, string strStartTime, string strEndTime, int userId)
        {
            //HospitalState: 1.在院病人；2.出院病人 ；
            StringBuilder sbSql;

            DataSet ds = null;
            List<InpatientEntity> inpatientList = new List<InpatientEntity>();
            List<int> otherPatientIdList = new List<int>();

            try
            {
                //医疗组所有病人列表

                sbSql = new StringBuilder();
                // For doctorGroupId 5, the shared base reads "... where (BLZT00='2' and YSZBH0<>5
                // and zyid00 in( select zyid00 from bq_brldxx where DQKSBH<>KSH000 and KSH000 in
                // (select SSKSBH from zs_ysz000 where yszid0=5 )))". The final bracket closes the
                // opening group, so the stay-state and later filters are ANDed outside it.
                if (HospitalState == 1)
                {
                    // The selected patients have BLZT00='2', belong to a different group (YSZBH0),
                    // and have a ward-stay record where the current department differs from KSH000
                    // and KSH000 is one of this group's departments. The in-hospital marker again
                    // depends on XT_HISXTDBB.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sbSql.Append("select * from VW_ZS_WGDBL0 where (BLZT00='2' and YSZBH0<>").Append(doctorGroupId).Append(" and  zyid00 in( select zyid00 from bq_brldxx where DQKSBH<>KSH000 and   KSH000 in (select SSKSBH from zs_ysz000  where yszid0=").Append(doctorGroupId).Append("  )))").
                        Append(" and ( CYDJRQ is null) ");
                    else
                        sbSql.Append("select * from VW_ZS_WGDBL0 where (BLZT00='2' and YSZBH0<>").Append(doctorGroupId).Append(" and  zyid00 in( select zyid00 from bq_brldxx where DQKSBH<>KSH000 and   KSH000 in (select SSKSBH from zs_ysz000  where yszid0=").Append(doctorGroupId).Append("  )))").
                        Append(" and ( CYDJRQ ='20991231') ");
                }
                else if (HospitalState == 2)
                {
                    // The discharge range here always uses CYDJRQ; ZS_SFSYSJYRQCX is not consulted
                    // in this overload.
                    sbSql.Append("select * from VW_ZS_WGDBL0 where (BLZT00='2' and YSZBH0<>").Append(doctorGroupId).Append(" and  zyid00 in( select zyid00 from bq_brldxx where DQKSBH<>KSH000 and   KSH000 in (select SSKSBH from zs_ysz000  where   yszid0=").Append(doctorGroupId).Append(" ))) ");
                    // This fragment begins with "and" and no space. It relies on the trailing
                    // space after "))) " in the base query just above.
                    sbSql.Append("and   CYDJRQ>='").Append((strStartTime ?? "").Replace("'", "''")).Append("'");
                    sbSql.Append(" and   CYDJRQ<='").Append((strEndTime ?? "").Replace("'", "''") + "'");
                }
                else
                {
                    // This base ends without a trailing space. Every fragment appended after it
                    // starts with its own space, so nothing here depends on one.
                    sbSql.Append("select * from VW_ZS_WGDBL0 where (BLZT00='2' and YSZBH0<>").Append(doctorGroupId).Append(" and  zyid00 in( select zyid00 from bq_brldxx where DQKSBH<>KSH000 and   KSH000 in (select SSKSBH from zs_ysz000  where   yszid0=").Append(doctorGroupId).Append(" )))");
                }

                // A department of type "9" limits the rows to the current ward (DQBQ00 equal to
                // the current department id).
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9")//限制本病区的
                {
                    // The result depends on the session's SystemUtil.CurrentDeptRight as well as
                    // on the arguments. The same call from a department of type "9" returns only
                    // that department's ward.
                    sbSql.Append(" and DQBQ00=" + SystemUtil.CurrentDeptRight.DeptId.ToString());
                }
                if (userId > 0)
                {
                    // Column names carry no alias because this query reads the view alone. For
                    // example, userId 8 adds " and (sxys00=8 or zzys00=8 or zrys00=8)".
                    sbSql.Append(" and (sxys00=" + userId.ToString() + " or zzys00=" + userId.ToString() + " or zrys00=" + userId.ToString() + ")");
                }
                
                // Sorting by CYDJRQ first groups the rows by discharge date before bed number.
                sbSql.Append(" order by CYDJRQ, RYCWH0");

                // Only the first table of the result is read, and rows are mapped in CYDJRQ then
                // RYCWH0 order.
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());

                // Unlike the first method, this mapping sets InTime, XYCBZD and ZYCBZD. It does
                // not set CurrentSickAreaId, CurrentDeptName, phone, WPHDJ0 or SJRYRQ, and it does
                // not call SetInptientFPXX.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    InpatientEntity inpatient = new InpatientEntity();
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(dr["BLZT00"]).Trim();
                    inpatient.CurrentDeptId = Convert.ToInt32(dr["DQKSBH"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(dr["YSZMC0"]).Trim();
                    inpatient.MRBackReason = Convert.ToString(dr["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(dr["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(dr["GDSJ00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]);
                    inpatient.OutDate = Convert.ToString(dr["CYDJRQ"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(dr["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    inpatient.Brnl00 = Convert.ToString(dr["BRNL00"]);
                    inpatient.Rytsms = Convert.ToString(dr["RYTSMS"]);
                    inpatient.Hljb00 = Convert.ToString(dr["HLJB00"]);
                    inpatient.Hljbjc = Convert.ToString(dr["HLJBJC"]);
                    inpatient.Zdmc00 = Convert.ToString(dr["ZDMC00"]);
                    inpatient.XYCBZD = Convert.ToString(dr["XYCBZD"]);
                    inpatient.ZYCBZD = Convert.ToString(dr["ZYCBZD"]);
                    inpatient.Ssmc00 = Convert.ToString(dr["SSMC00"]);
                    inpatient.DBZBM0 = Convert.ToString(dr["DBZBM0"]);
                    inpatient.DBZMC0 = Convert.ToString(dr["DBZMC0"]);
                    inpatient.ZRZYBZ = Convert.ToString(dr["ZRZYBZ"]);//是否转入科系统病人
                    // As in the first method, a null doctor id or name becomes an empty string
                    // instead of a DBNull-derived value.
                    if (dr["SXYS00"] == System.DBNull.Value)
                    {
                        inpatient.Sxysbh = "";
                    }
                    else
                    {
                        inpatient.Sxysbh = Convert.ToString(dr["SXYS00"]);
                    }
                    if (dr["ZZYS00"] == System.DBNull.Value)
                    {
                        inpatient.Zzysbh = "";
                    }
                    else
                    {
                        inpatient.Zzysbh = Convert.ToString(dr["ZZYS00"]);
                    }
                    if (dr["ZRYS00"] == System.DBNull.Value)
                    {
                        inpatient.Zrysbh = "";
                    }
                    else
                    {
                        inpatient.Zrysbh = Convert.ToString(dr["ZRYS00"]);
                    }
                    if (dr["SXYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Sxys00 = "";
                    }
                    else
                    {
                        inpatient.Sxys00 = Convert.ToString(dr["SXYSXM"]);
                    }
                    if (dr["ZZYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Zzys00 = "";
                    }
                    else
                    {
                        inpatient.Zzys00 = Convert.ToString(dr["ZZYSXM"]);
                    }
                    if (dr["ZRYSXM"] == System.DBNull.Value)
                    {
                        inpatient.Zrys00 = "";
                    }
                    else
                    {
                        inpatient.Zrys00 = Convert.ToString(dr["ZRYSXM"]);
                    }

                    // SSTS00 becomes the same day text as in the first method: 0 gives the
                    // surgery-day text, 5 gives "术后第5天", and -1 gives "术前1天".
                    if (dr["SSTS00"] == System.DBNull.Value)
                    {
                        inpatient.Sstsms = "";
                    }
                    else
                    {
                        int SSTS00 = Convert.ToInt32(dr["SSTS00"]);
                        if (SSTS00 == 0)
                        {
                            inpatient.Sstsms = "手术当天";
                        }
                        else if (SSTS00 > 0)
                        {
                            inpatient.Sstsms = "术后第" + Convert.ToString(SSTS00) + "天";
                        }
                        else if (Convert.ToInt32(dr["SSTS00"]) < 0)
                        {
                            inpatient.Sstsms = "术前" + Convert.ToString(-SSTS00) + "天";

                        }

                    }
                    // KYJE00 and BRGMJL are copied as text, so a null becomes an empty string.
                    inpatient.KYJE00 = Convert.ToString(dr["KYJE00"]);
                    inpatient.BRGMJL = Convert.ToString(dr["BRGMJL"]);
                    inpatientList.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // Returns every transferred patient that matched, or an empty list when none did.
            return inpatientList;
        }

        //获取他系统所在科的住院病人列表
        public List<InpatientEntity> GetInpatientListByDepartmentFromHis(int deptId)
        {
            StringBuilder sbSql;

            DataSet ds = null;
            List<InpatientEntity> inpatientList = new List<InpatientEntity>();

            try
            {
                sbSql = new StringBuilder();
                // The doctor filter uses the logged-in user, not a parameter. Only rows with no
                // group (YSZID0 is null) are returned, sorted by admission date.
                sbSql.Append("select * ").Append("FROM VW_ZS_WCJBL0 WHERE rzks00=").Append(deptId.ToString()).Append(" and YSZID0 is null and (ZZYS00=").Append(SystemUtil.LoginUser.UserId.ToString()).
                    Append(" or ZRYS00=").Append(SystemUtil.LoginUser.UserId.ToString()).Append(" or SXYS00=").Append(SystemUtil.LoginUser.UserId.ToString()).Append(") order by RYRQ00");
                // For deptId 30 and a logged-in user id of 8, the query reads "select * FROM
                // VW_ZS_WCJBL0 WHERE rzks00=30 and YSZID0 is null and (ZZYS00=8 or ZRYS00=8 or
                // SXYS00=8) order by RYRQ00". SystemUtil.LoginUser must be set before this call,
                // because its UserId is read three times while the text is built.
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());

                // No CYDJRQ condition is applied, so the list can hold both current and discharged
                // stays that match the department, group and doctor conditions.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {

                    InpatientEntity inpatient = new InpatientEntity();
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    // The source view does not supply these fields, so the record state is set to
                    // empty.
                    inpatient.MedicalRecordState = "";
                    // ybmc00 and cydjrq are written in lower case. They resolve through DataRow's
                    // case-insensitive fallback lookup.
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    inpatient.OutDate = Convert.ToString(dr["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);
                    // Only identity, bed, date, diagnosis and insurance fields are filled.
                    // Department, group, doctor and surgery fields are left unset for these rows.
                    inpatientList.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // Returns the matching rows in admission-date order, or an empty list when the user
            // has none in that department.
            return inpatientList;
        }

        /// <summary>
        /// 获取他系统医疗组住院信息
        /// </summary>
        /// <param name="doctorGroup"></param>
        /// <param name="HospitalState"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<InpatientEntity> GetInpatientListByDoctorGroupFromHis(DoctorGroupEntity doctorGroup, int HospitalState, string strStartTime, string strEndTime, int userId)
        {
            //HospitalState: 1.在院病人；2.出院病人 ；
            StringBuilder sbSql;

            DataSet ds = null;
            List<InpatientEntity> inpatientList = new List<InpatientEntity>();

            // doctorGroup must be non-null, because GroupId is read while the query is built. Its
            // Department is first read while mapping rows, so a null Department only fails when at
            // least one row comes back.
            try
            {
                //医疗组所有病人列表

                sbSql = new StringBuilder();
                // For a GroupId of 4, the in-hospital query reads "select * from VW_ZS_WCJBL0
                // where yszid0=4 and ( CYDJRQ is null) " when XT_HISXTDBB is "5.0".
                if (HospitalState == 1)
                {
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sbSql.Append("select * from VW_ZS_WCJBL0 where yszid0=").Append(doctorGroup.GroupId.ToString()).Append(" and ( CYDJRQ is null) ");
                    else
                        sbSql.Append("select * from VW_ZS_WCJBL0 where yszid0=").Append(doctorGroup.GroupId.ToString()).Append(" and ( CYDJRQ ='20991231') ");

                }
                else if (HospitalState == 2)
                {
                    // ZS_SFSYSJYRQCX chooses between SJCYRQ and CYDJRQ for the discharge range,
                    // but the sort below always uses CYDJRQ.
                    if (SystemUtil.GetSystemParameter("ZS_SFSYSJYRQCX", "N") == "Y")
                        sbSql.Append("select * from VW_ZS_WCJBL0 where yszid0=").Append(doctorGroup.GroupId.ToString()).
                        Append(" and   SJCYRQ>='").Append((strStartTime ?? "").Replace("'", "''")).Append("'").
                        Append(" and   SJCYRQ<='").Append((strEndTime ?? "").Replace("'", "''") + "'");
                    else
                        sbSql.Append("select * from VW_ZS_WCJBL0 where yszid0=").Append(doctorGroup.GroupId.ToString()).
                        Append(" and   CYDJRQ>='").Append((strStartTime ?? "").Replace("'", "''")).Append("'").
                        Append(" and   CYDJRQ<='").Append((strEndTime ?? "").Replace("'", "''") + "'");

                }
                else
                {
                    // This base adds no stay-state condition and ends without a space. The
                    // fragments below each start with a space.
                    sbSql.Append("select * from VW_ZS_WCJBL0 where yszid0=").Append(doctorGroup.GroupId.ToString());
                }
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9")//限制本病区的
                {
                    // As in the ICU overload, a department of type "9" in the session limits rows
                    // to that ward, so the same arguments can return different lists in different
                    // sessions.
                    sbSql.Append(" and DQBQ00=" + SystemUtil.CurrentDeptRight.DeptId.ToString());
                }
                if (userId > 0)
                {
                    // strPatCondition starts empty and is filled through ref by GetPatCondition.
                    // Whatever text it holds on a false return goes into the SQL unchanged.
                    string strPatCondition = "";
                    // When GetPatCondition returns true, the three-doctor filter is used.
                    // Otherwise the text it returns is appended exactly as given, so that text
                    // must begin with its own leading space and connective.
                    if (GetPatCondition(userId, ref strPatCondition))//病人列表是否按权限显示
                    {
                        sbSql.Append(" and (sxys00=" + userId.ToString() + " or zzys00=" + userId.ToString() + " or zrys00=" + userId.ToString() + ")");
                    }
                    else
                    {
                        sbSql.Append(strPatCondition);
                    }
                }
                // XT_HISXTDBB is read here a second time. Only the exact value "9.0" selects the
                // numeric bed sort; "5.0" and every other value use the plain sort below.
                if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "9.0")
                {
                    // Under "9.0", bed numbers that sf_xt_isnumber reports as numeric ('1') sort
                    // by value, so "2" comes before "10". All other bed numbers get 9999 and then
                    // sort by their text.
                    sbSql.Append(" order by CYDJRQ,decode(sf_xt_isnumber(RYCWH0),'1',to_number(RYCWH0),9999),RYCWH0");
                }
                else
                {
                    // Rows are ordered by CYDJRQ and then by RYCWH0 as stored, without the numeric
                    // decode used for "9.0".
                    sbSql.Append(" order by CYDJRQ,RYCWH0");
                }
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                string jzfpbz = JzfpBz();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    InpatientEntity inpatient = new InpatientEntity();
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    // MedicalRecordState is always empty for these rows, whatever the view holds.
                    inpatient.MedicalRecordState = "";
                    // The department and group come from the doctorGroup argument, not from the
                    // row, so every patient in the list shows the same values.
                    inpatient.CurrentDeptId = doctorGroup.Department.DeptId;
                    // RZKS00 is converted to Int32 and must be non-null, or the whole call fails.
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(dr["bmmc00"]);
                    inpatient.DoctorGroupId = doctorGroup.GroupId;
                    inpatient.DoctorGroupName = doctorGroup.GroupName;
                    // The source view has no record-return or submission fields, so these are set
                    // to empty.
                    inpatient.MRBackReason = "";
                    inpatient.MRSubmitDate = "";
                    inpatient.MRSubmitTime = "";
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    // OutDate always comes from cydjrq, even when the range test used SJCYRQ.
                    inpatient.OutDate = Convert.ToString(dr["cydjrq"]);
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);
                    inpatient.Brnl00 = Convert.ToString(dr["BRNL00"]);
                    inpatient.Rytsms = Convert.ToString(dr["RYTSMS"]);
                    inpatient.Hljb00 = Convert.ToString(dr["HLJB00"]);
                    inpatient.Hljbjc = Convert.ToString(dr["HLJBJC"]);
                    inpatient.Zdmc00 = Convert.ToString(dr["ZDMC00"]);
                    inpatient.Ssmc00 = Convert.ToString(dr["SSMC00"]);
                    // JSRQSJ is mapped only by this method.
                    inpatient.JSRQSJ = Convert.ToString(dr["JSRQSJ"]);
                    inpatient.XYCBZD = Convert.ToString(dr["XYCBZD"]);
                    inpatient.ZYCBZD = Convert.ToString(dr["ZYCBZD"]);
                    // Only the three doctor id columns are mapped here. Sxys00, Zzys00 and Zrys00,
                    // which hold doctor names in the other overloads, are not set for these rows.
                    if (dr["SXYS00"] == System.DBNull.Value)
                    {
                        inpatient.Sxysbh = "";
                    }
                    else
                    {
                        inpatient.Sxysbh = Convert.ToString(dr["SXYS00"]);
                    }
                    if (dr["ZZYS00"] == System.DBNull.Value)
                    {
                        inpatient.Zzysbh = "";
                    }
                    else
                    {
                        inpatient.Zzysbh = Convert.ToString(dr["ZZYS00"]);
                    }
                    if (dr["ZRYS00"] == System.DBNull.Value)
                    {
                        inpatient.Zrysbh = "";
                    }
                    else
                    {
                        inpatient.Zrysbh = Convert.ToString(dr["ZRYS00"]);
                    }
                    // SSTS00 becomes the same day text as in the other overloads, and a null
                    // leaves Sstsms empty.
                    if (dr["SSTS00"] == System.DBNull.Value)
                    {
                        inpatient.Sstsms = "";
                    }
                    else
                    {
                        int SSTS00 = Convert.ToInt32(dr["SSTS00"]);
                        if (SSTS00 == 0)
                        {
                            inpatient.Sstsms = "手术当天";
                        }
                        else if (SSTS00 > 0)
                        {
                            inpatient.Sstsms = "术后第" + Convert.ToString(SSTS00) + "天";
                        }
                        else if (Convert.ToInt32(dr["SSTS00"]) < 0)
                        {
                            inpatient.Sstsms = "术前" + Convert.ToString(-SSTS00) + "天";

                        }

                    }
                    inpatient.KYJE00 = Convert.ToString(dr["KYJE00"]);
                    inpatient.BRGMJL = Convert.ToString(dr["BRGMJL"]);

                    inpatient.SJRYRQ = Convert.ToString(dr["SJRYRQ"]);
                    // As in the first method, the once-read jzfpbz value goes with each fully
                    // mapped entity, just before the entity is added.
                    SetInptientFPXX(inpatient, jzfpbz);
                    inpatientList.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // Returns the group's rows in CYDJRQ order, with the bed order set by XT_HISXTDBB, or
            // an empty list when nothing matched.
            return inpatientList;
        }
        /// <summary>
        /// 判断患者是否在医疗组中
        /// </summary>
        /// <param name="GroupId"></param>
        /// <param name="zyid00"></param>
        /// <returns></returns>
        public bool IsInTheDoctorGroup(int GroupId,int zyid00)
        {
            StringBuilder sbSql;

            DataSet ds = null;
            // isIn stays false unless the count below is positive, including when the stay has no
            // row at all.
            bool isIn = false;

            try
            {
                sbSql = new StringBuilder();
              
                    // The result is true only when the stay's YSZBH0 differs from GroupId while
                    // YYSZBH equals it. A stay whose YSZBH0 equals GroupId returns false.
                    sbSql.Append("select Count(1) from VW_ZS_WGDBL0 where YSZBH0  <> ").Append(GroupId.ToString()).
                        Append(" AND YYSZBH = ").Append(GroupId.ToString()).
                        Append(" and ZYID00 = ").Append(zyid00.ToString());

                // For GroupId 5 and zyid00 1001, the query is "select Count(1) from VW_ZS_WGDBL0
                // where YSZBH0  <> 5 AND YYSZBH = 5 and ZYID00 = 1001".
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                // Count(1) always returns exactly one row, so reading Rows[0][0] does not fail
                // when nothing matches; it reads 0.
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString().Trim()) > 0)
                {
                    // Any count above zero gives true, so a stay that appears in two matching rows
                    // (count 2) answers the same as one row.
                    isIn = true;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // A failed query never reaches this line, because the catch rethrows. Callers get
            // true, false or an exception.
            return isIn;
        }
        
    }
}
