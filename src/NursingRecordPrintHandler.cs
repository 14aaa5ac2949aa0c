/*
 * Reads and writes nursing-sheet print-run records in BQ_HLDYJL through OracleDataAccess. It lists
 * the valid runs for an inpatient and nursing type, inserts a run under a new sequence number, and
 * cancels the last run or all runs by setting SFYX00 to '0' together with the canceller and cancel
 * time. Each of these is scoped by child name: a non-blank name matches YEXM00, while a null or
 * blank one selects or writes rows without it. Two further queries build a column-title map from
 * BQ_BRTZXX and BQ_TZLB00 and fetch BQ_BRHLBT rows filtered by id list and nursing type. On
 * failure, listing wraps the error and rethrows, Add and GetBrhlbtByTzlbid log and rethrow, the
 * cancel methods return false and GetUserTitle returns null.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Medical.Entity.Resident;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.Controls;
using Medical.Common.Util;

namespace Medical.Common
{
    /// <summary>
    /// 护理打印管理类
    /// </summary>
    public class NursingRecordPrintHandler
    {
        /// <summary>
        /// 获取打印记录
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public ArrayList GetNursingRecordPrintList(int inHospitalId, string NursingType, string childName)
        {
            try
            {
                ArrayList printList = new ArrayList();
                StringBuilder sb = new StringBuilder();
                sb.Append("select * from BQ_HLDYJL");
                // Only runs still marked valid ('1') are listed.
                sb.Append(" where SFYX00='1' and ZYID00=:ZYID00 and HLDLB0=:HLDLB0 ");
                // A child name that is blank after Trim selects the rows with YEXM00 null, so runs
                // with and without a child stay apart. The same test guards adding :YEXM00 below,
                // keeping the SQL and the parameter list in step.
                if(childName!=null&&childName.Trim()!="")
                    sb.Append(" and YEXM00=:YEXM00");
                else
                    sb.Append(" and YEXM00 is null");
                List<OracleParameter> parameters = new List<OracleParameter>();
                parameters.Add(new OracleParameter(":ZYID00", inHospitalId));
                parameters.Add(new OracleParameter(":HLDLB0", NursingType));
                if(childName!=null&&childName.Trim()!="")
                    parameters.Add(new OracleParameter(":YEXM00", childName.Trim()));
                // Rows come back in ascending DYPC00, the value mapped to PrintID.
                sb.Append(" order by DYPC00");
                DataSet ds = OracleDataAccess.ExecuteDataSet(sb.ToString(), parameters.ToArray());
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        NursingRecordPrintEntity entity = new NursingRecordPrintEntity();
                        entity.PrintID = Convert.ToInt32(row["DYPC00"]);
                        entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                        entity.PrintDate = Convert.ToString(row["DYRQ00"]);
                        entity.PrintTime = Convert.ToString(row["DYSJ00"]);
                        entity.PrintPersonId = Convert.ToInt32(row["DYR000"]);
                        entity.StartRow = Convert.ToInt32(row["QSHS00"]);
                        entity.EndRow = Convert.ToInt32(row["JZHS00"]);
                        // If Convert fails on DYYS00, for example on DBNull, the page count falls
                        // back to 1; ZZDYHS falls back to 0 in the same way.
                        try
                        {
                            entity.PageCount = Convert.ToInt32(row["DYYS00"]);
                        }
                        catch
                        {
                            entity.PageCount = 1;
                        }
                        try
                        {
                            entity.RowCount = Convert.ToInt32(row["ZZDYHS"]);
                        }
                        catch
                        {
                            entity.RowCount = 0;
                        }
                        entity.IsValid = Convert.ToString(row["SFYX00"]);
                        entity.NursingType = Convert.ToString(row["HLDLB0"]);
                        // A DBNull cancel column converts to an empty string, so for runs that
                        // were never cancelled the cancel fields of the entity keep their
                        // defaults.
                        if (row["CXR000"] != null && Convert.ToString(row["CXR000"]) != "")
                        {
                            entity.CanclePersonId = Convert.ToInt32(row["CXR000"]);
                        }
                        if (row["CXRQ00"] != null && Convert.ToString(row["CXRQ00"]) != "")
                        {
                            entity.CancleDate = Convert.ToString(row["CXRQ00"]);
                        }
                        if (row["CXSJ00"] != null && Convert.ToString(row["CXSJ00"]) != "")
                        {
                            entity.CancleTime = Convert.ToString(row["CXSJ00"]);
                        }
                        printList.Add(entity);
                    }
                }
                return printList;
            }
            catch (Exception error)
            {
                // Callers receive a plain Exception whose message carries the cause's message
                // text.
                throw new Exception("获取打印记录失败！" + error.Message);
            }
        }

        /// <summary>
        /// 新增护理打印记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Add(NursingRecordPrintEntity entity)
        {
            int printID = 0;
            StringBuilder sb = new StringBuilder();
            try
            {
                // The ID is taken from the sequence before the insert, so a failed insert still
                // uses up that number.
                printID = CommonHandler.NextSequenceNumber("SEQ_BQ_HLDYJL_DYPC00");
                // The two inserts differ only in YEXM00: a blank child name leaves the column out
                // of the insert.
                if(entity.ChildName!=null&&entity.ChildName.Trim()!="")
                {
                   sb.Append("insert into BQ_HLDYJL(DYPC00,ZYID00,DYRQ00,DYSJ00,DYR000,QSHS00,JZHS00,DYYS00,ZZDYHS,SFYX00,HLDLB0,YEXM00)");
                    sb.Append(" values(:DYPC00,:ZYID00,:DYRQ00,:DYSJ00,:DYR000,:QSHS00,:JZHS00,:DYYS00,:ZZDYHS,:SFYX00,:HLDLB0,:YEXM00)");
                    OracleParameter[] parameters ={new OracleParameter(":DYPC00",printID),
                                               new OracleParameter(":ZYID00",entity.InHospitalId),
                                               new OracleParameter(":DYRQ00",entity.PrintDate),
                                               new OracleParameter(":DYSJ00",entity.PrintTime),
                                               new OracleParameter(":DYR000",entity.PrintPersonId),
                                               new OracleParameter(":QSHS00",entity.StartRow),
                                               new OracleParameter(":JZHS00",entity.EndRow),
                                               new OracleParameter(":DYYS00",entity.PageCount),
                                               new OracleParameter(":ZZDYHS",entity.RowCount),
                                               new OracleParameter(":SFYX00",entity.IsValid),
                                               new OracleParameter(":HLDLB0",entity.NursingType),
                                               new OracleParameter(":YEXM00",entity.ChildName)};
                    OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parameters);
                }
                else
                {
                sb.Append("insert into BQ_HLDYJL(DYPC00,ZYID00,DYRQ00,DYSJ00,DYR000,QSHS00,JZHS00,DYYS00,ZZDYHS,SFYX00,HLDLB0)");
                sb.Append(" values(:DYPC00,:ZYID00,:DYRQ00,:DYSJ00,:DYR000,:QSHS00,:JZHS00,:DYYS00,:ZZDYHS,:SFYX00,:HLDLB0)");
                OracleParameter[] parameters ={new OracleParameter(":DYPC00",printID),
                                               new OracleParameter(":ZYID00",entity.InHospitalId),
                                               new OracleParameter(":DYRQ00",entity.PrintDate),
                                               new OracleParameter(":DYSJ00",entity.PrintTime),
                                               new OracleParameter(":DYR000",entity.PrintPersonId),
                                               new OracleParameter(":QSHS00",entity.StartRow),
                                               new OracleParameter(":JZHS00",entity.EndRow),
                                               new OracleParameter(":DYYS00",entity.PageCount),
                                               new OracleParameter(":ZZDYHS",entity.RowCount),
                                               new OracleParameter(":SFYX00",entity.IsValid),
                                               new OracleParameter(":HLDLB0",entity.NursingType)};
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parameters);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so no ID is returned on failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // Returns the DYPC00 value written to the new row.
            return printID;
        }
        
        /// <summary>
        /// 作废最后一条打印记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CancleLastPrintRecord(NursingRecordPrintEntity entity)
        {
            try
            {
                string sql = "";
                List<OracleParameter> parameters = new List<OracleParameter>();
                // Without a child name only runs with no child (YEXM00 null) are considered.
                if(  entity.ChildName!=null && entity.ChildName.Trim()!="")
                    sql = "select MAX(DYPC00) from BQ_HLDYJL where SFYX00='1' AND ZYID00=:ZYID00 and HLDLB0=:HLDLB0 and YEXM00=:YEXM00";
                else
                    sql = "select MAX(DYPC00) from BQ_HLDYJL where SFYX00='1' AND ZYID00=:ZYID00 and HLDLB0=:HLDLB0 and YEXM00 is null";
                parameters.Add(new OracleParameter(":ZYID00", entity.InHospitalId));
                parameters.Add(new OracleParameter(":HLDLB0", entity.NursingType));
                if(  entity.ChildName!=null && entity.ChildName.Trim()!="")
                    parameters.Add(new OracleParameter(":YEXM00", entity.ChildName.Trim()));
                // MAX over no matching rows still returns one row holding null. Its text is then
                // empty, int.Parse throws, and the method returns false without updating anything.
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, parameters.ToArray()).Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    entity.PrintID =int.Parse( dt.Rows[0][0].ToString());
                }
                //作废
                sql = "update BQ_HLDYJL set SFYX00='0',CXR000=:CXR000,CXRQ00=:CXRQ00,CXSJ00=:CXSJ00 WHERE DYPC00=:DYPC00";
                parameters.Clear();
                parameters.Add(new OracleParameter(":CXR000", entity.CanclePersonId));
                parameters.Add(new OracleParameter(":CXRQ00", entity.CancleDate));
                parameters.Add(new OracleParameter(":CXSJ00", entity.CancleTime));
                parameters.Add(new OracleParameter(":DYPC00", entity.PrintID));
                int count = OracleDataAccess.ExecuteNoneQuery(sql, parameters.ToArray());
                // True only when the update changed at least one row.
                if (count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// 作废当前护理类别的所有打印记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CancleAllPrintRecord(NursingRecordPrintEntity entity)
        {
            string sql = "";
            List<OracleParameter> parameters = new List<OracleParameter>();
            try
            {
                // There is no SFYX00 condition, so every run for the inpatient, nursing type and
                // child scope is marked, and runs already cancelled get their cancel fields
                // overwritten.
                sql = "update BQ_HLDYJL set SFYX00='0',CXR000=:CXR000,CXRQ00=:CXRQ00,CXSJ00=:CXSJ00 where ZYID00=:ZYID00 and HLDLB0=:HLDLB0 ";
                parameters.Clear();
                parameters.Add(new OracleParameter(":CXR000", entity.CanclePersonId));
                parameters.Add(new OracleParameter(":CXRQ00", entity.CancleDate));
                parameters.Add(new OracleParameter(":CXSJ00", entity.CancleTime));
                parameters.Add(new OracleParameter(":ZYID00", entity.InHospitalId));
                parameters.Add(new OracleParameter(":HLDLB0", entity.NursingType));
                // A blank child name is treated as no child, as in the other methods.
                if (entity.ChildName != null && entity.ChildName.Trim() != "")
                {
                    sql+=" and YEXM00=:YEXM00";
                    parameters.Add(new OracleParameter(":YEXM00", entity.ChildName));
                }
                else
                    sql+=" and YEXM00 is null";
                int count = OracleDataAccess.ExecuteNoneQuery(sql, parameters.ToArray());
                // Returns false both when nothing matched and when any error occurs.
                if (count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// 获取用户名称
        /// </summary>
        /// <returns></returns>
        public Hashtable GetUserTitle(int inpatientID,string hldlb0)
        {

            try
            {
                // Joins the patient's entries to BQ_TZLB00 for the nursing type and keeps only
                // non-null bz0000. Distinct removes repeated id/text pairs, but one tzlbid can
                // still come back with several texts.
                string sql = "select distinct BQ_BRTZXX.tzlbid ,bz0000 from BQ_BRTZXX left join BQ_TZLB00 on BQ_TZLB00.TZLBID=BQ_BRTZXX.TZLBID WHERE HLDLB0=:HLDLB0 and bz0000 is not null";
                // inpatientID is an int, so it is appended to the SQL as text instead of being
                // bound.
                sql += " and ZYID00 = " + inpatientID;
                // A null hldlb0 binds DBNull, so HLDLB0=:HLDLB0 matches no rows and only the fixed
                // ids below end up in the table.
                OracleParameter[] parameters = { new OracleParameter(":HLDLB0", (object)hldlb0 ?? DBNull.Value) };
                DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sql, parameters).Tables[0];
                string tzlbid;
                string bz000;
                Hashtable columnValue = new Hashtable();
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];
                        tzlbid = Convert.ToString(row["tzlbid"]);
                        bz000 = Convert.ToString(row["bz0000"]);
                        // Keys are 'clm' plus the tzlbid. Once a key exists, later rows with that
                        // id are skipped.
                        if (columnValue.Contains("clm" + tzlbid))
                        { 
                            //do nothing 
                        }
                        else
                        {
                            // For a new tzlbid the scan runs to the end and keeps the bz0000 of
                            // its last row in returned order. For example, rows (5,'A') and
                            // (5,'B') give clm5 = 'B'.
                            for (int j = i + 1; j < dt.Rows.Count; j++)
                            {
                                DataRow _row = dt.Rows[j];
                                if (!(tzlbid == Convert.ToString(_row["tzlbid"]))) continue;
                                    
                                bz000 = Convert.ToString(_row["bz0000"]);
                            }
                            // No entry is added when the id or the chosen text is empty.
                            if (tzlbid != "" && bz000 != "")
                            {
                                columnValue.Add("clm" + tzlbid, bz000);
                            } 
                        }
                    }
                }
                // Each tzlbid in this list gets an empty-string entry when the query gave none, so
                // these keys are always present in the returned table.
                string hardCode = "2010,2015,2016,2017,2430,4019,4020,4022,4023,4024,4029,4030,4031,1324,1326,5016,5027,5028,5029,5030,5031";
                string[] tzArray = hardCode.Split(',');
                foreach(string s in tzArray)
                    if(!columnValue.ContainsKey("clm"+s)) columnValue.Add("clm"+s,"");
                return columnValue;
            }
            catch { return null; };
        }
        /// <summary>
        /// 根据tzlbid获取部分护理单
        /// </summary>
        /// <param name="tzlbid"></param>
        /// <returns></returns>
        public DataTable GetBrhlbtByTzlbid(string zyid00,string tzlbids, string hldlb0)
        {
            try
            {
                List<OracleParameter> parameters = new List<OracleParameter>();
                // A scalar subquery adds TZLBMC, the bq_tzlb00 name for each row's tzlbid.
                string sql = " select a.*,(select tzlbmc from bq_tzlb00 where tzlbid=a.tzlbid)TZLBMC" +
                    " From BQ_BRHLBT a where zyid00=:ZYID00";
                parameters.Add(new OracleParameter(":ZYID00", (object)zyid00 ?? DBNull.Value));
                // tzlbids is a comma list whose items may carry spaces and single quotes. Each
                // item is trimmed and bound as :TZLBID0, :TZLBID1 and so on; for example, "'3',
                // '8'" becomes in(:TZLBID0,:TZLBID1) bound to 3 and 8.
                if (!string.IsNullOrEmpty(tzlbids))
                {
                    string[] ids = tzlbids.Split(',');
                    string[] names = new string[ids.Length];
                    for (int i = 0; i < ids.Length; i++)
                    {
                        names[i] = ":TZLBID" + i;
                        parameters.Add(new OracleParameter(names[i], ids[i].Trim().Trim('\'')));
                    }
                    sql += " and tzlbid in(" + string.Join(",", names) + ")";
                }
                if (!string.IsNullOrEmpty(hldlb0))
                {
                    // A nursing type also limits the rows to ids listed under that type in
                    // bq_tzlb00, combined with the id filter by and.
                    sql += " and tzlbid in(select tzlbid from bq_tzlb00 where hldlb0=:HLDLB0)";
                    parameters.Add(new OracleParameter(":HLDLB0", hldlb0));
                }
                // Only the first result table is returned, and errors are logged and rethrown.
                DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sql, parameters.ToArray()).Tables[0];
                return dt;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

    }
}
