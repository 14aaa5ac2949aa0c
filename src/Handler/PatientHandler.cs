/*
 * Reads, searches and inserts patient records in the BM_BRXXB0 table through OracleDataAccess,
 * mapping each row's columns onto PatientEntity properties with text values trimmed.
 * GetPatientCaseId and GetPatientInHospitalId call one stored procedure to get number strings.
 * AddPatient draws the row key from a database sequence and writes a supplied entity, and
 * GetPatientInfoById reads a full record back by that key. The two list searches return only rows
 * whose SFYX00 is Y and fill just seven fields, while the by-id read has no such filter. Every
 * method logs a failure through SystemUtil.LogError and then rethrows it.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Linq;
using System.Text;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病人档案操作类
    /// </summary>
    public class PatientHandler
    {
        #region 获取病人档案信息
        /// <summary>
        /// 获取病人档案信息
        /// </summary>
        /// <param name="patientId">病人档案ID</param>
        /// <returns>病人档案信息</returns>
        public PatientEntity GetPatientInfoById(int patientId)
        {
            StringBuilder str = new StringBuilder();
            DataSet dsResult = null;
            PatientEntity patientEntity = null;

            try
            {
                str.Append("select BRID00,MRN000,YBLB00,BRXM00,BRXB00,BRXX00,RH0000,BRCSRQ,BRHYZK,BRZY00,BRMZ00,BRGJ00,BRZJLX,BRZJBH,FBBH00");
                str.Append(",BRJTDZ,BRYB00,BRDH00,TYDWID,TYDWMC,TYDWYB,BRLXGX,BRLXXM,BRLXDZ,BRLXDH,BRZTQK,BRJKQK,BRLX00,CZY000,CZRQ00,CZSJ00,ZYZT00,SFYX00,BZ0000,BRSZSF,BRSZS0,BRYB01");
                // patientId is an int, so it is appended as digits directly into the SQL text
                // instead of being bound as a parameter like the searches below.
                str.Append(" from BM_BRXXB0 where BRID00=").Append(patientId);

                dsResult = OracleDataAccess.ExecuteDataSet(str.ToString());

                // With no matching row the method returns null rather than an empty entity, so
                // callers must check for null. If several rows came back, only the first would be
                // read.
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsResult.Tables[0].Rows[0];

                    patientEntity = new PatientEntity();
                    patientEntity.Id = Convert.ToInt32(dr["BRID00"]);
                    // Convert.ToString turns a DBNull column into an empty string, so Trim never
                    // meets null on the text columns.
                    patientEntity.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    patientEntity.MedicareTypeId = Convert.ToString(dr["YBLB00"]).Trim();
                    patientEntity.Name = Convert.ToString(dr["BRXM00"]).Trim();
                    patientEntity.Gender = Convert.ToString(dr["BRXB00"]).Trim();
                    patientEntity.BloodType = Convert.ToString(dr["BRXX00"]).Trim();
                    patientEntity.RH = Convert.ToString(dr["RH0000"]).Trim();
                    patientEntity.Birthday = Convert.ToString(dr["BRCSRQ"]).Trim();
                    patientEntity.Marry = Convert.ToString(dr["BRHYZK"]).Trim();
                    patientEntity.Occupation = Convert.ToString(dr["BRZY00"]).Trim();
                    patientEntity.Nation = Convert.ToString(dr["BRMZ00"]).Trim();
                    patientEntity.Country = Convert.ToString(dr["BRGJ00"]).Trim();
                    patientEntity.CredentialsType = Convert.ToString(dr["BRZJLX"]).Trim();
                    patientEntity.CredentialsNumber = Convert.ToString(dr["BRZJBH"]).Trim();
                    // FBBH00, and further down CZY000, go through Convert.ToInt32 without a DBNull
                    // check. A NULL in either throws InvalidCastException, which the catch logs
                    // and rethrows.
                    patientEntity.FeeTypeId =Convert.ToInt32(dr["FBBH00"]);
                    patientEntity.HomeAddress = Convert.ToString(dr["BRJTDZ"]).Trim();
                    patientEntity.HomeZipCode = Convert.ToString(dr["BRYB00"]).Trim();
                    patientEntity.Phone = Convert.ToString(dr["BRDH00"]).Trim();
                    // A NULL work unit is read as 0. AddPatient does the reverse and writes 0 as
                    // NULL, so the value stays consistent across a save and a reload.
                    if (dr["TYDWID"] == System.DBNull.Value)
                    {
                        patientEntity.WorkUnitId = 0;
                    }
                    else
                    {
                        patientEntity.WorkUnitId = Convert.ToInt32(dr["TYDWID"]);
                    }
                    patientEntity.WorkUnitName = Convert.ToString(dr["TYDWMC"]).Trim();
                    patientEntity.WorkUnitZipCode = Convert.ToString(dr["TYDWYB"]).Trim();
                    patientEntity.LinkmanRelation = Convert.ToString(dr["BRLXGX"]).Trim();
                    patientEntity.LinkmanName = Convert.ToString(dr["BRLXXM"]).Trim();
                    patientEntity.LinkmanAddress = Convert.ToString(dr["BRLXDZ"]).Trim();
                    patientEntity.LinkmanPhone = Convert.ToString(dr["BRLXDH"]).Trim();
                    patientEntity.OccupationExit = Convert.ToString(dr["BRZTQK"]).Trim();
                    patientEntity.Health = Convert.ToString(dr["BRJKQK"]).Trim();
                    patientEntity.PatientType = Convert.ToString(dr["BRLX00"]).Trim();
                    patientEntity.OperatorId =Convert.ToInt32(dr["CZY000"]);
                    patientEntity.OperateDate = Convert.ToString(dr["CZRQ00"]).Trim();
                    patientEntity.OperateTime = Convert.ToString(dr["CZSJ00"]).Trim();
                    patientEntity.InState = Convert.ToString(dr["ZYZT00"]).Trim();
                    patientEntity.State = Convert.ToString(dr["SFYX00"]).Trim();
                    patientEntity.Remark = Convert.ToString(dr["BZ0000"]).Trim();
                    patientEntity.Province = Convert.ToString(dr["BRSZSF"]).Trim();
                    patientEntity.City = Convert.ToString(dr["BRSZS0"]).Trim();
                }
           
            }
            catch (Exception exSQL)
            {
                // Failures are logged and then rethrown. A caller can therefore tell a database
                // error (an exception) from a patient that does not exist (a null result).
                SystemUtil.LogError(exSQL, "");

                throw exSQL;
            }

            return patientEntity;
        }
        #endregion

        #region 病人唯一标识是否存在
        /// <summary>
        /// 病人唯一标识是否存在
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public List<PatientEntity> GetPatientListByCaseId(string caseId)
        {
            string text = "";
            DataSet dsResult = null;
            List<PatientEntity> patientList = new List<PatientEntity>();

            try
            {
                // Only records flagged SFYX00='Y' are searched, and the case number is bound as
                // :CaseId rather than spliced into the text. Several active records may share a
                // case number, which is why a list comes back; an empty list means no active
                // match.
                text = "select BRID00,MRN000,BRXM00,BRXB00,BRCSRQ,BRZJLX,BRZJBH from BM_BRXXB0 where SFYX00='Y' and MRN000=:CaseId";

                DbParameter[] prams = new DbParameter[1];
                prams[0] = new OracleParameter(":CaseId", caseId);

                dsResult = OracleDataAccess.ExecuteDataSet(text, prams);


                foreach (DataRow dr in dsResult.Tables[0].Rows)
                {
                    PatientEntity patientEntity = new PatientEntity();
                    patientEntity.Id = Convert.ToInt32(dr["BRID00"]);
                    patientEntity.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    patientEntity.Name = Convert.ToString(dr["BRXM00"]).Trim();
                    patientEntity.Gender = Convert.ToString(dr["BRXB00"]).Trim();
                    patientEntity.Birthday = Convert.ToString(dr["BRCSRQ"]).Trim();
                    patientEntity.CredentialsType = Convert.ToString(dr["BRZJLX"]).Trim();
                    patientEntity.CredentialsNumber = Convert.ToString(dr["BRZJBH"]).Trim();

                    patientList.Add(patientEntity);
                }

            }
            catch (Exception exSQL)
            {
                SystemUtil.LogError(exSQL, "");

                throw exSQL;
            }

            return patientList;
        }
        #endregion

        #region 根据病人姓名获取病人列表
        /// <summary>
        /// 根据病人姓名获取病人列表
        /// </summary>
        /// <param name="patientName"></param>
        /// <param name="vagueMatching"></param>
        /// <returns></returns>
        public List<PatientEntity> GetPatientListByName(string patientName, bool vagueMatching)
        {
            StringBuilder str = new StringBuilder();
            DataSet dsResult = null;
            List<PatientEntity> patientList = new List<PatientEntity>();

            try
            {
                DbParameter[] prams = new DbParameter[1];

                // Only seven summary columns are selected, so every other PatientEntity property
                // in the returned items keeps its default value.
                str.Append("select BRID00,MRN000,BRXM00,BRXB00,BRCSRQ,BRZJLX,BRZJBH from BM_BRXXB0 where SFYX00='Y'");
                if (vagueMatching)
                {
                    str.Append(" and BRXM00 like :Name");
                    // Vague matching wraps the name in % on both sides, so abc becomes %abc% and
                    // matches any name containing it. A % or _ inside the name still acts as a
                    // wildcard, and a null name gives %% because concatenation treats null as
                    // empty.
                    prams[0] = new OracleParameter(":Name", "%" + patientName + "%");
                }
                else
                {
                    str.Append(" and BRXM00=:Name");
                    // Exact matching binds null as an empty string, so the parameter always
                    // carries a value.
                    prams[0] = new OracleParameter(":Name", patientName ?? "");
                }


                dsResult = OracleDataAccess.ExecuteDataSet(str.ToString(), prams);


                foreach (DataRow dr in dsResult.Tables[0].Rows)
                {
                    PatientEntity patientEntity = new PatientEntity();
                    patientEntity.Id = Convert.ToInt32(dr["BRID00"]);
                    patientEntity.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    patientEntity.Name = Convert.ToString(dr["BRXM00"]).Trim();
                    patientEntity.Gender = Convert.ToString(dr["BRXB00"]).Trim();
                    patientEntity.Birthday = Convert.ToString(dr["BRCSRQ"]).Trim();
                    patientEntity.CredentialsType = Convert.ToString(dr["BRZJLX"]).Trim();
                    patientEntity.CredentialsNumber = Convert.ToString(dr["BRZJBH"]).Trim();

                    patientList.Add(patientEntity);
                }

            }
            catch (Exception exSQL)
            {
                SystemUtil.LogError(exSQL, "");

                throw exSQL;
            }

            return patientList;
        }
        #endregion

        #region 获取新病人档案的住院病案号
        /// <summary>
        /// 获取新病人档案的住院病案号
        /// </summary>
        /// <returns></returns>
        public string GetPatientCaseId()
        {

            string caseId = "";
            string sqlStr = "";
            DbParameter[] pramsProc = null;

            try
            {
                // GetPatientInHospitalId calls the same procedure. Only the P_NAME00 value passed,
                // MRN000 here, and the width of the output differ between the two methods.
                sqlStr = "SP_XT_SEQ000_ZYDZBL";

                pramsProc = new DbParameter[2];
                pramsProc[0] = new OracleParameter("P_NAME00", "MRN000");
                // A text output parameter needs a declared size to receive its value. Here it is
                // sized for up to 30 characters.
                pramsProc[1] = new OracleParameter("P_VALUE0", OracleType.NVarChar, 30);
                pramsProc[1].Direction = ParameterDirection.Output;

                OracleDataAccess.ExecuteNoneQueryByProcedure(sqlStr, pramsProc);

                // The output value is only filled once ExecuteNoneQueryByProcedure has returned,
                // so this read has to come after the call.
                caseId = pramsProc[1].Value.ToString();
            }
            catch (Exception exSQL)
            {
                SystemUtil.LogError(exSQL, "");
                throw exSQL;
            }

            return caseId;
        }
        #endregion

        #region 获取新病人档案的住院号
        /// <summary>
        /// 获取新病人档案的住院号
        /// </summary>
        /// <returns></returns>
        public string GetPatientInHospitalId()
        {

            string inHospitalId = "";
            string sqlStr = "";
            DbParameter[] pramsProc = null;

            try
            {
                sqlStr = "SP_XT_SEQ000_ZYDZBL";

                pramsProc = new DbParameter[2];
                pramsProc[0] = new OracleParameter("P_NAME00", "ZYH000");
                // This is the same call as GetPatientCaseId, but the name is ZYH000 and the output
                // is sized for at most 12 characters.
                pramsProc[1] = new OracleParameter("P_VALUE0", OracleType.NVarChar, 12);
                pramsProc[1].Direction = ParameterDirection.Output;

                OracleDataAccess.ExecuteNoneQueryByProcedure(sqlStr, pramsProc);

                inHospitalId = pramsProc[1].Value.ToString();
            }
            catch (Exception exSQL)
            {
                SystemUtil.LogError(exSQL, "");
                throw exSQL;
            }
            return inHospitalId;
        }
        #endregion

        #region 添加病人档案
        /// <summary>
        /// 添加病人档案
        /// </summary>
        /// <param name="patient">病人档案</param>
        /// <returns>病人档案ID</returns>
        public int AddPatient(PatientEntity patient)
        {
            StringBuilder str = new StringBuilder();
            
            int patientId = 0;

            try
            {
                // The key is taken from the sequence before the insert. It is bound as :Id and
                // also returned, so the caller learns the new BRID00 without a second query. If
                // the insert fails, the sequence value is already consumed and the exception
                // propagates instead.
                patientId = CommonHandler.NextSequenceNumber("SQ_BM_BRXXB0_BRID00");

                // YBLB01-style extras are not written here; RYCS00, YBID00 and YBKH00 are
                // written even though GetPatientInfoById does not read them back.
                str.Append("insert into BM_BRXXB0(BRID00,MRN000,YBID00,YBKH00,YBLB00,BRXM00,BRXB00,BRXX00,RH0000,BRCSRQ,BRHYZK,BRZY00,BRMZ00,BRGJ00,BRZJLX");
                str.Append(",BRZJBH,FBBH00,BRJTDZ,BRYB00,BRDH00,TYDWID,TYDWMC,TYDWYB,BRLXGX,BRLXXM,BRLXDZ,BRLXDH");
                str.Append(",BRZTQK,BRJKQK,BRLX00,CZY000,CZRQ00,CZSJ00,RYCS00,ZYZT00,SFYX00,BZ0000,BRSZSF,BRSZS0)");
                str.Append(" values(:Id,:CaseId,:MedicareId,:MedicareCardNumber,:MedicareTypeId,:Name,:Gender,:BloodType,:RH,:Birthday,:Marry,:Occupation,:Nation,:Country,:CredentialsType");
                str.Append(",:CredentialsNumber,:FeeTypeId,:HomeAddress,:HomeZipCode,:Phone,:WorkUnitId,:WorkUnitName,:WorkUnitZipCode,:LinkmanRelation,:LinkmanName,:LinkmanAddress,:LinkmanPhone");
                str.Append(",:OccupationExit,:Health,:PatientType,:OperatorId,:OperateDate,:OperateTime,:InHospitalCount,:InState,:State,:Remark,:Province,:City)");

                // The count of 39 must match the 39 placeholders in the values list; adding a
                // column means updating the array size and the indexes together.
                DbParameter[] prams = new DbParameter[39];
                // The array order does not follow the values list: WorkUnitId and OccupationExit
                // sit at the end, not in their column positions. Each parameter must therefore
                // keep the exact name of its placeholder when this list is edited.
                prams[0] = new OracleParameter(":Id", patientId);
                prams[1] = new OracleParameter(":CaseId", patient.CaseId);
                prams[2] = new OracleParameter(":MedicareId", patient.MedicareId);
                prams[3] = new OracleParameter(":MedicareCardNumber", patient.MedicareCardNumber);
                prams[4] = new OracleParameter(":MedicareTypeId", patient.MedicareTypeId);
                prams[5] = new OracleParameter(":Name", patient.Name);
                prams[6] = new OracleParameter(":Gender", patient.Gender);
                prams[7] = new OracleParameter(":BloodType", patient.BloodType);
                prams[8] = new OracleParameter(":RH", patient.RH);
                prams[9] = new OracleParameter(":Birthday", patient.Birthday);
                prams[10] = new OracleParameter(":Marry", patient.Marry);
                prams[11] = new OracleParameter(":Occupation", patient.Occupation);
                prams[12] = new OracleParameter(":Nation", patient.Nation);
                prams[13] = new OracleParameter(":Country", patient.Country);
                prams[14] = new OracleParameter(":CredentialsType", patient.CredentialsType);
                prams[15] = new OracleParameter(":CredentialsNumber", patient.CredentialsNumber);
                prams[16] = new OracleParameter(":FeeTypeId", patient.FeeTypeId);
                prams[17] = new OracleParameter(":HomeAddress", patient.HomeAddress);
                prams[18] = new OracleParameter(":HomeZipCode", patient.HomeZipCode);
                prams[19] = new OracleParameter(":Phone", patient.Phone);
                prams[20] = new OracleParameter(":WorkUnitName", patient.WorkUnitName);
                prams[21] = new OracleParameter(":WorkUnitZipCode", patient.WorkUnitZipCode);
                prams[22] = new OracleParameter(":LinkmanRelation", patient.LinkmanRelation);
                prams[23] = new OracleParameter(":LinkmanName", patient.LinkmanName);
                prams[24] = new OracleParameter(":LinkmanAddress", patient.LinkmanAddress);
                prams[25] = new OracleParameter(":LinkmanPhone", patient.LinkmanPhone);
                prams[26] = new OracleParameter(":Health", patient.Health);
                prams[27] = new OracleParameter(":PatientType", patient.PatientType);
                prams[28] = new OracleParameter(":OperatorId", patient.OperatorId);
                prams[29] = new OracleParameter(":OperateDate", patient.OperateDate);
                prams[30] = new OracleParameter(":OperateTime", patient.OperateTime);
                prams[31] = new OracleParameter(":InHospitalCount", patient.InHospitalCount);
                prams[32] = new OracleParameter(":InState", patient.InState);
                prams[33] = new OracleParameter(":State", patient.State);
                prams[34] = new OracleParameter(":Remark", patient.Remark);
                prams[35] = new OracleParameter(":Province", patient.Province);
                prams[36] = new OracleParameter(":City", patient.City);
                // A work unit of 0 is written as NULL rather than as an id of zero, matching how
                // GetPatientInfoById reads NULL back as 0. The cast to object lets the conditional
                // mix DBNull.Value with an int.
                prams[37] = new OracleParameter(":WorkUnitId", patient.WorkUnitId == 0 ? (object)System.DBNull.Value : patient.WorkUnitId);
                prams[38] = new OracleParameter(":OccupationExit", patient.OccupationExit);


                // The insert itself returns nothing to this method; the sequence number drawn
                // earlier is the result.
                OracleDataAccess.ExecuteNoneQuery(str.ToString(), prams);
            }
            catch (Exception exSQL)
            {
                SystemUtil.LogError(exSQL, "");
                throw exSQL;
            }
            return patientId;
        }
        #endregion
    }
}
