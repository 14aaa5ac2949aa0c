/*
 * Reads and writes inpatient data by building SQL text, running it through OracleDataAccess and
 * copying each returned DataRow, column by column, into entity objects. The doctor-group lists
 * come from the views VW_ZS_WCJBL0, VW_ZS_YCJBL0, VW_ZS_ALLBL0 and VW_ZS_YGDBL0. The bed,
 * doctor-group, illness-state and nursing lookups read single tables keyed by a ZYID00 value.
 * AddInpatient is the one multi-step writer: it rejects a patient whose BRZT00 already starts with
 * '2', takes a sequence number, inserts into ZY_BRXXB0 and then passes that number to the
 * medical-record and reminder handlers. Caller-supplied date text goes through EscapeSqlText
 * before it is placed inside a quoted literal, and most methods log any exception through
 * SystemUtil.LogError and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Medical.Common.Util;
using Medical.Common.Data;
using System.Data;
using System.Data.Common;
using Medical.Entity.Common;
using System.Data.OracleClient;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 住院操作类
    /// </summary>
    public partial class InpatientHandler
    {
        /// <summary>
        /// 根据医师组从HIS系统获取住院列表
        /// </summary>
        /// <param name="doctorGroup">医师组</param>
        /// <returns>住院列表</returns>
        public List<InpatientEntity> GetInpatientListByDoctorGroupFromHis(DoctorGroupEntity doctorGroup)
        {
            StringBuilder strSql = null;
            DataSet ds = null;
            List<InpatientEntity> lstInpatient = new List<InpatientEntity>();

            try
            {
                strSql = new StringBuilder();
                // GroupId is numeric and is appended without quotes. Rows come back sorted by
                // RYCWH0, the column later copied into BedNumber, so the list follows that order.
                strSql.Append("select * FROM VW_ZS_WCJBL0 WHERE yszid0=" + doctorGroup.GroupId.ToString())
                    .Append(" order by RYCWH0");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                InpatientEntity inpatient;

                // Each row becomes one entity. Convert.ToInt32 throws InvalidCastException on a
                // DBNull in BRID00, ZYID00 or RZKS00, which aborts the whole list.
                // Convert.ToString turns DBNull into an empty string, so the text fields never
                // hold null and Trim never fails.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    // MedicalRecordState, MRBackReason, MRSubmitDate and MRSubmitTime are left as
                    // empty strings because this view is not read for them. The archive queries
                    // further down fill them from BLZT00, THYY00, GDRQ00 and GDSJ00.
                    inpatient.MedicalRecordState = "";
               
                    //科室处理暂时没采用
                    inpatient.CurrentDeptId = doctorGroup.Department.DeptId;
                    // CurrentDeptId, DoctorGroupId and DoctorGroupName come from the doctorGroup
                    // argument rather than from the row, so every entity in the list carries the
                    // same values. A null Department only throws once a first row is mapped, so an
                    // empty result never touches it.
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(dr["bmmc00"]);
                    inpatient.DoctorGroupId = doctorGroup.GroupId;
                    inpatient.DoctorGroupName = doctorGroup.GroupName;
                    inpatient.MRBackReason = "";
                    inpatient.MRSubmitDate = "";
                    inpatient.MRSubmitTime = "";
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    // OutDate reads cydjrq, the same column the date-range variant below filters
                    // on as CYDJRQ.
                    inpatient.OutDate = Convert.ToString(dr["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);

                    lstInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                // The empty message leaves the log entry to the exception itself. Rethrowing means
                // a caller never receives a partly built list.
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return lstInpatient;
        }

        /// <summary>
        /// 根据医师组,出院日期从HIS系统获取住院列表
        /// </summary>
        /// <param name="doctorGroup">医师组</param>
        /// <returns>住院列表</returns>
        public List<InpatientEntity> GetInpatientListBySelectDoctorGroupFromHis(DoctorGroupEntity doctorGroup,bool CheckCYDate,string starTime ,string strEnd)
        {
            StringBuilder strSql = null;
            DataSet ds = null;
            List<InpatientEntity> lstInpatient = new List<InpatientEntity>();

            try
            {
                strSql = new StringBuilder();
                // With CheckCYDate true, the CYDJRQ range is inclusive at both ends, so a row
                // equal to either bound is kept. With CheckCYDate false, both date arguments are
                // ignored and the query is the same as in GetInpatientListByDoctorGroupFromHis.
                if (CheckCYDate)
                {
                    // Both bounds pass through EscapeSqlText and sit inside single quotes, so they
                    // are compared as the text supplied. A null bound appends nothing and leaves
                    // an empty literal.
                    strSql.Append("select * FROM VW_ZS_WCJBL0 WHERE yszid0=" + doctorGroup.GroupId.ToString())
                        .Append("and   CYDJRQ>='").Append(EscapeSqlText(starTime)).Append("' and CYDJRQ<='").Append(EscapeSqlText(strEnd)).Append("' order by RYCWH0");
                }
                else
                {
                    strSql.Append("select * FROM VW_ZS_WCJBL0 WHERE yszid0=" + doctorGroup.GroupId.ToString()).Append(" order by RYCWH0");
                }
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                InpatientEntity inpatient;

                // This mapping repeats the loop in GetInpatientListByDoctorGroupFromHis and
                // GetInpatientListByGdDoctorGroupFromHis, so a change to a view column needs the
                // same edit in all three.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = "";
                    //科室处理暂时没采用
                    inpatient.CurrentDeptId = doctorGroup.Department.DeptId;
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(dr["bmmc00"]);
                    inpatient.DoctorGroupId = doctorGroup.GroupId;
                    inpatient.DoctorGroupName = doctorGroup.GroupName;
                    inpatient.MRBackReason = "";
                    inpatient.MRSubmitDate = "";
                    inpatient.MRSubmitTime = "";
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    inpatient.OutDate = Convert.ToString(dr["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);

                    lstInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return lstInpatient;
        }

        /// <summary>
        /// 根据住院病人获取当前的医师组
        /// </summary>
        /// <param name="inHospitalId">住院病人的标识</param>
        /// <returns>当前的医师组标识</returns>
        public int[] GetCurrentDoctorGroupByInpatient(int inHospitalId)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            // Both slots stay 0 when no row matches, so from the array alone a caller cannot tell
            // a missing record from ids that are 0.
            int[] doctorGroup = new int[2];

            try
            {
                // Only rows whose ZCCZRQ equals SystemUtil.EndDate are considered, and only the
                // first of those is used. Index 0 takes ZRKSBH and index 1 takes ZRYSZB.
                strSql.Append("select ZRKSBH,ZRYSZB from ZS_BLLD00 where ZYID00=")
                    .Append(inHospitalId).Append(" and ZCCZRQ='").Append(SystemUtil.EndDate).Append("'");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];

                    doctorGroup[0] = Convert.ToInt32(dr["ZRKSBH"]);
                    doctorGroup[1] = Convert.ToInt32(dr["ZRYSZB"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return doctorGroup;
        }

        /// <summary>
        /// 根据住院病人获取当前的病床和病区
        /// </summary>
        /// <param name="inHospitalId">住院病人的标识</param>
        /// <returns>
        /// 病床标识：Current[0]
        /// 病区标识：Current[1]
        /// 科室标识：Current[2]
        /// </returns>
        public List<object> GetCurrentBedNumberByInpatient(int inHospitalId)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            // The list stays empty when ZY_BRXXB0 has no row for the id. Otherwise it holds
            // exactly three items: the trimmed RYCWH0 string, then DQBQ00 and DQKS00 as boxed
            // ints. Callers must check Count before indexing and must cast each element.
            List<object> lstBedInfo = new List<object>();

            try
            {
                strSql.Append("select RYCWH0,DQBQ00,DQKS00 from ZY_BRXXB0 where ZYID00=")
                    .Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];

                    // Only the bed number is trimmed. A DBNull in DQBQ00 or DQKS00 makes
                    // Convert.ToInt32 throw, and that is logged and rethrown below.
                    lstBedInfo.Add(Convert.ToString(dr["RYCWH0"]).Trim());
                    lstBedInfo.Add(Convert.ToInt32(dr["DQBQ00"]));
                    lstBedInfo.Add(Convert.ToInt32(dr["DQKS00"]));
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return lstBedInfo;
        }

        /// <summary>
        /// 添加住院记录
        /// </summary>
        /// <param name="inpatient">住院实体</param>
        public int AddInpatient(InpatientEntity inpatient)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = new DataSet();
            int inHospitalId = 0;

            try
            {
                // The duplicate check counts this patient's ZY_BRXXB0 rows whose BRZT00 starts
                // with '2'. Any count above zero aborts before a sequence number is taken or
                // anything is written.
                strSql.Append("select count(*) from ZY_BRXXB0 where BRID00=").Append(inpatient.Id)
                    .Append(" and BRZT00 like '2%'");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());

                // count(*) returns exactly one row, so Rows[0][0] exists even when no record
                // matches.
                int count = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                if (count > 0)
                {
                    // This exception is thrown inside the try, so the catch below also logs it
                    // before it reaches the caller.
                    throw new Exception("该病人已经入院，不能重复入院！");
                }

                // The new ZYID00 is taken from sequence SQ_ZY_BRXXB0_ZYID00. The same value is
                // written to the row, passed to both follow-up handlers and returned.
                inHospitalId = CommonHandler.NextSequenceNumber("SQ_ZY_BRXXB0_ZYID00");

                strSql = new StringBuilder();
                // Unlike the reads, the insert binds every value as an OracleParameter, so names
                // and text need no escaping. The 21 columns and 21 placeholders pair up by
                // position, and each placeholder needs a parameter with the same name.
                strSql.Append("insert into ZY_BRXXB0(ZYID00,BRID00,MRN000,ZYH000,XM0000,XB0000,CSRQ00,FBBH00,RYRQ00,RYSJ00,RYCZY0,CZYXM0,RYSQK0,RYBQ00,RZKS00,YSZID0,RYCWH0,DQBQ00,DQKS00,BRZT00,SZYS00)");
                strSql.Append(" values(:InHospitalId,:Id,:CaseId,:InHospitalNumber,:Name,:Gender,:Birthday,:FeeTypeId,:InDate,:InTime,:InOperatorId,:InOperatorName,:InCircs");
                strSql.Append(",:InSickAreaId,:InDeptId,:DoctorGroupId,:BedNumber,:CurrentSickAreaId,:CurrentDeptId,:InHospitalState,:AcceptDoctorId)");
                DbParameter[] parameters = new DbParameter[]
                {
                    new OracleParameter(":InHospitalId", inHospitalId),
                    new OracleParameter(":Id", inpatient.Id),
                    new OracleParameter(":CaseId", inpatient.CaseId),
                    new OracleParameter(":InHospitalNumber", inpatient.InHospitalNumber),
                    new OracleParameter(":Name", inpatient.Name),
                    new OracleParameter(":Gender", inpatient.Gender),
                    new OracleParameter(":Birthday", inpatient.Birthday),
                    new OracleParameter(":FeeTypeId", inpatient.FeeTypeId),
                    new OracleParameter(":InDate", inpatient.InDate),
                    new OracleParameter(":InTime", inpatient.InTime),
                    new OracleParameter(":InOperatorId", inpatient.InOperatorId),
                    new OracleParameter(":InOperatorName", inpatient.InOperatorName),
                    new OracleParameter(":InCircs", inpatient.InCircs),
                    new OracleParameter(":InSickAreaId", inpatient.InSickAreaId),
                    new OracleParameter(":InDeptId", inpatient.InDeptId),
                    new OracleParameter(":DoctorGroupId", inpatient.DoctorGroupId),
                    new OracleParameter(":BedNumber", inpatient.BedNumber),
                    new OracleParameter(":CurrentSickAreaId", inpatient.CurrentSickAreaId),
                    new OracleParameter(":CurrentDeptId", inpatient.CurrentDeptId),
                    new OracleParameter(":InHospitalState", inpatient.InHospitalState),
                    new OracleParameter(":AcceptDoctorId", inpatient.AcceptDoctorId)
                };
                // The row must exist before the medical record and the reminders are set up,
                // because both are keyed on the new inHospitalId.
                OracleDataAccess.ExecuteNoneQuery(strSql.ToString(), parameters);

                //初始化病历
                MedicalRecordHandler mrHandler = new MedicalRecordHandler();
                // The new record's current department and doctor group are taken from the
                // admission values InDeptId and DoctorGroupId, together with their names.
                MedicalRecordEntity medicalRecord = new MedicalRecordEntity();
                medicalRecord.InHospitalId = inHospitalId;
                medicalRecord.CaseId = inpatient.CaseId;
                medicalRecord.InHospitalNumber = inpatient.InHospitalNumber;
                medicalRecord.CreatorId = inpatient.InOperatorId;
                medicalRecord.CreatorName = inpatient.InOperatorName;
                // State, StudyFlag and SecretLevel are fixed to "1", "0" and "2" for every
                // admission, whatever the entity passed in holds.
                medicalRecord.State = "1";
                medicalRecord.CurrentDeptId = inpatient.InDeptId;
                medicalRecord.CurrentDeptName = inpatient.InDeptName;
                medicalRecord.CurrentDoctorGroupId = inpatient.DoctorGroupId;
                medicalRecord.CurrentDoctorGroupName = inpatient.DoctorGroupName;
                medicalRecord.StudyFlag = "0";
                medicalRecord.SecretLevel = "2";
                mrHandler.InitInpatientMedicalRecord(medicalRecord);

                //初始化提醒
                MedicalRecordRemindHandler remindhandler = new MedicalRecordRemindHandler();
                // The reminder setup runs last. If it or the record initialisation throws, this
                // method does not remove the ZY_BRXXB0 row already inserted, and the caller gets
                // the exception instead of the id.
                remindhandler.InHospitalRemind(inHospitalId);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return inHospitalId;
        }

        /// <summary>
        /// 根据住院病人取病情状态列表
        /// </summary>
        /// <param name="inHospitalId">住院病人的标识</param>
        /// <returns>病情状态列表</returns>
        public List<IllnessStateEntity> GetIllnessState(int inHospitalId)
        {
            StringBuilder strSql = null;
            DataSet ds = null;
            List<IllnessStateEntity> lstIllness = new List<IllnessStateEntity>();

            try
            {
                strSql = new StringBuilder();
                // Rows are ordered by KSRQ00, so the list runs from the earliest start date to the
                // latest. An id with no rows gives an empty list.
                strSql.Append("select ZYID00,BQ0000,KSRQ00,JSRQ00 from ZS_BRBQXX where ZYID00=")
                    .Append(inHospitalId).Append(" order by KSRQ00");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                IllnessStateEntity illness;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    illness = new IllnessStateEntity();
                    illness.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    illness.IllnessState = Convert.ToString(dr["BQ0000"]).Trim();
                    illness.StartDate = Convert.ToString(dr["KSRQ00"]).Trim();
                    // A DBNull in JSRQ00 becomes an empty EndDate rather than null, so callers
                    // test for an empty string.
                    illness.EndDate = Convert.ToString(dr["JSRQ00"]).Trim();

                    lstIllness.Add(illness);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return lstIllness;
        }

        /// <summary>
        /// 获取婴幼儿护理记录
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public List<BabyNurseEntity> GetBabyNurseListByHospitalId(int inHospitalId)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;

            BabyNurseEntity babyNurse = new BabyNurseEntity();
            List<BabyNurseEntity> lstBabyNurse = new List<BabyNurseEntity>();

            try
            {
                strSql.Append("select * from BQ_YEHLMX where ZYID00=").Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());

                // The Count check only guards the loop, which would not run on zero rows anyway.
                // Each row gets a fresh entity before it is added.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drBababy in ds.Tables[0].Rows)
                    {
                        babyNurse = new BabyNurseEntity();
                        // Nine columns go through Convert.ToInt32, so a DBNull in any of them, for
                        // example TW0000 or TZ0000, throws InvalidCastException and no records are
                        // returned. A fractional number is rounded half to even: 36.5 becomes 36
                        // and 37.5 becomes 38.
                        babyNurse.NurseId = Convert.ToInt32(drBababy["HLDID0"]);
                        babyNurse.InHospitalId = Convert.ToInt32(drBababy["ZYID00"]);
                        babyNurse.NurseDate = Convert.ToString(drBababy["RQ0000"]).Trim ();
                        babyNurse.NurseTime = Convert.ToString(drBababy["SJ0000"]).Trim();
                        babyNurse.AnimalHeat =Convert.ToInt32(drBababy["TW0000"]);
                        babyNurse.Consciousness = Convert.ToString(drBababy["SZ0000"]).Trim();
                        babyNurse.Complexion = Convert.ToString(drBababy["MS0000"]).Trim();
                        babyNurse.Weight = Convert.ToInt32(drBababy["TZ0000"]);
                        babyNurse.PureMotherMilk = Convert.ToString(drBababy["CMR000"]).Trim ();
                        babyNurse.AddMilkTime = Convert.ToInt32(drBababy["JKNCS0"]);
                        babyNurse.Otherthing = Convert.ToString(drBababy["QT0000"]).Trim();
                        babyNurse.StoolTimes = Convert.ToInt32(drBababy["DBCS00"]);
                        babyNurse.StoolCharacter = Convert.ToString(drBababy["DBXZ00"]).Trim();
                        babyNurse.PeeTimes =Convert.ToInt32(drBababy["XBCS00"]);
                        babyNurse.SpewCharacter = Convert.ToString(drBababy["OTXZ00"]).Trim();
                        babyNurse.SpewQuantity =Convert.ToInt32(drBababy["OTL000"]);
                        babyNurse.UmbilicalCord=Convert.ToString(drBababy["QD0000"]).Trim();
                        babyNurse.Icterus=Convert.ToString(drBababy["HD0000"]).Trim();
                        babyNurse.Cry=Convert.ToString(drBababy["KS0000"]).Trim();
                        babyNurse.CircsAndDisposal=Convert.ToString(drBababy["QKJCL0"]).Trim();
                        babyNurse.Paramedic =Convert.ToInt32(drBababy["HLY000"]);
                        lstBabyNurse.Add(babyNurse);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return lstBabyNurse;
        }

        /// <summary>
        /// 获取护理记录列表根据住院标识及护理记录类型
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="nurseType"></param>
        /// <returns></returns>
        public List<NurseNoteContentEntity> GetNurseNoteContentListByHospitalId(int inHospitalId, int nurseType)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            // The join keeps only BQ_HLJLMX rows whose BQ_HLD000 sheet has LB0000 equal to
            // nurseType. The query runs before the try, so a database error here propagates
            // without going through SystemUtil.LogError.
            strSql.Append("select BQ_HLJLMX.HLDID0,BQ_HLJLMX.ZYID00,RQ0000,SJ0000,TW0000,MB0000,HX0000,XY0000,RYMC00,RYSL00,RYTJ00,PCWMC0,PCSL00,BQCS00 from BQ_HLJLMX inner join BQ_HLD000 on BQ_HLJLMX.hldid0=BQ_HLD000.hldid0 where BQ_HLD000.LB0000=")
                .Append(nurseType).Append(" and BQ_HLJLMX.ZYID00=").Append(inHospitalId);
            ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
            NurseNoteContentEntity nurseNote = new NurseNoteContentEntity();
            List<NurseNoteContentEntity> lstNurseNote = new List<NurseNoteContentEntity>();
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drNOte in ds.Tables[0].Rows)
                    {
                        nurseNote = new NurseNoteContentEntity();
                        // Besides the two ids, TW0000, MB0000, HX0000, XY0000, RYSL00 and PCSL00
                        // are converted to int, so the DBNull and rounding behaviour of the baby
                        // records applies here too. There is no ORDER BY, so the list follows
                        // whatever order the database returns.
                        nurseNote.NurseId = Convert.ToInt32(drNOte["HLDID0"]);
                        nurseNote.InHospitalId = Convert.ToInt32(drNOte["ZYID00"]);
                        nurseNote.NurseDate = Convert.ToString(drNOte["RQ0000"]).Trim();
                        nurseNote.NurseTime = Convert.ToString(drNOte["SJ0000"]).Trim();
                        nurseNote.AnimalHeat = Convert.ToInt32(drNOte["TW0000"]);
                        nurseNote.Pluse = Convert.ToInt32(drNOte["MB0000"]);
                        nurseNote.Breath = Convert.ToInt32(drNOte["HX0000"]);
                        nurseNote.BloodPressure = Convert.ToInt32(drNOte["XY0000"]);
                        nurseNote.InputLiquidAndFoodName = Convert.ToString(drNOte["RYMC00"]).Trim();
                        nurseNote.InputLiquidQuantity = Convert.ToInt32(drNOte["RYSL00"]);
                        nurseNote.InputLiquidAndFoodApproach = Convert.ToString(drNOte["RYTJ00"]).Trim();
                        nurseNote.DrainageName = Convert.ToString(drNOte["PCWMC0"]).Trim();
                        nurseNote.DischargedQuantity = Convert.ToInt32(drNOte["PCSL00"]);
                        nurseNote.IllnessStateAndMeasure = Convert.ToString(drNOte["BQCS00"]).Trim();
                        lstNurseNote.Add(nurseNote);
                    }
                }              }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return lstNurseNote;
        }

        /// <summary>
        /// 转移住院对象的医师组别
        /// </summary>
        /// <param name="inHospitalId">住院标识</param>
        /// <param name="doctorGroupId">医师组标识</param>
        public void ChangeHisInpatientDoctorGroup(int inHospitalId, int doctorGroupId)
        {
            StringBuilder strSql = null;

            try
            {
                strSql = new StringBuilder();
                // A doctorGroupId of 0 clears the assignment by writing NULL. For example,
                // arguments (12, 0) set YSZID0 to null for zyid00 12, while (12, 7) set it to 7.
                if (doctorGroupId == 0)
                {
                    strSql.Append("update ZY_BRXXB0 set YSZID0=null where zyid00=").Append(inHospitalId);
                }
                else
                {
                    strSql.Append("update ZY_BRXXB0 set YSZID0=").Append(doctorGroupId).Append(" where zyid00=").Append(inHospitalId);
                }

                // If no row has that zyid00, the update changes nothing and this method does not
                // report it.
                OracleDataAccess.ExecuteNoneQuery(strSql.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据医师组获取归档病人数据
        /// </summary>
        /// <param name="doctorGroupId">医师组标识</param>
        /// <returns>病人归档列表</returns>
        public List<InpatientEntity> GetInpatientListByGdDoctorGroup(int doctorGroupId, bool outHospital, string strStartTime, string strEndTime)//2012-3-6  增加输入出院日期
        {
            StringBuilder strSql = null;
            DataSet ds = null;
            List<InpatientEntity> lstInpatient = new List<InpatientEntity>();

            try
            {
                strSql = new StringBuilder();
                // outHospital picks the view: true reads VW_ZS_ALLBL0 and false reads
                // VW_ZS_YGDBL0. Both filter on YSZBH0 and keep GDRQ00 strictly between the two
                // bounds, so unlike the inclusive CYDJRQ range above, a row equal to either bound
                // is left out.
                if (outHospital)
                {
                    strSql.Append("select * from VW_ZS_ALLBL0 where YSZBH0=")
                        .Append(doctorGroupId).Append("and   GDRQ00>'").Append(EscapeSqlText(strStartTime)).Append("' and  GDRQ00<'").Append(EscapeSqlText(strEndTime)).Append("' order by RYCWH0,RYCWH0");
                }
                else
                {
                    strSql.Append("select * from VW_ZS_YGDBL0 where YSZBH0=")
                        .Append(doctorGroupId).Append(" and   GDRQ00>'").Append(EscapeSqlText(strStartTime)).Append("' and   GDRQ00<'").Append(EscapeSqlText(strEndTime)).Append("' order by RYCWH0,RYCWH0");
                }

                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());

                InpatientEntity inpatient;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    // Here the record state, current department, doctor group, return reason and
                    // submit date and time come from the row itself. The HIS list methods leave
                    // these empty or copy them from their argument.
                    inpatient.MedicalRecordState = Convert.ToString(dr["BLZT00"]).Trim();
                    inpatient.CurrentDeptId = Convert.ToInt32(dr["DQKSBH"]);
                    inpatient.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    inpatient.DoctorGroupName = Convert.ToString(dr["YSZMC0"]).Trim();
                    inpatient.MRBackReason = Convert.ToString(dr["THYY00"]);
                    // GDRQ00 fills MRSubmitDate and is also the column the bounds above filter on,
                    // so every returned MRSubmitDate lies between them.
                    inpatient.MRSubmitDate = Convert.ToString(dr["GDRQ00"]);
                    inpatient.MRSubmitTime = Convert.ToString(dr["GDSJ00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    inpatient.OutDate = Convert.ToString(dr["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(dr["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    lstInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return lstInpatient;
        }

        /// <summary>
        /// 根据医师组获取ICU归档病人数据
        /// </summary>
        /// <param name="doctorGroupId">医师组标识</param>
        /// <returns>病人归档列表</returns>
        public List<InpatientEntity> GetInpatientListByGdDoctorGroupFromIcu(int doctorGroupId, string strStartTime, string strEndTime)
        {
            StringBuilder strSql = null;
            DataSet ds = null;
            List<InpatientEntity> lstInpatient = new List<InpatientEntity>();

            try
            {
                strSql = new StringBuilder();
                // This query always reads VW_ZS_YGDBL0 and filters on column YYSZBH. DoctorGroupId
                // below is still read from YSZBH0, so returned entities can carry a group id that
                // differs from the doctorGroupId argument.
                strSql.Append("select * from VW_ZS_YGDBL0 where YYSZBH=")
                    .Append(doctorGroupId).Append(" and   GDRQ00>'").Append(EscapeSqlText(strStartTime)).Append("' and   GDRQ00<'").Append(EscapeSqlText(strEndTime)).Append("' order by RYCWH0");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());

                InpatientEntity inpatient;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();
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
                    inpatient.OutDate = Convert.ToString(dr["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(dr["bmmc00"]);
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    lstInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return lstInpatient;
        }

        /// <summary>
        /// 根据医师组从HIS系统获取出院病人列表
        /// </summary>
        /// <param name="doctorGroup">医师组</param>
        /// <returns>住院列表</returns>
        public List<InpatientEntity> GetInpatientListByGdDoctorGroupFromHis(Medical.Entity.Common.DoctorGroupEntity doctorGroup)
        {
            StringBuilder strSql = null;
            DataSet ds = null;
            List<InpatientEntity> lstInpatient = new List<InpatientEntity>();

            try
            {
                strSql = new StringBuilder();
                // This reads view VW_ZS_YCJBL0 with no date filter, so every row for the group is
                // returned, sorted by RYCWH0.
                strSql.Append("select * FROM VW_ZS_YCJBL0 WHERE yszid0=" + doctorGroup.GroupId.ToString())
                    .Append(" order by RYCWH0");
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                InpatientEntity inpatient;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    inpatient = new InpatientEntity();
                    inpatient.Id = Convert.ToInt32(dr["BRID00"]);
                    inpatient.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    inpatient.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    inpatient.InHospitalNumber = Convert.ToString(dr["ZYH000"]).Trim();
                    inpatient.Name = Convert.ToString(dr["XM0000"]).Trim();
                    inpatient.Gender = Convert.ToString(dr["XB0000"]).Trim();
                    inpatient.Birthday = Convert.ToString(dr["CSRQ00"]).Trim();
                    inpatient.InHospitalState = Convert.ToString(dr["BRZT00"]).Trim();
                    inpatient.MedicalRecordState = "";

                    //科室处理暂时没采用
                    inpatient.CurrentDeptId = doctorGroup.Department.DeptId;
                    inpatient.InDeptId = Convert.ToInt32(dr["RZKS00"]);
                    inpatient.InDeptName = Convert.ToString(dr["bmmc00"]);
                    inpatient.DoctorGroupId = doctorGroup.GroupId;
                    inpatient.DoctorGroupName = doctorGroup.GroupName;
                    inpatient.MRBackReason = "";
                    inpatient.MRSubmitDate = "";
                    inpatient.MRSubmitTime = "";
                    inpatient.MedicareTypeName = Convert.ToString(dr["ybmc00"]);
                    inpatient.BedNumber = Convert.ToString(dr["RYCWH0"]);
                    inpatient.InDate = Convert.ToString(dr["RYRQ00"]);
                    inpatient.OutDate = Convert.ToString(dr["cydjrq"]);
                    inpatient.InDiagNoses = Convert.ToString(dr["RYZDMC"]);

                    lstInpatient.Add(inpatient);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return lstInpatient;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubling each quote keeps the value inside its literal: it's becomes it''s, which
            // Oracle reads back as it's. A null value passes through unchanged, and
            // StringBuilder.Append then adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
