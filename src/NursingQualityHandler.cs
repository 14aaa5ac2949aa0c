// 护理质量控制记录操作模块。
using System;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.DoctorAdvice;
using Medical.Entity.Resident;

namespace Medical.Common
{
    /// <summary>
    /// 护理质量控制记录——数据操作模块
    /// </summary>
    public class NursingQualityHandler
    {
        #region "存在判断"
        /// <summary>
        /// 判断指定住院病人是否存在护理质量控制记录
        /// </summary>
        /// <param name="inHospitalId">住院流水号</param>
        public bool IsExistNursingRecord(int inHospitalId)
        {
            // Any row in ZS_HLXX00 whose ZYID00 equals the given stay id counts as an existing
            // record, so even several duplicate rows still give true.
            string sql = "select * from ZS_HLXX00 where ZYID00=" + inHospitalId;
            DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
            // The table-count check means a DataSet with no tables yields false here rather than
            // an index error.
            if (ds.Tables.Count>0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;

            }
            else
            {
                return false;
            }
        }

        #endregion
        #region "Public Function"

        /// <summary>
        /// 根据病人ID得到护理质量信息
        /// </summary>
        /// <param name="inHospitalId">病人ID</param>
        public NursingQualityEntity GetNursingRecordByInpatient(int inHospitalId)
        {
            string strSQL = "";
            DataSet oDataSet = null;
            NursingQualityEntity rtn = new NursingQualityEntity();

            try
            {
               
                // The inner join on ZYID00 returns a row only when the stay exists in both
                // ZS_HLXX00 and ZY_BRXXB0; the patient name XM0000 comes from ZY_BRXXB0.
                strSQL = "select a.ZYID00,a.ZYH000,a.BAH000,b.XM0000,a.DQKSBH,a.KFBZ00,a.PDFS00,a.PDDJ00,a.CJYSXM from ZS_HLXX00 a,ZY_BRXXB0 b " +
                    " where b.ZYID00=" + inHospitalId + "  and a.ZYID00=b.ZYID00 ";

                oDataSet = OracleDataAccess.ExecuteDataSet(strSQL);

                // When nothing matches, the method returns the freshly constructed entity with
                // default property values, not null. If several rows match, only the first is
                // read.
                if (oDataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = oDataSet.Tables[0].Rows[0];
                    // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so a null ZYID00,
                    // DQKSBH or PDFS00 lands in the catch below. The Convert.ToString fields give
                    // an empty string for DBNull instead.
                    rtn.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    rtn.InHospitalNumber = Convert.ToString(dr["ZYH000"]);
                    rtn.CaseId = Convert.ToString(dr["BAH000"]);
                    rtn.InpatientName = Convert.ToString(dr["XM0000"]);
                    rtn.CurrentDeptId = Convert.ToInt32(dr["DQKSBH"]);
                    rtn.MinusFlag = Convert.ToString(dr["KFBZ00"]);
                    rtn.EvaluateScore = Convert.ToDecimal(dr["PDFS00"]);
                    rtn.EvaluateLevel = Convert.ToString(dr["PDDJ00"]);
                    rtn.CreatorName = Convert.ToString(dr["CJYSXM"]);
                    
                }
               
            }
            catch (Exception e)
            {
                // The error is logged with an empty message and then rethrown, so callers still
                // see the failure.
                SystemUtil.LogError(e, "");
                throw e;
            }

            return rtn;

        }

        /// <summary>
        /// 初始化护理评分记录
        /// </summary>
        public void InitInpatientNursingRecord(NursingQualityEntity nqEntity)
        {
            string strSQL = "";

            try
            {
                
                // Only identity, creator and department columns are written. KFBZ00, PDFS00 and
                // PDDJ00 are not set by this insert, and nothing here checks whether a row for the
                // same ZYID00 already exists.
                strSQL = "insert into ZS_HLXX00(ZYID00,BAH000,ZYH000,CJYSBH,CJYSXM,DQKSBH)"; 
                strSQL += " values(:InHospitalId,:CaseId,:InHospitalNumber,:CreatorId,:CreatorName,:CurrentDeptId)";
               


                //insert 
                OracleParameter[] parameters = new OracleParameter[6];
                // Each parameter name must match a placeholder in the VALUES list above; the
                // values are taken straight from the entity.
                parameters[0] = new OracleParameter(":InHospitalId", nqEntity.InHospitalId);
                parameters[1] = new OracleParameter(":CaseId", nqEntity.CaseId);
                parameters[2] = new OracleParameter(":InHospitalNumber", nqEntity.InHospitalNumber);
                parameters[3] = new OracleParameter(":CreatorId", nqEntity.CreatorId);
                parameters[4] = new OracleParameter(":CreatorName", nqEntity.CreatorName);
                parameters[5] = new OracleParameter(":CurrentDeptId", nqEntity.CurrentDeptId);

                OracleDataAccess.ExecuteNoneQuery(strSQL, parameters);

            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }


        }

        /// <summary>
        /// 更新评分等级
        /// </summary>
        public void UpdateEvaluateLevel(int inHospitalId, string level)
        {
            // A null or empty level is rejected before any database call, but a whitespace-only
            // string such as " " passes this check.
            if(string.IsNullOrEmpty(level))
                throw new Exception("评定等级不能为空！");

            // The level is bound as a parameter while the integer id is built into the text. If no
            // row has that ZYID00, the update touches nothing and this method raises no error.
            string strSQL = "update ZS_HLXX00 set PDDJ00=:EvaluateLevel where ZYID00=" + inHospitalId;

            OracleParameter[] parameters = new OracleParameter[1];
            parameters[0] = new OracleParameter(":EvaluateLevel", level);

            // Unlike the other write methods, this call has no try/catch, so failures propagate
            // without being logged.
            OracleDataAccess.ExecuteNoneQuery(strSQL, parameters);

        }

        /// <summary>
        /// 根据病人Id删除护理质量评分表信息
        /// </summary>
        public void DeleteNursingRecordByHospitalId(string inHospitalId)
        {
            StringBuilder strSQL = new StringBuilder();
            try
            {
                strSQL.Append("delete from ZS_HLXX00 where ZYID00=:InHospitalId");
                OracleParameter[] parameters = new OracleParameter[1];
                // A null id becomes DBNull. In SQL, ZYID00 = NULL is never true, so a null
                // argument deletes no rows.
                parameters[0] = new OracleParameter(":InHospitalId", (object)inHospitalId ?? DBNull.Value);
                OracleDataAccess.ExecuteNoneQuery(strSQL.ToString(), parameters);
            }
            catch (Exception e)
            {
                // The error is logged and rethrown, the same as in the other handlers.
                SystemUtil.LogError(e, "");
                throw e;
            }

        }

        #endregion

    }
}
