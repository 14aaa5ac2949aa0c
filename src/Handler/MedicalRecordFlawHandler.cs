/*
 * Reads, records and generates quality-control flaws for inpatient medical records, and keeps the
 * table of quality-control items. The three list readers query VW_ZS_BLQX00 by patient, doctor
 * group or department, filtered by document status and item type, and map each row into a
 * MedicalRecordFlawEntity. The two check routines examine diagnosis, front-page, document, order
 * and surgery tables, build flaw entities with Type "2", and store them through AddFlawList, which
 * numbers SortId and calls AddFlaw for each entity. The remove methods delete stored flaws by
 * document or by admission id and type. The flaw methods log failures through SystemUtil.LogError
 * and rethrow them, while the quality-control item methods let exceptions propagate without
 * logging.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Medical.Entity.Resident;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Entity.Common;
using Medical.Common.Util;
using Medical.Common.Data;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Holds no state besides hospitalNum, so an instance can be created per call; the check
    /// routines also create their own writ and inpatient handlers on each call.
    /// </summary>
    public class MedicalRecordFlawHandler
    {
        /// <summary>
        /// Stays "0" when the system parameters have no ZS_YYBH00 entry.
        /// </summary>
        private string hospitalNum = "0";

        public MedicalRecordFlawHandler()
        {
            // The parameter is read once, at construction, so a later change to
            // SystemUtil.SystemParameters does not reach an instance that already exists.
            if (SystemUtil.SystemParameters.ContainsKey("ZS_YYBH00"))
            {
                hospitalNum = SystemUtil.SystemParameters["ZS_YYBH00"];
            }
        }

        #region 私有方法

        /// <summary>
        /// 通过数据库获取对象属性
        /// </summary>
        private string GetValueByName(string name, int id)
        {
            // Maps a fixed set of names to a single-column query on the given admission id and
            // returns the column values of all rows as one string. A name outside the switch
            // leaves strSql empty and returns "" without touching the database.
            string value = "", strSql = "";
            System.Data.DataSet ds = null;

            switch (name)
            {
                case "病人.性别":
                    strSql = "select XB0000 from zy_brxxb0 where ZYID00=" + id;
                    break;
                case "病人.年龄":
                    strSql = "select CSRQ00 from zy_brxxb0 where ZYID00=" + id;
                    break;
                case "病人.诊断":
                    strSql = "select ZDMC00 from BQ_BRZDXX where ZYID00=" + id;
                    break;
            }

            // Guard for names not handled by the switch; an empty query string is never sent to
            // the database.
            if (strSql == "")
            {
                return "";
            }

            try
            {
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    // Values are appended with no separator, so two diagnosis rows "A" and "B"
                    // give "AB"; for sex and age a single row is expected and its value is used as
                    // is.
                    value += Convert.ToString(dr[0]);
                }

                #region 名称翻译
                if (name == "病人.年龄")
                {
                    // The birth date string is parsed by CommonHandler.GetDateTime with an empty
                    // time part, and the resulting date then replaces value with the age in whole
                    // years.
                    DateTime birthday = CommonHandler.GetDateTime(value, "");
                    // Age counts completed years: one less than the calendar-year difference
                    // until this year's birthday has passed.
                    int age = DateTime.Now.Year - birthday.Year;
                    // For example, someone born in June and checked in March of a year 24 calendar
                    // years later gets 24 first; the June birthday of this year is still ahead, so
                    // the age becomes 23.
                    if (DateTime.Now.Date < birthday.Date.AddYears(age)) age--;
                    value = Convert.ToString(age);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so the caller still sees the failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return value;
        }
        #endregion

        #region 缺陷检查
        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="containNotSubmit"></param>
        /// <returns></returns>
        public List<MedicalRecordFlawEntity> GetWritFlawListByPatient(int inHospitalId, bool containNotSubmit, List<string> itemTypeList)
        {
            // Lists the flaws of one admission. The SQL text is built in sb, with item-type values
            // passed as bind parameters collected in paramList, and each result row becomes one
            // MedicalRecordFlawEntity.
            StringBuilder sb = new StringBuilder();
            System.Data.DataSet ds = null;
            List<MedicalRecordFlawEntity> flawList = null;
            List<DbParameter> paramList = new List<DbParameter>();

            try
            {
                // The inner join adds the item name from ZS_ZKXM00 as ZKXMMC, and it drops any
                // flaw whose XMBH00 has no matching row in ZS_ZKXM00.
                sb.Append("select a.*,b.XMMC00 ZKXMMC from VW_ZS_BLQX00 a inner join ZS_ZKXM00 b on a.XMBH00=b.XMBH00 where a.ZYID00=").Append(inHospitalId);
                // With containNotSubmit true, rows pass when WSID00 is 0 or WSZT00 is anything but
                // '3'; with it false, only status '2' passes. Rows with WSID00 = 0 pass in both
                // cases, which covers flaws stored without a document id.
                if (containNotSubmit)
                {
                    sb.Append(" and (WSID00=0 or WSZT00<>'3')");
                }
                else
                {
                    sb.Append(" and (WSID00=0 or WSZT00='2')");
                }
                // An entry "0" means no type restriction: it is removed from the list, and a
                // filter is added only if other entries remain. For example, ["0","1"] filters on
                // "1" alone, while ["0"] adds no filter. The caller's list is changed in place.
                if (itemTypeList != null && itemTypeList.Count > 0)
                {
                    // Walking from the end means RemoveAt never shifts an entry that has not been
                    // looked at yet.
                    for (int i = itemTypeList.Count - 1; i >= 0; i--)
                    {
                        if (itemTypeList[i] == "0") itemTypeList.RemoveAt(i);
                    }
                    if (itemTypeList.Count > 0)
                    {
                        sb.Append(" and (");
                        for (int i = 0; i < itemTypeList.Count; i++)
                        {
                            if (i > 0) sb.Append(" or");
                            // Each type becomes a substring match OR'd with the others, so
                            // ["1","3"] keeps rows whose XMLX00 contains "1" or contains "3". The
                            // placeholder :XMLXi and the parameter added on the next line share
                            // the same index, which keeps them paired.
                            sb.Append(" a.XMLX00 like '%'||:XMLX").Append(i).Append("||'%'");
                            paramList.Add(new OracleParameter(":XMLX" + i, itemTypeList[i]));
                        }
                        sb.Append(")");
                    }
                }
                // Sorted by item code and then by the stored sort id, the same order in which
                // AddFlawList numbers flaws.
                sb.Append(" order by a.XMBH00,a.PXID00");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paramList.ToArray());
                flawList = new List<MedicalRecordFlawEntity>();
                // Convert.ToString turns a DBNull into "", but Convert.ToInt32 and
                // Convert.ToDecimal throw on DBNull. A NULL in WSID00, BMBH00, YSZBH0 or KF0000
                // therefore ends the whole call through the catch below.
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalRecordFlawEntity flawEntity = new MedicalRecordFlawEntity();
                    flawEntity.CaseId = Convert.ToString(dr["MRN000"]).Trim();    //病历号
                    flawEntity.WritId = Convert.ToInt32(dr["WSID00"]);
                    flawEntity.WritName = Convert.ToString(dr["WSMC00"]).Trim();
                    flawEntity.WritCreateDate = Convert.ToString(dr["WSCJRQ"]);
                    flawEntity.WritCreateTime = Convert.ToString(dr["WSCJSJ"]);
                    flawEntity.WritSubmitDate = Convert.ToString(dr["WSTJRQ"]);
                    flawEntity.WritSubmitTime = Convert.ToString(dr["WSTJSJ"]);
                    // Of the three list readers, only this one passes the content through
                    // ChangeYToKStr; the group and department lists return the stored text
                    // unchanged.
                    flawEntity.Content = ChangeYToKStr(Convert.ToString(dr["NR0000"]).Trim());
                    flawEntity.Type = Convert.ToString(dr["LX0000"]);
                    flawEntity.OperateDate = Convert.ToString(dr["CZRQ00"]).Trim();
                    flawEntity.OperateTime = Convert.ToString(dr["CZSJ00"]).Trim();
                    // Taken from the argument rather than from the row, since the query already
                    // limits the rows to this admission.
                    flawEntity.InHospitalId = inHospitalId;
                    flawEntity.PatientName = Convert.ToString(dr["XM0000"]).Trim();
                    flawEntity.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    flawEntity.DeptId = Convert.ToInt32(dr["BMBH00"]);
                    flawEntity.DeptName = Convert.ToString(dr["BMMC00"]);
                    flawEntity.GroupId = Convert.ToInt32(dr["YSZBH0"]);
                    flawEntity.GroupName = Convert.ToString(dr["YSZMC0"]);
                    flawEntity.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    flawEntity.ItemName = Convert.ToString(dr["BLXMMC"]).Trim();
                    flawEntity.ItemType = Convert.ToString(dr["XMLX00"]).Trim();
                    flawEntity.Minus = Convert.ToDecimal(dr["KF0000"]);
                    flawEntity.MinusStandard = Convert.ToString(dr["KFBZ00"]);
                    // These five columns may be NULL in the view, so each is assigned only when
                    // present; otherwise the entity keeps its own default.
                    if (dr["ZRKSBH"] != DBNull.Value) flawEntity.DutyDeptId = Convert.ToInt32(dr["ZRKSBH"]);
                    if (dr["ZRKSMC"] != DBNull.Value) flawEntity.DutyDeptName = Convert.ToString(dr["ZRKSMC"]);
                    if (dr["ZRYSZB"] != DBNull.Value) flawEntity.DutyDoctorGroupId = Convert.ToInt32(dr["ZRYSZB"]);
                    if (dr["ZRYSZM"] != DBNull.Value) flawEntity.DutyDoctorGroupName = Convert.ToString(dr["ZRYSZM"]);
                    if (dr["TSXX00"] != DBNull.Value) flawEntity.Tip = Convert.ToString(dr["TSXX00"]);
                    flawEntity.InDate = Convert.ToString(dr["RYRQ00"]);
                    flawEntity.InTime = Convert.ToString(dr["RYSJ00"]);
                    flawEntity.OutDate = Convert.ToString(dr["CYDJRQ"]);
                    flawEntity.OutTime = Convert.ToString(dr["CYDJSJ"]);
                    flawEntity.StartDate = Convert.ToString(dr["JSQSRQ"]);
                    flawEntity.StartTime = Convert.ToString(dr["JSQSSJ"]);
                    flawEntity.EndDate = Convert.ToString(dr["JSJSRQ"]);
                    flawEntity.EndTime = Convert.ToString(dr["JSJSSJ"]);
                    flawEntity.ZRYSXM = Convert.ToString(dr["ZRYSXM"]);
                    flawEntity.ZZYSXM = Convert.ToString(dr["ZZYSXM"]);
                    flawEntity.InHospitalNumber = Convert.ToString(dr["ZYH000"]);
                    // The view is checked for ZGYSBH at run time, so the duty doctor fields are
                    // filled only when that column exists; ZGYSXM is read under the same check.
                    if (ds.Tables[0].Columns.Contains("ZGYSBH"))
                    {
                        flawEntity.DutyDoctorId = Convert.ToInt32(dr["ZGYSBH"]);
                        flawEntity.DutyDoctorName = Convert.ToString(dr["ZGYSXM"]);
                    }
                    flawList.Add(flawEntity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return flawList;

        }
        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="containNotSubmit"></param>
        /// <returns></returns>
        public List<MedicalRecordFlawEntity> GetWritFlawListByGroup(int groupId, bool containNotSubmit, List<string> itemTypeList)
        {
            // Same pattern as the by-patient list, but it selects the whole view by doctor group
            // YSZBH0, with no join, and maps fewer columns (no case number, department or
            // admission dates).
            StringBuilder sb = new StringBuilder();
            System.Data.DataSet ds = null;
            List<MedicalRecordFlawEntity> flawList = null;
            List<DbParameter> paramList = new List<DbParameter>();

            try
            {
                // The status and item-type filters that follow match the by-patient query word for
                // word, except that column names carry no table alias.
                sb.Append("select * from VW_ZS_BLQX00 where YSZBH0=").Append(groupId);
                if (containNotSubmit)
                {
                    sb.Append(" and (WSID00=0 or WSZT00<>'3')");
                }
                else
                {
                    sb.Append(" and (WSID00=0 or WSZT00='2')");
                }
                if (itemTypeList != null && itemTypeList.Count > 0)
                {
                    // As in the by-patient list, "0" entries are removed from the caller's list,
                    // walking backwards.
                    for (int i = itemTypeList.Count - 1; i >= 0; i--)
                    {
                        if (itemTypeList[i] == "0") itemTypeList.RemoveAt(i);
                    }
                    if (itemTypeList.Count > 0)
                    {
                        sb.Append(" and (");
                        for (int i = 0; i < itemTypeList.Count; i++)
                        {
                            if (i > 0) sb.Append(" or");
                            sb.Append(" XMLX00 like '%'||:XMLX").Append(i).Append("||'%'");
                            paramList.Add(new OracleParameter(":XMLX" + i, itemTypeList[i]));
                        }
                        sb.Append(")");
                    }
                }
                // Ordered by admission, then document, then item, so the flaws of one patient and
                // one document come out together.
                sb.Append(" order by ZYID00,WSID00,XMBH00");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paramList.ToArray());
                flawList = new List<MedicalRecordFlawEntity>();
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalRecordFlawEntity flawEntity = new MedicalRecordFlawEntity();
                    flawEntity.WritId = Convert.ToInt32(dr["WSID00"]);
                    flawEntity.WritName = Convert.ToString(dr["WSMC00"]).Trim();
                    flawEntity.WritCreateDate = Convert.ToString(dr["WSCJRQ"]);
                    flawEntity.WritCreateTime = Convert.ToString(dr["WSCJSJ"]);
                    flawEntity.WritSubmitDate = Convert.ToString(dr["WSTJRQ"]);
                    flawEntity.WritSubmitTime = Convert.ToString(dr["WSTJSJ"]);
                    flawEntity.Content = Convert.ToString(dr["NR0000"]).Trim();
                    flawEntity.Type = Convert.ToString(dr["LX0000"]);
                    flawEntity.OperateDate = Convert.ToString(dr["CZRQ00"]).Trim();
                    flawEntity.OperateTime = Convert.ToString(dr["CZSJ00"]).Trim();
                    // A group spans many patients, so the admission id is read from each row.
                    flawEntity.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    flawEntity.PatientName = Convert.ToString(dr["XM0000"]).Trim();
                    flawEntity.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    flawEntity.GroupId = Convert.ToInt32(dr["YSZBH0"]);
                    flawEntity.GroupName = Convert.ToString(dr["YSZMC0"]).Trim();
                    flawEntity.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    flawEntity.ItemName = Convert.ToString(dr["BLXMMC"]).Trim();
                    flawEntity.ItemType = Convert.ToString(dr["XMLX00"]).Trim();
                    flawEntity.Minus = Convert.ToDecimal(dr["KF0000"]);
                    flawEntity.MinusStandard = Convert.ToString(dr["KFBZ00"]);
                    if (dr["ZRKSBH"] != DBNull.Value) flawEntity.DutyDeptId = Convert.ToInt32(dr["ZRKSBH"]);
                    if (dr["ZRKSMC"] != DBNull.Value) flawEntity.DutyDeptName = Convert.ToString(dr["ZRKSMC"]);
                    if (dr["ZRYSZB"] != DBNull.Value) flawEntity.DutyDoctorGroupId = Convert.ToInt32(dr["ZRYSZB"]);
                    if (dr["ZRYSZM"] != DBNull.Value) flawEntity.DutyDoctorGroupName = Convert.ToString(dr["ZRYSZM"]);
                    if (dr["TSXX00"] != DBNull.Value) flawEntity.Tip = Convert.ToString(dr["TSXX00"]);
                    flawList.Add(flawEntity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return flawList;

        }
        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="containNotSubmit"></param>
        /// <returns></returns>
        public List<MedicalRecordFlawEntity> GetWritFlawListByDept(int deptId, bool containNotSubmit, List<string> itemTypeList)
        {
            // Same pattern as the group list, but filtered by the department column DQKSBH.
            StringBuilder sb = new StringBuilder();
            System.Data.DataSet ds = null;
            List<MedicalRecordFlawEntity> flawList = null;
            List<DbParameter> paramList = new List<DbParameter>();

            try
            {
                // The status and item-type clauses are built exactly as in the group query,
                // including removing "0" from the caller's list.
                sb.Append("select * from VW_ZS_BLQX00 where DQKSBH=").Append(deptId);
                if (containNotSubmit)
                {
                    sb.Append(" and (WSID00=0 or WSZT00<>'3')");
                }
                else
                {
                    sb.Append(" and (WSID00=0 or WSZT00='2')");
                }
                if (itemTypeList != null && itemTypeList.Count > 0)
                {
                    for (int i = itemTypeList.Count - 1; i >= 0; i--)
                    {
                        if (itemTypeList[i] == "0") itemTypeList.RemoveAt(i);
                    }
                    if (itemTypeList.Count > 0)
                    {
                        sb.Append(" and (");
                        for (int i = 0; i < itemTypeList.Count; i++)
                        {
                            if (i > 0) sb.Append(" or");
                            sb.Append(" XMLX00 like '%'||:XMLX").Append(i).Append("||'%'");
                            paramList.Add(new OracleParameter(":XMLX" + i, itemTypeList[i]));
                        }
                        sb.Append(")");
                    }
                }
                // Sorting by YSZBH0 first groups the department's flaws by doctor group, then by
                // patient, document and item.
                sb.Append(" order by YSZBH0,ZYID00,WSID00,XMBH00");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), paramList.ToArray());
                flawList = new List<MedicalRecordFlawEntity>();
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalRecordFlawEntity flawEntity = new MedicalRecordFlawEntity();
                    flawEntity.WritId = Convert.ToInt32(dr["WSID00"]);
                    flawEntity.WritName = Convert.ToString(dr["WSMC00"]).Trim();
                    flawEntity.WritCreateDate = Convert.ToString(dr["WSCJRQ"]);
                    flawEntity.WritCreateTime = Convert.ToString(dr["WSCJSJ"]);
                    flawEntity.WritSubmitDate = Convert.ToString(dr["WSTJRQ"]);
                    flawEntity.WritSubmitTime = Convert.ToString(dr["WSTJSJ"]);
                    flawEntity.Content = Convert.ToString(dr["NR0000"]).Trim();
                    flawEntity.Type = Convert.ToString(dr["LX0000"]);
                    flawEntity.OperateDate = Convert.ToString(dr["CZRQ00"]).Trim();
                    flawEntity.OperateTime = Convert.ToString(dr["CZSJ00"]).Trim();
                    flawEntity.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    flawEntity.PatientName = Convert.ToString(dr["XM0000"]).Trim();
                    flawEntity.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    flawEntity.GroupId = Convert.ToInt32(dr["YSZBH0"]);
                    flawEntity.GroupName = Convert.ToString(dr["YSZMC0"]).Trim();
                    flawEntity.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    flawEntity.ItemName = Convert.ToString(dr["BLXMMC"]).Trim();
                    flawEntity.ItemType = Convert.ToString(dr["XMLX00"]).Trim();
                    flawEntity.Minus = Convert.ToDecimal(dr["KF0000"]);
                    flawEntity.MinusStandard = Convert.ToString(dr["KFBZ00"]);
                    if (dr["ZRKSBH"] != DBNull.Value) flawEntity.DutyDeptId = Convert.ToInt32(dr["ZRKSBH"]);
                    if (dr["ZRKSMC"] != DBNull.Value) flawEntity.DutyDeptName = Convert.ToString(dr["ZRKSMC"]);
                    if (dr["ZRYSZB"] != DBNull.Value) flawEntity.DutyDoctorGroupId = Convert.ToInt32(dr["ZRYSZB"]);
                    if (dr["ZRYSZM"] != DBNull.Value) flawEntity.DutyDoctorGroupName = Convert.ToString(dr["ZRYSZM"]);
                    if (dr["TSXX00"] != DBNull.Value) flawEntity.Tip = Convert.ToString(dr["TSXX00"]);
                    flawList.Add(flawEntity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return flawList;

        }

        /// <summary>
        /// 清除病历文书缺陷
        /// </summary>
        /// <param name="writId"></param>
        public void RemoveFlawByWrit(int writId)
        {
            string sql = "";
            try
            {
                // Removes every stored flaw tied to this document id in one statement; passing 0
                // matches all rows stored with WSID00 = 0.
                sql = "delete from ZS_WSQX00 where WSID00=:WSID00";
                DbParameter[] param = 
            {
                new OracleParameter(":WSID00",writId)
            };
                OracleDataAccess.ExecuteNoneQuery(sql, param);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 清除病历文书缺陷
        /// </summary>
        /// <param name="inhospitalId"></param>
        /// <param name="type"></param>
        public void RemoveFlawByInhospitalId(int inhospitalId, string type)
        {
            string sql = "";
            try
            {
                // Both conditions must match, so only flaws of the given Type for this admission
                // are removed, such as the "2" rows that the check routines write.
                sql = "delete from ZS_WSQX00 where ZYID00=:ZYID00 and LX0000=:LX0000";
                DbParameter[] param = 
            {
                new OracleParameter(":ZYID00",inhospitalId),
                new OracleParameter(":LX0000",type)
            };
                OracleDataAccess.ExecuteNoneQuery(sql, param);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 增加病历文书缺陷
        /// </summary>
        /// <param name="flaw"></param>
        public void AddFlaw(MedicalRecordFlawEntity flaw)
        {
            string sql = "";
            try
            {
                // The condition text is rewritten in place on the caller's entity. Two-character
                // operators are replaced before ">" and "<"; otherwise ">=" would become "大于=".
                // For example, "a.Value>=3" loses "." and "Value" to give "a>=3", and then becomes
                // "a大等于3".
                if(flaw.XZTJ00 != null)
                {
                    flaw.XZTJ00 = flaw.XZTJ00.Replace(".", "").Replace("Value", "").Replace("==", "等于").Replace(">=", "大等于").Replace("<=", "小等于").Replace(">", "大于").Replace("<", "小于").Replace("&&", "并且").Replace("||", "或者");
                }
                sql = "insert into ZS_WSQX00(ZYID00,WSID00,NR0000,LX0000,XMBH00,XMLX00,KF0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,PXID00,TSXX00,KFBZ00,JSQSRQ,JSQSSJ,JSJSRQ,JSJSSJ)";
                sql += " values(:ZYID00,:WSID00,:NR0000,:LX0000,:XMBH00,:XMLX00,:KF0000,:ZRKSBH,:ZRKSMC,:ZRYSZB,:ZRYSZM,:PXID00,:TSXX00,:KFBZ00,:JSQSRQ,:JSQSSJ,:JSJSRQ,:JSJSSJ)";
                DbParameter contentParam = null;
                // For Type "1" the stored content carries its condition: "无条件" keeps the content
                // alone, while any other condition is prefixed, so condition "a大于3" and content
                // "X" are stored as "a大于3时，X". Type "2" stores the content unchanged.
                if (flaw.Type == "1")
                {
                    if (flaw.XZTJ00.Contains("无条件"))
                    {
                        contentParam = new OracleParameter(":NR0000", flaw.Content);
                    }
                    else
                    {
                        contentParam = new OracleParameter(":NR0000", flaw.XZTJ00 + "时，" + flaw.Content);
                    }
                }
                else if (flaw.Type == "2")
                {
                    contentParam = new OracleParameter(":NR0000", flaw.Content);
                }
                // Every placeholder in the insert has a parameter with the same name here, listed
                // in the same order as the columns.
                DbParameter[] param = 
            {
                new OracleParameter(":ZYID00",flaw.InHospitalId),
                new OracleParameter(":WSID00",flaw.WritId),
                contentParam,
                new OracleParameter(":LX0000",flaw.Type),
                new OracleParameter(":XMBH00",flaw.ItemCode),
                new OracleParameter(":XMLX00",flaw.ItemType),
                new OracleParameter(":KF0000",flaw.Minus),
                new OracleParameter(":ZRKSBH",flaw.DutyDeptId),
                new OracleParameter(":ZRKSMC",flaw.DutyDeptName),
                new OracleParameter(":ZRYSZB",flaw.DutyDoctorGroupId),
                new OracleParameter(":ZRYSZM",flaw.DutyDoctorGroupName),
                new OracleParameter(":PXID00",flaw.SortId),
                new OracleParameter(":TSXX00",flaw.Tip),
                new OracleParameter(":KFBZ00",flaw.MinusStandard),
                new OracleParameter(":JSQSRQ",flaw.StartDate),
                new OracleParameter(":JSQSSJ",flaw.StartTime),
                new OracleParameter(":JSJSRQ",flaw.EndDate),
                new OracleParameter(":JSJSSJ",flaw.EndTime)
            };
                OracleDataAccess.ExecuteNoneQuery(sql, param);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 增加病历文书缺陷
        /// </summary>
        /// <param name="flawList"></param>
        public void AddFlawList(List<MedicalRecordFlawEntity> flawList)
        {
            // SortId is set to the 1-based position in the list, replacing any value the entity
            // had, and each flaw is then inserted by its own AddFlaw call. If one insert fails,
            // the rows inserted before it are not removed here.
            for (int i = 0; i < flawList.Count; i++)
            {
                flawList[i].SortId = i + 1;
                this.AddFlaw(flawList[i]);
            }
        }

        /// <summary>
        /// 病历文书已提交检查
        /// </summary>
        /// <param name="inHospitalId"></param>
        public void QualityControl_Submitted(int inHospitalId)
        {
            // Checks a submitted record for three things: the admission and discharge diagnoses,
            // the front-page fields, and a timely discharge or death record. Each problem becomes
            // a flaw with Type "2" that is inserted for this admission. Nothing is deleted first,
            // so a later run inserts the same flaws again unless the caller removes them.
            string sql = "", result = "", discontent = "";
            int count = 0;
            bool haveWrit = false;
            List<MedicalRecordFlawEntity> flawList = new List<MedicalRecordFlawEntity>();
            System.Data.IDataReader reader = null;
            List<MedicalRecordWritEntity> writList = new List<MedicalRecordWritEntity>();
            List<MedicalRecordWritEntity> writList2;
            DateTime oDate = new DateTime(), nDate = new DateTime();
            InpatientEntity inpatient;
            InpatientHandler inpatientHandler = new InpatientHandler();
            MedicalRecordWritHandler writHandler = new MedicalRecordWritHandler();

            try
            {
                //检查首页
                discontent = "";
                #region 诊断检查
                // count(*) always returns exactly one row, so Read succeeds and a zero count marks
                // the admission diagnosis (ZDLB00 '2') as missing; the next query does the same
                // for the discharge diagnosis ('3').
                sql = "select count(*) from BQ_BRZDXX where ZYID00=" + inHospitalId + " and ZDLB00='2'";
                reader = OracleDataAccess.ExecuteReader(sql);
                if (reader.Read())
                {
                    count = reader.GetInt32(0);
                    if (count == 0)
                    {
                        discontent = "入院诊断";
                    }
                }
                // Each reader is closed before the variable is reused for the next query; the
                // catch block closes one left open by a failure.
                reader.Close();

                sql = "select count(*) from BQ_BRZDXX where ZYID00=" + inHospitalId + " and ZDLB00='3'";
                reader = OracleDataAccess.ExecuteReader(sql);
                if (reader.Read())
                {
                    count = reader.GetInt32(0);
                    if (count == 0)
                    {
                        if (discontent != "")
                        {
                            // Missing parts are joined with a single backslash, so if both
                            // diagnoses are missing discontent reads "入院诊断\出院诊断".
                            discontent += "\\";
                        }
                        discontent += "出院诊断";
                    }
                }
                reader.Close();
                #endregion

                #region 病案首页检查
                // Only the first row is read, and each of the three fields counts as missing when
                // its trimmed value is empty.
                sql = "select GMYW00,BLZD00,XX0000 from BA_BASY01 where ZYID00=" + inHospitalId;
                reader = OracleDataAccess.ExecuteReader(sql);
                if (reader.Read())
                {
                    result = Convert.ToString(reader["GMYW00"]).Trim();
                    if (result == "")
                    {
                        if (discontent != "")
                        {
                            discontent += "\\";
                        }
                        discontent += "药物过敏";
                    }
                    result = Convert.ToString(reader["BLZD00"]).Trim();
                    if (result == "")
                    {
                        if (discontent != "")
                        {
                            discontent += "\\";
                        }
                        discontent += "病理诊断";
                    }
                    result = Convert.ToString(reader["XX0000"]).Trim();
                    if (result == "")
                    {
                        if (discontent != "")
                        {
                            discontent += "\\";
                        }
                        discontent += "血型";
                    }
                }
                else
                {
                    // With no front-page row at all, all three front-page fields are reported
                    // missing together.
                    if (discontent != "")
                    {
                        discontent += "\\";
                    }
                    discontent += "药物过敏\\病理诊断\\血型";
                }
                reader.Close();
                #endregion

                // All front-page gaps become one flaw with a single message under item 首页, not one
                // flaw per missing field.
                if (discontent != "")
                {
                    discontent = "首页未填写：" + discontent;
                    MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                    flaw.Content = discontent;
                    flaw.ItemCode = MedicalRecordItemCode.首页;
                    flawList.Add(flaw);
                }
                //病历文书检查
                haveWrit = false;
                // Having a 24-hour admission-discharge record, or else a 24-hour admission-death
                // record, exempts the admission from the discharge-record check entirely.
                writList2 = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.二十四小时内入出院记录);
                if (writList2.Count > 0)
                {
                    haveWrit = true;
                }
                if (!haveWrit)
                {
                    writList2 = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.二十四小时内入院死亡记录);
                    if (writList2.Count > 0)
                    {
                        haveWrit = true;
                    }
                }
                if (!haveWrit)
                {
                    // Discharge and death records are gathered into one list, so either kind can
                    // satisfy the check.
                    writList2 = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.出院记录);
                    writList.AddRange(writList2);
                    writList2 = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.死亡记录);
                    writList.AddRange(writList2);
                    if (writList.Count == 0)
                    {
                        MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                        flaw.Content = "缺出院（或死亡）记录";
                        flaw.ItemCode = MedicalRecordItemCode.出院记录;
                        flawList.Add(flaw);
                    }
                    else
                    {
                        // The discharge date and time of the inpatient are the reference point for
                        // the 24-hour window.
                        inpatient = inpatientHandler.GetInpatientBasicInfo(inHospitalId);
                        oDate = CommonHandler.GetDateTime(inpatient.OutDate, inpatient.OutTime);
                        haveWrit = false;
                        foreach (MedicalRecordWritEntity writ in writList)
                        {
                            nDate = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                            // The window is inclusive at both ends: for a discharge at 10:00, a
                            // record created at 09:00 the next day passes, while one created
                            // before 10:00 on the discharge day does not.
                            if (DateTime.Compare(nDate, oDate) >= 0 && DateTime.Compare(nDate, oDate.AddDays(1)) <= 0)
                            {
                                haveWrit = true;
                                break;
                            }
                        }
                        if (!haveWrit)
                        {
                            MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                            flaw.Content = "未在出院24小时内完成出院（死亡）记录";
                            flaw.ItemCode = MedicalRecordItemCode.出院记录;
                            flawList.Add(flaw);
                        }
                    }
                }

                // Flaws are stamped with the admission id and Type "2" only here, just before
                // saving; WritId is left as the entity sets it.
                if (flawList.Count > 0)
                {
                    foreach (MedicalRecordFlawEntity flaw in flawList)
                    {
                        flaw.InHospitalId = inHospitalId;
                        flaw.Type = "2";
                    }
                    AddFlawList(flawList);
                }
            }
            catch (Exception ex)
            {
                // A failure between ExecuteReader and Close would leave the reader open, so it is
                // closed here before the exception is logged and rethrown.
                if (reader != null && !reader.IsClosed)
                {
                    reader.Close();
                }
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 病历文书提交前质控
        /// </summary>
        /// <param name="inHospitalId"></param>
        public void QualityControl_NotSubmit(int inHospitalId)
        {
            #region 检查项目
            // Runs checks on a record that is still being written: consultation opinions,
            // critical-illness ward rounds, rescue records, and four surgery checks. Each check
            // builds date windows from source rows and looks for a record of the matching item
            // created inside the window. Per-row errors inside the order and surgery loops are
            // swallowed, so a bad row only skips itself; all collected flaws are saved as Type "2"
            // at the end.
            string sql = "";
            string itemName, itemTypeAndMinus, subDate, subTime;
            string operateDate, operateTime, stopDate, stopTime;
            System.Data.DataSet ds;
            DateTime nDate, startDateTime, endDateTime, compareDateTime, dateD1, dateD7, dateD;
            bool haveWrit = false;
            List<MedicalRecordFlawEntity> flawList = new List<MedicalRecordFlawEntity>();
            MedicalRecordWritHandler writHandler = new MedicalRecordWritHandler();
            MedicalRecordEvaluateHandler evalHandler = new MedicalRecordEvaluateHandler();

            try
            {
                #region 会诊检查
                //检查会诊记录是否入档
                sql = "select BGRQ00,BGSJ00 from ZS_BRHZ00 where HZJSBZ='1' and zyid00=" + inHospitalId + " order by BGRQ00";
                // Finished consultations (HZJSBZ '1') for this admission, ordered by BGRQ00.
                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Walking from the latest consultation back, dateD7 holds the time of the next
                    // later consultation (MaxValue for the latest) and dateD holds the current
                    // one. Each consultation needs an opinion record created in [its time, the
                    // next consultation's time). With consultations at T1 < T2, T2 gets [T2, max)
                    // and T1 gets [T1, T2), so a single record after T2 does not cover T1.
                    dateD = DateTime.MaxValue;
                    for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
                    {
                        System.Data.DataRow dr = ds.Tables[0].Rows[i];
                        subDate = Convert.ToString(dr["BGRQ00"]);
                        subTime = Convert.ToString(dr["BGSJ00"]);
                        dateD1 = CommonHandler.GetDateTime(subDate, subTime);
                        dateD7 = dateD;
                        dateD = dateD1;

                        List<MedicalRecordWritEntity> writList = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.会诊意见记录);
                        haveWrit = false;
                        foreach (MedicalRecordWritEntity writ in writList)
                        {
                            compareDateTime = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                            if (DateTime.Compare(compareDateTime, dateD) >= 0 && DateTime.Compare(compareDateTime, dateD7) < 0)
                            {
                                haveWrit = true;
                                break;
                            }
                        }
                        if (!haveWrit)
                        {
                            MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                            // The message carries the consultation date, so several missing
                            // opinions show up as separate flaws.
                            flaw.Content = dateD.ToString("yyyy年MM月dd日") + "已行会诊缺会诊意见记录单";
                            flaw.ItemCode = MedicalRecordItemCode.会诊意见记录;
                            flawList.Add(flaw);
                        }
                    }
                }
                #endregion

                #region 医嘱检查
                //检查医院抢救、危重病人检查
                sql = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00 from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4'" + " order by QYRQ00";
                // Orders with YZZT00 other than '4', oldest start first.
                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dateD = DateTime.MaxValue;
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        try
                        {
                            System.Data.DataRow dr = ds.Tables[0].Rows[i];
                            itemName = Convert.ToString(dr["ZLXMJC"]);
                            subDate = Convert.ToString(dr["QYRQ00"]);
                            subTime = Convert.ToString(dr["QYSJ00"]);
                            // A NULL stop date leaves operateDate empty, and the order is then
                            // treated as still running, with endDateTime set to now.
                            if (dr["TZRQ00"] == DBNull.Value)
                            {
                                operateDate = "";
                            }
                            else
                            {
                                operateDate = Convert.ToString(dr["TZRQ00"]);
                            }
                            if (dr["TZSJ00"] == DBNull.Value)
                            {
                                operateTime = "";
                            }
                            else
                            {
                                operateTime = Convert.ToString(dr["TZSJ00"]);
                            }
                            startDateTime = CommonHandler.GetDateTime(subDate, subTime);
                            if (operateDate != "")
                            {
                                stopDate = operateDate;
                                stopTime = operateTime;
                                endDateTime = CommonHandler.GetDateTime(stopDate, stopTime);
                            }
                            else
                            {
                                endDateTime = DateTime.Now;
                            }

                            // For a critical-illness order, the span from start to end is cut into
                            // 7-day weeks, and each whole week needs a senior ward-round record by
                            // a doctor at SUBCHIEF_DOCTOR level or above. For example, an order
                            // running from day 0 to day 20 checks [0,7) and [7,14); [14,21) ends
                            // after day 20, so it is not checked.
                            if (itemName.Contains("病危通知"))
                            {
                                dateD = startDateTime;
                                nDate = endDateTime;
                                List<MedicalRecordWritEntity> writList = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.上级医师查房记录);

                                // Only whole weeks that end on or before the order's end are
                                // checked, and each missing week adds its own flaw.
                                while (DateTime.Compare(dateD.AddDays(7), nDate) <= 0)
                                {
                                    haveWrit = false;
                                    foreach (MedicalRecordWritEntity writ in writList)
                                    {
                                        compareDateTime = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                        if (DateTime.Compare(compareDateTime, dateD) >= 0 && DateTime.Compare(compareDateTime, dateD.AddDays(7)) < 0 && writ.FinalDoctorLevel >= DoctorLevel.SUBCHIEF_DOCTOR)
                                        {
                                            haveWrit = true;
                                            break;
                                        }
                                    }
                                    if (!haveWrit)
                                    {
                                        MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                                        flaw.Content = "【危重病人】自" + dateD.ToString("yyyy年MM月dd日") + "起一周内无科主任或副主任以上医师查房记录";
                                        flaw.ItemCode = MedicalRecordItemCode.上级医师查房记录;
                                        flawList.Add(flaw);
                                    }

                                    dateD = dateD.AddDays(7);
                                }
                            }
                        }
                        catch (Exception)
                        { }
                    }

                    // Rescue orders are walked from the latest back, and dateD holds the start of
                    // the last rescue order counted. An earlier order counts only if it starts
                    // more than one day before that, and its record window is [its start, the
                    // later counted start). For example, with rescue orders at T and T+12h, only
                    // T+12h is checked, with the window [T+12h, max).
                    dateD = DateTime.MaxValue;
                    for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
                    {
                        try
                        {
                            System.Data.DataRow dr = ds.Tables[0].Rows[i];
                            itemName = Convert.ToString(dr["ZLXMJC"]);
                            subDate = Convert.ToString(dr["QYRQ00"]);
                            subTime = Convert.ToString(dr["QYSJ00"]);
                            startDateTime = CommonHandler.GetDateTime(subDate, subTime);
                            if (itemName.Contains("抢救"))
                            {
                                if (DateTime.Compare(dateD.AddDays(-1), startDateTime) > 0)
                                {
                                    dateD1 = dateD;
                                    dateD = startDateTime;

                                    List<MedicalRecordWritEntity> writList = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.抢救记录);
                                    haveWrit = false;
                                    foreach (MedicalRecordWritEntity writ in writList)
                                    {
                                        compareDateTime = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                        if (DateTime.Compare(compareDateTime, dateD) >= 0 && DateTime.Compare(compareDateTime, dateD1) < 0)
                                        {
                                            haveWrit = true;
                                            break;
                                        }
                                    }
                                    if (!haveWrit)
                                    {
                                        MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                                        flaw.Content = dateD.ToString("yyyy年MM月dd日") + "有抢救医嘱缺抢救记录";
                                        flaw.ItemCode = MedicalRecordItemCode.抢救记录;
                                        flawList.Add(flaw);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
                #endregion

                #region 手术检查
                //检查手术术前、术前讨论、术后记录
                sql = "select ssdjmc,jzbz00,ssqsrq,ssqssj from ss_yw0000 where mzzybz='1' and (BASYXS is null or BASYXS ='1') and sszt00<>'3' and zyghid=" + inHospitalId + " order by ssqsrq";
                // Inpatient surgeries (mzzybz '1') with BASYXS NULL or '1' and sszt00 other than
                // '3', ordered by start date.
                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Elective surgeries (jzbz00 "n", in either case) are counted only when they
                    // start more than a day after the previous counted one; MinValue makes the
                    // first always count. A pre-operative summary must be created in (previous
                    // counted start, this start], so surgeries on day 5 and at day 5 plus 10 hours
                    // are treated as one.
                    dateD1 = DateTime.MinValue;
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        try
                        {
                            System.Data.DataRow dr = ds.Tables[0].Rows[i];
                            itemName = Convert.ToString(dr["ssdjmc"]);
                            itemTypeAndMinus = Convert.ToString(dr["jzbz00"]);
                            subDate = Convert.ToString(dr["ssqsrq"]);
                            subTime = Convert.ToString(dr["ssqssj"]);
                            startDateTime = CommonHandler.GetDateTime(subDate, subTime);
                            if (itemTypeAndMinus.ToLower() == "n" && DateTime.Compare(dateD1.AddDays(1), startDateTime) < 0)
                            {
                                dateD7 = dateD1;
                                dateD1 = startDateTime;
                                List<MedicalRecordWritEntity> writList = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.术前小结);
                                haveWrit = false;
                                foreach (MedicalRecordWritEntity writ in writList)
                                {
                                    compareDateTime = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                    if (DateTime.Compare(compareDateTime, dateD7) > 0 && DateTime.Compare(compareDateTime, dateD1) <= 0)
                                    {
                                        haveWrit = true;
                                        break;
                                    }
                                }
                                if (!haveWrit)
                                {
                                    MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                                    flaw.Content = dateD1.ToString("yyyy年MM月dd日") + "的择期手术缺术前小结";
                                    flaw.ItemCode = MedicalRecordItemCode.术前小结;
                                    flawList.Add(flaw);
                                }
                            }
                        }
                        catch (Exception)
                        { }
                    }

                    // Same stepping as the elective check, restarted from MinValue, but applied to
                    // surgeries whose name contains "中". Each one counted needs a pre-operative
                    // discussion record between the previous counted surgery and its own start.
                    dateD1 = DateTime.MinValue;
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        try
                        {
                            System.Data.DataRow dr = ds.Tables[0].Rows[i];
                            itemName = Convert.ToString(dr["ssdjmc"]);
                            itemTypeAndMinus = Convert.ToString(dr["jzbz00"]);
                            subDate = Convert.ToString(dr["ssqsrq"]);
                            subTime = Convert.ToString(dr["ssqssj"]);
                            startDateTime = CommonHandler.GetDateTime(subDate, subTime);
                            if (itemName.Contains("中") && DateTime.Compare(dateD1.AddDays(1), startDateTime) < 0)
                            {
                                dateD7 = dateD1;
                                dateD1 = startDateTime;
                                List<MedicalRecordWritEntity> writList = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.术前讨论记录);
                                haveWrit = false;
                                foreach (MedicalRecordWritEntity writ in writList)
                                {
                                    compareDateTime = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                    if (DateTime.Compare(compareDateTime, dateD7) > 0 && DateTime.Compare(compareDateTime, dateD1) <= 0)
                                    {
                                        haveWrit = true;
                                        break;
                                    }
                                }
                                if (!haveWrit)
                                {
                                    MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                                    flaw.Content = dateD1.ToString("yyyy年MM月dd日") + "的手术（" + itemName + "）缺术前讨论记录（中等以上手术）";
                                    flaw.ItemCode = MedicalRecordItemCode.术前讨论记录;
                                    flawList.Add(flaw);
                                }
                            }
                        }
                        catch (Exception)
                        { }
                    }


                    // Walking from the latest surgery back, surgeries within one day before the
                    // later counted one are skipped. Each one counted needs an operation record
                    // created in [start, start + 1 day], inclusive at both ends.
                    dateD = DateTime.MaxValue;
                    for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
                    {
                        try
                        {
                            System.Data.DataRow dr = ds.Tables[0].Rows[i];
                            itemName = Convert.ToString(dr["ssdjmc"]);
                            itemTypeAndMinus = Convert.ToString(dr["jzbz00"]);
                            subDate = Convert.ToString(dr["ssqsrq"]);
                            subTime = Convert.ToString(dr["ssqssj"]);
                            startDateTime = CommonHandler.GetDateTime(subDate, subTime);

                            if (DateTime.Compare(dateD.AddDays(-1), startDateTime) > 0)
                            {
                                dateD1 = dateD;
                                dateD = startDateTime;
                                // dateD is updated before this skip, so a surgery under 24 hours
                                // old still causes earlier surgeries within a day of it to be
                                // skipped.
                                if (DateTime.Compare(startDateTime.AddDays(1), DateTime.Now) > 0)
                                {
                                    continue;//如果手术时间加一天还大于当前时间，说明，这个手术缺手术记录还不应该认为是一种医疗缺陷
                                }
                                List<MedicalRecordWritEntity> writList = writHandler.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.手术记录);
                                haveWrit = false;
                                foreach (MedicalRecordWritEntity writ in writList)
                                {
                                    compareDateTime = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                    if (DateTime.Compare(compareDateTime, startDateTime) >= 0 && DateTime.Compare(compareDateTime, startDateTime.AddDays(1)) <= 0)
                                    {
                                        haveWrit = true;
                                        break;
                                    }
                                }
                                if (!haveWrit)
                                {
                                    MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                                    flaw.Content = dateD.ToString("yyyy年MM月dd日") + "的手术未在术后24小时内完成手术记录";
                                    flaw.ItemCode = MedicalRecordItemCode.手术记录;
                                    flawList.Add(flaw);
                                }
                            }
                        }
                        catch (Exception)
                        { }
                    }

                    // Uses the same backward stepping as the operation-record check, then checks
                    // the daily progress records for post-operative days 1 to 3.
                    dateD = DateTime.MaxValue;
                    for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
                    {
                        try
                        {
                            System.Data.DataRow dr = ds.Tables[0].Rows[i];
                            itemName = Convert.ToString(dr["ssdjmc"]);
                            itemTypeAndMinus = Convert.ToString(dr["jzbz00"]);
                            subDate = Convert.ToString(dr["ssqsrq"]);
                            subTime = Convert.ToString(dr["ssqssj"]);
                            startDateTime = CommonHandler.GetDateTime(subDate, subTime);

                            if (DateTime.Compare(dateD.AddDays(-1), startDateTime) > 0)
                            {
                                dateD1 = dateD;
                                dateD = startDateTime;
                                List<MedicalRecordWritEntity> writList = writHandler.GetMedicalRecordWritListByDailyRecord(inHospitalId);
                                // For day j the window is [surgery time, surgery time + j days),
                                // and the loop stops at the first day that has not yet fully
                                // passed. The windows grow from the surgery time, so a record made
                                // within the first day also satisfies j = 2 and j = 3; a surgery
                                // with no records over three passed days gets three flaws.
                                for (int j = 1; j <= 3; j++)
                                {
                                    if (DateTime.Compare(dateD.AddDays(j), DateTime.Now) > 0)
                                    {
                                        break;
                                    }
                                    haveWrit = false;
                                    foreach (MedicalRecordWritEntity writ in writList)
                                    {
                                        compareDateTime = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                        if (DateTime.Compare(compareDateTime, dateD) >= 0 && DateTime.Compare(compareDateTime, dateD.AddDays(j)) < 0)
                                        {
                                            haveWrit = true;
                                            break;
                                        }
                                    }
                                    if (!haveWrit)
                                    {
                                        MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
                                        flaw.Content = dateD.ToString("yyyy年MM月dd日") + "的手术缺" + dateD.AddDays(j).ToString("MM月dd日") + "的术后病程记录（缺术后连续3天病程记录）";
                                        flaw.ItemCode = MedicalRecordItemCode.日常病程记录;
                                        flawList.Add(flaw);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
                #endregion

                // As in the submitted check, flaws are stamped with the admission id and Type "2"
                // and inserted without first clearing earlier ones.
                if (flawList.Count > 0)
                {
                    foreach (MedicalRecordFlawEntity flaw in flawList)
                    {
                        flaw.InHospitalId = inHospitalId;
                        flaw.Type = "2";
                    }
                    AddFlawList(flawList);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            #endregion
        }
        #endregion
        #region 质控项目
        public void AddQCItem(ZS_BLPGXMEntity entity)
        {
            // Removes a numbering prefix ending in "、" when that mark sits at index 0 to 2: "1、书写"
            // becomes "书写" and "12、X" becomes "X", while "123、X" is kept whole. With no "、",
            // IndexOf returns -1, so Substring(0) returns the whole name unchanged.
            string parentItemName = entity.ParentItemName;
            string itemName = entity.KFXM00;
            if (itemName.IndexOf("、") < 3)
            {
                itemName = itemName.Substring(itemName.IndexOf("、") + 1);
            }
            if (parentItemName.IndexOf("、") < 3)
            {
                parentItemName = parentItemName.Substring(parentItemName.IndexOf("、") + 1);
            }
            // The row id comes from the sequence SQ_ZS_ZS_ZKXM00_ID0000, and exceptions propagate
            // without being logged, unlike the flaw methods.
            string sql = "insert into ZS_ZKXM00(ID0000,XMBH00,XMMC00,SJXMMC,XMLX00,XSXH00) values(SQ_ZS_ZS_ZKXM00_ID0000.nextval,:XMBH00,:XMMC00,:SJXMMC,:XMLX00,:XSXH00)";
            DbParameter[] param = 
            {
                new OracleParameter(":XMBH00",entity.XMBH00),
                new OracleParameter(":XMMC00",itemName),
                new OracleParameter(":SJXMMC",parentItemName),
                new OracleParameter(":XMLX00",entity.XMLX00),
                new OracleParameter(":XSXH00",entity.PXID00)
            };
            OracleDataAccess.ExecuteNoneQuery(sql, param);
        }
        public void UpdateQCItem(ZS_BLPGXMEntity entity)
        {
            // Names are cleaned the same way as in AddQCItem; the row is found by XMBH00 and its
            // id is left unchanged.
            string parentItemName = entity.ParentItemName;
            string itemName = entity.KFXM00;
            if (itemName.IndexOf("、") < 3)
            {
                itemName = itemName.Substring(itemName.IndexOf("、") + 1);
            }
            if (parentItemName.IndexOf("、") < 3)
            {
                parentItemName = parentItemName.Substring(parentItemName.IndexOf("、") + 1);
            }
            // :XMBH00 appears last in the statement, and the parameter array lists it last to
            // match.
            string sql = "update ZS_ZKXM00 set XMMC00=:XMMC00,SJXMMC=:SJXMMC,XMLX00=:XMLX00,XSXH00=:XSXH00 where XMBH00=:XMBH00";
            DbParameter[] param = 
            {
                new OracleParameter(":XMMC00",itemName),
                new OracleParameter(":SJXMMC",parentItemName),
                new OracleParameter(":XMLX00",entity.XMLX00),
                new OracleParameter(":XSXH00",entity.PXID00),
                new OracleParameter(":XMBH00",entity.XMBH00)
            };
            OracleDataAccess.ExecuteNoneQuery(sql, param);
        }
        public void DeleteQCItem(string itemCode)
        {
            // Removes every row with this item code; a code that matches nothing changes no rows
            // and raises no error.
            string sql = "delete from ZS_ZKXM00 where XMBH00=:XMBH00";
            DbParameter[] param = 
            {
                new OracleParameter(":XMBH00",itemCode)
            };
            OracleDataAccess.ExecuteNoneQuery(sql, param);
        }
        public bool ExistQCItem(string itemCode)
        {
            bool exist = false;
            // Returns true when at least one row has the code, so duplicate codes also count as
            // existing.
            string sql = "select ID0000 from ZS_ZKXM00 where XMBH00=:XMBH00";
            DbParameter[] param = 
            {
                new OracleParameter(":XMBH00",itemCode)
            };
            System.Data.DataSet ds = OracleDataAccess.ExecuteDataSet(sql, param);
            if (ds.Tables[0].Rows.Count > 0)
            {
                exist = true;
            }
            return exist;
        }
        public List<MedicalRecordFlawEntity> GetQCItemList(List<string> itemTypeList)
        {
            string sql;
            List<DbParameter> paramList = new List<DbParameter>();
            // The parent name comes from the item whose code equals the first two characters of
            // this code; Oracle treats substr position 0 as 1, so "0102" looks up "01". A code
            // with no such parent gets an empty ParentItemName after Convert.ToString.
            sql = "select XMBH00,XMMC00,(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(a.XMBH00,0,2)) SJXMMC from ZS_ZKXM00 a";
            // Unlike the flaw lists, this filter neither removes "0" entries nor changes the
            // caller's list; each type is a substring match, OR'd with the others.
            if (itemTypeList != null && itemTypeList.Count > 0)
            {
                sql += " where";
                for (int i = 0; i < itemTypeList.Count; i++)
                {
                    if (i > 0) sql += " or ";
                    sql += " XMLX00 like '%'||:XMLX" + i + "||'%'";
                    paramList.Add(new OracleParameter(":XMLX" + i, itemTypeList[i]));
                }
            }

            sql += " order by XMBH00";
            System.Data.DataSet ds = OracleDataAccess.ExecuteDataSet(sql, paramList.ToArray());
            List<MedicalRecordFlawEntity> qclist = new List<MedicalRecordFlawEntity>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                MedicalRecordFlawEntity flawEntity = new MedicalRecordFlawEntity();
                flawEntity.ItemCode = Convert.ToString(dr["XMBH00"]);
                flawEntity.ItemName = Convert.ToString(dr["XMMC00"]);
                flawEntity.ParentItemName = Convert.ToString(dr["SJXMMC"]);
                qclist.Add(flawEntity);
            }
            return qclist;
        }
        #region 辅助方法
        public string GetNewQCUserItemCode()
        {
            string itemCode = "";
            string str = "";
            int number = 0;
            // The inner query sorts U codes in descending string order, and rownum=1 outside it
            // takes the first row of that sorted set. Because codes are zero-padded to three
            // digits, string order matches numeric order, so the greatest code is picked.
            string sql = "select XMBH00 from (select XMBH00 from ZS_ZKXM00 where XMBH00 like 'U%' order by XMBH00 desc) where rownum=1";
            System.Data.DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
            // With no U code yet, numbering starts at U001.
            if (ds.Tables[0].Rows.Count == 0)
            {
                itemCode = "U001";
            }
            else
            {
                // Convert.ToInt32 throws if the text after "U" is not a number.
                str = Convert.ToString(ds.Tables[0].Rows[0]["XMBH00"]);
                // The code after "U" is incremented and zero-padded to three digits. For example,
                // "U009" becomes "U010" and "U099" becomes "U100". Once "U999" exists, number is
                // 1000, no branch matches, and the empty string is returned.
                number = Convert.ToInt32(str.Substring(1));
                number++;
                if (number < 10)
                    itemCode = "U00" + number.ToString();
                else if (number < 100)
                    itemCode = "U0" + number.ToString();
                else if (number < 1000)
                    itemCode = "U" + number.ToString();
            }
            return itemCode;
        }
        public string ChangeYToKStr(string content)
        {
            // Replacements run in order, each over the whole string. "患者入院后" first becomes "患者入科后"
            // through the "入院后" rule, so the later "患者入院" rule has nothing left to match, and the
            // result is the same either way.
            content = content.Replace("缺入院", "缺入科");
            content = content.Replace("缺出院", "缺出科");
            content = content.Replace("入院后", "入科后");
            content = content.Replace("出院后", "出科后");
            content = content.Replace("患者入院", "患者入科");
            content = content.Replace("患者出院", "患者出科");
            return content;
        }

        #endregion
        #endregion
    }
}
