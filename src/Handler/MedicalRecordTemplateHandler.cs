/*
 * Stores and reads medical record template categories, template records, their query nodes and
 * their edit locks in Oracle tables. Most methods take a MedicalRecordTemplateType that picks a
 * table pair: ZS_PDMBLB and ZS_PDMB00 for 病历模板, ZS_BLMBLB01 and ZS_BLMB01 for 病历; the lock and
 * content methods also accept 找说课, which maps to ZS_ZSK000. Categories form a tree through their
 * MBLBBH codes: a child code is its parent code plus five characters, so the pattern parent code
 * plus '_____' finds direct children. Each method builds its SQL in a StringBuilder, either
 * quoting values with QuoteLiteral and QuoteList or binding OracleParameter values, and maps
 * result rows field by field onto entity objects. Most methods log failures with
 * SystemUtil.LogError and rethrow; a few return false or -1 instead, or ignore the error. The lock
 * methods and some queries read shared session state from SystemUtil.LoginUser,
 * SystemUtil.CurrentDeptRight and the client IP address.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using Medical.Entity.Resident;
using Medical.Entity.Common;

using Medical.Common.Data;
using Medical.Common.Util;

using System.Data;
using System.Data.OracleClient;
using System.Data.Common;
using System.IO;
using System.Xml;
namespace Medical.Common.Handler
{
    /// <summary>
    /// Has no fields, so each call works only from its arguments and the database, and separate
    /// instances behave alike; IsFirstCource relies on this when it creates a second instance. Any
    /// MedicalRecordTemplateType value not handled by a method's if-chain makes that method throw
    /// before it runs any SQL.
    /// </summary>
    public class MedicalRecordTemplateHandler
    {
        /// <summary>
        /// 获取病历模板分类列表
        /// </summary>
        /// <param name="doctorId">医生编号</param>
        /// <param name="deptId">科室编号</param>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public List<MedicalRecordTemplateSortEntity> GetMedicalRecordTemplateSortList(int doctorId, int deptId, MedicalRecordTemplateType type)
        {
            // Lists the categories one doctor can see for the chosen type: that doctor's own,
            // those of the doctor's department, and every shared one. Each row becomes a
            // MedicalRecordTemplateSortEntity in query order.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateSortEntity> templateSortList = new List<MedicalRecordTemplateSortEntity>();
            try
            {
                sb.Append("select MBLBID,MBLBBH,MBLBMC,MBGS00,SYMBYS,SYMBKS from");
                // Chooses the category table. Any other enum value throws here, and the catch
                // below logs and rethrows it like a database error.
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMBLB");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMBLB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateSortList】参数类型错误！");
                }
                // The three OR groups sit at the top level of the where clause. MBGS00 '0' rows
                // must have SYMBYS equal to doctorId, '1' rows SYMBKS equal to deptId, and '2'
                // rows need no owner match. The ids are integers appended as text, so they need no
                // quoting.
                sb.Append(" where (MBGS00='0' and SYMBYS=").Append(doctorId).Append(")");
                sb.Append(" or (MBGS00='1' and SYMBKS=").Append(deptId).Append(")");
                sb.Append(" or MBGS00='2'");
                // Sorting by MBGS00 first groups the rows by owner kind. Within a group, MBLBBH
                // string order puts a parent before its children because a prefix sorts ahead of
                // every longer code that starts with it: "00002" comes before "0000200001".
                sb.Append(" order by MBGS00,MBLBBH");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateSortEntity templateSort;
                // Each column is read by name. Convert.ToString turns a NULL column into an empty
                // string, which Trim keeps empty.
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    templateSort = new MedicalRecordTemplateSortEntity();
                    templateSort.Id = Convert.ToInt32(dr["MBLBID"]);
                    templateSort.Code = Convert.ToString(dr["MBLBBH"]).Trim();
                    templateSort.Name = Convert.ToString(dr["MBLBMC"]).Trim();
                    templateSort.BelongTo = Convert.ToString(dr["MBGS00"]).Trim();
                    // Convert.ToInt32 on a NULL SYMBYS or SYMBKS throws InvalidCastException. That
                    // aborts the whole list through the catch, even for a shared category whose
                    // owner columns are not used.
                    templateSort.DoctorId = Convert.ToInt32(dr["SYMBYS"]);
                    templateSort.DeptId = Convert.ToInt32(dr["SYMBKS"]);
                    // The rows carry no type column, so the requested type is stamped on each
                    // entity. Callers can pass the entity back to methods that need to know which
                    // table it came from.
                    templateSort.Type = type;
                    templateSortList.Add(templateSort);
                }
                return templateSortList;
            }
            catch (Exception ex)
            {
                // Logs the exception and then throws it again to the caller, so the UI still sees
                // the failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 添加病历模板分类
        /// </summary>
        /// <param name="parentSortCode">父类别编号</param>
        /// <param name="sort">分类</param>
        /// <param name="type">病历类别</param>
        /// <returns>分类</returns>
        public MedicalRecordTemplateSortEntity AddMedicalRecordTemplateSort(string parentSortCode,
            MedicalRecordTemplateSortEntity sort, MedicalRecordTemplateType type)
        {
            // Creates a child category under parentSortCode. It finds the highest sibling code
            // with the same ownership, adds one to its last five digits, takes a new id from a
            // database sequence and inserts the row. It returns the same sort object after filling
            // in Code, Id, PLXH00 and, when they were null, Sswdd and SFGML0. An empty
            // parentSortCode creates a top-level code.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            try
            {
                string maxId = "";
                string maxCode = "";
                string newCode = "";
                string maxPLXH00 = "";
                sb = new StringBuilder();

                //获取最大的分类号
                sb.Append("select max(MBLBBH) as MBLBBH, max(PLXH00) as PLXH00 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMBLB");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMBLB01");
                }
                else
                {
                    throw new Exception("方法【AddMedicalRecordTemplateSort】参数类型错误！");
                }
                // Each underscore in a LIKE pattern matches exactly one character. Parent "00002"
                // therefore matches "0000200007" but not the grandchild "000020000700001", so only
                // direct children are considered.
                sb.Append(" where MBLBBH like ").Append(QuoteLiteral(parentSortCode + "_____"));
                // The ownership filter copies sort.BelongTo, so personal, department and shared
                // siblings are numbered separately. A BelongTo outside '0', '1' and '2' adds no
                // filter, and the maximum is then taken over every child of the parent.
                if (sort.BelongTo == "0")//个人
                {
                    sb.Append(" and MBGS00='0' and SYMBYS=").Append(sort.DoctorId);
                }
                else if (sort.BelongTo == "1")//科室
                {
                    sb.Append(" and MBGS00='1' and SYMBKS=").Append(sort.DeptId);
                }
                else if (sort.BelongTo == "2")//公用
                {
                    sb.Append(" and MBGS00='2'");
                }
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // An aggregate without GROUP BY returns one row even when nothing matches, with
                // both maxima NULL. Convert.ToString turns those into "", and that empty maxCode
                // marks the first child.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    maxCode = Convert.ToString(dataSet.Tables[0].Rows[0]["MBLBBH"]).Trim();
                    maxPLXH00 = Convert.ToString(dataSet.Tables[0].Rows[0]["PLXH00"]).Trim();
                }
                // For the first child the suffix is "00001": parent "00002" gives "0000200001".
                // PLXH00 is not computed on this path, so the caller's value is kept, and a null
                // becomes "0" further down.
                if (maxCode == "")
                {
                    newCode = parentSortCode + "00001";
                }
                else
                {
                    // Takes the five-digit suffix of the highest code and adds one. For a maximum
                    // of "0000200007" this gives "00007", then 8, then "8" after Convert.ToString.
                    maxId = maxCode.Substring(maxCode.Length - 5, 5);//取编号
                    maxId = Convert.ToString(Convert.ToInt32(maxId) + 1);
                    // Left-pads the new number back to five digits: "8" becomes "00008", giving
                    // "0000200008". A result of 100000 already has six digits, gets no padding and
                    // produces a code six characters longer than its parent.
                    if (maxId.Length == 1)
                    {
                        maxId = "0000" + maxId;
                    }
                    else if (maxId.Length == 2)
                    {
                        maxId = "000" + maxId;
                    }
                    else if (maxId.Length == 3)
                    {
                        maxId = "00" + maxId;
                    }
                    else if (maxId.Length == 4)
                    {
                        maxId = "0" + maxId;
                    }
                    newCode = parentSortCode + maxId;
                    // The sort order becomes one past the highest PLXH00 among the same siblings,
                    // for example 4 gives "5". When no sibling has a value it starts at "0".
                    if (string.IsNullOrEmpty(maxPLXH00))
                    {
                        sort.PLXH00 = "0";
                    }
                    else
                    {
                        sort.PLXH00 = (Convert.ToInt32(maxPLXH00) + 1).ToString();
                    }
                }
                sort.Code = newCode;
                int sortId = 0;
                // Ids come from the sequence of the matching table. The sequence value is used
                // even if the insert below then fails.
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sortId = CommonHandler.NextSequenceNumber("SQ_ZS_PDMBLB_MBLBID");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sortId = CommonHandler.NextSequenceNumber("SQ_ZS_BLMBLB01_MBLBID");
                }
                else
                {
                    throw new Exception("方法【AddMedicalRecordTemplateSort】参数类型错误！");
                }
                sort.Id = sortId;
                sb = new StringBuilder();
                sb.Append("insert into");
                // The two column lists differ only in their twelfth column: ZS_PDMBLB has PDLB00
                // where ZS_BLMBLB01 has BLXZ00. Both receive the :BLXZ00 value, and GetPDSort maps
                // PDLB00 back into the BLXZ00 property.
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMBLB");
                    sb.Append("(MBLBID,MBLBBH,MBLBMC,MBGS00,SYMBYS,SYMBKS,CJRQ00,CJSJ00,CZY000,SSWDD0,DZBLBH,PDLB00,SFGML0,PLXH00)");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMBLB01");
                    sb.Append("(MBLBID,MBLBBH,MBLBMC,MBGS00,SYMBYS,SYMBKS,CJRQ00,CJSJ00,CZY000,SSWDD0,DZBLBH,BLXZ00,SFGML0,PLXH00)");
                }
                else
                {
                    throw new Exception("方法【AddMedicalRecordTemplateSort】参数类型错误！");
                }
                // One VALUES clause serves both tables because the placeholder names do not depend
                // on the table's column names.
                sb.Append(" values(:SortId,:Code,:Name,:BelongTo,:DoctorId,:DeptId,:CreateDate,:CreateTime,:OperatorId,:SSWDD0,:DZBLBH,:BLXZ00,:SFGML0,:PLXH00)");

                // A null Sswdd is saved as an empty string and also written back into the returned
                // entity.
                if (sort.Sswdd == null)
                {
                    sort.Sswdd = "";
                }

                // The four nulls are slots for :DZBLBH, :BLXZ00, :SFGML0 and :PLXH00, in positions
                // 10 to 13. Each is filled below before the statement runs, because their values
                // depend on null checks.
                DbParameter[] dataParameters = new DbParameter[]
                {
                    new OracleParameter(":SortId",sort.Id),
                    new OracleParameter(":Code",sort.Code),
                    new OracleParameter(":Name",sort.Name),
                    new OracleParameter(":BelongTo",sort.BelongTo),
                    new OracleParameter(":DoctorId",sort.DoctorId),
                    new OracleParameter(":DeptId",sort.DeptId),
                    new OracleParameter(":CreateDate",sort.OperateDate),
                    new OracleParameter(":CreateTime",sort.OperateTime),
                    new OracleParameter(":OperatorId",sort.OperatorId),
                    new OracleParameter(":SSWDD0",sort.Sswdd),
                    null,
                    null,
                    null,
                    null,
                };
                // A null DZBLBH is sent as DBNull so the column is stored as NULL. Several queries
                // test it with 'is null' and 'is not null'.
                if (sort.DZBLBH == null)
                {
                    dataParameters[10] = new OracleParameter(":DZBLBH", DBNull.Value);
                }
                else
                {
                    dataParameters[10] = new OracleParameter(":DZBLBH", sort.DZBLBH);
                }
                if (sort.BLXZ00 == null)
                {
                    dataParameters[11] = new OracleParameter(":BLXZ00", DBNull.Value);
                }
                else
                {
                    dataParameters[11] = new OracleParameter(":BLXZ00", sort.BLXZ00);
                }
                // A null SFGML0 defaults to "0", and the default is written back into the returned
                // entity.
                if (sort.SFGML0 == null)
                {
                    sort.SFGML0 = "0";
                }
                dataParameters[12] = new OracleParameter(":SFGML0", sort.SFGML0);

                if (sort.PLXH00 == null)
                {
                    sort.PLXH00 = "0";
                }
                // PLXH00 is a string on the entity but is bound as an integer. A value that is not
                // numeric makes Convert.ToInt32 throw FormatException before any insert.
                dataParameters[13] = new OracleParameter(":PLXH00", Convert.ToInt32(sort.PLXH00));

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), dataParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // Returns the caller's object, now holding its database id and generated code, so the
            // caller can add it to a tree without reading it again.
            return sort;
        }

        /// <summary>
        /// 删除病历模板分类
        /// </summary>
        /// <param name="sortId">分类编号</param>
        /// <param name="sortCode">分类代码</param>
        /// <param name="type">病历类别</param>
        /// <returns>删除结果</returns>
        public bool RemoveMedicalRecordTemplateSort(int sortId, string sortCode, MedicalRecordTemplateType type, MedicalRecordTemplateSortEntity sort)
        {
            // Deletes a category only when it is empty. It returns false if a direct child
            // category with the same ownership exists, or if any template with SFYX00='1' still
            // points at sortId. sortCode is used for the child check; sortId is used for the
            // template check and the delete.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            try
            {
                //获取是否存在子类别
                sb.Append("select * from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMBLB");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMBLB01");
                }
                else
                {
                    throw new Exception("方法【RemoveMedicalRecordTemplateSort】参数类型错误！");
                }

                // This is the same five-underscore child pattern and ownership filter that
                // AddMedicalRecordTemplateSort uses. The values come from the sort argument, not
                // from the row being deleted.
                sb.Append(" where MBLBBH like ").Append(QuoteLiteral(sortCode + "_____"));
                if (sort.BelongTo == "0")//个人
                {
                    sb.Append(" and MBGS00='0' and SYMBYS=").Append(sort.DoctorId);
                }
                else if (sort.BelongTo == "1")//科室
                {
                    sb.Append(" and MBGS00='1' and SYMBKS=").Append(sort.DeptId);
                }
                else if (sort.BelongTo == "2")//公用
                {
                    sb.Append(" and MBGS00='2'");
                }
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // A child category blocks the delete regardless of whether it holds any templates.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    return false;
                }
                //获取是否存在模板
                sb = new StringBuilder();
                sb.Append("select MBLBID from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【RemoveMedicalRecordTemplateSort】参数类型错误！");
                }

                // Only templates with SFYX00='1' block the delete. A category whose templates all
                // have another SFYX00 value is removed, and those template rows keep pointing at
                // the removed MBLBID.
                sb.Append(" where SFYX00='1' and MBLBID=").Append(sortId);

                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    return false;
                }
                sb = new StringBuilder();
                sb.Append("delete from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMBLB");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMBLB01");
                }
                else
                {
                    throw new Exception("方法【RemoveMedicalRecordTemplateSort】参数类型错误！");
                }
                // The delete is keyed on the id alone. The earlier checks and this statement run
                // separately, not in one transaction.
                sb.Append(" where MBLBID=").Append(sortId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
                return true;
            }
            catch (Exception)
            {
                // Every exception, including an unknown type, becomes false without being logged,
                // so a caller cannot tell a refused delete from a failed one.
                return false;
            }
        }

        /// <summary>
        /// 修改病历模板类别名称
        /// </summary>
        /// <param name="sortId">类别编号</param>
        /// <param name="sortName">类别名称</param>
        /// <param name="type">病历类别</param>
        public void ChangeMedicalRecordTemplateSortName(int sortId, string sortName, MedicalRecordTemplateType type)
        {
            // Renames a category. The new name is bound as a parameter and the id is appended as
            // an integer; a null name becomes DBNull, so the column is set to NULL.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("update");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMBLB");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMBLB01");
                }
                else
                {
                    throw new Exception("方法【RemoveMedicalRecordTemplateSort】参数类型错误！");
                }
                sb.Append(" set MBLBMC=:SortName where MBLBID=").Append(sortId);
                // Only MBLBMC changes. Code, ownership and order stay as they were, so the
                // category keeps its place in the tree.
                DbParameter[] dataParameters = new DbParameter[]
                {
                    new OracleParameter(":SortName",(object)sortName ?? DBNull.Value),
                };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), dataParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板列表信息
        /// </summary>
        /// <param name="sortId">类别编号</param>
        /// <param name="type">病历类别</param>
        /// <returns>病历模板</returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateList12BySort(int sortId, MedicalRecordTemplateType type)
        {
            // Returns the templates of one category that have SFYX00='1' and an SHZT00 of 1 or 2,
            // with their content blobs. Rows come in database order because there is no ORDER BY.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,SFYX00,SHZT00,MBNR01 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateList12BySort】参数类型错误！");
                }
                // SHZT00 is compared with bare numbers here, while other methods compare it with
                // quoted text. Oracle converts between the two for the comparison.
                sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1'")
                    .Append(" and (SHZT00=1 or SHZT00=2)");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    // A NULL content column becomes a null MBNR01. Otherwise the provider returns
                    // the BLOB as a byte array and it is cast directly.
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Returns one mixed list: the templates of a category, tagged lb0000 '1', followed by the
        /// direct child categories, tagged lb0000 '2'. Each child category is shaped as a template
        /// row, with its id in MBID00 and its name in MBMC00. Child categories appear only when
        /// sortId is a personal category (MBGS00='0'), and they must belong to symbys.
        /// </summary>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateList12BySortNew(int sortId, MedicalRecordTemplateType type, string symbys)
        {
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select * from ");
                //整合类别和模板表数据
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    // The '1' tag marks template rows. Callers read it through Lb0000 to tell
                    // templates from categories in the list.
                    sb.Append(" (select MBID00, MBMC00, MBLBID, SYJBMC, XMBH00, SFYX00, SHZT00,MBNR01,'1' lb0000 from zs_pdmb00");
                    sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1'");
                    // The scalar subquery builds the child pattern from sortId's own code. When
                    // sortId is not a personal category it returns no row, the pattern is NULL,
                    // LIKE NULL matches nothing, and only templates are returned. The empty
                    // strings stand for the columns that categories lack.
                    sb.Append("  union all select b.mblbid MBID00, b.mblbmc MBMC00, b.MBLBID, '' SYJBMC, '' XMBH00, '' SFYX00, '' SHZT00,null MBNR01,'2' lb0000  from ZS_PDMBLB b where b.mblbbh like (select mblbbh||'_____' from ZS_PDMBLB t where t.mblbid='" + sortId + "'and MBGS00='0' ) and SYMBYS=" + QuoteLiteral(symbys) + ")");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" (select MBID00, MBMC00, MBLBID, SYJBMC, XMBH00, SFYX00, SHZT00,MBNR01,'1' lb0000 from ZS_BLMB01");
                    sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1'");
                    sb.Append("  union all select b.mblbid MBID00, b.mblbmc MBMC00, b.MBLBID, '' SYJBMC, '' XMBH00, '' SFYX00, '' SHZT00,null MBNR01,'2' lb0000  from zs_blmblb01 b where b.mblbbh like (select mblbbh||'_____' from zs_blmblb01 t where t.mblbid='" + sortId + "'and MBGS00='0' ) and SYMBYS=" + QuoteLiteral(symbys) + ")");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateList12BySort】参数类型错误！");
                }
                // Oracle treats '' as NULL, so the category rows have a NULL SHZT00 and pass the
                // 'is null' branch, while templates must have an SHZT00 of 1 or 2. MBID00 order
                // mixes template ids and category ids in a single sequence.
                sb.Append(" where  (SHZT00=1 or SHZT00=2 or SHZT00 is null) order by MBID00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    // For a category row MBID00 holds MBLBID, so Id and SortId are equal. The
                    // empty strings of the other columns arrive as NULL and Convert.ToString turns
                    // them back into "".
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
                    // LB0000 is the only way to tell the two row kinds apart after mapping: "1"
                    // means template, "2" means category.
                    template.Lb0000 = Convert.ToString(dr["LB0000"]).Trim();
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板列表信息
        /// </summary>
        /// <param name="sortId">类别编号</param>
        /// <param name="type">病历类别</param>
        /// <returns>病历模板</returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListAllBySort(int sortId, MedicalRecordTemplateType type)
        {
            // Returns every template of a category with SFYX00='1', whatever its SHZT00, including
            // content.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,SFYX00,SHZT00,MBNR01 ");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" from ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" from ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateListAllBySort】参数类型错误！");
                }
                sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1' ");
                //修改病人体检排序
                if (type == MedicalRecordTemplateType.病历)
                {
                    // Only the ZS_BLMB01 query is ordered, by PLXH00 and then MBID00. The
                    // ZS_PDMB00 query has no ORDER BY, so its row order is whatever the database
                    // returns.
                    sb.Append(" order by PLXH00,MBID00");
                }
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// Does the same as GetMedicalRecordTemplateListAllBySort without reading the content
        /// column, which keeps the result small. Both tables are ordered by MBID00 here.
        /// </summary>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListAllBySortNotMbnr(int sortId, MedicalRecordTemplateType type)
        {
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,SFYX00,SHZT00 ");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" from ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" from ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateListAllBySort】参数类型错误！");
                }
                sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1' order by MBID00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    // MBNR01 is never assigned, so each entity keeps the default of its MBNR01
                    // property. Content has to be fetched separately, for example with
                    // GetLatestTemplateContent.
                    template.Type = type;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// Reads from the views V_SEGMENTTREE or V_TEMPLATETREE. It returns the rows of the
        /// category itself that have SFYX00='1' and a nonzero MBID00, plus the rows whose MBLBBH is
        /// a direct child code of the category with the MBGS00 given by mbgs00. Each row carries
        /// its MBLBBH.
        /// </summary>
        public List<MedicalRecordTemplateEntity> NewGetMedicalRecordTemplateListAllBySort(int sortId, MedicalRecordTemplateType type, int mbgs00)
        {
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {

                if (type == MedicalRecordTemplateType.病历模板)
                {
                    // The comparisons with quoted sortId rely on Oracle converting the text to
                    // match the view's column types.
                    sb.Append(" select * from V_SEGMENTTREE t ");
                    sb.Append("where ((t.MBLBID = '" + sortId + "' and SFYX00 = '1' and mbid00<>0) /*取类别底下的片段*/ ");

                    // The scalar subquery reads the category's own code, and the concatenation
                    // with '_____' turns it into the child pattern. An unknown sortId yields NULL,
                    // and this branch then matches nothing.
                    sb.Append(" or (t.mblbbh like (select a.mblbbh from zs_pdmblb a where a.mblbid = '" + sortId + "') || '_____' ");

                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" select * from V_TEMPLATETREE t ");
                    sb.Append("where ((t.MBLBID = '" + sortId + "' and SFYX00 = '1' and mbid00<>0) /*取类别底下的模板*/ ");

                    sb.Append(" or (t.mblbbh like (select a.mblbbh from ZS_BLMBLB01 a where a.mblbid = '" + sortId + "') || '_____' ");


                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateListAllBySort】参数类型错误！");
                }

                // mbgs00 must be 0, 1 or 2. Each case closes the parenthesis opened by the second
                // branch; for any other value that parenthesis stays open, the final " )" cannot
                // balance it, and the statement fails when it runs.
                switch (mbgs00)
                {
                    case 0://为个人
                        sb.Append("  and mbgs00=0) /*取类别底下的类别*/  ");
                        break;
                    case 1://为科室
                        sb.Append("  and mbgs00=1) /*取类别底下的类别*/  ");
                        break;
                    case 2://为公共
                        sb.Append("  and mbgs00 = 2) /*取类别底下的类别*/ ");
                        break;
                }
                sb.Append(" )");

                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    // MBLBBH lets the caller place each row in the tree by code, for instance to
                    // tell rows of the category itself from rows of its children.
                    template.MBLBBH = Convert.ToString(dr["MBLBBH"]).Trim();
                    template.Type = type;

                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// Does the same as GetMedicalRecordTemplateListAllBySort, adding the SSWDD0 column and
        /// filter for 病历模板. Rows are ordered by MBID00 for both types.
        /// </summary>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListAllBySort(int sortId, MedicalRecordTemplateType type, string sswdd0)
        {
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,SFYX00,SHZT00,MBNR01 ");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    // SSWDD0 is selected only from ZS_PDMB00. The reading loop below reads it only
                    // for that type, because ZS_BLMB01 results do not have the column.
                    sb.Append(" ,SSWDD0 from ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" from ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateListAllBySort】参数类型错误！");
                }
                sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1'");
                //科室治疗单独处理
                if (sswdd0 != "" && type == MedicalRecordTemplateType.病历模板)
                {
                    // With sswdd0 "ward" the query keeps rows whose SSWDD0 is 'ward' or NULL. A
                    // null sswdd0 also reaches this line, because null differs from "":
                    // QuoteLiteral then yields '', which Oracle treats as NULL, so only rows with
                    // a NULL SSWDD0 remain. An empty sswdd0 skips the filter.
                    sb.Append(" and (SSWDD0=" + QuoteLiteral(sswdd0) + " or sswdd0 is null)");
                }
                sb.Append(" order by MBID00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
                    // DocumentSections receives SSWDD0 only for 病历模板. For 病历 the property is left
                    // unset.
                    if (type == MedicalRecordTemplateType.病历模板)
                    {
                        template.DocumentSections = Convert.ToString(dr["SSWDD0"]).Trim();
                    }
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板列表信息
        /// </summary>
        /// <param name="sortId">类别编号</param>
        /// <param name="type">病历类别</param>
        /// <returns>病历模板</returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListBySort(int sortId, MedicalRecordTemplateType type)
        {
            // Returns every template of one category that has SFYX00='1', ordered by MBID00,
            // content included, whatever its SHZT00.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,SFYX00,SHZT00,MBNR01 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateListBySort】参数类型错误！");
                }
                sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1' order by MBID00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板列表信息 根据名称、病种
        /// </summary>
        /// <param name="sortId"></param>
        /// <param name="type"></param>
        /// <param name="mbmc00"></param>
        /// <param name="syjbmc"></param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListBySort(int sortId, MedicalRecordTemplateType type, string mbmc00, string syjbmc)
        {
            // Does the same as the two-argument GetMedicalRecordTemplateListBySort, narrowed by
            // optional substring filters on template name and disease name.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,SFYX00,SHZT00,MBNR01 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateListBySort】参数类型错误！");
                }
                sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1'");
                // Blank or whitespace-only filters are skipped. A null filter throws
                // NullReferenceException at Trim, and the catch logs and rethrows it.
                if (mbmc00.Trim() != "")
                {
                    // The trimmed text is wrapped in % on both sides with single quotes doubled,
                    // so "a'b" becomes like '%a''b%'. Any % or _ typed by the user keeps its LIKE
                    // wildcard meaning.
                    sb.Append(" and mbmc00 like '%").Append(mbmc00.Trim().Replace("'", "''")).Append("%'");
                }
                if (syjbmc.Trim() != "")
                {
                    sb.Append(" and syjbmc like '%").Append(syjbmc.Trim().Replace("'", "''")).Append("%'");
                }
                sb.Append(" order by MBID00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据数据项目获取已审核的病历模板列表
        /// </summary>
        /// <param name="itemCode">数据项目编号</param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListByItem(string itemCode)
        {
            // Returns the templates of ZS_BLMB01 for one item code that have SFYX00='1' and
            // SHZT00='1', without content. Only ZS_BLMB01 is queried, so the result is always of
            // type 病历.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                // The join with ZS_BLMBLB01 drops templates whose MBLBID has no category row.
                // MBGS00 is selected but not mapped onto the entity.
                sb.Append("select MBID00,MBMC00,ZS_BLMB01.MBLBID,SYJBMC,XMBH00,ZS_BLMBLB01.MBGS00 from ZS_BLMB01,ZS_BLMBLB01")
                    .Append(" where ZS_BLMB01.MBLBID=ZS_BLMBLB01.MBLBID and XMBH00=").Append(QuoteLiteral(itemCode)).Append(" and SFYX00='1'  and shzt00='1'");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    // Type is fixed rather than taken from an argument because the query reads
                    // only the 病历 tables.
                    template.Type = MedicalRecordTemplateType.病历;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取授权的病历模板
        /// </summary>
        /// <param name="itemcode">数据项目编号</param>
        /// <param name="groupid">医生组编号</param>
        /// <param name="depid">科室编号</param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetAuthorTemplate(string itemcode, string groupid, string depid)
        {
            // Returns the templates for one item code that have content and SFYX00='1' and that
            // the authorization columns open to the caller. The category's MBGS00 and MBLBMC are
            // copied onto each entity, and content is included.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                // JBMCPY is whatever the database function SF_XT_GETPYSM returns for SYJBMC; it is
                // mapped to DiseasePinYin below.
                sb.Append("select a.MBID00,a.MBMC00,a.MBLBID,SF_XT_GETPYSM(a.SYJBMC) JBMCPY,a.SYJBMC,a.XMBH00,b.MBGS00,b.MBLBMC,a.PYSM00,a.MBNR01,a.sqlx00 from ZS_BLMB01 a,ZS_BLMBLB01 b ")
                    .Append(" where a.MBLBID=b.MBLBID and a.XMBH00=").Append(QuoteLiteral(itemcode)).Append(" and MBNR01 IS NOT NULL and a.SFYX00='1'");
                // Rows with SQLX00 '1' are allowed, and when groupid is not empty they must also
                // have SQYSZ0 equal to groupid. A null groupid passes the != "" test and becomes
                // SQYSZ0='', which Oracle never matches, so every SQLX00 '1' row is then dropped.
                sb.Append("and ((sqlx00='1' ");
                if (groupid != "")
                {
                    sb.Append("and SQYSZ0=" + QuoteLiteral(groupid));
                }
                // SQLX00 '2' rows need SQKSBH equal to depid, and SQLX00 '3' rows are allowed for
                // everyone. Rows with any other SQLX00 are excluded.
                sb.Append(") or (SQLX00='2' and SQKSBH=" + QuoteLiteral(depid) + ") or sqlx00='3')");
                sb.Append(" and a.XMBH00 = " + QuoteLiteral(itemcode) + " and a.SFYX00 = '1'");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.BelongTo = Convert.ToString(dr["MBGS00"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.DiseasePinYin = Convert.ToString(dr["JBMCPY"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.MBLBMC = Convert.ToString(dr["MBLBMC"]).Trim();
                    template.PinYin = Convert.ToString(dr["PYSM00"]).Trim();
                    template.Type = MedicalRecordTemplateType.病历;
                    // Sqlx00 is set only for a non-NULL column, so rows without it keep the
                    // entity's default value.
                    if (dr["SQLX00"] != DBNull.Value) { template.Sqlx00 = dr["SQLX00"].ToString(); }
                    if (dr["MBNR01"] == DBNull.Value)
                        template.MBNR01 = null;
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板列表信息（此方法适用于正在书写病历）
        /// 此方法不判断条目是否指定科室
        /// </summary>
        /// <param name="item">数据项目</param>
        /// <param name="doctorId">医生编号</param>
        /// <param name="deptId">科室编号</param>
        /// <param name="sfQyblmb">设置-施行《病历范本》维护</param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListByItem(MedicalRecordItemEntity item, string doctorId, string deptId, bool sfQyblmb)
        {
            // Lists the candidate templates for one record item while a record is being written.
            // Content is not loaded, so the list stays small and MBNR01 is set to null. The set is
            // shaped by two system parameters, the item's review flag, the doctor and department,
            // and sfQyblmb. Rows are ordered by PLXH00, MBGS00, MBID00 and name.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                // ZS_SFXSTYMB defaults to "Y" when the parameter is missing. ZS_WSSFKQSHMBXS has
                // no default, and a null value disables the review filter below.
                string sfxstymb = SystemUtil.GetSystemParameter("ZS_SFXSTYMB");
                string sWsSfkqshmb = SystemUtil.GetSystemParameter("ZS_WSSFKQSHMBXS");
                if (null == sfxstymb)
                {
                    sfxstymb = "Y";
                }
                sb.Append("select a.MBID00,a.MBMC00,a.MBLBID,SF_XT_GETPYSM(a.SYJBMC) JBMCPY,a.SYJBMC,a.XMBH00,b.MBGS00,b.MBLBMC,a.PYSM00,a.sqlx00,b.DZBLBH,b.BLXZ00 from ZS_BLMB01 a,ZS_BLMBLB01 b ");
                sb.Append(" where a.MBLBID=b.MBLBID")
                    .Append(" and a.MBNR01 IS NOT NULL and a.SFYX00='1'  ");
                // Adds shzt00='1' only when the item's MBXYSH is "1" and ZS_WSSFKQSHMBXS is "Y" or
                // contains the current department id. The containment test is a plain substring
                // match, so "105,230" counts as containing department 30. The department lookup
                // runs only when the parameter is not null and not "Y".
                if (null != sWsSfkqshmb && (sWsSfkqshmb == "Y" || sWsSfkqshmb.ToLower().Contains(SystemUtil.CurrentDeptRight.DeptId.ToString())) && item.MBXYSH == "1")
                {
                    sb.Append("  and shzt00='1' ");
                }
                sb.Append(" and a.XMBH00=").Append(QuoteLiteral(item.Code)).Append(" ");
                // For item code "49", templates whose name contains 单病种 are left out. No other
                // item code gets this exclusion.
                if (item.Code == "49")
                {
                    sb.Append(" and A.MBMC00 not like '%单病种%'");
                }
                // When ZS_SFXSTYMB is not "Y", every category with a DZBLBH or BLXZ00 value is
                // excluded, whatever its MBGS00.
                if (sfxstymb != "Y")
                {
                    sb.Append(" and b.dzblbh is null  and b.blxz00 is null ");
                }
                // From here the OR list decides which categories are visible: the doctor's
                // personal ones, shared ones without BLXZ00 and, when ZS_SFXSTYMB is "Y", those
                // with DZBLBH '0' and a BLXZ00. The opening parenthesis is closed at the ORDER BY
                // below.
                sb.Append(" and ((b.MBGS00='0' and b.SYMBYS=").Append(QuoteLiteral(doctorId)).Append(")");
                sb.Append(" or (b.MBGS00='2' and b.blxz00 is null)");
                if (sfxstymb == "Y")
                {
                    sb.Append(" or (b.dzblbh = '0' and b.blxz00 is not null)");
                }
                // Department categories are accepted without comparing SYMBKS, so every
                // department's categories match. ByItem2 and BySelect add the SYMBKS check.
                sb.Append("or (b.MBGS00='1')");
                if (sfxstymb == "Y")
                {
                    // With ZS_SFXSTYMB "Y", sfQyblmb true admits every category that has a BLXZ00.
                    // Otherwise only categories whose DZBLBH is a BH0000 code mapped to deptId
                    // through ZS_BLBMDY are admitted.
                    if (sfQyblmb)
                    {
                        sb.Append(" or b.blxz00 is not null");
                    }
                    else
                    {
                        sb.Append(" or b.dzblbh in (select bh0000  from zs_dzblbm c where exists (select 1 from ZS_BLBMDY e where  e.yysjbm=" + QuoteLiteral(deptId) + " and c.bmid00=e.dzbmid))");
                    }
                }

                // The leading " )" closes the OR list opened at the ownership conditions. Sorting
                // by a.plxh00 first keeps the configured template order ahead of ownership.
                sb.Append(" )  order by a.plxh00,b.MBGS00, a.mbid00,a.MBMC00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    // A NULL DZBLBH stays null on the entity instead of becoming "", so callers
                    // can test it for null the same way the SQL does.
                    if (dr["DZBLBH"] == DBNull.Value)
                    {
                        template.DZBLBH = null;
                    }
                    else
                    {
                        template.DZBLBH = dr["DZBLBH"].ToString();
                    }
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    // BelongTo is derived when a row has both DZBLBH and BLXZ00: DZBLBH "0" gives
                    // "2" and any other value, such as "15", gives "1". When either column is
                    // NULL, MBGS00 is used as stored.
                    if (dr["DZBLBH"] != DBNull.Value && dr["BLXZ00"] != DBNull.Value)//电子病历库的病历范本，病历范本的病历性质不为空且电子病历号为空
                    {
                        if (dr["DZBLBH"].ToString() == "0")
                        {
                            template.BelongTo = "2";
                        }
                        else
                        {
                            template.BelongTo = "1";
                        }
                    }
                    else
                    {
                        //病历范本库的病历范本和公开的电子病历库的病历范本
                        template.BelongTo = Convert.ToString(dr["MBGS00"]);
                    }

                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.DiseasePinYin = Convert.ToString(dr["JBMCPY"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.MBLBMC = Convert.ToString(dr["MBLBMC"]).Trim();
                    template.PinYin = Convert.ToString(dr["PYSM00"]).Trim();
                    template.Type = MedicalRecordTemplateType.病历;
                    if (dr["SQLX00"] != DBNull.Value) { template.Sqlx00 = dr["SQLX00"].ToString(); }
                    // Content is set to null because the query does not select MBNR01. A later
                    // load by id, for example through GetLatestTemplateContent, has to supply it.
                    template.MBNR01 = null;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板列表信息（此方法适用于正在书写病历）
        /// 此方法 判断条目是否指定科室
        /// </summary>
        /// <param name="item">数据项目</param>
        /// <param name="doctorId">医生编号</param>
        /// <param name="deptId">科室编号</param>
        /// <param name="sfQyblmb">设置-施行《病历范本》维护</param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListByItem2(MedicalRecordItemEntity item, string doctorId, string deptId, bool sfQyblmb, string ZrZybrHasMb)
        {
            // Does the same as GetMedicalRecordTemplateListByItem, with two extra limits:
            // department categories must match deptId through SYMBKS, and a non-empty ZrZybrHasMb
            // restricts the result to the listed template ids.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                string sfxstymb = SystemUtil.GetSystemParameter("ZS_SFXSTYMB");
                string sWsSfkqshmb = SystemUtil.GetSystemParameter("ZS_WSSFKQSHMBXS");
                if (null == sfxstymb)
                {
                    sfxstymb = "Y";
                }
                sb.Append("select a.MBID00,a.MBMC00,a.MBLBID,SF_XT_GETPYSM(a.SYJBMC) JBMCPY,a.SYJBMC,a.XMBH00,b.MBGS00,b.MBLBMC,a.PYSM00,a.sqlx00,b.DZBLBH,b.BLXZ00 from ZS_BLMB01 a,ZS_BLMBLB01 b ");
                sb.Append(" where a.MBLBID=b.MBLBID")
                    .Append(" and a.MBNR01 IS NOT NULL and a.SFYX00='1'  ");
                if (null != sWsSfkqshmb && (sWsSfkqshmb == "Y" || sWsSfkqshmb.ToLower().Contains(SystemUtil.CurrentDeptRight.DeptId.ToString())) && item.MBXYSH == "1")
                {
                    sb.Append("  and shzt00='1' ");
                }
                sb.Append(" and a.XMBH00=").Append(QuoteLiteral(item.Code)).Append(" ");
                // ZrZybrHasMb is a comma-separated id list. QuoteList turns "12, 15" into
                // '12','15', and Oracle converts those literals to compare with MBID00. An empty
                // or null value skips the filter.
                if (!string.IsNullOrEmpty(ZrZybrHasMb))
                {
                    sb.Append(" and A.MBID00 in(" + QuoteList(ZrZybrHasMb) + ")");
                }
                if (item.Code == "49")
                {
                    sb.Append(" and A.MBMC00 not like '%单病种%'");
                }
                if (sfxstymb != "Y")
                {
                    sb.Append(" and b.dzblbh is null  and b.blxz00 is null ");
                }
                sb.Append(" and ((b.MBGS00='0' and b.SYMBYS=").Append(QuoteLiteral(doctorId)).Append(")");
                sb.Append(" or (b.MBGS00='2' and b.blxz00 is null)");
                if (sfxstymb == "Y")
                {
                    sb.Append(" or (b.dzblbh = '0' and b.blxz00 is not null)");
                }
                // Unlike GetMedicalRecordTemplateListByItem, department categories must belong to
                // deptId here.
                sb.Append(" or (b.MBGS00='1' AND b.SYMBKS=").Append(QuoteLiteral(deptId)).Append(")");
                if (sfxstymb == "Y")
                {
                    if (sfQyblmb)
                    {
                        sb.Append(" or b.blxz00 is not null");
                    }
                    else
                    {
                        sb.Append(" or b.dzblbh in (select bh0000  from zs_dzblbm c where exists (select 1 from ZS_BLBMDY e where e.yysjbm=" + QuoteLiteral(deptId) + " and c.bmid00=e.dzbmid))");
                    }
                }

                sb.Append(" )  order by a.plxh00,b.MBGS00, a.mbid00,a.MBMC00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    if (dr["DZBLBH"] == DBNull.Value)
                    {
                        template.DZBLBH = null;
                    }
                    else
                    {
                        template.DZBLBH = dr["DZBLBH"].ToString();
                    }
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    if (dr["DZBLBH"] != DBNull.Value && dr["BLXZ00"] != DBNull.Value)//电子病历库的病历范本，病历范本的病历性质不为空且电子病历号为空
                    {
                        if (dr["DZBLBH"].ToString() == "0")
                        {
                            template.BelongTo = "2";
                        }
                        else
                        {
                            template.BelongTo = "1";
                        }
                    }
                    else
                    {
                        //病历范本库的病历范本和公开的电子病历库的病历范本
                        template.BelongTo = Convert.ToString(dr["MBGS00"]);
                    }

                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.DiseasePinYin = Convert.ToString(dr["JBMCPY"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.MBLBMC = Convert.ToString(dr["MBLBMC"]).Trim();
                    template.PinYin = Convert.ToString(dr["PYSM00"]).Trim();
                    template.Type = MedicalRecordTemplateType.病历;
                    if (dr["SQLX00"] != DBNull.Value) { template.Sqlx00 = dr["SQLX00"].ToString(); }
                    template.MBNR01 = null;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 弹出页面-根据选择的病历范本类型获取范本
        /// </summary>
        /// <param name="item"></param>
        /// <param name="doctorId"></param>
        /// <param name="deptId"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListBySelect(MedicalRecordItemEntity item, string doctorId, string deptId, string @where)
        {
            // Lists templates for an item limited to categories the user picked in a dialog,
            // passed in as a comma-separated id list. Compared with
            // GetMedicalRecordTemplateListByItem2 it omits the item "49" exclusion, the DZBLBH
            // department branch and the sfQyblmb branch.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                string sfxstymb = SystemUtil.GetSystemParameter("ZS_SFXSTYMB");
                string sWsSfkqshmb = SystemUtil.GetSystemParameter("ZS_WSSFKQSHMBXS");
                if (null == sfxstymb)
                {
                    sfxstymb = "Y";
                }
                sb.Append("select a.MBID00,a.MBMC00,a.MBLBID,SF_XT_GETPYSM(a.SYJBMC) JBMCPY,a.SYJBMC,a.XMBH00,b.MBGS00,b.MBLBMC,a.PYSM00,a.sqlx00,b.DZBLBH,b.BLXZ00 from ZS_BLMB01 a,ZS_BLMBLB01 b ");
                sb.Append(" where a.MBLBID=b.MBLBID")
                    .Append(" and a.MBNR01 IS NOT NULL and a.SFYX00='1'  ");
                // An empty list skips the category filter. A null list passes the != "" test,
                // QuoteList then throws NullReferenceException on Split, and the catch logs and
                // rethrows it.
                if (where != "")
                {
                    sb.Append(" AND a.MBLBID in(" + QuoteList(where) + ") ");
                }
                if (null != sWsSfkqshmb && (sWsSfkqshmb == "Y" || sWsSfkqshmb.ToLower().Contains(SystemUtil.CurrentDeptRight.DeptId.ToString())) && item.MBXYSH == "1")
                {
                    sb.Append("  and shzt00='1' ");
                }
                sb.Append(" and a.XMBH00=").Append(QuoteLiteral(item.Code)).Append(" ");

                if (sfxstymb != "Y")
                {
                    sb.Append(" and b.dzblbh is null  and b.blxz00 is null ");
                }
                sb.Append(" and ((b.MBGS00='0' and b.SYMBYS=").Append(QuoteLiteral(doctorId)).Append(")");
                sb.Append(" or (b.MBGS00='2' and b.blxz00 is null)");
                if (sfxstymb == "Y")
                {
                    sb.Append(" or (b.dzblbh = '0' and b.blxz00 is not null)");
                }
                // The department branch requires SYMBKS to match deptId. The OR list closes at the
                // ORDER BY line below.
                sb.Append(" or (b.MBGS00='1' AND b.SYMBKS=").Append(QuoteLiteral(deptId)).Append(")");


                sb.Append(" )  order by a.plxh00,b.MBGS00, a.mbid00,a.MBMC00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    if (dr["DZBLBH"] == DBNull.Value)
                    {
                        template.DZBLBH = null;
                    }
                    else
                    {
                        template.DZBLBH = dr["DZBLBH"].ToString();
                    }
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    if (dr["DZBLBH"] != DBNull.Value && dr["BLXZ00"] != DBNull.Value)//电子病历库的病历范本，病历范本的病历性质不为空且电子病历号为空
                    {
                        if (dr["DZBLBH"].ToString() == "0")
                        {
                            template.BelongTo = "2";
                        }
                        else
                        {
                            template.BelongTo = "1";
                        }
                    }
                    else
                    {
                        //病历范本库的病历范本和公开的电子病历库的病历范本
                        template.BelongTo = Convert.ToString(dr["MBGS00"]);
                    }

                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.DiseasePinYin = Convert.ToString(dr["JBMCPY"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.MBLBMC = Convert.ToString(dr["MBLBMC"]).Trim();
                    template.PinYin = Convert.ToString(dr["PYSM00"]).Trim();
                    template.Type = MedicalRecordTemplateType.病历;
                    if (dr["SQLX00"] != DBNull.Value) { template.Sqlx00 = dr["SQLX00"].ToString(); }
                    template.MBNR01 = null;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public MedicalRecordTemplateEntity GetMedicalRecordTemplate(int templateId, MedicalRecordTemplateType type)
        {
            // Loads one template by id, including content, but only when SFYX00='1'. When no such
            // row exists it returns a new, unfilled entity rather than null, so callers have to
            // inspect its fields to detect a miss.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            MedicalRecordTemplateEntity template = new MedicalRecordTemplateEntity();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,CJRQ00,CJSJ00,CZYBH0,CZYXM0,MBNR01 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplate】参数类型错误！");
                }
                sb.Append(" where MBID00=").Append(templateId)
                    .Append(" and SFYX00='1'");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // Only the first row is used. The MBID00 filter is expected to find at most one.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[0].Rows[0];
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.OperateDate = Convert.ToString(dr["CJRQ00"]).Trim();
                    template.OperateTime = Convert.ToString(dr["CJSJ00"]).Trim();
                    // A NULL CZYBH0 makes Convert.ToInt32 throw, and the catch logs and rethrows
                    // it.
                    template.OperatorId = Convert.ToInt32(dr["CZYBH0"]);
                    template.OperatorName = Convert.ToString(dr["CZYXM0"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                        template.MBNR01 = null;
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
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
        /// 获取药品不良反应病程的病历模板
        /// </summary>
        /// <returns></returns>
        public MedicalRecordTemplateEntity GetMedicalRecordTemplateByDug()
        {
            // Returns the first shared template (MBGS00='2') whose name contains 药品不良反应, with
            // content. If none exists it returns an unfilled entity.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            MedicalRecordTemplateEntity template = new MedicalRecordTemplateEntity();
            try
            {
                sb.Append("select a.* from zs_blmb01 a inner join zs_blmblb01 b on a.mblbid=b.mblbid  ");
                // There is no SFYX00 filter and no ORDER BY, so a template with any state can
                // match, and when several match the database decides which comes first. Type is
                // not set on the result.
                sb.Append("where mbmc00 like '%药品不良反应%' and mbgs00='2'");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // Reads a.* by column name, so every mapped column must exist in ZS_BLMB01.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[0].Rows[0];
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.OperateDate = Convert.ToString(dr["CJRQ00"]).Trim();
                    template.OperateTime = Convert.ToString(dr["CJSJ00"]).Trim();
                    template.OperatorId = Convert.ToInt32(dr["CZYBH0"]);
                    template.OperatorName = Convert.ToString(dr["CZYXM0"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                        template.MBNR01 = null;
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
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
        ///  插入 病历模板记录信息
        /// </summary>
        /// <param name="template"></param>
        /// <param name="type"></param>
        /// <returns>病历模板编号</returns>
        public int AddMedicalRecordTemplate(MedicalRecordTemplateEntity template, MedicalRecordTemplateType type)
        {
            // Creates a template from a file on disk. It reads the whole file into the content
            // blob, takes a new id from the table's sequence, places the template after the
            // highest PLXH00 in its category and inserts it. Returns the new id.
            StringBuilder sb = new StringBuilder();
            StringBuilder sbsql = new StringBuilder();
            DataSet dd = null;
            try
            {
                // FileShare.ReadWrite lets the file be opened while another process still holds it
                // for writing. A missing file throws here, before any sequence value is used.
                FileStream fs = new FileStream(template.TemplateFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                fs.Close();
                int templateId = 0;
                // The sequence value is used before the insert runs, so a failing insert leaves
                // that id unused.
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    templateId = CommonHandler.NextSequenceNumber("SQ_ZS_PDMB00_MBID00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    templateId = CommonHandler.NextSequenceNumber("SQ_ZS_BLMB01_MBID00");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplate】参数类型错误！");
                }
                sb.Append("insert into");
                string maxId = "";
                DataSet dataSet = new DataSet();
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                    dataSet = OracleDataAccess.ExecuteDataSet("select max(plxh00) as plxh00 from zs_pdmb00 where  mblbid = " + template.SortId);
                    // 病历模板 rows always get item code "0", and the caller's entity is changed to
                    // match.
                    template.ItemCode = "0";
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    dataSet = OracleDataAccess.ExecuteDataSet("select max(plxh00) as plxh00 from zs_blmb01 where  mblbid = " + template.SortId);
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplate】参数类型错误！");
                }
                // A MAX over a category with no templates returns one row holding NULL, so the
                // DBNull check leaves maxId empty.
                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Rows[0][0] != DBNull.Value)
                {
                    maxId = dataSet.Tables[0].Rows[0]["PLXH00"].ToString();
                }
                // An empty maxId becomes -1, so the first template of a category gets PLXH00 0.
                // Existing values 0, 1 and 4 give 5.
                if (maxId == string.Empty)
                    maxId = "-1";
                template.PLXH00 = (Convert.ToInt32(maxId) + 1).ToString();

                sb.Append("(MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,SFYX00,CZYBH0,CZYXM0,PYSM00,MBNR01,PLXH00)");
                // PYSM00 is computed in the database by SF_XT_GETPYSM from the name bound as
                // :MBMC00. SHZT00 and the creation date and time are not in the column list, so
                // they take whatever the table provides.
                sb.Append(" values(:TemplateId,:Name,:SortId,:Disease,:ItemCode,:State,:OperatorId,:OperatorName,SF_XT_GETPYSM(:MBMC00),:MBNR01, :PLXH00)");
                DbParameter[] dataParameters = new DbParameter[]
                {
                    new OracleParameter(":TemplateId",templateId),
                    new OracleParameter(":Name",template.Name),
                    new OracleParameter(":SortId",template.SortId),
                    new OracleParameter(":Disease",template.Disease),
                    new OracleParameter(":ItemCode",template.ItemCode),
                    new OracleParameter(":State",template.State),
                    new OracleParameter(":OperatorId",template.OperatorId),
                    new OracleParameter(":OperatorName",template.OperatorName),
                    new OracleParameter(":MBMC00",template.Name),
                    new OracleParameter(":MBNR01",buffer),
                    new OracleParameter(":PLXH00", template.PLXH00)
                };

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), dataParameters);
                // The caller's entity receives PLXH00 and, for 病历模板, ItemCode, but not the new id;
                // only the return value carries it.
                return templateId;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改病历模板状态
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="state"></param>
        /// <param name="type"></param>
        public void ChangeMedicalRecordTemplateState(int templateId, string state, MedicalRecordTemplateType type)
        {
            // Sets SFYX00 for one template. Most list and lookup methods in this class keep only
            // SFYX00='1', so another value hides the template from them, and
            // RemoveMedicalRecordTemplateSort no longer counts it.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("update");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【ChangeMedicalRecordTemplateState】参数类型错误！");
                }
                // state is quoted as text and the id is appended as an integer. An id that matches
                // no row changes nothing and raises no error.
                sb.Append(" set SFYX00=").Append(QuoteLiteral(state)).Append(" where MBID00=").Append(templateId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改病历模板审核状态
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="state"></param>
        /// <param name="type"></param>
        public void ChangeMedicalRecordTemplateVertifyState(int templateId, string state, MedicalRecordTemplateType type)
        {
            // Sets SHZT00 for one template. The list methods filter on this column with values '1'
            // and '2', and GetAuditList on '2'.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("update");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【ChangeMedicalRecordTemplateVertifyState】参数类型错误！");
                }
                sb.Append(" set SHZT00=").Append(QuoteLiteral(state)).Append(" where MBID00=").Append(templateId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 测试病历模板
        /// </summary>
        /// <param name="template">模板</param>
        public void TestMdeicalRecordTemplate(MedicalRecordTemplateEntity template)
        {
            // Overwrites the content of a ZS_BLMB01 template with the bytes already held in
            // template.MBNR01, without reading a file and without any type switch.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("update ZS_BLMB01 set MBNR01=:mbnr where MBID00=:TemplateId");
                // The array order differs from the order of the placeholders in the SQL.
                // Parameters are matched to placeholders by name, not by position.
                DbParameter[] dataParameters = new DbParameter[]
                {
                    new OracleParameter(":TemplateId",template.Id),
                    new OracleParameter(":mbnr",template.MBNR01),
                };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), dataParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 修改病历模板
        /// </summary>
        /// <param name="template"></param>
        /// <param name="type"></param>
        public void ChangeMedicalRecordTemplate(MedicalRecordTemplateEntity template, MedicalRecordTemplateType type)
        {
            // Replaces a template's name, disease, item code, state, PYSM00 and content with the
            // entity's values and the bytes of TemplateFileName. Category, PLXH00 and lock columns
            // are not touched.
            StringBuilder sb = new StringBuilder();
            try
            {
                FileStream fs = new FileStream(template.TemplateFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                fs.Close();
                sb.Append("update");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                    // As in AddMedicalRecordTemplate, 病历模板 rows are forced to item code "0".
                    template.ItemCode = "0";
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【ChangeMedicalRecordTemplate】参数类型错误！");
                }
                // PYSM00 is computed again from the new name, bound as :PinYin, so it follows the
                // rename.
                sb.Append(" set MBMC00=:TemplateName,SYJBMC=:DiseaseName,XMBH00=:ItemCode,SFYX00=:State,PYSM00=SF_XT_GETPYSM(:PinYin),MBNR01=:mbnr01 where MBID00=:TemplateId");
                DbParameter[] dataParameters = new DbParameter[]
                {
                    new OracleParameter(":TemplateName",template.Name),
                    new OracleParameter(":DiseaseName",template.Disease),
                    new OracleParameter(":ItemCode",template.ItemCode),
                    new OracleParameter(":State",template.State),
                    new OracleParameter(":TemplateId",template.Id),
                    new OracleParameter(":PinYin",template.Name),
		            new OracleParameter(":mbnr01",buffer),
                };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), dataParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Moves a template to another category by changing MBLBID alone. The code checks neither
        /// that the target exists nor that it has the same ownership or table.
        /// </summary>
        public void TransferMedicalRecordTemplate(int templateId, int sortId, MedicalRecordTemplateType type)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("update");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【TransferMedicalRecordTemplate】参数类型错误！");
                }
                sb.Append(" set MBLBID=").Append(sortId).Append(" where MBID00=").Append(templateId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="parentQueryId"></param>
        /// <param name="xmlNode"></param>
        public void GatherMedicalRecordTemplateQueryNodeInfo(int templateId, int parentQueryId, XmlNode xmlNode)
        {
            // Walks a template's XML depth-first and saves its query nodes in ZS_BLJSJD, passing
            // each saved node's id to its children as their parent id. The walk must start at the
            // DocObjContent element: only there are the old nodes deleted, and calling it on a
            // lower node adds rows without clearing. Each call catches and discards its own
            // exceptions, so a bad node loses only its own subtree and the siblings are still
            // visited.
            try
            {
                bool isLeaf = false;
                // A node counts as a leaf when it has no children, or exactly one child named
                // Content_Text. The Count test runs first, so ChildNodes[0] is read only when a
                // child exists.
                if (xmlNode.ChildNodes.Count == 0 ||
                    (xmlNode.ChildNodes.Count <= 1 &&
                    xmlNode.ChildNodes[0].Name == "Content_Text"))
                {
                    isLeaf = true;
                }
                int myId = 0;
                // The root clears all existing nodes of the template before it saves itself as the
                // top node, with attribute name "name" and value 全文. Its id becomes the parent id
                // of everything below.
                if (xmlNode.Name == "DocObjContent")//全文
                {
                    this.DeleteMedicalRecordTemplateQueryNodes(templateId);
                    myId = this.SaveMedicalRecordTemplateQueryNode(templateId, xmlNode.Name, "name", "全文", isLeaf, parentQueryId);
                }
                else
                {
                    // Other elements are saved only if they have at least one child and at least
                    // one attribute. Childless elements and text nodes are skipped, so a leaf is
                    // stored only when its single child is Content_Text.
                    if (xmlNode.ChildNodes.Count >= 1)//是区域
                    {
                        if (xmlNode.Attributes.Count > 0)
                        {
                            string aAttributeValue = "";
                            // A Region without Reserve2 uses its Id attribute. Any other element
                            // must have Reserve2; if it does not, .Value throws and the catch
                            // drops that element and its subtree.
                            if (xmlNode.Attributes["Reserve2"] == null && xmlNode.Name == "Region")
                            {
                                aAttributeValue = xmlNode.Attributes["Id"].Value;
                            }
                            else
                            {
                                aAttributeValue = xmlNode.Attributes["Reserve2"].Value;
                            }

                            // Elements with an empty value are not saved and myId stays 0. The
                            // value is stored under attribute name "Reserve2" even when it came
                            // from Id.
                            if (aAttributeValue != "")
                            {
                                myId = this.SaveMedicalRecordTemplateQueryNode(templateId, xmlNode.Name, "Reserve2", aAttributeValue, isLeaf, parentQueryId);
                            }
                        }
                    }
                }

                // Children of a node that was not saved receive parent id 0 rather than their
                // nearest saved ancestor.
                if (!isLeaf)
                {
                    foreach (XmlNode x in xmlNode.ChildNodes)
                    {
                        this.GatherMedicalRecordTemplateQueryNodeInfo(templateId, myId, x);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 保存病历模板一个查询节点
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="nodeName"></param>
        /// <param name="attributeName"></param>
        /// <param name="attributeValue"></param>
        /// <param name="isLeaf"></param>
        /// <param name="parentQueryId"></param>
        /// <returns></returns>
        public int SaveMedicalRecordTemplateQueryNode
            (int templateId, string nodeName, string attributeName, string attributeValue, bool isLeaf, int parentQueryId)
        {
            // Inserts one query node with an id from SQ_ZS_BLJSJD_ID0000 and returns that id.
            // GatherMedicalRecordTemplateQueryNodeInfo uses the returned id as the parent of the
            // node's children.
            StringBuilder sb = new StringBuilder();
            try
            {
                int id = CommonHandler.NextSequenceNumber("SQ_ZS_BLJSJD_ID0000");
                sb.Append("insert into ZS_BLJSJD(ID0000,MBID00,JDMC00,JDSXMC,JDSXZ0,SFYZ00,FJDID0)");
                sb.Append(" values(:Id,:TemplateId,:NodeName,:AttributeName,:AttrybuteValue,:IsLeaf,:ParentQueryId)");
                DbParameter[] dataParameters = new DbParameter[]
                {
                    new OracleParameter(":Id",id),
                    new OracleParameter(":TemplateId",templateId),
                    new OracleParameter(":NodeName",nodeName),
                    new OracleParameter(":AttributeName",attributeName),
                    new OracleParameter(":AttrybuteValue",attributeValue),
                    null,
                    new OracleParameter(":ParentQueryId",parentQueryId)
                };
                // The leaf flag is stored as text, "1" or "0", in SFYZ00.
                if (isLeaf)
                {
                    dataParameters[5] = new OracleParameter(":IsLeaf", "1");
                }
                else
                {
                    dataParameters[5] = new OracleParameter(":IsLeaf", "0");
                }
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), dataParameters);
                // The returned id is the sequence value, whether or not the caller records it.
                return id;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除病历模板的所有查询节点
        /// </summary>
        /// <param name="templateId"></param>
        public void DeleteMedicalRecordTemplateQueryNodes(int templateId)
        {
            // Removes every query node of a template. GatherMedicalRecordTemplateQueryNodeInfo
            // calls this before it rebuilds the nodes from the root.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(@"delete from ZS_BLJSJD where MBID00=:TemplateId");
                DbParameter[] dataParameters = new DbParameter[]
                {
                    new OracleParameter(":TemplateId",templateId),
                };
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), dataParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="templateId"></param>
        public void DeleteTemplateQueryNodesNew(int templateId, MedicalRecordTemplateType type)
        {
            // Deletes a template. When it is the only row in its category, it also deletes that
            // category if the category's SFGML0 is '1'. Both deletes run in one transaction.
            ArrayList sqllist = new ArrayList();
            try
            {
                DataTable dt = new DataTable();
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    // The count covers every template in the category, whatever its SFYX00. It is
                    // read before the transaction starts, so it reflects the table at that moment.
                    dt = OracleDataAccess.ExecuteDataSet("select count(1) from ZS_PDMB00 t where t.mblbid=(select mblbid from ZS_PDMB00 where MBID00='" + templateId + "')").Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        if (int.Parse(dt.Rows[0][0].ToString()) == 1)
                        {
                            // The category delete is queued first because its subquery finds the
                            // category through the template row. After the template delete that
                            // row would be gone and the subquery would match nothing.
                            sqllist.Add("delete  from ZS_PDMBLB where mblbid=(select mblbid from ZS_PDMB00 where MBID00='" + templateId + "') and sfgml0='1'");
                        }
                    }
                    sqllist.Add("delete from ZS_PDMB00 where MBID00='" + templateId + "'");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {

                    dt = OracleDataAccess.ExecuteDataSet("select count(1) from zs_blmb01 t where t.mblbid=(select mblbid from zs_blmb01 where MBID00='" + templateId + "')").Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        if (int.Parse(dt.Rows[0][0].ToString()) == 1)
                        {
                            sqllist.Add("delete  from zs_blmblb01 where mblbid=(select mblbid from zs_blmb01 where MBID00='" + templateId + "') and sfgml0='1'");
                        }
                    }
                    sqllist.Add("delete from zs_blmb01 where MBID00='" + templateId + "'");
                }
                else
                {
                    throw new Exception("方法【ChangeMedicalRecordTemplateState】参数类型错误！");
                }
                // The statements run in one transaction through ExecuteTransaction, so a failed
                // delete also undoes the other one.
                OracleDataAccess.ExecuteTransaction(sqllist);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 判断是否为首次病程 
        /// </summary>
        /// <param name="templateId">模板编号</param>
        /// <returns></returns>
        public bool IsFirstCource(int templateId)
        {
            // Returns true when the template's item code equals MedicalRecordItemCode.首次病程记录. It
            // reads through GetMedicalRecordTemplate, so a template without SFYX00='1' comes back
            // unfilled and the comparison uses the entity's default ItemCode.
            MedicalRecordEntity medicalRecord = new MedicalRecordEntity();
            MedicalRecordHandler medicalRecordHandler = new MedicalRecordHandler();
            MedicalRecordTemplateEntity template = new MedicalRecordTemplateEntity();
            MedicalRecordTemplateHandler chandler = new MedicalRecordTemplateHandler();
            template = chandler.GetMedicalRecordTemplate(templateId, MedicalRecordTemplateType.病历);
            // The comparison is an exact string match on the trimmed XMBH00.
            if (template.ItemCode == MedicalRecordItemCode.首次病程记录)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the XMBH00 of a ZS_BLMB01 template, whatever its SFYX00. It returns null when no
        /// row matches and "" when the column is NULL.
        /// </summary>
        public string GetItemCode(string templateId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            try
            {
                sb.Append("select XMBH00 from zs_blmb01 where MBID00=").Append(QuoteLiteral(templateId));
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    // The first column is read by position because the query selects only XMBH00.
                    return dataSet.Tables[0].Rows[0][0].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 事物处理增加类别和范本
        /// </summary>
        /// <param name="SqlList"></param>
        /// <returns></returns>
        public bool UpdateTemplate(ArrayList SqlList)
        {
            // Runs the caller's SQL statements as one transaction and returns what
            // ExecuteTransaction reports. An empty list returns false without touching the
            // database.
            bool isTrue = false;
            try
            {
                if (SqlList.Count > 0)
                {
                    isTrue = OracleDataAccess.ExecuteTransaction(SqlList);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return isTrue;
        }

        /// <summary>
        /// 根据mblbid GetPDSort
        /// </summary>
        /// <param name="mblbid"></param>
        /// <returns></returns>
        public MedicalRecordTemplateSortEntity GetPDSort(int mblbid)
        {
            // Loads a ZS_PDMBLB category by id, or returns null when none exists. This method has
            // no try/catch, so database and conversion errors reach the caller without being
            // logged.
            DataSet dataSet = null;
            MedicalRecordTemplateSortEntity sort = null;
            string sql = "select * from ZS_PDMBLB where mblbid=" + mblbid;
            dataSet = OracleDataAccess.ExecuteDataSet(sql);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dataSet.Tables[0].Rows[0];
                sort = new MedicalRecordTemplateSortEntity();
                sort.Id = Convert.ToInt32(dr["MBLBID"]);
                sort.Code = Convert.ToString(dr["MBLBBH"]).Trim();
                sort.Name = Convert.ToString(dr["MBLBMC"]).Trim();
                sort.BelongTo = Convert.ToString(dr["MBGS00"]).Trim();
                sort.DoctorId = Convert.ToInt32(dr["SYMBYS"]);
                sort.DeptId = Convert.ToInt32(dr["SYMBKS"]);
                sort.Sswdd = Convert.ToString(dr["SSWDD0"]).Trim();
                sort.DZBLBH = Convert.ToString(dr["DZBLBH"]).Trim();
                // PDLB00 is stored in BLXZ00, the same pairing AddMedicalRecordTemplateSort uses
                // when writing. NULL columns arrive as "", not null, unlike the DBNull written on
                // insert.
                sort.BLXZ00 = Convert.ToString(dr["PDLB00"]).Trim();
            }
            return sort;
        }

        /// <summary>
        /// 根据mblbid GetMBSort
        /// </summary>
        /// <param name="mblbid"></param>
        /// <returns></returns>
        public MedicalRecordTemplateSortEntity GetMBSort(int mblbid)
        {
            // Loads a ZS_BLMBLB01 category by id, or returns null when none exists. Like
            // GetPDSort, it lets exceptions propagate without logging.
            DataSet dataSet = null;
            MedicalRecordTemplateSortEntity sort = null;
            string sql = "select * from Zs_Blmblb01 where mblbid=" + mblbid;
            dataSet = OracleDataAccess.ExecuteDataSet(sql);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dataSet.Tables[0].Rows[0];
                sort = new MedicalRecordTemplateSortEntity();
                sort.Id = Convert.ToInt32(dr["MBLBID"]);
                sort.Code = Convert.ToString(dr["MBLBBH"]).Trim();
                sort.Name = Convert.ToString(dr["MBLBMC"]).Trim();
                sort.BelongTo = Convert.ToString(dr["MBGS00"]).Trim();
                sort.DoctorId = Convert.ToInt32(dr["SYMBYS"]);
                sort.DeptId = Convert.ToInt32(dr["SYMBKS"]);
                sort.Sswdd = Convert.ToString(dr["SSWDD0"]).Trim();
                sort.DZBLBH = Convert.ToString(dr["DZBLBH"]).Trim();
                sort.BLXZ00 = Convert.ToString(dr["BLXZ00"]).Trim();
            }
            return sort;
        }

        /// <summary>
        /// 根据mblbbh GetPDSort
        /// </summary>
        /// <param name="mblbbh"></param>
        /// <param name="mbgs00"></param>
        /// <returns></returns>
        public MedicalRecordTemplateSortEntity GetPDSort(string mblbbh, string mbgs00)
        {
            // Finds a ZS_PDMBLB category by code and MBGS00, taking the first row when several
            // owners share the code. DZBLBH and BLXZ00 are not read here. Returns null when
            // nothing matches.
            DataSet dataSet = null;
            MedicalRecordTemplateSortEntity sort = null;

            string sql = "select * from ZS_PDMBLB where mblbbh=" + QuoteLiteral(mblbbh) + " and mbgs00=" + QuoteLiteral(mbgs00);
            dataSet = OracleDataAccess.ExecuteDataSet(sql);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dataSet.Tables[0].Rows[0];
                sort = new MedicalRecordTemplateSortEntity();
                sort.Id = Convert.ToInt32(dr["MBLBID"]);
                sort.Code = Convert.ToString(dr["MBLBBH"]).Trim();
                sort.Name = Convert.ToString(dr["MBLBMC"]).Trim();
                sort.BelongTo = Convert.ToString(dr["MBGS00"]).Trim();
                sort.DoctorId = Convert.ToInt32(dr["SYMBYS"]);
                sort.DeptId = Convert.ToInt32(dr["SYMBKS"]);
                sort.Sswdd = Convert.ToString(dr["SSWDD0"]).Trim();
            }
            return sort;
        }

        /// <summary>
        ///获取病历模板详细信息
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public MedicalRecordTemplateEntity GetMedicalRecordTemplateNew(int templateId, MedicalRecordTemplateType type)
        {
            // Loads one template by id, whatever its SFYX00, with content, state and review state.
            // A missing id returns an unfilled entity.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            MedicalRecordTemplateEntity template = new MedicalRecordTemplateEntity();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,CJRQ00,CJSJ00,CZYBH0,CZYXM0,MBNR01,SFYX00,SHZT00 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplate】参数类型错误！");
                }
                sb.Append(" where MBID00=").Append(templateId);
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[0].Rows[0];
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.OperateDate = Convert.ToString(dr["CJRQ00"]).Trim();
                    template.OperateTime = Convert.ToString(dr["CJSJ00"]).Trim();
                    template.OperatorId = Convert.ToInt32(dr["CZYBH0"]);
                    template.OperatorName = Convert.ToString(dr["CZYXM0"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                        template.MBNR01 = null;
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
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
        ///获取病历模板详细信息
        /// </summary>
        /// <param name="m_StrTemplateId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateNew(string m_StrTemplateId, MedicalRecordTemplateType type)
        {
            // Loads several templates by a comma-separated id list, without content. An empty
            // string becomes IN (''), which matches nothing in Oracle, and a null list throws.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                // Selecting null in place of MBNR01 keeps the column for the shared reading code
                // while skipping the blob transfer. Every entity gets a null MBNR01.
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,CJRQ00,CJSJ00,CZYBH0,CZYXM0,null MBNR01,SFYX00,SHZT00 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplate】参数类型错误！");
                }
                // QuoteList quotes each id, so " 3,7" becomes '3','7', and Oracle converts these
                // to compare with MBID00.
                sb.Append(" where MBID00 in (").Append(QuoteList(m_StrTemplateId)).Append(")");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template = null;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.OperateDate = Convert.ToString(dr["CJRQ00"]).Trim();
                    template.OperateTime = Convert.ToString(dr["CJSJ00"]).Trim();
                    template.OperatorId = Convert.ToInt32(dr["CZYBH0"]);
                    template.OperatorName = Convert.ToString(dr["CZYXM0"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                        template.MBNR01 = null;
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板详细信息 无借鉴病历范本
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public MedicalRecordTemplateEntity GetMedicalRecordTemplateNewNoMbnr(int templateId, MedicalRecordTemplateType type)
        {
            // Does the same as GetMedicalRecordTemplateNew(int) but selects null in place of the
            // content, so MBNR01 is always null.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            MedicalRecordTemplateEntity template = new MedicalRecordTemplateEntity();
            try
            {
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,CJRQ00,CJSJ00,CZYBH0,CZYXM0,null MBNR01,SFYX00,SHZT00 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplate】参数类型错误！");
                }
                sb.Append(" where MBID00=").Append(templateId);
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[0].Rows[0];
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.OperateDate = Convert.ToString(dr["CJRQ00"]).Trim();
                    template.OperateTime = Convert.ToString(dr["CJSJ00"]).Trim();
                    template.OperatorId = Convert.ToInt32(dr["CZYBH0"]);
                    template.OperatorName = Convert.ToString(dr["CZYXM0"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                        template.MBNR01 = null;
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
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
        /// 获取病历模板列表信息
        /// </summary>
        /// <param name="sortId">类别编号</param>
        /// <param name="type">病历类别</param>
        /// <returns>病历模板</returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListBySortNew(int sortId, MedicalRecordTemplateType type, string mbmc00, string syjbmc, string symbys, bool isShow)
        {
            // Builds the same mixed template and child-category list as
            // GetMedicalRecordTemplateList12BySortNew. Here sortId itself must be a personal
            // category of symbys, and so must every child category returned. The mbmc00 and syjbmc
            // arguments do not enter the query.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select * from ");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" (select MBID00, MBMC00, MBLBID, SYJBMC, XMBH00, SFYX00, SHZT00,MBNR01,'1' lb0000 from zs_pdmb00");
                    sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1'");

                    // symbys appears twice. Inside the subquery it checks the parent category; the
                    // trailing conditions check each child category.
                    sb.Append("  union all select b.mblbid MBID00, b.mblbmc MBMC00, b.MBLBID, '' SYJBMC, '' XMBH00, '' SFYX00, '' SHZT00,null MBNR01,'2' lb0000  from ZS_PDMBLB b where b.mblbbh like (select mblbbh||'_____' from ZS_PDMBLB t where t.mblbid='" + sortId + "'and MBGS00='0' and SYMBYS=" + QuoteLiteral(symbys) + ") and MBGS00='0' and SYMBYS=" + QuoteLiteral(symbys) + ")");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" (select MBID00, MBMC00, MBLBID, SYJBMC, XMBH00, SFYX00, SHZT00,MBNR01,'1' lb0000 from ZS_BLMB01");
                    sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1'");
                    sb.Append("  union all select b.mblbid MBID00, b.mblbmc MBMC00, b.MBLBID, '' SYJBMC, '' XMBH00, '' SFYX00, '' SHZT00,null MBNR01,'2' lb0000  from zs_blmblb01 b where b.mblbbh like (select mblbbh||'_____' from zs_blmblb01 t where t.mblbid='" + sortId + "'and MBGS00='0' and SYMBYS=" + QuoteLiteral(symbys) + ") and MBGS00='0' and SYMBYS=" + QuoteLiteral(symbys) + ")");

                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateListBySort】参数类型错误！");
                }
                // With isShow, only templates with SHZT00 '1' are kept, and category rows pass
                // because their '' SHZT00 is NULL in Oracle. Without it, templates of every SHZT00
                // are returned.
                if (isShow)
                {
                    sb.Append(" where (shzt00 = '1' or shzt00 is null)");
                }
                    sb.Append(" order by MBID00");
                
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    template.Type = type;
                    template.Lb0000 = Convert.ToString(dr["LB0000"]).Trim();
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// 获取病历模板列表信息（审核用，含下级类别）
        /// </summary>
        /// <param name="sortId">类别编号</param>
        /// <param name="type">病历类别</param>
        /// <returns>病历模板</returns>
        public List<MedicalRecordTemplateEntity> NewGetMedicalRecordTemplateListAllBySortForMBSH(int sortId, MedicalRecordTemplateType type, int mbgs00)
        {
            // Builds the review list for a category: its templates with SFYX00='1' and an SHZT00
            // of '1' or '2', plus its direct child categories as rows with MBID00 0. The child
            // categories are filtered by ownership kind, using the logged-in user or the current
            // department.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                // The empty mblbbh gives the template branch the same column count as the category
                // branch. Oracle treats it as NULL, which becomes "" on the entity.
                sb.Append("select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,SFYX00,SHZT00,MBNR01,''mblbbh ");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" from ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" from ZS_BLMB01");
                }
                else
                {
                    throw new Exception("方法【GetMedicalRecordTemplateListAllBySort】参数类型错误！");
                }
                sb.Append(" where MBLBID=").Append(sortId).Append(" and SFYX00='1'");

                if (type == MedicalRecordTemplateType.病历模板)//病历模板
                {
                    // Each category row gets MBID00 0, SFYX00 '1' and SHZT00 '0'. Its MBLBMC value
                    // appears under the name MBMC00, because a UNION takes its column names from
                    // the first select.
                    sb.Append(" union all select 0 MBID00, MBLBMC, MBLBID, '' SYJBMC, '' XMBH00, '1'SFYX00, '0' SHZT00,null MBNR01,mblbbh ");
                    sb.Append(" from zs_pdmblb t where t.mblbbh like  (select a.mblbbh from zs_pdmblb a where a.mblbid='" + sortId + "')||'_____' ");
                }
                else if (type == MedicalRecordTemplateType.病历)//病历
                {
                    sb.Append(" union all select 0 MBID00, MBLBMC, MBLBID, '' SYJBMC, '' XMBH00, '1'SFYX00, '0' SHZT00,null MBNR01,mblbbh ");
                    sb.Append(" from ZS_BLMBLB01 t where t.mblbbh like  (select a.mblbbh from ZS_BLMBLB01 a where a.mblbid='" + sortId + "')||'_____' ");
                }
                // These conditions join the where clause of the category branch only, so the
                // template branch is not filtered by owner. An mbgs00 outside 0 to 2 adds nothing
                // and returns child categories of every ownership.
                switch (mbgs00)
                {
                    case 0://为个人
                        sb.Append("  and mbgs00=0 and  SYMBYS = '" + SystemUtil.LoginUser.UserId + "'  ");
                        break;
                    case 1://为科室
                        sb.Append("  and mbgs00=1 and  SYMBKS = '" + SystemUtil.CurrentDeptRight.DeptId + "'  ");
                        break;
                    case 2://为公共
                        sb.Append("  and mbgs00=2  ");
                        break;
                }
                // Category rows have SHZT00 '0', so they survive only through MBID00=0. Templates
                // need SHZT00 '1' or '2', and ordering by MBID00 puts all category rows first.
                string sql = "select * from (" + sb + ") where shzt00 in ('1','2') or MBID00=0  order by MBID00";
                dataSet = OracleDataAccess.ExecuteDataSet(sql);
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    if (dr["MBNR01"] == DBNull.Value)
                    {
                        template.MBNR01 = null;
                    }
                    else
                    {
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    }
                    // MBLBBH is set only for category rows; templates receive "".
                    template.MBLBBH = Convert.ToString(dr["MBLBBH"]).Trim();
                    template.Type = type;
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        public ZS_DZBLBMEntity GetZS_DZBLBMEntity(string id)
        {
            // Loads a ZS_DZBLBM row by BMID00. The loop assigns each matching row in turn, so the
            // last row wins, and no match returns an unfilled entity. A NULL PLXH00 makes
            // Convert.ToInt32 throw.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            ZS_DZBLBMEntity db = new ZS_DZBLBMEntity();
            try
            {
                sb.Append("select * from zs_dzblbm t where t.bmid00=" + QuoteLiteral(id));
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // All fields are assigned onto the single db object, not onto a new entity per
                // row.
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    db.BMID00 = Convert.ToInt32(dr["BMID00"]);
                    db.FLAG00 = Convert.ToString(dr["FLAG00"]).Trim();
                    db.BH0000 = Convert.ToString(dr["BH0000"]).Trim();
                    db.BMMC00 = Convert.ToString(dr["BMMC00"]).Trim();
                    db.PYSM00 = Convert.ToString(dr["PYSM00"]).Trim();
                    db.WBSM00 = Convert.ToString(dr["WBSM00"]).Trim();
                    db.BMXZ00 = Convert.ToString(dr["BMXZ00"]).Trim();
                    db.PLXH00 = Convert.ToInt32(dr["PLXH00"]);
                }
                return db;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Loads a ZS_BLZCXM row by BLXZ00 with the same last-row-wins loop. No match returns an
        /// unfilled entity.
        /// </summary>
        public ZS_BLZCXMEntity GetZS_BLZCXMEntity(string id)
        {
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            ZS_BLZCXMEntity db = new ZS_BLZCXMEntity();
            try
            {
                sb.Append("select * from zs_blzcxm t where t.BLXZ00=" + QuoteLiteral(id));
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    db.BLXMID = Convert.ToInt32(dr["BLXMID"]);
                    db.BLXMMC = Convert.ToString(dr["BLXMMC"]).Trim();
                    db.BLXZ00 = Convert.ToString(dr["BLXZ00"]).Trim();
                }
                return db;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据类别编号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ZS_PDLB00Entity GetZS_PDLB00Entity(string id)
        {
            // Loads a ZS_PDLB00 row by LBBH00 with the same last-row-wins loop. NULL LBBH00 or
            // PLXH00 makes Convert.ToInt32 throw.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            ZS_PDLB00Entity db = new ZS_PDLB00Entity();
            try
            {
                sb.Append("select * from ZS_PDLB00 t where t.LBBH00=" + QuoteLiteral(id));
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    db.LBBH00 = Convert.ToInt32(dr["LBBH00"]);
                    db.LBMC00 = Convert.ToString(dr["LBMC00"]).Trim();
                    db.PLXH00 = Convert.ToInt32(dr["PLXH00"]);
                }
                return db;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 锁定病历模板，表名对应模板或类型的id
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        public void LockTemplate(MedicalRecordTemplateType type, int id)
        {
            // Marks a template or 找说课 row as locked by this machine and user, writing SDZT00 '1',
            // the client IP, the user id and name, and the lock date and time. The update does not
            // look at the current SDZT00, so it takes over a lock held elsewhere; any check has to
            // come from GetTemplateLockState first.
            StringBuilder sb = new StringBuilder();
            try
            {
                // The IP address is the lock's owner key: UpdatelockTemplateTime refreshes only
                // rows whose SDIP00 matches it.
                string ipAddress = OtherTool.GetIPAddress();
                sb.Append("update");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    sb.Append(" ZS_ZSK000");
                }
                else
                {
                    throw new Exception("方法【LockTemplate】参数类型错误！");
                }
                // The user id is appended without quotes, so it relies on the numeric UserId. The
                // user name goes through QuoteLiteral.
                sb.Append(" set SDZT00='1',SDIP00=").Append(QuoteLiteral(ipAddress)).Append(",SDYSBH=").Append(Convert.ToString(SystemUtil.LoginUser.UserId)).Append(",SDYSXM=").Append(QuoteLiteral(SystemUtil.LoginUser.UserName));
                // Date and time come from the database clock as YYYYMMDD and HH24:MI:SS text, so
                // all clients stamp locks against one clock.
                sb.Append(",SDRQ00=to_char(sysdate,'YYYYMMDD'),SDSJ00=to_char(sysdate,'HH24:MI:SS')");
                sb.Append(" where");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    sb.Append(" ID0000=").Append(id);
                }
                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 解锁病历模板，表名对应模板或类型的id
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        public void UnlockTemplate(MedicalRecordTemplateType type, int id)
        {
            // Clears the lock by setting SDZT00 to '0' only. SDIP00, the user and the time keep
            // their old values, so GetTemplateLockState still shows the previous holder next to
            // state '0'.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("update");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    sb.Append(" ZS_ZSK000");
                }
                else
                {
                    throw new Exception("方法【UnlockTemplate】参数类型错误！");
                }
                // There is no check of who holds the lock, so any caller can release it.
                sb.Append(" set SDZT00='0'")
                    .Append(" where");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    sb.Append(" ID0000=").Append(id);
                }
                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取病历模板锁定状态，表名对应模板或类型的id
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public LockEntity GetTemplateLockState(MedicalRecordTemplateType type, int id)
        {
            // Reads the lock columns of one template or 找说课 row into a LockEntity. NULL columns
            // become "" or 0, and a missing row returns a LockEntity with no fields set.
            StringBuilder sb = new StringBuilder();
            LockEntity lockEntity = new LockEntity();
            try
            {
                sb.Append("select SDZT00,SDIP00,SDYSBH,SDYSXM,SDRQ00,SDSJ00 from");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    sb.Append(" ZS_ZSK000");
                }
                else
                {
                    throw new Exception("方法【GetTemplateLockState】参数类型错误！");
                }
                sb.Append(" where");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    sb.Append(" ID0000=").Append(id);
                }
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // A NULL SDZT00 becomes "" through Convert.ToString, so callers should treat only
                // "1" as locked.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[0].Rows[0];
                    lockEntity.LockState = Convert.ToString(dr["SDZT00"]);
                    lockEntity.LockIp = (dr["SDIP00"] == DBNull.Value ? "" : Convert.ToString(dr["SDIP00"]));
                    lockEntity.LockUserId = (dr["SDYSBH"] == DBNull.Value ? 0 : Convert.ToInt32(dr["SDYSBH"]));
                    lockEntity.LockUserName = (dr["SDYSXM"] == DBNull.Value ? "" : Convert.ToString(dr["SDYSXM"]));
                    lockEntity.LockDate = (dr["SDRQ00"] == DBNull.Value ? "" : Convert.ToString(dr["SDRQ00"]));
                    lockEntity.LockTime = (dr["SDSJ00"] == DBNull.Value ? "" : Convert.ToString(dr["SDSJ00"]));
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return lockEntity;
        }

        /// <summary>
        /// 获取病历模板内容
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public byte[] GetLatestTemplateContent(MedicalRecordTemplateType type, int id)
        {
            // Reads only the content blob, whatever the row's SFYX00, and returns null when the
            // row is missing or the blob is NULL.
            StringBuilder sb = new StringBuilder();
            byte[] mbnr01 = null;
            try
            {
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append("select MBNR01 from ZS_PDMB00 where MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append("select MBNR01 from ZS_BLMB01 where MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    // ZSNR00 is aliased as MBNR01 so the same reading code below serves all three
                    // tables.
                    sb.Append("select ZSNR00 MBNR01 from ZS_ZSK000 where ID0000=").Append(id);
                }
                else
                {
                    throw new Exception("方法【GetLatestTemplateContent】参数类型错误！");
                }
                DataSet dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[0].Rows[0];
                    if (dr["MBNR01"] != DBNull.Value)
                        mbnr01 = (byte[])dr["MBNR01"];
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return mbnr01;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="sDzblbh"></param>
        /// <param name="sSfgml0"></param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListByItemDzblbh(string itemCode, string sDzblbh, string sSfgml0)
        {
            // Lists templates with SFYX00='1' for one item code whose category has the given
            // DZBLBH and SFGML0. Content is not loaded. A null sDzblbh or sSfgml0 becomes '',
            // which Oracle never matches.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select a.MBID00,a.MBMC00,a.MBLBID,a.SHZT00,a.XMBH00,a.SYJBMC,a.SFYX00 from ZS_BLMB01 a,ZS_BLMBLB01 b ");
                sb.Append(" where a.MBLBID=b.MBLBID and a.XMBH00=").Append(QuoteLiteral(itemCode)).Append(" and a.SFYX00='1'  ");
                // Both values are compared as quoted text.
                sb.Append(" and b.dzblbh =" + QuoteLiteral(sDzblbh) + "  and b.sfgml0 = " + QuoteLiteral(sSfgml0) + " ");
                sb.Append(" order by a.plxh00,b.MBGS00, a.mbid00,a.MBMC00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="sDzblbh"></param>
        /// <param name="sSfgml0"></param>
        /// <returns></returns>
        public List<MedicalRecordTemplateEntity> GetMedicalRecordTemplateListByItemDzblbhHaveMbnr(string itemCode, string sDzblbh, string sSfgml0)
        {
            // Does the same as GetMedicalRecordTemplateListByItemDzblbh, but includes content, and
            // a null or empty itemCode drops the item filter so every item matches.
            StringBuilder sb = new StringBuilder();
            DataSet dataSet = null;
            List<MedicalRecordTemplateEntity> templateList = new List<MedicalRecordTemplateEntity>();
            try
            {
                sb.Append("select a.MBID00,a.MBMC00,a.MBLBID,a.SHZT00,a.XMBH00,a.SYJBMC,a.SFYX00,a.MBNR01 from ZS_BLMB01 a,ZS_BLMBLB01 b ");
                sb.Append(" where a.MBLBID=b.MBLBID ");
                // Without an item code the query returns every template with SFYX00='1' in
                // categories that match DZBLBH and SFGML0.
                if (itemCode != null && itemCode != "")
                {
                    sb.Append(" and a.XMBH00=").Append(QuoteLiteral(itemCode));
                }
                sb.Append(" and a.SFYX00='1'  "); 
                sb.Append(" and b.dzblbh =" + QuoteLiteral(sDzblbh) + "  and b.sfgml0 = " + QuoteLiteral(sSfgml0) + " ");
                sb.Append(" order by a.plxh00,b.MBGS00, a.mbid00,a.MBMC00");
                dataSet = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordTemplateEntity template;
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    template = new MedicalRecordTemplateEntity();
                    template.Id = Convert.ToInt32(dr["MBID00"]);
                    template.Name = Convert.ToString(dr["MBMC00"]).Trim();
                    template.SortId = Convert.ToInt32(dr["MBLBID"]);
                    template.ItemCode = Convert.ToString(dr["XMBH00"]).Trim();
                    template.Disease = Convert.ToString(dr["SYJBMC"]).Trim();
                    template.State = Convert.ToString(dr["SFYX00"]).Trim();
                    template.CheckState = Convert.ToString(dr["SHZT00"]).Trim();
                    // MBNR01 is left unset for a NULL blob rather than assigned null.
                    if (dr["MBNR01"] != DBNull.Value)
                        template.MBNR01 = (byte[])dr["MBNR01"];
                    templateList.Add(template);
                }
                return templateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 粘贴病历模板 
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <param name="entity"></param>
        /// <param name="msg"></param>
        /// <param name="NewEntity"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool PasteTemplate(string TemplateId, MedicalRecordTemplateEntity entity, ref string msg, ref MedicalRecordTemplateEntity NewEntity, MedicalRecordTemplateType type)
        {
            // Copies an existing template into the category given by entity.SortId under a fresh
            // sequence id. The copy gets the current date, time and user, and NewEntity receives
            // the reloaded copy. It returns true when exactly one row was inserted. Failures set
            // msg, are logged and are rethrown, so false comes back only when the source id
            // matched no row.
            bool rslt = false;
            string sql = "";
            string maxTemplateId = "";
            if (type == MedicalRecordTemplateType.病历模板)
            {
                // Selecting NEXTVAL from dual yields one row, so the loop runs once and leaves the
                // new id and the INSERT … SELECT text in place. This query is outside the try, so
                // its errors skip msg and logging.
                sql = "select sq_zs_pdmb00_mbid00.Nextval id0000 from dual ";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    maxTemplateId = dr["id0000"].ToString();
                    // The table also has MBNR00 and PLXH00, which the copy leaves empty, so the
                    // 22 columns filled are named. The copy takes the target category, the current
                    // date, time and user, and keeps state, item, content and the remaining
                    // fields. The five trailing '' values are stored as NULL.
                    sql = " insert into zs_pdmb00(MBID00,MBLBID,MBMC00,SYJBMC,SFYX00,CJRQ00,CJSJ00,CZYBH0,CZYXM0,XMBH00,SHZT00,PYSM00,MBNR01,SSWDD0,ZHXGRQ,ZHXGSJ,SDZT00,SDIP00,SDYSBH,SDYSXM,SDRQ00,SDSJ00) select '" + maxTemplateId + "', '" + entity.SortId.ToString() + "', mbmc00, syjbmc, sfyx00,TO_CHAR(SYSDATE,'YYYYMMDD') , " +
                        "TO_CHAR(SYSDATE,'HH24:MI:SS') ,'" + SystemUtil.LoginUser.UserId.ToString() + "' ," + QuoteLiteral(SystemUtil.LoginUser.UserName) + ", xmbh00, " +
                         "shzt00 ,pysm00,mbnr01  ,sswdd0  , zhxgrq ,zhxgsj, sdzt00,'', '', '', '', ''  from zs_pdmb00 a where a.mbid00=" + QuoteLiteral(TemplateId);
                }
            }
            else if (type == MedicalRecordTemplateType.病历)
            {
                sql = "select SQ_ZS_BLMB01_MBID00.Nextval id0000 from dual ";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    maxTemplateId = dr["id0000"].ToString();
                    // The 病历 copy keeps the authorization columns SQLX00, SQYSZ0 and SQKSBH and
                    // the source PLXH00, so it sorts beside the original's position. SDZT00 is set
                    // to '0' so the copy starts unlocked.
                    sql = " insert into zs_blmb01(MBID00,MBLBID,Mbmc00,Syjbmc,sfyx00,cjrq00,cjsj00,czybh0,czyxm0,xmbh00,shzt00,pysm00,mbnr01,sqlx00,sqysz0,sqksbh,plxh00,sdzt00) " +
                        " select '" + maxTemplateId + "', '" + entity.SortId.ToString() + "', mbmc00, syjbmc, sfyx00,TO_CHAR(SYSDATE,'YYYYMMDD') , " +
                        "TO_CHAR(SYSDATE,'HH24:MI:SS') ,'" + SystemUtil.LoginUser.UserId.ToString() + "' ," + QuoteLiteral(SystemUtil.LoginUser.UserName) + ", xmbh00, " +
                         "shzt00 ,pysm00 ,mbnr01 ,sqlx00 ,sqysz0, sqksbh, plxh00,  '0'    from zs_blmb01 a where a.mbid00=" + QuoteLiteral(TemplateId);
                }
            }
            try
            {
                // ExecuteNoneQuery returns the affected row count: 1 when the source row exists, 0
                // when it does not. If type matched neither branch, sql is still "" and the call
                // fails into the catch.
                rslt = OracleDataAccess.ExecuteNoneQuery(sql) == 1 ? true : false;
                // GetMedicalRecordTemplate keeps only SFYX00='1', so copying a template with
                // another SFYX00 leaves NewEntity unfilled even though the row was inserted.
                NewEntity = GetMedicalRecordTemplate(int.Parse(maxTemplateId), type);
            }
            catch (Exception ex)
            {
                // msg receives the message before the rethrow, so a caller catching the exception
                // can still read it.
                rslt = false;
                msg = ex.Message;
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return rslt;
        }

        /// <summary>
        /// 更新病历模板锁定时间
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        public int UpdatelockTemplateTime(MedicalRecordTemplateType type, int id)
        {
            // Refreshes the lock date and time of a row only when it is still locked (SDZT00='1')
            // by this machine's IP. It returns the number of rows updated: 1 means the lock is
            // still held, and 0 means it was released or taken by another IP.
            StringBuilder sb = new StringBuilder();
            try
            {
                string ipAddress = OtherTool.GetIPAddress();
                sb.Append("update");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" ZS_PDMB00");
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" ZS_BLMB01");
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    sb.Append(" ZS_ZSK000");
                }
                else
                {
                    throw new Exception("方法【LockTemplate】参数类型错误！");
                }
                sb.Append(" set SDRQ00=to_char(sysdate,'YYYYMMDD'),SDSJ00=to_char(sysdate,'HH24:MI:SS')");
                sb.Append(" where");
                if (type == MedicalRecordTemplateType.病历模板)
                {
                    sb.Append(" MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.病历)
                {
                    sb.Append(" MBID00=").Append(id);
                }
                else if (type == MedicalRecordTemplateType.找说课)
                {
                    sb.Append(" ID0000=").Append(id);
                }
                // These conditions keep a client from refreshing a lock that another machine now
                // holds.
                sb.Append(" and SDZT00='1'");
                sb.Append(" and SDIP00=").Append(QuoteLiteral(ipAddress));

                // The row count is the method's result, so callers can stop editing when it drops
                // to 0.
                return OracleDataAccess.ExecuteNoneQuery(sb.ToString());
            }
            catch (Exception)
            {
                // Any exception, including an unknown type, returns -1 without logging, which
                // keeps it apart from the 0 of a lost lock.
                return -1;
            }
        }

        /// <summary>
        /// Returns a raw table of operator name, template name and category name for ZS_BLMB01
        /// templates with SHZT00 '2' and SFYX00 '1' in department categories. The query has no
        /// department filter, so every department's entries are included.
        /// </summary>
        public DataTable GetAuditList()
        {
            try
            {
                string sql = " select CZYXM0,MBMC00,MBLBMC from zs_blmb01 a,Zs_Blmblb01 b where shzt00='2' and sfyx00='1' and mbgs00='1' and a.mblbid=b.mblbid ";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                return dt;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Searches the subtree under tnp for the node matching FindNode and returns it, or null.
        /// Template nodes match by Id; other nodes match when their Tag.ToString() texts are equal.
        /// On the way back it collapses each child that comes before or after the branch holding
        /// the match, leaving that branch as it was. It never expands anything.
        /// </summary>
        public TreeNode RefreshLoadTree(TreeNode tnp, TreeNode FindNode)
        {
            TreeNode Node = null;
            MedicalRecordTemplateEntity f;
            MedicalRecordTemplateEntity e;
            // FindNode and its Tag must be non-null here: FindNode.Tag is read in this test, and
            // again in the ToString comparison when tnp has a Tag.
            if (tnp.Tag is MedicalRecordTemplateEntity && FindNode.Tag is MedicalRecordTemplateEntity)
            {
                f = (MedicalRecordTemplateEntity)(tnp.Tag);
                if (FindNode != null && FindNode.Tag.GetType() == typeof(MedicalRecordTemplateEntity))
                {
                    e = (MedicalRecordTemplateEntity)(FindNode.Tag);
                    if (f.Id == e.Id)
                    {
                        return tnp;
                    }
                }
            }
            else if (tnp.Tag != null && tnp.Tag.ToString() == (FindNode.Tag.ToString()))
            {
                // A ToString match is not returned at once. The loop below still runs with Node
                // set, leaves the first child as it is and collapses the remaining children.
                Node = tnp;
            }
            bool hasexp = false;
            // The search continues only while Node is null. A match found under one child stops
            // recursion into the later children, which are still collapsed at this level.
            foreach (TreeNode node in tnp.Nodes)
            {
                if (Node == null)
                {
                    Node = RefreshLoadTree(node, FindNode);
                }
                // The first child after which Node is set is the branch holding the match, so
                // hasexp marks it and leaves it uncollapsed. Every earlier child, and every later
                // one, is collapsed.
                if (Node == null || hasexp)
                {
                    node.Collapse();
                }
                else
                {
                    hasexp = true;
                }

            }
            return Node;
        }

        /// <summary>
        /// Wraps a value in single quotes for direct use in SQL and doubles any quote inside, so
        /// a'b becomes 'a''b'. null becomes '', which Oracle treats as NULL, so an equality test
        /// against it matches no row.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Splits a comma-separated string, trims each part and quotes it for an IN list: "12, 15"
        /// becomes '12','15'. An empty string yields '', and a null string throws
        /// NullReferenceException at Split.
        /// </summary>
        private static string QuoteList(string values)
        {
            List<string> items = new List<string>();
            foreach (string value in values.Split(','))
            {
                items.Add(QuoteLiteral(value.Trim()));
            }
            return string.Join(",", items.ToArray());
        }

    }
}
