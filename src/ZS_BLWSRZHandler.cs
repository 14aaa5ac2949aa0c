/*
 * Records and queries the audit log of medical record document operations in ZS_BLWSRZ, and
 * performs the document delete, update and create writes that are logged with it. Each add method
 * builds a log row from the document entity, session values from SystemUtil (login user, begin
 * date and time, IP) and the type code the caller passes. The delete, update and first create
 * method run their document statements and log insert between BeginTransaction and Commit, rolling
 * back and throwing a generic message on failure. Create and update then pass the entity to a
 * shared MedicalRecordWritHandler. Three flag methods read system parameters that switch features
 * on or off.
 */
using System.Data.Common;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using System;
using System.Text;

using System.Data;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using System.Data.OracleClient;

namespace Medical.Common
{
    /// <summary>
    /// 文书修改日志Handler（ZS_BLWSRZ）
    /// </summary>
    public class ZS_BLWSRZHandler
    {

        #region
        /// <summary>
        /// 增加文书修改日志信息
        /// </summary>
        /// <param name="entity"></param>
        private void AddZS_BLWSRZ(ZS_BLWSRZEntity entity)
        {
            try
            {
                // The id comes from the sequence's nextval inside the statement itself, unlike the
                // other inserts in this class, which fetch the id first through
                // CommonHandler.NextSequenceNumber and bind it.
                string sql = @"INSERT INTO ZS_BLWSRZ(ID0000,WSID00,ZYID00,LSWJMC,CZY000,CZRQ00,CZSJ00,CZLX00,BZ0000,IP0000) 
                VALUES (SQ_ZS_ZS_BLWSRZ_ID0000.nextval,:WSID00,:ZYID00,:LSWJMC,:CZY000,:CZRQ00,:CZSJ00,:CZLX00,:BZ0000,:IP0000)";
                // Every column is bound from the entity, so BZ0000 carries whatever remark
                // AddBLWSRZ set, for example the THYY00 text for type "4".
                DbParameter[] parms = new DbParameter[]{
                    new OracleParameter(":WSID00",entity.WSID00),
                    new OracleParameter(":ZYID00",entity.ZYID00),
                    new OracleParameter(":LSWJMC",entity.LSWJMC),
                    new OracleParameter(":CZY000",entity.CZY000),
                    new OracleParameter(":CZRQ00",entity.CZRQ00),
                    new OracleParameter(":CZSJ00",entity.CZSJ00),
                    new OracleParameter(":CZLX00",entity.CZLX00),
                    new OracleParameter(":BZ0000",entity.BZ0000),
                    new OracleParameter(":IP0000",entity.IP0000)
                };
                OracleDataAccess.ExecuteNoneQuery(sql, parms);
            }
            catch (Exception error)
            {
                // The error is logged with an empty message and then thrown again, so callers
                // still see the failure.
                SystemUtil.LogError(error, "");
                throw error;
            }
        }
        /// <summary>
        /// 根据条件查询文书修改日志
        /// </summary>
        /// <returns></returns>
        public DataTable GetZS_BLWSRZAll(string startDate, string endDate, string czy, string czlx)
        {
            try
            {
                // This empty DataSet is replaced by the one ExecuteDataSet returns.
                DataSet ds = new DataSet();
                // The LEFT JOINs add the document name, patient name and staff name without
                // dropping log rows that have no match. WHERE 1=1 lets every optional filter below
                // start with AND.
                string sql = @"SELECT A.LSWJMC,D.ZWXM00,A.CZRQ00,A.CZSJ00,A.CZLX00,C.XM0000,B.WSMC00,IP0000 FROM ZS_BLWSRZ A LEFT JOIN ZS_BLWS00 B ON A.WSID00=B.WSID00 LEFT JOIN ZY_BRXXB0 C ON A.ZYID00=C.ZYID00 LEFT JOIN BM_YGBM00 D ON A.CZY000=D.YGBH00 WHERE 1=1 ";
                // An empty string disables a filter. Dates are compared as the stored text, and
                // both bounds are inclusive.
                if (startDate != "")
                {
                    sql = sql + " AND A.CZRQ00>='" + EscapeSql(startDate) + "'";
                }
                if (endDate != "")
                {
                    sql = sql + " AND A.CZRQ00<='" + EscapeSql(endDate) + "'";
                }
                if (czy != "")
                {
                    // Matches the operator by any substring of the joined staff name D.ZWXM00, not
                    // by staff number. Because the condition is on D, it also drops rows whose
                    // operator has no staff record.
                    sql = sql + " AND D.ZWXM00 like '%" + EscapeSql(czy) + "%'";
                }
                // "-1" means all operation types. Any other value, including an empty string, is
                // matched exactly against CZLX00.
                if (czlx != "-1")
                {
                    sql = sql + " AND A.CZLX00='" + EscapeSql(czlx) + "'";
                }
                // Rows are returned with the highest ID0000 first.
                sql = sql + " ORDER BY A.ID0000 DESC";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                // Only the first table of the returned DataSet is used.
                return ds.Tables[0];
            }
            catch (Exception error)
            {
                SystemUtil.LogError(error, "");
                throw error;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside the quoted literals built above; for
        /// example a'b becomes a''b, and the literal does not end early. A null value passes
        /// through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 文书修改记录
        /// </summary>
        /// <param name="entry"></param>
        public void AddBLWSRZ(MedicalRecordWritEntity entry, string type)
        {
            try
            {
                // Builds one log entity and hands it to AddZS_BLWSRZ. The caller's type code is
                // stored unchanged in CZLX00.
                ZS_BLWSRZEntity loentity = new ZS_BLWSRZEntity();
                loentity.CZLX00 = type;
                if (string.IsNullOrEmpty(entry.WritePath))
                {
                    loentity.LSWJMC = entry.WJMC00;
                }
                else
                {
                    // Keeps only the text after the last backslash: "D:\w\a.odt" gives "a.odt".
                    // With no backslash, LastIndexOf returns -1, so Substring(0) keeps the whole
                    // string.
                    loentity.LSWJMC = entry.WritePath.Substring(entry.WritePath.LastIndexOf("\\") + 1);
                }
                loentity.WSID00 = entry.WritId;
                loentity.ZYID00 = entry.InHospitalId;
                // The date, time, operator and client IP come from session-wide SystemUtil values,
                // not from the document entity.
                loentity.CZRQ00 = SystemUtil.BeginDate;
                loentity.CZSJ00 = SystemUtil.BeginTime;
                loentity.CZY000 = SystemUtil.LoginUser.UserId;
                loentity.IP0000 = SystemUtil.IPAddress;
                // Only type "4" carries a remark, the entity's THYY00 text. Every other type
                // stores an empty string, not null.
                if (type == "4")
                {
                    loentity.BZ0000 = entry.THYY00;
                }
                else
                {
                    loentity.BZ0000 = "";
                }
                AddZS_BLWSRZ(loentity);
            }
            catch (Exception error)
            {
                SystemUtil.LogError(error, "");
                throw error;
            }
        }

        public void AddBLWSRZByDeleteWrite(MedicalRecordWritEntity entry, string type)
        {
            try
            {
                // WritId is concatenated into the statement as a number. '3' is the WSZT00 state
                // this method writes for the document.
                string sqladd = @"UPDATE ZS_BLWS00 SET WSZT00='3' WHERE WSID00=" + entry.WritId;
                // The log id is taken from the sequence before the transaction starts, so the
                // insert binds it as an ordinary parameter.
                int id = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_BLWSRZ_ID0000");
                string sqlLog = @"INSERT INTO ZS_BLWSRZ(ID0000,WSID00,ZYID00,LSWJMC,CZY000,CZRQ00,CZSJ00,CZLX00,IP0000) 
                VALUES (:ID0000,:WSID00,:ZYID00,:LSWJMC,:CZY000,:CZRQ00,:CZSJ00,:CZLX00,:IP0000)";
                // For deletions, LSWJMC is stored as an empty string and no remark column is
                // written.
                DbParameter[] parmsLog = new DbParameter[]{
                    new OracleParameter(":ID0000",id),
                    new OracleParameter(":WSID00",entry.WritId),
                    new OracleParameter(":ZYID00",entry.InHospitalId),
                    new OracleParameter(":LSWJMC",""),
                    new OracleParameter(":CZY000",SystemUtil.LoginUser.UserId),
                    new OracleParameter(":CZRQ00",SystemUtil.BeginDate),
                    new OracleParameter(":CZSJ00",SystemUtil.BeginTime),
                    new OracleParameter(":CZLX00",type),
                    new OracleParameter(":IP0000",SystemUtil.IPAddress)
                };
                // The status update and the log insert sit between BeginTransaction and Commit. A
                // failure in either reaches the catch, which calls Rollback.
                OracleDataAccess.BeginTransaction();
                OracleDataAccess.ExecuteNoneQuery(sqladd);
                OracleDataAccess.ExecuteNoneQuery(sqlLog, parmsLog);
                OracleDataAccess.Commit();
                // ZS_BLWSGL is updated only after the commit and outside the transaction. Any
                // failure there is ignored, so the delete and its log entry stay committed.
                try
                {
                    updateBLWSGL(entry);
                }
                catch
                {
                }
            }
            catch (Exception error)
            {
                // The original exception is neither logged nor passed on. Callers receive only the
                // generic message.
                OracleDataAccess.Rollback();
                throw new Exception("操作文书删除日记失败！");
            }
        }

        private void updateBLWSGL(MedicalRecordWritEntity entry)
        {
            try
            {
                // Sets ZT0000 to '0' on every ZS_BLWSGL row of this document. Errors are swallowed
                // here too.
                string sql = @"update ZS_BLWSGL set ZT0000='0' where WSID00=" + entry.WritId;
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch
            {

            }

        }

        /// <summary>
        /// 文书修改日志更新文书
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="type"></param>
        public void AddBLWSRZByUpdateWrite(MedicalRecordWritEntity entry, string type)
        {
            try
            {
                // jmhsj0 mirrors JMHSJ0, with null turned into an empty string.
                string jmhsj0 = "";
                //首先保存文书
                entry.WritName = (entry.WritName == null) ? "" : entry.WritName;
                // Like WritName above, each nullable text field is replaced by an empty string
                // before it is bound, so the update writes empty text for it.
                entry.PXRQ00 = (entry.PXRQ00 == null) ? "" : entry.PXRQ00;
                entry.PXSJ00 = (entry.PXSJ00 == null) ? "" : entry.PXSJ00;

                entry.StampDate = (entry.StampDate == null) ? "" : entry.StampDate;
                entry.StampTime = (entry.StampTime == null) ? "" : entry.StampTime;
                //需要对WSQYMC进行初始化
                entry.WSQYMC = (entry.WSQYMC == null) ? "" : entry.WSQYMC;
                if (string.IsNullOrEmpty(entry.JMHSJ0))
                {
                    jmhsj0 = "";
                }
                else
                {
                    jmhsj0 = entry.JMHSJ0;
                }


                StringBuilder sbWrit = new StringBuilder();
                int tempId = 0;
                if (!string.IsNullOrEmpty(entry.XMLNR0))
                {
                    // The XML is first saved into a temporary row, and the returned id is used
                    // below to copy it into ZS_BLWS00. tempId stays 0 when XMLNR0 is empty.
                    tempId = CommonHandler.SaveXmlDocTemp(entry.XMLNR0);
                }
                //保存文书表
                sbWrit.Append("UPDATE ZS_BLWS00 set WSMC00=:Name,ZHZBH0=:FinalId,ZHZXM0=:FinalName,ZHZDJ0=:FinalLevel,ZHRQ00=:FinalDate,");
                sbWrit.Append("ZHSJ00=:FinalTime,PXRQ00=:PXRQ00,PXSJ00=:PXSJ00,JMHSJ0=:JMHSJ0,GZRQ00=:GZRQ00,GZSJ00=:GZSJ00,WSQYMC=:WSQYMC");
                // PDFNR0 is added to the SET list only when the entity has PDF content. A null
                // PDFNR0 therefore leaves the stored PDF untouched.
                if (entry.PDFNR0 != null)
                {
                    sbWrit.Append(",PDFNR0=:PDFNR0 ");
                }
                // The WHERE clause binds WritId, so only this one document row changes.
                sbWrit.Append(" where WSID00=:WritId");
                DbParameter[] parmsWrit = null;
                // The two parameter arrays differ only by PDFNR0 and must match the SET list built
                // above. Adding a column means adding its parameter to both arrays.
                if (entry.PDFNR0 != null)
                {
                    parmsWrit = new DbParameter[]{
                    new OracleParameter(":Name",entry.WritName),
                    new OracleParameter(":FinalId",entry.FinalDoctorId),
                    new OracleParameter(":FinalName",entry.FinalDoctorName),
                    new OracleParameter(":FinalLevel",entry.FinalDoctorLevel),
                    new OracleParameter(":FinalDate",entry.FinalDate),
                    new OracleParameter(":FinalTime",entry.FinalTime),
                    new OracleParameter(":WritId",entry.WritId),
                    new OracleParameter(":PXRQ00",entry.PXRQ00),
                    new OracleParameter(":PXSJ00",entry.PXSJ00),
                    new OracleParameter(":JMHSJ0",jmhsj0),
                    new OracleParameter(":GZRQ00",entry.StampDate),
                    new OracleParameter(":GZSJ00",entry.StampTime),
                    new OracleParameter(":WSQYMC",entry.WSQYMC),
                    new OracleParameter(":PDFNR0",entry.PDFNR0)
                };
                }
                else
                {
                    parmsWrit = new DbParameter[]{
                    new OracleParameter(":Name",entry.WritName),
                    new OracleParameter(":FinalId",entry.FinalDoctorId),
                    new OracleParameter(":FinalName",entry.FinalDoctorName),
                    new OracleParameter(":FinalLevel",entry.FinalDoctorLevel),
                    new OracleParameter(":FinalDate",entry.FinalDate),
                    new OracleParameter(":FinalTime",entry.FinalTime),
                    new OracleParameter(":WritId",entry.WritId),
                    new OracleParameter(":PXRQ00",entry.PXRQ00),
                    new OracleParameter(":PXSJ00",entry.PXSJ00),
                    new OracleParameter(":JMHSJ0",jmhsj0),
                    new OracleParameter(":GZRQ00",entry.StampDate),
                    new OracleParameter(":GZSJ00",entry.StampTime),
                    new OracleParameter(":WSQYMC",entry.WSQYMC)
                };
                }
                //保存日志表
                int id = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_BLWSRZ_ID0000");
                // The log row has the same shape as on the delete path, but here LSWJMC carries
                // the file name worked out below.
                string sqlLog = @"INSERT INTO ZS_BLWSRZ(ID0000,WSID00,ZYID00,LSWJMC,CZY000,CZRQ00,CZSJ00,CZLX00,IP0000) 
                VALUES (:ID0000,:WSID00,:ZYID00,:LSWJMC,:CZY000,:CZRQ00,:CZSJ00,:CZLX00,:IP0000)";
                string loFileName = "";
                if (string.IsNullOrEmpty(entry.WritePath))
                {
                    loFileName = entry.WJMC00;
                }
                else
                {
                    // This uses the same file-name rule as AddBLWSRZ: the text after the last
                    // backslash, or the whole path when there is none.
                    loFileName = entry.WritePath.Substring(entry.WritePath.LastIndexOf("\\") + 1);
                }
                DbParameter[] parmsLog = new DbParameter[]{
                    new OracleParameter(":ID0000",id),
                    new OracleParameter(":WSID00",entry.WritId),
                    new OracleParameter(":ZYID00",entry.InHospitalId),
                    new OracleParameter(":LSWJMC",loFileName),
                    new OracleParameter(":CZY000",SystemUtil.LoginUser.UserId),
                    new OracleParameter(":CZRQ00",SystemUtil.BeginDate),
                    new OracleParameter(":CZSJ00",SystemUtil.BeginTime),
                    new OracleParameter(":CZLX00",type),
                    new OracleParameter(":IP0000",SystemUtil.IPAddress)
                };
                

                // The document update, XML copy, temporary-row removal and log insert all run
                // between here and Commit.
                OracleDataAccess.BeginTransaction();

                OracleDataAccess.ExecuteNoneQuery(sbWrit.ToString(), parmsWrit);
                //用临时表保存文书模板
                try
                {
                    // Copies the temporary XML row from ZS_XMLLSB into XMLNR0 as an XMLTYPE in one
                    // statement. Any exception from this copy is caught and ignored, so the other
                    // statements still commit.
                    string sql = "update ZS_BLWS00 set XMLNR0=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where WSID00=:WritId";

                    DbParameter[] parms = new DbParameter[]{
                    new OracleParameter(":TempId",tempId),
                    new OracleParameter(":WritId",entry.WritId)
                };
                    OracleDataAccess.ExecuteNoneQuery(sql, parms);

                }
                catch (Exception ae)
                {

                }
                // The temporary row is removed after the copy attempt, whether or not the copy
                // succeeded.
                CommonHandler.RemoveXmlDocTemp(tempId);

                OracleDataAccess.ExecuteNoneQuery(sqlLog, parmsLog);
                // The content refresh through writHandler starts only after this commit.
                OracleDataAccess.Commit();
                //写Word
                writHandler.UpdateWritCDAContent(entry);
            }
            catch (Exception error)
            {
                // Any failure in the try block reaches this Rollback, and the original exception
                // is replaced by a generic message.
                OracleDataAccess.Rollback();
                throw new Exception("操作文书修改日记失败！");
            }
        }

        /// <summary>
        /// 文书修改日志创建文书
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="type"></param>
        public int AddBLWSRZByCreateWrite(MedicalRecordWritEntity entry, string type)
        {
            try
            {
                // WSID00 comes from entry.WritId, not from a sequence, so the caller must assign
                // the document id before calling. The same id is returned at the end.
                StringBuilder sbWrit = new StringBuilder();
                int tempId = 0;
                //取这个文书的文书号
                int id = entry.WritId;
                //求生成的XML文件的template Id,便于保存
                if (!string.IsNullOrEmpty(entry.XMLNR0))
                {
                    // SaveXmlDocTemp returns the id of a temporary row holding the XML. The id
                    // stays 0 when XMLNR0 is empty, and the row is removed again after the
                    // document insert.
                    tempId = CommonHandler.SaveXmlDocTemp(entry.XMLNR0);
                }
                //首先把文件的生成名给出
                entry.WJMC00 = entry.InHospitalId + "_" + id + "_" + entry.CreateDate +"(" + entry.CreatorName + ").odt";
                //保存文书表
                sbWrit.Append("insert into ZS_BLWS00(WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,");
                // The column list and the values list are split across these appends in the same
                // order. A new column needs a placeholder at the same position below and a
                // matching parameter.
                sbWrit.Append("SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,ZHZBH0,ZHZXM0,ZHZDJ0,");
                sbWrit.Append("ZHRQ00,ZHSJ00,WJMC00,PXRQ00,PXSJ00,DQDKYS,DKIP00)");
                sbWrit.Append(" values(:WritId,:InHospitalId,:ItemCode,:WritName,:TemplateId,:CreatorId,:CreatorName,:CreateDate,:CreateTime,");
                sbWrit.Append(":NeedAuditing,:AuditingFlag,:State,:SubmitDate1,:SubmitTime1,:WriteLevel,:AuditingLevel,:FinalId,:FinalName,:FinalLevel,");
                sbWrit.Append(":FinalDate,:FinalTime,:WJMC00,:PXRQ00,:PXSJ00,:DQDKYS,:DKIP00)");

                // WJMC00 was set just above as InHospitalId_WritId_CreateDate(CreatorName).odt.
                // For example, patient 1001, document 57 and creator X give
                // "1001_57_<CreateDate>(X).odt". That name is stored in the row and also becomes
                // LSWJMC when WritePath is empty.
                DbParameter[] parmsWrit = new DbParameter[]{
                    new OracleParameter(":WritId",id),
                    new OracleParameter(":InHospitalId",entry.InHospitalId),
                    new OracleParameter(":ItemCode",entry.ItemCode),
                    new OracleParameter(":WritName",entry.WritName),
                    new OracleParameter(":TemplateId",entry.TemplateId),//文书模板ID要判断用新库还是旧库
                    new OracleParameter(":CreatorId",entry.CreatorId),
                    new OracleParameter(":CreatorName",entry.CreatorName),
                    new OracleParameter(":CreateDate",entry.CreateDate),
                    new OracleParameter(":CreateTime",entry.CreateTime),
                    new OracleParameter(":NeedAuditing",entry.NeedAuditing),
                    new OracleParameter(":AuditingFlag",entry.UpperDoctorAuditingFlag),
                    new OracleParameter(":State",entry.State),
                    new OracleParameter(":SubmitDate1",entry.SubmitDate),
                    new OracleParameter(":SubmitTime1",entry.SubmitTime),
                    new OracleParameter(":WriteLevel",entry.WriteDoctorLevel),
                    new OracleParameter(":AuditingLevel",entry.AuditingDoctorLevel),
                    new OracleParameter(":FinalId",entry.FinalDoctorId),
                    new OracleParameter(":FinalName",entry.FinalDoctorName),
                    new OracleParameter(":FinalLevel",entry.FinalDoctorLevel),
                    new OracleParameter(":FinalDate",entry.FinalDate),
                    new OracleParameter(":FinalTime",entry.FinalTime),
                    new OracleParameter(":WJMC00",entry.WJMC00),
                    new OracleParameter(":PXRQ00",entry.PXRQ00),
                    new OracleParameter(":PXSJ00",entry.PXSJ00),
                    new OracleParameter(":DQDKYS",entry.DQDKYS),
                    new OracleParameter(":DKIP00",entry.DKIP00)
                };
                //保存日志表
                string loFileName = "";
                // Same file-name rule as in the other methods: the text after the last backslash,
                // or the generated WJMC00 when WritePath is empty.
                if (string.IsNullOrEmpty(entry.WritePath))
                {
                    loFileName = entry.WJMC00;
                }
                else
                {
                    loFileName = entry.WritePath.Substring(entry.WritePath.LastIndexOf("\\") + 1);
                }
                // Only the log id is drawn from the sequence here; the document id is never drawn
                // in this method.
                int ids = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_BLWSRZ_ID0000");
                string sqlLog = @"INSERT INTO ZS_BLWSRZ(ID0000,WSID00,ZYID00,LSWJMC,CZY000,CZRQ00,CZSJ00,CZLX00,IP0000) 
                VALUES (:ID0000,:WSID00,:ZYID00,:LSWJMC,:CZY000,:CZRQ00,:CZSJ00,:CZLX00,:IP0000)";
                DbParameter[] parmsLog = new DbParameter[]{
                    new OracleParameter(":ID0000",ids),
                    new OracleParameter(":WSID00",id),
                    new OracleParameter(":ZYID00",entry.InHospitalId),
                    new OracleParameter(":LSWJMC",loFileName),
                    new OracleParameter(":CZY000",SystemUtil.LoginUser.UserId),
                    new OracleParameter(":CZRQ00",SystemUtil.BeginDate),
                    new OracleParameter(":CZSJ00",SystemUtil.BeginTime),
                    new OracleParameter(":CZLX00",type),
                    new OracleParameter(":IP0000",SystemUtil.IPAddress)
                };
                // The document insert and the log insert are committed together. On failure the
                // catch calls Rollback and throws a generic message.
                OracleDataAccess.BeginTransaction();
                OracleDataAccess.ExecuteNoneQuery(sbWrit.ToString(), parmsWrit);
                CommonHandler.RemoveXmlDocTemp(tempId);
                OracleDataAccess.ExecuteNoneQuery(sqlLog, parmsLog);
                OracleDataAccess.Commit();
                //写Word
                writHandler.UpdateWritCDAContent(entry);
                // Returns the WritId the caller supplied.
                return id;
            }
            catch (Exception error)
            {
                OracleDataAccess.Rollback();
                throw new Exception("操作文书修改日记失败！");
            }
        }

        public int AddBLWSRZByCreateWrite2(MedicalRecordWritEntity entry, string type)
        {
            try
            {
                // Works like AddBLWSRZByCreateWrite, but writes more document columns, including
                // PDF and SXSGH0 values, and opens no transaction.
                StringBuilder sbWrit = new StringBuilder();
                int tempId = 0;
                //取这个文书的文书号
                int id = entry.WritId;
                //序时书写的只有写了内容的时候才有文书号
                if ((entry.WSHBID == null) || (entry.WSHBID == ""))
                {
                    // A file name is generated only when WSHBID is null or empty. Otherwise WJMC00
                    // keeps whatever value the caller set.
                    entry.WJMC00 = entry.InHospitalId + "_" + id + "_" + entry.CreateDate +"(" + entry.CreatorName + ").odt";
                }
                //保存文书表
                sbWrit.Append("insert into ZS_BLWS00(WSID00,ZYID00,BLXMBH,WSMC00,MBBH00,CJYSBH,CJYSXM,CJRQ00,CJSJ00,");
                sbWrit.Append("SFXYSH,YGBZ00,WSZT00,TJRQ00,TJSJ00,ZXRDJ0,SHRDJ0,ZHZBH0,ZHZXM0,ZHZDJ0,");
                sbWrit.Append("ZHRQ00,ZHSJ00,WJMC00,PXRQ00,PXSJ00,");
                sbWrit.Append("DQDKYS,DKIP00,WSHBID,WSQYMC,SFHBWS,cfys00,cfdjbh,cfdjmc,GLSSDH,HZSQID,PDFNR0,SXSGH0)");
                sbWrit.Append(" values(:WritId,:InHospitalId,:ItemCode,:WritName,:TemplateId,:CreatorId,:CreatorName,:CreateDate,:CreateTime,");
                sbWrit.Append(":NeedAuditing,:AuditingFlag,:State,:SubmitDate1,:SubmitTime1,:WriteLevel,:AuditingLevel,:FinalId,:FinalName,:FinalLevel,");
                sbWrit.Append(":FinalDate,:FinalTime,:WJMC00,:PXRQ00,:PXSJ00,");
                sbWrit.Append(":DQDKYS,:DKIP00,:WSHBID,:WSQYMC,:SFHBWS,:cfys00,:cfdjbh,:cfdjmc,:GLSSDH,:HZSQID,:PDFNR0,:SXSGH0)");

                // CFDJBH, CFDJMC, PDFNR0 and SXSGH0 are sent as DBNull.Value when null. Every
                // other value is bound as it is.
                DbParameter[] parmsWrit = new DbParameter[]{
                    new OracleParameter(":WritId",id),
                    new OracleParameter(":InHospitalId",entry.InHospitalId),
                    new OracleParameter(":ItemCode",entry.ItemCode),
                    new OracleParameter(":WritName",entry.WritName),
                    new OracleParameter(":TemplateId",entry.TemplateId),//文书模板ID要判断用新库还是旧库
                    new OracleParameter(":CreatorId",entry.CreatorId),
                    new OracleParameter(":CreatorName",entry.CreatorName),
                    new OracleParameter(":CreateDate",entry.CreateDate),
                    new OracleParameter(":CreateTime",entry.CreateTime),
                    new OracleParameter(":NeedAuditing",entry.NeedAuditing),
                    new OracleParameter(":AuditingFlag",entry.UpperDoctorAuditingFlag),
                    new OracleParameter(":State",entry.State),
                    new OracleParameter(":SubmitDate1",entry.SubmitDate),
                    new OracleParameter(":SubmitTime1",entry.SubmitTime),
                    new OracleParameter(":WriteLevel",entry.WriteDoctorLevel),
                    new OracleParameter(":AuditingLevel",entry.AuditingDoctorLevel),
                    new OracleParameter(":FinalId",entry.FinalDoctorId),
                    new OracleParameter(":FinalName",entry.FinalDoctorName),
                    new OracleParameter(":FinalLevel",entry.FinalDoctorLevel),
                    new OracleParameter(":FinalDate",entry.FinalDate),
                    new OracleParameter(":FinalTime",entry.FinalTime),
                    new OracleParameter(":WJMC00",entry.WJMC00),
                    new OracleParameter(":PXRQ00",entry.PXRQ00),
                    new OracleParameter(":PXSJ00",entry.PXSJ00),
                    new OracleParameter(":DQDKYS",entry.DQDKYS),
                    new OracleParameter(":WSHBID",entry.WSHBID),
                    new OracleParameter(":WSQYMC",entry.WSQYMC),
                    new OracleParameter(":SFHBWS",entry.SFHBWS),
                    new OracleParameter(":DKIP00",entry.DKIP00),
                    new OracleParameter(":cfys00",entry.CFYS00),
                    new OracleParameter(":cfdjbh",entry.CFDJBH == null ? (object)System.DBNull.Value : entry.CFDJBH),
                    new OracleParameter(":cfdjmc",entry.CFDJMC == null ? (object)System.DBNull.Value : entry.CFDJMC),
                    new OracleParameter(":GLSSDH",entry.GLSSDH),
                    new OracleParameter(":HZSQID",entry.HZSQID),
                    new OracleParameter(":PDFNR0",entry.PDFNR0 == null ? (object)System.DBNull.Value : entry.PDFNR0),
                    new OracleParameter(":SXSGH0",entry.SXSGH0 == null ? (object)System.DBNull.Value : entry.SXSGH0)
                };
                //保存日志表
                string loFileName = "";
                if (string.IsNullOrEmpty(entry.WritePath))
                {
                    loFileName = entry.WJMC00;
                }
                else
                {
                    loFileName = entry.WritePath.Substring(entry.WritePath.LastIndexOf("\\") + 1);
                }
                int ids = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_BLWSRZ_ID0000");
                string sqlLog = @"INSERT INTO ZS_BLWSRZ(ID0000,WSID00,ZYID00,LSWJMC,CZY000,CZRQ00,CZSJ00,CZLX00,IP0000,SXSGH0) 
                VALUES (:ID0000,:WSID00,:ZYID00,:LSWJMC,:CZY000,:CZRQ00,:CZSJ00,:CZLX00,:IP0000,:SXSGH0)";
                // SXSGH0 is also written to the log row, with the same DBNull handling as in the
                // document insert.
                DbParameter[] parmsLog = new DbParameter[]{
                    new OracleParameter(":ID0000",ids),
                    new OracleParameter(":WSID00",id),
                    new OracleParameter(":ZYID00",entry.InHospitalId),
                    new OracleParameter(":LSWJMC",loFileName),
                    new OracleParameter(":CZY000",SystemUtil.LoginUser.UserId),
                    new OracleParameter(":CZRQ00",SystemUtil.BeginDate),
                    new OracleParameter(":CZSJ00",SystemUtil.BeginTime),
                    new OracleParameter(":CZLX00",type),
                    new OracleParameter(":IP0000",SystemUtil.IPAddress),
                    new OracleParameter(":SXSGH0",entry.SXSGH0 == null ? (object)System.DBNull.Value : entry.SXSGH0)
                };
                // The two inserts run as separate statements, without a BeginTransaction in this
                // method.
                OracleDataAccess.ExecuteNoneQuery(sbWrit.ToString(), parmsWrit);
                OracleDataAccess.ExecuteNoneQuery(sqlLog, parmsLog);
                //写Word
                writHandler.UpdateWritCDAContent(entry);
                return id;
            }
            catch (Exception error)
            {
                // Unlike the transactional methods, this one logs the original exception and
                // throws it again instead of replacing it with a generic message.
                SystemUtil.LogError(error, "");
                throw error;
            }
        }

        #endregion

        #region
        /// <summary>
        /// 查看是否开启文书记录功能
        /// </summary>
        /// <returns></returns>
        public bool IsStartWriteLog()
        {
            // Logging is off only when the parameter is exactly "N". "Y", an empty value or any
            // other text leaves it on.
            string yn = SystemUtil.GetSystemParameter("ZS_SFKQWSRZ");
            if (yn == "N")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region
        /// <summary>
        /// 查看是否开启文书签名功能
        /// </summary>
        /// <returns></returns>
        public bool IsStartSubmitSign()
        {
            // The signing switch follows the same rule: only an exact "N" turns it off.
            string yn = SystemUtil.GetSystemParameter("ZS_SFKQWSQM");
            if (yn == "N")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        public bool IsExpStartWriteLog()
        {
            // Passes "N" as the second argument and returns true only for an exact "Y". This is
            // the opposite default of the two switches above: an empty or unknown value gives
            // false here but true there.
            string yn = SystemUtil.GetSystemParameter("ZS_DCBLSFKQWSRZ", "N");
            if (yn == "Y")
                return true;
            else
                return false;
        }

        /// <summary>
        /// One MedicalRecordWritHandler per instance. The create and update methods share it to
        /// refresh the document content after their database writes.
        /// </summary>
        private MedicalRecordWritHandler writHandler = new MedicalRecordWritHandler();
    }
}
