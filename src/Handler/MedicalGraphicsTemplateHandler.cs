/*
 * Reads and writes graphics templates and the category tree that holds them in two Oracle tables:
 * SD_ZS.ZS_SLTFL0 for categories and SD_ZS.ZS_SLTMB0 for templates, linked by LBID00. A category's
 * LBGS00 sets its scope: '0' ties it to a doctor in YSBH00, '1' to a department in KSBH00, '2' to
 * the whole hospital, and most category queries add the matching filter. Category codes form the
 * tree: a child code is its parent's code plus a five-digit suffix. Integer ids are concatenated
 * into SQL, text is escaped with EscapeSqlText, and inserts and template updates use parameters.
 * Failures are logged and rethrown, except in RemoveMedicalGraphicsTemplateSort, which returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;
using Medical.Entity.Resident;
using Medical.Common.Data;
using Medical.Entity.Common;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Holds no fields; each method builds its own SQL and runs it through OracleDataAccess.
    /// </summary>
    public class MedicalGraphicsTemplateHandler
    {
        /// <summary>
        /// 获取轴侧图模板分类列表
        /// </summary>
        public List<MedicalGraphicsTemplateSortEntity> GetMedicalGraphicsTemplateSortList(int doctorId, int deptId)
        {
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalGraphicsTemplateSortEntity> list = new List<MedicalGraphicsTemplateSortEntity>();

            try
            {
                // Returns the doctor's own categories, the department's categories and every
                // hospital-wide category in one list. Ordering by LBGS00 groups them by scope, and
                // ordering by LBBH00 within a group puts each parent before its children because a
                // parent code is a prefix of theirs.
                sql.Append("select LBID00,LBBH00,LBMC00,LBGS00,YSBH00,KSBH00 from");
                sql.Append(" SD_ZS.ZS_SLTFL0");
                sql.Append(" where (LBGS00='0' and YSBH00=" + doctorId + ")");
                sql.Append(" or (LBGS00='1' and KSBH00=" + deptId + ")");
                sql.Append(" or LBGS00='2'");
                sql.Append(" order by LBGS00,LBBH00");
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());
                // Each row becomes one entity; the text fields are trimmed and the ids are
                // converted to int.
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    MedicalGraphicsTemplateSortEntity sort = new MedicalGraphicsTemplateSortEntity();
                    sort.Id = Convert.ToInt32(dr["LBID00"]);
                    sort.Code = Convert.ToString(dr["LBBH00"]).Trim();
                    sort.Name = Convert.ToString(dr["LBMC00"]).Trim();
                    sort.BelongTo = Convert.ToString(dr["LBGS00"]).Trim();
                    sort.DoctorId = Convert.ToInt32(dr["YSBH00"]);
                    sort.DeptId = Convert.ToInt32(dr["KSBH00"]);

                    list.Add(sort);
                }

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                // The failure is logged first, then rethrown so the caller still sees it.
                throw ex;
            }
        }

        /// <summary>
        /// 增加轴侧图模板分类
        /// </summary>
        public MedicalGraphicsTemplateSortEntity AddMedicalGraphicsTemplateSort(string parentSortCode, MedicalGraphicsTemplateSortEntity sort)
        {
            // Creates a child of the category whose code is parentSortCode within the scope that
            // sort gives. It fills in sort.Code and sort.Id, inserts the row and returns the same
            // entity.
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;

            try
            {
                //判断该分类是否已经保存了相应的模板
                sql.Append("select ID0000 from");
                sql.Append(" SD_ZS.ZS_SLTMB0 ");
                sql.Append(" where LBID00=(select LBID00 from");
                sql.Append(" SD_ZS.ZS_SLTFL0");
                sql.Append(" where LBBH00='" + EscapeSqlText(parentSortCode) + "'");
                // The parent code is matched only among categories of the same owner; a BelongTo
                // other than "0", "1" or "2" adds no filter at all.
                if (sort.BelongTo == "0")
                {
                    sql.Append(" and LBGS00='0' and YSBH00=" + sort.DoctorId);
                }
                else if (sort.BelongTo == "1")
                {
                    sql.Append(" and LBGS00='1' and KSBH00=" + sort.DeptId);
                }
                else if (sort.BelongTo == "2")
                {
                    sql.Append(" and LBGS00='2'");
                }

                // rownum=1 keeps the subquery to a single category id even when several categories
                // share the code.
                sql.Append(" and rownum=1)");
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());

                // A category that already holds templates cannot get child categories; the caller
                // receives a CustomedException with the message shown.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    throw new CustomedException("该分类已经有相应的模板信息，不能再添加子分类！");
                }

                //获取该分类下的最大子分类编码
                string maxSortCode = "";
                string maxNumber = "";
                string newSortCode = "";
                sql = new StringBuilder();
                sql.Append("select max(LBBH00) as LBBH00 from");
                sql.Append(" SD_ZS.ZS_SLTFL0");
                // Five underscores match exactly five more characters, so only direct children of
                // the parent count and deeper descendants are ignored.
                sql.Append(" where LBBH00 like '" + EscapeSqlText(parentSortCode) + "_____'");
                if (sort.BelongTo == "0")
                {
                    sql.Append(" and LBGS00='0' and YSBH00=" + sort.DoctorId);
                }
                else if (sort.BelongTo == "1")
                {
                    sql.Append(" and LBGS00='1' and KSBH00=" + sort.DeptId);
                }
                else if (sort.BelongTo == "2")
                {
                    sql.Append(" and LBGS00='2'");
                }
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());

                // max() always returns one row; with no children its value is DBNull, which
                // Convert.ToString turns into an empty string.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    maxSortCode = Convert.ToString(dataSet.Tables[0].Rows[0]["LBBH00"]).Trim();
                }

                // The first child of a parent gets suffix 00001.
                if (maxSortCode == "")
                {
                    newSortCode = parentSortCode + "00001";
                }
                else
                {
                    // Example: parent "00003" with max child "0000300007" gives "00007"; plus one
                    // is 8, padded to "00008", so the new code is "0000300008". A suffix that
                    // reaches 100000 has six digits and is appended without padding.
                    maxNumber = maxSortCode.Substring(maxSortCode.Length - 5, 5);
                    maxNumber = Convert.ToString(Convert.ToInt32(maxNumber) + 1);

                    if (maxNumber.Length == 1)
                    {
                        maxNumber = "0000" + maxNumber;
                    }
                    else if (maxNumber.Length == 2)
                    {
                        maxNumber = "000" + maxNumber;
                    }
                    else if (maxNumber.Length == 3)
                    {
                        maxNumber = "00" + maxNumber;
                    }
                    else if (maxNumber.Length == 4)
                    {
                        maxNumber = "0" + maxNumber;
                    }
                    else
                    {
                        //5位数，不作处理
                    }
                    newSortCode = parentSortCode + maxNumber;
                }
                sort.Code = newSortCode;

                int sortId = 0;
                // The id is drawn from the Oracle sequence before the insert, so the returned
                // entity already holds the id the row is stored under.
                sortId = CommonHandler.NextSequenceNumber("SQ_ZS_SLTFL0_LBID00");
                sort.Id = sortId;

                sql = new StringBuilder();
                sql.Append("insert into");
                sql.Append(" SD_ZS.ZS_SLTFL0");
                sql.Append("(LBID00,LBBH00,LBMC00,LBGS00,YSBH00,KSBH00,CJRQ00,CJSJ00,CZY000)");
                sql.Append(" values(:SortId,:Code,:Name,:BelongTo,:DoctorId,:DeptId,:CreateDate,:CreateTime,:OperatorId)");
                DbParameter[] parameters = new DbParameter[9];
                // The nine placeholders receive the entity's values, including the code and id
                // just computed.
                parameters[0] = new OracleParameter(":SortId", sort.Id);
                parameters[1] = new OracleParameter(":Code", sort.Code);
                parameters[2] = new OracleParameter(":Name", sort.Name);
                parameters[3] = new OracleParameter(":BelongTo", sort.BelongTo);
                parameters[4] = new OracleParameter(":DoctorId", sort.DoctorId);
                parameters[5] = new OracleParameter(":DeptId", sort.DeptId);
                // Creation date, time and operator come from the entity's OperateDate, OperateTime
                // and OperatorId, which the caller must have set.
                parameters[6] = new OracleParameter(":CreateDate", sort.OperateDate);
                parameters[7] = new OracleParameter(":CreateTime", sort.OperateTime);
                parameters[8] = new OracleParameter(":OperatorId", sort.OperatorId);
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return sort;
        }

        /// <summary>
        /// 删除轴侧图模板分类
        /// </summary>
        public bool RemoveMedicalGraphicsTemplateSort(int sortId, string sortCode, MedicalGraphicsTemplateSortEntity sort)
        {
            // Deletes the category only when it has no child categories and no templates. It
            // returns false in either of those cases and also when any step throws.
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;

            try
            {
                //判断该分类是否有子分类
                sql.Append("select LBBH00 from");
                sql.Append(" SD_ZS.ZS_SLTFL0 ");
                // Matches any code that starts with sortCode and is at least three characters
                // longer, which covers every descendant since each level adds five.
                sql.Append(" where LBBH00 like '" + EscapeSqlText(sortCode) + "___%'");
                if (sort.BelongTo == "0")
                {
                    sql.Append(" and LBGS00='0' and YSBH00=" + sort.DoctorId);
                }
                else if (sort.BelongTo == "1")
                {
                    sql.Append(" and LBGS00='1' and KSBH00=" + sort.DeptId);
                }
                else if (sort.BelongTo == "2")
                {
                    sql.Append(" and LBGS00='2'");
                }
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());

                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    return false;
                }

                //判断该分类是否已经保存了相应的模板
                sql = new StringBuilder();
                // Templates are looked up by category id alone, without the scope filter.
                sql.Append("select LBID00 from SD_ZS.ZS_SLTMB0 ");
                sql.Append(" where  LBID00=" + sortId);
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    return false;
                }

                //删除
                sql = new StringBuilder();
                // The delete repeats the scope filter, so an id stored under another owner is left
                // untouched; true is still returned because the affected row count is not checked.
                sql.Append("delete from SD_ZS.ZS_SLTFL0");
                sql.Append(" where LBID00=" + sortId);
                if (sort.BelongTo == "0")
                {
                    sql.Append(" and LBGS00='0' and YSBH00=" + sort.DoctorId);
                }
                else if (sort.BelongTo == "1")
                {
                    sql.Append(" and LBGS00='1' and KSBH00=" + sort.DeptId);
                }
                else if (sort.BelongTo == "2")
                {
                    sql.Append(" and LBGS00='2'");
                }
                OracleDataAccess.ExecuteNoneQuery(sql.ToString());
                return true;
            }
            catch (Exception)
            {
                //这里不再记录异常信息
                return false;
            }
        }

        /// <summary>
        /// 修改轴侧图模板分类
        /// </summary>
        public void ChangeMedicalGraphicsTemplateSortName(int sortId, string sortName)
        {
            // Renames by id only; the scope and code of the category are neither checked nor
            // changed.
            StringBuilder sql = new StringBuilder();
            try
            {
                sql.Append("update SD_ZS.ZS_SLTFL0");
                sql.Append(" set LBMC00='" + EscapeSqlText(sortName) + "' where LBID00=" + sortId);
                OracleDataAccess.ExecuteNoneQuery(sql.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取某个医生私有的轴侧图所有模板列表
        /// </summary>
        public List<MedicalGraphicsTemplateEntity> GetMedicalGraphicsTemplateListByUser(int userId)
        {
            // Returns every template in any scope '0' category owned by userId, newest id first;
            // Content holds the raw bytes of TPNR00.
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalGraphicsTemplateEntity> list = new List<MedicalGraphicsTemplateEntity>();

            try
            {
                sql.Append("select ID0000,a.LBID00,MC0000,BZ0000,TPNR00 from SD_ZS.ZS_SLTMB0 a ,SD_ZS.ZS_SLTFL0 b");
                // The join through LBID00 is what ties each template to its category's scope and
                // owner.
                sql.Append(" where a.LBID00=b.LBID00 and LBGS00='0' and YSBH00=" + userId);
                sql.Append(" order by ID0000 desc ");
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    MedicalGraphicsTemplateEntity template = new MedicalGraphicsTemplateEntity();
                    template.Id = Convert.ToInt32(dr["ID0000"]);
                    template.Name = Convert.ToString(dr["MC0000"]).Trim();
                    template.SortId = Convert.ToInt32(dr["LBID00"]);
                    template.Remarks = Convert.ToString(dr["BZ0000"]).Trim();
                    template.Content = (byte[])dr["TPNR00"];

                    list.Add(template);
                }

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取某个科室公有的轴侧图所有模板列表
        /// </summary>
        public List<MedicalGraphicsTemplateEntity> GetMedicalGraphicsTemplateListByDept(int deptId)
        {
            // Same row mapping as the per-user list, but over scope '1' categories of deptId.
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalGraphicsTemplateEntity> list = new List<MedicalGraphicsTemplateEntity>();

            try
            {
                sql.Append("select ID0000,a.LBID00,MC0000,BZ0000,TPNR00 from SD_ZS.ZS_SLTMB0 a ,SD_ZS.ZS_SLTFL0 b");
                sql.Append(" where a.LBID00=b.LBID00 and LBGS00='1' and KSBH00=" + deptId);
                sql.Append(" order by ID0000 desc ");
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    MedicalGraphicsTemplateEntity template = new MedicalGraphicsTemplateEntity();
                    template.Id = Convert.ToInt32(dr["ID0000"]);
                    template.Name = Convert.ToString(dr["MC0000"]).Trim();
                    template.SortId = Convert.ToInt32(dr["LBID00"]);
                    template.Remarks = Convert.ToString(dr["BZ0000"]).Trim();
                    template.Content = (byte[])dr["TPNR00"];

                    list.Add(template);
                }

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取全院性的轴侧图所有模板列表
        /// </summary>
        public List<MedicalGraphicsTemplateEntity> GetMedicalGraphicsTemplateListByHos()
        {
            // Same mapping again, over every hospital-wide ('2') category; no owner id is
            // involved.
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalGraphicsTemplateEntity> list = new List<MedicalGraphicsTemplateEntity>();

            try
            {
                sql.Append("select ID0000,a.LBID00,MC0000,BZ0000,TPNR00 from SD_ZS.ZS_SLTMB0 a ,SD_ZS.ZS_SLTFL0 b");
                sql.Append(" where a.LBID00=b.LBID00 and LBGS00='2' ");
                sql.Append(" order by ID0000 desc ");
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    MedicalGraphicsTemplateEntity template = new MedicalGraphicsTemplateEntity();
                    template.Id = Convert.ToInt32(dr["ID0000"]);
                    template.Name = Convert.ToString(dr["MC0000"]).Trim();
                    template.SortId = Convert.ToInt32(dr["LBID00"]);
                    template.Remarks = Convert.ToString(dr["BZ0000"]).Trim();
                    template.Content = (byte[])dr["TPNR00"];

                    list.Add(template);
                }

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取某个分类下的所有模板
        /// </summary>
        public List<MedicalGraphicsTemplateEntity> GetMedicalGraphicsTemplateListAllBySort(int sortId)
        {
            // Reads the template table alone by category id, in ascending id order, unlike the
            // three scope lists, which sort newest first.
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalGraphicsTemplateEntity> list = new List<MedicalGraphicsTemplateEntity>();

            try
            {
                sql.Append("select ID0000,LBID00,MC0000,BZ0000,TPNR00 from SD_ZS.ZS_SLTMB0");
                sql.Append(" where LBID00=" + sortId);
                sql.Append(" order by ID0000  ");
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    MedicalGraphicsTemplateEntity template = new MedicalGraphicsTemplateEntity();
                    template.Id = Convert.ToInt32(dr["ID0000"]);
                    template.Name = Convert.ToString(dr["MC0000"]).Trim();
                    template.SortId = Convert.ToInt32(dr["LBID00"]);
                    template.Remarks = Convert.ToString(dr["BZ0000"]).Trim();
                    template.Content = (byte[])dr["TPNR00"];

                    list.Add(template);
                }

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 读取指定ID的轴侧图模板
        /// </summary>
        public MedicalGraphicsTemplateEntity GetMedicalGraphicsTemplate(int templateId)
        {
            // When no row has templateId, the freshly constructed entity is returned with its
            // default values rather than null, so callers must tell a miss apart by its fields.
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;
            MedicalGraphicsTemplateEntity template = new MedicalGraphicsTemplateEntity();

            try
            {
                sql.Append("select ID0000,LBID00,MC0000,BZ0000,TPNR00 from SD_ZS.ZS_SLTMB0");
                sql.Append(" where ID0000=" + templateId);
                dataSet = OracleDataAccess.ExecuteDataSet(sql.ToString());
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[0].Rows[0];
                    template.Id = Convert.ToInt32(dr["ID0000"]);
                    template.Name = Convert.ToString(dr["MC0000"]).Trim();
                    template.SortId = Convert.ToInt32(dr["LBID00"]);
                    template.Remarks = Convert.ToString(dr["BZ0000"]).Trim();
                    template.Content = (byte[])dr["TPNR00"];
                }

                return template;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 增加轴侧图模板
        /// </summary>
        public int AddMedicalGraphicsTemplate(MedicalGraphicsTemplateEntity template)
        {
            // Takes a new id from SQ_ZS_SLTMB0_ID0000, inserts the template under template.SortId
            // and returns that id; template.Id itself is not updated.
            StringBuilder sql = new StringBuilder();
            DataSet dataSet = null;
            try
            {
                int templateId = 0;
                templateId = CommonHandler.NextSequenceNumber("SQ_ZS_SLTMB0_ID0000");

                sql.Append("insert into SD_ZS.ZS_SLTMB0 ");
                sql.Append("(ID0000,LBID00,MC0000,BZ0000,PYSM00,WBSM00,TPNR00)");
                // PYSM00 and WBSM00 are filled by the database functions SF_XT_GETPYSM and
                // SF_XT_GETWBSM applied to the name, which is why the name is bound under three
                // parameter names.
                sql.Append(" values(:TemplateId,:SortId,:Name,:Remarks,SF_XT_GETPYSM(:PYSM00),SF_XT_GETWBSM(:WBSM00),:TPNR00)");
                DbParameter[] parameters = new DbParameter[7];
                parameters[0] = new OracleParameter(":TemplateId", templateId);
                parameters[1] = new OracleParameter(":SortId", template.SortId);
                parameters[2] = new OracleParameter(":Name", template.Name);
                parameters[3] = new OracleParameter(":Remarks", template.Remarks);
                parameters[4] = new OracleParameter(":PYSM00", template.Name);
                parameters[5] = new OracleParameter(":WBSM00", template.Name);
                parameters[6] = new OracleParameter(":TPNR00", template.Content);
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), parameters);

                return templateId;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
 
        /// <summary>
        /// 删除某个轴侧图模板
        /// </summary>
        public void DeleteMedicalGraphicsTemplate(int templateId)
        {
            // Deletes one template by id, with no scope or category check.
            StringBuilder sql = new StringBuilder();
            try
            {
                sql.Append("delete SD_ZS.ZS_SLTMB0 ");
                sql.Append(" where ID0000=" + templateId);
                OracleDataAccess.ExecuteNoneQuery(sql.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
 
        /// <summary>
        /// 修改轴侧图模板
        /// </summary>
        public void ChangeMedicalGraphicsTemplate(MedicalGraphicsTemplateEntity template)
        {
            // Overwrites the name, remarks, content and both name-derived columns of the template
            // with template.Id; its category (LBID00) is not changed.
            StringBuilder sql = new StringBuilder();
            try
            {
                sql.Append("update SD_ZS.ZS_SLTMB0 ");
                sql.Append(" set MC0000=:TemplateName,BZ0000=:Remarks,PYSM00=SF_XT_GETPYSM(:PYSM00),WBSM00=SF_XT_GETWBSM(:WBSM00),TPNR00=:TPNR00 where ID0000=:TemplateId");
                DbParameter[] parameters = new DbParameter[6];
                parameters[0] = new OracleParameter(":TemplateId", template.Id);
                parameters[1] = new OracleParameter(":TemplateName", template.Name);
                parameters[2] = new OracleParameter(":Remarks", template.Remarks);
                parameters[3] = new OracleParameter(":TPNR00", template.Content);
                parameters[4] = new OracleParameter(":PYSM00", template.Name);
                parameters[5] = new OracleParameter(":WBSM00", template.Name);
                OracleDataAccess.ExecuteNoneQuery(sql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Doubles single quotes so text can be embedded in quoted SQL literals; null passes
        /// through unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
