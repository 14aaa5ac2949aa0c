/*
 * Reads and maintains two category trees stored in Oracle and the items filed under them:
 * knowledge categories in ZS_ZSKFL0 holding files in ZS_ZSK000, and segment categories in
 * ZS_WBPDLB holding segments in ZS_WBPDMB. Each method builds SQL, runs it through
 * OracleDataAccess, and either maps rows onto entities or binds entity fields as OracleParameters.
 * A category code is its parent's code plus a zero-padded sibling number, three digits for
 * knowledge and five for segments, one above the highest sibling. New ids come from
 * CommonHandler.NextSequenceNumber before each insert. Category removal first checks for
 * descendants and contained items, and every public method logs failures through
 * SystemUtil.LogError and rethrows them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data.OracleClient;
using System.Data.Common;
using Medical.Entity.Resident;
using System.Data;
using Medical.Common.Util;
using System.IO;
using Medical.Common.Data;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Holds no fields, so each call depends only on its arguments, the database and static helpers
    /// such as CommonHandler and SystemUtil.LoginUser; an instance can be created per use.
    /// </summary>
    public class KnowledgeHandler
    {
        //操作医生知识库所属分类时使用的方法
        #region 
        /// <summary>
        /// 得到当前医生及所属科室的知识库分类
        /// </summary>
        /// <param name="doctorId">医生ID</param>
        /// <param name="deptId">科室ID</param>
        /// <returns>当前医生及所属科室的知识库分类</returns>
        public List<KnowledgeSortEntity> GetMedicalRecordTemplateSortList(int doctorId, int deptId)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            // The list exists before the query runs, so a doctor and department with no matching
            // rows get an empty list, not null.
            List<KnowledgeSortEntity> sortList = new List<KnowledgeSortEntity>();
            try
            {
                // LBGS00 decides which rows a user sees. '0' rows are matched on the doctor, '1'
                // rows on the department, and '2' rows are returned to everyone. Rows are sorted
                // by LBGS00 and then LBBH00.
                sb.Append("select LBID00,LBBH00,LBMC00,LBGS00,YSBH00,KSBH00 from ZS_ZSKFL0");
                sb.Append(" where (LBGS00='0' and YSBH00=" + doctorId + ")");
                sb.Append(" or (LBGS00='1' and KSBH00=" + deptId + ")");
                sb.Append(" or LBGS00='2'");
                sb.Append(" order by LBGS00,LBBH00");

                // The rows are read from Tables[0], and each one becomes one KnowledgeSortEntity,
                // kept in the query's order.
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());

                KnowledgeSortEntity entity;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    entity = new KnowledgeSortEntity();

                    entity.Id = Convert.ToInt32(dr["LBID00"]);
                    // Convert.ToString turns a DBNull column into an empty string, so a missing
                    // code or name becomes "" after Trim rather than null.
                    entity.Code = Convert.ToString(dr["LBBH00"]).Trim();
                    entity.Name = Convert.ToString(dr["LBMC00"]).Trim();
                    entity.BelongTo=Convert.ToString(dr["LBGS00"]).Trim();

                    // Convert.ToInt32 throws InvalidCastException on DBNull, so a row with no
                    // YSBH00 or KSBH00 stops the whole read; the catch below logs that exception
                    // and rethrows it.
                    entity.DoctorId = Convert.ToInt32(dr["YSBH00"]);
                    entity.DeptId = Convert.ToInt32(dr["KSBH00"]);

                    sortList.Add(entity);
                }
                return sortList;
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message and then thrown again, so callers
                // still see the failure; every public method in this class ends with this same
                // log-and-rethrow step.
                SystemUtil.LogError(ex, "");
                throw ex;
                
            }
        }
 
        /// <summary>
        /// 根据分类信息查询其中所有存储的知识文件
        /// </summary>
        /// <param name="sortId">分类Id</param>
        /// <returns>知识文件集合</returns>
        public List<KnowledgeEntity> GetKnowledgeBySort(int sortId)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            // Returned empty, not null, when the category holds no files.
            List<KnowledgeEntity> knowledgeList = new List<KnowledgeEntity>();
            try
            {
                sb.Append("select ID0000,MC0000,ZSNR00,LBID00 from ZS_ZSK000 ");
                sb.Append(" where LBID00=").Append(sortId.ToString());

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());

                KnowledgeEntity knowledgeEntity;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    knowledgeEntity = new KnowledgeEntity();

                    knowledgeEntity.Id0000 = Convert.ToInt32(dr["ID0000"]);
                    knowledgeEntity.Mc0000 = Convert.ToString(dr["MC0000"]).Trim();
                    knowledgeEntity.Lbid00 = Convert.ToInt32(dr["LBID00"]);
                    // ZSNR00 may be NULL; casting DBNull.Value straight to byte[] would throw, so
                    // NULL content becomes a null array instead.
                    if (dr["ZSNR00"] == DBNull.Value)
                    {
                        knowledgeEntity.Zsnr00 = null;
                    }
                    else
                    {
                        // A non-null ZSNR00 must arrive from the provider as a byte array; any
                        // other type makes this cast throw.
                        knowledgeEntity.Zsnr00 = (byte[])dr["ZSNR00"];
                    }

                    knowledgeList.Add(knowledgeEntity);
                }
                return knowledgeList;
            }
            catch (Exception ex)
            {
               SystemUtil.LogError(ex, "");
               throw ex;
            }

        }

        /// <summary>
        /// 为医生知识库中的某一科室或者医生添加一个子科室或者子类别
        /// </summary>
        /// <param name="parentSortCode">父类别编号</param>
        /// <param name="sort">子科室或者类别</param>
        public KnowledgeSortEntity AddKnowledgeSort(string parentSortCode, KnowledgeSortEntity sort)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            try
            {
                // The child code is worked out first from the highest sibling code, then the id is
                // drawn from a sequence, then the row is inserted; Code and Id are written onto
                // the caller's object.
                string maxbh = "";
                string lastNumber = "";
                string newCode = "";
                sb = new StringBuilder();
                sb.Append("select max(LBBH00) as LBBH00 from ZS_ZSKFL0");
                // Each '_' matches exactly one character, so only codes exactly three characters
                // longer than parentSortCode (direct children) are compared; with three-digit
                // zero-padded suffixes, max() on the strings finds the highest number, e.g. 001002
                // over 001001.
                sb.Append(" where LBBH00 like '" + EscapeSql(parentSortCode) + "___'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // An aggregate returns one row even when nothing matches; its LBBH00 is then NULL,
                // which Convert.ToString turns into "", sending the code to the first-child
                // branch.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    maxbh = Convert.ToString(ds.Tables[0].Rows[0]["LBBH00"]).Trim();
                }
                if (maxbh == "")
                {
                    // First child: parent 001 gives 001001, and an empty parent code gives 001.
                    newCode = parentSortCode + "001";
                }
                else
                {
                    // The last three characters hold the sibling number: a maximum of 001007 gives
                    // 007, parsed as 7 and raised to 8, then padded so the new code is 001008.
                    lastNumber = maxbh.Substring((maxbh.Length - 3), 3);
                    lastNumber = Convert.ToString((Convert.ToInt32(lastNumber) + 1));
                    // Only one- and two-digit values are padded, so 9 becomes 009 and 42 becomes
                    // 042; a three-digit value such as 123 is used as it stands.
                    if (lastNumber.Length == 1)
                    {
                        lastNumber = "00" + lastNumber;
                    }
                    else if (lastNumber.Length == 2)
                    {
                        lastNumber = "0" + lastNumber;
                    }
                    newCode = parentSortCode + lastNumber;
                }
                sort.Code = newCode;
                int nextId = 0;
                // The sequence value is taken before the insert so it can be bound as :SortId and
                // handed back on sort.Id.
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZSKFL0_LBID00");
                sort.Id = nextId;

                sb = new StringBuilder();
                sb.Append("insert into ZS_ZSKFL0");
                sb.Append("(LBID00,LBBH00,LBMC00,LBGS00,YSBH00,KSBH00,CZY000,DZBLBH,ZSKLB0,SFGML0)");
                sb.Append(" values(:SortId,:Code,:Name,:BelongTo,:DoctorId,:DeptId,:OperatorId,:Dzblbh,:Zsklb0,:Sfgml0)");

                // Each parameter name carries the same colon prefix as the placeholder it binds in
                // the VALUES list.
                DbParameter[] parms = new DbParameter[10];
                parms[0] = new OracleParameter(":SortId", sort.Id);
                parms[1] = new OracleParameter(":Code", sort.Code);
                parms[2] = new OracleParameter(":Name", sort.Name);
                parms[3] = new OracleParameter(":BelongTo", sort.BelongTo);
                parms[4] = new OracleParameter(":DoctorId", sort.DoctorId);
                parms[5] = new OracleParameter(":DeptId", sort.DeptId);
                parms[6] = new OracleParameter(":OperatorId", sort.OperatorId);
                // A null DZBLBH is sent as DBNull.Value so the column receives SQL NULL; ZSKLB0
                // below follows the same rule.
                if (sort.DZBLBH == null)
                {
                    parms[7] = new OracleParameter(":Dzblbh", DBNull.Value);
                }
                else
                {
                    parms[7] = new OracleParameter(":Dzblbh", sort.DZBLBH);
                }
                if (sort.ZSKLB0 == null)
                {
                    parms[8] = new OracleParameter(":Zsklb0", DBNull.Value);
                }
                else
                {
                    parms[8] = new OracleParameter(":Zsklb0", sort.ZSKLB0);
                }
                // SFGML0 defaults to "0" and the default is written back onto sort;
                // DeleteKnowledge removes a category together with its last file only when this
                // column is '1'.
                if (sort.SFGML0 == null)
                {
                    sort.SFGML0 = "0";
                }
                parms[9] = new OracleParameter(":Sfgml0", sort.SFGML0);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // Returns the instance that was passed in, now carrying the new Code and Id.
            return sort;
        }

        /// <summary>
        /// 删除医生知识库某一分类下的子分类
        /// </summary>
        /// <param name="sortId">分类的Id</param>
        /// <param name="sortCode">分类的编码</param>
        /// <returns></returns>
        public bool RemoveKnowledgeSort(int sortId, string sortCode)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            bool deleted = false;

            try
            {
                sb.Append("select * from ZS_ZSKFL0");
                // sortCode followed by '___%' matches every code at least three characters longer
                // that starts with it, so grandchildren count too: 001 matches 001002 and
                // 001002003 but not 001 itself.
                sb.Append(" where LBBH00 like '").Append(EscapeSql(sortCode)).Append("___%'");

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                //判断该分类是否有子分类，如果存在则不能删除
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // This throw happens inside the try, so the catch logs it and rethrows the
                    // same CustomedException to the caller.
                    throw new CustomedException("该分类下有子分类，不能进行删除操作！");
                }

                sb = new StringBuilder();
                // Descendants are found by code but files by id, so sortId and sortCode must
                // belong to the same category for both checks to apply to it.
                sb.Append("select ID0000 from ZS_ZSK000 where LBID00=").Append(sortId);

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                //如果该分类下有知识库信息，则不能进行删除操作
                if (ds.Tables[0].Rows.Count > 0)
                {
                    throw new CustomedException("该分类下有知识库信息，不能进行删除操作！");
                }

                sb = new StringBuilder();
                // Reached only when neither check found a row; only the category row itself is
                // deleted.
                sb.Append("delete from ZS_ZSKFL0 where LBID00=").Append(sortId);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
                // Every failure rethrows, so the method either returns true or throws; false is
                // never returned.
                deleted = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return deleted;
        }

        /// <summary>
        /// 删除医生知识库某一分类下的子分类
        /// </summary>
        /// <param name="sortId">分类的Id</param>
        /// <param name="sortCode">分类的编码</param>
        /// <returns></returns>
        public bool RemoveKnowledgeSort(int sortId, string sortCode, int lbgs00)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            bool deleted = false;

            try
            {
                sb.Append("select * from ZS_ZSKFL0");
                sb.Append(" where LBBH00 like '").Append(EscapeSql(sortCode)).Append("___%'");
                // When lbgs00 is 0, a descendant blocks removal only if its CZY000 equals the
                // CZY000 of the category being deleted, so descendants saved by another operator
                // are ignored; any other lbgs00 gives the same check as the two-argument overload.
                if (lbgs00 == 0)
                {
                    sb.Append(" and czy000=(select a.czy000 from ZS_ZSKFL0 a where a.lbid00='" + sortId + "')");
                }
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                //判断该分类是否有子分类，如果存在则不能删除
                if (ds.Tables[0].Rows.Count > 0)
                {
                    throw new CustomedException("该分类下有子分类，不能进行删除操作！");
                }

                sb = new StringBuilder();
                sb.Append("select ID0000 from ZS_ZSK000 where LBID00=").Append(sortId);

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                //如果该分类下有知识库信息，则不能进行删除操作
                if (ds.Tables[0].Rows.Count > 0)
                {
                    throw new CustomedException("该分类下有知识库信息，不能进行删除操作！");
                }

                sb = new StringBuilder();
                sb.Append("delete from ZS_ZSKFL0 where LBID00=").Append(sortId);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
                deleted = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return deleted;
        }

        /// <summary>
        /// 更改医生知识库某一分类下的子分类的名称
        /// </summary>
        /// <param name="sortId">子分类的Id</param>
        /// <param name="sortName">子分类的名称</param>
        public void ChangeKnowledgeSortName(int sortId, string sortName)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // EscapeSql doubles single quotes so the name stays inside the literal; a null
                // name appends nothing, giving LBMC00='', which Oracle stores as NULL.
                sb.Append("update ZS_ZSKFL0 set LBMC00='").Append(EscapeSql(sortName));
                sb.Append("' where LBID00=").Append(sortId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 为某一分类添加知识文件
        /// </summary>
        /// <param name="sortId">分类Id</param>
        /// <param name="name">知识文件名称</param>
        /// <param name="content">知识文件内容</param>
        /// <param name="mark">备注</param>
        public void AddKnowledge(int sortId, string name, byte[] content, string mark)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                //先查询获得自动增长序列的最大值
                int nextId = 0;
                // The id is drawn from the sequence first so the INSERT can take it as a plain
                // bound value.
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZSK000_ID0000");

                sb.Append("insert into ZS_ZSK000(ID0000,LBID00,MC0000,ZSNR00,BZ0000,PYSM00)");
                // :MC0000 appears twice; OracleClient binds by name, so the one name parameter
                // also feeds SF_XT_GETPYSM, whose result fills PYSM00.
                sb.Append(" values(:ID0000,:LBID00,:MC0000,:ZSNR00,:BZ0000,SF_XT_GETPYSM(:MC0000))");

                DbParameter[] parms = new DbParameter[5];
                parms[0] = new OracleParameter(":ID0000", nextId);
                parms[1] = new OracleParameter(":LBID00", sortId);
                parms[2] = new OracleParameter(":MC0000", name);
                // The bytes go to ZSNR00 as given; this overload sets neither ZSKWB0 nor CJRY00,
                // CJRQ00 and CJSJ00.
                parms[3] = new OracleParameter(":ZSNR00", content);
                parms[4] = new OracleParameter(":BZ0000", mark);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 为某一分类添加知识文件
        /// </summary>
        /// <param name="entity">知识文件</param>
        public void AddKnowledgeNew(Medical.Entity.Resident.KnowledgeEntity entity)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                //先查询获得自动增长序列的最大值
                int nextId = 0;
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZSK000_ID0000");

                // This insert fills both content columns, the byte array into ZSNR00 and the text
                // into ZSKWB0, along with CJRQ00, CJSJ00 and CJRY00 from the entity.
                sb.Append("insert into ZS_ZSK000(ID0000,LBID00,MC0000,ZSNR00,BZ0000,PYSM00,CJRQ00,CJSJ00,CJRY00,ZSKWB0)");
                sb.Append(" values(:ID0000,:LBID00,:MC0000,:ZSNR00,:BZ0000,SF_XT_GETPYSM(:MC0000),:CJRQ00,:CJSJ00,:CJRY00,:ZSKWB0)");

                DbParameter[] parms = new DbParameter[9];
                parms[0] = new OracleParameter(":ID0000", nextId);
                parms[1] = new OracleParameter(":LBID00", entity.Lbid00);
                parms[2] = new OracleParameter(":MC0000", entity.Mc0000);
                parms[3] = new OracleParameter(":ZSNR00", entity.Zsnr00);
                parms[4] = new OracleParameter(":BZ0000", entity.Bz0000);
                parms[5] = new OracleParameter(":CJRQ00", entity.Cjrq00);
                parms[6] = new OracleParameter(":CJSJ00", entity.Cjsj00);
                parms[7] = new OracleParameter(":CJRY00", entity.Cjry00);
                // The next line forces the type to Clob so ZSKWB0 text is sent as a CLOB rather
                // than the type inferred from a string; the cast is needed because the array is
                // typed DbParameter.
                parms[8] = new OracleParameter(":ZSKWB0", entity.ZSKWB0);
                ((OracleParameter)parms[8]).OracleType = OracleType.Clob;

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 编辑知识文件
        /// </summary>
        /// <param name="id">知识文件Id</param>
        /// <param name="name">知识文件名称</param>
        /// <param name="content">知识文件内容</param>
        /// <param name="mark">备注</param>
        public void ChangeKnowledge(int id, string name, byte[] content, string mark)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Replaces the name, ZSNR00 bytes and BZ0000 of one file and recomputes PYSM00
                // from the new name; LBID00 and ZSKWB0 keep their values.
                sb.Append("update ZS_ZSK000 set MC0000=:MC0000, ZSNR00=:ZSNR00, BZ0000=:BZ0000,PYSM00=SF_XT_GETPYSM(:MC0000) where ID0000=:ID0000");

                DbParameter[] parms = new DbParameter[4];

                parms[0] = new OracleParameter(":MC0000", name);
                parms[1] = new OracleParameter(":ZSNR00", content);
                parms[2] = new OracleParameter(":BZ0000", mark);
                parms[3] = new OracleParameter(":ID0000", id);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 编辑知识文件
        /// </summary>
        /// <param name="id">知识文件Id</param>
        /// <param name="name">知识文件名称</param>
        /// <param name="content">知识文件内容</param>
        /// <param name="mark">备注</param>
        public void UpdateKnowledge(int id, string name, string content, string mark)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Text counterpart of ChangeKnowledge: ZSKWB0 is rewritten while ZSNR00 keeps its
                // old bytes.
                sb.Append("update ZS_ZSK000 set MC0000=:MC0000, ZSKWB0=:ZSKWB0, BZ0000=:BZ0000,PYSM00=SF_XT_GETPYSM(:MC0000) where ID0000=:ID0000");

                // Typed as OracleParameter[] so OracleType can be set without a cast.
                OracleParameter[] parms = new OracleParameter[4];

                parms[0] = new OracleParameter(":MC0000", name);
                parms[1] = new OracleParameter(":ZSKWB0", content);
                // Setting Clob after the constructor overrides the type already inferred from the
                // string value.
                parms[1].OracleType = OracleType.Clob;
                parms[2] = new OracleParameter(":BZ0000", mark);
                parms[3] = new OracleParameter(":ID0000", id);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        #endregion
        //操作医生知识库所属知识文件时使用的方法
        #region
        /// <summary>
        /// 为某一分类添加知识文件
        /// </summary>
        /// <param name="knowledgeEntity">知识文件</param>
        public int AddKnowledge(KnowledgeEntity knowledgeEntity)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // A null entity is rejected before any file or sequence work; this plain Exception
                // is logged and rethrown like any other.
                if (knowledgeEntity == null)
                {
                    throw new Exception("未找到保存的数据");
                }
                // KnowledgeFileName is a path on disk whose whole file is read into memory to
                // become ZSNR00; FileShare.ReadWrite lets the open succeed while another process
                // still has the file open for writing.
                FileStream filestream = new FileStream(knowledgeEntity.KnowledgeFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] content = new byte[filestream.Length];
                filestream.Read(content, 0, content.Length);
                filestream.Close();

                //先查询获得自动增长序列的最大值
                int nextId = 0;
                // The sequence value is drawn only after the file read, so a missing or unreadable
                // file fails before a number is taken.
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZSK000_ID0000");

                sb.Append("insert into ZS_ZSK000(ID0000,LBID00,MC0000,ZSNR00,BZ0000,PYSM00,CJRY00,CJRQ00,CJSJ00)");
                sb.Append(" values(:ID0000,:LBID00,:MC0000,:ZSNR00,:BZ0000,SF_XT_GETPYSM(:MC0000),:CJRY00,:CJRQ00,:CJSJ00)");

                DbParameter[] parms = new DbParameter[8];
                parms[0] = new OracleParameter(":ID0000", nextId);
                parms[1] = new OracleParameter(":LBID00", knowledgeEntity.Lbid00);
                parms[2] = new OracleParameter(":MC0000", knowledgeEntity.Mc0000);
                parms[3] = new OracleParameter(":ZSNR00", content);
                parms[4] = new OracleParameter(":BZ0000", knowledgeEntity.Bz0000);
                parms[5] = new OracleParameter(":CJRY00", knowledgeEntity.Cjry00);
                parms[6] = new OracleParameter(":CJRQ00", knowledgeEntity.Cjrq00);
                parms[7] = new OracleParameter(":CJSJ00", knowledgeEntity.Cjsj00);
                
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                // The new ID0000 is returned so the caller can refer to the row just inserted.
                return nextId;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 为某一分类添加知识文件
        /// </summary>
        /// <param name="knowledgeEntity">知识文件</param>
        public int AddKnow(KnowledgeEntity knowledgeEntity)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (knowledgeEntity == null)
                {
                    throw new Exception("未找到保存的数据");
                }

                //先查询获得自动增长序列的最大值
                int nextId = 0;
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZSK000_ID0000");

                sb.Append("insert into ZS_ZSK000(ID0000,LBID00,MC0000,ZSNR00,BZ0000,PYSM00,CJRY00,CJRQ00,CJSJ00,ZSKWB0)");
                sb.Append(" values(:ID0000,:LBID00,:MC0000,:ZSNR00,:BZ0000,SF_XT_GETPYSM(:MC0000),:CJRY00,:CJRQ00,:CJSJ00,:ZSKWB0)");

                DbParameter[] parms = new DbParameter[9];
                parms[0] = new OracleParameter(":ID0000", nextId);
                parms[1] = new OracleParameter(":LBID00", knowledgeEntity.Lbid00);
                parms[2] = new OracleParameter(":MC0000", knowledgeEntity.Mc0000);
                // ZSNR00 is bound to an empty string instead of file bytes; this variant stores
                // its content only as ZSKWB0 text.
                parms[3] = new OracleParameter(":ZSNR00", "");
                parms[4] = new OracleParameter(":BZ0000", knowledgeEntity.Bz0000);
                parms[5] = new OracleParameter(":CJRY00", knowledgeEntity.Cjry00);
                parms[6] = new OracleParameter(":CJRQ00", knowledgeEntity.Cjrq00);
                parms[7] = new OracleParameter(":CJSJ00", knowledgeEntity.Cjsj00);
                parms[8] = new OracleParameter(":ZSKWB0", knowledgeEntity.ZSKWB0);
                ((OracleParameter)parms[8]).OracleType = OracleType.Clob;

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                return nextId;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 编辑知识文件
        /// </summary>
        /// <param name="knowledgeEntity">知识文件</param>
        public void ChangeKnowledge(KnowledgeEntity knowledgeEntity)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (knowledgeEntity == null)
                {
                    throw new Exception("未找到保存的数据");
                }
                // Reads the replacement bytes from KnowledgeFileName the same way AddKnowledge
                // does; the row to change is chosen by Id0000.
                FileStream filestream = new FileStream(knowledgeEntity.KnowledgeFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] content = new byte[filestream.Length];
                filestream.Read(content, 0, content.Length);
                filestream.Close();

                sb.Append("update ZS_ZSK000 set MC0000=:MC0000, ZSNR00=:ZSNR00, BZ0000=:BZ0000,PYSM00=SF_XT_GETPYSM(:MC0000) where ID0000=:ID0000");

                DbParameter[] parms = new DbParameter[4];
                parms[0] = new OracleParameter(":MC0000", knowledgeEntity.Mc0000);
                parms[1] = new OracleParameter(":ZSNR00", content);
                parms[2] = new OracleParameter(":BZ0000", knowledgeEntity.Bz0000);
                parms[3] = new OracleParameter(":ID0000", knowledgeEntity.Id0000);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除知识文件
        /// </summary>
        /// <param name="id">知识文件的Id</param>
        public void DeleteKnowledge(int id)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                ArrayList list = new ArrayList();
                // Counts the files in the same category as the one being deleted; count(1) always
                // yields one row, and an unknown id gives 0 because the subquery finds no LBID00.
                DataTable dt = OracleDataAccess.ExecuteDataSet("select count(1) from zs_zsk000 t where t.lbid00=(select LBID00 from ZS_ZSK000 where ID0000='" + id + "')").Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A count of 1 means this is the last file in its category, so the category
                    // row is queued for deletion too, but only when its SFGML0 is '1'; categories
                    // saved with the default '0' stay.
                    if (int.Parse(dt.Rows[0][0].ToString()) == 1)
                    {
                        // This delete finds the category through the file's own row, so it is
                        // queued ahead of the file delete, while that row still exists.
                        list.Add("delete  from zs_zskfl0 where lbid00=(select LBID00 from ZS_ZSK000 where ID0000='" + id + "') and sfgml0='1'");
                    }
                }
                list.Add("delete from ZS_ZSK000 where ID0000='" + id + "'");
                // Both statements go to ExecuteTransaction together, so the file and its category
                // are removed in the same transaction.
                OracleDataAccess.ExecuteTransaction(list);
            }
            catch (Exception ex)
            {
               SystemUtil.LogError(ex, "");
               throw ex;
            }
        }
        #endregion 


        /// <summary>
        /// Despite the parameter name, the value is matched against ID0000; returns null when no
        /// row matches, and if several rows came back the loop would keep the last one.
        /// </summary>
        public KnowledgeEntity GetKnowledgeBySort(string sortId)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            KnowledgeEntity knowledgeEntity = null;
            try
            {
                sb.Append("select ID0000,MC0000,ZSNR00,LBID00 from ZS_ZSK000 ");
                // The id arrives as a string and is quoted, with quotes doubled by EscapeSql,
                // before being compared with ID0000.
                sb.Append(" where ID0000='").Append(EscapeSql(sortId)).Append("'");

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    knowledgeEntity = new KnowledgeEntity();

                    knowledgeEntity.Id0000 = Convert.ToInt32(dr["ID0000"]);
                    knowledgeEntity.Mc0000 = Convert.ToString(dr["MC0000"]).Trim();
                    knowledgeEntity.Lbid00 = Convert.ToInt32(dr["LBID00"]);
                    if (dr["ZSNR00"] == DBNull.Value)
                    {
                        knowledgeEntity.Zsnr00 = null;
                    }
                    else
                    {
                        knowledgeEntity.Zsnr00 = (byte[])dr["ZSNR00"];
                    }
                }
                return knowledgeEntity;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        #region 文本片段方法

        /// <summary>
        /// 为医生 病历文本片段 分类  添加一个子分类
        /// </summary>
        /// <param name="parentSortCode">父类别编号</param>
        /// <param name="sort">子分类</param>
        public SegmentTextSortEntity AddSegmentTextSort(string parentSortCode, SegmentTextSortEntity sort)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            try
            {
                string maxbh = "";
                string lastNumber = "";
                string newCode = "";
                sb = new StringBuilder();
                // 'where 1=1' lets each optional condition below begin with 'and' whether or not a
                // parent code is given.
                sb.Append("select max(LBBH00) as LBBH00 from zs_wbpdlb where 1=1 ");
                // With an empty parent code only five-character (top-level) codes of that DZBLBH
                // are compared, and when there are none the result is "00001".
                if (parentSortCode != "")
                {
                    // Five underscores restrict max() to direct children, whose codes are exactly
                    // five characters longer than the parent.
                    sb.Append(" and LBBH00 like '" + EscapeSql(parentSortCode) + "_____'");
                }
                else
                {
                    sb.Append(" and LBBH00 like '_____'");
                }
                // Numbering is kept separately for each DZBLBH; a null DZBLBH turns into
                // dzblbh='', which matches no row in Oracle, so the code falls back to the
                // first-child value.
                sb.Append(" and dzblbh='" + EscapeSql(sort.DZBLBH) + "' ");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    maxbh = Convert.ToString(ds.Tables[0].Rows[0]["LBBH00"]).Trim();
                }
                if (maxbh == "")
                {
                    // First child: parent 00003 gives 0000300001.
                    newCode = parentSortCode + "00001";
                }
                else
                {
                    // A maximum of 0000300007 under parent 00003 gives suffix 00007, raised to 8
                    // and padded to 00008, so the new code is 0000300008.
                    lastNumber = maxbh.Substring((maxbh.Length - 5), 5);
                    lastNumber = Convert.ToString((Convert.ToInt32(lastNumber) + 1));
                    // The four branches pad one- to four-digit values to five digits, e.g. 8 to
                    // 00008 and 1234 to 01234.
                    if (lastNumber.Length == 1)
                    {
                        lastNumber = "0000" + lastNumber;
                    }
                    else if (lastNumber.Length == 2)
                    {
                        lastNumber = "000" + lastNumber;
                    }
                    else if (lastNumber.Length == 3)
                    {
                        lastNumber = "00" + lastNumber;
                    }
                    else if (lastNumber.Length == 4)
                    {
                        lastNumber = "0" + lastNumber;
                    }
                    newCode = parentSortCode + lastNumber;
                }
                sort.Code = newCode;
                int nextId = 0;
                // Segment categories draw ids from their own sequence, apart from knowledge
                // categories.
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_WBPDLB_LBID00");
                sort.Id = nextId;

                sb = new StringBuilder();
                sb.Append("insert into ZS_WBPDLB");
                sb.Append("(LBID00,LBBH00,LBMC00,LBGS00,YSBH00,KSBH00,CZY000,DZBLBH,PLXH00)");
                sb.Append(" values(:SortId,:Code,:Name,:BelongTo,:DoctorId,:DeptId,:OperatorId,:Dzblbh,:PLXH00)");

                DbParameter[] parms = new DbParameter[9];
                parms[0] = new OracleParameter(":SortId", sort.Id);
                parms[1] = new OracleParameter(":Code", sort.Code);
                parms[2] = new OracleParameter(":Name", sort.Name);
                parms[3] = new OracleParameter(":BelongTo", sort.BelongTo);
                parms[4] = new OracleParameter(":DoctorId", sort.DoctorId);
                parms[5] = new OracleParameter(":DeptId", sort.DeptId);
                parms[6] = new OracleParameter(":OperatorId", sort.OperatorId);
                if (sort.DZBLBH == null)
                {
                    parms[7] = new OracleParameter(":Dzblbh", DBNull.Value);
                }
                else
                {
                    parms[7] = new OracleParameter(":Dzblbh", sort.DZBLBH);
                }

                // PLXH00 is one more than the highest PLXH00 among the same siblings, or 1 when
                // there are none: max() is then NULL and decode matches NULL against '' (also NULL
                // in Oracle). Positions 1, 2 and 5 give 6.
                string sql = "(select decode(max(PLXH00)+1,'',1,max(PLXH00)+1) as PLXH00 from zs_wbpdlb where 1=1 ";
                // With an empty parent no LBBH00 condition is added here, so the maximum covers
                // every row of that DZBLBH, not only top-level ones.
                if (parentSortCode != "")
                {
                    sql += " and LBBH00 like '" + EscapeSql(parentSortCode) + "_____'";
                }
                sql += " and dzblbh='" + EscapeSql(sort.DZBLBH) + "') ";
                DataTable dtPlxh = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                // The aggregate returns exactly one row, so parms[8] is set once, as a string,
                // before the insert runs.
                foreach (DataRow drPlxh in dtPlxh.Rows)
                {
                    parms[8] = new OracleParameter(":PLXH00", drPlxh["PLXH00"].ToString());
                }

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return sort;
        }

        /// <summary>
        /// Same steps as AddSegmentTextSort, but the code number is counted among rows with the
        /// same YSBH00 (the sort's DoctorId) instead of the same DZBLBH; the PLXH00 position is
        /// still counted per DZBLBH.
        /// </summary>
        public SegmentTextSortEntity AddSegmentTextSortNew(string parentSortCode, SegmentTextSortEntity sort)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            try
            {
                string maxbh = "";
                string lastNumber = "";
                string newCode = "";
                sb = new StringBuilder();
                sb.Append("select max(LBBH00) as LBBH00 from zs_wbpdlb where 1=1 ");
                if (parentSortCode != "")
                {
                    sb.Append(" and LBBH00 like '" + EscapeSql(parentSortCode) + "_____'");
                }
                else
                {
                    sb.Append(" and LBBH00 like '_____'");
                }
                sb.Append(" and YSBH00='" + sort.DoctorId.ToString() + "' ");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    maxbh = Convert.ToString(ds.Tables[0].Rows[0]["LBBH00"]).Trim();
                }
                if (maxbh == "")
                {
                    newCode = parentSortCode + "00001";
                }
                else
                {
                    lastNumber = maxbh.Substring((maxbh.Length - 5), 5);
                    lastNumber = Convert.ToString((Convert.ToInt32(lastNumber) + 1));
                    if (lastNumber.Length == 1)
                    {
                        lastNumber = "0000" + lastNumber;
                    }
                    else if (lastNumber.Length == 2)
                    {
                        lastNumber = "000" + lastNumber;
                    }
                    else if (lastNumber.Length == 3)
                    {
                        lastNumber = "00" + lastNumber;
                    }
                    else if (lastNumber.Length == 4)
                    {
                        lastNumber = "0" + lastNumber;
                    }
                    newCode = parentSortCode + lastNumber;
                }
                sort.Code = newCode;
                int nextId = 0;
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_WBPDLB_LBID00");
                sort.Id = nextId;

                sb = new StringBuilder();
                sb.Append("insert into ZS_WBPDLB");
                sb.Append("(LBID00,LBBH00,LBMC00,LBGS00,YSBH00,KSBH00,CZY000,DZBLBH,PLXH00)");
                sb.Append(" values(:SortId,:Code,:Name,:BelongTo,:DoctorId,:DeptId,:OperatorId,:Dzblbh,:PLXH00)");

                DbParameter[] parms = new DbParameter[9];
                parms[0] = new OracleParameter(":SortId", sort.Id);
                parms[1] = new OracleParameter(":Code", sort.Code);
                parms[2] = new OracleParameter(":Name", sort.Name);
                parms[3] = new OracleParameter(":BelongTo", sort.BelongTo);
                parms[4] = new OracleParameter(":DoctorId", sort.DoctorId);
                parms[5] = new OracleParameter(":DeptId", sort.DeptId);
                parms[6] = new OracleParameter(":OperatorId", sort.OperatorId);
                if (sort.DZBLBH == null)
                {
                    parms[7] = new OracleParameter(":Dzblbh", DBNull.Value);
                }
                else
                {
                    parms[7] = new OracleParameter(":Dzblbh", sort.DZBLBH);
                }

                string sql = "(select decode(max(PLXH00)+1,'',1,max(PLXH00)+1) as PLXH00 from zs_wbpdlb where 1=1 ";
                if (parentSortCode != "")
                {
                    sql += " and LBBH00 like '" + EscapeSql(parentSortCode) + "_____'";
                }
                sql += " and dzblbh='" + EscapeSql(sort.DZBLBH) + "') ";
                DataTable dtPlxh = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                foreach (DataRow drPlxh in dtPlxh.Rows)
                {
                    parms[8] = new OracleParameter(":PLXH00", drPlxh["PLXH00"].ToString());
                }

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return sort;
        }

        /// <summary>
        /// 更改医生分类名称
        /// </summary>
        /// <param name="sortId">子分类的Id</param>
        /// <param name="sortName">子分类的名称</param>
        public void ChangeSegmentTextSortName(int sortId, string sortName)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Same rename as ChangeKnowledgeSortName, applied to ZS_WBPDLB, with quotes
                // doubled by EscapeSql.
                sb.Append("update ZS_WBPDLB set LBMC00='").Append(EscapeSql(sortName));
                sb.Append("' where LBID00=").Append(sortId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除医生分类
        /// </summary>
        /// <param name="sortId">分类的Id</param>
        /// <param name="sortCode">分类的编码</param>
        /// <returns></returns>
        public bool RemoveSegmentTextSort(int sortId, string sortCode)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            bool deleted = false;

            try
            {
                sb.Append("select * from ZS_WBPDLB");
                // Any code at least three characters longer than sortCode blocks the delete, but
                // only rows whose ysbh00 is the logged-in user's id are counted, so descendants
                // owned by other users do not.
                sb.Append(" where LBBH00 like '").Append(EscapeSql(sortCode)).Append("___%'");
                sb.Append(" and ysbh00='" + SystemUtil.LoginUser.UserId.ToString() + "'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                //判断该分类是否有子分类，如果存在则不能删除
                if (ds.Tables[0].Rows.Count > 0)
                {
                    throw new CustomedException("该分类下有子分类，不能进行删除操作！");
                }

                sb = new StringBuilder();
                // Segments are looked up in zs_wbpdmb by category id; any match blocks the delete.
                sb.Append("select ID0000 from zs_wbpdmb where LBID00=").Append(sortId);

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                //如果该分类下有文本片段信息，则不能进行删除操作
                if (ds.Tables[0].Rows.Count > 0)
                {
                    throw new CustomedException("该分类下有文本片段信息，不能进行删除操作！");
                }

                sb = new StringBuilder();
                sb.Append("delete from ZS_WBPDLB where LBID00=").Append(sortId);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString());
                deleted = true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // As with RemoveKnowledgeSort, a normal return is always true and every failure
            // throws.
            return deleted;
        }

        #endregion

        #region 保存病历文本片段信息
        /// <summary>
        /// 为某一分类添加 病历文本片段
        /// </summary>
        /// <param name="TextSegmentEntity">病历文本片段</param>
        public int Add_ZS_WBPDMB(TextSegmentEntity TextSegmentEntity)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // A null entity is rejected before a sequence value is drawn.
                if (TextSegmentEntity == null)
                {
                    throw new Exception("未找到保存的数据");
                }


                //先查询获得自动增长序列的最大值
                int nextId = 0;
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_WBPDMB_ID0000");

                sb.Append("insert into ZS_WBPDMB(ID0000,LBID00,MC0000,BZ0000,PYSM00,CJRY00,CJRQ00,CJSJ00,PDWB00,PLXH00)");
                sb.Append(" values(:ID0000,:LBID00,:MC0000,:BZ0000,SF_XT_GETPYSM(:MC0000),:CJRY00,:CJRQ00,:CJSJ00,:PDWB00,:PLXH00)");

                DbParameter[] parms = new DbParameter[9];
                parms[0] = new OracleParameter(":ID0000", nextId);
                parms[1] = new OracleParameter(":LBID00", TextSegmentEntity.Lbid00);
                parms[2] = new OracleParameter(":MC0000", TextSegmentEntity.Mc0000);
                parms[3] = new OracleParameter(":BZ0000", TextSegmentEntity.Bz0000);
                parms[4] = new OracleParameter(":CJRY00", TextSegmentEntity.Cjry00);
                parms[5] = new OracleParameter(":CJRQ00", TextSegmentEntity.Cjrq00);
                parms[6] = new OracleParameter(":CJSJ00", TextSegmentEntity.Cjsj00);
                // The next line binds PDWB00 as a CLOB so the segment text is not sent as the type
                // inferred from a string.
                parms[7] = new OracleParameter(":PDWB00", TextSegmentEntity.PDWB00);
                ((OracleParameter)parms[7]).OracleType = OracleType.Clob;

                // Positions are counted per category: one more than the highest PLXH00 already
                // under the same LBID00, or 1 for an empty category, so segments at 1 to 4 give 5.
                string sql = "select decode(max(PLXH00)+1,'',1,max(PLXH00)+1) as PLXH00 from ZS_WBPDMB where lbid00='" + TextSegmentEntity.Lbid00 + "'";
                DataTable dtPlxh = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                foreach (DataRow drPlxh in dtPlxh.Rows)
                {
                    // The aggregate returns one row, so this runs once and fills the last
                    // parameter slot before the insert.
                    parms[8] = new OracleParameter(":PLXH00", drPlxh["PLXH00"].ToString());
                }

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                // Returns the new ID0000 for the caller.
                return nextId;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 编辑 病历文本片段
        /// </summary>
        /// <param name="id">知识文件Id</param>
        /// <param name="name">知识文件名称</param>
        /// <param name="content">知识文件内容</param>
        /// <param name="mark">备注</param>
        public void Update_ZS_WBPDMB(int id, string name, string content, string mark)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Rewrites the name, PDWB00 text and BZ0000 of one segment and recomputes PYSM00;
                // LBID00 and PLXH00 keep their values.
                sb.Append("update ZS_WBPDMB set MC0000=:MC0000, PDWB00=:PDWB00, BZ0000=:BZ0000,PYSM00=SF_XT_GETPYSM(:MC0000) where ID0000=:ID0000");

                OracleParameter[] parms = new OracleParameter[4];

                parms[0] = new OracleParameter(":MC0000", name);
                parms[1] = new OracleParameter(":PDWB00", content);
                parms[1].OracleType = OracleType.Clob;
                parms[2] = new OracleParameter(":BZ0000", mark);
                parms[3] = new OracleParameter(":ID0000", id);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除 病历文本片段
        /// </summary>
        /// <param name="id">知识文件的Id</param>
        public void Delete_ZS_WBPDMB(int id)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                ArrayList list = new ArrayList();
                // Only the segment row is removed; unlike DeleteKnowledge, its category is left in
                // place and the remaining segments keep their PLXH00 positions.
                list.Add("delete from ZS_WBPDMB where ID0000='" + id + "'");
                OracleDataAccess.ExecuteTransaction(list);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// Looks a segment up by ID0000 passed as a string; fills only Id0000, Mc0000 and Lbid00,
        /// and returns null when no row matches.
        /// </summary>
        public TextSegmentEntity GetTextSegmentBySort(string sortId)
        {
            StringBuilder sb = new StringBuilder();

            DataSet ds = null;

            TextSegmentEntity TextSegmentEntity = null;
            try
            {
                sb.Append("select ID0000,MC0000,PDWB00,LBID00 from ZS_WBPDMB ");
                sb.Append(" where ID0000='").Append(EscapeSql(sortId)).Append("'");

                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    TextSegmentEntity = new TextSegmentEntity();

                    TextSegmentEntity.Id0000 = Convert.ToInt32(dr["ID0000"]);
                    TextSegmentEntity.Mc0000 = Convert.ToString(dr["MC0000"]).Trim();
                    TextSegmentEntity.Lbid00 = Convert.ToInt32(dr["LBID00"]);
                }
                return TextSegmentEntity;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// 编辑 病历文本片段  办公室主任编辑时使用  其他人不能使用
        /// </summary>
        /// <param name="id">知识文件Id</param>
        /// <param name="name">知识文件名称</param>
        /// <param name="content">知识文件内容</param>
        public void Update_ZS_WBPDMB(int id, string name, string content)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Same as the four-argument Update_ZS_WBPDMB except that BZ0000 is left unchanged.
                sb.Append("update ZS_WBPDMB set MC0000=:MC0000, PDWB00=:PDWB00,PYSM00=SF_XT_GETPYSM(:MC0000) where ID0000=:ID0000");

                OracleParameter[] parms = new OracleParameter[3];

                parms[0] = new OracleParameter(":MC0000", name);
                parms[1] = new OracleParameter(":PDWB00", content);
                parms[1].OracleType = OracleType.Clob;
                parms[2] = new OracleParameter(":ID0000",id);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }



        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote, so a'b becomes a''b and can sit inside a quoted SQL
            // literal; null passes through as null, which StringBuilder.Append and string
            // concatenation treat as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
