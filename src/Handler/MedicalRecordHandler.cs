/*
 * Reads and writes inpatient medical record data in an Oracle database through the static
 * OracleDataAccess calls. It works on the record header table ZS_BLXX01 (joined to the patient
 * table ZY_BRXXB0), the department transfer history ZS_BLLD00, borrow requests in ZS_BLJY00 and
 * seal rows in ZS_BLFCXX. Query methods map each result row onto MedicalRecordEntity,
 * MedicalRecordFlowEntity or MedicalRecordBorrowEntity using Convert calls. Each public method
 * logs any exception through SystemUtil.LogError and then rethrows it. InitInpatientMedicalRecord
 * and the four-argument ChangeArchiveState wrap their writes in BeginTransaction and Commit or
 * Rollback. AddMedicalRecordFlowOut closes the open transfer row, changes the record state and
 * then inserts the next row through AddMedicalRecordFlowIn.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Data.OracleClient;
using Medical.Entity.Resident;
using Medical.Entity.Common;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Collections.Generic;

namespace Medical.Common.Handler
{
    /// <summary>
    /// The handler keeps no fields. Each call builds its own SQL text and parameter array, so
    /// AddMedicalRecordFlowOut can create a fresh instance to reach ChangeMedicalRecordState
    /// without sharing any state.
    /// </summary>
    public class MedicalRecordHandler
    {
        /// <summary>
        /// 获取住院病案
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        /// <returns></returns>
        public MedicalRecordEntity GetMedicalRecordByInpatient(int inHospitalId)
        {
            string sql = "";
            DataSet ds = null;
            // The entity is created before the query, so callers always get a non-null object.
            // When no row matches, its properties keep whatever defaults MedicalRecordEntity gives
            // them.
            MedicalRecordEntity record = new MedicalRecordEntity();

            try
            {
                // Joins the record header to the patient table on ZYID00 to pick up the patient
                // name in XM0000. Records whose BLZT00 equals '4' are skipped, and results are
                // sorted by the GDRQ00 date and GDSJ00 time columns.
                sql = "select ZS_BLXX01.ZYID00,ZS_BLXX01.ZYH000,ZS_BLXX01.BAH000,ZY_BRXXB0.XM0000,"
                + "BLZT00,GDRQ00,GDSJ00,DQKSBH,YSZBH0,YSZMC0,JXBZ00,KFBZ00,PDFS00,PDDJ00,ZS_BLXX01.cjysxm,BLJSDJ "
                + "from ZS_BLXX01,ZY_BRXXB0 "
                + "where ZY_BRXXB0.ZYID00=" + inHospitalId + " and BLZT00<>'4' and ZS_BLXX01.ZYID00=ZY_BRXXB0.ZYID00 "
                + "order by GDRQ00,GDSJ00";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                // Only the first row after sorting is mapped. If an inpatient id has several
                // non-excluded records, the one with the earliest GDRQ00/GDSJ00 wins.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    record.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    record.InHospitalNumber = Convert.ToString(row["ZYH000"]);
                    record.CaseId = Convert.ToString(row["BAH000"]);
                    record.InpatientName = Convert.ToString(row["XM0000"]);
                    // Trimming removes any spaces stored around the state value, so later equality
                    // checks against state codes still match.
                    record.State = Convert.ToString(row["BLZT00"]).Trim();
                    record.SubmitDate = Convert.ToString(row["GDRQ00"]);
                    record.SubmitTime = Convert.ToString(row["GDSJ00"]);
                    // Convert.ToInt32 and the Convert.ToDecimal below throw on DBNull, so a NULL
                    // in DQKSBH, YSZBH0 or PDFS00 makes the whole call fail with a logged
                    // exception. NULL string columns become "" instead.
                    record.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    record.CurrentDoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    record.CurrentDoctorGroupName = Convert.ToString(row["YSZMC0"]);
                    record.StudyFlag = Convert.ToString(row["JXBZ00"]);
                    record.SecretLevel = Convert.ToString(row["KFBZ00"]);
                    record.EvaluateScore = Convert.ToDecimal(row["PDFS00"]);
                    record.EvaluateLevel = Convert.ToString(row["PDDJ00"]);
                    record.CreatorName = Convert.ToString(row["cjysxm"]);
                    record.Retrievallevel = Convert.ToString(row["BLJSDJ"]);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so callers never receive a
                // half-filled entity.
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return record;
        }

        /// <summary>
        /// 获取科室病案列表
        /// </summary>
        /// <param name="deptId">科室Id</param>
        /// <returns></returns>
        public List<MedicalRecordEntity> GetMedicalRecordListByDept(int deptId)
        {
            string sql = "";
            DataSet ds = null;
            List<MedicalRecordEntity> recordList = new List<MedicalRecordEntity>();

            try
            {
                // Uses the same join and the same BLZT00 <> '4' filter as the single-record
                // lookup, but keys on the current department column DQKSBH. It does not select
                // cjysxm or BLJSDJ, so CreatorName and Retrievallevel stay unset on these
                // entities.
                sql = "select ZS_BLXX01.ZYID00,ZS_BLXX01.ZYH000,ZS_BLXX01.BAH000,ZY_BRXXB0.XM0000,"
                + "BLZT00,GDRQ00,GDSJ00,DQKSBH,YSZBH0,YSZMC0,JXBZ00,KFBZ00,PDFS00,PDDJ00 "
                + "from ZS_BLXX01,ZY_BRXXB0 "
                + "where DQKSBH=" + deptId + " and BLZT00<>'4' and ZS_BLXX01.ZYID00=ZY_BRXXB0.ZYID00 "
                + "order by GDRQ00,GDSJ00";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                MedicalRecordEntity record;
                // Each row becomes one new entity, appended in query order. An empty result gives
                // an empty list, not null.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    record = new MedicalRecordEntity();
                    record.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    record.InHospitalNumber = Convert.ToString(row["ZYH000"]);
                    record.CaseId = Convert.ToString(row["BAH000"]);
                    record.InpatientName = Convert.ToString(row["XM0000"]);
                    record.State = Convert.ToString(row["BLZT00"]).Trim();
                    record.SubmitDate = Convert.ToString(row["GDRQ00"]);
                    record.SubmitTime = Convert.ToString(row["GDSJ00"]);
                    record.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    record.CurrentDoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    record.CurrentDoctorGroupName = Convert.ToString(row["YSZMC0"]);
                    record.StudyFlag = Convert.ToString(row["JXBZ00"]);
                    record.SecretLevel = Convert.ToString(row["KFBZ00"]);
                    record.EvaluateScore = Convert.ToDecimal(row["PDFS00"]);
                    record.EvaluateLevel = Convert.ToString(row["PDDJ00"]);

                    recordList.Add(record);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return recordList;
        }

        /// <summary>
        /// 获取病案信息报表集合
        /// </summary>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns></returns>
        public DataTable GetMedicalRecordDataSet(string startDate, string endDate)
        {
            string sql = "";
            // The table stays null when nothing matches, so callers must check for null rather
            // than for an empty table.
            DataTable recordView = null;
            try
            {
                // Base query: non-excluded records with the patient name, the cjysxm column and
                // BRID00. The optional creation-date bounds below are appended before the ORDER
                // BY.
                sql = @"SELECT ZS_BLXX01.ZYID00,ZS_BLXX01.ZYH000,ZY_BRXXB0.XM0000,CJYSXM,ZS_BLXX01.BRID00 
                        FROM ZS_BLXX01,ZY_BRXXB0  WHERE 
                           BLZT00<>'4' AND ZS_BLXX01.ZYID00=ZY_BRXXB0.ZYID00 ";
                // An empty startDate leaves off the lower bound. Otherwise single quotes are
                // doubled so the value stays inside the literal, for example O'B becomes 'O''B'.
                // Both bounds are inclusive and are compared against CJRQ00 as text.
                if (startDate != "")
                {
                    sql = sql + " AND CJRQ00 >='" + (startDate ?? "").Replace("'", "''") + "'";
                }

                if (endDate != "")
                {
                    sql = sql + " AND CJRQ00 <='" + (endDate ?? "").Replace("'", "''") + "'";
                }

                sql = sql + " ORDER BY GDRQ00,GDSJ00";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);

                // A result with rows is returned as the table itself; nothing is copied or
                // reshaped.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    recordView = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return recordView;
        }

        /// <summary>
        /// 获取科室病案列表
        /// </summary>
        /// <param name="deptId">科室Id</param>
        /// <param name="state">病案状态</param>
        /// <returns></returns>
        public List<MedicalRecordEntity> GetMedicalRecordListByDept(int deptId, string state)
        {
            string sql = "";
            DataSet ds = null;
            List<MedicalRecordEntity> recordList = new List<MedicalRecordEntity>();

            try
            {
                // Unlike the one-argument overload, this one matches BLZT00 exactly against the
                // given state instead of excluding '4', and it also reads BLJSDJ. A null state is
                // turned into '' by the ?? before the quotes are doubled.
                sql = "select ZS_BLXX01.ZYID00,ZS_BLXX01.ZYH000,ZS_BLXX01.BAH000,ZY_BRXXB0.XM0000,"
                + "BLZT00,GDRQ00,GDSJ00,DQKSBH,YSZBH0,YSZMC0,JXBZ00,KFBZ00,PDFS00,PDDJ00,BLJSDJ "
                + "from ZS_BLXX01,ZY_BRXXB0 "
                + "where DQKSBH=" + deptId + " and BLZT00=" + "'" + (state ?? "").Replace("'", "''") + "'" + " and ZS_BLXX01.ZYID00=ZY_BRXXB0.ZYID00 "
                + "order by GDRQ00,GDSJ00";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                MedicalRecordEntity record;
                // Mapping matches the one-argument overload, plus Retrievallevel. No rows gives an
                // empty list.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    record = new MedicalRecordEntity();
                    record.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    record.InHospitalNumber = Convert.ToString(row["ZYH000"]);
                    record.CaseId = Convert.ToString(row["BAH000"]);
                    record.InpatientName = Convert.ToString(row["XM0000"]);
                    record.State = Convert.ToString(row["BLZT00"]).Trim();
                    record.SubmitDate = Convert.ToString(row["GDRQ00"]);
                    record.SubmitTime = Convert.ToString(row["GDSJ00"]);
                    record.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    record.CurrentDoctorGroupId = Convert.ToInt32(row["YSZBH0"]);
                    record.CurrentDoctorGroupName = Convert.ToString(row["YSZMC0"]);
                    record.StudyFlag = Convert.ToString(row["JXBZ00"]);
                    record.SecretLevel = Convert.ToString(row["KFBZ00"]);
                    record.EvaluateScore = Convert.ToDecimal(row["PDFS00"]);
                    record.EvaluateLevel = Convert.ToString(row["PDDJ00"]);
                    record.Retrievallevel = Convert.ToString(row["BLJSDJ"]);

                    recordList.Add(record);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return recordList;
        }

        /// <summary>
        /// 获取患者科室转移历史列表
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        /// <returns></returns>
        public List<MedicalRecordFlowEntity> GetMedicalRecordFlowList(int inHospitalId)
        {
            string sql = "";
            DataSet ds = null;
            List<MedicalRecordFlowEntity> flowlist = new List<MedicalRecordFlowEntity>();

            try
            {
                // Returns the ZS_BLLD00 history for one inpatient, sorted by in-date and in-time.
                // It drops every row whose in-department ZRKSBH also appears on a row of the same
                // inpatient with ZRBZ00 = '0'. InitInpatientMedicalRecord writes its first row
                // with InType "0", so the department entered at initialization is filtered out,
                // together with any later row for that same department.
                sql = "select LSID00,ZYID00,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZRCZRQ,ZRCZSJ,ZRBZ00,ZRCZY0,ZRCZYX,"
                    + "ZCKSBH,ZCKSMC,ZCYSZB,ZCYSZM,ZCCZRQ,ZCCZSJ,ZCCZY0,ZCCZYX,ZCBZ00 from ZS_BLLD00 "
                    + "where ZYID00=" + inHospitalId
                    +" and zrksbh not in(select zrksbh from ZS_BLLD00 where zrbz00='0' and  ZYID00 ="+inHospitalId +" ) order by ZRCZRQ,ZRCZSJ";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                MedicalRecordFlowEntity flow;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    flow = new MedicalRecordFlowEntity();
                    // In-side ids are converted without a DBNull check, so those columns must be
                    // populated or the call throws.
                    flow.Id = Convert.ToInt32(row["LSID00"]);
                    flow.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    flow.InDeptId = Convert.ToInt32(row["ZRKSBH"]);
                    flow.InDeptName = Convert.ToString(row["ZRKSMC"]).Trim();
                    flow.InDoctorGroupId = Convert.ToInt32(row["ZRYSZB"]);
                    flow.InDoctorGroupName = Convert.ToString(row["ZRYSZM"]).Trim();
                    flow.InDate = Convert.ToString(row["ZRCZRQ"]).Trim();
                    flow.InTime = Convert.ToString(row["ZRCZSJ"]).Trim();
                    flow.InType = Convert.ToString(row["ZRBZ00"]).Trim();
                    flow.InOperatorId = Convert.ToInt32(row["ZRCZY0"]);
                    flow.InOperatorName = Convert.ToString(row["ZRCZYX"]).Trim();

                    // Out-side ids can be NULL and are mapped to 0. NULL out-side names and dates
                    // become "" through Convert.ToString before Trim.
                    if (row["ZCKSBH"] == System.DBNull.Value)
                    {
                        flow.OutDeptId = 0;
                    }
                    else
                    {
                        flow.OutDeptId = Convert.ToInt32(row["ZCKSBH"]);
                    }
                    flow.OutDeptName = Convert.ToString(row["ZCKSMC"]).Trim();
                    if (row["ZCYSZB"] == System.DBNull.Value)
                    {
                        flow.OutDoctorGroupId = 0;
                    }
                    else
                    {
                        flow.OutDoctorGroupId = Convert.ToInt32(row["ZCYSZB"]);
                    }
                    // The entity property is spelled OutDocotrGroupName, and this method and
                    // AddMedicalRecordFlowOut both use that exact name.
                    flow.OutDocotrGroupName = Convert.ToString(row["ZCYSZM"]).Trim();
                    flow.OutDate = Convert.ToString(row["ZCCZRQ"]).Trim();
                    flow.OutTime = Convert.ToString(row["ZCCZSJ"]).Trim();
                    flow.OutType = Convert.ToString(row["ZCBZ00"]).Trim();
                    if (row["ZCCZY0"] == System.DBNull.Value)
                    {
                        flow.OutOperatorId = 0;
                    }
                    else
                    {
                        flow.OutOperatorId = Convert.ToInt32(row["ZCCZY0"]);
                    }
                    flow.OutOperatorName = Convert.ToString(row["ZCCZYX"]).Trim();

                    flowlist.Add(flow);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return flowlist;
        }
        /// <summary>
        /// 获取患者科室转移历史列表(用于更新原有历史，非正式)
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        /// <returns></returns>
        public List<MedicalRecordFlowEntity> GetMedicalRecordFlowList2(int inHospitalId)
        {
            string sql = "";
            DataSet ds = null;
            List<MedicalRecordFlowEntity> flowlist = new List<MedicalRecordFlowEntity>();

            try
            {
                // Builds a partial history from bq_brldxx joined to the department table
                // bm_bmbm00. It keeps rows with YXBZ00 = '1' whose QSZT00 equals the literal '转入',
                // sorted by qsrq00/qssj00, one entity per row.
                sql = @"select a.ZYID00,a.KSH000, b.BMMC00 from bq_brldxx a
                                 inner join bm_bmbm00 b on a.KSH000=b.BMBH00
                                 where YXBZ00='1' and QSZT00='转入' and A.ZYID00 ="+ inHospitalId+" order by qsrq00 ,qssj00";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                MedicalRecordFlowEntity flow;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    flow = new MedicalRecordFlowEntity();                    
                    flow.InHospitalId = Convert.ToInt32(row["ZYID00"]);                   
                    // Only four things are filled. The department from each row goes into
                    // OutDeptId/OutDeptName rather than the In fields, and InType is fixed at "1",
                    // the same value AddMedicalRecordFlowOut gives the row it inserts. All other
                    // fields keep entity defaults.
                    flow.InType = "1";
                    flow.OutDeptId = Convert.ToInt32(row["KSH000"]);
                    flow.OutDeptName = Convert.ToString(row["BMMC00"]).Trim();
                    flowlist.Add(flow);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return flowlist;
        }

        /// <summary>
        /// 初始化住院病案
        /// </summary>
        /// <param name="medicalRecord">住院病案</param>
        public void InitInpatientMedicalRecord(MedicalRecordEntity medicalRecord)
        {
            string sql = "";
            try
            {
                //获取初始记录信息
                OracleDataAccess.BeginTransaction();

                // Reads the admission date and time from the first bq_brldxx row whose qszt00 is
                // '新入' or '择日'. There is no ORDER BY, so when several rows match, the database
                // decides which one rownum=1 returns.
                sql = "select qsrq00,qssj00 from bq_brldxx where zyid00=" + medicalRecord.InHospitalId + " and qszt00 in ('新入','择日')  and rownum=1";

                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                // Throwing inside the try sends control to the catch. The catch rolls back the
                // transaction opened above and rethrows, so nothing is inserted.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("该病人没有入院信息！");
                }
                // These two values become RYRQ00/RYSJ00 of the new record. They are taken from
                // bq_brldxx rather than from the caller's entity.
                string submitDate = Convert.ToString(ds.Tables[0].Rows[0]["qsrq00"]);
                string submitTime = Convert.ToString(ds.Tables[0].Rows[0]["qssj00"]);
                //存储初始记录信息
                sql = "insert into ZS_BLXX01(ZYID00,BAH000,ZYH000,CJYSBH,CJYSXM,BLZT00,DQKSBH,"
                  + "YSZBH0,YSZMC0,JXBZ00,KFBZ00,BRID00,BLJSDJ,RYRQ00,RYSJ00,DZBLH0)";
                // The order of sqlParams matters: entries 7 and 8 are replaced below by index, so
                // inserting or moving an entry would overwrite the wrong parameter. DZBLH0 is
                // seeded with the inpatient id itself.
                sql += " values(:InHospitalId,:CaseId,:InHospitalNumber,:CreatorId,:CreatorName,:State,:CurrentDeptId,"
                  + ":CurrentGroupId,:CurrentGroupName,:StudyFlag,:SecretLevel,:BRID00,:Retrievallevel,:InDate,:InTime,:DZBLH0)";
                OracleParameter[] sqlParams = {
												  new OracleParameter(":InHospitalId",medicalRecord.InHospitalId),
												  new OracleParameter(":CaseId",medicalRecord.CaseId),
												  new OracleParameter(":InHospitalNumber",medicalRecord.InHospitalNumber),
                                                  new OracleParameter(":CreatorId",medicalRecord.CreatorId),
                                                  new OracleParameter(":CreatorName",medicalRecord.CreatorName),
												  new OracleParameter(":State",medicalRecord.State),
												  new OracleParameter(":CurrentDeptId",medicalRecord.CurrentDeptId),
                                                  new OracleParameter(":CurrentGroupId",medicalRecord.CurrentDoctorGroupId),
												  new OracleParameter(":CurrentGroupName",medicalRecord.CurrentDoctorGroupName),
                                                  new OracleParameter(":StudyFlag",medicalRecord.StudyFlag),
                                                  new OracleParameter(":SecretLevel",medicalRecord.SecretLevel),
                                                  new OracleParameter(":BRID00",medicalRecord.BRID00),
                                                  new OracleParameter(":Retrievallevel",medicalRecord.Retrievallevel),
                                                  new OracleParameter(":InDate",submitDate),//现在立即初始化病案，防止病历为空，材料不能生成；所以不能从病历中获取入病历病案的初始时间。
                                                  new OracleParameter(":InTime",submitTime),
                                                  new OracleParameter(":DZBLH0",medicalRecord.InHospitalId)

											  };

                //病案信息里面的主管医生，应当从病人当前的管床医生里面获取。
                string groupSql = "select a.yszid0,b.yszmc0 from zy_brxxb0 a,zs_ysz000 b where a.yszid0=b.yszid0 and zyid00='" + medicalRecord.InHospitalId + "'";
                // Looks up the patient's current doctor group from zy_brxxb0.yszid0 joined to
                // zs_ysz000. ChangeMedicalRecordAddOldInfo keeps that column in step on transfers.
                DataTable groupTable = OracleDataAccess.ExecuteDataSet(groupSql).Tables[0];
                // When a group is found, it overrides the caller's group id and name for the
                // record insert only. The flow row written below still uses the caller's
                // CurrentDoctorGroupId and CurrentDoctorGroupName.
                if (groupTable != null && groupTable.Rows.Count > 0)
                {
                    sqlParams[7] = new OracleParameter(":CurrentGroupId", Convert.ToInt32(groupTable.Rows[0][0].ToString()));
                    sqlParams[8] = new OracleParameter(":CurrentGroupName", groupTable.Rows[0][1].ToString());
                }

                //先写病案信息，然后写 病案转入记录
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParams);

                //記錄轉科信息
                MedicalRecordFlowEntity flow = new MedicalRecordFlowEntity();
                // The first history row copies the caller's department and group, and leaves its
                // previous-department fields unset.
                flow.InHospitalId = medicalRecord.InHospitalId;
                flow.InDeptId = medicalRecord.CurrentDeptId;
                flow.InDeptName = medicalRecord.CurrentDeptName;
                flow.InDoctorGroupId = medicalRecord.CurrentDoctorGroupId;
                flow.InDoctorGroupName = medicalRecord.CurrentDoctorGroupName;
                //现在病历就没有时间了，取到的时间为空，所以现在立即添加病案历史，也防止数据缺漏
                flow.InDate = SystemUtil.BeginDate;
                flow.InTime = SystemUtil.BeginTime;
                // InType "0" marks this initial row. GetMedicalRecordFlowList later uses that
                // value to filter out this row's department.
                flow.InType = "0";
                flow.InOperatorId = medicalRecord.CreatorId;
                flow.InOperatorName = medicalRecord.CreatorName;
                // AddMedicalRecordFlowIn goes through the same OracleDataAccess calls between
                // BeginTransaction and Commit, and it rethrows its own errors, which ends here in
                // Rollback.
                AddMedicalRecordFlowIn(flow);

                MedicalRecordRemindHandler mrrh = new MedicalRecordRemindHandler();
                // Deletes reminder rows for this inpatient through MedicalRecordRemindHandler,
                // passing the id as a string.
                mrrh.DeleteMedicalRecordRemindByInhospitalId(Convert.ToString(medicalRecord.InHospitalId));

                //医师结算将入院诊断转为门诊诊断
                this.ChangeRyzdToMzzd(medicalRecord.InHospitalId);
                // Commit runs only after the record insert, the flow insert, the reminder deletion
                // and the optional diagnosis update have all returned without an exception.
                OracleDataAccess.Commit();
            }
            catch (Exception ex)
            {
                //回滚
                OracleDataAccess.Rollback();

                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 入院诊断转为门诊诊断
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        private void ChangeRyzdToMzzd(int inHospitalId)
        {
            //是否同步住院诊断到门诊诊断
            string result = SystemUtil.GetSystemParameter("ZS_CJBLRYZDZMZZD");
            // Acts only when the system parameter ZS_CJBLRYZDZMZZD is exactly "Y". The comparison
            // is case-sensitive with no trimming, so null, "y" or any other value leaves the
            // diagnoses unchanged.
            if (result != null && result == "Y")
            {
                // An id of 0 also returns without touching the database.
                if (inHospitalId == 0)
                {
                    return;
                }
                else
                {
                    //将诊断类别为‘2’的诊断改为类别‘1’
                    string sql = "update BQ_BRZDXX set ZDLB00='1',SFYZ00='0' where ZYID00 = :ZYID00 and ZDLB00= '2'";
                    OracleParameter[] sqlParams = {new OracleParameter(":ZYID00", inHospitalId)};
                    OracleDataAccess.ExecuteNoneQuery(sql,sqlParams);
                }
            }
        }

        /// <summary>
        /// 修改病历操作类型
        /// </summary>
        /// <param name="record"></param>
        public void ChangeMedicalRecordOption(MedicalRecordEntity record)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Updates the JXBZ00, KFBZ00 and BLJSDJ columns on every ZS_BLXX01 row with this
                // ZYID00. If no row matches, nothing changes and no error is raised.
                sb.Append("update ZS_BLXX01 set JXBZ00=:StudyFlag,KFBZ00=:SecretLevel,BLJSDJ=:retrievallevel where ZYID00=:InHospitalId");
                OracleParameter[] sqlParams = {
												  new OracleParameter(":StudyFlag",record.StudyFlag),
												  new OracleParameter(":SecretLevel",record.SecretLevel),
												  new OracleParameter(":retrievallevel",record.Retrievallevel),
												  new OracleParameter(":InHospitalId",record.InHospitalId)

											  };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Writes the eight prohibit-setting columns, SFJZXG through JDYGSJ, from the entity onto
        /// the ZS_BLXX01 rows of record.InHospitalId. GetMedicalRecordByZyid reads the same columns
        /// back. Values are passed exactly as the entity holds them.
        /// </summary>
        public void UpdateMedicalRecordProhibitSet(MedicalRecordEntity record)
        {
            try
            {
                string strSQL = "UPDATE ZS_BLXX01 SET SFJZXG=:SFJZXG,JXGCZY=:JXGCZY,JZXGRQ=:JZXGRQ,JZXGSJ=:JZXGSJ,SFJZDY=:SFJZDY,JDYCZY=:JDYCZY,JDYGRQ=:JDYGRQ,JDYGSJ=:JDYGSJ WHERE ZYID00=:ZYID00";

                OracleParameter[] sqlParams = {
												  new OracleParameter(":SFJZXG",record.SFJZXG),
                                                  new OracleParameter(":JXGCZY",record.JXGCZY),
                                                  new OracleParameter(":JZXGRQ",record.JZXGRQ),
                                                  new OracleParameter(":JZXGSJ",record.JZXGSJ),
                                                  new OracleParameter(":SFJZDY",record.SFJZDY),
                                                  new OracleParameter(":JDYCZY",record.JDYCZY),
                                                  new OracleParameter(":JDYGRQ",record.JDYGRQ),
                                                  new OracleParameter(":JDYGSJ",record.JDYGSJ),
												  new OracleParameter(":ZYID00", record.InHospitalId)

											  };
                OracleDataAccess.ExecuteNoneQuery(strSQL, sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历查询禁止设定
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public MedicalRecordEntity GetMedicalRecordByZyid(int inHospitalId)
        {
            string sql = "";
            DataSet ds = null;
            // When no row matches, the entity is returned with its defaults, including
            // InHospitalId.
            MedicalRecordEntity record = new MedicalRecordEntity();

            try
            {
                // Unlike the other record lookups, this query has no BLZT00 filter, so it also
                // reads records with state '4'.
                sql = "SELECT ZYID00,SFJZXG,JXGCZY,JZXGRQ,JZXGSJ,SFJZDY,JDYCZY,JDYGRQ,JDYGSJ FROM ZS_BLXX01 WHERE ZYID00=" + inHospitalId;

                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    record.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    record.SFJZXG = Convert.ToString(row["SFJZXG"]);
                    record.JXGCZY = Convert.ToString(row["JXGCZY"]);
                    record.JZXGRQ = Convert.ToString(row["JZXGRQ"]);
                    record.JZXGSJ = Convert.ToString(row["JZXGSJ"]);
                    record.SFJZDY = Convert.ToString(row["SFJZDY"]);
                    record.JDYCZY = Convert.ToString(row["JDYCZY"]);
                    record.JDYGRQ = Convert.ToString(row["JDYGRQ"]);
                    record.JDYGSJ = Convert.ToString(row["JDYGSJ"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return record;
        }

        /// <summary>
        /// 根据住院号，更新病患ID
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="BRID00"></param>
        public int UpdateMedicalRecordByZyid(string inHospitalId, int BRID00)
        {
            try
            {
                // inHospitalId is a comma-separated list. :BRID00 is added first, so the generated
                // names start at :ZYIDIN1. For example, "12, 15,,20" yields
                // IN(:ZYIDIN1,:ZYIDIN2,:ZYIDIN3) with the values "12", "15" and "20".
                List<OracleParameter> paramList = new List<OracleParameter>();
                paramList.Add(new OracleParameter(":BRID00", BRID00));
                string strSQL = "UPDATE ZS_BLXX01 SET BRID00=:BRID00 WHERE ZYID00 IN(" + BuildIdInList(inHospitalId, paramList) + ")";

                OracleParameter[] sqlParams = paramList.ToArray();

                // Returns what ExecuteNoneQuery returns, which is the affected row count. A list
                // with no non-empty ids produces IN(), which the database rejects; that error is
                // logged and rethrown.
                return OracleDataAccess.ExecuteNoneQuery(strSQL, sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据住院号，更新病历号
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="blhStr"></param>
        public int UpdateMedicalRecordBLHByZyid(string inHospitalId, int blhStr)
        {
            try
            {
                // Same pattern as the BRID00 update. Here :DZBLH0 takes the first slot, and
                // BuildIdInList numbers the id parameters from 1.
                List<OracleParameter> paramList = new List<OracleParameter>();
                paramList.Add(new OracleParameter(":DZBLH0", blhStr));
                string strSQL = "UPDATE ZS_BLXX01 SET DZBLH0=:DZBLH0 WHERE ZYID00 IN(" + BuildIdInList(inHospitalId, paramList) + ")";

                OracleParameter[] sqlParams = paramList.ToArray();

                return OracleDataAccess.ExecuteNoneQuery(strSQL, sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 将逗号分隔的住院编号生成绑定变量列表
        /// </summary>
        /// <param name="idList">逗号分隔的住院编号</param>
        /// <param name="sqlParams">参数集合</param>
        /// <returns>绑定变量列表</returns>
        private static string BuildIdInList(string idList, List<OracleParameter> sqlParams)
        {
            // Adds one bind parameter per non-empty trimmed id to the caller's list and returns
            // their names joined by commas. Each name uses the list's count before the add, so the
            // names stay unique even though the list already holds other parameters.
            StringBuilder names = new StringBuilder();
            string[] ids = (idList ?? "").Split(',');
            foreach (string item in ids)
            {
                string id = item.Trim();
                // Blank pieces, such as the one after a trailing comma or between ",,", are
                // skipped and consume no parameter name.
                if (id.Length == 0)
                {
                    continue;
                }
                string name = ":ZYIDIN" + sqlParams.Count;
                if (names.Length > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                // Ids are bound as strings exactly as trimmed. Duplicates get separate parameters.
                sqlParams.Add(new OracleParameter(name, id));
            }
            return names.ToString();
        }

        /// <summary>
        /// 获取病历
        /// </summary>
        /// <param name="BRID00"></param>
        /// <returns></returns>
        public List<MedicalRecordEntity> GetMedicalRecordByBRID(int BRID00)
        {
            string sql = "";
            DataSet ds = null;
            List<MedicalRecordEntity> result = new List<MedicalRecordEntity>();
            try
            {
                // Fills only InHospitalId and BRID00 for each non-excluded record of this patient.
                // Other entity fields keep their defaults.
                sql = "SELECT ZYID00,BRID00 FROM ZS_BLXX01 WHERE BRID00=" + BRID00 + " AND BLZT00<>'4' ";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                MedicalRecordEntity record;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    record = new MedicalRecordEntity();
                    record.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    if (row["BRID00"] == DBNull.Value)
                    {
                        record.BRID00 = 0;
                    }
                    else
                    {
                        record.BRID00 = Convert.ToInt32(row["BRID00"]);
                    }
                    result.Add(record);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// 根据BRID 判断是否重复合并病患
        /// </summary>
        /// <param name="BRID00"></param>
        /// <param name="zyid00"></param>
        /// <returns></returns>
        public string GetMedicalRecordByBRID(int BRID00, int zyid00)
        {
            string sql = "";
            DataSet ds = null;
            string returnval = "";
            List<MedicalRecordEntity> result = new List<MedicalRecordEntity>();
            try
            {
                // Collects the ids of the other non-excluded records that share this BRID00,
                // leaving out zyid00 itself. Rows 12 and 15 give "12,15,". No match gives "". This
                // shape is accepted by the id-list updates, because BuildIdInList skips the empty
                // piece after the last comma.
                sql = "SELECT ZYID00,BRID00 FROM ZS_BLXX01 WHERE BRID00=" + BRID00 + " AND ZYID00<>'" + zyid00 + "' AND BLZT00<>'4' ";

                ds = OracleDataAccess.ExecuteDataSet(sql);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        returnval = returnval + row["ZYID00"].ToString() + ",";
                    }
                }

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return returnval;
        }

        /// <summary>
        /// 增加病历流转信息进入（转入科室事件）
        /// </summary>
        /// <param name="flow">流转信息</param>
        public void AddMedicalRecordFlowIn(MedicalRecordFlowEntity flow)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // LSID00 comes from the sequence SQ_ZS_BLLD00_LSID00. The in-side columns receive
                // the flow's In fields, and QKSBH0 through QYSZMC receive the previous department
                // and group.
                sb.Append("insert into ZS_BLLD00(LSID00,ZYID00,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZRCZRQ,ZRCZSJ,ZRBZ00,ZRCZY0,ZRCZYX "
                    + "        ,QKSBH0,QKSMC0,QYSZBH,QYSZMC)");
                sb.Append(" values(SQ_ZS_BLLD00_LSID00.nextval,:InHospitalId,:InDeptId,:InDeptName,:InGroupId,:InGroupName,:InDate,:InTime,:InType,:InOperatorId,:InOperatorName "
                    + "        ,:OldDeptId,:OldDeptName,:OldGroupId,:OldGroupName)");
                OracleParameter[] sqlParams = {
												  new OracleParameter(":InHospitalId",flow.InHospitalId),
												  new OracleParameter(":InDeptId",flow.InDeptId),
												  new OracleParameter(":InDeptName",flow.InDeptName),
												  new OracleParameter(":InGroupId",flow.InDoctorGroupId),
                                                  new OracleParameter(":InGroupName",flow.InDoctorGroupName),
												  new OracleParameter(":InDate",flow.InDate),
                                                  new OracleParameter(":InTime",flow.InTime),
                                                  new OracleParameter(":InType",flow.InType),
												  new OracleParameter(":InOperatorId",flow.InOperatorId),
                                                  new OracleParameter(":InOperatorName",flow.InOperatorName),
                                                  new OracleParameter(":OldDeptId",flow.OldDeptId),
												  new OracleParameter(":OldDeptName",flow.OldDeptName),
												  new OracleParameter(":OldGroupId",flow.OldDoctorGroupId),
                                                  new OracleParameter(":OldGroupName",flow.OldDoctorGroupName)
                                              };
                // Entries 10 to 13 are rebuilt by index, so the array order above must not change.
                // A null Old value is bound as DBNull.Value so the column is written as SQL NULL.
                if (flow.OldDeptId == null)
                {
                    sqlParams[10] = new OracleParameter(":OldDeptId", System.DBNull.Value);
                }
                else
                {
                    sqlParams[10] = new OracleParameter(":OldDeptId", flow.OldDeptId);
                }

                if (flow.OldDeptName == null)
                {
                    sqlParams[11] = new OracleParameter(":OldDeptName", System.DBNull.Value);
                }
                else
                {
                    sqlParams[11] = new OracleParameter(":OldDeptName", flow.OldDeptName);
                }

                if (flow.OldDoctorGroupId == null)
                {
                    sqlParams[12] = new OracleParameter(":OldGroupId", System.DBNull.Value);
                }
                else
                {
                    sqlParams[12] = new OracleParameter(":OldGroupId", flow.OldDoctorGroupId);
                }

                if (flow.OldDoctorGroupName == null)
                {
                    sqlParams[13] = new OracleParameter(":OldGroupName", System.DBNull.Value);
                }
                else
                {
                    sqlParams[13] = new OracleParameter(":OldGroupName", flow.OldDoctorGroupName);
                }


                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 增加病历流转信息出去（转出科室事件）
        /// </summary>
        /// <param name="flow"></param>
        public void AddMedicalRecordFlowOut(MedicalRecordFlowEntity flow)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Fills the out-side columns only on rows of this inpatient whose ZCCZRQ still
                // equals '20991231', so rows with any other out-date keep their data. If no such
                // row exists, nothing is updated and the method still goes on to insert the next
                // row.
                sb.Append("update ZS_BLLD00 set ZCKSBH=:OutDeptId,ZCKSMC=:OutDeptName,ZCYSZB=:OutGroupId,ZCYSZM=:OutGroupName,ZCCZRQ=:OutDate,ZCCZSJ=:OutTime,ZCCZY0=:OutOperatorId,ZCCZYX=:OutOperatorName,ZCBZ00=:OutType ");
                sb.Append("where ZYID00=:InHospitalId and ZCCZRQ='20991231'");
                OracleParameter[] sqlParams = {
												  new OracleParameter(":OutDeptId",flow.OutDeptId),
												  new OracleParameter(":OutDeptName",flow.OutDeptName),
												  new OracleParameter(":OutGroupId",flow.OutDoctorGroupId),
                                                  new OracleParameter(":OutGroupName",flow.OutDocotrGroupName),
												  new OracleParameter(":OutDate",flow.OutDate),
                                                  new OracleParameter(":OutTime",flow.OutTime),
												  new OracleParameter(":OutOperatorId",flow.OutOperatorId),
                                                  new OracleParameter(":OutOperatorName",flow.OutOperatorName),
                                                  new OracleParameter(":OutType",flow.OutType),
                                                  new OracleParameter(":InHospitalId",flow.InHospitalId)
                                              };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);

                //修改病人的病历状态为转入，修改病人病历；当前科室
                MedicalRecordHandler medicalRecordHandler = new MedicalRecordHandler();
                // Sets the record state to TRANSFERIN through a new handler instance before the
                // next history row is added. Each of the three steps is a separate call, and this
                // method opens no transaction of its own.
                medicalRecordHandler.ChangeMedicalRecordState(flow.InHospitalId, MedicalRecordState.TRANSFERIN);
                // The caller's flow object is reused and changed in place. Its out destination
                // becomes the in side of the new row: for OutDeptId 30 and OutDeptName "X", the
                // inserted row gets ZRKSBH 30 and ZRKSMC "X", with InType "1", operator id 0 and
                // name " ". The Old fields pass through unchanged.
                flow.InDeptId = flow.OutDeptId;
                flow.InDeptName = flow.OutDeptName;
                flow.InDoctorGroupId = flow.OutDoctorGroupId;
                flow.InDoctorGroupName = flow.OutDocotrGroupName;
                flow.InDate = flow.OutDate;
                flow.InTime = flow.OutTime;
                flow.InType = "1";
                flow.InOperatorId = 0;
                flow.InOperatorName = " ";
                AddMedicalRecordFlowIn(flow);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改病历状态，修改病人病历；当前科室
        /// </summary>
        /// <param name="state">状态</param>
        /// <param name="inHospitalId">住院编号</param>
        public void ChangeMedicalRecordState(int inHospitalId, string state)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Submission does not set BLZT00 directly. It calls the stored procedure
                // SP_ZS_DZBLGD_ZYDZBL with the inpatient id and the logged-in user id.
                if (state == Medical.Entity.Resident.MedicalRecordState.SUBMITTED)
                {
                    //提交时，进行封存操作

                    int result = OracleDataAccess.ExecuteNoneQueryByProcedure("SP_ZS_DZBLGD_ZYDZBL", new OracleParameter[]{  new OracleParameter("Pzyid00",inHospitalId),
                                                                                                                              new OracleParameter("Pygbh00",SystemUtil.LoginUser.UserId)});

                }
                else
                {
                    // Every other state is written straight into BLZT00. A null state is bound as
                    // DBNull.Value.
                    sb.Append("update ZS_BLXX01 set BLZT00=:BLZT00 where ZYID00=").Append(inHospitalId);
                    OracleParameter[] sqlParams = { new OracleParameter(":BLZT00", (object)state ?? DBNull.Value) };
                    OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
                }
                //病历归档的时候，如果病历是书写中的，先提交操作则自动写入归档时间
                if (state == Medical.Entity.Resident.MedicalRecordState.SUBMITTED)
                {
                    // After a submission, the method looks for open reminder rows (JKZT00 = '0')
                    // of this inpatient whose JKMC00 equals the literal '病历归档'. Only the first one
                    // found is closed.
                    sb = new StringBuilder(@"select JKID00,SJJSRQ,SJJSSJ,SJ0000 from ZS_BLJK00 where ZYID00=").Append(inHospitalId).Append(" and JKZT00='0' and JKMC00='病历归档'");
                    DataTable reminddt = OracleDataAccess.ExecuteDataSet(sb.ToString()).Tables[0];
                    if (reminddt.Rows.Count > 0)
                    {
                        MedicalRecordRemindHandler mrrhandler = new MedicalRecordRemindHandler();
                        DateTime datenow = SystemUtil.Now;
                        // The on-time flag comes from MedicalRecordRemindHandler.TimeLimitFlag,
                        // using the reminder's SJJSRQ/SJJSSJ, the client clock SystemUtil.Now and
                        // the SJ0000 value. The completion date and time written below come from
                        // the database sysdate instead.
                        string flag = mrrhandler.TimeLimitFlag(Convert.ToString(reminddt.Rows[0]["SJJSRQ"]), Convert.ToString(reminddt.Rows[0]["SJJSSJ"]), datenow.ToString("yyyyMMdd"), datenow.ToString("HH:mm:ss"), Convert.ToInt32(reminddt.Rows[0]["SJ0000"]));
                        sb = new StringBuilder("");
                        sb.Append(@"update ZS_BLJK00 set  JKZT00='1',WCRQ00=to_char(sysdate,'yyyyMMdd'),WCSJ00=to_char(sysdate,'hh24:mi:SS'),CGSJBZ='").Append(flag).Append("' where JKID00=").Append(Convert.ToInt32(reminddt.Rows[0]["JKID00"]));
                        OracleDataAccess.ExecuteNoneQuery(sb.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 退回病历
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        /// <param name="deptId">科室编号</param>
        /// <param name="doctorGroupId">医生组编号</param>
        /// <param name="doctorGroupName">医生组名称</param>
        /// <param name="reason">退回原因</param>
        public void BackMedicalRecord(int inhospitalId, int deptId, int doctorGroupId, string doctorGroupName, string reason, Dictionary<string, string> dic)
        {
            string sql = "";
            // dishSql maps each SQL text to a label, and parList holds the matching parameter
            // arrays in the same order; both go to ExecuteTransaction together. Because the SQL
            // text is the dictionary key, the two statements must differ, or Dictionary.Add
            // throws.
            Dictionary<string, object> dishSql = new Dictionary<string, object>();
            List<OracleParameter[]> parList = new List<OracleParameter[]>();
            try
            {
                //更改病历状态
                sql = "update ZS_BLXX01 set BLZT00=:BLZT00,DQKSBH=:DeptId,YSZBH0=:GroupId,YSZMC0=:GroupName,THYY00=:Reason where ZYID00=:inhospitalId";
                // The record is set to MedicalRecordState.BACK and moved to the given department
                // and doctor group. The reason text is stored in THYY00.
                OracleParameter[] sqlParams = {
												  new OracleParameter(":BLZT00",MedicalRecordState.BACK),
												  new OracleParameter(":DeptId",deptId),
												  new OracleParameter(":GroupId",doctorGroupId),
												  new OracleParameter(":GroupName",doctorGroupName),
                                                  new OracleParameter(":Reason",reason),
                                                  new OracleParameter(":inhospitalId",inhospitalId)
											  };
                dishSql.Add(sql, "Sql");
                parList.Add(sqlParams);

                //患者提示消息
                sql = "insert into XT_XTTSXX(XTDM00, XXBH00,XXNR00,YXQ000, CZYXM0, CZRQ00, XH0000,CZYKS0,  JSYSZ0, XXXZ00,fsdx00)";
                sql += " values (:Xtdm00,:Xxbh00, :Xxnr00, :Yxq000, :Czyxm0, :Czrq00, SQ_XT_XTTSXX_XH0000.nextval, :Czyks0,:Jsysz, :Xxxz00,:fsdx00)";
                // dic must contain the keys Xxbh00, Xxnr00 and Jsysz. A missing key throws
                // KeyNotFoundException before ExecuteTransaction runs, so neither statement is
                // executed.
                sqlParams = new OracleParameter[] {
           
                                                    new OracleParameter(":Xtdm00", SystemUtil.SystemCode),
												    new OracleParameter(":Xxbh00",dic["Xxbh00"]),
												    new OracleParameter(":Xxnr00",dic["Xxnr00"]),
                                                    new OracleParameter(":Yxq000",System.DateTime.Now.AddMonths(1).ToString("yyyyMMdd")),
                                                    new OracleParameter(":Czyxm0",SystemUtil.LoginUser.UserName),
                                                    new OracleParameter(":Czrq00",SystemUtil.BeginDate),
                                                    new OracleParameter(":Czyks0",SystemUtil.LoginUser.Department.DeptId),
                                                    new OracleParameter(":Jsysz",dic["Jsysz"]),
                                                    new OracleParameter(":Xxxz00","0"),
                                                    new OracleParameter(":fsdx00","1")
											  };

                dishSql.Add(sql, "Sql1");
                parList.Add(sqlParams);
                // Both the state change and the message insert go through ExecuteTransaction in a
                // single call.
                OracleDataAccess.ExecuteTransaction(dishSql, parList);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历室获取的病历列表
        /// </summary>
        /// <returns></returns>
        public List<MedicalRecordEntity> GetMedicalRecordStudyList(int deptId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            List<MedicalRecordEntity> recordList = new List<MedicalRecordEntity>();

            try
            {
                // Lists records whose BLZT00 is '3' and joins BM_BMBM00 to get the current
                // department name.
                sb.Append("select ZS_BLXX01.ZYID00,ZS_BLXX01.BAH000,ZY_BRXXB0.ZYH000,XM0000,CJYSBH,CJYSXM,CJRQ00,GDRQ00,DQKSBH,BMMC00,JXBZ00,KFBZ00");
                sb.Append(" from ZS_BLXX01 inner join ZY_BRXXB0 on ZS_BLXX01.ZYID00=ZY_BRXXB0.ZYID00 inner join BM_BMBM00 on ZS_BLXX01.DQKSBH=BM_BMBM00.BMBH00");
                sb.Append("  where BLZT00='3'");
                // A non-zero deptId restricts the list to that department with JXBZ00 = '1'. Zero
                // lists records with JXBZ00 = '2' across all departments. Results are sorted
                // newest first by CJRQ00.
                if (deptId != 0)
                {
                    sb.Append(" and JXBZ00='1' and DQKSBH=").Append(deptId);
                }
                else if (deptId == 0)
                {
                    sb.Append(" and JXBZ00='2'");
                }
                sb.Append(" order by CJRQ00 desc");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordEntity record;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    record = new MedicalRecordEntity();
                    record.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    record.CaseId = Convert.ToString(row["BAH000"]);
                    record.InHospitalNumber = Convert.ToString(row["ZYH000"]);
                    record.InpatientName = Convert.ToString(row["XM0000"]);
                    record.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    // CJYSBH is converted without a DBNull check, so every listed record must have
                    // a creator id or the call throws.
                    record.CreatorId = Convert.ToInt32(row["CJYSBH"]);
                    record.CreatorName = Convert.ToString(row["CJYSXM"]);
                    record.CreateDate = Convert.ToString(row["CJRQ00"]);
                    record.SubmitDate = Convert.ToString(row["GDRQ00"]);
                    record.CurrentDeptId = Convert.ToInt32(row["DQKSBH"]);
                    record.CurrentDeptName = Convert.ToString(row["BMMC00"]);
                    record.StudyFlag = Convert.ToString(row["JXBZ00"]);
                    record.SecretLevel = Convert.ToString(row["KFBZ00"]);

                    recordList.Add(record);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return recordList;
        }
        /// <summary>
        /// 更改病历归档初始信息
        /// </summary>
        /// <param name="inHospital"></param>
        /// <param name="oldDeptId"></param>
        /// <param name="oldGroupId"></param>
        /// <param name="oldGroupName"></param>
        /// <param name="newDeptId"></param>
        /// <param name="newGroupId"></param>
        /// <param name="newGroupName"></param>
        public void ChangeMedicalRecordAddOldInfo(int inHospital, int oldDeptId, int oldGroupId, string oldGroupName, int newDeptId, int newGroupId, string newGroupName)
        {
            string sql = "";
            try
            {
                // Stores the previous department and group in YKSBH0/YYSZBH/YYSZMC and the new
                // ones in DQKSBH/YSZBH0/YSZMC0 for the given inpatient.
                sql = "update ZS_BLXX01 SET YKSBH0=:YKSBH0,YYSZBH=:YYSZBH,YYSZMC=:YYSZMC,DQKSBH=:DQKSBH,YSZBH0=:YSZBH0,YSZMC0=:YSZMC0 WHERE ZYID00=:inhospitalId";
                //如果是入院病历初始化，没有转出科室一说
                OracleParameter[] sqlParams = new OracleParameter[7];
                // A previous department id or group id of 0, or a null previous group name, is
                // written as NULL.
                if (oldDeptId == 0)
                {
                    sqlParams[0] = new OracleParameter(":YKSBH0", DBNull.Value);
                }
                else
                {
                    sqlParams[0] = new OracleParameter(":YKSBH0", oldDeptId);
                }
                if (oldGroupId == 0)
                {
                    sqlParams[1] = new OracleParameter(":YYSZBH", DBNull.Value);
                }
                else
                {
                    sqlParams[1] = new OracleParameter(":YYSZBH", oldGroupId);
                }
                if (oldGroupName == null)
                {
                    sqlParams[2] = new OracleParameter(":YYSZMC", DBNull.Value);
                }
                else
                {
                    sqlParams[2] = new OracleParameter(":YYSZMC", oldGroupName);
                }
                // The new values are written exactly as given, with no zero or null handling.
                sqlParams[3] = new OracleParameter(":DQKSBH", newDeptId);
                sqlParams[4] = new OracleParameter(":YSZBH0", newGroupId);
                sqlParams[5] = new OracleParameter(":YSZMC0", newGroupName);
                sqlParams[6] = new OracleParameter(":inhospitalId", inHospital);
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParams);

                //转科后管床医生改变,则住院记录中管床医生对应改变
                sql = "update ZY_BRXXB0 SET YSZID0='" + newGroupId + "'" + " where ZYID00='" + inHospital + "'";
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历借阅信息
        /// </summary>
        /// <param name="applyUserId">病历查询申请人Id</param>
        /// <returns>病历借阅列表</returns>
        public List<MedicalRecordBorrowEntity> GetMedicalRecordBorrowInfo(int applyUserId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds;
            List<MedicalRecordBorrowEntity> borrowList = new List<MedicalRecordBorrowEntity>();
            // Today's date as yyyyMMdd from SystemUtil.Now, used below to detect loans that have
            // passed their return date.
            String systemdate = SystemUtil.Now.ToString("yyyyMMdd");
            MedicalRecordBorrowEntity borrow;
            try
            {
                // Joins each borrow request with the patient row, the record header and the
                // department name. DECODE turns the value '20991231' in SHRQ00/HSRQ00 into '', so
                // those dates come back as "".
                sb.Append("select ZS_BLJY00.ID0000,ZS_BLJY00.SQYGBH,ZS_BLJY00.SQYGXM,SQBMBH,SQBMMC,ZS_BLJY00.ZYID00,trim(ZY_BRXXB0.MRN000) MRN000,ZY_BRXXB0.ZYH000,ZY_BRXXB0.XM0000,ZS_BLXX01.DQKSBH,BM_BMBM00.BMMC00,");
                sb.Append("SHYGBH,SHYGXM,SQRQ00,DECODE(SHRQ00,'20991231','',SHRQ00) SHRQ00,DECODE(HSRQ00,'20991231','',HSRQ00) HSRQ00,JYZT00,SQCS00,SHDF00,ZS_BLXX01.JXBZ00,ZS_BLXX01.KFBZ00,ZS_BLJY00.JYNR00 ");
                sb.Append(" from ZS_BLJY00,ZY_BRXXB0,BM_BMBM00,ZS_BLXX01");
                sb.Append(" where ZS_BLJY00.ZYID00=ZY_BRXXB0.ZYID00 and ZS_BLJY00.ZYID00=ZS_BLXX01.ZYID00 and ZS_BLXX01.DQKSBH=BM_BMBM00.BMBH00");
                //查询选项
                if (applyUserId != 0)
                {
                    sb.Append(" and ZS_BLJY00.SQYGBH=").Append(applyUserId);
                }

                sb.Append(" order by SQRQ00 DESC");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    borrow = new MedicalRecordBorrowEntity();
                    borrow.Id = Convert.ToInt32(row["ID0000"]);
                    borrow.ApplyUserId = Convert.ToInt32(row["SQYGBH"]);
                    borrow.ApplyUserName = Convert.ToString(row["SQYGXM"]);
                    borrow.ApplyDeptId = Convert.ToInt32(row["SQBMBH"]);
                    borrow.ApplyDeptName = Convert.ToString(row["SQBMMC"]);
                    borrow.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    borrow.MedicalCaseId = Convert.ToString(row["MRN000"]);
                    borrow.InpatientName = Convert.ToString(row["XM0000"]);
                    borrow.InpatientDeptId = Convert.ToInt32(row["DQKSBH"]);
                    borrow.InpatientDeptName = Convert.ToString(row["BMMC00"]);
                    // SHYGBH is converted without a DBNull check, so every listed request must
                    // carry an auditor id or the call throws.
                    borrow.AuditingUserId = Convert.ToInt32(row["SHYGBH"]);
                    borrow.AuditingUserName = Convert.ToString(row["SHYGXM"]);
                    borrow.ApplyDate = Convert.ToString(row["SQRQ00"]);
                    borrow.AuditingDate = Convert.ToString(row["SHRQ00"]);
                    borrow.BackDate = Convert.ToString(row["HSRQ00"]);
                    borrow.State = Convert.ToString(row["JYZT00"]);
                    borrow.ApplyStatement = Convert.ToString(row["SQCS00"]);
                    borrow.AuditingReply = Convert.ToString(row["SHDF00"]);
                    borrow.StudyFlag = Convert.ToString(row["JXBZ00"]);
                    borrow.SecretLevel = Convert.ToString(row["KFBZ00"]);
                    borrow.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                    borrow.JYNR00 = Convert.ToString(row["JYNR00"]).Trim();
                    //过期
                    if (String.Compare(systemdate, borrow.BackDate) > 0 && borrow.BackDate != "" && borrow.State == "3")
                    {
                        // Listing therefore also writes to the database: the row moves to state
                        // "5" and its HSRQ00 is set to today. The returned entity gets State "5"
                        // but keeps its earlier BackDate.
                        SetMedicalRecordBorrowState(borrow.Id, "5");
                        borrow.State = "5";
                    }

                    borrowList.Add(borrow);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return borrowList;
        }

        /// <summary>
        /// 申请病历借阅
        /// </summary>
        /// <param name="borrow"></param>
        public void ApplyMedicalRecordBorrow(MedicalRecordBorrowEntity borrow)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;

            try
            {
                //先判断并发操作
                sb.Append("select ID0000 from ZS_BLJY00 where SQYGBH=").Append(borrow.ApplyUserId).Append(" and ZYID00=").Append(borrow.InHospitalId).Append(" and JYZT00='1'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The CustomedException is logged here and logged again by the catch below
                    // before being rethrown, so it appears twice in the log.
                    CustomedException ex = new CustomedException("不能同时申请两次以上，请等待审核！");
                    SystemUtil.LogError(ex, "");
                    throw ex;
                }

                sb = new StringBuilder();
                sb.Append("insert into ZS_BLJY00(ID0000,SQYGBH,SQYGXM,SQBMBH,SQBMMC,ZYID00,SQRQ00,JYZT00,SQCS00,JYNR00)");
                // The request id comes from SQ_ZS_BLJY00_ID0000. The apply date and the state are
                // taken from the entity as given.
                sb.Append(" values(SQ_ZS_BLJY00_ID0000.nextval,:ApplyUserId,:ApplyUserName,:ApplyDeptId,:ApplyDeptName,:InHospitalId,:ApplyDate,:State,:ApplyStatement,:JYNR00)");
                OracleParameter[] sqlParams = {
												  new OracleParameter(":ApplyUserId",borrow.ApplyUserId),
												  new OracleParameter(":ApplyUserName",borrow.ApplyUserName),
												  new OracleParameter(":ApplyDeptId",borrow.ApplyDeptId),
												  new OracleParameter(":ApplyDeptName",borrow.ApplyDeptName),
                                                  new OracleParameter(":InHospitalId",borrow.InHospitalId),
                                                  new OracleParameter(":ApplyDate",borrow.ApplyDate),
                                                  new OracleParameter(":State",borrow.State),
												  new OracleParameter(":ApplyStatement",borrow.ApplyStatement),
                                                  new OracleParameter(":JYNR00",borrow.JYNR00)
											  };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 审核借阅病历
        /// </summary>
        /// <param name="borrow">病历借阅</param>
        public void AuditingMedicalRecordBorrow(MedicalRecordBorrowEntity borrow)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Updates exactly the request whose ID0000 equals borrow.Id. The auditor, dates,
                // state and texts all come from the entity.
                sb.Append("update ZS_BLJY00 set SHYGBH=:AuditingUserId,SHYGXM=:AuditingUserName,SHRQ00=:AuditingDate,HSRQ00=:BackDate,JYZT00=:State,SHDF00=:AuditingReply,JYNR00=:JYNR00");
                sb.Append(" where ID0000=:Id");
                OracleParameter[] sqlParams = {
												  new OracleParameter(":AuditingUserId",borrow.AuditingUserId),
												  new OracleParameter(":AuditingUserName",borrow.AuditingUserName),
												  new OracleParameter(":AuditingDate",borrow.AuditingDate),
                                                  new OracleParameter(":BackDate",borrow.BackDate),
                                                  new OracleParameter(":State",borrow.State),
                                                  new OracleParameter(":AuditingReply",borrow.AuditingReply),
												  new OracleParameter(":JYNR00",borrow.JYNR00),
                                                  new OracleParameter(":Id",borrow.Id)
											  };
                // AuditingReply and JYNR00 must not be null, because Trim is called on them and a
                // NullReferenceException would be logged and rethrown. Text that is only
                // whitespace is stored as NULL. A non-empty reply is stored as given, while JYNR00
                // is stored trimmed.
                if (String.IsNullOrEmpty(borrow.AuditingReply.Trim()))
                {
                    sqlParams[5] = new OracleParameter(":AuditingReply", System.DBNull.Value);
                }
                else
                    sqlParams[5] = new OracleParameter(":AuditingReply", borrow.AuditingReply);
                if (String.IsNullOrEmpty(borrow.JYNR00.Trim()))
                {
                    sqlParams[6] = new OracleParameter(":JYNR00", System.DBNull.Value);
                }
                else
                    sqlParams[6] = new OracleParameter(":JYNR00", borrow.JYNR00.Trim());
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 设置病历借阅状态
        /// </summary>
        /// <param name="borrowId"></param>
        /// <param name="borrowState"></param>
        public void SetMedicalRecordBorrowState(int borrowId, string borrowState)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                string systemdate = System.DateTime.Now.ToString("yyyyMMdd");
                // State "5" also stamps HSRQ00 with today's date from the local clock, and it
                // applies only while JYZT00 is 3, so rows already in another state are left alone.
                if (borrowState == "5")
                {
                    sb.Append("update ZS_BLJY00 set JYZT00=:JYZT00,HSRQ00='" + systemdate + "' where ID0000=" + borrowId + " and JYZT00=3");
                }
                else
                {
                    // Any other state is written unconditionally for the given id.
                    sb.Append("update ZS_BLJY00 set JYZT00=:JYZT00 where ID0000=" + borrowId);
                }
                OracleParameter[] sqlParams = { new OracleParameter(":JYZT00", (object)borrowState ?? DBNull.Value) };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除病案
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        public void DeleteMedicalRecordByHospitalId(string inHospitalId)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Deletes only the record header rows. The history in ZS_BLLD00 is removed
                // separately by DeleteMedicalRecordFlowListByInhospitalId. A null id is bound as
                // NULL, which matches no row under SQL comparison.
                sb.Append("delete from ZS_BLXX01 where ZYID00=:ZYID00");
                OracleParameter[] sqlParams = { new OracleParameter(":ZYID00", (object)inHospitalId ?? DBNull.Value) };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除病案转科历史根据住院编号
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        public void DeleteMedicalRecordFlowListByInhospitalId(string inHospitalId)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Removes every history row of the inpatient, including the initial InType "0"
                // row. A null id matches nothing.
                sb.Append("delete from ZS_BLLD00 where ZYID00=:ZYID00");
                OracleParameter[] sqlParams = { new OracleParameter(":ZYID00", (object)inHospitalId ?? DBNull.Value) };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改病历封存状态
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        /// <param name="state">封存状态</param>
        public void ChangeArchiveState(int inHospitalId, string state)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Sets only the BLFC00 flag on the record. The four-argument overload also
                // maintains the ZS_BLFCXX seal row and checks passwords.
                sb.Append("update ZS_BLXX01 set BLFC00=:BLFC00 where ZYID00=").Append(inHospitalId);
                OracleParameter[] sqlParams = { new OracleParameter(":BLFC00", (object)state ?? DBNull.Value) };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 封存或解封病历，并记录医院密码和患者密码
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        /// <param name="state">封存状态</param>
        /// <param name="yypassword">医院密码</param>
        /// <param name="hzpassword">患者密码</param>
        public bool ChangeArchiveState(int inHospitalId, string state, string yypassword, string hzpassword)
        {
            try
            {
                OracleDataAccess.BeginTransaction();
                // A null state throws on Trim inside the try, so the transaction is rolled back
                // and the exception is logged and rethrown.
                if (state.Trim() == "1")
                {
                    // To seal, the method first counts existing ZS_BLFCXX rows for the inpatient
                    // and then decides between updating and inserting.
                    String sql = "select count(1) from ZS_BLFCXX where zyid00 = '{0}'";
                    sql = string.Format(sql, inHospitalId);
                    DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                    if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString().Trim()) > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        // Re-sealing an existing row stores the new passwords and operator, stamps
                        // the seal date and time from sysdate, and clears the unseal operator,
                        // date and time.
                        sb.AppendLine("update ZS_BLFCXX set FCZT00='1', YYMM00=");
                        sb.AppendLine(":YYMM00,HZMM00=:HZMM00,CZY000=:CZY000,");
                        sb.AppendLine("FCRQ00=TO_CHAR(SYSDATE,'YYYYMMDD'),FCSJ00=TO_CHAR(SYSDATE,'HH24:MI:SS'),JFR000='',JFRQ00='',JFSJ00='' where ZYID00=:ZYID00");
                        OracleParameter[] sqlParams = {
                                                          new OracleParameter(":YYMM00", (object)yypassword ?? DBNull.Value),
                                                          new OracleParameter(":HZMM00", (object)hzpassword ?? DBNull.Value),
                                                          new OracleParameter(":CZY000", SystemUtil.LoginUser.UserId),
                                                          new OracleParameter(":ZYID00", inHospitalId)
                                                      };
                        OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        // A first seal inserts a new row with both passwords, the operator, the
                        // sysdate date and time, and an empty BZSM00.
                        sb.AppendLine("Insert into ZS_BLFCXX (ZYID00,YYMM00,HZMM00,CZY000,FCRQ00,FCSJ00,BZSM00)values(");
                        sb.AppendLine(":ZYID00,");
                        sb.AppendLine(":YYMM00,");
                        sb.AppendLine(":HZMM00,");
                        sb.AppendLine(":CZY000,");
                        sb.AppendLine("TO_CHAR(SYSDATE,'YYYYMMDD'),");
                        sb.AppendLine("TO_CHAR(SYSDATE,'HH24:MI:SS'),");
                        sb.AppendLine("'')");
                        OracleParameter[] sqlParams = {
                                                          new OracleParameter(":ZYID00", inHospitalId),
                                                          new OracleParameter(":YYMM00", (object)yypassword ?? DBNull.Value),
                                                          new OracleParameter(":HZMM00", (object)hzpassword ?? DBNull.Value),
                                                          new OracleParameter(":CZY000", SystemUtil.LoginUser.UserId)
                                                      };
                        OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
                    }
                }
                else if (state.Trim() == "0")
                {
                    // Unsealing sets FCZT00 to '2' only on the row where both stored passwords
                    // equal the given ones. It records the unseal operator and the sysdate date
                    // and time.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("update ZS_BLFCXX set FCZT00='2',");
                    sb.AppendLine("JFRQ00=TO_CHAR(SYSDATE,'YYYYMMDD'),JFSJ00=TO_CHAR(SYSDATE,'HH24:MI:SS'),JFR000=:JFR000 where ZYID00=:ZYID00 and YYMM00=:YYMM00 and HZMM00=:HZMM00");
                    OracleParameter[] sqlParams = {
                                                      new OracleParameter(":JFR000", SystemUtil.LoginUser.UserId),
                                                      new OracleParameter(":ZYID00", inHospitalId),
                                                      new OracleParameter(":YYMM00", (object)yypassword ?? DBNull.Value),
                                                      new OracleParameter(":HZMM00", (object)hzpassword ?? DBNull.Value)
                                                  };

                    int result = OracleDataAccess.ExecuteNoneQuery(sb.ToString(), sqlParams);
                    // When no row was updated, a second count decides the message. If the hospital
                    // password alone matches, the patient password was wrong; otherwise the
                    // hospital password is reported as wrong. The transaction is rolled back and
                    // false is returned, so BLFC00 stays as it was.
                    if (result <= 0)
                    {
                        string sql = "select count(1) from ZS_BLFCXX where zyid00 = '{0}' and yymm00 = '{1}'";
                        sql = string.Format(sql, inHospitalId, (yypassword ?? "").Replace("'", "''"));
                        DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                        if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString().Trim()) > 0)
                        {
                            MessageBox.Show("患者密码错误！");
                        }
                        else
                        {
                            MessageBox.Show("医院密码错误！");
                        }
                        OracleDataAccess.Rollback();
                        return false;
                    }
                }

                // Reached for "1", for a successful "0", and for any other state. Other states
                // skip ZS_BLFCXX entirely and only update BLFC00.
                StringBuilder sbb = new StringBuilder();
                sbb.Append("update ZS_BLXX01 set BLFC00=:BLFC00 where ZYID00=").Append(inHospitalId);
                // The state is stored untrimmed, so " 1" passes the seal check but is saved as "
                // 1".
                OracleParameter[] stateParams = { new OracleParameter(":BLFC00", state) };
                OracleDataAccess.ExecuteNoneQuery(sbb.ToString(), stateParams);
                OracleDataAccess.Commit();
                return true;
            }
            catch (Exception ex)
            {
                OracleDataAccess.Rollback();
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据住院编号获取病历转科历史列表
        /// </summary>
        /// <param name="inHospitalId">住院编号</param>
        /// <returns>病历转科历史列表</returns>
        public DataTable NewGetMedicalRecordFlowList(int inHospitalId)
        {
            string sql = "";
            DataSet ds = new DataSet();

            try
            {
                // Returns distinct ward and department pairs (bqh000, ksh000) from the '转入' rows
                // of bq_brldxx. Departments that appear on this inpatient's '新入' row are excluded,
                // and both names are looked up from bm_bmbm00 by scalar subqueries.
                sql = "select distinct bqh000,ksh000,(select BMMC00 from bm_bmbm00 m where bqh000=m.bmbh00)bqmc00,(select BMMC00 from bm_bmbm00 m where ksh000=m.bmbh00)ksmc00"
                                + " from (select bqh000,ksh000,qsrq00, qssj00"
                                + "  from bq_brldxx"
                                + " where zyid00 = " + inHospitalId + " and ksh000 not in (select t.ksh000"
                                + "                     from BQ_BRLDXX t "
                                + "                    where t.zyid00 = " + inHospitalId + ""
                                + "                      and t.qszt00 = '新入') and qszt00='转入'"
                                + " order by qsrq00, qssj00)";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // Returns the first result table. An empty history gives an empty table rather than
            // null, unlike GetMedicalRecordDataSet.
            return ds.Tables[0];
        }
        /// <summary>
        /// 更改病人病历归档初始信息，正式病案信息表的本次转科科室信息
        /// </summary>
        /// <param name="inHospital"></param>
        /// <param name="newDeptId"></param>
        /// <param name="newGroupId"></param>
        public void ChangeInHospitalTable(int inHospital, int newDeptId, int newGroupId)
        {
            string sql = "";
            try
            {
                // Updates only the patient table, setting DQKS00 and YSZID0 for this inpatient;
                // ZS_BLXX01 is not touched here.
                sql = "update ZY_BRXXB0 SET DQKS00=:DQKS00,YSZID0=:YSZID0 WHERE ZYID00=:inhospitalId";
                OracleParameter[] sqlParams = new OracleParameter[3];
               
                sqlParams[0] = new OracleParameter(":DQKS00", newDeptId);
                sqlParams[1] = new OracleParameter(":YSZID0", newGroupId);
                sqlParams[2] = new OracleParameter(":inhospitalId", inHospital);
                OracleDataAccess.ExecuteNoneQuery(sql, sqlParams);
                


            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
         /// <summary>
        /// 获取病历借阅详细信息
        /// </summary>
        /// <param name="id0000">病历借阅信息编号</param>
        /// <returns>病历借阅列表</returns>
        public MedicalRecordBorrowEntity GetMedicalRecordBorrowInfoById(int id0000)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds;
            String systemdate = SystemUtil.Now.ToString("yyyyMMdd");
            MedicalRecordBorrowEntity borrow = new MedicalRecordBorrowEntity();
            try
            {
                sb.Append("select ZS_BLJY00.ID0000,ZS_BLJY00.SQYGBH,ZS_BLJY00.SQYGXM,SQBMBH,SQBMMC,ZS_BLJY00.ZYID00,trim(ZY_BRXXB0.MRN000) MRN000,ZY_BRXXB0.ZYH000,ZY_BRXXB0.XM0000,ZS_BLXX01.DQKSBH,BM_BMBM00.BMMC00,");
                sb.Append("SHYGBH,SHYGXM,SQRQ00,DECODE(SHRQ00,'20991231','',SHRQ00) SHRQ00,DECODE(HSRQ00,'20991231','',HSRQ00) HSRQ00,JYZT00,SQCS00,SHDF00,ZS_BLXX01.JXBZ00,ZS_BLXX01.KFBZ00,ZS_BLJY00.JYNR00 ");
                sb.Append(" from ZS_BLJY00,ZY_BRXXB0,BM_BMBM00,ZS_BLXX01");
                sb.Append(" where ZS_BLJY00.ZYID00=ZY_BRXXB0.ZYID00 and ZS_BLJY00.ZYID00=ZS_BLXX01.ZYID00 and ZS_BLXX01.DQKSBH=BM_BMBM00.BMBH00");

                // An id of 0 drops the id filter, so the first row of all joined borrow requests
                // is returned, with no ORDER BY deciding which one.
                if (id0000 != 0)
                {
                    sb.Append(" and ZS_BLJY00.id0000=").Append(id0000);
                }
            
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // With no matching row, Rows[0] throws IndexOutOfRangeException, which is logged
                // and rethrown. Unlike the list method, this one never changes a loan's state.
                DataRow row = ds.Tables[0].Rows[0];
                borrow.Id = Convert.ToInt32(row["ID0000"]);
                borrow.ApplyUserId = Convert.ToInt32(row["SQYGBH"]);
                borrow.ApplyUserName = Convert.ToString(row["SQYGXM"]);
                borrow.ApplyDeptId = Convert.ToInt32(row["SQBMBH"]);
                borrow.ApplyDeptName = Convert.ToString(row["SQBMMC"]);
                borrow.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                borrow.MedicalCaseId = Convert.ToString(row["MRN000"]);
                borrow.InpatientName = Convert.ToString(row["XM0000"]);
                borrow.InpatientDeptId = Convert.ToInt32(row["DQKSBH"]);
                borrow.InpatientDeptName = Convert.ToString(row["BMMC00"]);
                borrow.AuditingUserId = Convert.ToInt32(row["SHYGBH"]);
                borrow.AuditingUserName = Convert.ToString(row["SHYGXM"]);
                borrow.ApplyDate = Convert.ToString(row["SQRQ00"]);
                borrow.AuditingDate = Convert.ToString(row["SHRQ00"]);
                borrow.BackDate = Convert.ToString(row["HSRQ00"]);
                borrow.State = Convert.ToString(row["JYZT00"]);
                borrow.ApplyStatement = Convert.ToString(row["SQCS00"]);
                borrow.AuditingReply = Convert.ToString(row["SHDF00"]);
                borrow.StudyFlag = Convert.ToString(row["JXBZ00"]);
                borrow.SecretLevel = Convert.ToString(row["KFBZ00"]);
                borrow.InHospitalNumber = Convert.ToString(row["ZYH000"]).Trim();
                borrow.JYNR00 = Convert.ToString(row["JYNR00"]).Trim();
                
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return borrow;
        }
    }
}
