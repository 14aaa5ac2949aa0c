/*
 * Handles the record-document lifecycle in table ZS_BLWS00 through the static OracleDataAccess
 * helper: submitting, auditing, returning and soft-deleting documents by rewriting the status
 * column WSZT00 and the sign-off columns for the matching audit level. Submit and audit choose
 * their target columns from entry.UpperDoctorAuditingFlag, and submission of a consultation
 * request also passes the approval to ConsultationRecordHandler. Counting, transfer and merge
 * lookups skip rows with WSZT00 '3', the value the delete methods write. Other members parse
 * consultation XML into ConsultationEntity, order progress-note lists, read application states and
 * find or create the merge file entry in ZS_WSHBXX. Most methods log through SystemUtil.LogError
 * and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using Medical.Entity.Resident;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Data.Common;
using System.Windows.Forms;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 业务逻辑代码
    /// 处理器
    /// 功能：对病历文书访问处理
    /// </summary>
    public partial class MedicalRecordWritHandler
    {
        /// <summary>
        /// 提交病历审签单
        /// </summary>       
        /// <param name="entry">病历审签单提交实体</param>
        public void SubmitMedicalRecordWrit(MedicalRecordWritEntity entry)
        {
            // Sql 语句变量
            string sql = "";
            try
            {
                // 申请时间变量  如果是会诊申请 要写回会诊申请信息
                // 申请时间
                string applyDate = "";
                // 申请时间
                string applyTime = "";
                // 申请医师Id
                int applyDoctorId = 0;
                // 申请医师姓名
                string applyDoctorName = "";
                // 参数 
                DbParameter[] paras = new DbParameter[5];
                // The flag selects which date/time pair is written: "0" stamps TJRQ00/TJSJ00 from
                // SubmitDate/SubmitTime, "1" stamps XGRQ00/XGSJ00 from the Auditing2 fields, and
                // "2" stamps XGRQ01/XGSJ01 from the Auditing3 fields. Each branch sets WSZT00 to
                // '2'. Any other flag value leaves sql empty and every parameter slot null.
                if (entry.UpperDoctorAuditingFlag == "0")
                {
                    // 给 有上级医师和 无上级医师的情况
                    sql = "update ZS_BLWS00 set WSZT00='2',TJRQ00=:SubmitDate,TJSJ00=:SubmitTime,DQDKYS=:DQDKYS,JMHSJ0=:JMHSJ0 where WSID00=:WritId";
                    paras[0] = new OracleParameter(":SubmitDate", entry.SubmitDate);
                    paras[1] = new OracleParameter(":SubmitTime", entry.SubmitTime);
                    paras[2] = new OracleParameter(":WritId", entry.WritId);
                    paras[3] = new OracleParameter(":DQDKYS", entry.DQDKYS);
                    // A null JMHSJ0 is bound as an empty string rather than passed as null.
                    paras[4] = new OracleParameter(":JMHSJ0", entry.JMHSJ0 == null ?"" : entry.JMHSJ0);
                }
                else if (entry.UpperDoctorAuditingFlag == "1")
                {
                    // 给 有上级医师的情况
                    sql = "update ZS_BLWS00 set WSZT00='2',XGRQ00=:SubmitDate,XGSJ00=:SubmitTime,DQDKYS=:DQDKYS,JMHSJ0=:JMHSJ0 where WSID00=:WritId";
                    paras[0] = new OracleParameter(":SubmitDate", entry.Auditing2Date);
                    paras[1] = new OracleParameter(":SubmitTime", entry.Auditing2Time);
                    paras[2] = new OracleParameter(":WritId", entry.WritId);
                    paras[3] = new OracleParameter(":DQDKYS", entry.DQDKYS);
                    paras[4] = new OracleParameter(":JMHSJ0", entry.JMHSJ0 == null ? "" : entry.JMHSJ0);
                    // Only flags "1" and "2" fill the apply* variables. Under flag "0" applyDate
                    // stays "", so the consultation write-back below is skipped.
                    applyDate = entry.Auditing2Date;
                    applyTime = entry.Auditing2Time;
                    applyDoctorId = entry.Auditing2DoctorId;
                    applyDoctorName = entry.Auditing2DoctorName;
                }
                else if (entry.UpperDoctorAuditingFlag == "2")
                {
                    // 给 有两上级医师的情况
                    sql = "update ZS_BLWS00 set WSZT00='2',XGRQ01=:SubmitDate,XGSJ01=:SubmitTime,DQDKYS=:DQDKYS,JMHSJ0=:JMHSJ0 where WSID00=:WritId";
                    paras[0] = new OracleParameter(":SubmitDate", entry.Auditing3Date);
                    paras[1] = new OracleParameter(":SubmitTime", entry.Auditing3Time);
                    paras[2] = new OracleParameter(":WritId", entry.WritId);
                    paras[3] = new OracleParameter(":DQDKYS", entry.DQDKYS);
                    paras[4] = new OracleParameter(":JMHSJ0", entry.JMHSJ0 == null ? "" : entry.JMHSJ0);
                    applyDate = entry.Auditing3Date;
                    applyTime = entry.Auditing3Time;
                    applyDoctorId = entry.Auditing3DoctorId;
                    applyDoctorName = entry.Auditing3DoctorName;
                }           
                // 执行提交病历审签单
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
                // 将会诊申请信息写入会诊表
                if (applyDate != "" && entry.ItemCode == MedicalRecordItemCode.会诊申请记录)
                {
                    // Runs only after the status update has succeeded, and only for
                    // consultation-request documents with a non-empty approval date. The approving
                    // doctor's date, time, id and name are copied into a ConsultationEntity keyed
                    // by this document's WritId.
                    ConsultationRecordHandler handler = new ConsultationRecordHandler();
                    ConsultationEntity consultation = new ConsultationEntity();
                    consultation.ApplyWritId = entry.WritId;
                    consultation.ApplyAuditingDate = applyDate;
                    consultation.ApplyAuditingTime = applyTime;
                    consultation.ApplyAuditingDoctorId = applyDoctorId;
                    consultation.ApplyAuditingDoctorName = applyDoctorName;
                    handler.AuditingApply(consultation);
                }
            }
            catch (Exception ex)
            {
                // 异常处理
                SystemUtil.LogError(ex, "");
                // The exception is logged with an empty message and then rethrown, so callers
                // still see the failure.
                throw ex;
            }
        }

        /// <summary>
        /// 审核病历审签单
        /// </summary>
        /// <param name="entry">病历文书签审单实体</param>
        public void AuditingMedicalRecordWrit(MedicalRecordWritEntity entry)
        {
            // Sql 语句变量
            string sql = "";
            try
            {
                // 参数
                DbParameter[] paras = new DbParameter[10];
                if (entry.UpperDoctorAuditingFlag == "0")
                {
                    // 病历无上级医师
                    sql = "update ZS_BLWS00 set WSZT00='5',YGBZ00='1',SHRDJ0=:AuditingLevel,XGZBH0=:DoctorId,XGZXM0=:DoctorName,XGZDJ0=:DoctorLevel";
                    sql += ",ZHZBH0=:FinalId,ZHZXM0=:FinalName,ZHZDJ0=:FinalLevel,ZHRQ00=:FinalDate,ZHSJ00=:FinalTime where WSID00=:WritId";
                    paras[0] = new OracleParameter(":AuditingLevel", entry.AuditingDoctorLevel);
                    paras[1] = new OracleParameter(":DoctorId", entry.Auditing2DoctorId);//DoctorId
                    paras[2] = new OracleParameter(":DoctorName", entry.Auditing2DoctorName);//DoctorName
                    paras[3] = new OracleParameter(":DoctorLevel", entry.Auditing2DoctorLevel);//DoctorLevel
                    paras[4] = new OracleParameter(":FinalId", entry.FinalDoctorId);
                    paras[5] = new OracleParameter(":FinalName", entry.FinalDoctorName);
                    paras[6] = new OracleParameter(":FinalLevel", entry.FinalDoctorLevel);
                    paras[7] = new OracleParameter(":FinalDate", entry.FinalDate);
                    paras[8] = new OracleParameter(":FinalTime", entry.FinalTime);
                    paras[9] = new OracleParameter(":WritId", entry.WritId);
                }
                else if (entry.UpperDoctorAuditingFlag == "1")
                {
                    // 病历有上级医师
                    sql = "update ZS_BLWS00 set WSZT00='5',YGBZ00='2',SHRDJ0=:AuditingLevel,XGZBH1=:DoctorId,XGZXM1=:DoctorName,XGZDJ1=:DoctorLevel";
                    sql += ",ZHZBH0=:FinalId,ZHZXM0=:FinalName,ZHZDJ0=:FinalLevel,ZHRQ00=:FinalDate,ZHSJ00=:FinalTime where WSID00=:WritId";
                    paras[0] = new OracleParameter(":AuditingLevel", entry.AuditingDoctorLevel);
                    paras[1] = new OracleParameter(":DoctorId", entry.Auditing3DoctorId);
                    paras[2] = new OracleParameter(":DoctorName", entry.Auditing3DoctorName);
                    paras[3] = new OracleParameter(":DoctorLevel", entry.Auditing3DoctorLevel);
                    paras[4] = new OracleParameter(":FinalId", entry.FinalDoctorId);
                    paras[5] = new OracleParameter(":FinalName", entry.FinalDoctorName);
                    paras[6] = new OracleParameter(":FinalLevel", entry.FinalDoctorLevel);
                    paras[7] = new OracleParameter(":FinalDate", entry.FinalDate);
                    paras[8] = new OracleParameter(":FinalTime", entry.FinalTime);
                    paras[9] = new OracleParameter(":WritId", entry.WritId);
                }
                else if (entry.UpperDoctorAuditingFlag == "2")
                {
                    // 病历有两个上级医师
                    sql = "update ZS_BLWS00 set WSZT00='5',YGBZ00='2',SHRDJ0=:AuditingLevel,XGZBH1=:DoctorId,XGZXM1=:DoctorName,XGZDJ1=:DoctorLevel";
                    sql += ",ZHZBH0=:FinalId,ZHZXM0=:FinalName,ZHZDJ0=:FinalLevel,ZHRQ00=:FinalDate,ZHSJ00=:FinalTime where WSID00=:WritId";
                    paras[0] = new OracleParameter(":AuditingLevel", entry.AuditingDoctorLevel);
                    // With two superior doctors the XGZ*1 reviewer columns receive the final
                    // doctor's id, name and level. The same values are also written to the ZHZ*
                    // columns.
                    paras[1] = new OracleParameter(":DoctorId", entry.FinalDoctorId);
                    paras[2] = new OracleParameter(":DoctorName", entry.FinalDoctorName);
                    paras[3] = new OracleParameter(":DoctorLevel", entry.FinalDoctorLevel);
                    paras[4] = new OracleParameter(":FinalId", entry.FinalDoctorId);
                    paras[5] = new OracleParameter(":FinalName", entry.FinalDoctorName);
                    paras[6] = new OracleParameter(":FinalLevel", entry.FinalDoctorLevel);
                    paras[7] = new OracleParameter(":FinalDate", entry.FinalDate);
                    paras[8] = new OracleParameter(":FinalTime", entry.FinalTime);
                    paras[9] = new OracleParameter(":WritId", entry.WritId);
                }
                // 执行审核病历审签单
                OracleDataAccess.ExecuteNoneQuery(sql, paras);               
            }
            catch (Exception ex)
            {
                // 异常处理
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 退回病历审签单
        /// </summary>
        /// <param name="entry">病历文书签审单实体</param>
        public void BackMedicalRecordWrit(MedicalRecordWritEntity entry)
        {
            // Sql 语句变量
            string sql = "";
            try
            {
                // 启动事务
                OracleDataAccess.BeginTransaction();
                // 参数
                DbParameter[] paras = new DbParameter[5];
                // The return marks the document with WSZT00 '1' and records the operator, date,
                // time and reason taken from the TH* fields of entry.
                sql = "update ZS_BLWS00 set WSZT00='1',THCZY0=:THCZY0,THRQ00=:THRQ00,THSJ00=:THSJ00,THYY00=:THYY00 where WSID00=:WritId";
                paras[0] = new OracleParameter(":THCZY0", entry.THCZY0);
                paras[1] = new OracleParameter(":THRQ00", entry.THRQ00);
                paras[2] = new OracleParameter(":THSJ00", entry.THSJ00);
                paras[3] = new OracleParameter(":THYY00", entry.THYY00);
                paras[4] = new OracleParameter(":WritId", entry.WritId);
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
                // 将病历文书的级联修改记录加入到数据库
                ZS_BLWSRZHandler ZS_BLWSRZHandler = new ZS_BLWSRZHandler();
                // Adds a log entry for the document with operation code "4". Commit comes after
                // this call, so an exception from either the update or the log reaches the
                // Rollback before anything is committed.
                ZS_BLWSRZHandler.AddBLWSRZ(entry,"4");
                OracleDataAccess.Commit();   
            }
            catch (Exception ex)
            {
                // Rolls back the transaction opened at the start before logging and rethrowing.
                OracleDataAccess.Rollback();
                // 异常处理
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /** 
         * ◆功能     通过在院Id和病历文书类型获取病历文书数量 
         * 
         * ◆输入参数 inHospitalId:在院ID 
         * 
         * ◆输出参数 无 
         * 
         * ◆返回值  病历文书数量 
         * */
        #region 通过在院Id和病历文书类型获取病历文书数量
        /// <summary>
        /// 通过在院Id和病历文书类型获取病历文书数量
        /// </summary>
        /// <param name="inHospitalId">在院ID</param>
        /// <param name="itemCode">病历文书类型</param>
        /// <returns>病历文书数量</returns>
        public int GetMedicalRecordWritCountByItem(int inHospitalId, String itemCode)
        {
            //sql
            StringBuilder sql = new StringBuilder();
            //dataSet
            DataSet ds = null;
            //返回值
            int ret = 0;
            try
            {
                // The join goes through zs_blxx01, so inHospitalId is compared with b.dzblh0 and
                // the documents are linked by zyid00. BLXMBH must equal itemCode exactly, and
                // documents with status 3 are excluded. A null itemCode is bound as "".
                string strSql = "select count(1) from zs_blws00 A inner join zs_blxx01 B on a.zyid00=b.zyid00 where b.dzblh0=" + inHospitalId + " and a.wszt00<>3 and BLXMBH=:itemCode";
                DbParameter[] paras = new DbParameter[1];
                paras[0] = new OracleParameter(":itemCode", itemCode == null ? "" : itemCode);
                ds = OracleDataAccess.ExecuteDataSet(strSql, paras);
                // count(1) returns a single row, so ret normally takes that count. ret stays 0
                // only if no row comes back.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ret = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }
            //返回结果
            return ret;

        }
        #endregion

        public int GetMedicalRecordWritCountByTemplet(int inHospitalId, string TempletName)
        {
            //sql
            StringBuilder sql = new StringBuilder();
            //dataSet
            DataSet ds = null;
            //返回值
            int ret = 0;
            try
            {
                // Matches any non-deleted document of the stay whose WSMC00 contains TempletName
                // anywhere. For example, "出院" matches both "出院记录" and "出院小结". Oracle treats the
                // bound "" as NULL, so an empty name turns the pattern into '%%' and counts every
                // row with a non-null WSMC00.
                string strSql = "select count(1) from ZS_BLWS00 where WSMC00 like '%' || :TempletName || '%' and ZYID00='" + inHospitalId + "' and WSZT00<>'3'";
                DbParameter[] paras = new DbParameter[1];
                paras[0] = new OracleParameter(":TempletName", TempletName == null ? "" : TempletName);
                ds = OracleDataAccess.ExecuteDataSet(strSql, paras);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ret = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }
            //返回结果
            return ret;

        }

        /// <summary>
        /// 通过在院Id和病历文书类型前缀获取病历文书数量
        /// </summary>
        /// <param name="inHospitalId">在院ID</param>
        /// <param name="itemCode">病历文书类型</param>
        /// <returns>病历文书数量</returns>
        public int GetMedicalRecordWritCountByItem2(int inHospitalId, String itemCode)
        {
            //sql
            StringBuilder sql = new StringBuilder();
            //dataSet
            DataSet ds = null;
            //返回值
            int ret = 0;
            try
            {
                // Prefix form of GetMedicalRecordWritCountByItem: BLXMBH only has to start with
                // itemCode. For example, "31" counts items "31", "3101" and "312".
                string strSql = "select count(1) from zs_blws00 a inner join zs_blxx01 b on a.zyid00=b.zyid00 where b.dzblh0=" + inHospitalId + " and a.wszt00<>3 and BLXMBH like :itemCode || '%'";
                DbParameter[] paras = new DbParameter[1];
                paras[0] = new OracleParameter(":itemCode", itemCode == null ? "" : itemCode);
                ds = OracleDataAccess.ExecuteDataSet(strSql, paras);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ret = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }

            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }
            //返回结果
            return ret;

        }

        /** 
         * ◆功能     判断当前患者能否转科
         * 
         * ◆输入参数 inHosptialId:在院ID 
         * 
         * ◆输出参数 无 
         * 
         * ◆返回值  有：true;没有：false
         * */
        #region  判断当前患者能否转科
        public bool CanTransferDept(int inHospitalId)
        {
            //sql语句
            String sql = "";
            //dataSet
            DataSet ds = null;
            //当前患者占有床位数
            int bedNumber = 0;
            //转科次数
            int deptNumber = 0;
            //返回值
            bool ret = false;
            // Counts two things and returns true only when the first equals the second minus one.
            // The first count is bed-history rows in ZS_BLLD00 whose ZCCZRQ differs from the
            // literal '20991231'. The second is documents of the transfer-out item that carry
            // YGBZ00='1' and WSZT00='2'. For example, 2 such bed rows and 3 such documents give 2
            // == 3-1, so the result is true. 2 rows and 2 documents give false.
            try
            {
                //添加查询sql
                sql = "select count(LSID00) from ZS_BLLD00 where ZYID00=" + inHospitalId + " and ZCCZRQ<>'20991231'";
                //执行查询语句
                ds = OracleDataAccess.ExecuteDataSet(sql);
                //数据处理
                if (ds.Tables[0].Rows.Count == 1)
                {
                    //当前患者占有床位数
                    bedNumber = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
                //添加查询sql
                sql = "select count(WSID00) from ZS_BLWS00 a inner join ZS_BLZCXM b on a.BLXMBH=b.BLXZ00 where a.ZYID00=" + inHospitalId + " and b.BLXZ00='" + MedicalRecordItemCode.转出记录 + "' and a.YGBZ00='1' and a.WSZT00='2'";
                //执行查询语句
                ds = OracleDataAccess.ExecuteDataSet(sql);
                //数据处理
                if (ds.Tables[0].Rows.Count == 1)
                {
                    //数据处理
                    deptNumber = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
                //数据处理
                if (bedNumber == (deptNumber - 1))
                {
                    //返回true
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }
            //返回结果
            return ret;


        }
        #endregion
        /**
         * ◆功能     记录会诊申请表
         * 
         * ◆输入参数 inHosptialId:在院ID
         * ◆输入参数 writId:病历文书ID 
         * ◆输入参数 docContent:病历文书内容
         * ◆输入参数 state:会诊状态
         * ◆输入参数 operationType:操作类型 1:新增记录;2:修改记录
         * 
         * ◆输出参数 无 
         * 
         * ◆返回值  无
         * */
        #region 记录会诊申请表
        /// <summary>
        /// 记录会诊申请表
        /// </summary>
        /// <param name="inHospitalId">在院ID</param>
        /// <param name="writId">病历文书ID</param>
        /// <param name="docContent">病历文书内容</param>
        /// <param name="state">会诊状态</param>
        /// <param name="operationType">操作类型 1:新增记录;2:修改记录</param>
        public void LogConsultationApplyRecord(int inHospitalId, int writId, string docContent, string state, string operationType)
        {
            // Parses docContent as XML and fills a ConsultationEntity. The requesting department
            // and doctor nodes are mandatory. The consulted departments are optional. The entity
            // is then added or changed depending on operationType. Malformed XML makes Load throw
            // before anything is written.
            try
            {
                //实例化 会诊申请记录处理器
                ConsultationRecordHandler handler = new ConsultationRecordHandler();
                //实例化 会诊申请实体
                ConsultationEntity entry = new ConsultationEntity();
                // 会诊申请XML 文档节点
                System.Xml.XmlNode node;
                //实例化 文档解析
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                //实例化 文档读取类
                System.IO.StringReader s = new System.IO.StringReader(docContent);
                //加载内容
                xmldoc.Load(s);

                //给实体赋值
                entry.InHospitalId = inHospitalId;
                entry.ApplyWritId = writId;
                // Type is fixed to "1" for every record created or changed here.
                entry.Type = "1";

                //申请科室信息
                node = xmldoc.SelectSingleNode("//segment[@name='申请科室']/node[@name='申请科室']/block[@name='申请科室']");
                if (node != null)
                {
                    // The valueid attribute must exist and hold an integer, otherwise the
                    // attribute lookup or Convert.ToInt32 throws. The display name is the block's
                    // inner text.
                    entry.ApplyDeptId = Convert.ToInt32(node.Attributes["valueid"].Value);
                    entry.ApplyDeptName = node.InnerText;
                }
                else
                {
                    // A missing requesting-department block aborts the whole method, so no
                    // consultation record is written.
                    throw new Entity.Common.CustomedException("增加会诊记录时未能找到【//申请科室/申请科室/申请科室】节点！");
                }

                //申请医师信息
                node = xmldoc.SelectSingleNode("//segment[@name='申请科室']/node[@name='申请医师']/block[@name='申请医师']");
                if (node != null)
                {
                    entry.ApplyDoctorId = Convert.ToInt32(node.Attributes["valueid"].Value);
                    entry.ApplyDoctorName = node.InnerText;

                }
                else
                {
                    throw new Entity.Common.CustomedException("增加会诊记录时未能找到【//申请科室/申请医师/申请医师】节点！");
                }

                //申请日期
                entry.ApplyDate = SystemUtil.BeginDate;
                //申请时间
                entry.ApplyTime = SystemUtil.BeginTime;
                //申请ID
                entry.ApplyWritId = writId;
                //会诊状态
                entry.State = state;
                //会诊科室信息
                node = xmldoc.SelectSingleNode("//segment[@name='会诊科室']/node[@name='会诊科室']");
                if (node != null)
                {
                    // Each child of the consulted-department node must carry a type attribute,
                    // otherwise the lookup throws. hotkeyid is read only when type is "hotkey",
                    // because the && stops at the first false test.
                    foreach (System.Xml.XmlNode dNode in node.ChildNodes)
                    {
                        //查看是否是科室Id科室名称
                        if ((dNode.Attributes["type"].Value == "hotkey") && (dNode.Attributes["hotkeyid"].Value == "39"))
                        {
                            // The first matching child starts DeptIdString and DeptNameString.
                            // Each later match is appended straight onto the existing text, with
                            // no separator added here.
                            if (entry.DeptIdString == null || entry.DeptIdString == "")
                            {
                                //获取科室Id
                                entry.DeptIdString = dNode.Attributes["idvalue"].Value;
                                //科室名称
                                entry.DeptNameString = dNode.InnerText;
                            }
                            else
                            {
                                //获取科室Id
                                entry.DeptIdString += dNode.Attributes["idvalue"].Value;
                                //科室名称
                                entry.DeptNameString += dNode.InnerText;
                            }
                        }
                    }


                }//end node

                // 调用增加记录
                if (operationType == "1")
                {
                    // operationType "1" adds and "2" changes. Any other value parses the XML and
                    // builds the entity but writes nothing.
                    handler.AddConsultationRecord(entry);
                }
                else if (operationType == "2")
                {
                    handler.ChangeConsultationRecord(entry);
                }

            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }
        }
        #endregion

        /**
         * ◆功能    删除会诊申请记录 
         * 
         * ◆输入参数 ZYID00:在院ID
         * ◆输入参数 writId:病历文书ID 
         * 
         * ◆输出参数 无 
         * 
         * ◆返回值  无
         * */
        #region 删除会诊申请记录
        /// <summary>
        /// 删除会诊申请记录
        /// </summary>
        public void LogConsultationApplyRecord(int ZYID00, int writId)
        {
            try
            {
                //sql
               
                string sql = "DELETE FROM  ZS_BRHZ00 where ZYID00=" + ZYID00 + " and WSID00 =" + writId;
                 // Hard-deletes every consultation-request row for this stay and document id.
                 OracleDataAccess.ExecuteNoneQuery(sql);

            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and not rethrown, so the caller continues as
                // if the delete had worked.
                System.Windows.Forms.MessageBox.Show(ex.Message, "会诊申请", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);             
            }
        }
        #endregion

        #region 获取某一字段的值
        /** 
        * 功能:获取某一字段的值
        **/
        public string GetStringValue(string sName, string sObj)
        {
            string ret = sObj;
            // When the name is found, a ';' must follow the value, or Substring throws. Example:
            // ("b", "a=1;b=2;") returns "2".
            int pos = ret.IndexOf(sName + "=");
            if (pos >= 0)
            {
                // Moves pos past the name and the '='. In the example, IndexOf("b=") is 4, so pos
                // becomes 6 and Substring gives "2;". The match is the first occurrence anywhere
                // in the text, so a name that is the tail of a longer key, such as "a" inside
                // "ba=1;", also matches.
                pos += sName.Length + 1;
                ret = sObj.Substring(pos);
                ret = ret.Substring(0, ret.IndexOf(';'));
            }
            else
            {
                ret = "";
            }
            return ret;
        }

        #endregion

        #region 修改打印日期
        /** 
         * 功能:修改打印日期
         * 参数:id 记录ID 
        **/
        public void ModefyPrintDate(int id)
        {
            StringBuilder sql = new StringBuilder();
            // The print date and time come from the database server's sysdate, formatted yyyyMMdd
            // and HH24:mi:ss, not from the client clock.
            try
            {
                // 组织SQL语句
                sql.Append("update ZS_BLWS00 set DYRQ00=to_char(sysdate,'yyyyMMdd'),DYSJ00=to_char(sysdate,'HH24:mi:ss') where WSID00=:ID ");
                // 参数
                DbParameter[] paras = new DbParameter[1];
                // 注册参数
                paras[0] = new OracleParameter(":ID", id);
                // 执行SQL
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), paras);
            }
            catch (Exception ex)
            {
                // 输出日志记录
                SystemUtil.LogError(ex);
                // 报异常
                throw ex;
            }
        }
        #endregion

        #region 打印内容处理
        /// <summary>
        /// 遍历文书内容的各节点后返回文书内容
        /// </summary>
        /// <param name="writContent"></param>
        /// <returns></returns>
        public string GetFinalPrintContent(string writContent)
        {
            // LoadXml throws on content that is not well-formed XML. The document is walked from
            // its root element and then reserialised with OuterXml.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml(writContent);
            IterateXmlNodes(xmldoc.DocumentElement);   
            return xmldoc.OuterXml;
        }

        /// <summary>
        /// Depth-first walk over every node beneath the given one, recursing into each child.
        /// </summary>
        private void IterateXmlNodes(System.Xml.XmlNode node)
        {
            if (node.Name.ToLower() == "block")
            {
                System.Xml.XmlAttribute attr = node.Attributes["mark"];
                if (attr != null)
                {
                    string hbfs = attr.Value;
                    string[] strFs;
                    string[] strForm;
                    // The mark attribute is a ';'-separated list of entries, and each entry is a
                    // ','-separated field list. Empty pieces are dropped, so "a,2;;b,1" yields two
                    // entries.
                    strForm = hbfs.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string stForm in strForm)
                    {
                        strFs = stForm.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        // Each entry needs at least two comma fields. An entry such as "a"
                        // produces a one-element array, and indexing [1] throws.
                        if (strFs[1] == "2")
                        {
                        }
                    }
                }
            }
            // Recursion depth equals the XML nesting depth. Leaf nodes end the recursion.
            if (node.ChildNodes.Count > 0)
                foreach (System.Xml.XmlNode nodeSub in node.ChildNodes)
                {
                    IterateXmlNodes(nodeSub);
                }
        }
        #endregion


        /** 
       * 
       * 名      称：DeleteMedicalRecordWritById
       * 
       * 功能描述：通过在院ID删除病历文书
       * 
       * 输入参数：String inHosptialId:在院ID   
       * 
       * 返回值  ： 无
       * 
      **/
        #region DeleteMedicalRecordWritByInhospitalId
        /// <summary>
        /// 通过在院ID删除病历文书
        /// </summary>
        /// <param name="inHosptialId">在院ID</param>
        /// <returns>无</returns>
        public void DeleteMedicalRecordWritByInhospitalId(string inHosptialId)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            try
            {
                // Soft delete: every document of the stay gets WSZT00 '3'. The rows remain, and
                // the count and merge queries skip them. A null id is bound as "".
                sql.Append("UPDATE ZS_BLWS00 SET WSZT00='3' WHERE ZYID00=:inHosptialId");
                DbParameter[] paras = new DbParameter[1];
                paras[0] = new OracleParameter(":inHosptialId", inHosptialId == null ? "" : inHosptialId);
                // 执行SQL               
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), paras);

            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }
        }
        #endregion

        /** 
        * 
        * 名      称：DeleteMedicalRecordWritByWritId
        * 
        * 功能描述：通过病历文书ID删除病历文书
        * 
        * 输入参数：int writId:病历文书id 
        * 
        * 返回值  ： 无
        * 
       **/
        #region DeleteMedicalRecordWritByWritId
        /// <summary>
        /// 通过病历文书ID删除病历文书
        /// </summary>
        /// <param name="writId">病历文书id</param>
        /// <returns>无</returns>
        public void DeleteMedicalRecordWritByWritId(int writId)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            try
            {
                // Soft-deletes a single document by its WSID00 in the same way.
                sql.Append("UPDATE ZS_BLWS00 SET WSZT00='3' WHERE WSID00=").Append(writId);
                // 执行SQL               
                OracleDataAccess.ExecuteNoneQuery(sql.ToString());

            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }
        }
        #endregion



        /** 
        * 
        * 名      称：UpdateMedicalRecordReminByWrit
        * 
        * 功能描述：病历文书ID  删除病历提醒
       **/
        public void UpdateMedicalRecordReminByWrit(int writId)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            try
            {
                // Reminder rows linked to this document are reset to JKZT00 '0' and unlinked by
                // setting WSID00 to 0.
                sql.Append("update  ZS_BLJK00  set JKZT00='0',WSID00=0 where wsid00=").Append(writId);
                // 执行SQL               
                OracleDataAccess.ExecuteNoneQuery(sql.ToString());

            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }

        }

        #region 病程记录自动排序
        /// <summary>
        /// 病程记录 排序 以时间
        /// </summary>
        /// <param name="elementList"></param>
        /// <returns></returns>

        public ArrayList OrderMedicalRecordWritListByDate(List<MedicalRecordWritEntity> elementList)
        {
            // Collects only progress-note entries into two parallel lists, a sort key in
            // DateArrayList and the entity at the same index in MedicArrayList. The lists are
            // sorted by key, and the entity list is returned. Entries of other item codes are not
            // in the result.
            ArrayList DateArrayList = new ArrayList();
            ArrayList MedicArrayList = new ArrayList();
            int wsjg = 0;
            foreach (MedicalRecordWritEntity enty in elementList)
            {
                // ItemCode must be non-null, otherwise StartsWith throws. A match is any code that
                // begins with the progress-note code.
                if (enty.ItemCode.StartsWith(MedicalRecordItemCode.病程记录))
                {
                    string datetime = "";
                    string datetime2 = "";
                    wsjg = 0;
                    // PXSJ00 must convert to a DateTime here, otherwise Convert.ToDateTime throws
                    // before any fallback is tried.
                    DateTime time = Convert.ToDateTime(enty.PXSJ00);
                    string[] patterns = new string[] { "yyyy年MM月dd日HH时mm分SS秒", "yyyy-MM-dd HH:mm:SS", "yyyyMMdd HHmmSS", "yyyy年MM月dd日", "yyyy-MM-dd", "yyyyMMdd" };

                    // TryParse sets time to DateTime.MinValue whenever it fails. That is the
                    // 0001-01-01 value the check below tests for.
                    if (!DateTime.TryParse(datetime + " " + datetime2, out time))
                    {
                        if (datetime != "")
                        {
                            datetime += datetime2;
                            DateTime.TryParseExact(datetime, patterns, null, System.Globalization.DateTimeStyles.None, out time);
                        }
                    }
                    // When time is left on 0001-01-01, the key is rebuilt from PXRQ00, which must
                    // be yyyyMMdd or ParseExact throws, joined with PXSJ00 and parsed again. A
                    // failure there leaves the key at MinValue, which sorts first.
                    if (time.Date.CompareTo(Convert.ToDateTime("0001-1-1")) == 0)
                    {
                        string sytime = DateTime.ParseExact(enty.PXRQ00, "yyyyMMdd", null).ToLongDateString();  // 2007年1月17日，星期三
                        sytime += " " + enty.PXSJ00;
                        DateTime.TryParse(sytime, out time);
                    }
                    // Both lists grow together, so index i in each refers to the same document
                    // throughout the sort.
                    DateArrayList.Add(time);
                    MedicArrayList.Add(enty);
                    wsjg++;
                }

            }
            wsjg = 0;

            // For each position wsjg, the remaining range is scanned from the end toward wsjg to
            // track the index of the earliest date.
            for (; wsjg < DateArrayList.Count; wsjg++)
            {
                int iIndexOfMinDays = wsjg;

                for (int i = DateArrayList.Count - 1; i >= wsjg; i--)
                {
                    if (Convert.ToDateTime(DateArrayList[i]) < Convert.ToDateTime(DateArrayList[iIndexOfMinDays]))     //完成指定顺序的比较
                        iIndexOfMinDays = i;                  //记录最小的一个日期索引

                    //把当前日期和最小日期对换(时间)
                    DateTime oraDateTime = Convert.ToDateTime(DateArrayList[wsjg]);

                    // Every swap is applied to both lists at the same indexes, which keeps each
                    // date paired with its entity.
                    DateArrayList[wsjg] = DateArrayList[iIndexOfMinDays];

                    DateArrayList[iIndexOfMinDays] = oraDateTime;

                    //把当前日期和最小日期对换(顺序)
                    object oraObjet = MedicArrayList[wsjg];

                    MedicArrayList[wsjg] = MedicArrayList[iIndexOfMinDays];

                    MedicArrayList[iIndexOfMinDays] = oraObjet;
                }
            }

            return MedicArrayList;
        }
        /// <summary>
        /// //病程记录 ArrayList排序
        /// </summary>
        /// <param name="elementList"></param>
        /// <returns></returns>
        public ArrayList OrderMedicalRecordWritListByItemCode(ArrayList elementList)
        {


            // In-place bubble sort of elementList by ItemCode string comparison. swapped stops the
            // outer loop after the first pass with no swaps, so a list that is already ordered
            // costs one pass. Every element must be a MedicalRecordWritEntity or the cast throws.
            bool swapped = true;
            for (int i = 0; (i < elementList.Count - 1) && swapped; i++)
            {
                swapped = false;
                object swapObject;
                for (int j = 0; j < (elementList.Count - i - 1); j++)
                {
                    MedicalRecordWritEntity nextWrit = (MedicalRecordWritEntity)(elementList[j + 1]);
                    MedicalRecordWritEntity currentWrit = (MedicalRecordWritEntity)(elementList[j]);

                    // For example, "32" compared with "31" is greater than 0, so the two entries
                    // swap. Because the comparison is string-based, "100" sorts before "20".
                    if (currentWrit.ItemCode.ToString().CompareTo(nextWrit.ItemCode.ToString()) > 0)
                    {
                        swapObject = elementList[j];
                        elementList[j] = elementList[j + 1];
                        elementList[j + 1] = swapObject;
                        swapped = true;
                    }
                }
            }

            // The same list instance passed in is returned, now reordered.
            return elementList;
        }
        #endregion

        /// <summary>
        /// 通过在院Id和诊断类型获取病人诊断信息
        /// </summary>
        /// <param name="inHospitalId">在院ID</param>
        /// <param name="type">诊断类型</param>
        /// <returns>病人诊断信息</returns>
        public DataTable Get_bq_brzdxx(int inHospitalId, int type)
        {
            string sql = "";
            DataTable dt = null;
            try
            {
                // Returns every column of the stay's diagnosis rows. type is compared as text
                // against ZDLB00.
                sql = "select * from bq_brzdxx where ZYID00=" + inHospitalId + " and ZDLB00='" + type + "'";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                dt = ds.Tables[0];
            }
            catch (Exception ex)
            {
                //报异常信息
                SystemUtil.LogError(ex);
                //异常处理
                throw ex;
            }
            return dt;

        }
        /// <summary>
        /// 获取申请该份文件的状态
        /// </summary>
        /// <param name="WritId"></param>
        /// <returns></returns>

        public int GetStatebyApply(string WritId)
        {
            
            // -1 is returned when the document has no application row.
            int state = -1;
            try
            {
                //sql
                string strSql = "select SQDZT0 from ZS_BLCZSQ where WSID00=:WritId ORDER BY  SQDID0 desc";
                DbParameter[] paras = new DbParameter[1];
                paras[0] = new OracleParameter(":WritId", WritId == null ? "" : WritId);
                DataSet ds = OracleDataAccess.ExecuteDataSet(strSql, paras);
                DataTable dt = ds.Tables[0];

                if (dt.Rows.Count > 0)
                {
                    // Rows are ordered by SQDID0 descending, so the state comes from the
                    // application with the highest id. SQDZT0 must hold an integer string or
                    // int.Parse throws.
                    state = int.Parse(dt.Rows[0][0].ToString());
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex);
                throw ex;
            }
            return state;
        }
        /// <summary>
        /// 获取申请导出该份文件的状态
        /// </summary>
        /// <param name="WritId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>

        public int GetStatebyApplyForExport(string WritId,int UserId)
        {

            // Same lookup as GetStatebyApply, but on export applications in ZS_BLDCSQ and limited
            // to those filed by UserId (SQCZY0). It also returns -1 when none exists.
            int state = -1;
            try
            {
                //sql
                string strSql = "select SQDZT0 from ZS_BLDCSQ where WSID00=:WritId and SQCZY0="+UserId+" ORDER BY  SQDID0 desc";
                DbParameter[] paras = new DbParameter[1];
                paras[0] = new OracleParameter(":WritId", WritId == null ? "" : WritId);
                DataSet ds = OracleDataAccess.ExecuteDataSet(strSql, paras);
                DataTable dt = ds.Tables[0];

                if (dt.Rows.Count > 0)
                {
                    state = int.Parse(dt.Rows[0][0].ToString());
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex);
                throw ex;
            }
            return state;
        }




        /// <summary>
        /// 病历合并文件
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public MedicalRecordWritEntity GetMedicalRecordMerger(MedicalRecordWritEntity entry, MedicalRecordItemEntity itemCode)
        {
            MedicalRecordWritEntity temp = entry;
            try
            {
                // XMFL00 chooses the merge type and name. "1" and "2" map to type 1 or 2 and the
                // name "新生儿病程记录" plus that digit. "3" maps to type 3 and "术后首次病程记录". Anything else
                // maps to type 0 and "病程记录".
                string hbfs = "0";
                string hbwsmc = "病程记录";
                if (itemCode.XMFL00 == "1" || itemCode.XMFL00 == "2")
                {
                    hbfs = itemCode.XMFL00;
                    hbwsmc = "新生儿病程记录" + itemCode.XMFL00;
                }
                else if (itemCode.XMFL00 == "3")
                {
                    hbfs = itemCode.XMFL00;
                    hbwsmc = "术后首次病程记录";
                }
                else
                {
                    hbfs = "0";
                    hbwsmc = "病程记录";
                }

                // Looks up this stay's merge entry of the chosen type. Type 3 may have several
                // entries per stay, so it is narrowed further to the item's WSHBID.
                string sql = "select WSHBID,HBWJMC,HBWSMC from ZS_WSHBXX where ZYID00=" + entry.InHospitalId + " and WSHBLX=" + hbfs;
                DataSet dsMerger = null;
                if (hbfs == "3")
                {
                    // An empty WSHBID is replaced by "-1" on itemCode itself before the lookup, so
                    // the caller's item object sees the change.
                    if (itemCode.WSHBID == "")
                        itemCode.WSHBID = "-1";
                    sql += " and WSHBID=:WSHBID";
                    DbParameter[] findParas = new DbParameter[1];
                    findParas[0] = new OracleParameter(":WSHBID", itemCode.WSHBID);
                    dsMerger = OracleDataAccess.ExecuteDataSet(sql, findParas);
                }
                else
                {
                    dsMerger = OracleDataAccess.ExecuteDataSet(sql);
                }

                DataTable dtMerger = dsMerger.Tables[0];
                // An existing entry supplies WSHBID and the file name. Types 1 and 2 use the
                // computed name, and the other types take the stored HBWSMC.
                if (dtMerger.Rows.Count > 0)
                {
                    entry.WSHBID = dtMerger.Rows[0]["WSHBID"].ToString();
                    entry.WJMC00 = dtMerger.Rows[0]["HBWJMC"].ToString();
                    if (itemCode.XMFL00 == "1" || itemCode.XMFL00 == "2")
                    {
                        entry.HBWSMC = hbwsmc;
                    }
                    else
                    {
                        entry.HBWSMC = dtMerger.Rows[0]["HBWSMC"].ToString();
                    }
                }
                else
                {
                    // With no merge entry, checks for a non-deleted document of item '31' whose
                    // SFHBWS is '0'. The pattern has no wildcard, so it matches '31' exactly. If
                    // one exists, entry.SFHBWS is set to "0" and no new entry is created.
                    string strSql = "select WSHBID from ZS_BLWS00 where WSZT00<>'3' and BLXMBH like '31' and SFHBWS='0' and ZYID00=" + entry.InHospitalId + "";
                    DataSet ds = OracleDataAccess.ExecuteDataSet(strSql);

                    DataTable dt = ds.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        entry.SFHBWS = "0";
                    }
                    else
                    {
                        // A new merge id is drawn from the sequence SQ_ZS_WSHBXX_WSHBID.
                        int wshbid = CommonHandler.NextSequenceNumber("SQ_ZS_WSHBXX_WSHBID");
                        // The file name is the stay id, the new id, CreateDate and CreatorName in
                        // parentheses, with an .odt suffix. For example, stay 1001 and id 57 give
                        // a name starting "1001_57_".
                        entry.WJMC00 = entry.InHospitalId + "_" + wshbid + "_" + entry.CreateDate + "(" + entry.CreatorName + ").odt";
                        if (itemCode.XMFL00 == "3")
                        {
                            hbfs = itemCode.XMFL00;
                            // For type 3 the new id is appended to the name, so each
                            // post-operation merge gets a distinct HBWSMC, for example
                            // "术后首次病程记录57".
                            hbwsmc = "术后首次病程记录" + wshbid;
                        }

                        string sql2 = "INSERT INTO ZS_WSHBXX(WSHBID,ZYID00,HBWJMC,HBWSMC,WSHBLX) VALUES (:WSHBID,:ZYID00,:HBWJMC,:HBWSMC,:WSHBLX)";
                        DbParameter[] paras = new DbParameter[5];
                        paras[0] = new OracleParameter(":WSHBID", wshbid);
                        paras[1] = new OracleParameter(":ZYID00", entry.InHospitalId);
                        paras[2] = new OracleParameter(":HBWJMC", entry.WJMC00);
                        paras[3] = new OracleParameter(":HBWSMC", hbwsmc);
                        paras[4] = new OracleParameter(":WSHBLX", hbfs);

                        entry.WSHBID = wshbid.ToString();
                        entry.HBWSMC = hbwsmc;

                        // entry already holds the new WSHBID and HBWSMC before the insert runs. If
                        // the insert throws, the caught exception is logged and rethrown, and
                        // entry keeps those values.
                        OracleDataAccess.ExecuteNoneQuery(sql2, paras);
                    }
                }
            }

            catch (Exception ex)
            {
                SystemUtil.LogError(ex);
                throw ex;
            }
            // temp was assigned from entry at the start, and the method returns temp after the
            // merge fields have been set through entry.
            return temp;
        }
    }
}
