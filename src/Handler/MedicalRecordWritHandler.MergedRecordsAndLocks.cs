/*
 * Reads and writes the Oracle tables behind merged written records: merge entries in ZS_WSHBXX
 * joined to ZS_BLWS00, merged record lists, existence counts, per-machine open counts in
 * ZS_LJSTJ0, and the DQDKYS/DKIP00 holder columns on ZS_BLWS00. Every method builds SQL and runs
 * it through OracleDataAccess. Except for SelCountLinkKey and IsStartMergerRegion, each one logs
 * failures with SystemUtil.LogError and rethrows them. Shared state comes from SystemUtil: the
 * login user, the department, IPAddress, BeginDate and BeginTime. SelCountLinkKey chooses between
 * UpdateCountLinkKey and AddCountLinkKey, and AddRecordRemoveLog relies on
 * GetExistOpenMergerMedicalRecordByInpatient. UpdateWritCDAContent passes XML through a temporary
 * table: it saves the text, updates from that table, then removes the temporary row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Resident;
using System.Data.Common;
using System.Data;
using System.Data.OracleClient;
namespace Medical.Common.Handler
{
    /// <summary>
    /// 病历书写
    /// </summary>
    public partial class MedicalRecordWritHandler
    {
        /// <summary>
        /// 检查合并区域病历是否已经存在
        /// </summary>
        /// <param name="InHospitalId">病人id</param>
        /// <param name="itemCode">病历项目</param>
        /// <returns></returns>
        public string GetExistMedicalRecordMergerName(int InHospitalId, MedicalRecordItemEntity itemCode, out string wshbId)
        {
            // Both outputs start empty, so when no row matches, the caller gets an empty name and
            // an empty wshbId rather than null.
            wshbId = "";
            string mergerName = "";
            try
            {
                string wshblx = "0";
                // Only XMFL00 values "1", "2" and "3" are used as the merge type. Any other value,
                // including null or empty, queries type "0"; for example, XMFL00 "5" searches
                // wshblx '0'.
                if (itemCode.XMFL00 == "1" || itemCode.XMFL00 == "2" || itemCode.XMFL00 == "3")
                {
                    wshblx = itemCode.XMFL00;
                }
                else
                {
                    wshblx = "0";
                }
                // The join keeps only merge entries that still have at least one ZS_BLWS00 row for
                // this ZYID00 whose WSZT00 is not '3'.
                string sql = "select a.WSHBID,a.HBWJMC from ZS_WSHBXX a, zs_blws00 b where a.wshbid=b.wshbid and b.wszt00<>'3' and b.zyid00=:zyid00 and a.wshblx=:wshblx";
                List<DbParameter> parameters = new List<DbParameter>{
                   new OracleParameter(":zyid00",(object)InHospitalId),
                   new OracleParameter(":wshblx",(object)wshblx)
                };
                // Type "3" is further narrowed to the item's own WSHBID, so only that specific
                // merge entry can match.
                if (wshblx == "3")
                {
                    // An empty WSHBID is replaced with "-1" and written back onto the caller's
                    // item, so the entity is changed after the call. A null WSHBID is not replaced
                    // here and is sent as "" by the parameter below.
                    if (itemCode.WSHBID == "") itemCode.WSHBID = "-1";
                    sql += " and a.WSHBID=:wshbid";
                    parameters.Add(new OracleParameter(":wshbid", (object)itemCode.WSHBID ?? ""));
                }
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, parameters.ToArray());
                DataTable table = ds.Tables[0];
                // When several rows match, only the first one is used, and the SQL sets no ORDER
                // BY to decide which row that is.
                if (table.Rows.Count > 0)
                {
                    wshbId = table.Rows[0]["WSHBID"].ToString();
                    mergerName = table.Rows[0]["HBWJMC"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message and then rethrown to the caller.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return mergerName;
        }

        /// <summary>
        /// Lists every ZS_BLWS00 row of the patient with SFHBWS '1' and WSZT00 other than '3',
        /// across all merge types.
        /// </summary>
        public List<MedicalRecordWritEntity> GetMergerRecordWritListByInpatient(int ZYID00)
        {
            string sql = "";
            DataSet ds = null;

            List<MedicalRecordWritEntity> list = new List<MedicalRecordWritEntity>();
            try
            {
                //文书获取
                sql = "select WSID00,WSQYMC,PXRQ00,PXSJ00,WSHBID,ZHZBH0 from ZS_BLWS00 where  ZYID00= " + ZYID00.ToString() + " and WSZT00<>'3' and  SFHBWS='1' ORDER BY PXRQ00,substr(PXSJ00,1,5),CJSJ00";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                //取数据。
                MedicalRecordWritEntity entry;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    entry = new MedicalRecordWritEntity();
                    entry.WritId = Convert.ToInt32(row["WSID00"]);
                    entry.WSQYMC = row["WSQYMC"].ToString();
                    entry.PXRQ00=row["PXRQ00"].ToString();
                    entry.PXSJ00=row["PXSJ00"].ToString();
                    // Convert.ToInt32 throws on a DBNull ZHZBH0 or WSID00, so one such row makes
                    // the whole call fail through the catch below.
                    entry.FinalDoctorId = Convert.ToInt32(row["ZHZBH0"]);
                    entry.WSHBID = row["WSHBID"].ToString();
                    list.Add(entry);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// 根据类型获取病历书写
        /// </summary>
        /// <param name="ZYID00"></param>
        /// <returns></returns>
        public List<MedicalRecordWritEntity> GetMergerRecordWritListByInpatient(int ZYID00, MedicalRecordItemEntity item)
        {
            string sql = "";
            DataSet ds = null;

            List<MedicalRecordWritEntity> list = new List<MedicalRecordWritEntity>();
            try
            {
                //文书获取
                sql = "select WSID00,WSQYMC,PXRQ00,PXSJ00,WSHBID,ZHZBH0 from ZS_BLWS00 where  ZYID00= " + ZYID00.ToString() + " and WSZT00<>'3' and  SFHBWS='1' ";
                DbParameter[] parameters;
                // An empty XMFL00 becomes "0" and is stored back on the item. A null XMFL00 is
                // left null and goes through the else branch with an empty parameter.
                item.XMFL00 = item.XMFL00 == "" ? "0" : item.XMFL00;
                // Type "3" filters on the item's own WSHBID. Every other type takes all records
                // whose WSHBID belongs to any ZS_WSHBXX entry of that type.
                if (item.XMFL00 == "3")
                {
                    sql += " and wshbid=:wshbid";
                    // The assignment inside the expression both replaces an empty WSHBID with "0"
                    // and writes that value back onto the caller's item.
                    parameters = new DbParameter[] { new OracleParameter(":wshbid", (object)(item.WSHBID = item.WSHBID == "" ? "0" : item.WSHBID) ?? "") };
                }
                else
                {
                    sql += " and wshbid in (select wshbid from zs_wshbxx where wshblx=:wshblx)";
                    parameters = new DbParameter[] { new OracleParameter(":wshblx", (object)item.XMFL00 ?? "") };
                }
                // ORDER BY is appended after whichever filter was chosen, because it must come
                // last in the statement.
                sql += " ORDER BY PXRQ00,substr(PXSJ00,1,5),CJSJ00";
                ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                //取数据。
                MedicalRecordWritEntity entry;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    entry = new MedicalRecordWritEntity();
                    entry.WritId = Convert.ToInt32(row["WSID00"]);
                    entry.WSQYMC = row["WSQYMC"].ToString();
                    entry.PXRQ00 = row["PXRQ00"].ToString();
                    entry.PXSJ00 = row["PXSJ00"].ToString();
                    entry.FinalDoctorId = Convert.ToInt32(row["ZHZBH0"]);
                    entry.WSHBID = row["WSHBID"].ToString();
                    list.Add(entry);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Removes every ZS_WSHBXX merge entry of this ZYID00. The ZS_BLWS00 rows that point at
        /// those entries are not touched here.
        /// </summary>
        public void DeleteMergerRecordWritListByInpatient(int ZYID00)
        {

            string sql = "";
            try
            {
                sql = "delete from ZS_WSHBXX where  ZYID00= " + ZYID00.ToString() + " ";

                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// Same as the overload above, but limited to one WSHBID. A null wshbid is bound as "".
        /// </summary>
        public void DeleteMergerRecordWritListByInpatient(int ZYID00, string wshbid)
        {

            string sql = "";
            try
            {
                sql = "delete from ZS_WSHBXX where  ZYID00= " + ZYID00.ToString() + " and wshbid=:wshbid ";
                DbParameter[] parameters = { new OracleParameter(":wshbid", (object)wshbid ?? "") };

                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// 查询该病人的病历目录中是否存在病历记录
        /// </summary>
        /// <param name="ZYID00"></param>
        /// <returns></returns>
        public bool GetExistMedicalRecordByInpatient(int ZYID00)
        {
            string sql = "";
            DataSet ds = null;
            try
            {

                //文书获取
                sql = "select count(*) from zs_blws00 a,zs_blzcxm b where a.blxmbh = b.BLXZ00 and B.DYXS00='0'   and ZYID00= " + ZYID00.ToString() + " and WSZT00<>'3' and  SFHBWS='0' and blxz00 like '3%' ";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                // count(*) always returns exactly one row, so Rows[0] exists even when nothing
                // matches; in that case the count is 0 and the method returns false.
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return false;

        }

        /// <summary>
        /// 查询该病人的病历目录中是否存在病历记录
        /// </summary>
        /// <param name="ZYID00"></param>
        /// <returns></returns>
        public bool GetExistMedicalRecordByInpatient(int ZYID00, string SFHBWS)
        {
            string sql = "";
            DataSet ds = null;
            try
            {

                //文书获取
                sql = "select count(*) from zs_blws00 a,zs_blzcxm b where a.blxmbh = b.BLXZ00 and B.DYXS00='0'   and ZYID00= " + ZYID00.ToString() + " and WSZT00<>'3' and  SFHBWS=:SFHBWS and blxz00 like '3%' ";
                DbParameter[] parameters = { new OracleParameter(":SFHBWS", (object)SFHBWS ?? "") };

                ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return false;

        }

        /// <summary>
        /// The LIKE prefix is taken from the first character of blxz00. For example, "305" becomes
        /// '3%'. A null or empty blxz00 makes Substring throw before the query runs.
        /// </summary>
        public bool GetExistMedicalRecordByInpatient(int ZYID00, string SFHBWS, string blxz00)
        {
            string sql = "";
            DataSet ds = null;
            try
            {

                //文书获取
                sql = "select count(*) from zs_blws00 a,zs_blzcxm b where a.blxmbh = b.BLXZ00 and B.DYXS00='0'   and ZYID00= " + ZYID00.ToString() + " and WSZT00<>'3' and  SFHBWS=:SFHBWS and blxz00 like :blxz00 ";
                DbParameter[] parameters = {
                    new OracleParameter(":SFHBWS", (object)SFHBWS ?? ""),
                    new OracleParameter(":blxz00", (object)(blxz00.Substring(0, 1) + "%"))
                };

                ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return false;

        }

        /// <summary>
        /// 查询该病人的病历目录中是否存在病历记录
        /// </summary>
        /// <param name="ZYID00"></param>
        /// <returns></returns>
        public bool GetExistMergerMedicalRecordByInpatient(int ZYID00, int wsid00)
        {
            string sql = "";
            DataSet ds = null;
            try
            {

                //文书获取
                sql = "select count(*) from zs_blws00 a,zs_blzcxm b where a.blxmbh = b.BLXZ00 and B.DYXS00='0'   and ZYID00= " + ZYID00.ToString() + " and WSZT00<>'3' and  SFHBWS='1' and wsid00!=" + wsid00.ToString();

                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return false;

        }

        //检查是否已经有病历
        public bool GetExistMedicalRecordByWritId(int wsid00)
        {
            string sql = "";
            DataSet ds = null;
            try
            {

                //文书获取
                sql = "select count(*) from zs_blws00 a  where   WSZT00<>'3' and wsid00=" + wsid00.ToString();

                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return false;

        }

        /// <summary>
        /// 查询该病人的病历目录中是否存在合并病历记录
        /// </summary>
        /// <param name="ZYID00"></param>
        /// <returns></returns>
        public bool GetExistMergerMedicalRecordByInpatient(int ZYID00, int wsid00, string WSHBID)
        {
            string sql = "";
            DataSet ds = null;
            try
            {

                //文书获取
                sql = "select count(*) from zs_blws00 a,zs_blzcxm b where a.blxmbh = b.BLXZ00 and B.DYXS00='0'   and ZYID00= " + ZYID00.ToString() + " and WSZT00<>'3' and  SFHBWS='1' and WSHBID=:WSHBID and wsid00!=" + wsid00.ToString();
                DbParameter[] parameters = { new OracleParameter(":WSHBID", (object)WSHBID ?? "") };

                ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString()) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return false;

        }

        /// <summary>
        /// 判断是否启用合并病历区域
        /// </summary>
        /// <returns></returns>
        public bool IsStartMergerRegion()
        {
            // Reads system parameter ZS_SFKQWSHBQY, and only the exact string "Y" enables the
            // feature. "y", empty or any other value returns false.
            string value = SystemUtil.GetSystemParameter("ZS_SFKQWSHBQY");
            if (value == "Y")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Keys the count on this record id plus the local IP and host name. An existing row is
        /// closed with state "1"; otherwise a new open row is inserted.
        /// </summary>
        public void SelCountLinkKey(int wsid)
        {
            try
            {
                string ip = OtherTool.GetIPAddress();
                string hostName = OtherTool.GetHostName();
                string sql = "select * from  ZS_LJSTJ0 WHERE WSID00=" + wsid + " AND IP0000=:IP0000 and zjmc00=:ZJMC00";
                DbParameter[] parameters = {
                    new OracleParameter(":IP0000", (object)ip ?? ""),
                    new OracleParameter(":ZJMC00", (object)hostName ?? "")
                };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    UpdateCountLinkKey(wsid, ip, hostName, "1");
                }
                else
                {
                    AddCountLinkKey(wsid, ip, hostName);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including in the lookup itself, is replaced by a new exception with
                // a fixed message and is not logged here. Update and Add log their own errors
                // before those errors reach this point.
                throw new Exception("连接数统计出错");
            }
        }

        /// <summary>
        /// Inserts an open row with TJZT00 "1", the current department and user from SystemUtil,
        /// and the open date as yyyyMMdd and the time as HH:mm:ss (for example "14:05:09").
        /// </summary>
        public void AddCountLinkKey(int wsid, string ip, string hostName)
        {
            try
            {
                //执行插入
                string sql = "insert into ZS_LJSTJ0(WSID00,IP0000,KSBH00,KSMC00,YSBH00,YSMC00,TJZT00,ZJMC00,DKRQ00,DKSJ00)"
                      + "values(:WSID00,:IP0000,:KSBH00,:KSMC00,:YSBH00,:YSMC00,:TJZT00,:ZJMC00,:DKRQ00,:DKSJ00)";
                DbParameter[] parameters ={
                                             new OracleParameter(":WSID00",(object)wsid),
                                              new OracleParameter(":IP0000",(object)ip),
                                              new OracleParameter(":KSBH00",(object)SystemUtil.CurrentDeptRight.DeptId),
                                              new OracleParameter(":KSMC00",(object)SystemUtil.CurrentDeptRight.DeptName),
                                              new OracleParameter(":YSBH00",(object)SystemUtil.LoginUser.UserId),
                                              new OracleParameter(":YSMC00",(object)SystemUtil.LoginUser.UserName),
                                              new OracleParameter(":TJZT00",(object)"1"),
                                              new OracleParameter(":ZJMC00",(object)hostName),
                                              new OracleParameter(":DKRQ00",(object)DateTime.Now.ToString("yyyyMMdd")),
                                              new OracleParameter(":DKSJ00",(object)DateTime.Now.ToString("HH:mm:ss")),
                };
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Sets the given state and stamps GBRQ00/GBSJ00 with the current date and time. Every row
        /// matching the record id, IP and host name is updated, so duplicates are all changed
        /// together.
        /// </summary>
        public void UpdateCountLinkKey(int wsid, string ip, string hostName, string state)
        {
            try
            {
                //执行更新
                string sql = "UPDATE ZS_LJSTJ0 SET TJZT00=:TJZT00,GBRQ00=:GBRQ00,GBSJ00=:GBSJ00 WHERE WSID00=" + wsid + " AND IP0000=:IP0000 and zjmc00=:ZJMC00";

                DbParameter[] parameters ={
                                                  new OracleParameter(":TJZT00",(object)state),
                                                  new OracleParameter(":GBRQ00",(object)DateTime.Now.ToString("yyyyMMdd")),
                                                  new OracleParameter(":GBSJ00",(object)DateTime.Now.ToString("HH:mm:ss")),
                                                  new OracleParameter(":IP0000",(object)ip ?? ""),
                                                  new OracleParameter(":ZJMC00",(object)hostName ?? ""),
                                         };
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        //修改病历锁定
        public void UpdateLockMedicalRecord(int userId, int InHospitalId, string itemCode, int writid)
        {
            try
            {
                // Passing userId 0 also blanks the IP, so that call writes DQDKYS 0 and DKIP00 ""
                // and clears the holder columns.
                string ip = SystemUtil.IPAddress;
                if (userId == 0)
                {
                    ip = "";
                }
                //查询书写项目是否是单一项目
                List<MedicalRecordItemEntity> list = new List<MedicalRecordItemEntity>();
                // Only the first returned item is consulted. If the lookup for itemCode returns
                // nothing, the method returns without updating anything.
                list = GetMedicalRecordItemList(itemCode);
                if (!(list.Count > 0))
                {
                    return;
                }
                // When ZS_SFQCWSZY is "Y" (the default is "N"), only the single record writid is
                // marked, whatever its page setting.
                if (SystemUtil.GetSystemParameter("ZS_SFQCWSZY", "N") == "Y")
                {
                    // JSRQ00/JSSJ00 take SystemUtil.BeginDate and BeginTime, not the current
                    // clock.
                    string sql = "UPDATE ZS_BLWS00 SET DQDKYS=:DQDKYS,DKIP00=:DKIP00,JSRQ00='" + SystemUtil.BeginDate + "',JSSJ00='" + SystemUtil.BeginTime + "' WHERE WSID00=" + writid + " and WSZT00<>'3' ";

                    DbParameter[] parameters ={                               
                            new OracleParameter(":DQDKYS",(object)userId),
                            new OracleParameter(":DKIP00",(object)ip),
                        
                    };
                    OracleDataAccess.ExecuteNoneQuery(sql, parameters);

                }
                else
                {
                    // With IsSinglePage "0", every merged record of the patient whose BLXMBH
                    // shares the first character of itemCode is marked at once. For example,
                    // itemCode "302" updates all rows that match '3%'. Any other value marks only
                    // writid.
                    if (list[0].IsSinglePage == "0")
                    {
                        //修改锁定状态
                        string sql = "UPDATE ZS_BLWS00 SET DQDKYS=:DQDKYS,DKIP00=:DKIP00,JSRQ00='" + SystemUtil.BeginDate + "',JSSJ00='" + SystemUtil.BeginTime + "'"
                          + " WHERE ZYID00=:InHospitalId and WSZT00<>'3' and  BLXMBH like :BLXMBH and SFHBWS='1'";

                        // itemCode.Substring(0, 1) throws on an empty itemCode, so this branch
                        // needs at least one character.
                        DbParameter[] parameters ={                               
                            new OracleParameter(":DQDKYS",(object)userId),
                            new OracleParameter(":InHospitalId",(object)InHospitalId),
                            new OracleParameter(":DKIP00",(object)ip),
                            new OracleParameter(":BLXMBH",(object)(itemCode.Substring(0, 1) + "%"))};
                        OracleDataAccess.ExecuteNoneQuery(sql, parameters);
                    }
                    else
                    {
                        //修改锁定状态
                        string sql = "UPDATE ZS_BLWS00 SET DQDKYS=:DQDKYS,DKIP00=:DKIP00,JSRQ00='" + SystemUtil.BeginDate + "',JSSJ00='" + SystemUtil.BeginTime + "' WHERE WSID00=" + writid + " and WSZT00<>'3' ";

                        DbParameter[] parameters ={                               
                            new OracleParameter(":DQDKYS",(object)userId),
                            new OracleParameter(":DKIP00",(object)ip),
                        
                        };
                        OracleDataAccess.ExecuteNoneQuery(sql, parameters);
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
        /// 获取已被打开的病历类别的病历书写目录
        /// </summary>
        /// <param name="ZYID00">病人id</param>
        /// <param name="itemCode">病历项目编号</param>
        /// <returns></returns>
        public MedicalRecordWritEntity GetExistOpenMergerMedicalRecordByInpatient(int ZYID00, string itemCode)
        {
            string sql = "";
            MedicalRecordWritEntity entity = new MedicalRecordWritEntity();
            List<MedicalRecordItemEntity> list = new List<MedicalRecordItemEntity>();
            DataSet ds = null;
            try
            {

                //查询书写项目是否是单一项目
                list = GetMedicalRecordItemList(itemCode);
                // null means "no conflict to report" in two cases: when the item lookup is empty,
                // or when the item is single-page (IsSinglePage "1").
                if (!(list.Count > 0))
                {
                    return null;
                }
                if (list[0].IsSinglePage == "1") return null;
                //获取该病人已被打开的病历书写目录                

                sql = "select DQDKYS,DKIP00 from zs_blws00 where   ZYID00= " + ZYID00.ToString() + " and WSZT00<>'3' and  BLXMBH like :BLXMBH and SFHBWS='1' and ((DQDKYS!=" + SystemUtil.LoginUser.UserId.ToString() + " and DQDKYS!=0)  or (DQDKYS=" + SystemUtil.LoginUser.UserId.ToString() + " and DKIP00!=:DKIP00))  ORDER BY DQDKYS DESC";
                DbParameter[] parameters = {
                    new OracleParameter(":BLXMBH", (object)(itemCode.Substring(0, 1) + "%")),
                    new OracleParameter(":DKIP00", (object)SystemUtil.IPAddress ?? "")
                };
                // Sorting by DQDKYS DESC makes the first row belong to the highest holder id
                // whenever several rows match.
                ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only DQDKYS and DKIP00 are filled; every other field of the returned entity
                    // keeps its default.
                    entity.DQDKYS = int.Parse(ds.Tables[0].Rows[0]["DQDKYS"].ToString());
                    entity.DKIP00 = ds.Tables[0].Rows[0]["DKIP00"].ToString();
                }
                else
                {
                    entity = null;
                }



            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// 添加退出病历的日志
        /// </summary>
        /// <param name="writEntry"></param>
        public void AddRecordRemoveLog(MedicalRecordWritEntity writEntry)
        {
            try
            {

                MedicalRecordWritEntity itemEntity = new MedicalRecordWritEntity();
                //判断是否是合并病历
                if (writEntry.SFHBWS == "0")
                {
                    itemEntity = writEntry;
                }
                else
                {
                    itemEntity = GetExistOpenMergerMedicalRecordByInpatient(writEntry.InHospitalId, writEntry.ItemCode);
                }
                if (itemEntity != null)
                {
                    // Before logging, ZHZBH0/ZHZXM0 of this record are reset to the creator
                    // columns CJYSBH/CJYSXM.
                    OracleDataAccess.ExecuteNoneQuery("UPDATE ZS_BLWS00 SET ZHZBH0=CJYSBH,ZHZXM0=CJYSXM  WHERE WSID00=" + writEntry.WritId + "");
                    // The log row id comes from the named sequence, so each call inserts one new
                    // ZS_BLJCRZ row.
                    int id = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_BLJCRZ_ID0000");
                    string sql = "insert into ZS_BLJCRZ(ID0000,WSID00,DQSYR0,DQSYIP,JCRQ00,JCSJ00,JCR000,JCIP00)"
                                + "values(:ID0000,:WSID00,:DQSYR0,:DQSYIP,:JCRQ00,:JCSJ00,:JCR000,:JCIP00)";
                    // DQDKYS is set to 0 whatever it held, so DQSYR0 is always logged as 0. When
                    // SFHBWS is "0", this also changes the caller's writEntry, because itemEntity
                    // is the same object.
                    if (itemEntity.DQDKYS != 0)
                    {
                        itemEntity.DQDKYS = 0;
                    }
                    // A null DKIP00 is replaced with "" on the entity before it is bound as
                    // DQSYIP.
                    if (itemEntity.DKIP00 == null)
                    {
                        itemEntity.DKIP00 = "";
                    }
                    // The exit is stamped with the current user and IP from SystemUtil, plus the
                    // date as yyyyMMdd and the time as HH:mm:ss.
                    DbParameter[] parameters =
                    {
                        new OracleParameter(":ID0000", id),
                        new OracleParameter(":WSID00", writEntry.WritId),
                        new OracleParameter(":DQSYR0", itemEntity.DQDKYS),
                        new OracleParameter(":DQSYIP", itemEntity.DKIP00),
                        new OracleParameter(":JCRQ00", DateTime.Now.ToString("yyyyMMdd")),
                        new OracleParameter(":JCSJ00", DateTime.Now.ToString("HH:mm:ss")),
                        new OracleParameter(":JCR000", SystemUtil.LoginUser.UserId),
                        new OracleParameter(":JCIP00", SystemUtil.IPAddress)

                          };
                    OracleDataAccess.ExecuteNoneQuery(sql, parameters);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }


        }

        /// <summary>
        /// 根据区域名获取病历书写
        /// </summary>
        /// <param name="regionName"></param>
        /// <returns></returns>
        public MedicalRecordWritEntity GetMedicalRecordWritByRegionName(int inhospitalId, string regionName)
        {
            string sql = "";
            DataSet ds = null;
            // The method returns a new entity even when no row matches, with its fields left at
            // their defaults, so callers cannot rely on null to detect "not found".
            MedicalRecordWritEntity entity = new MedicalRecordWritEntity();
            try
            {
                // Filters only on ZYID00 and WSQYMC, with no WSZT00 condition, so rows whose
                // WSZT00 is '3' can be returned. When several rows match, only the first is used,
                // and no ORDER BY decides which.
                sql = "select ZYID00,WSID00,WSMC00,BLXMBH from ZS_BLWS00 where ZYID00=" + inhospitalId + " and WSQYMC=:WSQYMC";
                DbParameter[] parameters = { new OracleParameter(":WSQYMC", (object)regionName ?? "") };
                ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.WritId = Convert.ToInt32(row["WSID00"]);
                    entity.WritName = Convert.ToString(row["WSMC00"]);
                    entity.ItemCode = Convert.ToString(row["BLXMBH"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// 保存病历记录
        /// </summary>
        /// <param name="writ"></param>
        public void UpdateWritCDAContent(MedicalRecordWritEntity writ)
        {
            try
            {
                string strCDA = writ.CDAContent;
                string strhtml = writ.CDAHtmlContent;
                int tempCdaId = 0;
                StringBuilder sqlsb = null;
                DbParameter[] param = null;
                if (!string.IsNullOrEmpty(strCDA))
                {
                    // The XML text is stored in the temporary table by SaveXmlDocTemp, and the
                    // returned id lets the UPDATE build an XMLTYPE from ZS_XMLLSB.NR0000 in the
                    // database.
                    tempCdaId = CommonHandler.SaveXmlDocTemp(strCDA);                 
                    sqlsb = new StringBuilder("update ZS_BLWS00 set CDA000=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId2)) " +
                        "where WSID00=:WritId");
                    param = new DbParameter[2];                    
                    param[0] = new OracleParameter(":WritId", writ.WritId);
                    param[1] = new OracleParameter(":TempId2", tempCdaId);

                    OracleDataAccess.ExecuteNoneQuery(sqlsb.ToString(), param);
                }
                // RemoveXmlDocTemp runs even when nothing was saved, and in that case it is called
                // with id 0.
                CommonHandler.RemoveXmlDocTemp(tempCdaId);
                string strXml = writ.XMLNR0;
                int tempXmlId = 0;
                // XMLNR0 follows the same save, update and remove steps. A null or empty string
                // leaves that column unchanged, as with CDA000 above.
                if (!string.IsNullOrEmpty(strXml))
                {
                    tempXmlId = CommonHandler.SaveXmlDocTemp(strXml);
                    sqlsb = new StringBuilder("update ZS_BLWS00 set XMLNR0=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) " +
                        "where WSID00=:WritId");
                    param = new DbParameter[2];
                  
                    param[0] = new OracleParameter(":WritId", writ.WritId);
                    param[1] = new OracleParameter(":TempId", tempXmlId);
                    // The two columns are written by separate statements, so the CDA000 update has
                    // already run before this one.
                    OracleDataAccess.ExecuteNoneQuery(sqlsb.ToString(), param);
                }
                CommonHandler.RemoveXmlDocTemp(tempXmlId);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Returns all rows of ZS_BLZCFL with these five columns, with no filter and no ordering.
        /// </summary>
        public DataTable GetZS_BLZCFL()
        {
            DataTable dtRst = null;
            try
            {
                // Only flid00, flbh00, flmc00, plxh00 and sfyx00 are selected, so callers must
                // read only these columns from the returned table.
                string sql = "  select flid00, flbh00, flmc00, plxh00 ,sfyx00  from ZS_BLZCFL";                
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                dtRst = ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dtRst;

        }

        public string GetLastSaveDate(MedicalRecordItemEntity item,int zyid00)
        {
            string rst = "";
            try
            {

                // The maximum is taken over the concatenated ZHRQ00||ZHSJ00 strings, so the result
                // compares as text across merged records of this patient whose WSZT00 is not '3'.
                string sql = "select max(ZHRQ00||ZHSJ00) from zs_blws00 where WSZT00<>'3'  and SFHBWS='1' and zyid00="+zyid00;
                DbParameter[] parameters;
                // A null or empty XMFL00 becomes "0", and a null WSHBID becomes "0". An empty
                // WSHBID stays empty here, unlike in the list overload. Both values are written
                // back onto the item.
                item.XMFL00 = item.XMFL00 == "" || item.XMFL00 == null ? "0" : item.XMFL00;
                item.WSHBID = item.WSHBID == null ? "0" : item.WSHBID;
                // Type "3" limits the search to the item's own WSHBID, and other types take every
                // merge entry of that type, as in the typed list method.
                if (item.XMFL00 == "3")
                {
                    sql += " and WSHBID=:WSHBID";
                    parameters = new DbParameter[] { new OracleParameter(":WSHBID", (object)item.WSHBID) };
                }
                else
                {
                    sql += " and wshbid in (select wshbid from zs_wshbxx where wshblx=:wshblx)";
                    parameters = new DbParameter[] { new OracleParameter(":wshblx", (object)item.XMFL00) };
                }
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, parameters);
                // An aggregate always returns one row. When nothing matches, the value is DBNull,
                // whose ToString gives "", so the method returns "".
                if (ds.Tables[0].Rows.Count > 0)
                {
                    rst = ds.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return rst;
        }

        /// <summary>
        /// 检查是否存在转入转院病人。
        /// </summary>
        /// <returns></returns>
        public bool CheckZrzybr(int zyid00)
        {
            DataTable dtRst = null;
            try
            {                 
                // True when ZY_BRXXB0 holds a row for this ZYID00 whose ZRZYBZ is '1' or '2'.
                string sql = "  select ZRZYBZ  from ZY_BRXXB0 where ZRZYBZ in('1','2') and  ZYID00=" + zyid00;
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                dtRst = ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // dtRst stays null only if the query threw, and that exception is rethrown first, so
            // in practice the result depends on the row count.
            if (dtRst != null && dtRst.Rows.Count > 0) return true; else return false;  

        }


        /// <summary>
        /// 检查是否符合提醒转入转院病人病程时间
        /// </summary>
        /// <returns></returns>
        public bool remindZrzybr(int zyid00)
        {
            DataTable dtRst = null;
            try
            {
                // Finds ZS_BLWS00 rows whose CJRQ00||CJSJ00 sorts below the RYRQ00||RYSJ00 of the
                // ZS_BLXX01 row for the same ZYID00. The comparison is on concatenated strings,
                // not on dates.
                string sql = "  select a.cjrq00||a.cjsj00,b.ryrq00||b.rysj00  "
+ " from zs_blws00 a,zs_blxx01 b where a.zyid00=b.zyid00"
+ " and a.cjrq00||a.cjsj00<b.ryrq00||b.rysj00 "
+ " and b.zyid00= " + zyid00;
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                dtRst = ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // Any single such row is enough to return true.
            if (dtRst != null && dtRst.Rows.Count > 0) return true; else return false;

        }

        public void remindZrzybrUpdate(int zyid00)
        {
            try
            {
                //如果病程时间小于入院时间，时间改为。入院时间
                string sql = "update zs_blws00 a  "
    + " set (cjrq00, cjsj00) =(select b.ryrq00, b.rysj00 from zs_blxx01 b where a.zyid00 = b.zyid00)"
    + " where  exists (select 1 from zs_blxx01 b "
    + "  where a.zyid00 = b.zyid00"
    + "  and b.zyid00 = " + zyid00
    + "    and a.cjrq00 || a.cjsj00 < b.ryrq00 || b.rysj00)"
    + " and a.ZYID00=" + zyid00+" ";
                // The SET subquery must return a single row, so more than one ZS_BLXX01 row for
                // this ZYID00 makes Oracle reject the update. The catch then logs that error and
                // rethrows it.
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


    }
}
