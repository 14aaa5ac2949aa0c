/*
 * Reads, writes and links medical-record comments held in ZS_BLDP00 (read mostly through
 * VW_ZS_BLDP00) and the feedback documents in ZS_DPFKD0 that group those comments through link
 * rows in ZS_DPFKDM. Most public methods build SQL text, run it through OracleDataAccess, map
 * DataRow columns onto MedicalRecordCommentEntity or MedicalRecordCommentFeedbackDocEntity, and on
 * any exception log through SystemUtil.LogError before rethrowing. Comments are soft-deleted by
 * setting ZT0000 to '3', which most readers here filter out. Deleting a comment also drops its
 * links from documents still at ZT0000 '0', then removes such documents left with no links. A
 * comment can be created with InsertComment, attached with AddFeedbackDocDetail (which creates a
 * document through AddFeedbackDoc when none is open), and the document then advanced with
 * UpdateFeedbackDocState.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Medical.Common.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Entity.Resident;
using Medical.Common.Util;
using Medical.Entity.MedicalTechnic;
using Medical.Entity.DoctorAdvice;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病历点评
    /// </summary>
    public class MedicalRecordCommentHandler
    {
        /// <summary>
        /// 取住院病人
        /// </summary>
        /// <param name="inHospitalId">住院病人id</param>
        /// <returns></returns>
        public List<MedicalRecordCommentEntity> GetCommentListByInpatient(int inHospitalId)
        {
            String sql = "";
            DataSet ds = null;
            List<MedicalRecordCommentEntity> commentList = new List<MedicalRecordCommentEntity>();

            try
            {

                // The hospital code from system parameter ZS_YYBH00 (default "0") is spliced twice
                // into quoted literals below, so it goes through EscapeSqlValue first.
                string yybh = EscapeSqlValue(SystemUtil.GetSystemParameter("ZS_YYBH00", "0"));
                string sql1 = string.Empty; 

                    // The scalar subquery takes the name from the item whose code equals the first
                    // two characters of GLXMBH (Oracle treats a substr start of 0 as 1), e.g.
                    // GLXMBH '0103' looks up item '01'; the left join instead matches the full
                    // code. The subquery must find at most one row per hospital and code, or
                    // Oracle raises an error for the whole query.
                    sql1 = "select a.* ,(select XMMC00 from ZS_BLPGXM where YYBH00='" + yybh + "' and XMBH00=substr(a.GLXMBH,0,2)) XMMC00,c.KFXM00";
                    sql1 += " from VW_ZS_BLDP00 a left join ZS_BLPGXM c on a.GLXMBH=c.XMBH00 and c.YYBH00='" + yybh + "'";

                MedicalRecordCommentEntity comment;
                // Excluding ZT0000 '3' hides comments soft-deleted by DelComment and DelNotation.
                // No ORDER BY is added, so rows come back in whatever order the database returns;
                // callers that need a tree pass the list to ArrayCommentList.
                sql = sql1 + " where ZYID00=" + inHospitalId + " and ZT0000<>'3'";

                ds = OracleDataAccess.ExecuteDataSet(sql);

                // Convert.ToString turns DBNull into an empty string, but Convert.ToInt32 throws
                // on DBNull, so a NULL in any integer column read here fails the whole call
                // through the catch below.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comment = new MedicalRecordCommentEntity();
                    comment.Id = Convert.ToInt32(dr["ID0000"]);
                    comment.RelateId = Convert.ToInt32(dr["GLID00"]);
                    comment.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    comment.Content = Convert.ToString(dr["NR0000"]);
                    comment.OriContent = Convert.ToString(dr["YSNR00"]);
                    comment.State = Convert.ToString(dr["ZT0000"]);
                    comment.OperateUserId = Convert.ToInt32(dr["CZYBH0"]);
                    comment.OperateUserName = Convert.ToString(dr["CZYXM0"]);
                    comment.OperateDate = Convert.ToString(dr["CZRQ00"]);
                    comment.OperateTime = Convert.ToString(dr["CZSJ00"]);
                    comment.PatientName = Convert.ToString(dr["XM0000"]);
                    // Bed numbers are trimmed because padded values would otherwise break display
                    // and comparisons; an empty string from a NULL column trims without error.
                    comment.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    comment.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    comment.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    comment.DeptId = Convert.ToInt32(dr["DQKSBH"]);
                    comment.DeptName = Convert.ToString(dr["BMMC00"]);
                    comment.MsgId =Convert.ToString(dr["XXBH00"]);
                    comment.MsgId = Convert.ToString(dr["XXBH00"]);
                    comment.CaseId = Convert.ToString(dr["MRN000"]);
                    comment.WritId = Convert.ToInt32(dr["WSID00"]);
                    comment.WritName = Convert.ToString(dr["WSMC00"]);
                    // GLXMMC00 comes from the two-character prefix lookup and GLKFXMMC from the
                    // full-code join, so a comment can carry a group name without a deduction-item
                    // name when only the prefix matches.
                    comment.GLXMBH = Convert.ToString(dr["GLXMBH"]);
                    comment.GLXMMC00 = Convert.ToString(dr["XMMC00"]);
                    comment.GLKFXMMC = Convert.ToString(dr["KFXM00"]);

                    commentList.Add(comment);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and then propagated, so the caller never receives a
                // partially filled list.
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return commentList;
        }

        /// <summary>
        /// 病区病历夹取值
        /// </summary>
        /// <param name="groupId">病区id</param>
        /// <returns></returns>
        public List<MedicalRecordCommentEntity> GetCommentListByGroup(int groupId, string recordState)
        {
            StringBuilder sbSQL = new StringBuilder();
            DataSet ds = null;
            List<MedicalRecordCommentEntity> commentList = new List<MedicalRecordCommentEntity>();

            try
            {
                // Same view as GetCommentListByInpatient but keyed on doctor group YSZBH0 and
                // without the item-name lookups.
                string sql = "select * from VW_ZS_BLDP00 where YSZBH0=" + groupId +" and ZT0000<>'3'";

                // recordState "1" keeps rows with BLZT00 other than '3' sorted by bed; "2" keeps
                // only BLZT00 '3' with no ordering; any other value, including null, adds neither
                // filter. Because ORDER BY is appended inside branch "1", any further filter must
                // be added before this block.
                if (recordState == "1")
                {
                    sql += " and BLZT00<>'3' order by RYCWH0";
                }
                else if (recordState == "2")
                {
                    sql += " and BLZT00='3'";
                }

                ds = OracleDataAccess.ExecuteDataSet(sql);

                MedicalRecordCommentEntity comment;
                // Fewer columns are mapped than in GetCommentListByInpatient: OriContent, CaseId,
                // WritId and the item names are left at the entity's defaults.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comment = new MedicalRecordCommentEntity();
                    comment.Id = Convert.ToInt32(dr["ID0000"]);
                    comment.RelateId = Convert.ToInt32(dr["GLID00"]);
                    comment.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    comment.Content = Convert.ToString(dr["NR0000"]);
                    comment.State = Convert.ToString(dr["ZT0000"]);
                    comment.OperateUserId = Convert.ToInt32(dr["CZYBH0"]);
                    comment.OperateUserName = Convert.ToString(dr["CZYXM0"]);
                    comment.OperateDate = Convert.ToString(dr["CZRQ00"]);
                    comment.OperateTime = Convert.ToString(dr["CZSJ00"]);
                    comment.PatientName = Convert.ToString(dr["XM0000"]);
                    comment.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    comment.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    comment.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    comment.DeptId = Convert.ToInt32(dr["DQKSBH"]);
                    comment.DeptName = Convert.ToString(dr["BMMC00"]);
                    comment.MsgId =Convert.ToString(dr["XXBH00"]);

                    commentList.Add(comment);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return commentList;
        }

        /// <summary>
        /// 科室病历夹取值
        /// </summary>
        /// <param name="deptId">科室id</param>
        /// <returns></returns>
        public List<MedicalRecordCommentEntity> GetCommentListByDept(int deptId, string recordState)
        {
            StringBuilder sbSQL = new StringBuilder();
            DataSet ds = null;
            List<MedicalRecordCommentEntity> commentList = new List<MedicalRecordCommentEntity>();

            try
            {
                // Identical to GetCommentListByGroup except that the key is the current department
                // DQKSBH, so the same recordState rules and ordering caveat apply.
                string sql = "select * from VW_ZS_BLDP00 where DQKSBH=" + deptId + " and ZT0000<>'3'";

                if (recordState == "1")
                {
                    sql += " and BLZT00<>'3' order by RYCWH0";
                }
                else if (recordState == "2")
                {
                    sql += " and BLZT00='3'";
                }

                ds = OracleDataAccess.ExecuteDataSet(sql);

                MedicalRecordCommentEntity comment;
                // Row mapping matches GetCommentListByGroup field for field, so fields absent
                // there are absent here too.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comment = new MedicalRecordCommentEntity();
                    comment.Id = Convert.ToInt32(dr["ID0000"]);
                    comment.RelateId = Convert.ToInt32(dr["GLID00"]);
                    comment.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    comment.Content = Convert.ToString(dr["NR0000"]);
                    comment.State = Convert.ToString(dr["ZT0000"]);
                    comment.OperateUserId = Convert.ToInt32(dr["CZYBH0"]);
                    comment.OperateUserName = Convert.ToString(dr["CZYXM0"]);
                    comment.OperateDate = Convert.ToString(dr["CZRQ00"]);
                    comment.OperateTime = Convert.ToString(dr["CZSJ00"]);
                    comment.PatientName = Convert.ToString(dr["XM0000"]);
                    comment.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    comment.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    comment.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    comment.DeptId = Convert.ToInt32(dr["DQKSBH"]);
                    comment.DeptName = Convert.ToString(dr["BMMC00"]);
                    comment.MsgId =Convert.ToString(dr["XXBH00"]);

                    commentList.Add(comment);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return commentList;
        }

        /// <summary>
        /// 取自己点评
        /// </summary>
        /// <param name="userId">操作人</param>
        /// <returns></returns>
        public List<MedicalRecordCommentEntity> GetCommentListByResent(int userId)
        {
            String sql = "";
            DataSet ds = null;
            List<MedicalRecordCommentEntity> commentList = new List<MedicalRecordCommentEntity>();

            try
            {

                // As in GetCommentListByInpatient, the escaped hospital code feeds both the prefix
                // subquery and the full-code join.
                string yybh = EscapeSqlValue(SystemUtil.GetSystemParameter("ZS_YYBH00", "0"));
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder("");
                // The ordered query is wrapped so that rownum is applied after sorting; in a
                // single query block Oracle assigns rownum before ORDER BY and would return an
                // arbitrary 20.
                sbSql.Append("select * from (");
                sbSql.Append("select a.* ,(select XMMC00 from ZS_BLPGXM where YYBH00='").Append(yybh)
                    .Append("' and XMBH00=substr(a.GLXMBH,0,2)) XMMC00,c.KFXM00");
                sbSql.Append(" from VW_ZS_BLDP00 a left join ZS_BLPGXM c on a.GLXMBH=c.XMBH00 and c.YYBH00='").Append(yybh).Append("'");
                // Sorting is descending on the date string then the time string, which matches
                // time order when the stored strings are fixed-width; with 35 matching comments
                // the outer filter keeps the 20 most recent.
                sbSql.Append(" where CZYBH0=").Append(userId).Append(" and ZT0000<>'3' order by CZRQ00 desc,CZSJ00 desc");
                sbSql.Append(" ) where rownum<=20");
                sql = sbSql.ToString();

                ds = OracleDataAccess.ExecuteDataSet(sql);

                MedicalRecordCommentEntity comment;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comment = new MedicalRecordCommentEntity();
                    comment.Id = Convert.ToInt32(dr["ID0000"]);
                    comment.RelateId = Convert.ToInt32(dr["GLID00"]);
                    comment.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    comment.Content = Convert.ToString(dr["NR0000"]);
                    comment.OriContent = Convert.ToString(dr["YSNR00"]);
                    comment.State = Convert.ToString(dr["ZT0000"]);
                    comment.OperateUserId = Convert.ToInt32(dr["CZYBH0"]);
                    comment.OperateUserName = Convert.ToString(dr["CZYXM0"]);
                    comment.OperateDate = Convert.ToString(dr["CZRQ00"]);
                    comment.OperateTime = Convert.ToString(dr["CZSJ00"]);
                    comment.PatientName = Convert.ToString(dr["XM0000"]);
                    comment.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    comment.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    comment.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    comment.DeptId = Convert.ToInt32(dr["DQKSBH"]);
                    comment.DeptName = Convert.ToString(dr["BMMC00"]);
                    comment.MsgId = Convert.ToString(dr["XXBH00"]);
                    comment.MsgId = Convert.ToString(dr["XXBH00"]);
                    comment.CaseId = Convert.ToString(dr["MRN000"]);
                    comment.WritId = Convert.ToInt32(dr["WSID00"]);
                    comment.WritName = Convert.ToString(dr["WSMC00"]);
                    comment.GLXMBH = Convert.ToString(dr["GLXMBH"]);
                    comment.GLXMMC00 = Convert.ToString(dr["XMMC00"]);
                    comment.GLKFXMMC = Convert.ToString(dr["KFXM00"]);

                    commentList.Add(comment);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return commentList;
        }

        /// <summary>
        /// 对点评组合Tree排序
        /// </summary>
        /// <param name="commentList"></param>
        /// <returns></returns>
        public List<MedicalRecordCommentEntity> ArrayCommentList(List<MedicalRecordCommentEntity> commentList)
        {
            // Each comment collects, in file order, every comment whose RelateId equals its own
            // Id. Because children are attached by reference, deeper replies end up nested, e.g.
            // A(Id 1, RelateId 0), B(Id 2, RelateId 1), C(Id 3, RelateId 2) yields A.CommentList =
            // [B] and B.CommentList = [C]. CommentList is appended to, not cleared, so a second
            // call on the same objects adds duplicates. The nested scan is quadratic in the list
            // size.
            for (int i = 0; i < commentList.Count; i++)
            {
                MedicalRecordCommentEntity item1 = commentList[i];
                for (int j = 0; j < commentList.Count; j++)
                {
                    MedicalRecordCommentEntity item2 = commentList[j];

                    if (item2.RelateId == item1.Id)
                    {
                        item1.CommentList.Add(item2);
                    }
                }
            }

            // Walking backwards keeps RemoveAt from shifting entries not yet visited. Only
            // RelateId 0 entries remain, so a reply whose parent is not in the list is dropped
            // entirely; the input list itself is modified and returned.
            for (int i = commentList.Count - 1; i >= 0; i--)
            {
                if (commentList[i].RelateId != 0)
                    commentList.RemoveAt(i);
            }

            return commentList;
        }

        /// <summary>
        /// 新增一条病历点评
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public int InsertComment(MedicalRecordCommentEntity element)
        {
            StringBuilder sbSQL = new StringBuilder();
            int nextId = 0;

            try
            {
                // A null entity is reported as a plain Exception, which the catch logs and
                // rethrows.
                if (element == null)
                    throw new Exception("未找到保存的数据");

                // The id is drawn from the sequence before the insert so it can be bound as
                // :ID0000 and returned to the caller.
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_BLDP00_ID0000");

                sbSQL.Append("insert into ZS_BLDP00(ID0000,DPXH00,GLID00,ZYID00,NR0000,XXBH00,DPLX00,WSID00,YSNR00,CZYBH0,CZYXM0,CZRQ00,CZSJ00,GLXMBH,BLKF00,BLDF00,LXF000,DXFJ00,BLDJ00,ZLKF00,ZLQXBH,YLZLQX,ZKRQ00,ZKYXM0)");
                // DPXH00 is numbered per inpatient as one more than the highest number among
                // non-deleted comments, e.g. existing 1, 2 and 5 give 6, and none gives nvl(0)+1 =
                // 1. Because deleted rows are ignored, the number of a deleted highest comment is
                // reused. Parameters bind by name, so the single :ZYID00 parameter feeds both the
                // subquery and the column value.
                sbSQL.Append(" values(:ID0000,(SELECT nvl(max(a.DPXH00),0)+1 FROM ZS_BLDP00 a WHERE a.ZT0000<>'3' and a.ZYID00 =:ZYID00),:GLID00,:ZYID00,:NR0000,:XXBH00,:DPLX00,:WSID00,:YSNR00,:CZYBH0,:CZYXM0,:CZRQ00,:CZSJ00,:GLXMBH,:BLKF00,:BLDF00,:LXF000,:DXFJ00,:BLDJ00,:ZLKF00,:ZLQXBH,:YLZLQX,:ZKRQ00,:ZKYXM0)");
 
                // Twenty-three parameters: the insert lists 24 columns but DPXH00 is computed in
                // SQL, so every other column has exactly one placeholder.
                DbParameter[] t = new DbParameter[23];
                t[0] = new OracleParameter(":ID0000", nextId);
                t[1] = new OracleParameter(":GLID00", element.RelateId);
                t[2] = new OracleParameter(":ZYID00", element.InHospitalId);
                t[3] = new OracleParameter(":NR0000", element.Content);
                t[4] = new OracleParameter(":XXBH00", element.MsgId);
                t[5] = new OracleParameter(":DPLX00", element.CommentType);
                t[6] = new OracleParameter(":WSID00", element.WritId);
                t[7] = new OracleParameter(":YSNR00", element.OriContent);
                t[8] = new OracleParameter(":CZYBH0", element.OperateUserId);
                t[9] = new OracleParameter(":CZYXM0", element.OperateUserName);
                t[10] = new OracleParameter(":CZRQ00", element.OperateDate);
                t[11] = new OracleParameter(":CZSJ00", element.OperateTime);
                t[12] = new OracleParameter(":GLXMBH", element.GLXMBH);
                // These ten optional fields are rewritten on the caller's own entity, so nulls
                // come back as empty strings after the call. In Oracle an empty string is stored
                // as NULL, so the column value ends up the same either way.
                if (string.IsNullOrEmpty(element.BLKF00))
                {
                    element.BLKF00 = "";
                }
                t[13] = new OracleParameter(":BLKF00", element.BLKF00);

                if (string.IsNullOrEmpty(element.BLDF00))
                {
                    element.BLDF00 = "";
                }
                t[14] = new OracleParameter(":BLDF00", element.BLDF00);

                if (string.IsNullOrEmpty(element.LXF000))
                {
                    element.LXF000 = "";
                }
                t[15] = new OracleParameter(":LXF000", element.LXF000);

                if (string.IsNullOrEmpty(element.DXFJ00))
                {
                    element.DXFJ00 = "";
                }
                t[16] = new OracleParameter(":DXFJ00", element.DXFJ00);

                if (string.IsNullOrEmpty(element.BLDJ00))
                {
                    element.BLDJ00 = "";
                }
                t[17] = new OracleParameter(":BLDJ00", element.BLDJ00);

                if (string.IsNullOrEmpty(element.ZLKF00))
                {
                    element.ZLKF00 = "";
                }
                t[18] = new OracleParameter(":ZLKF00", element.ZLKF00);

                if (string.IsNullOrEmpty(element.ZLQXBH))
                {
                    element.ZLQXBH = "";
                }
                t[19] = new OracleParameter(":ZLQXBH", element.ZLQXBH);

                if (string.IsNullOrEmpty(element.YLZLQX))
                {
                    element.YLZLQX = "";
                }
                t[20] = new OracleParameter(":YLZLQX", element.YLZLQX);

                if (string.IsNullOrEmpty(element.ZKRQ00))
                {
                    element.ZKRQ00 = "";
                }
                t[21] = new OracleParameter(":ZKRQ00", element.ZKRQ00);

                if (string.IsNullOrEmpty(element.ZKYXM0))
                {
                    element.ZKYXM0 = "";
                }
                t[22] = new OracleParameter(":ZKYXM0", element.ZKYXM0);

                OracleDataAccess.ExecuteNoneQuery(sbSQL.ToString(), t);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // Reached only when the insert succeeded, since any failure is rethrown from the
            // catch.
            return nextId;
        }

        /// <summary>
        /// 更新点评状态
        /// </summary>
        /// <param name="commentId"></param>
        /// <param name="state"></param>
        public void UpdateCommentState(int commentId, String state)
        {
            try
            {
                // The state is escaped because it is spliced as a quoted literal. An id that
                // matches no row updates nothing and raises no error. Setting "3" here hides the
                // comment like DelComment does but skips its feedback-document cleanup.
                String sql = "update ZS_BLDP00 set ZT0000='" + EscapeSqlValue(state) + "' where ID0000=" + commentId;

                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="commentId"></param>
        public void DelComment(int commentId)
        {
            try
            {
                String state = "3";

                // The guard refuses deletion when the comment is linked to any feedback document
                // whose ZT0000 is neither '0' nor '5'. A link to a document at '1' throws, while
                // links only to documents at '0' or '5' let deletion proceed.
                string sql = "select DPID00 from ZS_DPFKDM where DPID00=" + commentId + " and FKDID0 in (select ID0000 from ZS_DPFKD0 where (ZT0000<>'0' and ZT0000<>'5'))";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];

                if (dt.Rows.Count > 0)
                {
                    throw new Exception("存在包含此点评内容的已发送反馈单，不能删除该点评！");
                }

                // Soft delete: the row stays in ZS_BLDP00 with ZT0000 '3', which the readers above
                // filter out.
                sql = "update ZS_BLDP00 set ZT0000='" + state + "' where ID0000=" + commentId;
                OracleDataAccess.ExecuteNoneQuery(sql);

                // Only links to documents at '0' are removed, so links to documents at '5' remain.
                sql = "delete from ZS_DPFKDM where DPID00=" + commentId + " and FKDID0 in (select ID0000 from ZS_DPFKD0 where ZT0000='0')";
                OracleDataAccess.ExecuteNoneQuery(sql);

                // This must run after the link delete. It removes every document at '0' left with
                // no links anywhere in the table, not only the ones this comment belonged to.
                sql = "delete from ZS_DPFKD0 a where a.ZT0000='0' and not exists (select FKDID0 from ZS_DPFKDM where FKDID0=a.ID0000)";
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据批示内容删除点评
        /// </summary>
        /// <param name="writId"></param>
        /// <param name="notation"></param>
        /// <returns></returns>
        public int DelNotation(int writId, string notation)
        {
            int dpId = 0;
            try
            {
                // Only the text before the first ';' is used, with newlines stripped, e.g.
                // "abc\n;def" searches for "abc". A notation without ';' is used whole, and a null
                // notation throws from Split into the catch.
                String[] content = notation.Split(';');
                String item = content[0].Replace("\n", "");
                // The match is a substring LIKE on YSNR00 within the writ. EscapeSqlValue doubles
                // quotes only, so '%' or '_' in the text still act as wildcards, and an empty item
                // matches every non-null YSNR00. Deleted comments are not excluded here.
                String sql = "select ID0000 from ZS_BLDP00 where WSID00=" + writId + " and YSNR00 like '%" + EscapeSqlValue(item) + "%'";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];

                if (dt.Rows.Count > 0)
                {
                    // Only the first returned row is acted on, and without an ORDER BY which row
                    // that is among several matches is not fixed. The method returns 0 when
                    // nothing matched.
                    dpId = Convert.ToInt32(dt.Rows[0][0]);
                    // The same three steps as DelComment follow: soft delete, removal of links to
                    // documents at '0', and removal of documents at '0' left empty. The guard on
                    // sent documents is not applied first.
                    sql = "update ZS_BLDP00 set ZT0000='3' where ID0000=" + dpId;
                    OracleDataAccess.ExecuteNoneQuery(sql);

                    sql = "delete from ZS_DPFKDM where DPID00=" + dpId + " and FKDID0 in (select ID0000 from ZS_DPFKD0 where ZT0000='0')";
                    int i = OracleDataAccess.ExecuteNoneQuery(sql);

                    sql = "delete from ZS_DPFKD0 a where a.ZT0000='0' and not exists (select FKDID0 from ZS_DPFKDM where FKDID0=a.ID0000)";
                    int j = OracleDataAccess.ExecuteNoneQuery(sql);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return dpId;
        }

        /// <summary>
        /// 修改批示为点评
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public int ChangeNotation(MedicalRecordCommentEntity element)
        {
            int dpId = 0;
            try
            {
                // The lookup uses the whole OldContent with no ';' split, unlike DelNotation. A
                // null OldContent escapes to "" and so matches any comment in the writ with a
                // non-null YSNR00.
                String sql = "select ID0000 from ZS_BLDP00 where WSID00=" + element.WritId + " and YSNR00 like '%" + EscapeSqlValue(element.OldContent) + "%'";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];

                if (dt.Rows.Count > 0)
                {
                    // The first match's id is both the update key and the return value; 0 means no
                    // comment matched and nothing was written.
                    dpId = Convert.ToInt32(dt.Rows[0][0]);

                    // Only content, original content and operator fields change; state, links and
                    // DPXH00 are left as they were.
                    StringBuilder sbSQL = new StringBuilder("update ZS_BLDP00 set NR0000=:NR0000,YSNR00=:YSNR00,CZYBH0=:CZYBH0,CZYXM0=:CZYXM0,CZRQ00=:CZRQ00,CZSJ00=:CZSJ00 where ID0000=:ID0000");

                    DbParameter[] t = new DbParameter[7];
                    t[0] = new OracleParameter(":NR0000", element.Content);
                    t[1] = new OracleParameter(":YSNR00", element.OriContent);
                    t[2] = new OracleParameter(":CZYBH0", element.OperateUserId);
                    t[3] = new OracleParameter(":CZYXM0", element.OperateUserName);
                    t[4] = new OracleParameter(":CZRQ00", element.OperateDate);
                    t[5] = new OracleParameter(":CZSJ00", element.OperateTime);
                    t[6] = new OracleParameter(":ID0000", dpId);

                    OracleDataAccess.ExecuteNoneQuery(sbSQL.ToString(), t);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dpId;
        }

        /// <summary>
        /// 创建质控反馈单
        /// </summary>
        /// <param name="inhospitalId">住院病人编号</param>
        /// <param name="qcType">质控类型</param>
        /// <returns>质控反馈单编号</returns>
        public int AddFeedbackDoc(int inhospitalId, string qcType, int crossQCId)
        {
            string sql = "";
            int nextId = 0;

            try
            {
                // The insert sets only id, inpatient and type, so every other document column,
                // including ZT0000, keeps whatever the table supplies.
                nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_DPFKD0_ID0000");

                sql = "insert into ZS_DPFKD0(ID0000,ZYID00,ZKLX00) values(:ID0000,:ZYID00,:ZKLX00)";
                DbParameter[] t = new DbParameter[3];
                t[0] = new OracleParameter(":ID0000", nextId);
                t[1] = new OracleParameter(":ZYID00", inhospitalId);
                t[2] = new OracleParameter(":ZKLX00", qcType);
                OracleDataAccess.ExecuteNoneQuery(sql, t);

                //医师质控时，将质控id塞到对应双向交叉关系
                if (qcType == "2")
                {
                    // For type "2" the new document id is written onto the ZS_JCZKBL row for this
                    // inpatient, the logged-in user and crossQCId. If no such row exists nothing
                    // is linked, and the type-"2" lookups in AddFeedbackDocDetail and
                    // GetFeedbackDocNumState, which go through ZS_JCZKBL, will not see the
                    // document.
                    sql = "update ZS_JCZKBL set FKDID0=" + Convert.ToString(nextId) + " where ZYID00=" + Convert.ToString(inhospitalId)
                          + " and ZKYBH0=" + Convert.ToString(SystemUtil.LoginUser.UserId)
                          + " and JCZKID=" + Convert.ToString(crossQCId);
                    OracleDataAccess.ExecuteNoneQuery(sql);
                }

                // When ZS_FKDSFGL is "Y", a ZS_DPKFD0 row referencing the new document is also
                // created. UpdateFeedbackDocState updates that row under the same parameter, so
                // the setting should not change while documents are in progress. The variable
                // named count holds a sequence id, not a count.
                if (SystemUtil.GetSystemParameter("ZS_FKDSFGL", "N") == "Y")
                {
                    int count = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_DPKFD0_ID0000");

                    sql = "insert into ZS_DPKFD0(ID0000,ZYID00,FKDID0) values(:ID0000,:ZYID00,:FKDID0)";
                    t = new DbParameter[3];
                    t[0] = new OracleParameter(":ID0000", count);
                    t[1] = new OracleParameter(":ZYID00", inhospitalId);
                    t[2] = new OracleParameter(":FKDID0", nextId);
                    OracleDataAccess.ExecuteNoneQuery(sql, t);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return nextId;
        }

        /// <summary>
        /// 反馈单添加点评内容
        /// </summary>
        /// <param name="inhospitalId"></param>
        /// <param name="commentId"></param>
        /// <param name="qcType"></param>
        /// <returns></returns>
        public int AddFeedbackDocDetail(int inhospitalId, int commentId, string qcType, int crossQCId)
        {
            string sql = "";
            int feedbackDocId = 0;

            try
            {
                //判断这病历是否已创建反馈单，已创建不能继续添加
                if (qcType == "2")
                {
                    // For type "2" the check rejects a second document: if this user's cross-QC
                    // document for the inpatient already exists in any state other than '0', an
                    // exception is thrown and nothing is inserted.
                    sql = "select a.ID0000 from ZS_DPFKD0 a inner join ZS_JCZKBL b on a.ID0000=b.FKDID0 where a.ZT0000<>'0' and b.ZYID00=" + Convert.ToString(inhospitalId)
                          + " and b.ZKYBH0=" + Convert.ToString(SystemUtil.LoginUser.UserId)
                          + " and b.JCZKID=" + Convert.ToString(crossQCId);
                    DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        throw new Exception("该病历已创建质量反馈单，不能继续创建！");
                    }
                }
                //判断是否已创建反馈单
                sql = "select ID0000 from ZS_DPFKD0 where ZYID00=" + inhospitalId + " and ZT0000='0' and ZKLX00='" + EscapeSqlValue(qcType) + "'";
                if (qcType == "2")
                {
                    sql = sql + " and ID0000 in (select FKDID0 from ZS_JCZKBL where ZYID00=" + Convert.ToString(inhospitalId)
                          + " and ZKYBH0=" + Convert.ToString(SystemUtil.LoginUser.UserId)
                          + " and JCZKID=" + Convert.ToString(crossQCId)
                          + ")";
                }
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);

                // With no open document one is created through AddFeedbackDoc; otherwise the first
                // match is reused, so repeated calls gather comments onto the same open document.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    //质控反馈单新增
                    feedbackDocId = AddFeedbackDoc(inhospitalId, qcType, crossQCId);
                }
                else
                {
                    //已存在
                    feedbackDocId = Convert.ToInt32(ds.Tables[0].Rows[0]["ID0000"]);
                }

                //质控反馈单明细新增
                int nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_DPFKDM_ID0000");
                // No existing-link check is made here, so adding the same comment twice produces
                // two link rows; AddFeedbackDocDetailInDoc is the variant that skips duplicates.
                sql = "insert into ZS_DPFKDM(ID0000,FKDID0,DPID00) values(:ID0000,:FKDID0,:DPID00)";
                DbParameter[] t = new DbParameter[3];
                t[0] = new OracleParameter(":ID0000", nextId);
                t[1] = new OracleParameter(":FKDID0", feedbackDocId);
                t[2] = new OracleParameter(":DPID00", commentId);
                OracleDataAccess.ExecuteNoneQuery(sql, t);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return feedbackDocId;
        }

        /// <summary>
        /// 在反馈单添加反馈内容
        /// </summary>
        /// <param name="feedbackDocId">反馈单id</param>
        /// <param name="commentId">点评id</param>
        public void AddFeedbackDocDetailInDoc(int feedbackDocId, int commentId)
        {
            string sql = "";

            try
            {
                // The existence check makes this call idempotent: a comment already on the
                // document returns without inserting.
                sql = "select ID0000 from ZS_DPFKDM where FKDID0=" + feedbackDocId + " and DPID00=" + commentId;
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return;
                }

                int nextId = CommonHandler.NextSequenceNumber("SQ_ZS_ZS_DPFKDM_ID0000");
                sql = "insert into ZS_DPFKDM(ID0000,FKDID0,DPID00) values(:ID0000,:FKDID0,:DPID00)";
                DbParameter[] t = new DbParameter[3];
                t[0] = new OracleParameter(":ID0000", nextId);
                t[1] = new OracleParameter(":FKDID0", feedbackDocId);
                t[2] = new OracleParameter(":DPID00", commentId);
                OracleDataAccess.ExecuteNoneQuery(sql, t);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 在反馈单删除反馈内容
        /// </summary>
        /// <param name="feedbackDocId"></param>
        /// <param name="commentId"></param>
        public void DelFeedbackDocDetailInDoc(int feedbackDocId, int commentId)
        {
            string sql = "";

            try
            {
                // Removes the one link; other documents holding the same comment are untouched.
                sql = "delete from ZS_DPFKDM where FKDID0=" + Convert.ToString(feedbackDocId) + " and DPID00=" + Convert.ToString(commentId);
                OracleDataAccess.ExecuteNoneQuery(sql);

                // The document itself is deleted only when it is still at '0' and has no links
                // left. Documents in any other state stay even when empty.
                sql = "delete from ZS_DPFKD0 a where a.ZT0000='0' and ID0000=" + feedbackDocId + " and not exists (select FKDID0 from ZS_DPFKDM where FKDID0=" + Convert.ToString(feedbackDocId) + ")";
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 质控反馈单状态修改
        /// </summary>
        /// <param name="feedbackId">反馈单id</param>
        /// <param name="state">状态</param>
        /// <param name="userId">操作人id</param>
        /// <param name="userName">操作人姓名</param>
        public void UpdateFeedbackDocState(int feedbackId, string state, int userId, string userName)
        {
            try
            {
                string sql;

                // States "1" to "5" each write ZT0000 plus their own id, name, date and time
                // columns, with date and time taken from SYSDATE as YYYYMMDD and HH24:MI:SS. For
                // example, "1" stamps ZKYBH0/ZKYXM0/ZKYFSR/ZKYFSS.
                if (state == "1")
                    sql = "update ZS_DPFKD0 set ZT0000=:ZT0000,ZKYBH0=:UserId,ZKYXM0=:UserName,ZKYFSR=TO_CHAR(SYSDATE,'YYYYMMDD'),ZKYFSS=TO_CHAR(SYSDATE,'HH24:MI:SS') where ID0000=:ID0000";
                else if (state == "2")
                    sql = "update ZS_DPFKD0 set ZT0000=:ZT0000,ZGYSBH=:UserId,ZGYSXM=:UserName,YSZFSR=TO_CHAR(SYSDATE,'YYYYMMDD'),YSZFSS=TO_CHAR(SYSDATE,'HH24:MI:SS') where ID0000=:ID0000";
                else if (state == "3")
                    sql = "update ZS_DPFKD0 set ZT0000=:ZT0000,KZRBH0=:UserId,KZRXM0=:UserName,KZRFSR=TO_CHAR(SYSDATE,'YYYYMMDD'),KZRFSS=TO_CHAR(SYSDATE,'HH24:MI:SS') where ID0000=:ID0000";
                else if (state == "4")
                    sql = "update ZS_DPFKD0 set ZT0000=:ZT0000,QRZKYB=:UserId,QRZKYX=:UserName,ZKYQRR=TO_CHAR(SYSDATE,'YYYYMMDD'),ZKYQRS=TO_CHAR(SYSDATE,'HH24:MI:SS') where ID0000=:ID0000";
                else if (state == "5")
                    sql = "update ZS_DPFKD0 set ZT0000=:ZT0000,SCYSBH=:UserId,SCYSXM=:UserName,SCRQ00=TO_CHAR(SYSDATE,'YYYYMMDD'),SCSJ00=TO_CHAR(SYSDATE,'HH24:MI:SS') where ID0000=:ID0000";
                else
                    sql = "";

                DbParameter[] t = new DbParameter[4];
                t = new DbParameter[4];
                // Every branch names the same four placeholders, so one parameter set serves
                // whichever statement was chosen.
                t[0] = new OracleParameter(":ZT0000", state);
                t[1] = new OracleParameter(":UserId", userId);
                t[2] = new OracleParameter(":UserName", userName);
                t[3] = new OracleParameter(":ID0000", feedbackId);

                OracleDataAccess.ExecuteNoneQuery(sql, t);

                if (SystemUtil.GetSystemParameter("ZS_FKDSFGL", "N") == "Y")
                {
                    // Mirrors the new state, user and timestamp onto the ZS_DPKFD0 row created by
                    // AddFeedbackDoc under the same ZS_FKDSFGL setting, matched by FKDID0 rather
                    // than by id.
                    sql = "update ZS_DPKFD0 set ZT0000=:ZT0000,ZKYBH0=:UserId,ZKYXM0=:UserName,ZKRQ00=TO_CHAR(SYSDATE,'YYYYMMDD'),ZKSJ00=TO_CHAR(SYSDATE,'HH24:MI:SS') where FKDID0=:ID0000";
                    OracleDataAccess.ExecuteNoneQuery(sql, t);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// 质控反馈单状态修改
        /// </summary>
        /// <param name="feedbackId">反馈单id</param>
        /// <param name="state">状态</param>
        /// <param name="userId">操作人id</param>
        /// <param name="userName">操作人姓名</param>
        public void UpdateFeedbackDocState_CrossQC(int feedbackId, string state, int userId, string userName)
        {
            try
            {
                string sql;

                // Only state "3" is handled, and it stamps the ZGYSBH/ZGYSXM/YSZFSR/YSZFSS
                // columns, the same ones UpdateFeedbackDocState writes for state "2". Unlike that
                // method it never touches ZS_DPKFD0.
                if (state == "3")
                    sql = "update ZS_DPFKD0 set ZT0000=:ZT0000,ZGYSBH=:UserId,ZGYSXM=:UserName,YSZFSR=TO_CHAR(SYSDATE,'YYYYMMDD'),YSZFSS=TO_CHAR(SYSDATE,'HH24:MI:SS') where ID0000=:ID0000";
                else
                    sql = "";

                DbParameter[] t = new DbParameter[4];
                t = new DbParameter[4];
                t[0] = new OracleParameter(":ZT0000", state);
                t[1] = new OracleParameter(":UserId", userId);
                t[2] = new OracleParameter(":UserName", userName);
                t[3] = new OracleParameter(":ID0000", feedbackId);

                OracleDataAccess.ExecuteNoneQuery(sql, t);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 质控反馈单-填写修改情况
        /// </summary>
        /// <param name="feedbackId">反馈单id</param>
        /// <param name="correctContent">修改情况</param>
        public void CorrectFeedbackDoc(int feedbackId, string correctContent)
        {
            try
            {
                // Stores the correction text only; the document's state is not changed, so callers
                // advance it separately.
                string sql = "update ZS_DPFKD0 set ZGQK00=:ZGQK00 where ID0000=:ID0000";
                DbParameter[] t = new DbParameter[2];
                t[0] = new OracleParameter(":ZGQK00", correctContent);
                t[1] = new OracleParameter(":ID0000", feedbackId);

                OracleDataAccess.ExecuteNoneQuery(sql, t);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 质控反馈单退回原因
        /// </summary>
        /// <param name="feedbackId">反馈单id</param>
        /// <param name="reason">退回原因</param>
        public void ReturnFeedbackDoc(int feedbackId, string docState, string reason, int userId, string userName)
        {
            try
            {
                // The caller chooses the state the document returns to. THZT00 is set to '1' with
                // the reason, user and SYSDATE stamps, and no method here resets THZT00
                // afterwards.
                string sql = "update ZS_DPFKD0 set ZT0000=:ZT0000,THZT00='1',THLY00=:THLY00,THYSBH=:THYSBH,THYSXM=:THYSXM,THRQ00=TO_CHAR(SYSDATE,'YYYYMMDD'),THSJ00=TO_CHAR(SYSDATE,'HH24:MI:SS') where ID0000=:ID0000";
                DbParameter[] t = new DbParameter[5];
                t[0] = new OracleParameter(":ZT0000", docState);
                t[1] = new OracleParameter(":THLY00", reason);
                t[2] = new OracleParameter(":THYSBH", userId);
                t[3] = new OracleParameter(":THYSXM", userName);
                t[4] = new OracleParameter(":ID0000", feedbackId);

                OracleDataAccess.ExecuteNoneQuery(sql, t);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 取质控反馈单编号
        /// </summary>
        /// <param name="inhospitalId">住院病人编号</param>
        /// <param name="qcType">类型</param>
        /// <returns></returns>
        public int GetFeedbackDocId(int inhospitalId, string qcType)
        {
            string sql = "";
            int feedbackId = 0;

            try
            {
                // Returns the first open document at '0' for the inpatient and type, or 0 when
                // there is none. It is not narrowed by ZS_JCZKBL, so for type "2" it can return a
                // document belonging to another user's cross-QC row.
                sql = "select ID0000 from ZS_DPFKD0 where ZYID00=" + inhospitalId + " and ZT0000='0' and ZKLX00='" + EscapeSqlValue(qcType) + "'";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    feedbackId = Convert.ToInt32(ds.Tables[0].Rows[0]["ID0000"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return feedbackId;
        }

        /// <summary>
        /// 取质控科室质控反馈单数 - 待处理/总数
        /// </summary>
        /// <param name="inhospitalIdList">住院病人编号</param>
        /// <param name="docState">反馈单状态</param>
        /// <param name="qcType">类型</param>
        /// <returns></returns>
        public string GetFeedbackDocNumState(List<int> inhospitalIdList, string docState, string qcType, int crossQCId)
        {
            int todoNum = 0;
            int sumNum = 0;
            try
            {
                string sql1 = string.Empty;
                string sql2 = string.Empty;
                int n = 1;
                bool firstFlag = true;

                // An empty list short-circuits to "(0/0)"; without it the IN list below would be
                // empty and produce invalid SQL.
                if (inhospitalIdList.Count == 0)
                {
                    return "(" + 0 + "/" + 0 + ")";
                }

                // Ids are grouped into IN lists of exactly 1000, Oracle's limit for an expression
                // list. After the 1000th id the chunk moves into sql2 and n restarts at 1 for the
                // next id. Each later chunk is joined with ") or ZYID00 in(".
                foreach (var item in inhospitalIdList)
                {
                    sql1 += Convert.ToString(item) + ",";
                    if (n == 1000)
                    {
                        if (!firstFlag)
                        {
                            sql2 += ") or ZYID00 in(" + sql1.Substring(0, sql1.Length - 1);
                        }
                        else
                        {
                            sql2 = sql1.Substring(0, sql1.Length - 1);
                            firstFlag = false;
                        }

                        n = 0;
                        sql1 = "";
                    }
                    n++;
                }

                // Leftover ids are finished here. With 999 ids only the first branch runs; with
                // exactly 1000 sql1 is empty, so neither runs. With 2500 the result wraps to
                // (ZYID00 in(ids 1..1000) or ZYID00 in(1001..2000) or ZYID00 in(2001..2500)).
                if (string.IsNullOrEmpty(sql2) && !string.IsNullOrEmpty(sql1))
                {
                    sql2 = sql1.Substring(0, sql1.Length - 1);
                }
                else if (!string.IsNullOrEmpty(sql1))
                {
                    sql2 += ") or ZYID00 in(" + sql1.Substring(0, sql1.Length - 1);
                }

                string sql = "";
                // Both forms skip documents at '5'. Type "0" counts every type whether or not it
                // has comments; any other type must match ZKLX00 and have at least one ZS_DPFKDM
                // link.
                if (qcType == "0")
                    sql = "select ID0000,ZT0000 from ZS_DPFKD0 where ZT0000<>'5' and (ZYID00 in(" + sql2 + "))";
                else
                    sql = "select ID0000,ZT0000 from ZS_DPFKD0 where ZT0000<>'5' and ZKLX00='" + EscapeSqlValue(qcType) + "'  and ID0000 in (select FKDID0 from ZS_DPFKDM) and (ZYID00 in(" + sql2 + "))";

                // Type "2" is further narrowed to documents recorded in ZS_JCZKBL for this
                // crossQCId and the same inpatients.
                string sqlCross = " and ID0000 in (select FKDID0 from ZS_JCZKBL where JCZKID=" + Convert.ToString(crossQCId) + " and (ZYID00 in(" + sql2 + ")))";

                if (qcType == "2")
                    sql += sqlCross;

                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string state = Convert.ToString(dr["ZT0000"]);

                        // The total counts every row except those at '0', which are counted only
                        // when docState contains '0' or '3'.
                        if (state == "0")
                        {
                            if (docState.Contains("0") || docState.Contains("3"))
                                sumNum++;
                        }
                        else
                            sumNum++;

                        // docState is tested with Contains, so one string can select several
                        // states. For docState "1" and rows at 0, 1, 1, 3 and 2, the total is 4
                        // and the to-do count 2, giving "(2/4)"; for docState "0" and rows at 0, 1
                        // and 3 the result is "(2/3)". Rows at '4' add to the total but never to
                        // the to-do count.
                        if (((docState.Contains("0") || docState.Contains("3")) && (state == "0" || state == "3")))
                            todoNum++;
                        else if (docState.Contains("1") && state == "1")
                            todoNum++;
                        else if (docState.Contains("2") && state == "2")
                            todoNum++;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return "(" + todoNum + "/" + sumNum + ")";
        }

        /// <summary>
        /// 取反馈单列表
        /// </summary>
        /// <param name="inhospitalId"></param>
        /// <param name="qcType"></param>
        /// <returns></returns>
        public List<MedicalRecordCommentFeedbackDocEntity> GetFeedbackDocList(int inhospitalId, string qcType, int crossQCId)
        {
            List<MedicalRecordCommentFeedbackDocEntity> docList = new List<MedicalRecordCommentFeedbackDocEntity>();

            try
            {
                // Inner joins mean a document is listed only when its inpatient has rows in
                // ZS_BLXX01 and ZY_BRXXB0, a department in BM_BMBM00 and an SXYS00 present in
                // BM_YGBM00; otherwise it silently drops out.
                string sql = "select a.ID0000,a.ZYID00,a.ZT0000,a.XXBH00,a.ZGQK00,a.THZT00,a.THLY00,a.ZKYBH0,a.ZKYXM0,a.ZGYSBH,a.ZGYSXM,a.KZRBH0,a.KZRXM0,a.QRZKYB,a.QRZKYX,a.THYSBH,a.THYSXM,a.SCYSBH,a.SCYSXM,a.DYYSBH,a.DYYSXM,a.CJRQ00,a.CJSJ00,a.ZKYFSR,a.ZKYFSS,a.YSZFSR,a.YSZFSS,a.KZRFSR,a.KZRFSS,a.ZKYQRR,a.ZKYQRS,a.THRQ00,a.THSJ00,a.SCRQ00,a.SCSJ00,a.DYRQ00,a.DYSJ00,a.ZKLX00,b.DQKSBH BMBH00,d.BMMC00,b.YSZBH0,b.YSZMC0,c.XM0000,c.RYCWH0,c.MRN000,c.SJCYRQ,c.SJCYSJ,c.SXYS00 as ZGYSBH01,f.ZWXM00 as ZGYSXM01";
                sql = sql + " from ZS_DPFKD0 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join ZY_BRXXB0 c on a.ZYID00=c.ZYID00"
                     + " inner join BM_BMBM00 d on b.DQKSBH=d.BMBH00 inner join BM_YGBM00 f on c.SXYS00=f.YGBH00"
                     + " where a.ZT0000<>'5' and a.ZYID00=" + inhospitalId;

                // Type "0" returns documents of every type; type "2" is also limited to documents
                // linked in ZS_JCZKBL for the given crossQCId and inpatient.
                if (qcType != "0")
                {
                    sql = sql + " and a.ZKLX00='" + EscapeSqlValue(qcType) + "'";
                }
                if (qcType == "2")
                {
                    sql = sql + " and a.ID0000 in (select FKDID0 from ZS_JCZKBL where JCZKID=" + Convert.ToString(crossQCId) + " and ZYID00=" + Convert.ToString(inhospitalId) + " )";
                }

                // Ordering is by the state text, which groups documents by state with no order
                // inside each group.
                sql = sql + " order by ZT0000";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                docList = GetFeedbackDocListByDataTable(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return docList;
        }

        /// <summary>
        /// 取反馈单列表
        /// </summary>
        /// <param name="deptId">科室编号</param>
        /// <param name="qcType">类型</param>
        /// <param name="strDtStart">起始日期</param>
        /// <param name="strDtEnd">结束日期</param>
        /// <returns></returns>
        public List<MedicalRecordCommentFeedbackDocEntity> GetFeedbackDocListByDept(int deptId, string qcType, int crossQCId, string strDtStart, string strDtEnd)
        {
            List<MedicalRecordCommentFeedbackDocEntity> docList = new List<MedicalRecordCommentFeedbackDocEntity>();

            try
            {
                // Same columns and joins as GetFeedbackDocList, but across inpatients and without
                // the ZS_JCZKBL restriction.
                string sql = "select a.ID0000,a.ZYID00,a.ZT0000,a.XXBH00,a.ZGQK00,a.THZT00,a.THLY00,a.ZKYBH0,a.ZKYXM0,a.ZGYSBH,a.ZGYSXM,a.KZRBH0,a.KZRXM0,a.QRZKYB,a.QRZKYX,a.THYSBH,a.THYSXM,a.SCYSBH,a.SCYSXM,a.DYYSBH,a.DYYSXM,a.CJRQ00,a.CJSJ00,a.ZKYFSR,a.ZKYFSS,a.YSZFSR,a.YSZFSS,a.KZRFSR,a.KZRFSS,a.ZKYQRR,a.ZKYQRS,a.THRQ00,a.THSJ00,a.SCRQ00,a.SCSJ00,a.DYRQ00,a.DYSJ00,a.ZKLX00,b.DQKSBH BMBH00,d.BMMC00,b.YSZBH0,b.YSZMC0,c.XM0000,c.RYCWH0,c.MRN000,c.SJCYRQ,c.SJCYSJ,c.SXYS00 as ZGYSBH01,f.ZWXM00 as ZGYSXM01";
                sql = sql + " from ZS_DPFKD0 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join ZY_BRXXB0 c on a.ZYID00=c.ZYID00"
                     + " inner join BM_BMBM00 d on b.DQKSBH=d.BMBH00 inner join BM_YGBM00 f on c.SXYS00=f.YGBH00"
                     + " where a.ZT0000<>'5'";

                if(qcType != "0")
                {
                    sql = sql + " and a.ZKLX00='"+EscapeSqlValue(qcType)+"'";
                }
                // deptId 0 means every department, and qcType "0" means every type.
                if (deptId != 0)
                    sql = sql + " and d.BMBH00=" + deptId;

                // The dates are compared as strings, so the bounds must use the same format as
                // CJRQ00 (YYYYMMDD, as written elsewhere in this class). Each bound is applied
                // only when it is given.
                if (!string.IsNullOrEmpty(strDtStart))
                    sql = sql + " and a.CJRQ00>='" + EscapeSqlValue(strDtStart) + "'";
                if (!string.IsNullOrEmpty(strDtEnd))
                    sql = sql + " and a.CJRQ00<='" + EscapeSqlValue(strDtEnd) + "'";

                sql = sql + " order by a.ZT0000";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                docList = GetFeedbackDocListByDataTable(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return docList;
        }

        /// <summary>
        /// 取反馈单列表
        /// </summary>
        /// <param name="deptId">科室编号</param>
        /// <param name="qcType">类型</param>
        /// <param name="strDtStart">起始日期</param>
        /// <param name="strDtEnd">结束日期</param>
        /// <returns></returns>
        public List<MedicalRecordCommentFeedbackDocEntity> GetFeedbackDocListByDept(int deptId, string qcType, int crossQCId, string strDtStart, string strDtEnd, string strOutStart, string strOutEnd)
        {
            List<MedicalRecordCommentFeedbackDocEntity> docList = new List<MedicalRecordCommentFeedbackDocEntity>();

            try
            {
                // Extends the other overload with optional bounds on the patient's discharge date
                // c.SJCYRQ; the selected columns let the mapper fill Cyrqsj.
                string sql = "select a.ID0000,a.ZYID00,a.ZT0000,a.XXBH00,a.ZGQK00,a.THZT00,a.THLY00,a.ZKYBH0,a.ZKYXM0,a.ZGYSBH,a.ZGYSXM,a.KZRBH0,a.KZRXM0,a.QRZKYB,a.QRZKYX,a.THYSBH,a.THYSXM,a.SCYSBH,a.SCYSXM,a.DYYSBH,a.DYYSXM,a.CJRQ00,a.CJSJ00,a.ZKYFSR,a.ZKYFSS,a.YSZFSR,a.YSZFSS,a.KZRFSR,a.KZRFSS,a.ZKYQRR,a.ZKYQRS,a.THRQ00,a.THSJ00,a.SCRQ00,a.SCSJ00,a.DYRQ00,a.DYSJ00,a.ZKLX00,b.DQKSBH BMBH00,d.BMMC00,b.YSZBH0,b.YSZMC0,c.XM0000,c.RYCWH0,c.MRN000,c.SXYS00,c.SJCYRQ,c.SJCYSJ,c.SXYS00 as ZGYSBH01,f.ZWXM00 as ZGYSXM01";
                sql = sql + " from ZS_DPFKD0 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join ZY_BRXXB0 c on a.ZYID00=c.ZYID00"
                     + " inner join BM_BMBM00 d on b.DQKSBH=d.BMBH00 inner join BM_YGBM00 f on c.SXYS00=f.YGBH00"
                     + " where a.ZT0000<>'5'";

                if (qcType != "0")
                {
                    sql = sql + " and a.ZKLX00='" + EscapeSqlValue(qcType) + "'";
                }
                if (deptId != 0)
                    sql = sql + " and d.BMBH00=" + deptId;
                if (!string.IsNullOrEmpty(strDtStart))
                {
                    sql = sql + " and a.CJRQ00 >='" + EscapeSqlValue(strDtStart) + "'";
                }
                if (!string.IsNullOrEmpty(strDtEnd))
                {
                    sql = sql + " and a.CJRQ00 <='" + EscapeSqlValue(strDtEnd)+"'";
                }
                // Discharge bounds are inclusive text comparisons like the creation-date bounds,
                // so they must be written in the same format as SJCYRQ.
                if (!string.IsNullOrEmpty(strOutStart))
                {
                    sql = sql + " and c.SJCYRQ >='" + EscapeSqlValue(strOutStart) + "'";
                }
                if (!string.IsNullOrEmpty(strOutEnd))
                {
                    sql = sql + " and c.SJCYRQ <='" + EscapeSqlValue(strOutEnd) + "'";
                }

                sql = sql + " order by a.ZT0000";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                docList = GetFeedbackDocListByDataTable(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return docList;
        }

        /// <summary>
        /// 取反馈单列表
        /// </summary>
        /// <param name="feedbackDocId"></param>
        /// <returns></returns>
        public MedicalRecordCommentFeedbackDocEntity GetFeedbackDoc(int feedbackDocId)
        {
            // When no row matches, the new entity is returned with its fields unset rather than
            // null, so callers should check its Id.
            MedicalRecordCommentFeedbackDocEntity doc = new MedicalRecordCommentFeedbackDocEntity();

            try
            {
                // Unlike the list queries, this also reads ZYH000, the three doctor names and
                // DYNR01–DYNR03, and it does not exclude state '5', so deleted documents can still
                // be opened by id.
                string sql = "select a.ID0000,a.ZYID00,a.ZT0000,a.XXBH00,a.ZGQK00,a.THZT00,a.THLY00,a.ZKYBH0,a.ZKYXM0,a.ZGYSBH,a.ZGYSXM,a.KZRBH0,a.KZRXM0,a.QRZKYB,a.QRZKYX,a.THYSBH,a.THYSXM,a.SCYSBH,a.SCYSXM,a.DYYSBH,a.DYYSXM,a.CJRQ00,a.CJSJ00,a.ZKYFSR,a.ZKYFSS,a.YSZFSR,a.YSZFSS,a.KZRFSR,a.KZRFSS,a.ZKYQRR,a.ZKYQRS,a.THRQ00,a.THSJ00,a.SCRQ00,a.SCSJ00,a.DYRQ00,a.DYSJ00,a.ZKLX00,b.DQKSBH BMBH00,d.BMMC00,b.YSZBH0,b.YSZMC0,c.XM0000,c.RYCWH0,c.MRN000,c.ZYH000,c.SXYS00 as ZGYSBH01,f.ZWXM00 as ZGYSXM01,c.SXYSXM,c.ZZYSXM,c.ZRYSXM,a.DYNR01,a.DYNR02,a.DYNR03";
                sql = sql + " from ZS_DPFKD0 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join ZY_BRXXB0 c on a.ZYID00=c.ZYID00"
                     + " inner join BM_BMBM00 d on b.DQKSBH=d.BMBH00 inner join BM_YGBM00 f on c.SXYS00=f.YGBH00"
                     + " where a.ID0000=" + feedbackDocId;

                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    doc.Id = Convert.ToInt32(dr["ID0000"]);
                    doc.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    doc.State = Convert.ToString(dr["ZT0000"]);
                    doc.Correct = Convert.ToString(dr["ZGQK00"]);
                    doc.MsgId = Convert.ToString(dr["XXBH00"]);
                    doc.ReturnState = Convert.ToString(dr["THZT00"]);
                    doc.ReturnReason = Convert.ToString(dr["THLY00"]);

                    doc.InHospitalNumber = Convert.ToString(dr["ZYH000"]);
                    doc.CurrentDeptId = Convert.ToInt32(dr["BMBH00"]);
                    doc.CurrentDeptName = Convert.ToString(dr["BMMC00"]);
                    doc.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    doc.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    doc.Name = Convert.ToString(dr["XM0000"]);
                    doc.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    doc.CaseId = Convert.ToString(dr["MRN000"]).Trim();

                    doc.SXYSXM = Convert.ToString(dr["SXYSXM"]);
                    doc.ZZYSXM = Convert.ToString(dr["ZZYSXM"]);
                    doc.ZRYSXM = Convert.ToString(dr["ZRYSXM"]);

                    // Person ids are read only when present, because Convert.ToInt32 throws on
                    // DBNull and these columns stay empty until the matching step happens.
                    if (dr["ZKYBH0"] != DBNull.Value)
                        doc.QCDoctorId = Convert.ToInt32(dr["ZKYBH0"]);
                    doc.QCDoctorName = Convert.ToString(dr["ZKYXM0"]);
                    if (dr["ZGYSBH"] != DBNull.Value)
                        doc.CorrectDoctorId = Convert.ToInt32(dr["ZGYSBH"]);
                    doc.CorrectDoctorName = Convert.ToString(dr["ZGYSXM"]);
                    if (dr["KZRBH0"] != DBNull.Value)
                        doc.DeptDirectorId = Convert.ToInt32(dr["KZRBH0"]);
                    doc.DeptDirectorName = Convert.ToString(dr["KZRXM0"]);
                    if (dr["QRZKYB"] != DBNull.Value)
                        doc.QCConfirmDoctorId = Convert.ToInt32(dr["QRZKYB"]);
                    doc.QCConfirmDoctorName = Convert.ToString(dr["QRZKYX"]);
                    if (dr["THYSBH"] != DBNull.Value)
                        doc.ReturnDoctorId = Convert.ToInt32(dr["THYSBH"]);
                    doc.ReturnDoctorName = Convert.ToString(dr["THYSXM"]);
                    if (dr["SCYSBH"] != DBNull.Value)
                        doc.DelDoctorId = Convert.ToInt32(dr["SCYSBH"]);
                    doc.DelDoctorName = Convert.ToString(dr["SCYSXM"]);
                    if (dr["DYYSBH"] != DBNull.Value)
                        doc.PrintDoctorId = Convert.ToInt32(dr["DYYSBH"]);
                    doc.PrintDoctorName = Convert.ToString(dr["DYYSXM"]);
                    doc.CreateDate = Convert.ToString(dr["CJRQ00"]);
                    doc.CreateTime = Convert.ToString(dr["CJSJ00"]);
                    doc.QCSendDate = Convert.ToString(dr["ZKYFSR"]);
                    doc.QCSendTime = Convert.ToString(dr["ZKYFSS"]);
                    doc.DoctorGroupSendDate = Convert.ToString(dr["YSZFSR"]);
                    doc.DoctorGroupSendTime = Convert.ToString(dr["YSZFSS"]);
                    doc.DeptDirectorSendDate = Convert.ToString(dr["KZRFSR"]);
                    doc.DeptDirectorSendTime = Convert.ToString(dr["KZRFSS"]);
                    doc.QCConfirmDate = Convert.ToString(dr["ZKYQRR"]);
                    doc.QCConfirmTime = Convert.ToString(dr["ZKYQRS"]);
                    doc.ReturnState = Convert.ToString(dr["THZT00"]);
                    doc.ReturnReason = Convert.ToString(dr["THLY00"]);
                    doc.ReturnDate = Convert.ToString(dr["THRQ00"]);
                    doc.ReturnTime = Convert.ToString(dr["THSJ00"]);
                    doc.DelDate = Convert.ToString(dr["SCRQ00"]);
                    doc.DelTime = Convert.ToString(dr["SCSJ00"]);
                    doc.PrintDate = Convert.ToString(dr["DYRQ00"]);
                    doc.PrintTime = Convert.ToString(dr["DYSJ00"]);
                    doc.QCType = Convert.ToString(dr["ZKLX00"]);
                    // The select always includes ZGYSBH01, and the inner join on SXYS00 means a
                    // returned row has a non-null value there, so it is converted without a DBNull
                    // check.
                    if (ds.Tables[0].Columns.Contains("ZGYSBH01"))
                    {
                        doc.DutyDoctorId = Convert.ToInt32(dr["ZGYSBH01"]);
                        doc.DutyDoctorName = Convert.ToString(dr["ZGYSXM01"]);
                    }
                    doc.DYNR01 = Convert.ToString(dr["DYNR01"]);
                    doc.DYNR02 = Convert.ToString(dr["DYNR02"]);
                    doc.DYNR03 = Convert.ToString(dr["DYNR03"]);

                    // The comment lines come from a second query, so a document with no links
                    // still loads with an empty CommentList.
                    doc.CommentList = GetFeedbackDocDetail(feedbackDocId);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return doc;
        }

        /// <summary>
        /// 取反馈单明细
        /// </summary>
        /// <param name="feedbackDocId">反馈单id</param>
        /// <returns></returns>
        public List<MedicalRecordCommentEntity> GetFeedbackDocDetail(int feedbackDocId)
        {
            List<MedicalRecordCommentEntity> commentList = new List<MedicalRecordCommentEntity>();

            try
            {
                //点评、反馈单列表增加科室点评项目名称
                string yybh = EscapeSqlValue(SystemUtil.GetSystemParameter("ZS_YYBH00", "0"));
                // The decode turns the document state into a display label: '1', '2' and '3' share
                // one label, '0', '5' and '6' each have their own, and any other state yields
                // NULL, which maps to an empty string. CZRQ00 is rebuilt from the stored date
                // string as yyyy-MM-dd and joined to the time with a space.
                StringBuilder sql = new StringBuilder("select a.FKDID0,a.DPID00,b.DPXH00,b.NR0000,decode(d.ZT0000,'1','已发送','2','已发送','3','已发送','0','未发送','5','已作废','6','已办结') ZT0000,b.DPLX00,to_char(to_date(b.CZRQ00,'yyyy-MM-dd'),'yyyy-MM-dd')||' '||b.CZSJ00 CZRQ00,b.YSNR00,b.WSID00");
                // BLRQ00 comes from the writ's creation date through a left join, so a comment
                // without a matching ZS_BLWS00 row gets an empty BLRQ00. The item name uses the
                // same two-character prefix lookup as the comment readers.
                sql.Append(",b.GLXMBH,b.DXFJ00,b.ZLKF00,b.YLZLQX,TO_CHAR(TO_DATE(E.CJRQ00, 'yyyy-MM-dd'), 'yyyy-MM-dd') BLRQ00,b.BLKF00,(select XMMC00 from ZS_BLPGXM where YYBH00='").Append(yybh).Append("' and XMBH00=substr(b.GLXMBH,0,2)) XMMC00,c.KFXM00");
                sql.Append(" from ZS_DPFKDM a inner join ZS_BLDP00 b on a.DPID00=b.ID0000 left join ZS_BLPGXM c on b.GLXMBH=c.XMBH00 and c.YYBH00='").Append(yybh).Append("' inner join zs_dpfkd0 d on a.FKDID0=d.id0000 left join ZS_BLWS00 E on B.WSID00=E.WSID00");
                // Deleted comments are left out, and lines sort by DPXH00 then by operation date
                // and time.
                sql.Append(" where b.zt0000<>3 and a.FKDID0=").Append(feedbackDocId).Append(" order by  B.DPXH00,to_char(to_date(b.CZRQ00,'yyyy-MM-dd'),'yyyy-MM-dd')||' '||b.CZSJ00 asc");
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql.ToString());

                if (ds.Tables[0].Rows.Count > 0)
                {
                    MedicalRecordCommentEntity comment;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        comment = new MedicalRecordCommentEntity();
                        comment.Id = Convert.ToInt32(dr["DPID00"]);
                        comment.FeedbackDocId = Convert.ToInt32(dr["FKDID0"]);
                        comment.Content = Convert.ToString(dr["NR0000"]);
                        comment.CommentType = Convert.ToString(dr["DPLX00"]);
                        comment.OperateDate = Convert.ToString(dr["CZRQ00"]);
                        comment.ZT0000 = Convert.ToString(dr["ZT0000"]);

                        comment.OriContent = Convert.ToString(dr["YSNR00"]);
                        comment.WritId = Convert.ToInt32(dr["WSID00"]);
                        comment.GLXMBH = Convert.ToString(dr["GLXMBH"]);
                        comment.GLXMMC00 = Convert.ToString(dr["XMMC00"]);
                        comment.GLKFXMMC = Convert.ToString(dr["KFXM00"]);
                        comment.BLKF00 = Convert.ToString(dr["BLKF00"]);
                        comment.BLRQ00 = Convert.ToString(dr["BLRQ00"]);
                        comment.DXFJ00 = Convert.ToString(dr["DXFJ00"]);
                        comment.YLZLQX = Convert.ToString(dr["YLZLQX"]);
                        comment.ZLKF00 = Convert.ToString(dr["ZLKF00"]);
                        commentList.Add(comment);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return commentList;
        }

        /// <summary>
        /// 取住院病人反馈单明细
        /// </summary>
        /// <param name="inhospitalId">住院病人id</param> 
        /// <returns></returns>
        public List<MedicalRecordCommentEntity> GetFeedbackDocDetailByInpatient(int inhospitalId)
        {
            List<MedicalRecordCommentEntity> commentList = new List<MedicalRecordCommentEntity>();

            try
            {
                // Only sent documents are included: both '0' (not yet sent) and '5' are excluded.
                // Each line carries its document's state and type.
                string sql = "select a.FKDID0,a.DPID00,c.NR0000,c.DPLX00,TO_CHAR(TO_DATE(C.CZRQ00, 'YYYY-MM-DD'), 'YYYY-MM-DD') || ' ' ||C.CZSJ00 CZRQ00,c.YSNR00,c.WSID00,b.ZT0000,b.ZKLX00";
                sql = sql + " from ZS_DPFKDM a inner join ZS_DPFKD0 b on a.FKDID0=b.ID0000 inner join VW_ZS_BLDP00 c on a.DPID00=c.ID0000 where c.ZYID00=" + inhospitalId + " and b.ZT0000<>'5' and b.ZT0000<>'0'";
                // Sorting by state, document, writ and comment id keeps each document's lines
                // together and in a stable order.
                sql = sql + " order by b.ZT0000,a.FKDID0,c.WSID00,c.ID0000";

                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    MedicalRecordCommentEntity comment;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        comment = new MedicalRecordCommentEntity();
                        comment.Id = Convert.ToInt32(dr["DPID00"]);
                        comment.FeedbackDocId = Convert.ToInt32(dr["FKDID0"]);
                        comment.Content = Convert.ToString(dr["NR0000"]);
                        comment.CommentType = Convert.ToString(dr["DPLX00"]);
                        comment.OperateDate = Convert.ToString(dr["CZRQ00"]);

                        comment.OriContent = Convert.ToString(dr["YSNR00"]);
                        comment.WritId = Convert.ToInt32(dr["WSID00"]);
                        comment.State = Convert.ToString(dr["ZT0000"]);

                        comment.FeedbackDocQCType = Convert.ToString(dr["ZKLX00"]);

                        commentList.Add(comment);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return commentList;
        }

        /// <summary>
        /// 反馈单列表转换
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<MedicalRecordCommentFeedbackDocEntity> GetFeedbackDocListByDataTable(DataTable dt)
        {
            // Shared mapper for all three list queries. The column checks let it accept tables
            // with or without ZGYSBH01 and the discharge columns, although every query shown
            // selects them.
            List<MedicalRecordCommentFeedbackDocEntity> docList = new List<MedicalRecordCommentFeedbackDocEntity>();

            if (dt.Rows.Count > 0)
            {
                MedicalRecordCommentFeedbackDocEntity doc;
                foreach (DataRow dr in dt.Rows)
                {
                    doc = new MedicalRecordCommentFeedbackDocEntity();
                    doc.Id = Convert.ToInt32(dr["ID0000"]);
                    doc.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    doc.State = Convert.ToString(dr["ZT0000"]);
                    doc.Correct = Convert.ToString(dr["ZGQK00"]);
                    doc.MsgId = Convert.ToString(dr["XXBH00"]);
                    doc.ReturnState = Convert.ToString(dr["THZT00"]);
                    doc.ReturnReason = Convert.ToString(dr["THLY00"]);

                    doc.CurrentDeptId = Convert.ToInt32(dr["BMBH00"]);
                    doc.CurrentDeptName = Convert.ToString(dr["BMMC00"]);
                    doc.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    doc.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    doc.Name = Convert.ToString(dr["XM0000"]);
                    doc.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    doc.CaseId = Convert.ToString(dr["MRN000"]).Trim();

                    // As in GetFeedbackDoc, ids that may still be NULL are read only when present;
                    // the name columns convert NULL to an empty string.
                    if (dr["ZKYBH0"] != DBNull.Value)
                        doc.QCDoctorId = Convert.ToInt32(dr["ZKYBH0"]);
                    doc.QCDoctorName = Convert.ToString(dr["ZKYXM0"]);
                    if (dr["ZGYSBH"] != DBNull.Value)
                        doc.CorrectDoctorId = Convert.ToInt32(dr["ZGYSBH"]);
                    doc.CorrectDoctorName = Convert.ToString(dr["ZGYSXM"]);
                    if (dr["KZRBH0"] != DBNull.Value)
                        doc.DeptDirectorId = Convert.ToInt32(dr["KZRBH0"]);
                    doc.DeptDirectorName = Convert.ToString(dr["KZRXM0"]);
                    if (dr["QRZKYB"] != DBNull.Value)
                        doc.QCConfirmDoctorId = Convert.ToInt32(dr["QRZKYB"]);
                    doc.QCConfirmDoctorName = Convert.ToString(dr["QRZKYX"]);
                    if (dr["THYSBH"] != DBNull.Value)
                        doc.ReturnDoctorId = Convert.ToInt32(dr["THYSBH"]);
                    doc.ReturnDoctorName = Convert.ToString(dr["THYSXM"]);
                    if (dr["SCYSBH"] != DBNull.Value)
                        doc.DelDoctorId = Convert.ToInt32(dr["SCYSBH"]);
                    doc.DelDoctorName = Convert.ToString(dr["SCYSXM"]);
                    if (dr["DYYSBH"] != DBNull.Value)
                        doc.PrintDoctorId = Convert.ToInt32(dr["DYYSBH"]);
                    doc.PrintDoctorName = Convert.ToString(dr["DYYSXM"]);
                    doc.CreateDate = Convert.ToString(dr["CJRQ00"]);
                    doc.CreateTime = Convert.ToString(dr["CJSJ00"]);
                    doc.QCSendDate = Convert.ToString(dr["ZKYFSR"]);
                    doc.QCSendTime = Convert.ToString(dr["ZKYFSS"]);
                    doc.DoctorGroupSendDate = Convert.ToString(dr["YSZFSR"]);
                    doc.DoctorGroupSendTime = Convert.ToString(dr["YSZFSS"]);
                    doc.DeptDirectorSendDate = Convert.ToString(dr["KZRFSR"]);
                    doc.DeptDirectorSendTime = Convert.ToString(dr["KZRFSS"]);
                    doc.QCConfirmDate = Convert.ToString(dr["ZKYQRR"]);
                    doc.QCConfirmTime = Convert.ToString(dr["ZKYQRS"]);
                    doc.ReturnState = Convert.ToString(dr["THZT00"]);
                    doc.ReturnReason = Convert.ToString(dr["THLY00"]);
                    doc.ReturnDate = Convert.ToString(dr["THRQ00"]);
                    doc.ReturnTime = Convert.ToString(dr["THSJ00"]);
                    doc.DelDate = Convert.ToString(dr["SCRQ00"]);
                    doc.DelTime = Convert.ToString(dr["SCSJ00"]);
                    doc.PrintDate = Convert.ToString(dr["DYRQ00"]);
                    doc.PrintTime = Convert.ToString(dr["DYSJ00"]);
                    doc.QCType = Convert.ToString(dr["ZKLX00"]);
                    if (dt.Columns.Contains("ZGYSBH01"))
                    {
                        if (dr["ZGYSBH01"] != DBNull.Value)
                            doc.DutyDoctorId = Convert.ToInt32(dr["ZGYSBH01"]);
                        doc.DutyDoctorName = Convert.ToString(dr["ZGYSXM01"]);
                    }
                    //综合质控增加出院日期时间显示
                    if (dt.Columns.Contains("SJCYRQ")&&dt.Columns.Contains("SJCYSJ"))
                    {
                        // The discharge text is set unless SJCYRQ equals the literal "20991231". A
                        // NULL date converts to "", which passes the test and leaves Cyrqsj as a
                        // space followed by the time.
                        if (Convert.ToString(dr["SJCYRQ"]) != "20991231")
                        {
                            doc.Cyrqsj = Convert.ToString(dr["SJCYRQ"]) + " " + Convert.ToString(dr["SJCYSJ"]);
                        }
                    }
                    docList.Add(doc);
                }
            }

            return docList;
        }

        /// <summary>
        /// 修改反馈单的打印信息
        /// </summary>
        /// <param name="feedbackId"></param>
        public void UpdatetFeedbackDocPrintInfo(int feedbackId)
        {
            try
            {
                // Each call overwrites the previous printer and SYSDATE stamp, so only the latest
                // print is kept. The user comes from SystemUtil.LoginUser rather than from a
                // parameter.
                string sql = "update ZS_DPFKD0 set DYYSBH=:DYYSBH,DYYSXM=:DYYSXM,DYRQ00=to_char(sysdate,'YYYYMMDD'),DYSJ00=to_char(sysdate,'HH24:MI:SS') where ID0000=:ID0000";
                DbParameter[] t = new DbParameter[3];
                t[0] = new OracleParameter(":DYYSBH", SystemUtil.LoginUser.UserId.ToString());
                t[1] = new OracleParameter(":DYYSXM", SystemUtil.LoginUser.UserName.ToString());
                t[2] = new OracleParameter(":ID0000", feedbackId);

                OracleDataAccess.ExecuteNoneQuery(sql, t);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据点评id查询点评信息
        /// </summary>
        /// <param name="dpid00">点评id</param>
        /// <returns></returns>
        public MedicalRecordCommentEntity GetCommentListByDPid(int dpid00)
        {
            string sql = "";
            DataSet ds = null;
            MedicalRecordCommentEntity comment = new MedicalRecordCommentEntity();

            try
            {
                string yybh = EscapeSqlValue(SystemUtil.GetSystemParameter("ZS_YYBH00", "0"));
                // Unlike the list readers, this reads ZS_BLDP00 directly and does not filter
                // ZT0000, so deleted comments are returned. XMMC00 comes from the full-code join,
                // not the two-character prefix, and patient details come from VW_ZS_ALLBL0 through
                // an inner join, so a comment whose inpatient is missing there yields no row.
                sql = @"select a.ID0000,a.ZYID00,a.NR0000,a.ZT0000,a.CZYBH0,a.CZYXM0,a.CZRQ00,a.CZSJ00,
                               A.GLXMBH,
                               b.XM0000,b.RYCWH0,b.YSZBH0,b.YSZMC0,b.ZYH000,C.KFXM00,C.XMMC00,b.bmmc00
                  from ZS_BLDP00 a left join ZS_BLPGXM C on A.GLXMBH = C.XMBH00
                   and c.yybh00 = '" + yybh + "' inner join VW_ZS_ALLBL0 b on a.ZYID00=b.ZYID00 where a.ID0000="+dpid00;
                ds = OracleDataAccess.ExecuteDataSet(sql.ToString());
                // With no row the entity is returned unfilled. CaseId is taken from ZYH000 here,
                // while the list readers fill it from MRN000.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    comment.Id = Convert.ToInt32(dr["ID0000"]);
                    comment.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    comment.Content = Convert.ToString(dr["NR0000"]);
                    comment.State = Convert.ToString(dr["ZT0000"]);
                    comment.OperateUserId = Convert.ToInt32(dr["CZYBH0"]);
                    comment.OperateUserName = Convert.ToString(dr["CZYXM0"]);
                    comment.OperateDate = Convert.ToString(dr["CZRQ00"]);
                    comment.OperateTime = Convert.ToString(dr["CZSJ00"]);
                    comment.PatientName = Convert.ToString(dr["XM0000"]);
                    comment.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    comment.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    comment.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    comment.DeptName = Convert.ToString(dr["bmmc00"]);
                    comment.CaseId = Convert.ToString(dr["ZYH000"]);
                    comment.GLXMBH = Convert.ToString(dr["GLXMBH"]);
                    comment.GLXMMC00 = Convert.ToString(dr["XMMC00"]);
                    comment.GLKFXMMC = Convert.ToString(dr["KFXM00"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return comment;
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so a value fits inside a quoted SQL literal, e.g. a'b becomes
            // a''b; null becomes "". '%' and '_' are not changed, so in LIKE patterns they still
            // act as wildcards.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
