/*
 * Loads inpatient records from Oracle for medical-record work and maps the result rows onto
 * InpatientEntity. GetInpatientListByDoctorGroupNew builds a filtered query over the VW_ZS_WGDBL0
 * view and maps every row it returns into a list. The filters are doctor group, in-hospital or
 * discharge state, the current department's rights, doctor and record state.
 * GetBasyInpatientByInHospitalId joins patient, admission, record, fee-type and insurance data for
 * one ZYID00, maps the first row, looks up the current department name in a second query, and may
 * set the JZFP flags. Both methods log any exception through SystemUtil.LogError and then rethrow
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Medical.Entity.Common;
using Medical.Common.Util;
using System.Data.OracleClient;
using Medical.Common.Data;
using System.Data.SQLite;
using System.Linq;
namespace Medical.Common.Handler
{
    public partial class InpatientHandler
    {
        /// <summary>
        /// 根据医生组获取病案列表
        /// </summary>
        /// <param name="doctorGroupId">医生组ＩＤ</param>
        /// <param name="HospitalState">查询条件,１:管床,２:出院</param>
        /// <param name="strStartTime">管床开始日期</param>
        /// <param name="strEndTime">管床结束日期</param>
        /// <param name="userId">管床医生</param>
        /// <param name="blzt00">0：未完成病历  1：已完成</param>
        /// <returns>病案列表</returns>
        public List<Medical.Entity.Common.InpatientEntity> GetInpatientListByDoctorGroupNew(int doctorGroupId, int HospitalState, string strStartTime, string strEndTime, int userId, int blzt00)
        {
            // The SQL is built in pieces. Every branch starts with the same YSZBH0 filter, so the
            // clauses appended later can always begin with " and".
            StringBuilder sqlstr;
            DataSet ds = null;
            List<Medical.Entity.Common.InpatientEntity> deptListArray = new List<Medical.Entity.Common.InpatientEntity>();
            // Stays null unless HospitalState is 2. That null later decides which ExecuteDataSet
            // overload runs.
            OracleParameter[] parameters = null;
            try
            {
                //0:全部,1:在院,2:出院
                sqlstr = new StringBuilder();
                if (HospitalState == 1)
                {
                    // The in-hospital test depends on the XT_HISXTDBB system parameter. When it is
                    // "5.0", which is also the default, a patient counts as in hospital when
                    // CYDJRQ is null. Any other value compares CYDJRQ to a fixed literal instead.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")// 旧HIS
                        sqlstr.Append("select * from VW_ZS_WGDBL0 where YSZBH0=").Append(doctorGroupId).Append(" and ( CYDJRQ is null) ");
                    else//新HIS
                        sqlstr.Append("select * from VW_ZS_WGDBL0 where YSZBH0=").Append(doctorGroupId).Append(" and (CYDJRQ ='20991231') ");

                }
                else if (HospitalState == 2)
                {
                    // Discharged patients are those whose CYDJRQ falls inclusively between the two
                    // bound dates. The dates are compared as strings, so both must use the view's
                    // date format.
                    sqlstr.Append("select * from VW_ZS_WGDBL0 where YSZBH0=").Append(doctorGroupId).Append(" and   CYDJRQ>=:STARTTIME and   CYDJRQ<=:ENDTIME");
                    // A null start or end date is bound as an empty string, so the range test
                    // still runs and never fails on a null parameter.
                    parameters = new OracleParameter[] { new OracleParameter(":STARTTIME", strStartTime ?? ""), new OracleParameter(":ENDTIME", strEndTime ?? "") };
                }
                else
                {
                    // Any HospitalState other than 1 or 2 adds no discharge filter. Only the
                    // group, rights, doctor and record-state filters then apply.
                    sqlstr.Append("select * from VW_ZS_WGDBL0 where YSZBH0=").Append(doctorGroupId);
                }

                // When the current department's Bmxz00 is "9", the list is narrowed to patients
                // whose DQBQ00 equals that department's id.
                if (SystemUtil.CurrentDeptRight.Bmxz00 == "9")
                {
                    sqlstr.Append(" and DQBQ00=" + SystemUtil.CurrentDeptRight.DeptId.ToString());
                }
                // A positive userId keeps a patient when that id appears in any one of the three
                // doctor columns. Zero or a negative value skips this filter.
                if (userId > 0)
                {
                    sqlstr.Append(" and (sxys00=" + userId.ToString() + " or zzys00=" + userId.ToString() + " or zrys00=" + userId.ToString() + ")");
                }
                // The record-state filter is always added. For example, blzt00 = 1 appends " and
                // blzt00='1'".
                sqlstr.Append(" and blzt00='" + blzt00 + "'");
                // Rows are sorted by bed number and then by CYDJRQ, so the list comes back in bed
                // order.
                sqlstr.Append(" order by RYCWH0,CYDJRQ");

                // Only the discharge branch adds :STARTTIME and :ENDTIME, so only that branch
                // needs the overload that takes parameters.
                if (parameters == null)
                    ds = OracleDataAccess.ExecuteDataSet(sqlstr.ToString());
                else
                    ds = OracleDataAccess.ExecuteDataSet(sqlstr.ToString(), parameters);


                // Each row of the first table becomes one entity. An empty result gives an empty
                // list, not null.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    InpatientEntity inpatientEntity = new InpatientEntity();

                    // Convert.ToInt32 throws on DBNull. A null BRID00, ZYID00, DQKSBH, YSZBH0 or
                    // RZKS00 in any row therefore aborts the whole list through the catch block.
                    inpatientEntity.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatientEntity.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatientEntity.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatientEntity.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();  //ZYH000
                    inpatientEntity.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatientEntity.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatientEntity.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatientEntity.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    inpatientEntity.MedicalRecordState = Convert.ToString(dr["BLZT00"]).Trim();
                    inpatientEntity.CurrentDeptId = Convert.ToInt32(dr["DQKSBH"]);
                    inpatientEntity.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    inpatientEntity.DoctorGroupName = Convert.ToString(dr["YSZMC0"]).Trim();
                    // Convert.ToString turns DBNull into an empty string, so the text fields that
                    // are not trimmed never end up null.
                    inpatientEntity.MRBackReason = Convert.ToString(dr["THYY00"]);
                    inpatientEntity.MRSubmitDate = Convert.ToString(dr["GDRQ00"]);
                    inpatientEntity.MRSubmitTime = Convert.ToString(dr["GDSJ00"]);
                    inpatientEntity.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatientEntity.InDate = Convert.ToString(dr["RYRQ00"]);
                    inpatientEntity.OutDate = Convert.ToString(dr["CYDJRQ"]);
                    inpatientEntity.InTime = Convert.ToString(dr["RYSJ00"]);
                    inpatientEntity.InDiagNoses = Convert.ToString(dr["RYZDMC"]);
                    inpatientEntity.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatientEntity.InDeptName = Convert.ToString(dr["BMMC00"]);
                    inpatientEntity.MedicareTypeName = Convert.ToString(dr["YBMC00"]);
                    inpatientEntity.Brnl00 = Convert.ToString(dr["BRNL00"]); ;
                    inpatientEntity.Rytsms = Convert.ToString(dr["RYTSMS"]);
                    inpatientEntity.Hljb00 = Convert.ToString(dr["HLJB00"]);
                    inpatientEntity.Hljbjc = Convert.ToString(dr["HLJBJC"]);
                    inpatientEntity.Zdmc00 = Convert.ToString(dr["ZDMC00"]);
                    inpatientEntity.XYCBZD = Convert.ToString(dr["XYCBZD"]);
                    inpatientEntity.ZYCBZD = Convert.ToString(dr["ZYCBZD"]);
                    inpatientEntity.Ssmc00 = Convert.ToString(dr["SSMC00"]);
                    inpatientEntity.CredentialsNumber = Convert.ToString(dr["BRZJBH"]);
                    inpatientEntity.Phone = Convert.ToString(dr["BRDH00"]);
                    inpatientEntity.DBZBM0 = Convert.ToString(dr["DBZBM0"]);
                    inpatientEntity.DBZMC0 = Convert.ToString(dr["DBZMC0"]);
                    inpatientEntity.ZRZYBZ = Convert.ToString(dr["ZRZYBZ"]);
                    // Each of the three doctor columns falls back to an empty string when it is
                    // null. Otherwise its value is kept as text.
                    if (dr["SXYS00"] == DBNull.Value)
                    {
                        inpatientEntity.Sxys00 = "";
                    }
                    else
                    {
                        inpatientEntity.Sxys00 = Convert.ToString(dr["SXYS00"]);
                    }
                    if (dr["ZZYS00"] == DBNull.Value)
                    {
                        inpatientEntity.Zzys00 = "";
                    }
                    else
                    {
                        inpatientEntity.Zzys00 = Convert.ToString(dr["ZZYS00"]);
                    }
                    if (dr["ZRYS00"] == DBNull.Value)
                    {
                        inpatientEntity.Zrys00 = "";
                    }
                    else
                    {
                        inpatientEntity.Zrys00 = Convert.ToString(dr["ZRYS00"]);
                    }
                    // SSTS00 holds a signed day count relative to surgery. It is turned into
                    // display text, and a null leaves the text empty.
                    if (dr["SSTS00"] == DBNull.Value)
                    {
                        inpatientEntity.Sstsms = "";
                    }
                    else
                    {
                        int i = Convert.ToInt32(dr["SSTS00"]);
                        // A count of 0 is shown as the day of surgery itself.
                        if (i == 0)
                        {
                            inpatientEntity.Sstsms = "手术当天";
                        }
                        else if (i > 0)
                        {
                            // A positive count, for example 3, gives "术后第3天", the third day after
                            // surgery.
                            inpatientEntity.Sstsms = "术后第" + Convert.ToString(i) + "天";
                        }
                        else if (Convert.ToInt32(dr["SSTS00"]) < 0)
                        {
                            // A negative count is negated for display. For example, -2 gives
                            // "术前2天", two days before surgery.
                            inpatientEntity.Sstsms = "术前" + Convert.ToString(-i) + "天";
                        }
                    }
                    deptListArray.Add(inpatientEntity);
                }
            }
            catch (Exception ex)
            {
                // The caller gets the exception after it is logged, never a partial list.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return deptListArray;
        }
        /// <summary>
        /// 通过住院号获取病案信息
        /// </summary>
        /// <param name="inHospitalId">住院号</param>
        /// <returns>病案</returns>
        public Medical.Entity.Common.InpatientEntity GetBasyInpatientByInHospitalId(int inHospitalId)
        {
            // Returns a single entity for one ZYID00, built from the first row of a wide join.
            StringBuilder sqlstr = new StringBuilder();
            DataSet ds = null;
            // The entity is created before the query runs. When no row matches, the caller
            // receives this default-valued object, not null.
            Medical.Entity.Common.InpatientEntity inpatientEntity = new Medical.Entity.Common.InpatientEntity();
            // JzfpBz is called once, before the query. Its result chooses between the two JZFP
            // rules applied at the end of the method.
            string sJZFPMS = JzfpBz();
            try
            {
                // sfljbr is '1' when LJ_ZRZC00 has any row with a blank jsfs00 for this admission,
                // and '0' otherwise. DQLJID is the largest LJID00 among rows with a null JSFS00,
                // or -1 from rows where JSFS00 is set; nvl turns "no rows" into 0.
                sqlstr.Append("select A.BRID00,decode((select count(1) from LJ_ZRZC00 where nvl(jsfs00,' ')=' ' and zyid00=b.zyid00),0,'0','1') sfljbr,\r\n                 nvl((select max(decode(JSFS00,'',LJID00,-1)) from LJ_ZRZC00 where ZYID00=b.ZYID00 and (nvl(JSRQ00,' ')=' '\r\n                  or JSFS00 in('完成','强制退出'))),0) as DQLJID,a.tssxmc,B.MRN000,B.YBLB00,BRXM00,BRXB00,BRXX00,RH0000,BRCSRQ,BRHYZK,BRZY00,BRMZ00,BRGJ00,BRZJLX,BRZJBH,B.FBBH00,FBMC00");
                sqlstr.Append(",BRJTDZ,BRYB00,BRDH00,BRLXGX,BRLXXM,BRLXDZ,BRLXDH,BRZTQK,BRJKQK,BRLX00,CZY000,a.CZRQ00,a.CZSJ00,ZYZT00,A.SFYX00,A.BZ0000,BRSZSF,BRSZS0,SWRQ00,SWSJ00");
                // Admission date and time come from ZS_BLXX01 when it has them. Otherwise they
                // fall back to ZY_BRXXB0 through nvl.
                sqlstr.Append(",B.ZYID00,b.ZYH000, nvl(F.RYRQ00,b.RYRQ00) RYRQ00,nvl(F.RYSJ00,b.RYSJ00) RYSJ00,RYCZY0,CZYXM0,RYZD00,RYSQK0,RYBQ00,RZKS00,YSZID0,RYCWH0,DQBQ00,DQKS00,b.CYRQ00,b.CYSJ00,CYDJRQ,CYDJSJ,CYCZY0,CYYGXM,B.BRZT00 as BRZYZT,SZYS00,RYZDMC");
                sqlstr.Append(",BRRYCS,A.TYDWID,A.TYDWMC,A.TYDWYB,A.YBKH00,A.YBID00,ZWXM00,E.YBMC00,B.YBZYH0,B.ZZYS00,B.ZZYSXM,B.ZRYS00,B.ZRYSXM,B.SXYS00,B.SXYSXM,B.SJRYRQ,B.SJRYSJ,");
                // The inner ORDER BY runs before rownum=1, so ZDMC00 is the earliest BQ_BRZDXX
                // diagnosis with zdlb00 '2', ordered by ZDRQ00 and then ZDSJ00. This subquery is
                // the only place that uses the bound :ZYID00.
                sqlstr.Append(" (select ZDMC00 from(select * from BQ_BRZDXX where ZYID00=:ZYID00 and zdlb00='2'  ORDER  BY ZDRQ00,ZDSJ00 ASC ) WHERE rownum=1 ) ZDMC00, ");
                // BRNL00 is computed in the database by SF_ZS_CSRQSJTONL from BRCSRQ, BRCSSJ and
                // SJRYRQ, and is not derived in this code.
                sqlstr.Append(" F.BLZT00,A.Brszsf,A.brszs0,A.brszc0,A.brszz0,A.brxzsf,A.brxzs0,A.brxzz0,A.brxzc0,A.BRBLH0,A.BRTZ00,SF_ZS_CSRQSJTONL(BRCSRQ,BRCSSJ,SJRYRQ) BRNL00,SJCYRQ,SJCYSJ,b.DBZBM0,b.DBZMC0,b.ZRZYBZ,B.SFJZFP ");
                // BAE465 and BAEMC0 first come from BM_DBZDEB by DBZBM0. When that gives null,
                // they come from BM_BZSFBZ, matched on DBZBM0, ybzxlb and fbbh00.
                sqlstr.Append(" ,nvl((select BAE465 from BM_DBZDEB where b.DBZBM0=DBZBM0  and BAE465 is not null and rownum=1 ),(select BAE465 from BM_BZSFBZ where b.DBZBM0=FFBZBM  and YBZXLB=b.ybzxlb and FBBH00=b.fbbh00 and BAE465 is not null and rownum=1 )) BAE465 ");
                sqlstr.Append(" ,nvl((select BAEMC0 from BM_DBZDEB where b.DBZBM0=DBZBM0  and BAEMC0 is not null and rownum=1 ),(select BAEMC0 from BM_BZSFBZ where b.DBZBM0=FFBZBM  and YBZXLB=b.ybzxlb and FBBH00=b.fbbh00 and BAEMC0 is not null and rownum=1 )) BAEMC0 ");
                sqlstr.Append(" from BM_BRXXB0 A inner join ZY_BRXXB0 B on A.BRID00=B.BRID00 left join BM_BRFBB0 C on A.FBBH00=C.FBBH00");
                // This left join keeps the patient even when SZYS00 matches no employee row that
                // passes the CZBZ00 and YGXZ00 tests.
                sqlstr.Append(" left join Bm_Ygbm00 D on D.Ygbh00=B.SZYS00 and CZBZ00<>'2' AND (INSTR(YGXZ00,'0')>0 OR INSTR(YGXZ00,'1')>0)");
                sqlstr.Append(" left join ZS_BLXX01 F on F.ZYID00=B.ZYID00 ");
                // The outer filter appends the admission id directly, while the diagnosis subquery
                // takes it through the :ZYID00 parameter.
                sqlstr.Append(" left join IC_YBBRLB E on E.FBBH00=B.FBBH00 and E.yblb00=B.yblb00  where B.ZYID00=").Append(inHospitalId);
                OracleParameter[] parameters = new OracleParameter[] { new OracleParameter(":ZYID00", inHospitalId) };
                ds = OracleDataAccess.ExecuteDataSet(sqlstr.ToString(), parameters);

                // Only the first row is mapped. If the joins return more than one row, the others
                // are ignored.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    inpatientEntity.Brnl00 = Convert.ToString(dr["BRNL00"]).Trim();
                    inpatientEntity.TSSXMC = Convert.ToString(dr["TSSXMC"]).Trim();
                    inpatientEntity.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatientEntity.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatientEntity.MedicareTypeId = Convert.ToString(dr["YBLB00"]).Trim();
                    inpatientEntity.Name = Convert.ToString(dr["BRXM00"]).Trim();
                    inpatientEntity.Gender = Convert.ToString(dr["BRXB00"]).Trim();
                    inpatientEntity.BloodType = Convert.ToString(dr["BRXX00"]).Trim();
                    inpatientEntity.RH = Convert.ToString(dr["RH0000"]).Trim();
                    inpatientEntity.Birthday = Convert.ToString(dr["BRCSRQ"]).Trim();
                    inpatientEntity.Marry = Convert.ToString(dr["BRHYZK"]).Trim();
                    inpatientEntity.Occupation = Convert.ToString(dr["BRZY00"]).Trim();
                    inpatientEntity.Nation = Convert.ToString(dr["BRMZ00"]).Trim();
                    inpatientEntity.Country = Convert.ToString(dr["BRGJ00"]).Trim();
                    inpatientEntity.CredentialsType = Convert.ToString(dr["BRZJLX"]).Trim();
                    inpatientEntity.CredentialsNumber = Convert.ToString(dr["BRZJBH"]).Trim();
                    // FBBH00, CZY000, RYCZY0, RYBQ00, RZKS00 and BRRYCS are converted without a
                    // DBNull check, so a null in any of them raises an exception that is logged
                    // and rethrown.
                    inpatientEntity.FeeTypeId = Convert.ToInt32(dr["FBBH00"]);
                    inpatientEntity.FeeTypeName = Convert.ToString(dr["FBMC00"]).Trim();
                    inpatientEntity.HomeAddress = Convert.ToString(dr["BRJTDZ"]).Trim();
                    inpatientEntity.HomeZipCode = Convert.ToString(dr["BRYB00"]).Trim();
                    inpatientEntity.Phone = Convert.ToString(dr["BRDH00"]).Trim();
                    // Nullable id columns such as TYDWID, YSZID0, DQBQ00, DQKS00, CYCZY0 and
                    // SZYS00 map to 0 when null, so callers see 0 for "none".
                    if (dr["TYDWID"] == DBNull.Value)
                    {
                        inpatientEntity.WorkUnitId = 0;
                    }
                    else
                    {
                        inpatientEntity.WorkUnitId = Convert.ToInt32(dr["TYDWID"]);
                    }
                    inpatientEntity.WorkUnitName = Convert.ToString(dr["TYDWMC"]).Trim();
                    inpatientEntity.WorkUnitZipCode = Convert.ToString(dr["TYDWYB"]).Trim();
                    inpatientEntity.LinkmanRelation = Convert.ToString(dr["BRLXGX"]).Trim();
                    inpatientEntity.LinkmanName = Convert.ToString(dr["BRLXXM"]).Trim();
                    inpatientEntity.LinkmanAddress = Convert.ToString(dr["BRLXDZ"]).Trim();
                    inpatientEntity.LinkmanPhone = Convert.ToString(dr["BRLXDH"]).Trim();
                    inpatientEntity.OccupationExit = Convert.ToString(dr["BRZTQK"]).Trim();
                    inpatientEntity.Health = Convert.ToString(dr["BRJKQK"]).Trim();
                    inpatientEntity.PatientType = Convert.ToString(dr["BRLX00"]).Trim();
                    inpatientEntity.OperatorId = Convert.ToInt32(dr["CZY000"]);
                    inpatientEntity.OperateDate = Convert.ToString(dr["CZRQ00"]).Trim();
                    inpatientEntity.OperateTime = Convert.ToString(dr["CZSJ00"]).Trim();
                    inpatientEntity.InState = Convert.ToString(dr["ZYZT00"]).Trim();
                    inpatientEntity.State = Convert.ToString(dr["SFYX00"]).Trim();
                    inpatientEntity.Remark = Convert.ToString(dr["BZ0000"]).Trim();
                    inpatientEntity.Province = Convert.ToString(dr["BRSZSF"]).Trim();
                    inpatientEntity.City = Convert.ToString(dr["BRSZS0"]).Trim();
                    inpatientEntity.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatientEntity.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatientEntity.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    inpatientEntity.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    inpatientEntity.InOperatorId = Convert.ToInt32(dr["RYCZY0"]);
                    inpatientEntity.InOperatorName = Convert.ToString(dr["CZYXM0"]).Trim();
                    inpatientEntity.InDiagNoses = Convert.ToString(dr["RYZDMC"]).Trim();
                    inpatientEntity.InCircs = Convert.ToString(dr["RYSQK0"]).Trim();
                    inpatientEntity.InSickAreaId = Convert.ToInt32(dr["RYBQ00"]);
                    inpatientEntity.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatientEntity.DBZBM0 = Convert.ToString(dr["DBZBM0"]);
                    inpatientEntity.DBZMC0 = Convert.ToString(dr["DBZMC0"]);
                    inpatientEntity.ZRZYBZ = Convert.ToString(dr["ZRZYBZ"]);
                    inpatientEntity.BAE465 = Convert.ToString(dr["BAE465"]);
                    inpatientEntity.BAEMC0 = Convert.ToString(dr["BAEMC0"]);
                    if (dr["YSZID0"] == DBNull.Value)
                    {
                        inpatientEntity.DoctorGroupId = 0;
                    }
                    else
                    {
                        inpatientEntity.DoctorGroupId = Convert.ToInt32(dr["YSZID0"]);
                    }
                    inpatientEntity.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    if (dr["DQBQ00"] == DBNull.Value)
                    {
                        inpatientEntity.CurrentSickAreaId = 0;
                    }
                    else
                    {
                        inpatientEntity.CurrentSickAreaId = Convert.ToInt32(dr["DQBQ00"]);
                    }
                    if (dr["DQKS00"] == DBNull.Value)
                    {
                        inpatientEntity.CurrentDeptId = 0;
                    }
                    else
                    {
                        inpatientEntity.CurrentDeptId = Convert.ToInt32(dr["DQKS00"]);
                    }

                    // The out date and time are taken from SJCYRQ and SJCYSJ, not from the CYRQ00
                    // and CYSJ00 columns selected alongside them.
                    inpatientEntity.OutDate = Convert.ToString(dr["SJCYRQ"]).Trim();
                    inpatientEntity.OutTime = Convert.ToString(dr["SJCYSJ"]).Trim();
                    if (dr["CYCZY0"] == DBNull.Value)
                    {
                        inpatientEntity.OutOperetorId = 0;
                    }
                    else
                    {
                        inpatientEntity.OutOperetorId = Convert.ToInt32(dr["CYCZY0"]);
                    }
                    inpatientEntity.OutOperetorName = Convert.ToString(dr["CYYGXM"]).Trim();
                    inpatientEntity.InHospitalState = Convert.ToString(dr["BRZYZT"]).Trim();
                    if (dr["SZYS00"] == DBNull.Value)
                    {
                        inpatientEntity.AcceptDoctorId = 0;
                    }
                    else
                    {
                        inpatientEntity.AcceptDoctorId = Convert.ToInt32(dr["SZYS00"]);
                    }
                    inpatientEntity.InHospitalCount = Convert.ToInt32(dr["BRRYCS"]);
                    inpatientEntity.MedicareCardNumber = Convert.ToString(dr["YBKH00"]).Trim();
                    inpatientEntity.AcceptDoctorName = Convert.ToString(dr["ZWXM00"]).Trim();

                    // When YBID00 is "0" and the credential type is "身份证", the ID-card number is
                    // used as MedicareId. In every other case YBID00 is used.
                    if (Convert.ToString(dr["YBID00"]).Trim() == "0" && dr["BRZJLX"].ToString() == "身份证")
                    {
                        inpatientEntity.MedicareId = Convert.ToString(dr["BRZJBH"]).Trim();
                    }
                    else
                    {
                        inpatientEntity.MedicareId = Convert.ToString(dr["YBID00"]).Trim();
                    }
                    // This later assignment replaces the trimmed Phone value set earlier, so Phone
                    // ends up untrimmed.
                    inpatientEntity.Phone = Convert.ToString(dr["BRDH00"]);
                    inpatientEntity.MedicareTypeName = Convert.ToString(dr["YBMC00"]).Trim();
                    inpatientEntity.MedicalRecordState = Convert.ToString(dr["BLZT00"]).Trim();
                    inpatientEntity.InHospitalNumber_Medicare = Convert.ToString(dr["YBZYH0"]).Trim();
                    inpatientEntity.Sxys00 = Convert.ToString(dr["SXYSXM"]).Trim();
                    // Each doctor role is stored twice: the name goes to Sxys00, Zzys00 or Zrys00,
                    // and the number goes to Sxysbh, Zzysbh or Zrysbh.
                    inpatientEntity.Sxysbh = Convert.ToString(dr["SXYS00"]).Trim();
                    //主治医师
                    inpatientEntity.Zzys00 = Convert.ToString(dr["ZZYSXM"]).Trim();
                    inpatientEntity.Zzysbh = Convert.ToString(dr["ZZYS00"]).Trim();
                    inpatientEntity.Zrys00 = Convert.ToString(dr["ZRYSXM"]).Trim();
                    inpatientEntity.Zrysbh = Convert.ToString(dr["ZRYS00"]).Trim();
                    inpatientEntity.BRSZSF = Convert.ToString(dr["Brszsf"]).Trim();
                    inpatientEntity.BRSZS0 = Convert.ToString(dr["BRSZS0"]).Trim();
                    inpatientEntity.BRSZZ0 = Convert.ToString(dr["BRSZZ0"]).Trim();
                    inpatientEntity.BRXZSF = Convert.ToString(dr["BRXZSF"]).Trim();
                    inpatientEntity.BRXZS0 = Convert.ToString(dr["BRXZS0"]).Trim();
                    inpatientEntity.BRXZC0 = Convert.ToString(dr["BRXZZ0"]).Trim();
                    inpatientEntity.Brblh0 = Convert.ToString(dr["BRBLH0"]).Trim();
                    inpatientEntity.Brtz00 = Convert.ToString(dr["BRTZ00"]);
                    inpatientEntity.DeathDate = Convert.ToString(dr["SWRQ00"]);

                    // DataRow lookup by column name ignores case here, so "sfljbr" and "zdmc00"
                    // resolve to the selected columns.
                    inpatientEntity.Sfljbr = dr["sfljbr"].ToString().Trim();
                    inpatientEntity.Zdmc00 = dr["zdmc00"].ToString();
                    // DQLJID is never null after nvl. Any value other than "0", including -1,
                    // marks the patient as on a clinical path.
                    if (dr["DQLJID"] != null && Convert.ToString(dr["DQLJID"]) != "0")
                    {
                        inpatientEntity.BlnClinicalPath = true;
                    }

                    // The department name needs a second round trip, keyed by the CurrentDeptId
                    // that was mapped just above.
                    string sqlstr1 = "select bmmc00 from bm_bmbm00 where bmbh00=:bmbh00";
                    OracleParameter[] parameters1 = new OracleParameter[] { new OracleParameter(":bmbh00", inpatientEntity.CurrentDeptId) };
                    // CurrentDeptId 0 from a null DQKS00 goes through the same lookup. If no
                    // department row matches, the name is empty, as in GetInpatientByInHospitalId.
                    DataTable dtDeptName = OracleDataAccess.ExecuteDataSet(sqlstr1, parameters1).Tables[0];
                    inpatientEntity.CurrentDeptName = dtDeptName.Rows.Count > 0 ? dtDeptName.Rows[0][0].ToString() : "";
                    inpatientEntity.SFJZFP = Convert.ToString(dr["SFJZFP"]);
                    inpatientEntity.SJRYRQ = Convert.ToString(dr["SJRYRQ"]);
                    inpatientEntity.SJRYSJ = Convert.ToString(dr["SJRYSJ"]);
                    // Only the first character of YS_DKTSBRTS is compared, and case is ignored, so
                    // "yes" and "Y" both turn the JZFP checks on.
                    string sDKTSBRTS = SystemUtil.GetSystemParameter("YS_DKTSBRTS", "N").Substring(0, 1).ToUpper();
                    if (sDKTSBRTS == "Y")
                    {
                        // Starts at "0". It keeps that value when the cache is empty, when no row
                        // matches, or when reading BRFPLB fails.
                        string sAddJZFP = "0";

                        // SystemUtil.tableJZFP is a shared in-memory table. It is matched on
                        // brsfzh against the patient's credentials number, and the first matching
                        // row wins.
                        if (SystemUtil.tableJZFP != null && SystemUtil.tableJZFP.Rows.Count > 0)
                        {
                            DataRow[] rowscoding = SystemUtil.tableJZFP.Select("brsfzh='" + inpatientEntity.CredentialsNumber + "'");
                            if (rowscoding != null && rowscoding.Length > 0)
                            {
                                inpatientEntity.JZFPLB = rowscoding[0]["MZLY00"].ToString();
                                inpatientEntity.FPXSBS = rowscoding[0]["FPBS00"].ToString();
                                try
                                {
                                    // If the cached table has no BRFPLB column, the indexer
                                    // throws. The catch then keeps "0" instead of aborting the
                                    // record load.
                                    sAddJZFP = rowscoding[0]["BRFPLB"].ToString();
                                }
                                catch
                                {
                                    sAddJZFP = "0";
                                }

                            }
                        }
                        // In mode "2" the flag follows the patient's own SFJZFP column, and only
                        // "1" sets it. In mode "1" it is set when sAddJZFP is still "0". Any other
                        // mode leaves JZFPBS at its default.
                        if (sJZFPMS == "2" && inpatientEntity.SFJZFP == "1")
                        {
                            inpatientEntity.JZFPBS = true;
                        }
                        else if (sJZFPMS == "1" && sAddJZFP == "0")
                        {
                            inpatientEntity.JZFPBS = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from either query or from the mapping reach the caller after logging. The
                // partly filled entity is not returned.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return inpatientEntity;
        }
    }
}
