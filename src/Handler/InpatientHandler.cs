/*
 * Loads inpatient admission records from an Oracle database into InpatientEntity objects, looked
 * up by admission id, admission number, name or bed number, and counts the rows that share an
 * admission number. Each lookup builds a SQL select and runs it through
 * OracleDataAccess.ExecuteDataSet. It then copies columns of the first row onto entity properties,
 * or of every row for the name search, trimming strings and turning guarded nulls into 0. When no
 * row matches, the single-record methods return a freshly constructed entity rather than null.
 * GetInpatientByInHospitalId is the widest: it joins several tables, derives display columns in
 * SQL and runs a second query for the current department name. Every method logs any exception
 * through SystemUtil.LogError and rethrows it, and the methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    public partial class InpatientHandler
    {        
        /// <summary>
        /// Reads one admission by its ZYID00 key together with the patient's BM_BRXXB0 record and
        /// several SQL-derived display fields, then resolves the current department name in a
        /// follow-up query. An unknown id still yields a non-null entity, so callers cannot detect
        /// a missing admission by testing the result for null.
        /// </summary>
        public InpatientEntity GetInpatientByInHospitalId(int inHospitalId)
        {
                       
            StringBuilder sbSQL = new StringBuilder();
            DataSet dsResult = null;
            // Created before the query so that this same object is returned, unfilled, when no row
            // matches.
            InpatientEntity inpatient = new InpatientEntity();
            try
            {
                sbSQL.Append("select A.BRID00,B.MRN000,A.YBLB00,BRXM00,BRXB00,BRXX00,RH0000,BRCSRQ,BRHYZK,BRZY00,BRMZ00,BRGJ00,BRZJLX,BRZJBH,A.FBBH00,FBMC00");
                sbSQL.Append(",BRJTDZ,BRYB00,BRDH00,BRLXGX,BRLXXM,BRLXDZ,BRLXDH,BRZTQK,BRJKQK,BRLX00,CZY000,A.CZRQ00,A.CZSJ00,ZYZT00,A.SFYX00,A.BZ0000,BRSZSF,BRSZS0");
                sbSQL.Append(",ZYID00,b.ZYH000,RYRQ00,RYSJ00,RYCZY0,CZYXM0,RYZD00,RYSQK0,RYBQ00,RZKS00,YSZID0,RYCWH0,DQBQ00,DQKS00,CYRQ00,CYSJ00,CYDJRQ,CYDJSJ,CYCZY0,CYYGXM,B.BRZT00 as BRZYZT,SZYS00,RYZDMC");
                sbSQL.Append(",BRRYCS,A.TYDWID,A.TYDWMC,A.TYDWYB,B.YBKH00,A.YBID00,ZWXM00,E.YBMC00,B.YBZYH0,B.ZZYS00,B.ZZYSXM,B.ZRYS00,B.ZRYSXM,B.SXYS00,B.SXYSXM,");
                // BRNL00 is computed inside the database by sf_bq_csrqtonl from BRCSRQ, and its
                // text is copied unchanged into Brnl00.
                sbSQL.Append(" A.Brszsf,A.brszs0,A.brszc0,A.brszz0,A.brxzsf,A.brxzs0,A.brxzz0,A.brxzc0,A.BRBLH0,A.BRTZ00,sf_bq_csrqtonl(BRCSRQ) BRNL00 ");
                // DQBQMC takes a name from bm_bmbm00 whose code equals the row's DQBQ00, and
                // ZDMC00 takes one row of VW_DZBL_BRZDXX_ONE for the admission; the rownum limits
                // keep each scalar subquery to a single value.
                sbSQL.Append(", (select bmmc00 from bm_bmbm00 where dqbq00 = bmbh00 and rownum<=1 ) DQBQMC,B.DBZBM0,B.DBZMC0, (select ZDMC00 from VW_DZBL_BRZDXX_ONE where ZYID00=B.ZYID00 and rownum=1) ZDMC00 "); // 诊断名称
                sbSQL.Append(", (select Y.ZLXMJC from BM_ZLZD00 Y where Y.ZLXMID(+)=B.HLJBID) HLJB00"); // 护理级别编码
                // The abbreviation is built from the trimmed ZLXMJC text. A leading 一 to 四 becomes
                // Ⅰ to Ⅳ; otherwise the first three characters are matched against Latin forms
                // such as 'II级', and anything unmatched falls back to the first character.
                // Example: '二级护理' gives 'Ⅱ', 'II级护理' fails the first test on 'I' and gives 'Ⅱ'
                // from the second, and '特级护理' gives '特'.
                sbSQL.Append(", (select decode(substr(trim(Y.ZLXMJC),1,1),'一','Ⅰ','二','Ⅱ','三','Ⅲ','四','Ⅳ',decode(substr(trim(Y.ZLXMJC),1,3),'I级护','Ⅰ','II级','Ⅱ','III','Ⅲ','IV级','Ⅳ',substr(trim(Y.ZLXMJC),1,1)))  from BM_ZLZD00 Y where Y.ZLXMID(+)=B.HLJBID) HLJBJC"); // 护理级别简称
                // When BRZT00 starts with '2', the column is the whole number of days from the
                // RYRQ00 date to today followed by 天, with a floor of 1. A same-day admission
                // therefore shows 1天, and one admitted four days ago shows 4天. Any other status
                // shows SJCYRQ, reformatted from an eight-digit yyyyMMdd string to yyyy-MM-dd by
                // slicing it 4-2-2.
                sbSQL.Append(", decode(substr(B.BRZT00,1,1),'2',to_char(greatest(to_date(to_char(sysdate,'yyyyMMdd'),'yyyyMMdd')-to_date(B.RYRQ00,'yyyyMMdd'),1))||'天',substr(B.SJCYRQ,1,4)||'-'||substr(B.SJCYRQ,5,2)||'-'||substr(B.SJCYRQ,7,2)) as RYTSMS");  // 入院天数
                // Picks the name of the surgery with the latest SSQSRQ among this admission's rows
                // that have MZZYBZ '1' and an SSZT00 other than '1' or '3'. When several rows
                // share that date, rownum=1 keeps one of them. The space prepended in SQL is
                // removed again by the Trim when the value is copied.
                sbSQL.Append(", (select ' '||X.SSMC00 from VW_SS_YW0000 x where X.ZYGHID(+)=B.ZYID00 and X.MZZYBZ='1' and X.SSZT00 not in ('1','3')and X.SSQSRQ=(select trim(max(Y.SSQSRQ)) from SS_YW0000 Y where Y.ZYGHID(+)=X.ZYGHID and Y.MZZYBZ='1' and Y.SSZT00 not in ('1','3')) and rownum=1) SSMC00"); //拟、已做手术名称
                // Today minus the latest qualifying SSQSRQ, in days, under the same filter as
                // SSMC00; the result is null when no surgery row qualifies. A surgery date in the
                // future gives a negative number, which the mapping further down turns into a
                // before-surgery label.
                sbSQL.Append(", (select decode(trim(max(X.SSQSRQ)),null,null,((to_date(to_char(sysdate,'yyyymmdd'),'yyyymmdd')-to_date(trim(max(X.SSQSRQ)),'yyyymmdd')))) from SS_YW0000 X where X.ZYGHID(+)=B.ZYID00 and X.MZZYBZ='1' and X.SSZT00 not in ('1','3')) SSTS00"); //手术天数
                // The inner join drops the admission entirely when no BM_BRXXB0 row shares its
                // BRID00. The left joins keep it, with empty fee-type, staff and insurance-type
                // columns, when those lookups miss.
                sbSQL.Append(" from BM_BRXXB0 A inner join ZY_BRXXB0 B on A.BRID00=B.BRID00 left join BM_BRFBB0 C on A.FBBH00=C.FBBH00");
                // Staff rows join only when CZBZ00 is not '2' and YGXZ00 contains '0' or '1'; a
                // staff member failing these tests leaves the joined staff columns null.
                sbSQL.Append(" left join Bm_Ygbm00 D on D.Ygbh00=B.SZYS00 and CZBZ00<>'2' AND (INSTR(YGXZ00,'0')>0 OR INSTR(YGXZ00,'1')>0)");
                // E must match the admission on both FBBH00 and yblb00, so YBMC00 stays empty
                // unless both agree.
                sbSQL.Append(" left join IC_YBBRLB E on E.FBBH00=B.FBBH00 and E.yblb00=B.yblb00  where B.ZYID00=").Append(inHospitalId);
                dsResult = OracleDataAccess.ExecuteDataSet(sbSQL.ToString());
                // Only the first row is read; with no row, the blank entity built above is
                // returned.
                if (dsResult.Tables[0].Rows.Count>0)
                {
                    DataRow dr = dsResult.Tables[0].Rows[0];
                    // Convert.ToString turns DBNull into an empty string, so these string
                    // properties come out empty rather than null and the Trim calls cannot fail.
                    inpatient.Brnl00 = Convert.ToString(dr["BRNL00"]).Trim();
                    // Convert.ToInt32 throws on DBNull, so unguarded integer columns such as
                    // BRID00, FBBH00, CZY000, RYCZY0, RYBQ00, RZKS00 and BRRYCS must be non-null.
                    // A null in any of them ends in the catch block, and no entity is returned.
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.MedicareTypeId = Convert.ToString(dr["YBLB00"]).Trim();
                    inpatient.Name = Convert.ToString(dr["BRXM00"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["BRXB00"]).Trim();
                    inpatient.BloodType = Convert.ToString(dr["BRXX00"]).Trim();
                    inpatient.RH = Convert.ToString(dr["RH0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["BRCSRQ"]).Trim();
                    inpatient.Marry = Convert.ToString(dr["BRHYZK"]).Trim();
                    inpatient.Occupation = Convert.ToString(dr["BRZY00"]).Trim();
                    inpatient.Nation = Convert.ToString(dr["BRMZ00"]).Trim();
                    inpatient.Country = Convert.ToString(dr["BRGJ00"]).Trim();
                    inpatient.CredentialsType = Convert.ToString(dr["BRZJLX"]).Trim();
                    inpatient.CredentialsNumber = Convert.ToString(dr["BRZJBH"]).Trim();
                    inpatient.FeeTypeId = Convert.ToInt32(dr["FBBH00"]);
                    inpatient.FeeTypeName = Convert.ToString(dr["FBMC00"]).Trim();
                    inpatient.HomeAddress = Convert.ToString(dr["BRJTDZ"]).Trim();
                    inpatient.HomeZipCode = Convert.ToString(dr["BRYB00"]).Trim();
                    inpatient.Phone = Convert.ToString(dr["BRDH00"]).Trim();
                    // Nullable integer columns are guarded explicitly and fall back to 0, so 0
                    // means no value in WorkUnitId and in the other guarded ids below.
                    if (dr["TYDWID"] == DBNull.Value)
                    {
                        inpatient.WorkUnitId = 0;
                    }
                    else
                    {
                        inpatient.WorkUnitId = Convert.ToInt32(dr["TYDWID"]);
                    }
                    inpatient.WorkUnitName = Convert.ToString(dr["TYDWMC"]).Trim();
                    inpatient.WorkUnitZipCode = Convert.ToString(dr["TYDWYB"]).Trim();
                    inpatient.LinkmanRelation = Convert.ToString(dr["BRLXGX"]).Trim();
                    inpatient.LinkmanName = Convert.ToString(dr["BRLXXM"]).Trim();
                    inpatient.LinkmanAddress = Convert.ToString(dr["BRLXDZ"]).Trim();
                    inpatient.LinkmanPhone = Convert.ToString(dr["BRLXDH"]).Trim();
                    inpatient.OccupationExit = Convert.ToString(dr["BRZTQK"]).Trim();
                    inpatient.Health = Convert.ToString(dr["BRJKQK"]).Trim();
                    inpatient.PatientType = Convert.ToString(dr["BRLX00"]).Trim();
                    inpatient.OperatorId = Convert.ToInt32(dr["CZY000"]);
                    inpatient.OperateDate = Convert.ToString(dr["CZRQ00"]).Trim();
                    inpatient.OperateTime = Convert.ToString(dr["CZSJ00"]).Trim();
                    inpatient.InState = Convert.ToString(dr["ZYZT00"]).Trim();
                    inpatient.State = Convert.ToString(dr["SFYX00"]).Trim();
                    inpatient.Remark = Convert.ToString(dr["BZ0000"]).Trim();
                    inpatient.Province = Convert.ToString(dr["BRSZSF"]).Trim();
                    inpatient.City = Convert.ToString(dr["BRSZS0"]).Trim();
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    inpatient.InOperatorId = Convert.ToInt32(dr["RYCZY0"]);
                    inpatient.InOperatorName = Convert.ToString(dr["CZYXM0"]).Trim();
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]).Trim();
                    inpatient.InCircs = Convert.ToString(dr["RYSQK0"]).Trim();
                    inpatient.InSickAreaId = Convert.ToInt32(dr["RYBQ00"]);
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    if (dr["YSZID0"] == DBNull.Value)
                    {
                        inpatient.DoctorGroupId = 0;
                    }
                    else
                    {
                        inpatient.DoctorGroupId = Convert.ToInt32(dr["YSZID0"]);
                    }
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    if (dr["DQBQ00"] == DBNull.Value)
                    {
                        inpatient.CurrentSickAreaId = 0;
                    }
                    else
                    {
                        inpatient.CurrentSickAreaId = Convert.ToInt32(dr["DQBQ00"]);
                    }
                    inpatient.CurrentSickAreaName = Convert.ToString(dr["DQBQMC"]).Trim();
                    if (dr["DQKS00"] == DBNull.Value)
                    {
                        inpatient.CurrentDeptId = 0;                        
                    }
                    else
                    {
                        inpatient.CurrentDeptId = Convert.ToInt32(dr["DQKS00"]);                        
                    }
                    
                    inpatient.OutDate = Convert.ToString(dr["CYDJRQ"]).Trim();
                    inpatient.OutTime = Convert.ToString(dr["CYDJSJ"]).Trim();
                    if (dr["CYCZY0"] == DBNull.Value)
                    {
                        inpatient.OutOperetorId = 0;
                    }
                    else
                    {
                        inpatient.OutOperetorId = Convert.ToInt32(dr["CYCZY0"]);
                    }
                    inpatient.OutOperetorName = Convert.ToString(dr["CYYGXM"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZYZT"]).Trim();
                    if (dr["SZYS00"] == DBNull.Value)
                    {
                        inpatient.AcceptDoctorId = 0;
                    }
                    else
                    {
                        inpatient.AcceptDoctorId = Convert.ToInt32(dr["SZYS00"]);
                    }
                    inpatient.InHospitalCount = Convert.ToInt32(dr["BRRYCS"]);
                    inpatient.MedicareCardNumber = Convert.ToString(dr["YBKH00"]).Trim();
                    inpatient.AcceptDoctorName = Convert.ToString(dr["ZWXM00"]).Trim();
                    inpatient.MedicareId = Convert.ToString(dr["YBID00"]).Trim();
                    inpatient.MedicareTypeName = Convert.ToString(dr["YBMC00"]).Trim();
                    inpatient.InHospitalNumber_Medicare = Convert.ToString(dr["YBZYH0"]).Trim();
                    inpatient.Sxys00 = Convert.ToString(dr["SXYSXM"]).Trim();
                    inpatient.Sxysbh = Convert.ToString(dr["SXYS00"]).Trim();
                    inpatient.Zzys00 = Convert.ToString(dr["ZZYSXM"]).Trim();
                    inpatient.Zzysbh = Convert.ToString(dr["ZZYS00"]).Trim();
                    inpatient.Zrys00 = Convert.ToString(dr["ZRYSXM"]).Trim();
                    inpatient.Zrysbh = Convert.ToString(dr["ZRYS00"]).Trim();
                    inpatient.BRSZSF = Convert.ToString(dr["Brszsf"]).Trim();
                    inpatient.BRSZS0 = Convert.ToString(dr["BRSZS0"]).Trim();

                    inpatient.Hljb00 = Convert.ToString(dr["HLJB00"]).Trim();
                    inpatient.Hljbjc = Convert.ToString(dr["HLJBJC"]).Trim();
                    inpatient.Rytsms = Convert.ToString(dr["RYTSMS"]).Trim();
                    inpatient.Ssmc00 = Convert.ToString(dr["SSMC00"]).Trim();
                    // SSTS00 becomes the label Sstsms. It is empty when no surgery qualifies, 手术当天
                    // for zero days, 术后第N天 for N days after and 术前N天 for N days before. Example: 3
                    // gives 术后第3天, and -2 gives 术前2天.
                    if (dr["SSTS00"] == DBNull.Value)
                    { inpatient.Sstsms = ""; }
                    else
                    {                        
                        // The SQL subtracts dates stripped of their time parts, so the value is a
                        // whole day count.
                        int rtemp = Convert.ToInt32(dr["SSTS00"]); 
                        if (rtemp == 0)
                        { inpatient.Sstsms = "手术当天"; }
                        else if (rtemp > 0)
                        { inpatient.Sstsms = "术后第" + Convert.ToString(rtemp) + "天"; }
                        else if (Convert.ToInt32(dr["SSTS00"]) < 0)
                        { inpatient.Sstsms = "术前" + Convert.ToString(-rtemp) + "天";  }
                    }
                    inpatient.BRSZZ0 = Convert.ToString(dr["BRSZZ0"]).Trim();
                    inpatient.BRXZSF = Convert.ToString(dr["BRXZSF"]).Trim();
                    inpatient.BRXZS0 = Convert.ToString(dr["BRXZS0"]).Trim();
                    inpatient.BRXZC0 = Convert.ToString(dr["BRXZZ0"]).Trim();
                    inpatient.Brblh0 = Convert.ToString(dr["BRBLH0"]).Trim();
                    inpatient.Brtz00 = Convert.ToString(dr["BRTZ00"]);
                    inpatient.DBZBM0 = Convert.ToString(dr["DBZBM0"]).Trim();
                    inpatient.DBZMC0 = Convert.ToString(dr["DBZMC0"]).Trim();
                    inpatient.Zdmc00 = Convert.ToString(dr["ZDMC00"]).Trim();
                    // This runs only after CurrentDeptId has been set above, because the bound
                    // parameter is taken from that property.
                    string sqlDeptName = "select bmmc00 from bm_bmbm00 where bmbh00=:bmbh00";

                    // Looks up the department name by CurrentDeptId in a second query.
                    // CurrentDeptId is 0 when DQKS00 was null. If no department row matches,
                    // the name is empty, as a missing name is in the other loads.
                    OracleParameter[] cmdParms ={new OracleParameter(":bmbh00",inpatient.CurrentDeptId)};
                    DataTable dtDeptName = OracleDataAccess.ExecuteDataSet(sqlDeptName, cmdParms).Tables[0];
                    inpatient.CurrentDeptName = dtDeptName.Rows.Count > 0 ? dtDeptName.Rows[0][0].ToString() : "";
                }
            }
            catch (Exception err)
            {
                // Logs with an empty message and rethrows, so the failure still reaches the caller
                // and no partly filled entity is handed back.
                Medical.Common.Util.SystemUtil.LogError(err,"");
                throw err;
            }
            return inpatient;
        }

        /// <summary>
        /// 判断一个病人是否有过一次以上住院记录
        /// </summary>
        /// <param name="zyh"></param>
        /// <returns></returns>
        public string GetInpatientCount(string zyh)
        {

            // Counts the ZY_BRXXB0 rows with the given ZYH000 and returns the count as text, for
            // example "2" when two admissions share the number; the caller decides what the count
            // means. A null argument is bound as DBNull, and because an equality test against NULL
            // is never true, the count is then "0".
            try
            {
                string sqlString = "select count(1) aa from zy_brxxb0 where zyh000=:zyh000";
                OracleParameter[] cmdParms = { new OracleParameter(":zyh000", (object)zyh ?? DBNull.Value) };
                DataSet dsResult = OracleDataAccess.ExecuteDataSet(sqlString, cmdParms);
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    return dsResult.Tables[0].Rows[0]["aa"].ToString();
                }
                else
                {
                    return "1";
                }
            }
            catch (Exception err)
            {
                // Same log-and-rethrow handling as the other lookups.
                Medical.Common.Util.SystemUtil.LogError(err, "");
                throw err;
            }

        }
        /// <summary>
        /// 取得住院基本信息
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public InpatientEntity GetInpatientBasicInfo(int inHospitalId)
        {
           
            // Joins the admission with its ZS_BLXX01 row, the patient's BM_BRXXB0 row and the
            // BM_BMBM00 department named by ZS_BLXX01's DQKSBH, plus an optional ZS_KSYLLX medical
            // type. It maps ids, dates, department, doctor group, doctor names and scoring fields.
            StringBuilder sbSQL = new StringBuilder();
            DataSet dsResult = null;
            InpatientEntity inpatient = new InpatientEntity();
            try
            {
                sbSQL.Append("select a.ZYID00,a.BRID00,a.MRN000,a.CSRQ00,a.ZYH000,a.XM0000,a.XB0000,e.BRXX00,a.RYRQ00,b.RYSJ00,a.CYDJRQ,a.CYDJSJ,a.RZKS00,a.RYCWH0,b.DQKSBH BMBH00,c.BMMC00,b.YSZBH0,b.YSZMC0,b.blzt00,d.YLLX00,a.SXYS00,a.SXYSXM,a.ZZYS00,a.ZZYSXM,a.ZRYS00,a.ZRYSXM");
                sbSQL.Append(",PDFS00,PDDJ00,KSPDFS,KSPDDJ,e.BRDH00");
                // All three inner joins must match. If the ZS_BLXX01 row is absent, or its DQKSBH
                // has no BM_BMBM00 entry, no row comes back and the entity stays blank. The
                // current department here is DQKSBH from ZS_BLXX01, not DQKS00 from ZY_BRXXB0 as
                // in GetInpatientByInHospitalId.
                sbSQL.Append(" from ZY_BRXXB0 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join BM_BRXXB0 e on a.BRID00=e.BRID00 inner join BM_BMBM00 c on b.DQKSBH=c.BMBH00 left join ZS_KSYLLX d on b.DQKSBH=d.BMBH00 where a.ZYID00=").Append(inHospitalId);                
                dsResult = OracleDataAccess.ExecuteDataSet(sbSQL.ToString());
                
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsResult.Tables[0].Rows[0];
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.BloodType = Convert.ToString(dr["BRXX00"]).Trim();
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    // Out date and time come from CYDJRQ and CYDJSJ here, while the lighter
                    // lookups below fill the same properties from CYRQ00 and CYSJ00.
                    inpatient.OutDate = Convert.ToString(dr["CYDJRQ"]).Trim();
                    inpatient.OutTime = Convert.ToString(dr["CYDJSJ"]).Trim();                    
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    // DQKSBH is aliased BMBH00 in the select, which is why the column is read
                    // under that name.
                    inpatient.CurrentDeptId = Convert.ToInt32(dr["BMBH00"]);
                    inpatient.CurrentDeptName = Convert.ToString(dr["BMMC00"]);
                    inpatient.CurrentDeptMedicalType = Convert.ToString(dr["YLLX00"]);
                    // A missing ZS_KSYLLX row leaves YLLX00 null, which Convert.ToString makes
                    // empty, so the medical type then defaults to "1".
                    if (inpatient.CurrentDeptMedicalType == "")
                        inpatient.CurrentDeptMedicalType = "1";
                    // YSZBH0, PDFS00 and KSPDFS are converted without null checks. A null in any
                    // of them throws; the error is logged and rethrown, and the caller gets no
                    // entity.
                    inpatient.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    // DataRow column lookup falls back to a case-insensitive match, so BLZT00
                    // finds the column selected as b.blzt00.
                    inpatient.MedicalRecordState = Convert.ToString(dr["BLZT00"]);
                    inpatient.SXYSXM = Convert.ToString(dr["SXYSXM"]).Trim();
                    inpatient.Sxysbh = Convert.ToString(dr["SXYS00"]).Trim();
                    inpatient.ZZYSXM = Convert.ToString(dr["ZZYSXM"]).Trim();
                    inpatient.Zzysbh = Convert.ToString(dr["ZZYS00"]).Trim();
                    inpatient.ZRYSXM = Convert.ToString(dr["ZRYSXM"]).Trim();
                    inpatient.Zrysbh = Convert.ToString(dr["ZRYS00"]).Trim();
                    inpatient.MedicalRecordScore = Convert.ToDecimal(dr["PDFS00"]);          
                    inpatient.MedicalRecordLevel = Convert.ToString(dr["PDDJ00"]);
                    inpatient.MedicalRecordScore_Dept = Convert.ToDecimal(dr["KSPDFS"]);          
                    inpatient.MedicalRecordLevel_Dept = Convert.ToString(dr["KSPDDJ"]);          
                    inpatient.Phone = Convert.ToString(dr["BRDH00"]);
                }
            }
            catch (Exception err)
            {
                Medical.Common.Util.SystemUtil.LogError(err,"");
                throw err;
            }
            return inpatient;
        }

        /// <summary>
        /// Light load of one admission from ZY_BRXXB0 alone, plus two scalar subqueries: the latest
        /// qualifying surgery start date and BRNL00 from VW_ZS_WGDBL0.
        /// </summary>
        public InpatientEntity GetInpatientBasicInfoOverLoad(int inHospitalId)
        {
            StringBuilder sbSQL = new StringBuilder();
            DataSet dsResult = null;
            InpatientEntity inpatient = new InpatientEntity();
            try
            {
                // SSQSRQ uses the same surgery filter as SSTS00 in GetInpatientByInHospitalId
                // (MZZYBZ '1', SSZT00 not '1' or '3'). It is null, and Ssrq00 therefore empty,
                // when nothing qualifies. The raw date string is kept, and no day count is derived
                // from it.
                sbSQL.Append("select ZYID00,BRID00,MRN000,ZYH000,XM0000,XB0000,RYRQ00,RYSJ00,CYRQ00,CYSJ00,RZKS00,RYCWH0,(select  trim(max(x.SSQSRQ)) from SS_YW0000 x where x.ZYGHID(+) = a.ZYID00  and x.MZZYBZ = '1' and x.SSZT00 not in ('1', '3'))SSQSRQ,DQKS00,( SELECT t.BRNL00 FROM VW_ZS_WGDBL0 t where  t.ZYID00=a.zyid00)BRNL00");
                sbSQL.Append(" from ZY_BRXXB0 a where a.ZYID00=").Append(inHospitalId);
                
                dsResult = OracleDataAccess.ExecuteDataSet(sbSQL.ToString());
                
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsResult.Tables[0].Rows[0];
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    inpatient.OutDate = Convert.ToString(dr["CYRQ00"]).Trim();
                    inpatient.OutTime = Convert.ToString(dr["CYSJ00"]).Trim();
                    // RZKS00 is converted without a null guard, so a null there throws, while
                    // DQKS00 below is guarded.
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    inpatient.Ssrq00 = Convert.ToString(dr["SSQSRQ"]).Trim();
                    // As in GetInpatientByInHospitalId, a null current department gives 0.
                    inpatient.CurrentDeptId = dr["DQKS00"] == DBNull.Value ? 0 : Convert.ToInt32(dr["DQKS00"]);
                    inpatient.Brnl00 = Convert.ToString(dr["BRNL00"]).Trim();
                }                
            }
            catch (Exception err)
            {
                Medical.Common.Util.SystemUtil.LogError(err,"");
                throw err;
            }
            return inpatient;
        }

        /// <summary>
        /// Looks up one admission by admission number through a bound parameter. A null number is
        /// sent as DBNull and matches nothing, leaving the entity blank.
        /// </summary>
        public InpatientEntity GetInpatientByInHospitalNumber(string inHospitalNumber)
        {
           
            StringBuilder sbSQL = new StringBuilder();
            DataSet dsResult = null;
            InpatientEntity inpatient = new InpatientEntity();
            try
            {
                sbSQL.Append("select ZYID00,BRID00,MRN000,ZYH000,XM0000,XB0000,RYRQ00,RYSJ00,CYRQ00,CYSJ00,RZKS00,RYCWH0");
                sbSQL.Append(" from ZY_BRXXB0 where  ZY_BRXXB0.ZYH000=:zyh000");
                OracleParameter[] cmdParms = { new OracleParameter(":zyh000", (object)inHospitalNumber ?? DBNull.Value) };
                dsResult = OracleDataAccess.ExecuteDataSet(sbSQL.ToString(), cmdParms);              
                // When several rows share the number, only the first is used; the query has no
                // ORDER BY, so the database decides which row comes first.
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsResult.Tables[0].Rows[0];
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    inpatient.OutDate = Convert.ToString(dr["CYRQ00"]).Trim();
                    inpatient.OutTime = Convert.ToString(dr["CYSJ00"]).Trim();
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                }
            }
            catch (Exception err)
            {
                // Logged and rethrown like the other lookups.
                Medical.Common.Util.SystemUtil.LogError(err,"");
                throw err;
            }
            return inpatient;
        }

        /// <summary>
        /// 通过住院姓名获取住院病人信息
        /// </summary>
        /// <param name="inpatientName">住院病人姓名</param>
        /// <param name="vagueMatching">模糊匹配</param>
        /// <returns></returns>
        public List<InpatientEntity> GetInpatientByName(string inpatientName, bool vagueMatching)
        {
            // Returns every ZY_BRXXB0 row matched by name, each mapped to a new entity with the
            // same twelve columns as the other light lookups. No match gives an empty list, never
            // null.
            StringBuilder sbSQL = new StringBuilder();
            DataSet dsResult = null;
            List<InpatientEntity> inHospList = new List<InpatientEntity>();
            try
            {
                sbSQL.Append("select ZYID00,BRID00,MRN000,ZYH000,XM0000,XB0000,RYRQ00,RYSJ00,CYRQ00,CYSJ00,RZKS00,RYCWH0 from ZY_BRXXB0");
                if (vagueMatching)
                {
                    // The fuzzy form wraps the bound value in % wildcards inside SQL, so 'AB'
                    // matches any name containing AB, and any % or _ in the value also acts as a
                    // wildcard. Oracle concatenation treats NULL as an empty string, so a null
                    // name becomes the pattern '%%' and matches every non-null name.
                    sbSQL.Append(" where XM0000 like '%'||:xm0000||'%'");
                }
                else
                {
                    // The exact form compares with =, so a null name matches no row.
                    sbSQL.Append(" where XM0000=:xm0000");
                }
                OracleParameter[] cmdParms = { new OracleParameter(":xm0000", (object)inpatientName ?? DBNull.Value) };
                dsResult = OracleDataAccess.ExecuteDataSet(sbSQL.ToString(), cmdParms);
                // Rows keep whatever order the database returns, since no ORDER BY is applied.
                foreach (DataRow dr in dsResult.Tables[0].Rows)
                {
                    InpatientEntity inpatient = new InpatientEntity();
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    inpatient.OutDate = Convert.ToString(dr["CYRQ00"]).Trim();
                    inpatient.OutTime = Convert.ToString(dr["CYSJ00"]).Trim();
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    inHospList.Add(inpatient);
                }       
            }
            catch (Exception err)
            {
                Medical.Common.Util.SystemUtil.LogError(err,"");
                throw err;
            }
            return inHospList;
        }

        /// <summary>
        /// Finds the admission in a bed, limited to rows whose BRZT00 starts with '2', the same
        /// prefix that the RYTSMS column in GetInpatientByInHospitalId tests. A null bed number is
        /// bound as DBNull and matches nothing.
        /// </summary>
        public InpatientEntity GetInpatientByBedNumber(string bedNumber)
        {
            
            StringBuilder sbSQL = new StringBuilder();
            DataSet dsResult = null;
            InpatientEntity inpatient = new InpatientEntity();
            try
            {
                sbSQL.Append("select ZYID00,BRID00,MRN000,ZYH000,XM0000,XB0000,RYRQ00,RYSJ00,CYRQ00,CYSJ00,RZKS00,RYCWH0");
                sbSQL.Append(" from ZY_BRXXB0 where BRZT00 like '2%' and ZY_BRXXB0.RYCWH0=:rycwh0");
                OracleParameter[] cmdParms = { new OracleParameter(":rycwh0", (object)bedNumber ?? DBNull.Value) };
                dsResult = OracleDataAccess.ExecuteDataSet(sbSQL.ToString(), cmdParms);
                
                // If several qualifying rows share the bed, only the first one returned is used.
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsResult.Tables[0].Rows[0];
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    inpatient.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    inpatient.OutDate = Convert.ToString(dr["CYRQ00"]).Trim();
                    inpatient.OutTime = Convert.ToString(dr["CYSJ00"]).Trim();
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                }
            }
            catch (Exception err)
            {
                // As elsewhere, the error is logged and rethrown rather than turned into a blank
                // result.
                Medical.Common.Util.SystemUtil.LogError(err, "");
                throw err;
            }
            return inpatient;
        }
    }
}
