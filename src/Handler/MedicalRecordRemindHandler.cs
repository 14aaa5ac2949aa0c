/*
 * Manages the ZS_BLJK00 table of medical-record time-limit monitors. Each row ties an inpatient
 * (ZYID00) and a record item to a start moment (SJJSRQ plus SJJSSJ), a limit in hours (SJ0000) and
 * two warning thresholds (YBTXSJ, YZTXSJ). Query methods build a SELECT and pass it to one of
 * three private row mappers, which compute minutes left before the deadline, a display string and
 * a RemindLevel, then sort the rows. Event methods insert monitors through MR_RemindWrite or
 * MR_RemindAuditing, and the feedback methods close them when a record is written or audited,
 * storing CGSJBZ from TimeLimitFlag. DailyRemind_InPatient and DailyRemind_OutHospital check for
 * an existing row whose JKZT00 is not '2' before inserting, while the delete, reset and Retest
 * methods move JKZT00 among '0', '1' and '2'.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;

using Medical.Common.Data;
using Medical.Common.Util;

using Medical.Entity.Common;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病历监控管理类
    /// </summary>
    public class MedicalRecordRemindHandler
    {

        #region 内部方法
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value spliced between quotes stays one SQL string
            // literal; for example a'b becomes a''b. Null comes back as null, and
            // StringBuilder.Append adds nothing for it, so the quoted literal is then empty.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 只保留逗号分隔的数字ID
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Rebuilds the list from the parts that int.TryParse accepts, so only plain integers
            // reach the IN clause of GetRemindListByPatient(string, ...). TryParse allows
            // surrounding spaces, so "12, 7,x,9" gives "12,7,9". A null input, or one with no
            // valid part, gives an empty string.
            StringBuilder result = new StringBuilder();
            if (ids != null)
            {
                foreach (string part in ids.Split(','))
                {
                    int id;
                    if (int.TryParse(part, out id))
                    {
                        // Commas go only between accepted numbers, so rejected parts leave no
                        // empty slots such as ",," in the output.
                        if (result.Length > 0) result.Append(",");
                        result.Append(id);
                    }
                }
            }
            return result.ToString();
        }
        /// <summary>
        /// 根据查询语句取得监控列表
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="remindLevel">监控级别筛选 0-无 1-超时 3-三级预警 5-二级预警 7-一级预警</param>
        /// <returns></returns>
        private List<MedicalRecordRemindEntity> GetRemindListByExecSql(string sql, int remindLevel)
        {
            // Maps every row of the caller's query to an entity and keeps the rows that match
            // remindLevel. For each kept row it looks up the duty doctor names, then returns the
            // list sorted. The query must return every column read below, and WSID00, ZRKSBH and
            // ZRYSZB must be non-null numbers, because Convert.ToInt32 throws on DBNull. CGSJBZ is
            // optional.
            List<MedicalRecordRemindEntity> remindList = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;
            int remindTime = 0;
            // One timestamp is read before the loop, so every open monitor in the batch is
            // measured against the same moment.
            DateTime nowDate = SystemUtil.Now;

            // Only the first table of the returned DataSet is read; an empty result skips straight
            // to the sort and returns an empty list.
            ds = OracleDataAccess.ExecuteDataSet(sql);
            DataRowCollection drc = ds.Tables[0].Rows;
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalRecordRemindEntity remindDto = new MedicalRecordRemindEntity();
                    // The bare column names work because Oracle labels a qualified column such as
                    // ZS_BLJK00.ZYID00 by its own name in the result.
                    remindDto.Id = Convert.ToInt32(dr["JKID00"]);
                    remindDto.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    remindDto.Name = Convert.ToString(dr["JKMC00"]).Trim();
                    remindDto.DrivenEvent = Convert.ToString(dr["YLSJ00"]).Trim();
                    remindDto.StartDate = Convert.ToString(dr["SJJSRQ"]).Trim();
                    remindDto.StartTime = Convert.ToString(dr["SJJSSJ"]).Trim();
                    remindDto.TimeLimit = Convert.ToInt32(dr["SJ0000"]);
                    remindDto.TimeLimit1 = Convert.ToInt32(dr["YBTXSJ"]);
                    remindDto.TimeLimit2 = Convert.ToInt32(dr["YZTXSJ"]);
                    remindDto.DoctorLevel = Convert.ToInt32(dr["ZDYSDJ"]);
                    remindDto.DoctorLevel2 = Convert.ToInt32(dr["ZGYSDJ"]);
                    remindDto.ItemCode = Convert.ToString(dr["BLXMBH"]);
                    remindDto.EntryId = Convert.ToInt32(dr["WSID00"]);//撰写记录的ID 

                    remindDto.MonitorType = Convert.ToString(dr["JKLX00"]).Trim();
                    remindDto.InpatientName = Convert.ToString(dr["XM0000"]).Trim();
                    // In this mapper DeptId and DoctorGroupId hold the monitor's responsible
                    // department and group (ZRKSBH, ZRYSZB). The other two mappers put ZRKSBH into
                    // DutyDeptId and fill DeptId from a patient department column, so the meaning
                    // of these properties depends on which mapper built the entity.
                    remindDto.DeptId = Convert.ToInt32(dr["ZRKSBH"]);
                    //病人当前科室不作为条件查询
                    remindDto.DeptName = Convert.ToString(dr["ZRKSMC"]);
                    remindDto.DoctorGroupId = Convert.ToInt32(dr["ZRYSZB"]);
                    remindDto.DoctorGroupName = Convert.ToString(dr["ZRYSZM"]);
                    remindDto.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    remindDto.FinishState = Convert.ToString(dr["JKZT00"]).Trim();
                    remindDto.EndDate = Convert.ToString(dr["WCRQ00"]).Trim();
                    remindDto.EndTime = Convert.ToString(dr["WCSJ00"]).Trim();
                    // BeyondState is filled only when the result has a CGSJBZ column; otherwise it
                    // keeps whatever the new entity starts with.
                    if (ds.Tables[0].Columns.Contains("CGSJBZ")) remindDto.BeyondState = Convert.ToString(dr["CGSJBZ"]).Trim();

                    // For an open monitor (state "0") the remaining minutes are measured from now
                    // to the deadline, which is start plus TimeLimit hours. For a finished monitor
                    // (state "1") they are measured from the completion moment. A negative result,
                    // which the code reads as overdue, therefore records lateness at completion
                    // rather than lateness now.
                    if (remindDto.FinishState == "0") //未完成的不会出现写时间过长的
                    {
                        remindTime = CommonHandler.GetCompareMinutes(nowDate, CommonHandler.GetDateTime(remindDto.StartDate, remindDto.StartTime).AddHours(remindDto.TimeLimit));
                    }
                    else if (remindDto.FinishState == "1")
                    {
                        remindTime = CommonHandler.GetCompareMinutes(
                            CommonHandler.GetDateTime(remindDto.EndDate, remindDto.EndTime), 
                            CommonHandler.GetDateTime(remindDto.StartDate, remindDto.StartTime).AddHours(remindDto.TimeLimit)
                            );
                    }

                    // RemainTime keeps the signed minutes; both the level test and the final sort
                    // depend on that sign.
                    remindDto.RemainTime = remindTime;
                    if (remindTime < 0)
                    {
                        remindDto.RemainTimeStr += "超时：";
                    }
                    else
                    {
                        remindDto.RemainTimeStr += "剩余：";
                    }
                    // Integer division and remainder truncate toward zero, so an overdue value
                    // gives negative parts. For -1505 minutes: -1505 / 1440 = -1 day, -1505 % 1440
                    // = -65, -65 / 60 = -1 hour and -65 % 60 = -5 minutes. That reads
                    // 超时：-1天-1小时-5分 until the next line strips the minus signs to give 超时：1天1小时5分.
                    remindDto.RemainTimeStr += Convert.ToString(remindTime / 1440) + "天" + Convert.ToString((remindTime % 1440 / 60)) + "小时" + Convert.ToString((remindTime % 1440 % 60)) + "分";
                    remindDto.RemainTimeStr = remindDto.RemainTimeStr.Replace("-", "");

                    // Level 1 marks an overdue monitor. Otherwise the minutes are rounded up to
                    // whole hours by (m + 59) / 60 and compared first with TimeLimit2 (YZTXSJ),
                    // then with TimeLimit1 (YBTXSJ). With 61 minutes left the rounded value is 2,
                    // so TimeLimit2 = 2 gives level 3, and TimeLimit2 = 1 with TimeLimit1 = 4
                    // gives level 5. A value above both thresholds gives level 7. Exactly 0
                    // minutes rounds to 0 and gives level 3 whenever TimeLimit2 is not negative.
                    if (remindTime < 0)
                    {
                        remindDto.RemindLevel = 1;
                    }
                    else if (((remindTime + 59) / 60) <= remindDto.TimeLimit2)
                    {
                        remindDto.RemindLevel = 3;
                    }
                    else if (((remindTime + 59) / 60) <= remindDto.TimeLimit1)
                    {
                        remindDto.RemindLevel = 5;
                    }
                    else
                    {
                        remindDto.RemindLevel = 7;
                    }
                    
                    

                    // The filter runs after the level is known. remindLevel 0 keeps every row, and
                    // any other value keeps only rows with exactly that level, so a value such as
                    // 2 keeps nothing.
                    if (remindDto.RemindLevel == remindLevel || remindLevel == 0)
                    {
                        string zrys = "";
                        // The doctor-name query is built only for kept rows, so filtered-out
                        // monitors cost no extra database call.
                        sb = new StringBuilder("");
                        // Fetches the names of the monitor's doctor group members whose rank
                        // YSDJ00 lies between DoctorLevel and DoctorLevel2 inclusive, joining
                        // ZS_YSZMX0 with BM_YSLB00 on YSLB00. One query runs per kept row.
                        sb.Append("select YSXM00 from ZS_YSZMX0,BM_YSLB00 where YSZID0=").Append(remindDto.DoctorGroupId).Append(" and ZS_YSZMX0.YSLB00=BM_YSLB00.YSLB00");
                        sb.Append(" and YSDJ00>=").Append(remindDto.DoctorLevel).Append(" and YSDJ00<=").Append(remindDto.DoctorLevel2);
                        ds1 = OracleDataAccess.ExecuteDataSet(sb.ToString());
                        DataRowCollection drc1 = ds1.Tables[0].Rows;
                        if (drc1.Count > 0)
                        {
                            for (int i = 0; i < drc1.Count; i++)
                            {
                                // The names are joined with semicolons and no trailing separator.
                                // No matching doctor leaves an empty string, not null.
                                if (i == 0)
                                {
                                    zrys = Convert.ToString(drc1[i]["YSXM00"]);
                                } 
                                else
                                {
                                    zrys = zrys + ";" + Convert.ToString(drc1[i]["YSXM00"]);
                                }
                            }
                        }
                        remindDto.DutyDoctorName = zrys;
                        remindList.Add(remindDto);
                    }
                }
            }

            //按照报警级别进行排序
            if (remindList.Count > 0)
            {
                // An exchange sort: after pass i the smallest remaining element sits at position
                // i. Rows are ordered by RemindLevel ascending and, within a level, by RemainTime
                // ascending, so overdue items come first with the most overdue at the top. Equal
                // items may swap relative order, and the cost grows with the square of the list
                // length.
                MedicalRecordRemindEntity tmp = null;
                for (int i = 0; i < remindList.Count; ++i)
                {
                    for (int j = i + 1; j < remindList.Count; ++j)
                    {
                        MedicalRecordRemindEntity pa = remindList[i];
                        MedicalRecordRemindEntity pb = remindList[j];
                        if (pb.RemindLevel < pa.RemindLevel || (pb.RemindLevel == pa.RemindLevel && pb.RemainTime < pa.RemainTime))
                        {
                            tmp = pb;
                            remindList[j] = pa;
                            remindList[i] = tmp;
                        }
                    }
                }
            }
            return remindList;
        }
        /// <summary>
        /// Maps rows like GetRemindListByExecSql, but applies no level filter and runs no per-row
        /// doctor query. Optional columns are tested with Columns.Contains, so queries of different
        /// shapes can share this mapper. Besides the core columns, the query must supply WSID00,
        /// which may be null. When both WSMC00 and WSZT00 are present, it must also return CJRQ00,
        /// CJSJ00, TJRQ00 and TJSJ00. The result is sorted the same way as in the first mapper.
        /// </summary>
        private List<MedicalRecordRemindEntity> GetRemindListByExecSql2(string sql)
        {
            List<MedicalRecordRemindEntity> remindList = new List<MedicalRecordRemindEntity>();
            DataSet ds = null;
            int remindTime = 0;
            DateTime nowDate = SystemUtil.Now;
            string entryInfo = "";


            ds = OracleDataAccess.ExecuteDataSet(sql);
            DataRowCollection drc = ds.Tables[0].Rows;

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalRecordRemindEntity remindDto = new MedicalRecordRemindEntity();
                    remindDto.Id = Convert.ToInt32(dr["JKID00"]);
                    remindDto.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    remindDto.Name = Convert.ToString(dr["JKMC00"]).Trim();
                    remindDto.DrivenEvent = Convert.ToString(dr["YLSJ00"]).Trim();
                    remindDto.StartDate = Convert.ToString(dr["SJJSRQ"]).Trim();
                    remindDto.StartTime = Convert.ToString(dr["SJJSSJ"]).Trim();
                    remindDto.TimeLimit = Convert.ToInt32(dr["SJ0000"]);
                    remindDto.TimeLimit1 = Convert.ToInt32(dr["YBTXSJ"]);
                    remindDto.TimeLimit2 = Convert.ToInt32(dr["YZTXSJ"]);
                    remindDto.DoctorLevel = Convert.ToInt32(dr["ZDYSDJ"]);
                    remindDto.DoctorLevel2 = Convert.ToInt32(dr["ZGYSDJ"]);
                    remindDto.ItemCode = Convert.ToString(dr["BLXMBH"]);
                    // A null WSID00, which the left join on ZS_BLWS00 in the department and group
                    // queries produces, leaves EntryId unset. The tip block below uses EntryId !=
                    // 0 as its test for a linked record.
                    if (dr["WSID00"] != DBNull.Value) remindDto.EntryId = Convert.ToInt32(dr["WSID00"]);//撰写记录的ID 

                    remindDto.MonitorType = Convert.ToString(dr["JKLX00"]).Trim();
                    remindDto.InpatientName = Convert.ToString(dr["XM0000"]).Trim();
                    remindDto.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    remindDto.FinishState = Convert.ToString(dr["JKZT00"]).Trim();
                    remindDto.EndDate = Convert.ToString(dr["WCRQ00"]).Trim();
                    remindDto.EndTime = Convert.ToString(dr["WCSJ00"]).Trim();
                    // MRN000 is read here and read again further down; both reads give the same
                    // value.
                    if (ds.Tables[0].Columns.Contains("MRN000")) remindDto.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    if (ds.Tables[0].Columns.Contains("RYRQ00")) remindDto.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    if (ds.Tables[0].Columns.Contains("RYSJ00")) remindDto.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    if (ds.Tables[0].Columns.Contains("BMMC00")) remindDto.DeptName = Convert.ToString(dr["BMMC00"]).Trim();
                    if (ds.Tables[0].Columns.Contains("YSZMC0")) remindDto.DoctorGroupName = Convert.ToString(dr["YSZMC0"]).Trim();

                    if (remindDto.FinishState =="0") //未完成的不会出现写时间过长的
                    {
                        remindTime = CommonHandler.GetCompareMinutes(nowDate, CommonHandler.GetDateTime(remindDto.StartDate, remindDto.StartTime).AddHours(remindDto.TimeLimit));
                    }
                    else if (remindDto.FinishState == "1")
                    {
                        remindTime = CommonHandler.GetCompareMinutes(
                            CommonHandler.GetDateTime(remindDto.EndDate, remindDto.EndTime),
                            CommonHandler.GetDateTime(remindDto.StartDate, remindDto.StartTime).AddHours(remindDto.TimeLimit)
                            );
                    }

                    remindDto.RemainTime = remindTime;
                    if (remindTime < 0)
                    {
                        remindDto.RemainTimeStr += "超时：";
                    }
                    else
                    {
                        remindDto.RemainTimeStr += "剩余：";
                    }
                    
                    // Same truncating arithmetic as the first mapper, with zero units kept. For
                    // example, 90 remaining minutes reads 剩余：0天1小时30分, whereas
                    // GetRemindListByExecSql3 would show 剩余：1小时30分.
                    remindDto.RemainTimeStr += Convert.ToString(remindTime / 1440) + "天" + Convert.ToString((remindTime % 1440 / 60)) + "小时" + Convert.ToString((remindTime % 1440 % 60)) + "分";
                    remindDto.RemainTimeStr = remindDto.RemainTimeStr.Replace("-", "");

                    if (remindTime < 0)
                    {
                        remindDto.RemindLevel = 1;
                    }
                    else if (((remindTime + 59) / 60) <= remindDto.TimeLimit2)
                    {
                        remindDto.RemindLevel = 3;
                    }
                    else if (((remindTime + 59) / 60) <= remindDto.TimeLimit1)
                    {
                        remindDto.RemindLevel = 5;
                    }
                    else
                    {
                        remindDto.RemindLevel = 7;
                    }
                    // Here DeptId and DoctorGroupId hold the patient's current department and
                    // group (DQKSBH, YSZBH0), and the monitor's responsible department and group
                    // go to the Duty* properties. A query without these columns leaves them unset.
                    if (ds.Tables[0].Columns.Contains("DQKSBH")) remindDto.DeptId = Convert.ToInt32(dr["DQKSBH"]);
                    if (ds.Tables[0].Columns.Contains("YSZBH0")) remindDto.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    if (ds.Tables[0].Columns.Contains("ZRKSBH")) remindDto.DutyDeptId = Convert.ToInt32(dr["ZRKSBH"]);
                    if (ds.Tables[0].Columns.Contains("ZRKSMC")) remindDto.DutyDeptName = Convert.ToString(dr["ZRKSMC"]);
                    if (ds.Tables[0].Columns.Contains("ZRYSZB")) remindDto.DutyDoctorGroupId = Convert.ToInt32(dr["ZRYSZB"]);
                    if (ds.Tables[0].Columns.Contains("ZRYSZM")) remindDto.DutyDoctorGroupName = Convert.ToString(dr["ZRYSZM"]);
                    if (ds.Tables[0].Columns.Contains("MRN000")) remindDto.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    if (ds.Tables[0].Columns.Contains("CGSJBZ")) remindDto.BeyondState = Convert.ToString(dr["CGSJBZ"]).Trim();

                    entryInfo = "";
                    // The tip is built only when the query selects the record columns, the monitor
                    // is linked (EntryId non-zero), the left-joined record exists (WSMC00 not
                    // null) and its WSZT00 is not "3". entryInfo is reset for each row, so one
                    // row's text cannot carry into the next.
                    if (ds.Tables[0].Columns.Contains("WSMC00") && ds.Tables[0].Columns.Contains("WSZT00"))
                    {
                        
                        if (remindDto.EntryId != 0 && dr["WSMC00"] != DBNull.Value && Convert.ToString(dr["WSZT00"]) != "3")
                        {                            
                            remindDto.EntryName = Convert.ToString(dr["WSMC00"]);
                            remindDto.EntryCreateDate = Convert.ToString(dr["CJRQ00"]);
                            remindDto.EntryCreateTime = Convert.ToString(dr["CJSJ00"]);
                            remindDto.EntrySubmitDate = Convert.ToString(dr["TJRQ00"]);
                            remindDto.EntrySubmitTime = Convert.ToString(dr["TJSJ00"]);
                            entryInfo = "[" + remindDto.EntryName + "]创建日期：" + remindDto.EntryCreateDate + " " + remindDto.EntryCreateTime + "，";
                            // An empty submit date, or the fixed literal compared here, is
                            // reported as 未提交！. Any other value is shown together with the submit
                            // time.
                            if (remindDto.EntrySubmitDate == null || remindDto.EntrySubmitDate == "" || remindDto.EntrySubmitDate == "20991231") entryInfo += "未提交！";
                            else
                            {
                                entryInfo += "提交时间：" + remindDto.EntrySubmitDate + " " + remindDto.EntrySubmitTime + "。";
                            }
                            // Tip is assigned only inside this block, so rows that fail the
                            // conditions keep the entity's initial Tip.
                            remindDto.Tip = entryInfo;
                        }
                    }                  


                    remindList.Add(remindDto);
                }
            }

            //按照报警级别进行排序
            if (remindList.Count > 0)
            {
                MedicalRecordRemindEntity tmp = null;
                for (int i = 0; i < remindList.Count; ++i)
                {
                    for (int j = i + 1; j < remindList.Count; ++j)
                    {
                        MedicalRecordRemindEntity pa = remindList[i];
                        MedicalRecordRemindEntity pb = remindList[j];
                        if (pb.RemindLevel < pa.RemindLevel || (pb.RemindLevel == pa.RemindLevel && pb.RemainTime < pa.RemainTime))
                        {
                            tmp = pb;
                            remindList[j] = pa;
                            remindList[i] = tmp;
                        }
                    }
                }
            }
            return remindList;
        }
        /// <summary>
        /// The third mapper, used by the quality-control query and the multi-patient query. Without
        /// any Columns.Contains check it requires ZYH000, WSMC00, WSZT00 and the record date
        /// columns. It adds discharge, description and doctor-name fields, and it formats the
        /// remaining time without leading zero units. No level filter or doctor lookup is applied,
        /// and the sort matches the other mappers.
        /// </summary>
        private List<MedicalRecordRemindEntity> GetRemindListByExecSql3(string sql)
        {
            bool isShowCX = false;
            // The flag becomes true only when the system parameter exists and its trimmed value
            // equals y in any letter case.
            if (SystemUtil.SystemParameters.ContainsKey("ZS_BLBCHSFZJXCJK"))
            {
                if (SystemUtil.SystemParameters["ZS_BLBCHSFZJXCJK"].Trim().ToLower() == "y")
                {
                    isShowCX = true;
                }
            }

            List<MedicalRecordRemindEntity> remindList = new List<MedicalRecordRemindEntity>();
            DataSet ds = null;
            int remindTime = 0;
            DateTime nowDate = SystemUtil.Now;
            string entryInfo = "";


            ds = OracleDataAccess.ExecuteDataSet(sql);
            DataRowCollection drc = ds.Tables[0].Rows;

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MedicalRecordRemindEntity remindDto = new MedicalRecordRemindEntity();
                    // Unlike the other mappers, this one also reads the admission number ZYH000,
                    // so every query passed here must select it.
                    remindDto.Id = Convert.ToInt32(dr["JKID00"]);
                    remindDto.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    remindDto.InHospitalNumber = Convert.ToString(dr["ZYH000"]);
                    remindDto.Name = Convert.ToString(dr["JKMC00"]).Trim();
                    remindDto.DrivenEvent = Convert.ToString(dr["YLSJ00"]).Trim();
                    remindDto.StartDate = Convert.ToString(dr["SJJSRQ"]).Trim();
                    remindDto.StartTime = Convert.ToString(dr["SJJSSJ"]).Trim();
                    // A start date holding the text 00:00:00 is replaced by an empty string before
                    // the start moment is built from it.
                    if (remindDto.StartDate == "00:00:00") remindDto.StartDate = "";
                    remindDto.TimeLimit = Convert.ToInt32(dr["SJ0000"]);
                    remindDto.TimeLimit1 = Convert.ToInt32(dr["YBTXSJ"]);
                    remindDto.TimeLimit2 = Convert.ToInt32(dr["YZTXSJ"]);
                    remindDto.DoctorLevel = Convert.ToInt32(dr["ZDYSDJ"]);
                    remindDto.DoctorLevel2 = Convert.ToInt32(dr["ZGYSDJ"]);
                    remindDto.ItemCode = Convert.ToString(dr["BLXMBH"]);
                    if (dr["WSID00"] != DBNull.Value) remindDto.EntryId = Convert.ToInt32(dr["WSID00"]);//撰写记录的ID 

                    remindDto.MonitorType = Convert.ToString(dr["JKLX00"]).Trim();
                    remindDto.InpatientName = Convert.ToString(dr["XM0000"]).Trim();
                    remindDto.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();
                    remindDto.FinishState = Convert.ToString(dr["JKZT00"]).Trim();
                    remindDto.EndDate = Convert.ToString(dr["WCRQ00"]).Trim();
                    remindDto.EndTime = Convert.ToString(dr["WCSJ00"]).Trim();
                    // The start and the deadline are computed once per row and reused by both the
                    // open branch and the finished branch below.
                    DateTime dtStart = CommonHandler.GetDateTime(remindDto.StartDate, remindDto.StartTime);
                    DateTime dtTimeLimit = dtStart.AddHours(remindDto.TimeLimit);

                    if (remindDto.FinishState =="0") //未完成的不会出现写时间过长的
                    {
                        // An open monitor is measured against the single nowDate taken before the
                        // loop.
                        remindTime = CommonHandler.GetCompareMinutes(nowDate, dtTimeLimit);
                    }
                    else if (remindDto.FinishState == "1")
                    {
                        remindTime = CommonHandler.GetCompareMinutes(
                            CommonHandler.GetDateTime(remindDto.EndDate, remindDto.EndTime),
                            dtTimeLimit
                            );
                    }

                    remindDto.RemainTime = remindTime;
                    if (remindTime < 0)
                    {
                        remindDto.RemainTimeStr += "超时：";
                    }
                    else
                    {
                        remindDto.RemainTimeStr += "剩余：";
                    }

                    // Absolute values remove the sign before formatting, and zero leading units
                    // are left out. So 75 overdue minutes give 超时：1小时15分, 20 give 超时：20分, and 1505
                    // give 1天1小时5分 after the prefix.
                    if (Math.Abs(remindTime) / 1440 != 0)
                    {
                        remindDto.RemainTimeStr += Convert.ToString(Math.Abs(remindTime) / 1440) + "天"
                                        + Convert.ToString((Math.Abs(remindTime) % 1440 / 60)) + "小时"
                                        + Convert.ToString((Math.Abs(remindTime) % 1440 % 60)) + "分";
                    }
                    else if ((Math.Abs(remindTime) % 1440 / 60) != 0)
                    {
                        remindDto.RemainTimeStr += Convert.ToString((Math.Abs(remindTime) % 1440 / 60)) + "小时"
                                        + Convert.ToString((Math.Abs(remindTime) % 1440 % 60)) + "分";
                    }
                    else
                    {
                        remindDto.RemainTimeStr += Convert.ToString((Math.Abs(remindTime) % 1440 % 60)) + "分";
                    }
                    remindDto.RemainTimeStr = remindDto.RemainTimeStr.Replace("-", "");

                    if (remindTime < 0)
                    {
                        remindDto.RemindLevel = 1;
                    }
                    else if (((remindTime + 59) / 60) <= remindDto.TimeLimit2)
                    {
                        remindDto.RemindLevel = 3;
                    }
                    else if (((remindTime + 59) / 60) <= remindDto.TimeLimit1)
                    {
                        remindDto.RemindLevel = 5;
                    }
                    else
                    {
                        remindDto.RemindLevel = 7;
                    }
                   
                    // DeptId and DeptName come from BMBH00 and BMMC00. The queries that feed this
                    // mapper alias the patient's current department b.DQKSBH as BMBH00, so these
                    // lines pick it up.
                    if (ds.Tables[0].Columns.Contains("BMBH00")) remindDto.DeptId = Convert.ToInt32(dr["BMBH00"]);
                    if (ds.Tables[0].Columns.Contains("BMMC00")) remindDto.DeptName = Convert.ToString(dr["BMMC00"]);
                    if (ds.Tables[0].Columns.Contains("YSZBH0")) remindDto.DoctorGroupId = Convert.ToInt32(dr["YSZBH0"]);
                    if (ds.Tables[0].Columns.Contains("YSZMC0")) remindDto.DoctorGroupName = Convert.ToString(dr["YSZMC0"]);
                    if (ds.Tables[0].Columns.Contains("ZRKSBH")) remindDto.DutyDeptId = Convert.ToInt32(dr["ZRKSBH"]);
                    if (ds.Tables[0].Columns.Contains("ZRKSMC")) remindDto.DutyDeptName = Convert.ToString(dr["ZRKSMC"]);
                    if (ds.Tables[0].Columns.Contains("ZRYSZB")) remindDto.DutyDoctorGroupId = Convert.ToInt32(dr["ZRYSZB"]);
                    if (ds.Tables[0].Columns.Contains("ZRYSZM")) remindDto.DutyDoctorGroupName = Convert.ToString(dr["ZRYSZM"]);
                    if (ds.Tables[0].Columns.Contains("XM0000")) remindDto.InpatientName = Convert.ToString(dr["XM0000"]).Trim();
                    if (ds.Tables[0].Columns.Contains("MRN000")) remindDto.CaseId = Convert.ToString(dr["MRN000"]).Trim();
                    if (ds.Tables[0].Columns.Contains("RYRQ00")) remindDto.InDate = Convert.ToString(dr["RYRQ00"]).Trim();
                    if (ds.Tables[0].Columns.Contains("RYSJ00")) remindDto.InTime = Convert.ToString(dr["RYSJ00"]).Trim();
                    if (ds.Tables[0].Columns.Contains("CYDJRQ")) remindDto.OutDate = Convert.ToString(dr["CYDJRQ"]).Trim();
                    if (ds.Tables[0].Columns.Contains("CYDJSJ")) remindDto.OutTime = Convert.ToString(dr["CYDJSJ"]).Trim();
                    if (ds.Tables[0].Columns.Contains("CGSJBZ")) remindDto.BeyondState = Convert.ToString(dr["CGSJBZ"]).Trim();
                    if (ds.Tables[0].Columns.Contains("WCQKPS")) remindDto.Description = Convert.ToString(dr["WCQKPS"]);
                    // DutyDoctorName is taken from SXYSXM whenever that column exists; a null
                    // value gives an empty string through Convert.ToString. The SXYSXM property
                    // below is set only when the value is neither null nor empty.
                    if (ds.Tables[0].Columns.Contains("SXYSXM")) remindDto.DutyDoctorName = Convert.ToString(dr["SXYSXM"]).Trim();

                    // Each attending or chief doctor name is copied only when its id column is
                    // present, not null and not 0. An unassigned doctor therefore leaves the name
                    // property untouched.
                    if (ds.Tables[0].Columns.Contains("ZZYS00") && dr["ZZYS00"] != DBNull.Value && Convert.ToInt32(dr["ZZYS00"]) != 0) remindDto.ZZYSXM = Convert.ToString(dr["ZZYSXM"]).Trim();
                    if (ds.Tables[0].Columns.Contains("ZRYS00") && dr["ZRYS00"] != DBNull.Value && Convert.ToInt32(dr["ZRYS00"]) != 0) remindDto.ZRYSXM = Convert.ToString(dr["ZRYSXM"]).Trim();
                    if (ds.Tables[0].Columns.Contains("SXYSXM") && dr["SXYSXM"] != DBNull.Value && Convert.ToString(dr["SXYSXM"]) != "") remindDto.SXYSXM = Convert.ToString(dr["SXYSXM"]).Trim();

                    entryInfo = "";
                    // Unlike GetRemindListByExecSql2, there is no column check here. Any query
                    // using this mapper must select WSMC00, WSZT00 and the create and submit date
                    // and time columns.
                    if (remindDto.EntryId != 0 && dr["WSMC00"] != DBNull.Value && Convert.ToString(dr["WSZT00"]) != "3")
                    {
                        remindDto.EntryName = Convert.ToString(dr["WSMC00"]);
                        remindDto.EntryCreateDate = Convert.ToString(dr["CJRQ00"]);
                        remindDto.EntryCreateTime = Convert.ToString(dr["CJSJ00"]);
                        remindDto.EntrySubmitDate = Convert.ToString(dr["TJRQ00"]);
                        remindDto.EntrySubmitTime = Convert.ToString(dr["TJSJ00"]);
                        entryInfo = "[" + remindDto.EntryName + "]创建日期：" + remindDto.EntryCreateDate + " " + remindDto.EntryCreateTime + "，";
                        if (remindDto.EntrySubmitDate == null || remindDto.EntrySubmitDate == "" || remindDto.EntrySubmitDate == "20991231") entryInfo += "未提交！";
                        else
                        {
                            entryInfo += "提交时间：" + remindDto.EntrySubmitDate + " " + remindDto.EntrySubmitTime + "。";
                        }
                        remindDto.Tip = entryInfo;
                    }
                    // Every mapped row is added; unlike the first mapper, nothing is filtered out
                    // here.
                    remindList.Add(remindDto);
                }
            }

            //按照报警级别进行排序
            if (remindList.Count > 0)
            {
                MedicalRecordRemindEntity tmp = null;
                for (int i = 0; i < remindList.Count; ++i)
                {
                    for (int j = i + 1; j < remindList.Count; ++j)
                    {
                        MedicalRecordRemindEntity pa = remindList[i];
                        MedicalRecordRemindEntity pb = remindList[j];
                        if (pb.RemindLevel < pa.RemindLevel || (pb.RemindLevel == pa.RemindLevel && pb.RemainTime < pa.RemainTime))
                        {
                            tmp = pb;
                            remindList[j] = pa;
                            remindList[i] = tmp;
                        }
                    }
                }
            }
            return remindList;
        }
        #endregion

        #region 业务方法
        /// <summary>
        /// Lists monitors of patients whose current department in ZS_BLXX01 is deptId and whose
        /// record state BLZT00 is '1' or '2'. remindState "-1" means every monitor state; any other
        /// value is quoted and matched against JKZT00 exactly. remindLevel is applied inside
        /// GetRemindListByExecSql, where 0 keeps every level.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindListByDept(int deptId, int remindLevel, string remindState)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                // The SELECT supplies exactly the columns GetRemindListByExecSql reads. JKZT00 is
                // listed twice, and the mapper reads it by name.
                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,JKZT00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,WCRQ00,WCSJ00 ");
                sb.Append(",ZDYSDJ,ZGYSDJ,BLXMBH,WSID00,JKLX00,ZY_BRXXB0.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZY_BRXXB0.RYCWH0,JKZT00");
                sb.Append(" from ZS_BLJK00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" inner join ZS_BLXX01 on ZS_BLJK00.ZYID00=ZS_BLXX01.ZYID00");
                sb.Append(" where (ZS_BLXX01.BLZT00='1' or ZS_BLXX01.BLZT00='2') ");                
                sb.Append(" and ZS_BLXX01.DQKSBH=").Append(deptId);
                if (remindState != "-1")
                {
                    // remindState is escaped because it is spliced inside quotes; the numeric ids
                    // in these queries are appended as int values.
                    sb.Append(" and JKZT00='").Append(EscapeSql(remindState)).Append("'");
                }


                list = GetRemindListByExecSql(sb.ToString(), remindLevel);

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Same as the department query, but keyed on the record's doctor group YSZBH0 in
        /// ZS_BLXX01. Listing the joins in a different order does not change the rows returned.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindListByDoctorGroup(int doctorGroupId, int remindLevel, string remindState)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,JKZT00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,WCRQ00,WCSJ00 ");
                sb.Append(",ZDYSDJ,ZGYSDJ,BLXMBH,WSID00,JKLX00,ZY_BRXXB0.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZY_BRXXB0.RYCWH0,JKZT00");
                sb.Append(" from ZS_BLJK00 inner join ZS_BLXX01 on ZS_BLJK00.ZYID00=ZS_BLXX01.ZYID00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" where (ZS_BLXX01.BLZT00='1' or ZS_BLXX01.BLZT00='2')");
                sb.Append(" and ZS_BLXX01.YSZBH0=").Append(doctorGroupId);
                if (remindState != "-1")
                {
                    sb.Append(" and JKZT00='").Append(EscapeSql(remindState)).Append("'");
                }

                list = GetRemindListByExecSql(sb.ToString(), remindLevel);

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// The same filters, applied to one patient by admission id. The patient's record must
        /// still be in BLZT00 '1' or '2', otherwise the list is empty.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetAllRemindListByPatient(int inHospitalId, int remindLevel, string remindState)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,JKZT00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,WCRQ00,WCSJ00 ");
                sb.Append(",ZDYSDJ,ZGYSDJ,BLXMBH,WSID00,JKLX00,ZY_BRXXB0.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZY_BRXXB0.RYCWH0,JKZT00");
                sb.Append(" from ZS_BLJK00 inner join ZS_BLXX01 on ZS_BLJK00.ZYID00=ZS_BLXX01.ZYID00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" where (ZS_BLXX01.BLZT00='1' or ZS_BLXX01.BLZT00='2')");
                sb.Append(" and ZS_BLJK00.ZYID00=").Append(inHospitalId);
                if (remindState != "-1")
                {
                    sb.Append(" and JKZT00='").Append(EscapeSql(remindState)).Append("'");
                }

                list = GetRemindListByExecSql(sb.ToString(), remindLevel);

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// The extended department query. deptId 0 drops the department filter. A non-empty
        /// outBegin adds a CYDJRQ range from outBegin to outEnd, both bounds inclusive and quoted.
        /// submitState chooses the record states: "-1" excludes '4', "0" keeps '1', '2' and '5',
        /// "1" keeps '3', and any other value adds no condition.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindListByDept(int deptId, int remindLevel, string remindState, string submitState, string outBegin, string outEnd)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,a.ZYID00,JKMC00,JKZT00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,WCRQ00,WCSJ00 ");
                sb.Append(",ZDYSDJ,ZGYSDJ,a.BLXMBH,a.WSID00,JKLX00,b.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,b.RYCWH0,JKZT00");
                sb.Append(" from ZS_BLJK00 a inner join ZY_BRXXB0 b on a.ZYID00=b.ZYID00");
                sb.Append(" inner join ZS_BLXX01 c on a.ZYID00=c.ZYID00");
                // where 1=1 lets every later condition start with and, whichever of them are
                // added.
                sb.Append(" where 1=1");
                if (outBegin != "" && outBegin != null)
                {
                    // outEnd is used only when outBegin is set. Oracle treats an empty string as
                    // NULL, so an empty outEnd makes the upper bound match no row.
                    sb.Append(" and b.CYDJRQ>='").Append(EscapeSql(outBegin)).Append("' and b.CYDJRQ<='").Append(EscapeSql(outEnd)).Append("'");
                }
                if (deptId != 0)
                {
                    sb.Append(" and c.DQKSBH=").Append(deptId);
                }
                if (submitState == "-1") { sb.Append(" and c.BLZT00<>'4'"); }
                else if (submitState == "0") { sb.Append(" and (c.BLZT00='1' or c.BLZT00='2' or c.BLZT00='5')"); }
                else if (submitState == "1") { sb.Append(" and c.BLZT00='3'"); }

                if (remindState != "-1")
                {
                    sb.Append(" and JKZT00='").Append(EscapeSql(remindState)).Append("'");
                }

                list = GetRemindListByExecSql(sb.ToString(), remindLevel);

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// The doctor-group counterpart of the extended department query. The group condition is
        /// always in the WHERE clause, so no argument lists every group.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindListByDoctorGroup(int doctorGroupId, int remindLevel, string remindState, string submitState, string outBegin, string outEnd)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,a.ZYID00,JKMC00,JKZT00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,WCRQ00,WCSJ00 ");
                sb.Append(",ZDYSDJ,ZGYSDJ,a.BLXMBH,a.WSID00,JKLX00,c.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,c.RYCWH0,JKZT00");
                sb.Append(" from ZS_BLJK00 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join ZY_BRXXB0 c on a.ZYID00=c.ZYID00");
                sb.Append(" where b.YSZBH0=").Append(doctorGroupId);
                if (outBegin != "" && outBegin != null)
                {
                    sb.Append(" and c.CYDJRQ>='").Append(EscapeSql(outBegin)).Append("' and c.CYDJRQ<='").Append(EscapeSql(outEnd)).Append("'");
                }
                if (submitState == "-1") { sb.Append(" and b.BLZT00<>'4'"); }
                else if (submitState == "0") { sb.Append(" and (b.BLZT00='1' or b.BLZT00='2' or b.BLZT00='5')"); }
                else if (submitState == "1") { sb.Append(" and b.BLZT00='3'"); }
                if (remindState != "-1")
                {
                    sb.Append(" and JKZT00='").Append(EscapeSql(remindState)).Append("'");
                }

                list = GetRemindListByExecSql(sb.ToString(), remindLevel);

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Returns only the patient's overdue monitors for quality control. These are rows with a
        /// start date other than the excluded literal and a non-zero limit that are either still
        /// open past their deadline or were closed with CGSJBZ '1'. Oracle date arithmetic counts
        /// in days, so SJ0000/24 turns hours into days; SJ0000 = 48 puts the deadline two days
        /// after the start.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetAllRemindListByPatient_QC(int inHospitalId)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,a.ZYID00,JKMC00,JKZT00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,WCRQ00,WCSJ00 ");
                sb.Append(",ZDYSDJ,ZGYSDJ,a.BLXMBH,a.WSID00,JKLX00");
                sb.Append(",ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,JKZT00");
                // b.DQKSBH is aliased BMBH00 so that GetRemindListByExecSql3 reads the patient's
                // current department into DeptId.
                sb.Append(",c.XM0000,c.MRN000,c.RYCWH0,b.DQKSBH BMBH00,d.BMMC00,b.YSZBH0,b.YSZMC0,b.RYRQ00,b.RYSJ00,c.CYDJRQ,c.CYDJSJ,a.CGSJBZ");
                sb.Append(",f.WSMC00,f.CJRQ00,f.CJSJ00,f.TJRQ00,f.TJSJ00,f.WSZT00");
                sb.Append(",c.SXYS00,c.SXYSXM,c.SXYSXM,c.ZZYS00,c.ZZYSXM,c.ZRYS00,c.ZRYSXM,a.WCQKPS,c.zyh000 ");
                sb.Append(" from ZS_BLJK00 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join ZY_BRXXB0 c on a.ZYID00=c.ZYID00 inner join BM_BMBM00 d on b.DQKSBH=d.BMBH00 left join ZS_BLWS00 f on a.WSID00=f.WSID00");
                sb.Append(" where a.ZYID00=").Append(inHospitalId);
                sb.Append(" and SJJSRQ<>'20991231' and a.SJ0000<>0 and ((JKZT00='0' and (sysdate - (to_date(SJJSRQ||SJJSSJ,'yyyymmddhh24:mi:ss')+SJ0000/24))>0) or (JKZT00='1' and CGSJBZ='1'))");

                // This query selects ZYH000, the record columns and the doctor-name columns that
                // GetRemindListByExecSql3 requires.
                list = GetRemindListByExecSql3(sb.ToString());

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Applies the submit-state and discharge-range filters of GetRemindListByDoctorGroup to a
        /// single patient. Rows are mapped by GetRemindListByExecSql2, so no per-level filtering or
        /// doctor-name lookup takes place.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetAllRemindListByPatient_Group(int inHospitalId, int remindLevel, string remindState, string submitState, string outBegin, string outEnd)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,a.ZYID00,JKMC00,JKZT00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,WCRQ00,WCSJ00 ");
                sb.Append(",ZDYSDJ,ZGYSDJ,a.BLXMBH,a.WSID00,JKLX00,c.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,c.RYCWH0,JKZT00");
                sb.Append(" from ZS_BLJK00 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join ZY_BRXXB0 c on a.ZYID00=c.ZYID00");
                sb.Append(" where a.ZYID00=").Append(inHospitalId);
                if (outBegin != "" && outBegin != null)
                {
                    sb.Append(" and c.CYDJRQ>='").Append(EscapeSql(outBegin)).Append("' and c.CYDJRQ<='").Append(EscapeSql(outEnd)).Append("'");
                }
                if (submitState == "-1") { sb.Append(" and b.BLZT00<>'4'"); }
                else if (submitState == "0") { sb.Append(" and (b.BLZT00='1' or b.BLZT00='2' or b.BLZT00='5')"); }
                else if (submitState == "1") { sb.Append(" and b.BLZT00='3'"); }
                if (remindState != "-1")
                {
                    sb.Append(" and JKZT00='").Append(EscapeSql(remindState)).Append("'");
                }

                list = GetRemindListByExecSql2(sb.ToString());

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Lists open monitors for the patients of a doctor group that the given doctor rank may
        /// handle. A monitor's rank range runs from ZDYSDJ up to ZGYSDJ, with ZGYSDJ = -1 meaning
        /// no upper bound. With doctorLevel 3, rows with ZDYSDJ 2 and ZGYSDJ -1 or 4 match, while a
        /// row with ZDYSDJ 4 does not.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindList(int doctorGroupId, int doctorLevel)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ");
                sb.Append(",ZDYSDJ,ZGYSDJ,BLXMBH,WSID00,JKLX00,ZY_BRXXB0.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZY_BRXXB0.RYCWH0,JKZT00,WCRQ00,WCSJ00");
                sb.Append(" from ZS_BLJK00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" inner join ZS_BLXX01 on ZS_BLJK00.ZYID00=ZS_BLXX01.ZYID00");
                sb.Append(" where JKZT00='0' and (ZS_BLXX01.BLZT00='1' or ZS_BLXX01.BLZT00='2')");//只监控未完成的报警
                // The patient subquery on ZS_BLLD00 refers to ZS_BLXX01.YSZBH0 of the outer join
                // and requires ZCCZRQ to equal the fixed literal.
                sb.Append(" and ZS_BLJK00.ZYID00 in (select ZYID00 from ZS_BLLD00 where ZS_BLXX01.YSZBH0=").Append(doctorGroupId).Append(" and ZCCZRQ='20991231')");
                sb.Append(" and ZDYSDJ<=").Append(doctorLevel).Append(" and (ZGYSDJ=-1 or ZGYSDJ>=").Append(doctorLevel).Append(")");

                list = GetRemindListByExecSql2(sb.ToString());

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 根据病人ID获取病历监控列表
        /// </summary>
        /// <param name="inHospitalId">病人ID</param>
        /// <returns></returns>
        public List<MedicalRecordRemindEntity> GetRemindListByPatient(int inHospitalId, int doctorLevel)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ");
                sb.Append(",ZDYSDJ,ZGYSDJ,BLXMBH,WSID00,JKLX00,ZY_BRXXB0.XM0000,ZY_BRXXB0.RYCWH0,JKZT00,WCRQ00,WCSJ00");
                sb.Append(" from ZS_BLJK00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                // Returns only this patient's open monitors, with the same rank window as
                // GetRemindList: ZDYSDJ at most doctorLevel, and ZGYSDJ either -1 or at least
                // doctorLevel. There is no ZS_BLXX01 join, so the record state is not checked.
                sb.Append(" where JKZT00='0' and ZS_BLJK00.ZYID00=").Append(inHospitalId);
                sb.Append(" and ZDYSDJ<=").Append(doctorLevel).Append(" and (ZGYSDJ=-1 or ZGYSDJ>=").Append(doctorLevel).Append(")");

                list = GetRemindListByExecSql2(sb.ToString());

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Department list for a range of doctor ranks. A monitor matches when its range [ZDYSDJ,
        /// ZGYSDJ] overlaps [mindoctorLevel, maxdoctorLevel], with ZGYSDJ = -1 counting as
        /// unbounded; min 2 and max 4 accept a 3-5 row and reject a 5-6 row. This method maps rows
        /// itself instead of calling a shared mapper, treats every row as open, and shows hours and
        /// minutes only.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindListByDept(int deptId, int mindoctorLevel, int maxdoctorLevel)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DataSet ds1 = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ");
                sb.Append(",ZDYSDJ,ZGYSDJ,BLXMBH,WSID00,JKLX00,ZY_BRXXB0.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZY_BRXXB0.RYCWH0,JKZT00,WCRQ00,WCSJ00");
                sb.Append(" from ZS_BLJK00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" inner join ZS_BLXX01 on ZS_BLJK00.ZYID00=ZS_BLXX01.ZYID00");
                sb.Append(" where JKZT00='0' and (ZS_BLXX01.BLZT00='1' or ZS_BLXX01.BLZT00='2') ");//只监控未完成的报警
                sb.Append(" and ZS_BLXX01.DQKSBH=").Append(deptId);
                sb.Append(" and ZDYSDJ<=").Append(maxdoctorLevel).Append(" and (ZGYSDJ=-1 or ZGYSDJ>=").Append(mindoctorLevel).Append(")");


                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                DataRowCollection drc = ds.Tables[0].Rows;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        MedicalRecordRemindEntity remindDto = new MedicalRecordRemindEntity();
                        remindDto.Id = Convert.ToInt32(dr["JKID00"]);
                        remindDto.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                        remindDto.Name = Convert.ToString(dr["JKMC00"]).Trim();
                        remindDto.DrivenEvent = Convert.ToString(dr["YLSJ00"]).Trim();
                        remindDto.StartDate = Convert.ToString(dr["SJJSRQ"]).Trim();
                        remindDto.StartTime = Convert.ToString(dr["SJJSSJ"]).Trim();
                        remindDto.TimeLimit = Convert.ToInt32(dr["SJ0000"]);
                        remindDto.TimeLimit1 = Convert.ToInt32(dr["YBTXSJ"]);
                        remindDto.TimeLimit2 = Convert.ToInt32(dr["YZTXSJ"]);
                        remindDto.DoctorLevel = Convert.ToInt32(dr["ZDYSDJ"]);
                        remindDto.DoctorLevel2 = Convert.ToInt32(dr["ZGYSDJ"]);
                        remindDto.ItemCode = Convert.ToString(dr["BLXMBH"]);
                        // WSID00 is converted without a null check, so every selected monitor must
                        // have a non-null WSID00 or Convert.ToInt32 throws.
                        remindDto.EntryId = Convert.ToInt32(dr["WSID00"]);//撰写记录的ID 

                        remindDto.MonitorType = Convert.ToString(dr["JKLX00"]).Trim();
                        remindDto.InpatientName = Convert.ToString(dr["XM0000"]).Trim();
                        remindDto.DeptId = Convert.ToInt32(dr["ZRKSBH"]);
                        //病人当前科室不作为条件查询
                        remindDto.DeptName = Convert.ToString(dr["ZRKSMC"]);
                        remindDto.DoctorGroupId = Convert.ToInt32(dr["ZRYSZB"]);
                        remindDto.DoctorGroupName = Convert.ToString(dr["ZRYSZM"]);
                        remindDto.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();

                        // Only open rows are selected, so the deadline is always measured from
                        // now.
                        remindTime = CommonHandler.GetCompareMinutes(nowDate, CommonHandler.GetDateTime(remindDto.StartDate, remindDto.StartTime).AddHours(remindDto.TimeLimit));
                        remindDto.RemainTime = remindTime;
                        if (remindTime < 0)
                        {
                            remindDto.RemainTimeStr += "超时：";
                        }
                        else
                        {
                            remindDto.RemainTimeStr += "剩余：";
                        }
                        // Hours and minutes are taken straight from the signed value, and no sign
                        // is removed. So 125 minutes left gives 剩余：2小时5分, while 125 minutes
                        // overdue gives 超时：-2小时-5分.
                        remindDto.RemainTimeStr += Convert.ToInt32(remindTime / 60).ToString() + "小时" + Convert.ToString(remindTime % 60) + "分";

                        if (remindTime < 0)
                        {
                            remindDto.RemindLevel = 1;
                        }
                        else if (((remindTime + 59) / 60) <= remindDto.TimeLimit2)
                        {
                            remindDto.RemindLevel = 3;
                        }
                        else if (((remindTime + 59) / 60) <= remindDto.TimeLimit1)
                        {
                            remindDto.RemindLevel = 5;
                        }
                        else
                        {
                            remindDto.RemindLevel = 7;
                        }
                        string zrys = "";
                        // As in GetRemindListByExecSql, one query per row collects the names of
                        // the group's doctors ranked DoctorLevel to DoctorLevel2, joined with
                        // semicolons. sb is reassigned only after the main query has already run.
                        sb = new StringBuilder("");
                        sb.Append("select YSXM00 from ZS_YSZMX0,BM_YSLB00 where YSZID0=").Append(remindDto.DoctorGroupId).Append(" and ZS_YSZMX0.YSLB00=BM_YSLB00.YSLB00");
                        sb.Append(" and YSDJ00>=").Append(remindDto.DoctorLevel).Append(" and YSDJ00<=").Append(remindDto.DoctorLevel2);
                        ds1 = OracleDataAccess.ExecuteDataSet(sb.ToString());
                        DataRowCollection drc1 = ds1.Tables[0].Rows;
                        if (drc1.Count > 0)
                        {
                            for (int i = 0; i < drc1.Count; i++)
                            {
                                if (i == 0)
                                {
                                    zrys = Convert.ToString(drc1[i]["YSXM00"]);
                                }
                                else
                                {
                                    zrys = zrys + ";" + Convert.ToString(drc1[i]["YSXM00"]);
                                }
                            }
                        }
                        remindDto.DutyDoctorName = zrys;
                        list.Add(remindDto);
                    }
                }

                //按照报警级别进行排序
                if (list.Count > 0)
                {
                    // The same exchange sort as the shared mappers: level ascending, then fewest
                    // remaining minutes first.
                    MedicalRecordRemindEntity tmp = null;
                    for (int i = 0; i < list.Count; ++i)
                    {
                        for (int j = i + 1; j < list.Count; ++j)
                        {
                            MedicalRecordRemindEntity pa = list[i];
                            MedicalRecordRemindEntity pb = list[j];
                            if (pb.RemindLevel < pa.RemindLevel || (pb.RemindLevel == pa.RemindLevel && pb.RemainTime < pa.RemainTime))
                            {
                                tmp = pb;
                                list[j] = pa;
                                list[i] = tmp;
                            }
                        }
                    }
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
        /// Lists open monitors started within about the last 15 days for patients whose current
        /// department in ZY_BRXXB0 (DQKS00) is deptId, using the rank-range overlap test of
        /// GetRemindListByDept. SJJSRQ is compared as text with sysdate minus 15 days formatted as
        /// YYYYMMDD, so the window counts whole calendar days. The left join on ZS_BLWS00 supplies
        /// the record name and dates for the tip text, and f.WSID00 is null when no record row
        /// exists.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindAllDeptList(int deptId, int mindoctorLevel, int maxdoctorLevel)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ");
                sb.Append(",ZDYSDJ,ZGYSDJ,ZS_BLJK00.BLXMBH,f.WSID00,JKLX00,ZY_BRXXB0.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZY_BRXXB0.RYCWH0,JKZT00,WCRQ00,WCSJ00");
                sb.Append(",MRN000,ZY_BRXXB0.RYRQ00,ZY_BRXXB0.RYSJ00,ZS_BLXX01.YSZMC0,d.BMMC00,f.WSMC00,f.CJRQ00,f.CJSJ00,f.TJRQ00,f.TJSJ00,f.WSZT00");

                sb.Append(" from ZS_BLJK00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" inner join ZS_BLXX01 on ZS_BLJK00.ZYID00=ZS_BLXX01.ZYID00");
                sb.Append(" inner join BM_BMBM00 d on ZS_BLXX01.DQKSBH = d.BMBH00");
                sb.Append(" left join ZS_BLWS00 f on ZS_BLJK00.WSID00=f.WSID00");
                sb.Append(" where JKZT00='0' and (ZS_BLXX01.BLZT00='1' or ZS_BLXX01.BLZT00='2') ");//只监控未完成的报警
                sb.Append(" and SJJSRQ > to_char((sysdate - 15),'YYYYMMDD') ");
                sb.Append(" and ZY_BRXXB0.DQKS00=").Append(deptId);
                sb.Append(" and ZDYSDJ<=").Append(maxdoctorLevel).Append(" and (ZGYSDJ=-1 or ZGYSDJ>=").Append(mindoctorLevel).Append(")");

                list = GetRemindListByExecSql2(sb.ToString());

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// The doctor-group version of GetRemindAllDeptList. It filters on ZS_BLXX01.YSZBH0 and
        /// keeps the same 15-day window and rank-range overlap test.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindList(int doctorGroupId, int mindoctorLevel, int maxdoctorLevel)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ");
                sb.Append(",ZDYSDJ,ZGYSDJ,ZS_BLJK00.BLXMBH,f.WSID00,JKLX00,ZY_BRXXB0.XM0000,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZY_BRXXB0.RYCWH0,JKZT00,WCRQ00,WCSJ00");
                sb.Append(",MRN000,ZY_BRXXB0.RYRQ00,ZY_BRXXB0.RYSJ00,ZS_BLXX01.YSZMC0,d.BMMC00,f.WSMC00,f.CJRQ00,f.CJSJ00,f.TJRQ00,f.TJSJ00,f.WSZT00");

                sb.Append(" from ZS_BLJK00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" inner join ZS_BLXX01 on ZS_BLJK00.ZYID00=ZS_BLXX01.ZYID00");
                sb.Append(" inner join BM_BMBM00 d on ZS_BLXX01.DQKSBH = d.BMBH00");
                sb.Append(" left join ZS_BLWS00 f on ZS_BLJK00.WSID00=f.WSID00");
                sb.Append(" where JKZT00='0' and (ZS_BLXX01.BLZT00='1' or ZS_BLXX01.BLZT00='2') ");//只监控未完成的报警
                sb.Append(" and SJJSRQ > to_char((sysdate - 15),'YYYYMMDD') ");
                sb.Append(" and ZS_BLXX01.YSZBH0=").Append(doctorGroupId);
                sb.Append(" and ZDYSDJ<=").Append(maxdoctorLevel).Append(" and (ZGYSDJ=-1 or ZGYSDJ>=").Append(mindoctorLevel).Append(")");

                list = GetRemindListByExecSql2(sb.ToString());

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Lists open monitors for several patients at once. inHospitalId is a comma-separated id
        /// list, filtered by ToIdList before it goes into the IN clause, and the rank-range test
        /// matches GetRemindListByDept. Rows are mapped by GetRemindListByExecSql3, and the query
        /// selects every column that mapper needs, including ZYH000.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindListByPatient(string inHospitalId, int mindoctorLevel, int maxdoctorLevel)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            string sql = string.Empty;
            DataSet ds = null;

            try
            {
                sql = "select JKID00,a.ZYID00,JKMC00,JKZT00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,WCRQ00,WCSJ00 "
                          + ",ZDYSDJ,ZGYSDJ,a.BLXMBH,f.WSID00,JKLX00,"
                          + "ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,JKZT00,c.XM0000,c.MRN000,c.RYCWH0,b.DQKSBH BMBH00,d.BMMC00,b.YSZBH0,b.YSZMC0,b.RYRQ00,b.RYSJ00,"
                          + "c.CYDJRQ,c.CYDJSJ,a.CGSJBZ,f.WSMC00,f.CJRQ00,f.CJSJ00,f.TJRQ00,f.TJSJ00,f.WSZT00,c.zyh000 "
                   + "from ZS_BLJK00 a inner join ZS_BLXX01 b on a.ZYID00=b.ZYID00 inner join ZY_BRXXB0 c on a.ZYID00=c.ZYID00 "
                   + "inner join BM_BMBM00 d on b.DQKSBH=d.BMBH00 left join ZS_BLWS00 f on a.WSID00=f.WSID00 "
                   + "where JKZT00='0' and a.ZYID00 in(" + ToIdList(inHospitalId) + ") and ZDYSDJ<=" + maxdoctorLevel + " and (ZGYSDJ=-1 or ZGYSDJ>=" + mindoctorLevel + ")";

                list = GetRemindListByExecSql3(sql);

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Lists open write monitors (JKLX00 '1') of one patient for one item code. The ORDER BY on
        /// SJJSRQ is replaced by the level and remaining-time sort inside GetRemindListByExecSql2.
        /// MR_FeedbackWrite uses this list when no monitor is linked yet.
        /// </summary>
        public List<MedicalRecordRemindEntity> GetRemindListByItem(int inHospitalId, string itemCode)
        {
            List<MedicalRecordRemindEntity> list = new List<MedicalRecordRemindEntity>();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ");
                sb.Append(",ZDYSDJ,ZGYSDJ,BLXMBH,WSID00,JKLX00,ZY_BRXXB0.XM0000,ZY_BRXXB0.RYCWH0,JKZT00,WCRQ00,WCSJ00");
                sb.Append(" from ZS_BLJK00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" where JKZT00='0' and ZS_BLJK00.ZYID00=").Append(inHospitalId);
                // itemCode is escaped because it is spliced inside quotes; the monitor type
                // condition is fixed in the text.
                sb.Append(" and BLXMBH='").Append(EscapeSql(itemCode)).Append("' and JKLX00='1'");
                sb.Append(" order by SJJSRQ");

                list = GetRemindListByExecSql2(sb.ToString());

                return list;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Reads one monitor by id and computes its deadline state from now, whatever its JKZT00. A
        /// missing id returns a fresh, unfilled entity rather than null, so a null check cannot
        /// detect absence.
        /// </summary>
        public MedicalRecordRemindEntity GetRemindById(int remindId)
        {
            MedicalRecordRemindEntity remindDto = new MedicalRecordRemindEntity();
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;

            try
            {
                int remindTime = 0;
                DateTime nowDate = SystemUtil.Now;

                sb.Append("select JKID00,ZS_BLJK00.ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ");
                sb.Append(",ZDYSDJ,ZGYSDJ,BLXMBH,WSID00,JKLX00,ZY_BRXXB0.XM0000,ZY_BRXXB0.RYCWH0,JKZT00,WCRQ00,WCSJ00");
                sb.Append(" from ZS_BLJK00 inner join ZY_BRXXB0 on ZS_BLJK00.ZYID00=ZY_BRXXB0.ZYID00");
                sb.Append(" where ZS_BLJK00.JKID00=").Append(remindId);
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                DataRowCollection drc = ds.Tables[0].Rows;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];

                    remindDto.Id = Convert.ToInt32(dr["JKID00"]);
                    remindDto.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    remindDto.Name = Convert.ToString(dr["JKMC00"]).Trim();
                    remindDto.DrivenEvent = Convert.ToString(dr["YLSJ00"]).Trim();
                    remindDto.StartDate = Convert.ToString(dr["SJJSRQ"]).Trim();
                    remindDto.StartTime = Convert.ToString(dr["SJJSSJ"]).Trim();
                    remindDto.TimeLimit = Convert.ToInt32(dr["SJ0000"]);
                    remindDto.TimeLimit1 = Convert.ToInt32(dr["YBTXSJ"]);
                    remindDto.TimeLimit2 = Convert.ToInt32(dr["YZTXSJ"]);
                    remindDto.DoctorLevel = Convert.ToInt32(dr["ZDYSDJ"]);
                    remindDto.DoctorLevel2 = Convert.ToInt32(dr["ZGYSDJ"]);
                    remindDto.ItemCode = Convert.ToString(dr["BLXMBH"]);
                    // WSID00 is converted without a null check, so a null WSID00 makes
                    // Convert.ToInt32 throw; the error is then logged and rethrown.
                    remindDto.EntryId = Convert.ToInt32(dr["WSID00"]);//撰写记录的ID 

                    remindDto.MonitorType = Convert.ToString(dr["JKLX00"]).Trim();
                    remindDto.InpatientName = Convert.ToString(dr["XM0000"]).Trim();
                    remindDto.BedNumber = Convert.ToString(dr["RYCWH0"]).Trim();


                    remindTime = CommonHandler.GetCompareMinutes(nowDate, CommonHandler.GetDateTime(remindDto.StartDate, remindDto.StartTime).AddHours(remindDto.TimeLimit));
                    remindDto.RemainTime = remindTime;
                    if (remindTime < 0)
                    {
                        remindDto.RemainTimeStr += "超时：";
                    }
                    else
                    {
                        remindDto.RemainTimeStr += "剩余：";
                    }
                    // This uses the same signed hours-and-minutes format as
                    // GetRemindListByDept(int, int, int), with no days part and no sign removal.
                    remindDto.RemainTimeStr += Convert.ToInt32(remindTime / 60).ToString() + "小时" + Convert.ToString(remindTime % 60) + "分";

                    if (remindTime < 0)
                    {
                        remindDto.RemindLevel = 1;
                    }
                    else if (((remindTime + 59) / 60) <= remindDto.TimeLimit2)
                    {
                        remindDto.RemindLevel = 3;
                    }
                    else if (((remindTime + 59) / 60) <= remindDto.TimeLimit1)
                    {
                        remindDto.RemindLevel = 5;
                    }
                    else
                    {
                        remindDto.RemindLevel = 7;
                    }
                }


                return remindDto;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 写时限写入病历监控
        /// </summary>
        /// <param name="inHospitalId">病人住院ID</param>
        /// <param name="remindName">监控项目名称</param>
        /// <param name="itemCode">病历项目编码</param>
        /// <param name="startDate">监控触发日期</param>
        /// <param name="startTime">监控触发时间</param>
        /// <param name="timeLimit">病历要求完成的时限</param>
        /// <param name="writeLevel1">
        ///                         主要撰写医师的时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,依据项目的配置进行参数的填充
        /// </param>
        /// <param name="writeLevel2">
        ///                         次要撰写医师的时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,依据项目的配置进行参数的填充
        /// </param>
        /// <param name="remindTime1">
        ///                         监控预警的时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,依据项目的配置进行参数的填充
        /// </param>
        /// <param name="remindTime2">
        ///                         监控报警的时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,依据项目的配置进行参数的填充
        /// </param>
        /// <param name="addAuditing">
        ///                         监控触发事件是否添加对应的审核时限，填充规则：
        ///                         1.如果该值为1，添加
        ///                         2.如果该值为0，不添加
        /// </param>
        /// <param name="drivenEvent">监控的触发事件</param>
        public void MR_RemindWrite(int inHospitalId, string remindName, string itemCode, string startDate, string startTime, int timeLimit, int writeLevel1, int writeLevel2, int remindTime1, int remindTime2, bool addAuditing, string drivenEvent)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DbParameter[] parms = null;

            try
            {
                sb = new StringBuilder();
                // Item settings come from ZS_BLZCXM where BLXZ00 equals itemCode; only the first
                // matching row is used.
                sb.Append("select BLXMID,BLXMMC,ZXZDDJ,ZXZGDJ,SHZDDJ,SHZGDJ,ZXSJ00,SHSJ00,YBTXSJ,YZTXSJ,BLGS00 from ZS_BLZCXM where BLXZ00='").Append(EscapeSql(itemCode)).Append("'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                string formatType = "";
                int remindGroupId, auditingTimeLimit, doctorLevel1, doctorLevel2;
                // Without settings, only the long-stay registration, recognised by the remindName
                // passed in, goes ahead with fixed values: write ranks 0 to -1, format "3" and a
                // zero audit limit, so no audit row follows. Any other unconfigured item returns
                // without inserting or throwing.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    if (remindName == "超长住院登记")
                    {
                        writeLevel1 = 0;
                        writeLevel2 = -1;
                        formatType = "3";

                        doctorLevel1 = 0;
                        doctorLevel2 = 0;
                        auditingTimeLimit = 0;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    remindGroupId = Convert.ToInt32(ds.Tables[0].Rows[0]["BLXMID"]);
                    // A null or empty name is replaced by the item name from the settings.
                    if (remindName == null || remindName == "") remindName = Convert.ToString(ds.Tables[0].Rows[0]["BLXMMC"]).Trim();

                    // Zero in writeLevel1 means both write ranks come from the settings, so a
                    // caller's writeLevel2 is replaced as well. Likewise remindTime1 = 0 takes
                    // both warning thresholds, and timeLimit = 0 takes ZXSJ00. Callers that pass 0
                    // for all of these rely on this rule.
                    if (writeLevel1 == 0)
                    {
                        writeLevel1 = Convert.ToInt32(ds.Tables[0].Rows[0]["ZXZDDJ"]);
                        writeLevel2 = Convert.ToInt32(ds.Tables[0].Rows[0]["ZXZGDJ"]);
                    }

                    // The audit ranks and the audit limit SHSJ00 always come from the settings;
                    // they are used only for the optional audit row.
                    doctorLevel1 = Convert.ToInt32(ds.Tables[0].Rows[0]["SHZDDJ"]);
                    doctorLevel2 = Convert.ToInt32(ds.Tables[0].Rows[0]["SHZGDJ"]);
                    if (timeLimit == 0)
                    {
                        timeLimit = Convert.ToInt32(ds.Tables[0].Rows[0]["ZXSJ00"]);
                    }
                    if (remindTime1 == 0)
                    {
                        remindTime1 = Convert.ToInt32(ds.Tables[0].Rows[0]["YBTXSJ"]);
                        remindTime2 = Convert.ToInt32(ds.Tables[0].Rows[0]["YZTXSJ"]);
                    }

                    auditingTimeLimit = Convert.ToInt32(ds.Tables[0].Rows[0]["SHSJ00"]);
                    // The format code BLGS00 is copied onto both inserted rows.
                    formatType = Convert.ToString(ds.Tables[0].Rows[0]["BLGS00"]).Trim();
                }

                sb = new StringBuilder();
                // The patient's current department and doctor group, with their names, are stored
                // on the monitor row (ZRKSBH, ZRKSMC, ZRYSZB, ZRYSZM) as they are at creation. A
                // patient with no ZS_BLXX01 row, or whose department or group has no matching name
                // row, makes the method throw.
                sb.Append("select DQKSBH,BMMC00,ZS_BLXX01.YSZBH0,ZS_YSZ000.YSZMC0 from ZS_BLXX01,BM_BMBM00,ZS_YSZ000 where ZYID00=").Append(inHospitalId);
                sb.Append(" and ZS_BLXX01.DQKSBH=BM_BMBM00.BMBH00 and ZS_BLXX01.YSZBH0=ZS_YSZ000.YSZID0");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("病人病历查询出错！");
                }
                int deptId = Convert.ToInt32(ds.Tables[0].Rows[0]["DQKSBH"]);
                string deptName = Convert.ToString(ds.Tables[0].Rows[0]["BMMC00"]);
                int doctorGroupId = Convert.ToInt32(ds.Tables[0].Rows[0]["YSZBH0"]);
                string doctorGroupName = Convert.ToString(ds.Tables[0].Rows[0]["YSZMC0"]);

                // The id is fetched before the insert so the same value can be written as JKZID0
                // of this row and of the audit row below, which groups the pair. MR_FeedbackWrite
                // later finds the audit row through this JKZID0.
                int _remindId = CommonHandler.NextSequenceNumber("SQ_ZS_BLJK00_JKID00");

                sb = new StringBuilder();
                sb.Append("insert into ZS_BLJK00(JKID00,ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,ZDYSDJ,ZGYSDJ,BLGS00,BLXMBH,WSID00,JKZID0,JKLX00,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM)");
                sb.Append(" values(:RemindId,:InHospitalId,:Name,:RaiseEventName,:StartDate,:StartTime,:TimeLimit,:RemindTime1,:RemindTime2,:DoctorLevel1,:DoctorLevel2,:FormatType,:ItemCode,:WritId,:RemindGroupId,:RemindType,:DeptId,:DeptName,:DoctorGroupId,:DoctorGroupName)");
                parms = new DbParameter[20];
                parms[0] = new OracleParameter(":RemindId", _remindId);
                parms[1] = new OracleParameter(":InHospitalId", inHospitalId);
                parms[2] = new OracleParameter(":Name", remindName);
                parms[3] = new OracleParameter(":RaiseEventName", drivenEvent);
                parms[4] = new OracleParameter(":StartDate", startDate);
                parms[5] = new OracleParameter(":StartTime", startTime);
                parms[6] = new OracleParameter(":TimeLimit", timeLimit);
                parms[7] = new OracleParameter(":RemindTime1", remindTime1);
                parms[8] = new OracleParameter(":RemindTime2", remindTime2);
                parms[9] = new OracleParameter(":DoctorLevel1", writeLevel1);
                parms[10] = new OracleParameter(":DoctorLevel2", writeLevel2);
                parms[11] = new OracleParameter(":FormatType", formatType);
                parms[12] = new OracleParameter(":ItemCode", itemCode);
                // A new write monitor is not yet linked to any record (WSID00 0) and has type "1".
                // MR_FeedbackWrite or SetEntryId fills WSID00 later.
                parms[13] = new OracleParameter(":WritId", Convert.ToInt32(0));
                parms[14] = new OracleParameter(":RemindGroupId", _remindId);
                parms[15] = new OracleParameter(":RemindType", "1");
                parms[16] = new OracleParameter(":DeptId", deptId);
                parms[17] = new OracleParameter(":DeptName", deptName);
                parms[18] = new OracleParameter(":DoctorGroupId", doctorGroupId);
                parms[19] = new OracleParameter(":DoctorGroupName", doctorGroupName);

                // The write monitor is stored before the audit row, so the group id used below
                // already exists in the table.
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);

                // The audit row is added only when the caller asks for it and the item has a
                // non-zero audit limit. It starts at the same moment as the write monitor, uses
                // the audit ranks and type "2", takes its own id from the sequence inside the SQL,
                // and points to the write monitor through JKZID0.
                if (addAuditing && auditingTimeLimit != 0) //如果需要检查审核项目是否及时
                {
                    sb = new StringBuilder();
                    sb.Append("insert into ZS_BLJK00(JKID00,ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,ZDYSDJ,ZGYSDJ,BLGS00,BLXMBH,WSID00,JKZID0,JKLX00,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM)");
                    sb.Append(" values(SQ_ZS_BLJK00_JKID00.nextval,:InHospitalId,:Name,:RaiseEventName,:StartDate,:StartTime,:TimeLimit,:RemindTime1,:RemindTime2,:DoctorLevel1,:DoctorLevel2,:FormatType,:ItemCode,:WritId,:RemindGroupId,:RemindType,:DeptId,:DeptName,:DoctorGroupId,:DoctorGroupName)");
                    parms = new DbParameter[19];                    
                    parms[0] = new OracleParameter(":InHospitalId", inHospitalId);
                    parms[1] = new OracleParameter(":Name", remindName);
                    parms[2] = new OracleParameter(":RaiseEventName", drivenEvent);
                    parms[3] = new OracleParameter(":StartDate", startDate);
                    parms[4] = new OracleParameter(":StartTime", startTime);
                    parms[5] = new OracleParameter(":TimeLimit", auditingTimeLimit);
                    parms[6] = new OracleParameter(":RemindTime1", remindTime1);
                    parms[7] = new OracleParameter(":RemindTime2", remindTime2);
                    parms[8] = new OracleParameter(":DoctorLevel1", doctorLevel1);
                    parms[9] = new OracleParameter(":DoctorLevel2", doctorLevel2);
                    parms[10] = new OracleParameter(":FormatType", formatType);
                    parms[11] = new OracleParameter(":ItemCode", itemCode);
                    parms[12] = new OracleParameter(":WritId", Convert.ToInt32(0));
                    parms[13] = new OracleParameter(":RemindGroupId", _remindId);
                    parms[14] = new OracleParameter(":RemindType", "2");
                    parms[15] = new OracleParameter(":DeptId", deptId);
                    parms[16] = new OracleParameter(":DeptName", deptName);
                    parms[17] = new OracleParameter(":DoctorGroupId", doctorGroupId);
                    parms[18] = new OracleParameter(":DoctorGroupName", doctorGroupName);

                    OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }
        /// <summary>
        /// 病历反馈写入病历审核时限监控
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="remindName"></param>
        /// <param name="itemCode"></param>
        /// <param name="entryId"></param>
        /// <param name="startDate"></param>
        /// <param name="startTime"></param>
        /// <param name="timeLimit">
        ///                         病历要求的审核时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,读取病历要求的审核时限
        /// </param>
        /// <param name="auditingLevel1">
        ///                         审核医师的时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,依据项目的配置进行参数的填充
        /// </param>
        /// <param name="auditingLevel2">
        ///                         审核医师的时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,依据项目的配置进行参数的填充
        /// </param>
        /// <param name="remindTime1">
        ///                         监控预警的时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,依据项目的配置进行参数的填充
        /// </param>
        /// <param name="remindTime2">
        ///                         监控报警的时限，填充规则：
        ///                         1.如果该值不为0,读取该参数的值
        ///                         2.如果该值为0,依据项目的配置进行参数的填充
        /// </param>
        /// <param name="drivenEvent"></param>
        public void MR_RemindAuditing(int inHospitalId, string remindName, string itemCode, int entryId, string startDate, string startTime, int timeLimit, int auditingLevel1, int auditingLevel2, int remindTime1, int remindTime2, string drivenEvent)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DbParameter[] parms = null;

            try
            {
                sb = new StringBuilder();
                sb.Append("select BLXMID,BLXMMC,ZXZDDJ,ZXZGDJ,SHZDDJ,SHZGDJ,ZXSJ00,SHSJ00,YBTXSJ,YZTXSJ,BLGS00 from ZS_BLZCXM where BLXZ00='").Append(EscapeSql(itemCode)).Append("'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());

                // An item with no settings row is skipped without error.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                int remindGroupId = Convert.ToInt32(ds.Tables[0].Rows[0]["BLXMID"]);
                if (remindName == null || remindName == "") remindName = Convert.ToString(ds.Tables[0].Rows[0]["BLXMMC"]).Trim();

                // As in MR_RemindWrite, zero means use the settings: auditingLevel1 = 0 replaces
                // both audit ranks, remindTime1 = 0 replaces both thresholds, and timeLimit = 0
                // takes SHSJ00.
                if (auditingLevel1 == 0)
                {
                    auditingLevel1 = Convert.ToInt32(ds.Tables[0].Rows[0]["SHZDDJ"]);
                    auditingLevel2 = Convert.ToInt32(ds.Tables[0].Rows[0]["SHZGDJ"]);
                }
                if (timeLimit == 0)
                {
                    timeLimit = Convert.ToInt32(ds.Tables[0].Rows[0]["SHSJ00"]);
                }
                if (remindTime1 == 0)
                {
                    remindTime1 = Convert.ToInt32(ds.Tables[0].Rows[0]["YBTXSJ"]);
                    remindTime2 = Convert.ToInt32(ds.Tables[0].Rows[0]["YZTXSJ"]);
                }


                string formatType = Convert.ToString(ds.Tables[0].Rows[0]["BLGS00"]).Trim();

                sb = new StringBuilder();
                sb.Append("select DQKSBH,BMMC00,ZS_BLXX01.YSZBH0,ZS_YSZ000.YSZMC0 from ZS_BLXX01,BM_BMBM00,ZS_YSZ000 where ZYID00=").Append(inHospitalId);
                sb.Append(" and ZS_BLXX01.DQKSBH=BM_BMBM00.BMBH00 and ZS_BLXX01.YSZBH0=ZS_YSZ000.YSZID0");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("病人病历查询出错！");
                }
                int deptId = Convert.ToInt32(ds.Tables[0].Rows[0]["DQKSBH"]);
                string deptName = Convert.ToString(ds.Tables[0].Rows[0]["BMMC00"]);
                int doctorGroupId = Convert.ToInt32(ds.Tables[0].Rows[0]["YSZBH0"]);
                string doctorGroupName = Convert.ToString(ds.Tables[0].Rows[0]["YSZMC0"]);

                // Unlike the audit row created by MR_RemindWrite, this row forms its own group
                // (JKZID0 equals its id). It is linked to entryId at once, so MR_FeedbackAuditing
                // can find it by WSID00.
                int _remindId = CommonHandler.NextSequenceNumber("SQ_ZS_BLJK00_JKID00");

                sb = new StringBuilder();
                sb.Append("insert into ZS_BLJK00(JKID00,ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,ZDYSDJ,ZGYSDJ,BLGS00,BLXMBH,WSID00,JKZID0,JKLX00,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM)");
                sb.Append(" values(:RemindId,:InHospitalId,:Name,:RaiseEventName,:StartDate,:StartTime,:TimeLimit,:RemindTime1,:RemindTime2,:DoctorLevel1,:DoctorLevel2,:FormatType,:ItemCode,:WritId,:RemindGroupId,:RemindType,:DeptId,:DeptName,:DoctorGroupId,:DoctorGroupName)");
                parms = new DbParameter[20];
                parms[0] = new OracleParameter(":RemindId", _remindId);
                parms[1] = new OracleParameter(":InHospitalId", inHospitalId);
                parms[2] = new OracleParameter(":Name", remindName);
                parms[3] = new OracleParameter(":RaiseEventName", drivenEvent);
                parms[4] = new OracleParameter(":StartDate", startDate);
                parms[5] = new OracleParameter(":StartTime", startTime);
                parms[6] = new OracleParameter(":TimeLimit", timeLimit);
                parms[7] = new OracleParameter(":RemindTime1", remindTime1);
                parms[8] = new OracleParameter(":RemindTime2", remindTime2);
                parms[9] = new OracleParameter(":DoctorLevel1", auditingLevel1);
                parms[10] = new OracleParameter(":DoctorLevel2", auditingLevel2);
                parms[11] = new OracleParameter(":FormatType", formatType);
                parms[12] = new OracleParameter(":ItemCode", itemCode);
                parms[13] = new OracleParameter(":WritId", entryId);
                parms[14] = new OracleParameter(":RemindGroupId", _remindId);
                parms[15] = new OracleParameter(":RemindType", "2");
                parms[16] = new OracleParameter(":DeptId", deptId);
                parms[17] = new OracleParameter(":DeptName", deptName);
                parms[18] = new OracleParameter(":DoctorGroupId", doctorGroupId);
                parms[19] = new OracleParameter(":DoctorGroupName", doctorGroupName);

                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }
        /// <summary>
        /// 病历撰写后根据撰写项目情况对监控情况进行更改
        /// </summary>
        /// <param name="inhospitalId">病人的ID编号</param>
        /// <param name="entryId">撰写的ID编号</param>
        /// <param name="itemCode">撰写的项目编码</param>
        /// <param name="createDate">创建日期</param>
        /// <param name="createTime">创建时间</param>
        /// <param name="endDate">完成日期</param>
        /// <param name="endTime">完成时间</param>
        /// <param name="reason">超时描述信息</param>
        /// <param name="finished">撰写是否完成标识T已完成F未完成 如果没完成只记录流水号 反馈情况为2 不为完整项目增加反馈信息 转正同路 </param>
        /// <returns></returns>
        public bool MR_FeedbackWrite(int inhospitalId, int entryId, string itemCode, string createDate, string createTime, string endDate, string endTime, int doctorLevel, string reason, bool finished)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DbParameter[] parms = null;

            try
            {
                string listDate = "";
                string listTime = "";
                string endFlag = "";
                string yldet = "";
                string yltime = "";
                string formatDate = "0";
                System.DateTime listDt = System.DateTime.Now;
                System.DateTime yldt = System.DateTime.Now;
                System.DateTime rowDt = System.DateTime.Now;
                int remindId;
                int remindTime = 0;
                MedicalRecordWritHandler wrth = new MedicalRecordWritHandler();
                // The item settings are read first because their IsSinglePage value decides,
                // further down, whether the daily progress-note matching runs.
                MedicalRecordItemEntity ent = wrth.GetMedicalRecordItem(itemCode);
                DateTime dtStart = CommonHandler.GetDateTime(createDate, createTime);
                // dtEnd, the finish moment, is used to choose among several open monitors of the
                // same item.
                DateTime dtEnd = CommonHandler.GetDateTime(endDate, endTime);

                // The first choice is an open write monitor already linked to this record id, for
                // example through SetEntryId or an earlier unfinished save. Only the first row is
                // used.
                sb.Append("select JKID00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,BLXMBH from ZS_BLJK00 where WSID00=").Append(entryId).Append(" and JKLX00='1' and JKZT00='0' ");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    remindId = 0;
                }
                else
                {
                    remindId = Convert.ToInt32(ds.Tables[0].Rows[0]["JKID00"]);
                    yldet = Convert.ToString(ds.Tables[0].Rows[0]["YLSJ00"]);
                    listDate = Convert.ToString(ds.Tables[0].Rows[0]["SJJSRQ"]);
                    listTime = Convert.ToString(ds.Tables[0].Rows[0]["SJJSSJ"]);
                    remindTime = Convert.ToInt32(ds.Tables[0].Rows[0]["SJ0000"]);
                    yltime = Convert.ToString(ds.Tables[0].Rows[0]["BLXMBH"]);
                    listDt = CommonHandler.GetDateTime(listDate, listTime);
                    // yldt is the matched monitor's deadline. Together with listDt it forms the
                    // span that the second pass tests for overlap.
                    yldt = listDt.AddHours(remindTime);
                }
                if (remindId == 0)
                {
                    // With no linked monitor, the patient's open monitors for this item are
                    // considered. An empty list leaves yltime equal to itemCode for the matching
                    // further down.
                    List<MedicalRecordRemindEntity> list = GetRemindListByItem(inhospitalId, itemCode);
                    if (list.Count == 0)
                    {
                        yltime = itemCode;
                    }
                    else if (list.Count == 1 && (itemCode == MedicalRecordItemCode.入院记录 || itemCode == MedicalRecordItemCode.再次入院记录 || itemCode == MedicalRecordItemCode.二十四小时内入出院记录 || itemCode == MedicalRecordItemCode.二十四小时内入院死亡记录 || itemCode == MedicalRecordItemCode.首次病程记录 || itemCode == MedicalRecordItemCode.上级医师查房记录 || itemCode == MedicalRecordItemCode.死亡记录 || itemCode == MedicalRecordItemCode.出院记录 || itemCode == MedicalRecordItemCode.严重精神障碍患者出院信息单 || itemCode == MedicalRecordItemCode.严重精神障碍患者报告卡))
                    {
                        // A single open monitor is taken directly only for the item codes listed
                        // in the condition. Other items, and any list longer than one, go through
                        // the time-window search.
                        remindId = list[0].Id;
                        yldet = list[0].DrivenEvent;
                        listDate = list[0].StartDate;
                        listTime = list[0].StartTime;
                        remindTime = list[0].TimeLimit;
                        yltime = list[0].ItemCode;
                        listDt = CommonHandler.GetDateTime(listDate, listTime);
                        yldt = listDt.AddHours(remindTime);
                    }
                    else
                    {
                        // Each candidate owns the span from its start up to the next candidate's
                        // start, and the last one's span runs to one minute past now. The first
                        // span containing dtEnd wins. With starts at 08:00 and 20:00 and a finish
                        // at 21:00, the second monitor is chosen; a finish before 08:00 matches
                        // none.
                        for (int i = 0; i < list.Count; i++)
                        {
                            MedicalRecordRemindEntity a = list[i];
                            System.DateTime dtA = CommonHandler.GetDateTime(a.StartDate, a.StartTime);
                            System.DateTime dtB = SystemUtil.Now.AddMinutes(1);
                            if (list.Count > i + 1) dtB = CommonHandler.GetDateTime(list[i + 1].StartDate, list[i + 1].StartTime);
                            if (System.DateTime.Compare(dtEnd, dtA) >= 0 && System.DateTime.Compare(dtEnd, dtB) < 0)
                            {
                                remindId = a.Id;
                                yldet = a.DrivenEvent;
                                listDate = a.StartDate;
                                listTime = a.StartTime;
                                remindTime = a.TimeLimit;
                                yltime = a.ItemCode;
                                listDt = CommonHandler.GetDateTime(listDate, listTime);
                                yldt = listDt.AddHours(remindTime);
                                break;
                            }
                        }
                    }
                }
                // A matched monitor is updated in place. When finished, it gets state "1" and a
                // CGSJBZ from TimeLimitFlag. When unfinished, it keeps state "0" with flag "0",
                // but the end date, record id, rank, item code and reason are still written. An
                // unfinished save therefore links the record, and the next call finds the monitor
                // by WSID00.
                if (remindId != 0)
                {
                    if (finished) { endFlag = TimeLimitFlag(listDate, listTime, endDate, endTime, remindTime); formatDate = "1"; }
                    else
                    {
                        endFlag = "0";
                        formatDate = "0";
                    }

                    sb = new StringBuilder();
                    // BLXMBH is overwritten with the written item's code, so a monitor matched
                    // across items takes the code of the record that closed it.
                    sb.Append("update ZS_BLJK00 set JKZT00=:JKZT00,WCRQ00=:EndDate,WCSJ00=:EndTime,CGSJBZ=:EndFlag,WSID00=:WritId,WCYSDJ=:DoctorLevel,BLXMBH=:ItemCode,WCQKPS=:WCQKPS where JKID00=:RemindId");
                    parms = new DbParameter[9];
                    parms[0] = new OracleParameter(":JKZT00", formatDate);
                    parms[1] = new OracleParameter(":EndDate", endDate);
                    parms[2] = new OracleParameter(":EndTime", endTime);
                    parms[3] = new OracleParameter(":EndFlag", endFlag);
                    parms[4] = new OracleParameter(":WritId", entryId);
                    parms[5] = new OracleParameter(":DoctorLevel", doctorLevel);
                    parms[6] = new OracleParameter(":ItemCode", itemCode);
                    parms[7] = new OracleParameter(":WCQKPS", reason);
                    parms[8] = new OracleParameter(":RemindId", remindId);

                    OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);

                    sb = new StringBuilder();
                    // Audit rows created together with this monitor (JKZID0 equals its id, type
                    // "2") are linked to the same record, so MR_FeedbackAuditing can later find
                    // them by WSID00.
                    sb.Append("update ZS_BLJK00 set WSID00=:WritId where JKZID0=:RemindId and JKLX00='2'");
                    parms = new DbParameter[2];
                    parms[0] = new OracleParameter(":WritId", entryId);
                    parms[1] = new OracleParameter(":RemindId", remindId);
                    OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                }
                //这块为了控制时限用 没其他作用
                if (ent.IsSinglePage == "0")
                {
                    // The second pass pairs a record with daily progress-note monitors. Writing a
                    // 日常病程记录 against a 日常病程记录 monitor needs nothing more. When the matched monitor
                    // was a 日常病程记录 but another item was written, the pass looks for open monitors
                    // of the written item. For any other monitor item, it looks for open 日常病程记录
                    // monitors. Candidates come back ordered by start date.
                    sb = new StringBuilder();
                    if (yltime == MedicalRecordItemCode.日常病程记录 && itemCode == MedicalRecordItemCode.日常病程记录)
                    {
                    }
                    else if (yltime == MedicalRecordItemCode.日常病程记录 && itemCode != MedicalRecordItemCode.日常病程记录)
                    {
                        sb.Append("select JKID00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,BLXMBH from ZS_BLJK00");
                        sb.Append(" where ZYID00=").Append(inhospitalId).Append(" and BLXMBH='").Append(EscapeSql(itemCode)).Append("' and JKLX00='1' and JKZT00='0' order by SJJSRQ");
                    }
                    else if (yltime != MedicalRecordItemCode.日常病程记录)
                    {
                        sb.Append("select JKID00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,BLXMBH from ZS_BLJK00");
                        sb.Append(" where ZYID00=").Append(inhospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.日常病程记录).Append("' and JKLX00='1' and JKZT00='0' order by SJJSRQ");
                    }
                    // The query text is empty only in the daily-note-to-daily-note case, which
                    // ends here with true.
                    if (sb.ToString() == "")
                    {
                        return true;
                    }
                    ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // When no monitor was matched in the first pass, the earliest candidate is
                        // taken without any time check.
                        if (remindId == 0)
                        {
                            remindId = Convert.ToInt32(ds.Tables[0].Rows[0]["JKID00"]);
                            listDate = Convert.ToString(ds.Tables[0].Rows[0]["SJJSRQ"]);
                            listTime = Convert.ToString(ds.Tables[0].Rows[0]["SJJSSJ"]);
                            remindTime = Convert.ToInt32(ds.Tables[0].Rows[0]["SJ0000"]);
                            yltime = Convert.ToString(ds.Tables[0].Rows[0]["BLXMBH"]);
                        }
                        else
                        {
                            // Otherwise a candidate is kept only if its span, from start to start
                            // plus SJ0000 hours, overlaps the first monitor's span from listDt to
                            // yldt. For example, a daily note running from 08:00 to 08:00 the next
                            // day overlaps a monitor running from 12:00 to 18:00. remindId is
                            // cleared after each row that fails, so finding none ends the method
                            // with true and no second update.
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                remindId = Convert.ToInt32(dr["JKID00"]);
                                listDate = Convert.ToString(dr["SJJSRQ"]);
                                listTime = Convert.ToString(dr["SJJSSJ"]);
                                remindTime = Convert.ToInt32(dr["SJ0000"]);
                                yltime = Convert.ToString(dr["BLXMBH"]);
                                rowDt = CommonHandler.GetDateTime(listDate, listTime);
                                if (System.DateTime.Compare(rowDt.AddHours(remindTime), listDt) >= 0 && System.DateTime.Compare(rowDt, yldt) <= 0)
                                {
                                    break;
                                }
                                remindId = 0;
                            }
                            if (remindId == 0)
                            {
                                return true;
                            }
                        }
                        // The chosen candidate gets the same update as in the first pass, with its
                        // own start and limit used for the overdue flag, and its audit rows are
                        // linked as well.
                        if (finished) { endFlag = TimeLimitFlag(listDate, listTime, endDate, endTime, remindTime); formatDate = "1"; }
                        else
                        {
                            endFlag = "0";
                            formatDate = "0";
                        }

                        sb = new StringBuilder();
                        sb.Append("update ZS_BLJK00 set JKZT00=:JKZT00,WCRQ00=:EndDate,WCSJ00=:EndTime,CGSJBZ=:EndFlag,WSID00=:WritId,WCYSDJ=:DoctorLevel,BLXMBH=:ItemCode,WCQKPS=:WCQKPS where JKID00=:RemindId");
                        parms = new DbParameter[9];
                        parms[0] = new OracleParameter(":JKZT00", formatDate);
                        parms[1] = new OracleParameter(":EndDate", endDate);
                        parms[2] = new OracleParameter(":EndTime", endTime);
                        parms[3] = new OracleParameter(":EndFlag", endFlag);
                        parms[4] = new OracleParameter(":WritId", entryId);
                        parms[5] = new OracleParameter(":DoctorLevel", doctorLevel);
                        parms[6] = new OracleParameter(":ItemCode", itemCode);
                        parms[7] = new OracleParameter(":WCQKPS", reason);
                        parms[8] = new OracleParameter(":RemindId", remindId);

                        OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);

                        sb = new StringBuilder();
                        sb.Append("update ZS_BLJK00 set WSID00=:WritId where JKZID0=:RemindId and JKLX00='2'");
                        parms = new DbParameter[2];
                        parms[0] = new OracleParameter(":WritId", entryId);
                        parms[1] = new OracleParameter(":RemindId", remindId);
                        OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                    }
                }
                // Every path that does not throw returns true.
                return true;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 病历审核后根据审核项目改变监控情况
        /// </summary>
        /// <param name="entryId">撰写的ID编号</param>
        /// <param name="endDate">审核日期</param>
        /// <param name="endTime">审核时间</param>
        /// <returns></returns>
        public void MR_FeedbackAuditing(int entryId, string endDate, string endTime)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DbParameter[] parms = null;

            try
            {
                string listDate, listTime, endFlag;
                int remindId;
                int remindTime = 0;

                // Audit monitors are found by the linked record id and type "2", in any state, and
                // only the first row is closed. With no row the call does nothing.
                sb.Append("select JKID00,SJJSRQ,SJJSSJ,SJ0000 from ZS_BLJK00 where WSID00=").Append(entryId).Append(" and JKLX00='2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                remindId = Convert.ToInt32(ds.Tables[0].Rows[0]["JKID00"]);
                listDate = Convert.ToString(ds.Tables[0].Rows[0]["SJJSRQ"]);
                listTime = Convert.ToString(ds.Tables[0].Rows[0]["SJJSSJ"]);
                remindTime = Convert.ToInt32(ds.Tables[0].Rows[0]["SJ0000"]);
                if (remindId != 0)
                {
                    // The audit row is closed with state "1", and its overdue flag is measured
                    // against the audit row's own start and limit.
                    endFlag = TimeLimitFlag(listDate, listTime, endDate, endTime, remindTime);

                    sb = new StringBuilder();
                    sb.Append("update ZS_BLJK00 set JKZT00='1',WCRQ00=:EndDate,WCSJ00=:EndTime,CGSJBZ=:EndFlag where JKID00=:RemindId");
                    parms = new DbParameter[4];
                    parms[0] = new OracleParameter(":EndDate", endDate);
                    parms[1] = new OracleParameter(":EndTime", endTime);
                    parms[2] = new OracleParameter(":EndFlag", endFlag);
                    parms[3] = new OracleParameter(":RemindId", remindId);
                    OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }
        /// <summary>
        /// 判断完成时间是否超时
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="startTime"></param>
        /// <param name="endDate"></param>
        /// <param name="endTime"></param>
        /// <param name="timeLimit"></param>
        /// <returns></returns>
        public string TimeLimitFlag(string startDate, string startTime, string endDate, string endTime, int timeLimit)
        {
            string endFlag = "";
            DateTime st = CommonHandler.GetDateTime(startDate, startTime);
            DateTime fn = CommonHandler.GetDateTime(endDate, endTime);
            // Returns "0" when the finish is at or before start plus timeLimit hours, and "1"
            // otherwise. With a start at 08:00 and a 24-hour limit, a finish at 08:00 the next day
            // gives "0" and a finish one minute later gives "1". The feedback methods store the
            // result in CGSJBZ.
            if (System.DateTime.Compare(fn, st.AddHours(System.Convert.ToDouble(timeLimit))) <= 0)
            {
                endFlag = "0";
            }
            else
            {
                endFlag = "1";
            }
            return endFlag;
        }
        /// <summary>
        /// 入院生成病历监控信息
        /// </summary>
        /// <param name="inHospitalId">病人ID</param>
        public void InHospitalRemind(int inHospitalId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DbParameter[] parms = null;
            MedicalRecordItemEntity entity = null;
            MedicalRecordWritHandler handler = new MedicalRecordWritHandler();

            try
            {
                // The admission date and time come from ZS_BLXX01; a missing row throws before any
                // monitor is written.
                sb.Append("select RYRQ00,RYSJ00 from ZS_BLXX01 where ZYID00=").Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("该病人没有入院信息！");
                }
                string rwDate = Convert.ToString(ds.Tables[0].Rows[0]["RYRQ00"]),
                    rwTime = Convert.ToString(ds.Tables[0].Rows[0]["RYSJ00"]);

                // Four write monitors start at admission. Each takes its limits and ranks from its
                // item settings and may get an audit row; only the 上级医师查房记录 monitor fixes its own
                // limit, at 48 hours. An item without settings is skipped inside MR_RemindWrite,
                // so fewer rows may be created.
                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.入院记录, rwDate, rwTime, 0, 0, 0, 0, 0, true, "入科");

                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.首次病程记录, rwDate, rwTime, 0, 0, 0, 0, 0, true, "入科首次病程");

                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.上级医师查房记录, rwDate, rwTime, 48, 0, 0, 0, 0, true, "入科48小时内主治医师首次查房");

                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.阶段小结, rwDate, rwTime, 0, 0, 0, 0, 0, true, "入科");
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err, "");
                throw err;
            }
        }
        /// <summary>
        /// 出院生成病历监控信息
        /// </summary>
        /// <param name="inHospitalId">病人ID</param>
        public void OutHospitalRemind(int inHospitalId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DbParameter[] parms = null;

            try
            {
                string rwDate, rwTime, mjDate, mjTime;
                MedicalRecordWritHandler handler = new MedicalRecordWritHandler();
                MedicalRecordItemEntity entity = null;

                // Only a ZS_BLXX01 row with ZRBZ00 '0' counts as the admission here.
                sb.Append("select RYRQ00,RYSJ00 from ZS_BLXX01 where ZYID00=").Append(inHospitalId).Append(" and ZRBZ00='0'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("该病人没有入院信息！");
                }
                rwDate = Convert.ToString(ds.Tables[0].Rows[0]["RYRQ00"]);
                rwTime = Convert.ToString(ds.Tables[0].Rows[0]["RYSJ00"]);

                sb = new StringBuilder();
                // The discharge date comes from SJCYRQ, while the time comes from CYDJSJ.
                sb.Append("select SJCYRQ,CYDJSJ from ZY_BRXXB0 where ZYID00=").Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("该病人没有出院信息！");
                }
                mjDate = Convert.ToString(ds.Tables[0].Rows[0]["SJCYRQ"]);
                mjTime = Convert.ToString(ds.Tables[0].Rows[0]["CYDJSJ"]);

                // Stays shorter than one day get no discharge monitor. If a patient is admitted at
                // 08:00 and discharged at 20:00 the same day, admission plus one day is later than
                // discharge, so the method returns. A stay of exactly 24 hours still creates the
                // monitor.
                if (System.DateTime.Compare(CommonHandler.GetDateTime(rwDate, rwTime).AddDays(1), CommonHandler.GetDateTime(mjDate, mjTime)) > 0)
                {
                    return;
                }

                // The monitor starts at the discharge moment, with limits from the item settings
                // and an audit row when the item defines an audit limit.
                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.出院记录, mjDate, mjTime, 0, 0, 0, 0, 0, true, "出科");
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err, "");
                throw err;
            }
        }
        /// <summary>
        /// 死亡生成病历监控信息
        /// </summary>
        /// <param name="inHospitalId">病人ID</param>
        public void DeadRemind(int inHospitalId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DbParameter[] parms = null;

            try
            {
                string rwDate, rwTime, mjDate, mjTime;
                MedicalRecordWritHandler handler = new MedicalRecordWritHandler();
                MedicalRecordItemEntity entity = null;

                sb.Append("select RYRQ00,RYSJ00 from ZS_BLXX01 where ZYID00=").Append(inHospitalId).Append(" and ZRBZ00='0'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("该病人没有入院信息！");
                }
                rwDate = Convert.ToString(ds.Tables[0].Rows[0]["RYRQ00"]);
                rwTime = Convert.ToString(ds.Tables[0].Rows[0]["RYSJ00"]);

                sb = new StringBuilder();
                sb.Append("select SJCYRQ,CYDJSJ from ZY_BRXXB0 where ZYID00=").Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("该病人没有出院信息！");
                }
                mjDate = Convert.ToString(ds.Tables[0].Rows[0]["SJCYRQ"]);
                mjTime = Convert.ToString(ds.Tables[0].Rows[0]["CYDJSJ"]);

                // The same one-day rule as OutHospitalRemind applies. Past it, two monitors start
                // at the discharge moment with settings-based limits: 死亡记录 and 死亡病例讨论记录.
                if (System.DateTime.Compare(CommonHandler.GetDateTime(rwDate, rwTime).AddDays(1), CommonHandler.GetDateTime(mjDate, mjTime)) > 0)
                {
                    return;
                }

                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.死亡记录, mjDate, mjTime, 0, 0, 0, 0, 0, true, "病人死亡");
                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.死亡病例讨论记录, mjDate, mjTime, 0, 0, 0, 0, 0, true, "病人死亡");
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err, "");
                throw err;
            }
        }
        /// <summary>
        /// 日常病程记录的病历监控信息生成
        /// </summary>
        /// <param name="inHospitalId">病人ID</param>
        private void DailyRemind_1(int inHospitalId, System.DateTime inDateTime, System.DateTime illDateTime, string illLevel, string preIllLevel)
        {
            DataSet ds = null;
            string listDate, listTime;
            System.DateTime rmdDT;
            bool writ = false;
            System.DateTime nowDt = System.DateTime.Now;
            StringBuilder sb = null;

            bool isAlreadyWrite = false;
            sb = new StringBuilder();
            // The anchor is the newest existing 日常病程记录 monitor of the patient, by start date and
            // then time, in any state. Without one, the anchor is the admission moment and
            // isAlreadyWrite stays false.
            sb.Append("select * from (select SJJSRQ,SJJSSJ from ZS_BLJK00 where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='" + MedicalRecordItemCode.日常病程记录 + "' order by SJJSRQ desc,SJJSSJ desc) where rownum=1");
            ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds.Tables[0].Rows.Count == 0)
            {
                rmdDT = inDateTime;
            }
            else
            {
                isAlreadyWrite = true;
                listDate = Convert.ToString(ds.Tables[0].Rows[0]["SJJSRQ"]);
                listTime = Convert.ToString(ds.Tables[0].Rows[0]["SJJSSJ"]);
                rmdDT = CommonHandler.GetDateTime(listDate, listTime);
            }
            //最大撰写间隔3天
            if (System.DateTime.Compare(rmdDT, inDateTime.AddDays(3)) < 0)
            {
                // Within the first three days after admission the anchor only moves forward one
                // day at a time, staying before now and before the three-day mark.
                while (System.DateTime.Compare(rmdDT.AddDays(1), nowDt) < 0 && System.DateTime.Compare(rmdDT.AddDays(1), inDateTime.AddDays(3)) < 0)
                {
                    rmdDT = rmdDT.AddDays(1);
                }
            }
            else
            {
                //取病情设置
                string illDate;
                // An illness level is looked up only when the caller passed none. The newest
                // ZS_BRBQXX row gives the level, and the second newest gives the previous level,
                // defaulting to "3". A level start earlier than admission is raised to admission.
                // With no rows, both the level and the previous level are "3".
                if (illLevel == null || illLevel == "")
                {
                    //BQ0000 1：病危（Ⅰ级护理） 2：病重（Ⅱ级护理） 3：一般（Ⅲ级护理） 4：慢性病 
                    sb = new StringBuilder();
                    sb.Append("select BQ0000,KSRQ00 from ZS_BRBQXX where ZYID00=").Append(inHospitalId).Append(" order by KSRQ00 desc");
                    ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        illLevel = "3";
                        preIllLevel = illLevel;
                        illDateTime = inDateTime;
                    }
                    else
                    {
                        illLevel = Convert.ToString(ds.Tables[0].Rows[0]["BQ0000"]);
                        illDate = Convert.ToString(ds.Tables[0].Rows[0]["KSRQ00"]);
                        if (ds.Tables[0].Rows.Count == 1) { preIllLevel = "3"; }
                        else
                        {
                            preIllLevel = Convert.ToString(ds.Tables[0].Rows[1]["BQ0000"]);
                        }
                        // The level start carries only a date, because an empty time string is
                        // passed.
                        illDateTime = CommonHandler.GetDateTime(illDate, "");
                        if (System.DateTime.Compare(illDateTime, inDateTime) < 0)
                        {
                            illDateTime = inDateTime;
                        }

                    }
                }
                   
                // This line keeps the anchor at or after the current illness level's start.
                if (System.DateTime.Compare(rmdDT, illDateTime) < 0) { rmdDT = illDateTime; }
                //1：病危（Ⅰ级护理） 2：病重（Ⅱ级护理） 3：一般（Ⅲ级护理） 4：慢性病
                int dayNumber = 3;
                // The interval in days per level is 1→1, 2→2, 3→3 and 4→5; any other value keeps
                // 3.
                if (illLevel == "1") dayNumber = 1;
                else if (illLevel == "2") dayNumber = 2;
                else if (illLevel == "3") dayNumber = 3;
                else if (illLevel == "4") dayNumber = 5;

                writ = false;
                //处理之前没写日常病程记录的情况 从入科时间算起
                if (!isAlreadyWrite)
                {
                    // Without an earlier daily-note monitor, the monitor starts at admission and
                    // is written once.
                    rmdDT = inDateTime;
                    writ = true;
                }
                else
                {
                    // When the level is unchanged, the anchor steps forward by whole intervals
                    // while the next step is still before now, and any step means a monitor is
                    // due. For example, an anchor at day 0 09:00, a 2-day interval and now at day
                    // 3 10:00 give one step, to day 2 09:00.
                    if (illLevel == preIllLevel)
                    {
                        while (System.DateTime.Compare(rmdDT.AddDays(dayNumber), nowDt) < 0)
                        {
                            rmdDT = rmdDT.AddDays(dayNumber);
                            writ = true;
                        }
                    }
                    else
                    {
                        //单独判断 取最近的病情设定天数
                        if (System.DateTime.Compare(rmdDT, illDateTime) < 0)
                        {
                            rmdDT = illDateTime;
                        }
                        else
                        {
                            while (System.DateTime.Compare(rmdDT.AddDays(dayNumber), nowDt) < 0)
                            {
                                rmdDT = rmdDT.AddDays(dayNumber);
                                writ = true;
                            }
                        }
                    }
                }

                if (writ)
                {
                    string remindName = "";
                    //BQ0000 1：病危（Ⅰ级护理） 2：病重（Ⅱ级护理） 3：一般（Ⅲ级护理） 4：慢性病 
                    if (illLevel == "1") remindName = "病危患者1天1次日常病程记录";
                    else if (illLevel == "2") remindName = "病重患者2天1次日常病程记录";
                    else if (illLevel == "3") remindName = "病情稳定患者3天1次日常病程记录";
                    else if (illLevel == "4") remindName = "慢性病患者5天1次日常病程记录";

                    // The limit is the interval in hours, the first threshold a third of it and
                    // the second a ninth, in integer hours. A 2-day interval gives 48, 16 and 5; a
                    // 5-day interval gives 120, 40 and 13.
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.日常病程记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), dayNumber * 24, 0, 0, dayNumber * 24 / 3, dayNumber * 24 / 9, true, remindName);
                }
            }

        } 
        /// <summary>
        /// 主治医师查房的病历监控信息生成
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="illLevel"></param>
        /// <param name="preIllLevel"></param>
        private void DailyRemind_2(int inHospitalId, System.DateTime inDateTime, System.DateTime illDateTime, string illLevel, string preIllLevel)
        {
            if (illLevel == "4") // 慢性病就不控制主治查房了
            {
                return;
            }
            DataSet ds = null;
            string lastDate, lastTime;
            System.DateTime rmdDT;
            bool writ = false;
            System.DateTime nowDt = System.DateTime.Now;
            StringBuilder sb = new StringBuilder();
            // The anchor is the newest 上级医师查房记录 monitor whose YLSJ00 contains 主治医师, in any state.
            // Without one, the anchor is two days after admission.
            sb.Append("select * from (select SJJSRQ,SJJSSJ from ZS_BLJK00 where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.上级医师查房记录).Append("' and YLSJ00 like '%主治医师%' order by SJJSRQ desc,SJJSSJ desc) where rownum=1");
            ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds.Tables[0].Rows.Count == 0)
            {
                rmdDT = inDateTime.AddDays(2);
            }
            else
            {
                lastDate = Convert.ToString(ds.Tables[0].Rows[0]["SJJSRQ"]);
                lastTime = Convert.ToString(ds.Tables[0].Rows[0]["SJJSSJ"]);
                rmdDT = CommonHandler.GetDateTime(lastDate, lastTime);
            }
            //1：病危（Ⅰ级护理） 2：病重（Ⅱ级护理） 3：一般（Ⅲ级护理） 4：慢性病
            int dayNumber = 3;
            // The interval in days per level is 1→1, 2→3 and 3→5, with 3 for any other value.
            // Level 4 has already returned above.
            if (illLevel == "1") dayNumber = 1;
            else if (illLevel == "2") dayNumber = 3;
            else if (illLevel == "3") dayNumber = 5;
            else if (illLevel == "4") dayNumber = 0;

            writ = false;
            if (illLevel == preIllLevel)
            {
                while (System.DateTime.Compare(rmdDT.AddDays(dayNumber), nowDt) < 0)
                {
                    rmdDT = rmdDT.AddDays(dayNumber);
                    writ = true;
                }
            }
            else
            {
                // When the level changed and the anchor lies before the new level's start, the
                // anchor moves to that start and nothing is written in this call.
                if (System.DateTime.Compare(rmdDT, illDateTime) < 0) { rmdDT = illDateTime; }
                else
                {
                    while (System.DateTime.Compare(rmdDT.AddDays(dayNumber), nowDt) < 0)
                    {
                        rmdDT = rmdDT.AddDays(dayNumber);
                        writ = true;
                    }
                }
            }
            if (writ)
            {
                string remindName = "";
                //BQ0000 1：病危（Ⅰ级护理） 2：病重（Ⅱ级护理） 3：一般（Ⅲ级护理） 
                if (illLevel == "1") remindName = "病危患者1天1次主治医师查房记录";
                else if (illLevel == "2") remindName = "病重患者3天1次主治医师查房记录";
                else if (illLevel == "3") remindName = "病情稳定患者5天1次主治医师查房记录";

                // Uses the same limit and threshold scheme as the daily note; a 3-day interval
                // gives 72 hours, 24 and 8.
                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.上级医师查房记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), dayNumber * 24, 0, 0, dayNumber * 24 / 3, dayNumber * 24 / 9, true, remindName);
            }
        }
        /// <summary>
        /// 住院临床病历监控监控信息生成
        /// </summary>
        /// <param name="inHospitalId">病人ID</param>
        public void DailyRemind_InPatient(int inHospitalId)
        {
            DataSet ds0 = null;
            DataSet ds = null;
            string illLevel = "3";
            string preIllLevel = "";
            string rwDate = "";
            string rwTime = "";
            string listDate = "";
            string listTime = "";
            string stopDate = "";
            string stopTime = "";
            string remindName = "";
            int dayNumber = 0;
            DateTime rwcdt;
            DateTime ksdt = DateTime.Now;
            DateTime dt, dt2, rmdDT;
            bool writ = false;
            DateTime nowDt = DateTime.Now;

            DateTime yzksdt = DateTime.MaxValue;
            DateTime yzjsdt = DateTime.MaxValue;
            StringBuilder sb = null;
            bool isAlreadyWrite = false;
            MedicalRecordWritEntity entity = null;
            MedicalRecordHandler medicalRecordHandler = new MedicalRecordHandler();
            MedicalRecordWritHandler wrth = new MedicalRecordWritHandler();
            MedicalRecordItemEntity enty = null;
            //病历撰写
            List<MedicalRecordWritEntity> writList = wrth.GetMedicalRecordWritListByInpatient(inHospitalId);
            List<MedicalRecordFlowEntity> medicalRecordFlowList = medicalRecordHandler.GetMedicalRecordFlowList(inHospitalId);
            sb = new StringBuilder();
            sb.Append("select RYRQ00,RYSJ00 from ZS_BLXX01 where ZYID00=").Append(inHospitalId);
            ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            // A patient without a ZS_BLXX01 row is skipped without error, whereas
            // DailyRemind_InPatient2 throws in that case.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }
            rwDate = Convert.ToString(ds.Tables[0].Rows[0]["RYRQ00"]);
            rwTime = Convert.ToString(ds.Tables[0].Rows[0]["RYSJ00"]);
            //20150923 老系统上传的入院信息无日期，特殊处理 通过【入区记录】获得是日期
            if (rwDate == "20991231")
            {
                 // The replacement admission moment is the first 新入 row of bq_brldxx, and it is
                 // written back to ZS_BLXX01 so later calls read it directly. Without such a row
                 // the literal date stays and is parsed as it is.
                 sb = new StringBuilder();
                 sb.Append("select qsrq00,qssj00 from bq_brldxx where zyid00=").Append (inHospitalId).Append( " and qszt00 ='新入' and rownum=1");
                 ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                 if (ds.Tables[0].Rows.Count > 0)
                 {
                     rwDate = Convert.ToString(ds.Tables[0].Rows[0]["qsrq00"]);
                     rwTime = Convert.ToString(ds.Tables[0].Rows[0]["qssj00"]);
                     //更新病历首页
                     sb = new StringBuilder();
                     sb.Append("update ZS_BLXX01 set RYRQ00=:InDate,RYSJ00=:InTime where ZYID00=").Append(inHospitalId);
                     DbParameter[] parms = new DbParameter[2];
                     parms[0] = new OracleParameter(":InDate", rwDate);
                     parms[1] = new OracleParameter(":InTime", rwTime);
                     OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                 }
            }
            // rwcdt, the admission moment, is the default base for the illness-level schedule and
            // the start for stage summaries.
            rwcdt = CommonHandler.GetDateTime(rwDate, rwTime);
            sb = new StringBuilder();
            // The patient's orders other than state '4', newest start first, drive both the
            // illness level and the rescue check, so ds0 is kept for the second use further down.
            sb.Append("select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00 from bq_yjyz00");
            sb.Append(" where zyid00=").Append(inHospitalId).Append(" and YZZT00<>'4' order by QYRQ00 desc");
            ds0 = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds0.Tables[0].Rows.Count == 0)
            {
                illLevel = "3";
                preIllLevel = illLevel;
                dt = rwcdt;
            }
            else
            {
                illLevel = "";
                //取最新的病危、病重、通知医嘱
                dt = rwcdt;
                bool writeList = false;
                // The first, and therefore newest, order whose name contains 病危通知 or 病重通知 sets
                // level "1" or "2", and its start becomes the schedule base. If that order was
                // stopped at or before now, the level drops to "3" and the base becomes one day
                // after the stop; a stop still in the future keeps the start. Later orders are not
                // examined.
                for (int i = 0; i < ds0.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds0.Tables[0].Rows[i];
                    string item = Convert.ToString(dr["ZLXMJC"]);
                    listDate = Convert.ToString(dr["QYRQ00"]);
                    listTime = Convert.ToString(dr["QYSJ00"]);
                    if (dr["TZRQ00"] == DBNull.Value)
                    {
                        stopDate = "";
                    }
                    else
                    {
                        stopDate = Convert.ToString(dr["TZRQ00"]);
                    }
                    if (dr["TZSJ00"] == DBNull.Value)
                    {
                        stopTime = "";
                    }
                    else
                    {
                        stopTime = Convert.ToString(dr["TZSJ00"]);
                    }
                    preIllLevel = "";
                    if (item.Contains("病危通知") || item.Contains("病重通知"))
                    {
                        writeList = true;

                        if (item.Contains("病危通知"))
                        {
                            illLevel = "1";
                        }
                        else
                        {
                            illLevel = "2";
                        }
                        yzksdt = CommonHandler.GetDateTime(listDate, listTime);
                        if (stopDate == "")
                        {
                            dt = yzksdt;
                        }
                        else
                        {
                            yzjsdt = CommonHandler.GetDateTime(stopDate, stopTime);
                            if (System.DateTime.Compare(yzjsdt, System.DateTime.Now) <= 0)
                            {
                                illLevel = "3";
                                dt = yzjsdt.AddDays(1);
                            }
                            else
                            {
                                dt = yzksdt;
                            }
                        }
                        break;
                    }
                }
                // When there are orders but none of these kinds, the level is "3" and the base is
                // admission.
                if (!writeList)
                {
                    illLevel = "3";
                    dt = rwcdt;
                }
            }
            // An empty level cannot survive this point; it falls back to "3".
            if (illLevel == "")
            {
                illLevel = "3";
            }
            #region 日常病程记录提醒
            // For level 1 a weekly round by a 主任 doctor is due. The base date at midnight steps
            // forward in 7-day moves while the next step is before now. A 168-hour monitor with
            // thresholds 56 and 28 is then written, unless a 主任 round monitor not in state '2'
            // already starts on that day.
            if (illLevel == "1")
            {
                dayNumber = 7;
                rmdDT = dt.Date;
                while (System.DateTime.Compare(rmdDT.AddDays(dayNumber), nowDt) < 0)
                {
                    rmdDT = rmdDT.AddDays(dayNumber);
                }
                writ = false;
                sb = new StringBuilder();
                sb.Append("select JKID00 from ZS_BLJK00");
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.上级医师查房记录).Append("' and YLSJ00 like '%主任%'");
                sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    writ = true;
                }
                if (!writ)
                {
                    remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddDays(7)).ToString("yy-MM-dd HH:mm") + " ";
                    remindName += "危重病历一周内需科主任或副主任以上医师查房记录";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.上级医师查房记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), 7 * 24, 0, 0, 7 * 24 / 3, 7 * 24 / 6, false, remindName);
                }
            }
            #endregion
            //判断阶段小结
            enty = wrth.GetMedicalRecordItem(MedicalRecordItemCode.阶段小结);
            // WriteTimeLimit is used as hours (AddHours). A value of 0 throws here, because
            // AddHours(0) would never move the loop below forward.
            dayNumber = enty.WriteTimeLimit;
            if (dayNumber == 0)
            {
                throw new Exception("阶段小结项目撰写时限设置错误，请联系管理员！");
            }
            // Stage summaries fall due every limit hours from admission day at midnight. With 720
            // hours and an admission 40 days ago, the due moment is admission day plus 30 days.
            rmdDT = rwcdt.Date;
            while (System.DateTime.Compare(rmdDT.AddHours(dayNumber), nowDt) < 0)
            {
                rmdDT = rmdDT.AddHours(dayNumber);
            }
            entity = null;
            // A 阶段小结, 交班记录, 接班记录, 转出记录 or 转入记录 record created at or after the due moment counts as
            // done; the first such record ends the search.
            foreach (MedicalRecordWritEntity p in writList)
            {
                if (p.ItemCode == MedicalRecordItemCode.阶段小结 || p.ItemCode == MedicalRecordItemCode.交班记录 || p.ItemCode == MedicalRecordItemCode.接班记录 || p.ItemCode == MedicalRecordItemCode.转出记录 || p.ItemCode == MedicalRecordItemCode.转入记录)
                {
                    dt2 = CommonHandler.GetDateTime(p.CreateDate, p.CreateTime);
                    if (System.DateTime.Compare(rmdDT, dt2) <= 0)
                    {
                        entity = p;
                        break;
                    }
                }
            }
            if (entity == null)
            {
                writ = false;
                sb = new StringBuilder();
                sb.Append("select JKID00 from ZS_BLJK00");
                // Every duplicate check in this method looks for a monitor of the same item whose
                // start date SJJSRQ equals the due date and whose state is not '2'. Repeated runs
                // on the same day therefore add no second row, while a monitor cleared to '2' can
                // be recreated.
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.阶段小结).Append("'");
                sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    writ = true;
                }
                if (!writ)
                {
                    remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddHours(dayNumber)).ToString("yy-MM-dd HH:mm") + " ";
                    remindName += "阶段小结";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.阶段小结, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                }
            }
            if (medicalRecordFlowList.Count > 1)
            {
                // A transfer is read from the last two movement entries. Different departments
                // mean a 转入记录 is due from the last entry's in moment.
                if (medicalRecordFlowList[medicalRecordFlowList.Count - 1].InDeptId != medicalRecordFlowList[medicalRecordFlowList.Count - 2].InDeptId)//转科
                {
                    rmdDT = CommonHandler.GetDateTime(medicalRecordFlowList[medicalRecordFlowList.Count - 1].InDate, medicalRecordFlowList[medicalRecordFlowList.Count - 1].InTime);
                    enty = wrth.GetMedicalRecordItem(MedicalRecordItemCode.转入记录);
                    dayNumber = enty.WriteTimeLimit;
                    if (dayNumber == 0)
                    {
                        throw new Exception("转入记录项目撰写时限设置错误，请联系管理员！");
                    }
                    writ = false;
                    sb = new StringBuilder();
                    sb.Append("select JKID00 from ZS_BLJK00");
                    sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.转入记录).Append("'");
                    sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                    ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        writ = true;
                    }
                    if (!writ)
                    {
                        remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddHours(dayNumber)).ToString("yy-MM-dd HH:mm") + " ";
                        remindName += " 转入科要有转入记录";
                        MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.转入记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                    }
                }
            }
            if (medicalRecordFlowList.Count > 1)
            {
                // The same department with a different doctor group means a 接班记录 is due instead,
                // so the two checks never both apply.
                if (medicalRecordFlowList[medicalRecordFlowList.Count - 1].InDeptId == medicalRecordFlowList[medicalRecordFlowList.Count - 2].InDeptId && medicalRecordFlowList[medicalRecordFlowList.Count - 1].InDoctorGroupId != medicalRecordFlowList[medicalRecordFlowList.Count - 2].InDoctorGroupId) //转医师组
                {
                    rmdDT = CommonHandler.GetDateTime(medicalRecordFlowList[medicalRecordFlowList.Count - 1].InDate, medicalRecordFlowList[medicalRecordFlowList.Count - 1].InTime);
                    enty = wrth.GetMedicalRecordItem(MedicalRecordItemCode.接班记录);
                    dayNumber = enty.WriteTimeLimit;
                    if (dayNumber == 0)
                    {
                        throw new Exception("接班记录项目撰写时限设置错误，请联系管理员！");
                    }
                    writ = false;
                    sb = new StringBuilder();
                    sb.Append("select JKID00 from ZS_BLJK00");
                    sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.接班记录).Append("'");
                    sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                    ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        writ = true;
                    }
                    if (!writ)
                    {
                        remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddHours(dayNumber)).ToString("yy-MM-dd HH:mm") + " ";
                        remindName += " 转入医师组要有接班记录";
                        MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.接班记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                    }
                }
            }
            //医嘱
            if (ds0.Tables[0].Rows.Count > 0)
            {
                // MaxValue marks that no order containing 抢救 was found. Because orders are newest
                // first, the first such order sets the due moment.
                rmdDT = System.DateTime.MaxValue;
                for (int i = 0; i < ds0.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds0.Tables[0].Rows[i];
                    string item = Convert.ToString(dr["ZLXMJC"]);
                    listDate = Convert.ToString(dr["QYRQ00"]);
                    listTime = Convert.ToString(dr["QYSJ00"]);
                    if (item.Contains("抢救"))
                    {
                        rmdDT = CommonHandler.GetDateTime(listDate, listTime);
                        break;
                    }
                }
                if (rmdDT != System.DateTime.MaxValue)
                {
                    enty = wrth.GetMedicalRecordItem(MedicalRecordItemCode.抢救记录);
                    dayNumber = enty.WriteTimeLimit;
                    if (dayNumber == 0)
                    {
                        throw new Exception("抢救记录项目撰写时限设置错误，请联系管理员！");
                    }
                    writ = false;
                    sb = new StringBuilder();
                    sb.Append("select JKID00 from ZS_BLJK00");
                    sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.抢救记录).Append("'");
                    sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                    ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        writ = true;
                    }
                    if (!writ)
                    {
                        remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddHours(dayNumber)).ToString("yy-MM-dd HH:mm") + " ";
                        remindName += "有抢救医嘱要有抢救记录";
                        MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.抢救记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                    }
                }
            }
            #region 会诊监控
            sb = new StringBuilder();
            // The newest consultation with HZJSBZ '1', ordered by BGRQ00, gives the due moment
            // through its request date and time, aliased HZRQ00 and HZSJ00.
            sb.Append("select SQRQ00 HZRQ00,SQSJ00 HZSJ00 from ZS_BRHZ00 where HZJSBZ='1' and zyid00=").Append(inHospitalId).Append(" order by BGRQ00 desc");
            ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                listDate = Convert.ToString(ds.Tables[0].Rows[0]["HZRQ00"]);
                listTime = Convert.ToString(ds.Tables[0].Rows[0]["HZSJ00"]);
                rmdDT = CommonHandler.GetDateTime(listDate, listTime);

                enty = wrth.GetMedicalRecordItem(MedicalRecordItemCode.会诊意见记录);
                dayNumber = enty.WriteTimeLimit;
                if (dayNumber == 0)
                {
                    throw new Exception("会诊意见记录项目撰写时限设置错误，请联系管理员！");
                }
                writ = false;
                sb = new StringBuilder();
                sb.Append("select JKID00 from ZS_BLJK00");
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.会诊意见记录).Append("'");
                sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    writ = true;
                }
                if (!writ)
                {
                    remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddHours(dayNumber)).ToString("yy-MM-dd HH:mm") + " ";
                    remindName += "已行会诊要有会诊记录单";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.会诊意见记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                }
            }
            #endregion 会诊监控
            #region 手术监控
            //取最后一次手术时间
            sb = new StringBuilder();
            // Only the inpatient's newest operation from the view is used, filtered by mzzybz '1'
            // and by BASYXS being null or '1'. The rownum limit is applied after sorting because
            // it sits outside the subquery.
            sb.Append("select * from (select SSMC00,ssdjmc,jzbz00,ssqsrq,ssqssj from vw_ss_yw0000_dzbl where zyghid=").Append(inHospitalId).Append(" and mzzybz='1' and (BASYXS is null or BASYXS ='1') order by ssqsrq desc) where rownum=1");
            ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                string itemname = Convert.ToString(ds.Tables[0].Rows[0]["SSMC00"]);
                string DJMC = Convert.ToString(ds.Tables[0].Rows[0]["ssdjmc"]);
                string jzbz00 = Convert.ToString(ds.Tables[0].Rows[0]["jzbz00"]);
                listDate = Convert.ToString(ds.Tables[0].Rows[0]["ssqsrq"]);
                listTime = Convert.ToString(ds.Tables[0].Rows[0]["ssqssj"]);
                rmdDT = CommonHandler.GetDateTime(listDate, listTime);
                // Two monitors follow from the operation start, 术后首次病程记录 and 手术记录. Each uses its
                // own item limit and is skipped when a same-day monitor already exists. The remind
                // name ends up as the item label followed by the operation name.
                enty = wrth.GetMedicalRecordItem(MedicalRecordItemCode.术后首次病程记录);
                dayNumber = enty.WriteTimeLimit;
                if (dayNumber == 0)
                {
                    throw new Exception("术后首次病程记录撰写时限设置错误，请联系管理员！");
                }
                writ = false;
                sb = new StringBuilder();
                sb.Append("select JKID00 from ZS_BLJK00");
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.术后首次病程记录).Append("'");
                sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    writ = true;
                }
                if (!writ)
                {
                    remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddHours(dayNumber)).ToString("yy-MM-dd HH:mm") + " ";
                    remindName = "术后首次病程记录[" + itemname + "]";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.术后首次病程记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                }
                enty = wrth.GetMedicalRecordItem(MedicalRecordItemCode.手术记录);
                dayNumber = enty.WriteTimeLimit;
                if (dayNumber == 0)
                {
                    throw new Exception("手术记录撰写时限设置错误，请联系管理员！");
                }
                writ = false;
                sb = new StringBuilder();
                sb.Append("select JKID00 from ZS_BLJK00");
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.手术记录).Append("'");
                sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    writ = true;
                }
                if (!writ)
                {
                    remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddHours(dayNumber)).ToString("yy-MM-dd HH:mm") + " ";
                    remindName = "手术记录[" + itemname + "]";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.手术记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                }
                //取术后3天上级医师签字
                dayNumber = 72;
                // The round after the operation uses a fixed 72-hour limit with thresholds 36 and
                // 12. It starts at 00:00:00 of the operation day, because its time part is taken
                // from rmdDT.Date, and its duplicate check requires YLSJ00 to contain 主治.
                writ = false;
                sb = new StringBuilder();
                sb.Append("select JKID00 from ZS_BLJK00");
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.上级医师查房记录).Append("' and YLSJ00 like '%主治%'");
                sb.Append(" and SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    writ = true;
                }
                if (!writ)
                {
                    remindName = rmdDT.ToString("yy-MM-dd HH:mm") + "至" + (rmdDT.AddHours(dayNumber)).Date.ToString("yy-MM-dd HH:mm") + " ";
                    remindName = remindName + "术后三天内应有手术者或主治医师的查房记录[" + itemname + "]";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.上级医师查房记录, rmdDT.ToString("yyyyMMdd"), rmdDT.Date.ToString("HH:mm:ss"), 72, 0, 0, 36, 12, false, remindName);
                }
            }
            #endregion 手术监控
            #region 住院日常病程
            // The daily-note schedule uses the same day intervals as DailyRemind_1 and steps
            // forward from the base date at midnight.
            dayNumber = 3;
            if (illLevel == "1") { dayNumber = 1; }
            else if (illLevel == "2") { dayNumber = 2; }
            else if (illLevel == "3") { dayNumber = 3; }
            else if (illLevel == "4") { dayNumber = 5; }
            rmdDT = dt.Date;
            while (System.DateTime.Compare(rmdDT.AddDays(dayNumber), nowDt) < 0)
            {
                rmdDT = rmdDT.AddDays(dayNumber);
            }
            writ = false;
            sb = new StringBuilder();
            // A monitor of any item whose ZS_BLZCXM.DYXS00 is '0' that starts on the due date
            // already covers the slot.
            sb.Append("select JKID00 from ZS_BLJK00 a,ZS_BLZCXM b");
            sb.Append(" where a.BLXMBH=b.BLXZ00 and a.ZYID00=").Append(inHospitalId).Append(" and b.DYXS00='0'");
            sb.Append(" and a.SJJSRQ='").Append(rmdDT.ToString("yyyyMMdd")).Append("' and JKZT00<>'2'");
            ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                writ = true;
            }
            //获取日常病程已生成 
            if (!writ)
            {
                // A written record of such an item, not in WSZT00 '3', also covers the slot when
                // it was created between the due date and due date plus the interval, end
                // excluded, compared as yyyyMMdd text.
                sb = new StringBuilder();
                sb.Append("select zyid00 from ZS_BLWS00 a,ZS_BLZCXM b where a.BLXMBH=b.BLXZ00");
                sb.Append(" and a.ZYID00=").Append(inHospitalId).Append(" and b.DYXS00='0' and a.WSZT00<>'3'");
                sb.Append(" and a.CJRQ00>='").Append(rmdDT.ToString("yyyyMMdd")).Append("'").Append(" and a.CJRQ00<'").Append((rmdDT.AddDays(dayNumber)).ToString("yyyyMMdd")).Append("'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    writ = true;
                }
            }
            if (!writ)
            {
                if (illLevel == "1") remindName = "病危患者1天1次日常病程记录";
                else if (illLevel == "2") remindName = "病重患者2天1次日常病程记录";
                else if (illLevel == "3") remindName = "病情稳定患者3天1次日常病程记录";
                else if (illLevel == "4") remindName = "慢性病患者5天1次日常病程记录";
                // The daily-note monitor may get an audit row, unlike the other monitors this
                // method inserts.
                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.日常病程记录, rmdDT.ToString("yyyyMMdd"), rmdDT.ToString("HH:mm:ss"), dayNumber * 24, 0, 0, dayNumber * 24 / 3, dayNumber * 24 / 9, true, remindName);
            }
            #endregion 住院日常病程
            #region 住院超长
            // Long-stay monitoring runs only when the parameter ZS_SFKQCCZYDJ is "Y". The first
            // query joins ZY_BRXXB0 with ZS_ZYCCDJ and tests for at least 30 days since the actual
            // admission.
            if (SystemUtil.GetSystemParameter("ZS_SFKQCCZYDJ", "N") == "Y")
            {
                sb = new StringBuilder();
                // 根据系统设置 30天后未出院则添加提醒
                sb.Append(@"select 1 from ZY_BRXXB0 a
                         join ZS_ZYCCDJ b on a.ZYID00 = b.ZYID00
                         where
                            to_number((sysdate - to_date(nvl(a.SJRYRQ||' '||a.SJRYSJ,to_char(sysdate)) ,'yyyymmdd HH24:MI:SS')))>= 30 and a.ZYID00 = ").Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                // A monitor is added only when that query finds no row and no 超长住院登记 monitor
                // exists outside state '2'.
                if (!(ds.Tables[0].Rows.Count > 0))
                {
                    sb = new StringBuilder();
                    sb.Append("select JKID00 from ZS_BLJK00");
                    sb.Append(" where ZYID00 =").Append(inHospitalId).Append(" and JKMC00= '超长住院登记' and JKZT00 <> '2'");
                    ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                    if (!(ds.Tables[0].Rows.Count > 0))
                    {
                        remindName = "患者住院时间超过30天，请填写”超长时间住院患者登记表”";
                        // The yyyyMMdd admission date becomes yyyy-MM-dd by inserting a dash at
                        // index 4 and then at index 7, since the first insert shifts the month one
                        // place. Then 30 days are added to get the start date. Even if ZS_BLZCXM
                        // has no row for "CC", MR_RemindWrite still inserts because of this remind
                        // name.
                        DateTime ccdt = Convert.ToDateTime(rwDate.Insert(4, "-").Insert(7, "-"));
                        //入院时间往后推一个月 取整
                        MR_RemindWrite(inHospitalId, "超长住院登记", "CC", (ccdt.AddDays(30)).ToString("yyyyMMdd"), rwTime, 168, 0, 0, 168, 168, false, remindName);
                        
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 为出院病人生成监控信息
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="inpatientEntity"></param>
        public void DailyRemind_OutHospital(int inHospitalId, InpatientEntity inpatientEntity)
        {
            bool writ = true;
            int dayNumber = 0;
            bool isAlreadyWrite = false;
            DateTime cydt;
            InpatientEntity inpatient = null;
            MedicalRecordItemEntity entity = null;
            InpatientHandler inpatientHandler = new InpatientHandler();
            MedicalRecordWritHandler wrth = new MedicalRecordWritHandler();
            // A patient entity supplied by the caller is used as it is; otherwise one is loaded.
            // DetectDailyRemind_AllOutHospital passes null, so it costs one lookup per patient.
            if (inpatientEntity != null)
            {
                inpatient = inpatientEntity;
            }
            else
            {
                inpatient = inpatientHandler.GetInpatientBasicInfo(inHospitalId);
            }
            // No discharge date, or a discharge date equal to SystemUtil.EndDate, means nothing is
            // generated.
            if (String.IsNullOrEmpty(inpatient.OutDate) || inpatient.OutDate == SystemUtil.EndDate) writ = false;
            if (!writ) return;
            cydt = CommonHandler.GetDateTime(inpatient.OutDate, inpatient.OutTime);
            // A 出院记录 item whose limit is 0 throws before any insert.
            entity = wrth.GetMedicalRecordItem(MedicalRecordItemCode.出院记录);
            dayNumber = entity.WriteTimeLimit;
            if (entity != null && entity.WriteTimeLimit == 0)
            {
                throw new Exception("出院记录撰写时限设置错误，请联系管理员！");
            }
            isAlreadyWrite = false;
            StringBuilder sb = new StringBuilder();
            sb.Append("select JKID00 from ZS_BLJK00");
            sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.出院记录).Append("'");
            sb.Append(" and JKZT00<>'2'");
            DataSet ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                isAlreadyWrite = true;
            }
            // The 出院记录 monitor starts at discharge unless a monitor not in state '2' already
            // exists. If the record is already written, MR_FeedbackWrite links or closes the new
            // monitor at once, marking it finished only when the record's submit date is neither
            // empty nor SystemUtil.EndDate. Only the first record returned is used.
            if (!isAlreadyWrite)
            {
                string remindName = "出科[" + cydt.ToString("yyyy-MM-dd HH:mm") + "]";
                MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.出院记录, cydt.ToString("yyyyMMdd"), cydt.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                List<MedicalRecordWritEntity> list = wrth.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.出院记录);
                if (list.Count > 0)
                {
                    bool finished = true;
                    if (String.IsNullOrEmpty(list[0].SubmitDate) || list[0].SubmitDate == SystemUtil.EndDate) finished = false;
                    MR_FeedbackWrite(
                        list[0].InHospitalId,
                        list[0].WritId,
                        list[0].ItemCode,
                        list[0].CreateDate,
                        list[0].CreateTime,
                        list[0].SubmitDate,
                        list[0].SubmitTime,
                        list[0].WriteDoctorLevel,
                        "",
                        finished);
                }
            }
            #region 严重精神疾病          
            // With the parameter ZS_SFXSJSZAZXTX set to "Y", the two items in this region get the
            // same treatment as the discharge record, each with its own zero-limit check.
            if (SystemUtil.GetSystemParameter("ZS_SFXSJSZAZXTX", "N") == "Y")
            {      
                entity = wrth.GetMedicalRecordItem(MedicalRecordItemCode.严重精神障碍患者报告卡);
                dayNumber = entity.WriteTimeLimit;
                if (dayNumber == 0)
                {
                    throw new Exception("严重精神障碍患者报告卡撰写时限设置错误，请联系管理员！");
                }
                isAlreadyWrite = false;
                sb = new StringBuilder();
                sb.Append("select JKID00 from ZS_BLJK00");
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.严重精神障碍患者报告卡).Append("'");
                sb.Append(" and JKZT00<>'2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    isAlreadyWrite = true;
                }
                if (!isAlreadyWrite)
                {
                    string remindName = "出科[" + cydt.ToString("yyyy-MM-dd HH:mm") + "]";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.严重精神障碍患者报告卡, cydt.ToString("yyyyMMdd"), cydt.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                    List<MedicalRecordWritEntity> list = wrth.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.严重精神障碍患者报告卡);
                    if (list.Count > 0)
                    {
                        bool finished = true;
                        if (String.IsNullOrEmpty(list[0].SubmitDate) || list[0].SubmitDate == SystemUtil.EndDate) finished = false;
                        MR_FeedbackWrite(
                            list[0].InHospitalId,
                            list[0].WritId,
                            list[0].ItemCode,
                            list[0].CreateDate,
                            list[0].CreateTime,
                            list[0].SubmitDate,
                            list[0].SubmitTime,
                            list[0].WriteDoctorLevel,
                            "",
                            finished);
                    }
                }
                entity = wrth.GetMedicalRecordItem(MedicalRecordItemCode.严重精神障碍患者出院信息单);
                dayNumber = entity.WriteTimeLimit;
                if (dayNumber == 0)
                {
                    throw new Exception("严重精神障碍患者出院信息单撰写时限设置错误，请联系管理员！");
                }
                isAlreadyWrite = false;
                sb = new StringBuilder();
                sb.Append("select JKID00 from ZS_BLJK00");
                sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='").Append(MedicalRecordItemCode.严重精神障碍患者出院信息单).Append("'");
                sb.Append(" and JKZT00<>'2'");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    isAlreadyWrite = true;
                }
                if (!isAlreadyWrite)
                {
                    string remindName = "出科[" + cydt.ToString("yyyy-MM-dd HH:mm") + "]";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.严重精神障碍患者出院信息单, cydt.ToString("yyyyMMdd"), cydt.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                    List<MedicalRecordWritEntity> list = wrth.GetMedicalRecordWritListByItem(inHospitalId, MedicalRecordItemCode.严重精神障碍患者出院信息单);
                    if (list.Count > 0)
                    {
                        bool finished = true;
                        if (String.IsNullOrEmpty(list[0].SubmitDate) || list[0].SubmitDate == SystemUtil.EndDate) finished = false;
                        MR_FeedbackWrite(
                            list[0].InHospitalId,
                            list[0].WritId,
                            list[0].ItemCode,
                            list[0].CreateDate,
                            list[0].CreateTime,
                            list[0].SubmitDate,
                            list[0].SubmitTime,
                            list[0].WriteDoctorLevel,
                            "",
                            finished);
                    }
                }
            }
            #endregion
            //病历归档提醒，出院后168小时内
            isAlreadyWrite = false;
            sb = new StringBuilder();
            sb.Append("select JKID00 from ZS_BLJK00");
            // The archive monitor is recognised by its name 病历归档, since it has no item code of its
            // own.
            sb.Append(" where ZYID00=").Append(inHospitalId).Append(" and JKMC00='").Append("病历归档").Append("'");
            sb.Append(" and JKZT00<>'2'");
            ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                isAlreadyWrite = true;
            }
            if (!isAlreadyWrite)
            {
                // The archive monitor is added only while ZS_BLXX01.BLZT00 is '1' or '2'. A
                // patient without that row makes Rows[0] throw.
                string sqlStr = "select BLZT00,GDRQ00,GDSJ00 from ZS_BLXX01 where ZYID00=" + inHospitalId;
                DataTable dtBlxx01 = OracleDataAccess.ExecuteDataSet(sqlStr).Tables[0];
                if (Convert.ToString(dtBlxx01.Rows[0]["BLZT00"]) == "1" || Convert.ToString(dtBlxx01.Rows[0]["BLZT00"]) == "2")
                {
                    // The row is inserted directly, bypassing the ZS_BLZCXM lookup of
                    // MR_RemindWrite, with fixed values. These are a 168-hour limit, thresholds
                    // 102 and 24, ranks from DoctorLevel.RESIDENT_DOCTOR up with -1 as no upper
                    // bound, item code "0", and the department and group taken from the patient
                    // entity.
                    int _remindId = CommonHandler.NextSequenceNumber("SQ_ZS_BLJK00_JKID00");
                    sb = new StringBuilder();
                    sb.Append("insert into ZS_BLJK00(JKID00,ZYID00,JKMC00,YLSJ00,SJJSRQ,SJJSSJ,SJ0000,YBTXSJ,YZTXSJ,ZDYSDJ,ZGYSDJ,BLGS00,BLXMBH,WSID00,JKZID0,JKLX00,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM)");
                    sb.Append(" values(:RemindId,:InHospitalId,:Name,:RaiseEventName,:StartDate,:StartTime,:TimeLimit,:RemindTime1,:RemindTime2,:DoctorLevel1,:DoctorLevel2,:FormatType,:ItemCode,:WritId,:RemindGroupId,:RemindType,:DeptId,:DeptName,:DoctorGroupId,:DoctorGroupName)");
                    DbParameter[] parms = new DbParameter[20];
                    parms[0] = new OracleParameter(":RemindId", _remindId);
                    parms[1] = new OracleParameter(":InHospitalId", inHospitalId);
                    parms[2] = new OracleParameter(":Name", "病历归档");
                    parms[3] = new OracleParameter(":RaiseEventName", "出院");
                    parms[4] = new OracleParameter(":StartDate", inpatient.OutDate);
                    parms[5] = new OracleParameter(":StartTime", inpatient.OutTime);
                    parms[6] = new OracleParameter(":TimeLimit", 168);
                    parms[7] = new OracleParameter(":RemindTime1", 102);
                    parms[8] = new OracleParameter(":RemindTime2", 24);
                    parms[9] = new OracleParameter(":DoctorLevel1", DoctorLevel.RESIDENT_DOCTOR);
                    parms[10] = new OracleParameter(":DoctorLevel2", -1);
                    parms[11] = new OracleParameter(":FormatType", "1");
                    parms[12] = new OracleParameter(":ItemCode", "0");
                    parms[13] = new OracleParameter(":WritId", Convert.ToInt32(0));
                    parms[14] = new OracleParameter(":RemindGroupId", _remindId);
                    parms[15] = new OracleParameter(":RemindType", "1");
                    parms[16] = new OracleParameter(":DeptId", inpatient.CurrentDeptId);
                    parms[17] = new OracleParameter(":DeptName", inpatient.CurrentDeptName);
                    parms[18] = new OracleParameter(":DoctorGroupId", inpatient.DoctorGroupId);
                    parms[19] = new OracleParameter(":DoctorGroupName", inpatient.DoctorGroupName);

                    OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
                }
            }

        }
        
        /// <summary>
        /// 检查病人出院后168小时监控提醒项目
        /// </summary>
        /// <param name="numDay">天数</param>
        /// <param name="errList">错误列表</param>
        /// <returns></returns>
        public int DetectDailyRemind_AllOutHospital(int numDay, List<NameValueEntity> errList)
        {
            int i = 0;
            // Selects patients whose discharge registration lies within numDay days of now. Oracle
            // date subtraction yields days, so numDay 7 covers the last week. Rows with a null
            // discharge date or the literal discharge date are excluded.
            string sql = "select ZYID00 from ZY_BRXXB0 where CYDJRQ is not null and CYDJRQ<>'20991231' and (sysdate-to_date(CYDJRQ||CYDJSJ,'yyyymmddhh24:mi:ss'))<=" + numDay;
            DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                int inHospitalId;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each patient is processed on its own. A failure is added to errList as the
                    // id and the message, so errList must not be null when any patient fails, and
                    // processing continues. The return value counts only the successes.
                    try
                    {
                        inHospitalId = Convert.ToInt32(dr["ZYID00"]);
                        DailyRemind_OutHospital(inHospitalId, null);
                        i++;
                    }
                    catch (Exception ex)
                    {
                        NameValueEntity item = new NameValueEntity(Convert.ToString(dr["ZYID00"]), ex.Message);
                        errList.Add(item);
                    }
                }
            }
            return i;
        }
        /// <summary>
        /// 住院临床病历监控监控阶段小结提醒首次及间隔查房监控信息生成
        /// </summary>
        /// <param name="inHospitalId"></param>
        public void DailyRemind_InPatient2(int inHospitalId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            DbParameter[] parms = null;

            try
            {
                bool writ;
                string rwDate, rwTime, listDate, listTime;
                string remindName;
                MedicalRecordWritHandler wrth = new MedicalRecordWritHandler();
                MedicalRecordItemEntity entity = null;
                DateTime dt, dt2, nowDt;

                #region 入院首次病程及查房
                writ = false;

                // Admission comes from zy_brxxb0 here, whereas DailyRemind_InPatient reads it from
                // ZS_BLXX01. A missing row throws.
                sb.Append("select RYRQ00,RYSJ00 from zy_brxxb0 where ZYID00=").Append(inHospitalId);
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    throw new Exception("该病人没有入院信息！");
                }
                rwDate = Convert.ToString(ds.Tables[0].Rows[0]["RYRQ00"]);
                rwTime = Convert.ToString(ds.Tables[0].Rows[0]["RYSJ00"]);

                sb = new StringBuilder();
                // Takes the newest illness level, with the second newest as the previous level
                // (default "3"). With no rows, both are "3" and the level start is the admission
                // day.
                sb.Append("select BQ0000,KSRQ00 from ZS_BRBQXX where ZYID00=").Append(inHospitalId).Append(" order by KSRQ00 desc");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                string illLevel, preIllLevel = "";
                string illDate;
                if (ds.Tables[0].Rows.Count == 0)
                {
                    illLevel = "3";
                    preIllLevel = illLevel;
                    illDate = rwDate;
                }
                else
                {
                    illLevel = Convert.ToString(ds.Tables[0].Rows[0]["BQ0000"]);
                    illDate = Convert.ToString(ds.Tables[0].Rows[0]["KSRQ00"]);
                    if (ds.Tables[0].Rows.Count == 1) { preIllLevel = "3"; }
                    else
                    {
                        preIllLevel = Convert.ToString(ds.Tables[0].Rows[1]["BQ0000"]);
                    }
                }
                dt = CommonHandler.GetDateTime(rwDate, rwTime);
                // The level start has no time part, because an empty time string is passed.
                dt2 = CommonHandler.GetDateTime(illDate, "");
                nowDt = DateTime.Now;

                // Daily notes are generated before the attending rounds, and both receive the same
                // admission moment and level data. DailyRemind_1 therefore skips its own level
                // lookup whenever the level passed here is non-empty.
                DailyRemind_1(inHospitalId, dt, dt2, illLevel, preIllLevel);

                DailyRemind_2(inHospitalId, dt, dt2, illLevel, preIllLevel);

                //阶段小结
                sb = new StringBuilder();
                // The stage-summary anchor is the newest 阶段小结 monitor in any state, together with
                // its own SJ0000. Without one, the anchor is admission with 720 hours.
                sb.Append("select * from (select SJJSRQ,SJJSSJ,SJ0000 from ZS_BLJK00 where ZYID00=").Append(inHospitalId).Append(" and BLXMBH='" + MedicalRecordItemCode.阶段小结 + "' order by SJJSRQ desc,SJJSSJ desc) where rownum=1");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                DateTime rmdDt;
                int timeLimit;
                if (ds.Tables[0].Rows.Count == 0)
                {
                    rmdDt = dt;
                    timeLimit = 720;
                }
                else
                {
                    listDate = Convert.ToString(ds.Tables[0].Rows[0]["SJJSRQ"]);
                    listTime = Convert.ToString(ds.Tables[0].Rows[0]["SJJSSJ"]);
                    timeLimit = Convert.ToInt32(ds.Tables[0].Rows[0]["SJ0000"]);
                    rmdDt = CommonHandler.GetDateTime(listDate, listTime);
                }

                writ = false;
                // The step is timeLimit / 24 in whole days, using integer division: 720 gives 30
                // days and 36 gives 1. A monitor is written only if the anchor moved at least
                // once.
                while (System.DateTime.Compare(rmdDt.AddDays(timeLimit / 24), nowDt) < 0)
                {
                    rmdDt = rmdDt.AddDays(timeLimit / 24);
                    writ = true;
                }
                if (writ)
                {
                    remindName = "阶段小结";
                    MR_RemindWrite(inHospitalId, "", MedicalRecordItemCode.阶段小结, rmdDt.ToString("yyyyMMdd"), rmdDt.ToString("HH:mm:ss"), 0, 0, 0, 0, 0, false, remindName);
                }
                #endregion 入院首次病程及查房
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 病员监控
        /// </summary>
        /// <param name="doctorGroupId"></param>
        public void DailyRemind_DoctorGroup(int doctorGroupId)
        {
            StringBuilder sb;
            DataSet ds = null;
            List<int> inHospitalIdList = new List<int>();

            try
            {
                sb = new StringBuilder();
                // All ids are read from VW_ZS_WGDBL0 first, ordered by bed number, and then
                // DailyRemind_InPatient runs for each. The first patient that throws stops the
                // remaining ones, and the error is logged and rethrown.
                sb.Append("select ZYID00 from VW_ZS_WGDBL0 where YSZBH0=").Append(doctorGroupId).Append(" order by RYCWH0");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    inHospitalIdList.Add(Convert.ToInt32(dr["ZYID00"]));
                }
                foreach (int inHospitalId in inHospitalIdList)
                {
                    DailyRemind_InPatient(inHospitalId);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 病历监控关联对应的草稿ID
        /// </summary>
        /// <param name="remindId">监控ID</param>
        /// <param name="entryId">草稿ID</param>
        public void SetEntryId(int remindId, int entryId)
        {
            StringBuilder sb;
            DbParameter[] parms = null;

            try
            {
                sb = new StringBuilder();
                // Links a monitor to a draft record by id without changing its state.
                // MR_FeedbackWrite then finds the monitor in its first lookup by WSID00.
                sb.Append("update ZS_BLJK00 set WSID00=:WritId where JKID00=:RemindId");
                parms = new DbParameter[2];
                parms[0] = new OracleParameter(":WritId", entryId);
                parms[1] = new OracleParameter(":RemindId", remindId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 删除病人相关的病历监控信息
        /// </summary>
        /// <param name="inHospitalId"></param>
        public void DeleteMedicalRecordRemindByInhospitalId(string inHospitalId)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Removes every monitor row of the patient, open or closed, including audit rows.
                // The id is bound as a parameter.
                sb.Append("delete from ZS_BLJK00 where ZYID00=:InHospitalId");
                DbParameter[] parms = new DbParameter[1];
                parms[0] = new OracleParameter(":InHospitalId", inHospitalId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 删除病人相关的病历监控信息2
        /// </summary>
        /// <param name="inHospitalId"></param>
        public void DeleteMedicalRecordRemindByInhospitalId2(string inHospitalId)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Marks every monitor of the patient with state '2' instead of deleting it. The
                // DailyRemind duplicate checks ignore state '2', so later runs may create fresh
                // monitors.
                sb.Append("update ZS_BLJK00 set JKZT00='2' where ZYID00=:InHospitalId");
                DbParameter[] parms = new DbParameter[1];
                parms[0] = new OracleParameter(":InHospitalId", inHospitalId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 清除化病历监控
        /// </summary>
        /// <param name="remindId"></param>
        public void DeleteMedicalRecordRemindById2(string remindId)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Marks a single monitor with state '2', so it drops out of the duplicate checks
                // and of every query that requires state '0'.
                sb.Append("update ZS_BLJK00 set JKZT00='2' where JKID00=:RemindId");
                DbParameter[] parms = new DbParameter[1];
                parms[0] = new OracleParameter(":RemindId", remindId);
                OracleDataAccess.ExecuteNoneQuery(sb.ToString(), parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 回退后需要恢复监控信息
        /// </summary>
        /// <param name="writId"></param>
        public void ResetMedicalRecordRemind(int writId)
        {
            #region SQL
            try
            {
                // Zero is rejected because monitors not yet linked to a record carry WSID00 0, and
                // the update below would reopen all of them.
                if (writId == 0) return;
                // Every monitor linked to the record, write rows and audit rows alike, goes back
                // to open and unlinked. End dates and CGSJBZ keep their old values.
                string sql = "update ZS_BLJK00 set JKZT00='0',WSID00=0 where WSID00=" + writId;

                int i = OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            #endregion
        }
        /// <summary>
        /// 获取主管病历（有没有监控 危重病人确认等监控信息）
        /// </summary>
        /// <returns></returns>
        public DataTable GetZrzyInpatient(string querycon)
        {
            // Selects patients with BRZT00 starting with 2, admitted at least three days ago and
            // with zrzybz '1', where the logged-in user is the ZZYS00, ZRYS00 or SXYS00 doctor.
            // zrts00 is the number of whole days since admission.
            string sql = @"select distinct a.ryrq00,a.rycwh0,a.xm0000,a.zyh000,trunc(sysdate - to_date(a.ryrq00, 'yyyyMMdd')) zrts00
  from  zy_brxxb0 A
 where BRZT00 like '2%' 
   and TRUNC(sysdate)-TO_DATE(ryrq00, 'YYYYMMDD') >=3
   and a.zrzybz='1' 
   and (ZZYS00 = " + SystemUtil.LoginUser.UserId
   + " or ZRYS00 = " + SystemUtil.LoginUser.UserId
   + " or SXYS00 = " + SystemUtil.LoginUser.UserId + ")";
            if (!string.IsNullOrEmpty(querycon))
            {
                // querycon is appended as it is, so it must begin with its own and.
                sql += querycon;
            }
            var ds = OracleDataAccess.ExecuteDataSet(sql);
            return ds.Tables[0];
        }
        public void InsertRz(int czlx, int dataid)
        {
            //zy_brxxb0 病人提醒日志
            string czrz = string.Empty;

            // 0 医保提醒 1 床位变化提醒 2 床位安排提醒
            string czt = string.Empty;
            // The log text combines the current time and the logged-in user's name, and it is
            // bound as a parameter.
            czrz += "择日住院病人提醒记录: 提醒日期:" + SystemUtil.Now.ToString("yyyyMMdd HH:mm:ss");
            czrz += " 提醒人:" + SystemUtil.LoginUser.UserName;

            // One log row goes to XT_XTCZRZ for a ZY_BRXXB0 row: czlx becomes CZLX00, dataid
            // becomes DATAID, and the logged-in user's id becomes CZRYBM.
            czt = @" insert into XT_XTCZRZ(CZID00,CZTable,CZLX00,CZRYBM,CZNR00,DATAID) "
               + "Values(SQ_XT_XTCZRZ_ID0000.NEXTVAL,'ZY_BRXXB0'," + czlx + ","
               + SystemUtil.LoginUser.UserId + ",:CZNR00," + dataid + ") ";
            DbParameter[] parms = new DbParameter[1];
            parms[0] = new OracleParameter(":CZNR00", czrz);
            OracleDataAccess.ExecuteNoneQuery(czt, parms);
        }
        /// <summary>
        /// Reconciles one patient's open monitors in three steps. Only monitors with a start date
        /// other than the excluded literal and a non-zero limit are touched. Errors are not logged
        /// here; instead, the full text of the original exception becomes the message of a new one.
        /// </summary>
        public void Retest(int inHospitalId)
        {
            //监控失效：完成时间大于病理归档=》改成已完成 完成时间大于出院时间=》改成已完成
            //提醒失效：时效  阶段小结的时效区分 出院前30天才有， 不满30天的提醒过期
            try
            {
                #region 失效处理
                //存在病历归档后完成的监控项，强制设为已完成
                string sql = @"update ZS_BLJK00 set JKZT00 = '2' where ZYID00 = " + inHospitalId
                 + " and SJJSRQ <> '20991231' and SJ0000 <> 0 and JKZT00 = '0' and to_date(SJJSRQ || SJJSSJ, 'yyyymmddhh24:mi:ss') > (select to_date(GDRQ00||GDSJ00,'yyyymmddhh24:mi:ss') from zs_blxx01 where zyid00 = " + inHospitalId + ")";
                // The first step sets to state '2' the open monitors that start after the archive
                // moment in ZS_BLXX01.
                int i = OracleDataAccess.ExecuteNoneQuery(sql);
                //存在出院后完成的监控项，强制设为已完成
                sql = @"update ZS_BLJK00 set JKZT00 = '2' where ZYID00 = " + inHospitalId
                 + " and SJJSRQ <> '20991231' and SJ0000 <> 0 and JKZT00 = '0' and (to_date(SJJSRQ || SJJSSJ, 'yyyymmddhh24:mi:ss')+ SJ0000 / 24) > (select decode(SJCYRQ,'20991231',Sysdate,to_date( SJCYRQ || SJCYSJ, 'yyyymmddhh24:mi:ss')) CYRQSJ from ZY_BRXXB0 where zyid00 = " + inHospitalId + ")";
                i = OracleDataAccess.ExecuteNoneQuery(sql);
                #endregion
                #region 超时标记
                //已超时的项目，设置已完成的病历超时标记
                sql = @"select to_date(SJJSRQ||SJJSSJ,'yyyymmddhh24:mi:ss')+SJ0000/24 XSRQSJ,SJJSRQ,SJJSSJ,JKMC00,JKID00,YLSJ00 from ZS_BLJK00 a where SJJSRQ <> '20991231' and a.zyid00 = " + inHospitalId + " and a.SJ0000 <> 0 and ((JKZT00 = '0' and (sysdate - (to_date(SJJSRQ || SJJSSJ, 'yyyymmddhh24:mi:ss') + SJ0000 / 24)) > 0)) order by SJJSRQ";
                // XSRQSJ is the deadline computed in SQL, start plus SJ0000/24 days, and the query
                // keeps only open monitors already past it.
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    var id = String.Concat(dr["JKID00"]);
                    var name = String.Concat(dr["JKMC00"]);
                    DateTime xsrqsj = Convert.ToDateTime(String.Concat(dr["XSRQSJ"]));
                    // An overdue 病历归档 monitor is closed once ZS_BLXX01 has an archive date. It
                    // gets state '1' alone when the archive moment is later than the deadline, and
                    // state '1' with CGSJBZ '1' otherwise. Without an archive date it stays open.
                    if (name == "病历归档")
                    {
                        sql = @"select to_date(GDRQ00||GDSJ00,'yyyymmddhh24:mi:ss') GDRQSJ,GDRQ00,GDSJ00 from ZS_BLXX01 where GDRQ00 <> '20991231' and ZYID00 = " + inHospitalId;
                        DataTable gdrq = OracleDataAccess.ExecuteDataSet(sql).Tables[0]; ;
                        if (gdrq != null && gdrq.Rows.Count > 0)
                        {
                            DateTime gdrqsj = Convert.ToDateTime(String.Concat(gdrq.Rows[0]["GDRQSJ"]));
                            if (gdrqsj > xsrqsj)
                            {
                                sql = @"update ZS_BLJK00 set JKZT00 = '1' where JKID00 = " + id;
                                OracleDataAccess.ExecuteNoneQuery(sql);
                            }
                            else
                            {
                                sql = @"update ZS_BLJK00 set JKZT00 = '1',CGSJBZ = '1' where JKID00 =" + id;
                                OracleDataAccess.ExecuteNoneQuery(sql);
                            }
                        }
                    }
                    else if (name == "阶段小结")
                    {
                        #region 超30天未出院，阶段小结提醒失效
                        // An overdue 阶段小结 monitor triggered by 入科 is set to state '2' when the
                        // stay is under 30 days. The stay counts whole days from actual admission
                        // to discharge, or to now when SJCYRQ holds the literal. For example, a
                        // 12-day stay cancels the monitor, while 30 days leaves it open.
                        sql = @"select SJCYRQ,SJCYSJ,SJRYRQ,SJRYSJ,trunc(decode(SJCYRQ,'20991231',Sysdate,to_date(SJCYRQ||SJCYSJ, 'yyyymmddhh24:mi:ss')) -  to_date(SJRYRQ||SJRYSJ, 'yyyymmddhh24:mi:ss')) ZYTS00 from ZY_BRXXB0 where ZYID00 = " + inHospitalId;
                        DataTable zy = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                        int zyts = Convert.ToInt32(String.Concat(zy.Rows[0]["ZYTS00"]));
                        string ylsj = String.Concat(dr["YLSJ00"]);
                        if (ylsj == "入科" && zyts < 30)
                        {
                            sql = @"update ZS_BLJK00 set JKZT00 = '2' where JKID00 =" + id;
                            OracleDataAccess.ExecuteNoneQuery(sql);
                        }
                        #endregion 30天
                    }
                }
                #endregion 超时标记
            }
            catch (Exception err)
            {
                throw new Exception(err.ToString());
            }
        }
        #endregion
    }
}
