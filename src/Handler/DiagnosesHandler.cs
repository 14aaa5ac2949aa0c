/*
 * Reads, inserts and deletes patient diagnosis rows in the Oracle table BQ_BRZDXX, and reads
 * related stay data from BA_ZYZFXX, ZS_KSYLLX and the views VW_BQ_BRZDXX_DZBL and VW_ZS_DZBFHZDXX.
 * Each method builds its SQL text, runs it through OracleDataAccess and, for reads, maps each
 * DataRow into an entity or returns the table as is. The class has no fields, so calls share no
 * state and need no order. The only link between methods is that CompareDiagnoses loads its data
 * through GetDiagnosesInfoByInHospitalId. Most methods log through SystemUtil.LogError and
 * rethrow, while CompareDiagnoses and GetBq_brzdxxList have no catch of their own.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 诊断Handler
    /// </summary>
    public class DiagnosesHandler
    {
        /// <summary>
        /// 取得诊断信息基于病人ID
        /// </summary>
        /// <param name="patientId">病人ID</param>
        public List<DiagnosesEntity> GetDiagnosesInfoByPatientId(int patientId)
        {
            // The where-clause joins BQ_BRZDXX to three code tables, so a diagnosis whose
            // category, doubt or cure-effect code has no row in its table is left out of the
            // result. With no order by, row order is up to the database.
            StringBuilder sql = new StringBuilder();
            DataSet result = null;
            List<DiagnosesEntity> listResult = new List<DiagnosesEntity>();
            try
            {
                sql.Append("select ID0000,BRID00,ZYID00,BQ_BRZDXX.ZDLB00,XT_ZDLB00.MC0000 as ZDLBMC,ZDM000,ZDMC00,BQ_BRZDXX.SFYZ00,XT_SFYZ00.MC0000 as SFYZMC,ZLXG00,XT_ZLXG00.MC0000 as ZLXGMC,ZDRQ00,ZDSJ00");
                sql.Append(" from BQ_BRZDXX,XT_ZDLB00,XT_SFYZ00,XT_ZLXG00");
                // patientId is an int and is appended as digits, so 1024 gives " where
                // BRID00=1024" with no bound parameter.
                sql.Append(" where BRID00=").Append(patientId);
                sql.Append(" and BQ_BRZDXX.ZDLB00=XT_ZDLB00.DM0000 and BQ_BRZDXX.SFYZ00=XT_SFYZ00.DM0000 and BQ_BRZDXX.ZLXG00=XT_ZLXG00.DM0000");
                result = OracleDataAccess.ExecuteDataSet(sql.ToString());
                foreach (DataRow dataRow in result.Tables[0].Rows)
                {
                    // The four nested DictionaryDataEntity objects are created first because every
                    // Code and Name assignment below goes through them.
                    DiagnosesEntity diagnostics = new DiagnosesEntity();
                    diagnostics.DiagnosesSort = new DictionaryDataEntity();
                    diagnostics.ICD9 = new DictionaryDataEntity();
                    diagnostics.DoubtDiagnoses = new DictionaryDataEntity();
                    diagnostics.CureEffect = new DictionaryDataEntity();
                    // Convert.ToInt32 throws on DBNull, so a null ID0000, BRID00 or ZYID00 aborts
                    // the whole read. Convert.ToString turns DBNull into an empty string, so the
                    // text fields never come back null.
                    diagnostics.Id = Convert.ToInt32(dataRow["ID0000"]);
                    diagnostics.PatientId = Convert.ToInt32(dataRow["BRID00"]);
                    diagnostics.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                    diagnostics.DiagnosesSort.Code = Convert.ToString(dataRow["ZDLB00"]);
                    // Only the category name is trimmed; the other names are kept as stored.
                    diagnostics.DiagnosesSort.Name = Convert.ToString(dataRow["ZDLBMC"]).Trim();
                    diagnostics.ICD9.Code = Convert.ToString(dataRow["ZDM000"]);
                    diagnostics.ICD9.Name = Convert.ToString(dataRow["ZDMC00"]);
                    diagnostics.DoubtDiagnoses.Code = Convert.ToString(dataRow["SFYZ00"]);
                    diagnostics.DoubtDiagnoses.Name = Convert.ToString(dataRow["SFYZMC"]);
                    diagnostics.CureEffect.Code = Convert.ToString(dataRow["ZLXG00"]);
                    diagnostics.CureEffect.Name = Convert.ToString(dataRow["ZLXGMC"]);
                    diagnostics.DiagnoseDate = Convert.ToString(dataRow["ZDRQ00"]);
                    diagnostics.DiagnoseTime = Convert.ToString(dataRow["ZDSJ00"]);
                    listResult.Add(diagnostics);
                }
                return listResult;
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message and then rethrown, so the caller
                // still sees the failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 取得诊断信息基于住院ID
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        public List<DiagnosesEntity> GetDiangosesByInHospitalID ( int inHospitalId ,String zdfsStr )
        {
            // Reads the view VW_BQ_BRZDXX_DZBL instead of joining code tables here. It sorts by
            // PLXH00, then ZDPLXH, then ID0000, so the list has a fixed order.
            List<DiagnosesEntity> listResult = new List<DiagnosesEntity>();
            try
            {
                string sql = "";
                DbParameter[] parameters = new DbParameter[0];
                // A null or empty zdfsStr means no ZDFS00 filter; only a non-empty value adds the
                // bound :ZDFS00 condition.
                if (zdfsStr != null && zdfsStr != "")
                {
                    // inHospitalId is concatenated as digits, while zdfsStr goes in as a bound
                    // parameter.
                    sql = "select * from VW_BQ_BRZDXX_DZBL where zyid00=" + inHospitalId + " and ZDFS00=:ZDFS00 order by PLXH00,ZDPLXH,ID0000";
                    parameters = new DbParameter[]
                    {
                        new OracleParameter(":ZDFS00", zdfsStr)
                    };
                }
                else{
                    // The empty parameter array set above is kept for this branch, so one
                    // ExecuteDataSet call serves both queries.
                    sql ="select * from VW_BQ_BRZDXX_DZBL where zyid00=" +inHospitalId +" order by PLXH00,ZDPLXH,ID0000";
                }
                DataTable dt = OracleDataAccess.ExecuteDataSet( sql, parameters ).Tables[0];
                foreach (DataRow dataRow in dt.Rows)
                {
                    DiagnosesEntity diagnostics = new DiagnosesEntity();
                    diagnostics.DiagnosesSort = new DictionaryDataEntity();
                    diagnostics.ICD9 = new DictionaryDataEntity();
                    diagnostics.DoubtDiagnoses = new DictionaryDataEntity();
                    diagnostics.CureEffect = new DictionaryDataEntity();
                    diagnostics.Id = Convert.ToInt32( dataRow["ID0000"] );
                    diagnostics.InHospitalId = Convert.ToInt32( dataRow["ZYID00"] );
                    // Only the category gets a Name here. DoubtDiagnoses and CureEffect receive
                    // just a Code, so their Name keeps whatever default DictionaryDataEntity has.
                    diagnostics.DiagnosesSort.Code = Convert.ToString( dataRow["ZDLB00"] );
                    diagnostics.DiagnosesSort.Name = Convert.ToString( dataRow["ZDLBMC"] ).Trim();
                    diagnostics.ICD9.Code = Convert.ToString( dataRow["ZDM000"] );
                    diagnostics.ICD9.Name = Convert.ToString( dataRow["ZDMC00"] );
                    diagnostics.Zdfs00 = Convert.ToString( dataRow["ZDFS00"] );
                    diagnostics.CureEffect.Code = Convert.ToString( dataRow["ZLXG00"] );
                    diagnostics.PatientId = Convert.ToInt32( dataRow["BRID00"] );
                    diagnostics.DoubtDiagnoses.Code = Convert.ToString( dataRow["SFYZ00"] );
                    diagnostics.DiagnoseDate = Convert.ToString( dataRow["ZDRQ00"] );
                    diagnostics.DiagnoseTime = Convert.ToString( dataRow["ZDSJ00"] );

                    // Each of these view columns is copied only when it is not DBNull. A null
                    // leaves the entity property at its default instead of turning it into an
                    // empty string or throwing.
                    if (dataRow["RYBQ00"] != DBNull.Value)
                    {
                        diagnostics.RYBQ00 = Convert.ToString(dataRow["RYBQ00"]);
                    }
                    if (dataRow["ZDBZ00"] != DBNull.Value)
                    {
                        diagnostics.ZDBZ00 = Convert.ToString(dataRow["ZDBZ00"]);
                    }
                    if (dataRow["ZDJB00"] != DBNull.Value)
                    {
                        diagnostics.ZDJB00 = Convert.ToString(dataRow["ZDJB00"]);
                    }
                    // The ZDPLXH column, not PLXH00, is what lands in the PLXH00 property.
                    if (dataRow["ZDPLXH"] != DBNull.Value)
                    {
                        diagnostics.PLXH00 = Convert.ToInt32(dataRow["ZDPLXH"]);
                    }
                    if (dataRow["FWMC00"] != DBNull.Value)
                    {
                        diagnostics.FWMC00 = Convert.ToString(dataRow["FWMC00"]);
                    }
                    if (dataRow["BWMC00"] != DBNull.Value)
                    {
                        diagnostics.BWMC00 = Convert.ToString(dataRow["BWMC00"]);
                    }
                    listResult.Add( diagnostics );
                }
                return listResult;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError( ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// 删除指定诊断类别的诊断
        /// </summary>
        /// <param name="inHospitalId">住院号</param>
        public void DelDiangosesByZdlb(int inHospitalId,String[] listZdlb)
        {
            try
            {
                // A null or empty list returns before any SQL is built, which also keeps the
                // statement from ending in an empty "in ()".
                if (listZdlb == null || listZdlb.Length == 0)
                {
                    return;
                }
                // The loop builds one named placeholder per category. For {"1","3"} it yields
                // ":ZDLB0,:ZDLB1," with :ZDLB0="1" and :ZDLB1="3" added after the :ZYID00
                // parameter.
                string strZdlb = "";
                List<DbParameter> oracleParameter = new List<DbParameter>();
                oracleParameter.Add(new OracleParameter(":ZYID00", inHospitalId));
                for (int i = 0; i < listZdlb.Length; i++) {
                    strZdlb = strZdlb + ":ZDLB" + i + ",";
                    // A null entry is bound as DBNull. Under SQL rules "in (NULL)" matches no row,
                    // so that entry deletes nothing.
                    oracleParameter.Add(new OracleParameter(":ZDLB" + i, (object)listZdlb[i] ?? DBNull.Value));
                }
                // Drops the trailing comma the loop leaves, turning ":ZDLB0,:ZDLB1," into
                // ":ZDLB0,:ZDLB1".
                strZdlb=strZdlb.Remove(strZdlb.Length-1);
                // A row is deleted only when both the stay and one of the listed categories match;
                // other categories of the same stay are kept.
                string sql = "delete from BQ_BRZDXX where ZYID00=:ZYID00 and ZDLB00 in ("+strZdlb+")";
                OracleDataAccess.ExecuteNoneQuery(sql, oracleParameter.ToArray());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError( ex , "" );
                throw ex;
            }
        }
        
        /// <summary>
        /// 取得诊断信息(通过住院ID)
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        /// <param name="diagnosesType">诊断类别</param>
        public List<DiagnosesEntity> GetDiagnosesInfoByInHospitalId(int inHospitalId, string diagnosesType)
        {
            StringBuilder sql = new StringBuilder();
            DataSet result = null;
            List<DiagnosesEntity> listResult = new List<DiagnosesEntity>();
            List<DbParameter> parameters = new List<DbParameter>();
            try
            {
                // This is the same mapping as the patient-ID read plus the recording doctor. The
                // extra join of LRR000 to BM_YGBM00.YGBH00 drops any diagnosis whose recorder has
                // no employee row.
                sql.Append("select ID0000,BQ_BRZDXX.BRID00,ZYID00,BQ_BRZDXX.ZDLB00,XT_ZDLB00.MC0000 as ZDLBMC,ZDM000,ZDMC00,BQ_BRZDXX.SFYZ00,XT_SFYZ00.MC0000 as SFYZMC,ZLXG00,XT_ZLXG00.MC0000 as ZLXGMC,ZDRQ00,ZDSJ00,LRR000,BM_YGBM00.ZWXM00");
                sql.Append(" from BQ_BRZDXX,XT_ZDLB00,XT_SFYZ00,XT_ZLXG00,BM_YGBM00");
                sql.Append(" where ZYID00=").Append(inHospitalId);
                sql.Append(" and BQ_BRZDXX.ZDLB00=XT_ZDLB00.DM0000 and BQ_BRZDXX.SFYZ00=XT_SFYZ00.DM0000 and BQ_BRZDXX.ZLXG00=XT_ZLXG00.DM0000 and BQ_BRZDXX.LRR000=BM_YGBM00.YGBH00");
                // Only the exact empty string skips the category filter. A null is not equal to
                // "", so it enters this branch and, through the ?? "", becomes a single empty
                // value.
                if (diagnosesType != "")
                {
                    // The separator is the three characters quote-comma-quote. So "1','3" splits
                    // into {"1","3"} and appends " and BQ_BRZDXX.ZDLB00 in(:ZDLB0,:ZDLB1)", while
                    // a plain "1,3" stays the single value "1,3".
                    string[] sorts = (diagnosesType ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
                    sql.Append(" and BQ_BRZDXX.ZDLB00 in(");
                    for (int i = 0; i < sorts.Length; i++)
                    {
                        sql.Append(i > 0 ? "," : "").Append(":ZDLB" + i);
                        parameters.Add(new OracleParameter(":ZDLB" + i, sorts[i]));
                    }
                    sql.Append(")");
                }
                result = OracleDataAccess.ExecuteDataSet(sql.ToString(), parameters.ToArray());
                foreach (DataRow dataRow in result.Tables[0].Rows)
                {
                    DiagnosesEntity diagnostics = new DiagnosesEntity();
                    diagnostics.DiagnosesSort = new DictionaryDataEntity();
                    diagnostics.ICD9 = new DictionaryDataEntity();
                    diagnostics.DoubtDiagnoses = new DictionaryDataEntity();
                    diagnostics.CureEffect = new DictionaryDataEntity();
                    diagnostics.Id = Convert.ToInt32(dataRow["ID0000"]);
                    diagnostics.PatientId = Convert.ToInt32(dataRow["BRID00"]);
                    diagnostics.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                    diagnostics.DiagnosesSort.Code = Convert.ToString(dataRow["ZDLB00"]);
                    diagnostics.DiagnosesSort.Name = Convert.ToString(dataRow["ZDLBMC"]).Trim();
                    diagnostics.ICD9.Code = Convert.ToString(dataRow["ZDM000"]);
                    diagnostics.ICD9.Name = Convert.ToString(dataRow["ZDMC00"]);
                    diagnostics.DoubtDiagnoses.Code = Convert.ToString(dataRow["SFYZ00"]);
                    diagnostics.DoubtDiagnoses.Name = Convert.ToString(dataRow["SFYZMC"]);
                    diagnostics.CureEffect.Code = Convert.ToString(dataRow["ZLXG00"]);
                    diagnostics.CureEffect.Name = Convert.ToString(dataRow["ZLXGMC"]);
                    diagnostics.DiagnoseDate = Convert.ToString(dataRow["ZDRQ00"]);
                    diagnostics.DiagnoseTime = Convert.ToString(dataRow["ZDSJ00"]);
                    // A null LRR000 cannot reach this conversion, because null matches no YGBH00
                    // in the join above.
                    diagnostics.DiagnoseDoctorId = Convert.ToInt32(dataRow["LRR000"]);
                    diagnostics.DiagnoseDoctorName = Convert.ToString(dataRow["ZWXM00"]);
                    listResult.Add(diagnostics);
                }
                return listResult;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 增加诊断信息
        /// </summary>
        /// <param name="diagnoses">诊断</param>
        public void AddDiagnosesInfo(DiagnosesEntity diagnoses)
        {
            StringBuilder sql = new StringBuilder();
            try
            {
                // ID0000 is taken from the sequence SQ_BQ_BRZDXX_ID0000, so any Id already on the
                // entity is ignored. Add, by contrast, binds the caller's Id.
                sql.Append("insert into BQ_BRZDXX(ID0000,BRID00,ZYID00,ZDLB00,ZDM000,ZDMC00,SFYZ00,ZLXG00,ZDRQ00,ZDSJ00,LRR000,ZDFS00,ZDJB00,RYBQ00,PLXH00,BWMC00,FWMC00,ZDBZ00)");
                sql.Append(" values(SQ_BQ_BRZDXX_ID0000.nextval,:PatientId,:InHospitalId,:DiagnosesSort,:ICD9Code,:ICD9Name,:DoubtDiagnoses,:CureEffect,:DiagnoseDate,:DiagnoseTime,:LoggerId,:Zdfs00,:ZDJB00,:RYBQ00,:PLXH00,:BWMC00,:FWMC00,:ZDBZ00)");
                // Null optional fields are filled before binding: "1" for Zdfs00 and ZDJB00, "有"
                // for RYBQ00, and empty strings for BWMC00, FWMC00 and ZDBZ00. These values are
                // written into the entity's own properties.
                if (diagnoses.Zdfs00 == null)
                {
                    diagnoses.Zdfs00 = "1";
                }
                if (diagnoses.ZDJB00 == null)
                {
                    diagnoses.ZDJB00 = "1";
                }
                if (diagnoses.RYBQ00 == null)
                {
                    diagnoses.RYBQ00 = "有";
                }
                if (diagnoses.BWMC00 == null)
                {
                    diagnoses.BWMC00 = "";
                }
                if (diagnoses.FWMC00 == null)
                {
                    diagnoses.FWMC00 = "";
                }
                if (diagnoses.ZDBZ00 == null)
                {
                    diagnoses.ZDBZ00 = "";
                }
                // DiagnosesSort, ICD9, DoubtDiagnoses and CureEffect are dereferenced for Code or
                // Name, so all four must be set before the call. PLXH00 is bound as is, with no
                // default.
                DbParameter[] oracleParameters = new DbParameter[]{
                    new OracleParameter(":PatientId",diagnoses.PatientId),
                    new OracleParameter(":InHospitalId",diagnoses.InHospitalId),
                    new OracleParameter(":DiagnosesSort",diagnoses.DiagnosesSort.Code),
                    new OracleParameter(":ICD9Code",diagnoses.ICD9.Code),
                    new OracleParameter(":ICD9Name",diagnoses.ICD9.Name),
                    new OracleParameter(":DoubtDiagnoses",diagnoses.DoubtDiagnoses.Code),
                    new OracleParameter(":CureEffect",diagnoses.CureEffect.Code),
                    new OracleParameter(":DiagnoseDate",diagnoses.DiagnoseDate),
                    new OracleParameter(":DiagnoseTime",diagnoses.DiagnoseTime),
                    new OracleParameter(":LoggerId",diagnoses.LoggerId),
                    new OracleParameter(":Zdfs00",diagnoses.Zdfs00),
                    new OracleParameter(":ZDJB00",diagnoses.ZDJB00),
                    new OracleParameter(":RYBQ00",diagnoses.RYBQ00),
                    new OracleParameter(":PLXH00",diagnoses.PLXH00),
                    new OracleParameter(":BWMC00",diagnoses.BWMC00),
                    new OracleParameter(":FWMC00",diagnoses.FWMC00),
                    new OracleParameter(":ZDBZ00",diagnoses.ZDBZ00)
                };
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), oracleParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 增加诊断信息
        /// </summary>
        /// <param name="diagnoses">诊断</param>
        public void Add(DiagnosesEntity diagnoses)
        {
            StringBuilder sql = new StringBuilder();
            try
            {
                // This differs from AddDiagnosesInfo in two ways. ID0000 is the caller's
                // diagnoses.Id, so the caller chooses the key, and BWMC00, FWMC00 and ZDBZ00 are
                // not written at all.
                sql.Append("insert into BQ_BRZDXX(ID0000,BRID00,ZYID00,ZDLB00,ZDM000,ZDMC00,SFYZ00,ZLXG00,ZDRQ00,ZDSJ00,LRR000,ZDFS00,ZDJB00,RYBQ00,PLXH00)");
                sql.Append(" values(:ID0000,:PatientId,:InHospitalId,:DiagnosesSort,:ICD9Code,:ICD9Name,:DoubtDiagnoses,:CureEffect,:DiagnoseDate,:DiagnoseTime,:LoggerId,:Zdfs00,:ZDJB00,:RYBQ00,:PLXH00)");
                // Only these three fields get defaults here, with the same values AddDiagnosesInfo
                // uses.
                if (diagnoses.Zdfs00 == null)
                {
                    diagnoses.Zdfs00 = "1";
                }
                if (diagnoses.ZDJB00 == null)
                {
                    diagnoses.ZDJB00 = "1";
                }
                if (diagnoses.RYBQ00 == null)
                {
                    diagnoses.RYBQ00 = "有";
                }
                DbParameter[] oracleParameters = new DbParameter[]{
                    new OracleParameter(":ID0000",diagnoses.Id),
                    new OracleParameter(":PatientId",diagnoses.PatientId),
                    new OracleParameter(":InHospitalId",diagnoses.InHospitalId),
                    new OracleParameter(":DiagnosesSort",diagnoses.DiagnosesSort.Code),
                    new OracleParameter(":ICD9Code",diagnoses.ICD9.Code),
                    new OracleParameter(":ICD9Name",diagnoses.ICD9.Name),
                    new OracleParameter(":DoubtDiagnoses",diagnoses.DoubtDiagnoses.Code),
                    new OracleParameter(":CureEffect",diagnoses.CureEffect.Code),
                    new OracleParameter(":DiagnoseDate",diagnoses.DiagnoseDate),
                    new OracleParameter(":DiagnoseTime",diagnoses.DiagnoseTime),
                    new OracleParameter(":LoggerId",diagnoses.LoggerId),
                    new OracleParameter(":Zdfs00",diagnoses.Zdfs00),
                    new OracleParameter(":ZDJB00",diagnoses.ZDJB00),
                    new OracleParameter(":RYBQ00",diagnoses.RYBQ00),
                   new OracleParameter(":PLXH00",diagnoses.PLXH00)
                };
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), oracleParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除诊断
        /// </summary>
        /// <param name="id">诊断ID</param>
        public void DelDiangoses(int id)
        {
            try
            {
                // Deletes by primary ID alone. The code does not check how many rows were removed,
                // so an unknown ID passes through without any signal from this method.
                string sql = "delete from BQ_BRZDXX where ID0000=:ID0000 ";
                DbParameter[] oracleParameter = new DbParameter[]
                {
                    new OracleParameter(":ID0000",id)
                };
                OracleDataAccess.ExecuteNoneQuery(sql, oracleParameter);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 诊断比较
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        public string CompareDiagnoses(int inHospitalId, string sort1, string sort2)
        {
            string result = "";
            // Passing "" skips the category filter, so every joined diagnosis of the stay is
            // loaded and split in memory. Failures were already logged inside that call, which is
            // why there is no catch here.
            List<DiagnosesEntity> lstDiagnoses = GetDiagnosesInfoByInHospitalId(inHospitalId, "");
            List<DiagnosesEntity> lstDiagnoses1 = new List<DiagnosesEntity>();
            List<DiagnosesEntity> lstDiagnoses2 = new List<DiagnosesEntity>();
            foreach (DiagnosesEntity item in lstDiagnoses)
            {
                // The else-if puts each item into at most one list. If sort1 equals sort2, every
                // match goes to the first list, the second stays empty and the result is "未做".
                if (item.DiagnosesSort.Code == sort1)
                {
                    lstDiagnoses1.Add(item);
                }
                else if (item.DiagnosesSort.Code == sort2)
                {
                    lstDiagnoses2.Add(item);
                }
            }
            // If either category has no diagnosis, the result is "未做" before any code is compared.
            if (lstDiagnoses1.Count == 0 || lstDiagnoses2.Count == 0)
            {
                result = "未做";
            }
            else
            {
                // Differing counts give "不符合" without looking at codes.
                if (lstDiagnoses1.Count != lstDiagnoses2.Count)
                {
                    result = "不符合";
                }
                else
                {
                    // This only checks that each first-list ICD9 code occurs somewhere in the
                    // second list. {A,B} against {B,B} fails on A and gives "不符合". {A,A} against
                    // {A,B} passes and gives "符合", because both A entries can match the same
                    // second-list item.
                    bool equal = true;
                    foreach (DiagnosesEntity d1 in lstDiagnoses1)
                    {
                        bool hasSame = false;
                        foreach (DiagnosesEntity d2 in lstDiagnoses2)
                        {
                            if (d2.ICD9.Code == d1.ICD9.Code)
                            {
                                hasSame = true;
                                break;
                            }
                        }
                        if (!hasSame)
                        {
                            equal = false;
                            break;
                        }
                    }
                    if (equal)
                    {
                        result = "符合";
                    }
                    else
                    {
                        result = "不符合";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 判断科室是否属于医疗类型为2的科室
        /// </summary>
        /// <param name="BMBH00">部门编号</param>
        public bool ExistxyDept(int BMBH00)
        {
            try
            {
                // Any row for the department with YLLX00=2 makes the result true. The selected
                // columns are never read, only the row count matters.
                string sql = "select *  from ZS_KSYLLX where YLLX00=2 and BMBH00=:BMBH00";
                DbParameter[] p = new DbParameter[]{
                    new OracleParameter(":BMBH00",BMBH00)
                };
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, p).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                SystemUtil.LogError(exception, "");
                throw exception;
            }
        }




        /// <summary>
        /// Returns BQ_BRZDXX rows as DTOs converted by DataSetUtil.DataSetToList. dto must not be
        /// null, since its Zyid00 is read.
        /// </summary>
        public ArrayList GetBq_brzdxxList(com.obvivio.emr.model.emr.ext.Bq_brzdxxExtDTO dto)
        {
            List<OracleParameter> parameters = new List<OracleParameter>();
            StringBuilder strSql = new StringBuilder();

            // "1=1" lets the optional condition be appended with a leading " and" whether or not
            // it is present.
            strSql.Append("select * from BQ_BRZDXX where 1=1");

            // When Zyid00 has no value, no condition follows "1=1" and every row of BQ_BRZDXX is
            // returned.
            if (dto.Zyid00.HasValue)
            {
                strSql.Append(" and Zyid00 = :Zyid00");
                parameters.Add(new OracleParameter(":Zyid00", dto.Zyid00));
            }
            DataSet data = OracleDataAccess.ExecuteDataSet(strSql.ToString(), parameters.ToArray());
            // With no catch in this method, database and mapping errors propagate without being
            // logged.
            return DataSetUtil.DataSetToList<com.obvivio.emr.model.emr.ext.Bq_brzdxxExtDTO>( data );

        }

         /// <summary>
        /// 获取中药诊断信息
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        public List<BA_ZYZFXX> GetZYZFByInHospitalID(int inHospitalId)
        {
            List<BA_ZYZFXX> listResult = new List<BA_ZYZFXX>();
            try
            {
                string sql = "";
                // Reads the BA_ZYZFXX rows of one stay with no ordering. The stay ID is
                // concatenated as digits and no parameters are bound.
                sql = "select ID0000,ZYID00,ZYZFBM,ZYZFMC,BZ0000,ZDRQ00,ZDSJ00 from BA_ZYZFXX  where zyid00=" + inHospitalId;
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                foreach (DataRow dataRow in dt.Rows)
                {
                    BA_ZYZFXX ebzzx = new BA_ZYZFXX();
                    ebzzx.Id = Convert.ToInt32(dataRow["ID0000"]);
                    ebzzx.ZYID00 = Convert.ToInt32(dataRow["ZYID00"]);
                    // Code and name are trimmed. BZ0000, date and time are kept as stored, with
                    // DBNull becoming an empty string.
                    ebzzx.ZYZFBM = Convert.ToString(dataRow["ZYZFBM"]).Trim();
                    ebzzx.ZYZFMC = Convert.ToString(dataRow["ZYZFMC"]).Trim();
                    ebzzx.BZ0000 = Convert.ToString(dataRow["BZ0000"]);
                    ebzzx.ZDRQ00 = Convert.ToString(dataRow["ZDRQ00"]);
                    ebzzx.ZDSJ00 = Convert.ToString(dataRow["ZDSJ00"]);
                    listResult.Add(ebzzx);
                }
                return listResult;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 查询大病费用数据
        /// </summary>
        /// <param name="inHospitalId">住院ID</param>
        public DataTable getSingleDisease(int inHospitalId)
        {
            try
            {
                string sql = "";
                List<DbParameter> parameters = new List<DbParameter>();
                // Returns the view's rows for the stay as a raw DataTable, with distinct removing
                // rows that repeat across all listed columns. Two system parameters narrow the
                // query further below.
                sql = "select distinct BQBMID, DBZBM0, DBZMC0, YBZXLB, YBBRLB, BRLBMC, SSCZBM, SSCZMC, YBHDJE, GRZFJE, TCJJJE, YYZFJE, BZ0000, SFLSTD, ZFBL01, ZFBL02, ZFBL03, YJJE00, ZYID00,"+
                      "  BAE465, BAEMC0, BZMCPY from VW_ZS_DZBFHZDXX where  ZYID00=" + inHospitalId;

                //增加“C7.01大病保险类别获取优化保险类别获取方式(5.0添加YBZXLB)”
                if(SystemUtil.GetSystemParameter("XT_HISXTDBB")=="5.0"){
                    // When XT_HISXTDBB is exactly "5.0", YBZXLB must equal what the database
                    // function SF_ZY_SFQYDBZJK returns for this stay. Any other value adds no such
                    // condition.
                    sql+=" and YBZXLB=SF_ZY_SFQYDBZJK("+inHospitalId+")  " ;
                }

                //获取计算病案首页设置的主要诊断单选及限制类别
                if (SystemUtil.GetSystemParameter("ZS_DBZZRTJWRYDYZD", "N") == "Y")
                {
                    // ZS_DBZZRTJWRYDYZD, read with "N" as fallback, picks the category filter. "Y"
                    // fixes ZDLB00 to '2', "N" or an unset value adds no filter, and any other
                    // value is treated as category codes in the branch below.
                    sql += " and ZDLB00 ='2'";
                }
                else if (SystemUtil.GetSystemParameter("ZS_DBZZRTJWRYDYZD", "N") != "N")
                {
                    // By this point the parameter is neither "Y" nor "N", so its raw value is one
                    // or more codes.
                    string  ZdlbStr=SystemUtil.GetSystemParameter("ZS_DBZZRTJWRYDYZD");

                    // A comma-separated value such as "1,3" becomes " and ZDLB00
                    // in(:ZDLB0,:ZDLB1)" with "1" and "3" bound. Parts are not trimmed, so "1, 3"
                    // binds " 3".
                    if (ZdlbStr.Contains( "," )) {
                        string[] zdlbArray = ZdlbStr.Split(',');
                        ZdlbStr = "";
                        for (int i = 0; i < zdlbArray.Length; i++)
                        {
                            ZdlbStr += (i > 0 ? "," : "") + ":ZDLB" + i;
                            parameters.Add(new OracleParameter(":ZDLB" + i, zdlbArray[i]));
                        }
                        sql += " and ZDLB00 in(" +ZdlbStr +")";
                    }else{
                        // A single code, for example "4", is bound to :ZDLB00 exactly as the
                        // parameter returns it.
                        sql += " and ZDLB00 =:ZDLB00";
                        parameters.Add(new OracleParameter(":ZDLB00", SystemUtil.GetSystemParameter("ZS_DBZZRTJWRYDYZD", "N")));
                    }
                }
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, parameters.ToArray()).Tables[0];
                return dt;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
