/*
 * Reads inpatient rows from Oracle tables and views into InpatientEntity objects: one patient by
 * bed, lists by doctor group, and one stay by its id. It also deletes one stay's rows from
 * BA_BRZYXX. Each reader builds a SQL string in a StringBuilder, runs it once through
 * OracleDataAccess.ExecuteDataSet, and copies columns from the first result table onto entity
 * properties with Convert calls. String arguments pass through EscapeSql before going between
 * quotes, while integer arguments are appended directly. Several methods read the XT_HISXTDBB
 * system parameter to choose between a null test and a fixed literal on CYDJRQ, and most log
 * failures through SystemUtil.LogError before rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Medical.Common.Data;
using Medical.Entity.Common;
using Medical.Entity.DoctorAdvice;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病人住院信息处理对象
    /// </summary>
    public partial class InpatientHandler
    {

        #region"氏名回写"

        /// <summary>
        /// 根据床位获取在院病人信息(氏名回写维护中使用)
        /// </summary>
        /// <param name="bedNumber">床位</param>
        /// <returns></returns>
        public InpatientEntity GetInpatientByBedNumber(string bedNumber, string deptId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet dsInpatient = null;
            // The entity is created before the query runs. A bed with no matching row therefore
            // yields an InpatientEntity with every property at its default, not null, and callers
            // must test a field such as InHospitalId to detect a miss.
            InpatientEntity entInpatient = new InpatientEntity();

            try
            {
                // The query keeps only rows whose BRZT00 starts with '2', because LIKE '2%' is a
                // prefix match, and whose RYCWH0 and DQKS00 equal the two arguments.
                sb.Append("select ZYID00,BRID00,MRN000,ZYH000,XM0000,XB0000,RYRQ00,RYSJ00,CYRQ00,CYSJ00,RZKS00,RYCWH0");
                // bedNumber and deptId go through EscapeSql so that a quote inside them stays
                // within the SQL literal; for example, a'b is sent as a''b.
                sb.Append(" from ZY_BRXXB0 where BRZT00 like '2%' and ZY_BRXXB0.RYCWH0='").Append(EscapeSql(bedNumber)).Append("'");
                sb.Append(" and DQKS00 = '").Append(EscapeSql(deptId)).Append("'");
                dsInpatient = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // No rows leaves the empty entity from above. Several rows are not an error: only
                // the first is copied, and since the query has no ORDER BY, which row comes first
                // is up to the database.
                if (dsInpatient.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsInpatient.Tables[0].Rows[0];

                    // Convert.ToInt32 throws on a null ZYID00, BRID00 or RZKS00, which the catch
                    // below logs and rethrows. Text columns go through Convert.ToString, which
                    // turns a database null into an empty string, so the following Trim calls do
                    // not fail.
                    entInpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    entInpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    entInpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    entInpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    entInpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    entInpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    entInpatient.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    entInpatient.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    entInpatient.OutDate = Convert.ToString(dr["CYRQ00"]).Trim();
                    entInpatient.OutTime = Convert.ToString(dr["CYSJ00"]).Trim();
                    entInpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    entInpatient.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                }
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message and the same exception object is
                // thrown on, so the caller never receives a half-filled entity.
                SystemUtil.LogError(ex, "");

                throw ex;
            }

            return entInpatient;
        }

        #endregion

        /// <summary>
        /// 根据医师组获取当前病人列表-三级质控中在院病人列表
        /// </summary>
        /// <param name="doctorGroupId">医师组编号</param>
        /// <param name="outHospital">是否出院病人，true-出院病人，false-在院病人</param>
        /// <returns>病人列表</returns>
        public List<InpatientEntity> GetInpatientListByDoctorGroup(int doctorGroupId, bool outHospital)
        {
            StringBuilder sb;
            DataSet dsPatient = null;
            List<InpatientEntity> listInpatient = new List<InpatientEntity>();
            List<int> patientIdList = new List<int>();

            try
            {
                sb = new StringBuilder();
                // outHospital picks the source view: VW_ZS_ALLBL0 when true, VW_ZS_WGDBL0 when
                // false. Both are filtered only by YSZBH0 and sorted by RYCWH0, and doctorGroupId
                // is an int, so it is appended without quotes.
                if (outHospital)
                {
                    sb.Append("select * from VW_ZS_ALLBL0 where YSZBH0=").Append(doctorGroupId).Append(" order by RYCWH0,RYCWH0");
                }
                else
                {
                    sb.Append("select * from VW_ZS_WGDBL0 where YSZBH0=").Append(doctorGroupId).Append(" order by RYCWH0,RYCWH0");
                }

                dsPatient = OracleDataAccess.ExecuteDataSet(sb.ToString());
                InpatientEntity inpatient;
                // An empty result gives an empty list, never null. One entity is added per row, in
                // the bed order set by the query.
                foreach (DataRow row in dsPatient.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();

                    inpatient.Id = Convert.ToInt32(row["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(row["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(row["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    // DQKSBH, YSZBH0 and RZKS00 are read with Convert.ToInt32, so a null in any
                    // one row makes the whole call fail through the catch block instead of
                    // skipping that row.
                    inpatient.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    // From THYY00 onward the text values are not trimmed, unlike the fields above,
                    // so any padding stored in these columns reaches the entity unchanged.
                    inpatient.MRBackReason = Convert.ToString(row["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    inpatient.BedNumber = Convert.ToString(row["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(row["RYRQ00"]);
                    // DataRow lookup by column name falls back to a case-insensitive match, so
                    // lower-case names such as rysj00, bmmc00 and ybmc00 still find their columns.
                    inpatient.InTime = Convert.ToString(row["rysj00"]);
                    inpatient.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(row["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(row["ybmc00"]);

                    listInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows; a failure on any row discards the rows already built.
                SystemUtil.LogError(ex, "");

                throw ex;
            }

            return listInpatient;
        }

        /// <summary>
        /// 根据医师组获取当前病人列表-三级质控专用于出院病历期限联动显示病人
        /// </summary>
        /// <param name="doctorGroupId">医师组编号</param>
        /// <param name="outHospital">是否出院病人，true-出院病人，false-在院病人</param>
        /// <returns>病人列表</returns>
        public List<InpatientEntity> GetInpatientListByDoctorGroup(int doctorGroupId, bool outHospital, string outStartDate, string outEndDate)
        {
            StringBuilder sb;
            DataSet dsPatient = null;
            List<InpatientEntity> listInpatient = new List<InpatientEntity>();
            List<int> patientIdList = new List<int>();

            try
            {
                sb = new StringBuilder();
                // With outHospital true, rows of VW_ZS_ALLBL0 are also limited to CYDJRQ between
                // outStartDate and outEndDate. Both bounds are inclusive and compared as text, so
                // a value equal to either bound is kept. With outHospital false, the two dates are
                // ignored and the query matches the two-argument overload.
                if (outHospital)
                {
                    sb.Append("select * from VW_ZS_ALLBL0 where YSZBH0=").Append(doctorGroupId).Append(" and CYDJRQ>='" + EscapeSql(outStartDate) + "' and CYDJRQ<='" + EscapeSql(outEndDate) + "'").Append(" order by RYCWH0,RYCWH0");
                }
                else
                {
                    sb.Append("select * from VW_ZS_WGDBL0 where YSZBH0=").Append(doctorGroupId).Append(" order by RYCWH0,RYCWH0");
                }

                dsPatient = OracleDataAccess.ExecuteDataSet(sb.ToString());
                InpatientEntity inpatient;
                foreach (DataRow row in dsPatient.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();

                    inpatient.Id = Convert.ToInt32(row["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(row["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(row["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    // CurrentDeptId is read only for the VW_ZS_WGDBL0 query. For out-of-hospital
                    // rows it keeps the entity default, and DQKSBH is never read from
                    // VW_ZS_ALLBL0.
                    if (!outHospital)
                    {
                        inpatient.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    }
                    inpatient.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    inpatient.MRBackReason = Convert.ToString(row["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    inpatient.BedNumber = Convert.ToString(row["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(row["RYRQ00"]);
                    inpatient.InTime = Convert.ToString(row["rysj00"]);
                    inpatient.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(row["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(row["ybmc00"]);

                    listInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods in this class, this catch rethrows without calling
                // SystemUtil.LogError.
                throw ex;
            }

            return listInpatient;
        }

        /// <summary>
        /// 根据医师组获取出院病人列表
        /// </summary>
        /// <param name="doctorGroupId">医师组编号</param>
        /// <returns></returns>
        public List<InpatientEntity> GetInpatientListByCRYDoctorGroup(int doctorGroupId,bool CheckCYDate,string StrCyDate,string StrCyEndDate)
        {
            StringBuilder sb;
            DataSet dsPatient = null;
            List<InpatientEntity> listInpatient = new List<InpatientEntity>();
            List<int> patientIdList = new List<int>();
            try
            {
                sb = new StringBuilder();
                // CheckCYDate true keeps rows of VW_ZS_YGDBL1 whose CYDJRQ lies between StrCyDate
                // and StrCyEndDate, inclusive and compared as text. False keeps only rows whose
                // CYDJRQ is empty in the form chosen below.
                if (CheckCYDate)
                {
                    sb.Append("select * from VW_ZS_YGDBL1 where YSZBH0=").Append(doctorGroupId).Append("and  cydjrq>='").Append(EscapeSql(StrCyDate)).Append("' and cydjrq<='").Append(EscapeSql(StrCyEndDate)).Append("' order by RYCWH0");
                }
                else
                {
                    // When GetSystemParameter returns "5.0" for XT_HISXTDBB ("5.0" is also passed
                    // as its second argument), an empty CYDJRQ means SQL null. Any other result
                    // makes the query match the fixed literal '20991231' instead. The parameter is
                    // looked up again on every call.
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sb.Append("select * from VW_ZS_YGDBL1 where YSZBH0=").Append(doctorGroupId).Append(" and (cydjrq is  null ) ").Append(" order by RYCWH0");
                    else
                        sb.Append("select * from VW_ZS_YGDBL1 where YSZBH0=").Append(doctorGroupId).Append(" and (cydjrq='20991231') ").Append(" order by RYCWH0");
                }
                // The single query result feeds the loop below; no extra query is run per patient.
                dsPatient = OracleDataAccess.ExecuteDataSet(sb.ToString());
                InpatientEntity inpatient;
                foreach (DataRow row in dsPatient.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();

                    inpatient.Id = Convert.ToInt32(row["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(row["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(row["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    inpatient.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    inpatient.MRBackReason = Convert.ToString(row["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    inpatient.BedNumber = Convert.ToString(row["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(row["RYRQ00"]);
                    // OutDate is copied from cydjrq, so in the no-date branch it holds an empty
                    // string for a null or the fixed literal, depending on the parameter.
                    inpatient.OutDate = Convert.ToString(row["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(row["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(row["ybmc00"]);
                    // PDFS00 is converted with Convert.ToDecimal, which throws on a null score, so
                    // one unscored row makes the whole list fail and be logged.
                    inpatient.MedicalRecordScore = Convert.ToDecimal(row["PDFS00"]);
                    inpatient.MedicalRecordLevel = Convert.ToString(row["PDDJ00"]);
                    listInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows; the caller receives no partial list.
                SystemUtil.LogError(ex, "");

                throw ex;
            }

            return listInpatient;
        }

        /// <summary>
        /// 根据医师组和病历是否上交获取出院病人列表
        /// </summary>
        /// <param name="doctorGroupId">医师组编号</param>
        /// <param name="submit">true-查询所有上交的病历，false-查询未上交的病历</param>
        /// <returns>病人列表</returns>
        public List<InpatientEntity> GetInpatientListByCRYDoctorGroup(int doctorGroupId, bool submit, bool CheckCYDate, string StrCyDate, string StrCyEndDate)
        {
            StringBuilder sb;
            DataSet dsPatient = null;
            List<InpatientEntity> listInpatient = new List<InpatientEntity>();
            List<int> patientIdList = new List<int>();

            try
            {
                // Every WHERE clause begins with the BLZT00 test, the doctor-group and date
                // clauses follow with a leading and, and ORDER BY is appended last.
                sb = new StringBuilder("select * from VW_ZS_YGDBL1 where");
                // submit true keeps rows whose BLZT00 is '3', and false keeps every other value.
                // Because <> never matches a SQL null, a row with a null BLZT00 appears in neither
                // result.
                if (submit)
                {
                    sb.Append(" BLZT00='3'");
                }
                else
                {
                    sb.Append(" BLZT00<>'3'");
                }
                // These are the same date branches as in the four-argument overload, including the
                // XT_HISXTDBB choice between IS NULL and the fixed literal, now joined after the
                // BLZT00 condition.
                if (CheckCYDate)
                {
                    sb.Append(" and YSZBH0=").Append(doctorGroupId).Append("and  cydjrq>='").Append(EscapeSql(StrCyDate)).Append("' and cydjrq<='").Append(EscapeSql(StrCyEndDate)).Append("'");
                }
                else
                {
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sb.Append(" and YSZBH0=").Append(doctorGroupId).Append(" and  (cydjrq is  null ) ");
                    else
                        sb.Append(" and YSZBH0=").Append(doctorGroupId).Append(" and  (cydjrq='20991231') ");
                }
                // Sorting by RYCWH0 only, so rows sharing a bed value come back in no fixed order
                // among themselves.
                sb.Append(" order by RYCWH0");
                dsPatient = OracleDataAccess.ExecuteDataSet(sb.ToString());
                InpatientEntity inpatient;
                foreach (DataRow row in dsPatient.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();

                    inpatient.Id = Convert.ToInt32(row["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(row["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(row["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    inpatient.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    inpatient.MRBackReason = Convert.ToString(row["THYY00"]);
                    inpatient.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    inpatient.BedNumber = Convert.ToString(row["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(row["RYRQ00"]);
                    inpatient.OutDate = Convert.ToString(row["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(row["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(row["ybmc00"]);
                    inpatient.MedicalRecordScore = Convert.ToDecimal(row["PDFS00"]);
                    inpatient.MedicalRecordLevel = Convert.ToString(row["PDDJ00"]);
                    // This overload also fills the _Dept score and level from KSPDFS and KSPDDJ.
                    // KSPDFS, like PDFS00, must be non-null for Convert.ToDecimal to succeed.
                    inpatient.MedicalRecordScore_Dept = Convert.ToDecimal(row["KSPDFS"]);
                    inpatient.MedicalRecordLevel_Dept = Convert.ToString(row["KSPDDJ"]);
                    listInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows the failure, as the other list readers do.
                SystemUtil.LogError(ex, "");

                throw ex;
            }

            return listInpatient;
        }

        /// <summary>
        /// 根据住院ID查询住院病人
        /// </summary>
        /// <param name="InHospitalID"></param>
        /// <returns></returns>
        public InpatientEntity GetInpatientEntityByInHospitalID(int InHospitalID, int HospitalState, string strStartTime, string strEndTime)
        {
            StringBuilder sb;
            DataSet dsPatient = null;
            // This stays null unless a row matches. A caller therefore gets null, not an empty
            // entity, for an unknown ZYID00 or for a stay excluded by HospitalState.
            InpatientEntity curInpatient = null;

            try
            {
                sb = new StringBuilder();
                // All three branches read VW_ZS_WGDBL0 by ZYID00. HospitalState 1 requires an
                // empty CYDJRQ, as null or the fixed literal depending on XT_HISXTDBB.
                // HospitalState 2 requires CYDJRQ between strStartTime and strEndTime, inclusive.
                // Any other value, including 0, applies no CYDJRQ filter.
                if ( HospitalState == 1)
                {
                    if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")
                        sb.Append("SELECT * FROM VW_ZS_WGDBL0 WHERE ZYID00=").Append(InHospitalID).Append(" AND ( CYDJRQ IS NULL ) ").Append(" ORDER BY RYCWH0,RYCWH0");
                    else
                        sb.Append("SELECT * FROM VW_ZS_WGDBL0 WHERE ZYID00=").Append(InHospitalID).Append(" AND ( CYDJRQ ='20991231' ) ").Append(" ORDER BY RYCWH0,RYCWH0");
                }
                else if ( HospitalState == 2)
                {
                    // The two time strings are escaped like the other text arguments and compared
                    // as text. They need the same format as CYDJRQ for the range to select the
                    // intended rows.
                    sb.Append("SELECT * FROM VW_ZS_WGDBL0 WHERE ZYID00=").Append(InHospitalID).Append(" AND   CYDJRQ>='").Append(EscapeSql(strStartTime)).Append("' AND   CYDJRQ<='").Append(EscapeSql(strEndTime)).Append("' ORDER BY RYCWH0,RYCWH0");
                }
                else
                {
                    sb.Append("SELECT * FROM VW_ZS_WGDBL0 WHERE ZYID00=").Append(InHospitalID).Append(" ORDER BY RYCWH0,RYCWH0");
                }
                dsPatient = OracleDataAccess.ExecuteDataSet(sb.ToString());

                // Only the first row is used. If several rows share the ZYID00, the one that sorts
                // first by RYCWH0 wins.
                if (dsPatient.Tables[0].Rows.Count > 0)
                {
                    DataRow row = dsPatient.Tables[0].Rows[0];
                    curInpatient = new InpatientEntity();
                    curInpatient.Id = Convert.ToInt32(row["BRID00"]);
                    curInpatient.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    curInpatient.CaseId = Convert.ToString(row["MRN000"]).Trim();
                    curInpatient.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    curInpatient.Name = Convert.ToString(row["XM0000"]).Trim();
                    curInpatient.Gender = Convert.ToString(row["XB0000"]).Trim();
                    curInpatient.Birthday = Convert.ToString(row["CSRQ00"]).Trim();
                    curInpatient.InHospitalState = Convert.ToString(row["BRZT00"]).Trim();
                    curInpatient.MedicalRecordState = Convert.ToString(row["BLZT00"]).Trim();
                    curInpatient.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    curInpatient.DoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    curInpatient.DoctorGroupName = Convert.ToString(row["YSZMC0"]).Trim();
                    curInpatient.MRBackReason = Convert.ToString(row["THYY00"]);
                    curInpatient.MRSubmitDate = Convert.ToString(row["GDRQ00"]);
                    curInpatient.MRSubmitTime = Convert.ToString(row["GDSJ00"]);
                    curInpatient.BedNumber = Convert.ToString(row["RYCWH0"]);
                    curInpatient.InDate = Convert.ToString(row["RYRQ00"]);
                    curInpatient.OutDate = Convert.ToString(row["CYDJRQ"]);
                    curInpatient.InTime = Convert.ToString(row["RYSJ00"]);
                    curInpatient.InDiagNoses = Convert.ToString(row["RYZDMC"]);
                    curInpatient.InDeptId = Convert.ToInt32(row["RZKS00"]);
                    curInpatient.InDeptName = Convert.ToString(row["BMMC00"]);
                    curInpatient.MedicareTypeName = Convert.ToString(row["YBMC00"]);
                    // 辅助信息
                    curInpatient.Brnl00 = Convert.ToString(row["BRNL00"]);
                    // These supporting columns are copied with Convert.ToString and no Trim, so a
                    // null becomes an empty string and stored padding is kept.
                    curInpatient.Rytsms = Convert.ToString(row["RYTSMS"]);
                    curInpatient.Hljb00 = Convert.ToString(row["HLJB00"]);
                    curInpatient.Hljbjc = Convert.ToString(row["HLJBJC"]);
                    curInpatient.Zdmc00 = Convert.ToString(row["ZDMC00"]);
                    curInpatient.XYCBZD = Convert.ToString(row["XYCBZD"]);
                    curInpatient.ZYCBZD = Convert.ToString(row["ZYCBZD"]);
                    curInpatient.Ssmc00 = Convert.ToString(row["SSMC00"]);
                    curInpatient.CurrentSickAreaName = Convert.ToString(row["DQBQMC"]);
                    curInpatient.DBZBM0 = Convert.ToString(row["DBZBM0"]);
                    curInpatient.DBZMC0 = Convert.ToString(row["DBZMC0"]);
                    curInpatient.ZRZYBZ= Convert.ToString(row["ZRZYBZ"]);

                    // SSTS00 is turned into a day label. Null gives an empty string and 0 gives
                    // "手术当天". A positive n gives "术后第n天", so 3 gives "术后第3天". A negative value
                    // gives "术前" plus its absolute value and "天", so -2 gives "术前2天".
                    if (row["SSTS00"] == DBNull.Value)
                    {
                        curInpatient.Sstsms = "";
                    }
                    else
                    {
                        // The database value is converted once here, and this integer drives the
                        // three sign checks below.
                        int tstsms = Convert.ToInt32(row["SSTS00"]);
                        if (tstsms == 0)
                        {
                            curInpatient.Sstsms = "手术当天";
                        }
                        else if (tstsms > 0)
                        {
                            curInpatient.Sstsms = "术后第" + Convert.ToString(tstsms) + "天";
                        }
                        else if (Convert.ToInt32( row["SSTS00"]) < 0)
                        {
                            curInpatient.Sstsms = "术前" + Convert.ToString((-tstsms)) + "天";
                        }
                    }
                    
                    // SFLJBR is copied as text without interpretation. The clinical-path flag
                    // below is computed separately from DQLJID.
                    curInpatient.Sfljbr = Convert.ToString(row["SFLJBR"]);
                    // DQLJID counts as a clinical-pathway flag only when it is not the string "0".
                    // A null DQLJID sets BlnClinicalPath to false.
                    if(row["DQLJID"] != DBNull.Value && Convert.ToString(row["DQLJID"]) != "0")
                    {
                        curInpatient.BlnClinicalPath = true;
                    }
                    else
                    {
                        curInpatient.BlnClinicalPath = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");

                // Logs and rethrows. No entity is returned on failure, so callers cannot mistake a
                // failed read for a missing stay.
                throw ex;
            }

            return curInpatient;
        }

        /// <summary>
        /// 删除住院病人首页临时表信息
        /// </summary>
        /// <param name="InHospitalID"></param>
        public void DeleteBA_BRZYXX(int InHospitalID)
        {
            try
            {
                // Deletes every BA_BRZYXX row whose LSH000 equals InHospitalID. The id is an int,
                // so it is concatenated without quotes or EscapeSql.
                string s = "DELETE BA_BRZYXX WHERE LSH000=" + InHospitalID;
                // The outcome is not checked, so a call that matches no rows ends the same way as
                // one that deletes rows.
                OracleDataAccess.ExecuteNoneQuery(s);
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so a caller running this together with other writes learns
                // that the delete did not complete.
                SystemUtil.LogError(ex, "");

                throw ex;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Each single quote is doubled so the value can sit inside a '...' SQL literal; for
            // example, a'b becomes a''b. Null is returned as null, and StringBuilder.Append and
            // string concatenation then add nothing, which leaves an empty literal in the query.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
