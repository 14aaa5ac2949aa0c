/*
 * Audits one hospital stay against a configured list of quality items and turns each failed rule
 * into a flaw entity. When the item has a code, it also adds a deduction entry. The patient
 * record, stored writs with their XML, transfer segments, severity segments and five query tables
 * (advices, operations, diagnoses, consultations, home page) are loaded once. A long fixed
 * sequence of sections then reads them: home page, admission record, first course record, course
 * records, consultations, transfers, surgery, death and discharge. The sections share scratch
 * variables such as writ, xmlRecord, blnIsXjs and iFlaws, so each resets what it reads, and the
 * discharge sections read the writ that the discharge-writ section leaves behind. Deductions are
 * written, and the stored flaw list replaced, only after every section has run and only when the
 * flags ask for it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using Medical.Entity.Resident;
using Medical.Entity.Common;
using Medical.Common.Data;
using Medical.Common.Util;
namespace Medical.Common.Handler
{
    public partial class MedicalRecordEvaluateHandler
    {

      /// <summary>
      /// Audits one stay against the configured quality items. blnEvaluate writes deductions,
      /// blnFlaw replaces the stored flaw list, and blnCheckAll applies the discharge-only checks
      /// to an open stay. The found flaws are returned either way.
      /// </summary>
      private List<MedicalRecordFlawEntity> AutoEvaluate1(int inHospitalId, bool blnEvaluate, bool blnFlaw, bool blnCheckAll, int inpDeptId)
        {
          string s, sSql, sSqlRys, sSqlOpe, sSqlDiags, sSqlHz, sTmp, sXpath, sOperName, sOperLevel, sEmergencyFlag, sAdviceName, sDate, sTime, sDeathTip;
          // sLackTip and sTip collect the names of missing parts in the combined checks (0214,
          // 0340, 0318, 0328, 0330). sTip also holds the timing text built by the 0104 home page
          // check, and a later section that does not reset it reads that text as it stands.
          string sLackTip = "", sTip = "";
          DataSet dsResult = new DataSet();
          // This is compared with a submit time formatted as yyyyMMdd, so any time on this day
          // matches. Throughout the method, a submit time on this day, or a submit time of
          // DateTime.MaxValue, is read as a writ that was never submitted.
          string sDefaultTime2400 = "20991231";
          // These suffixes are appended to a flaw's content. sNotCreat is used when no writ of the
          // kind exists, sCreated when one exists without a real submit time, and sNoCommit24 when
          // it was submitted but after the deadline.
          string sNotCreat = "（未创建）" , sCreated="（已创建未提交）", sNoCommit24="（未按时提交）";
          // These are working times shared by the sections. dtPeriodStart and dtPeriodEnd bound
          // the window of each repeated check, and every loop that uses them reassigns them, so no
          // value is meant to carry from one section into the next.
          DateTime dtBegin, dtEnd, dtT, dtLastInTime, dtLastOutTime, dtPeriodStart, dtPeriodEnd, dtAdviceDeathTime, dtRecordDeathTime;
          // This holds the local clock only until the admission date has been checked. It is then
          // replaced by the system clock, and no check reads it before that happens.
          DateTime dtNowTime = DateTime.Now;
          DateTime dtNewDateTime1;
          // DateTime.MaxValue marks a time that is not known yet. The timeliness checks compare
          // submit times against it directly to tell an unsubmitted writ from a late one.
          DateTime dtXJSJ = DateTime.MaxValue;//创建时间
          DateTime dtSWSJ = DateTime.MaxValue;//提交时间
          DateTime dtAudit2 = DateTime.MaxValue;//审核签名时间
          // This stays at DateTime.MaxValue unless the home page records a death. Every check that
          // adds hours or days to it runs only when blnIsDie is true, so the addition cannot
          // overflow the DateTime range.
          DateTime dtDeathTime = DateTime.MaxValue;//死亡时间
          int iDays = 0;
          // This is the per-section count of gaps found. Each section that scales its deduction
          // sets it to 0 first and then multiplies the item score by the final count; sections
          // with a single deduction only test it for being above 0.
          int iFlaws = 0;
          // This counts late records in the consultation, operation and post-operation first
          // course sections. It is kept apart from iFlaws so that the late item gets its own
          // deduction, separate from the missing-record item.
          int iLateFlaws = 0;
          int iInDiags, iOutDiags, iInterval, i, iDay;
          // iLackWritCount and sLackWritContent gather the missing-writ findings from the
          // consultation, transfer, stage summary, group handover and death discussion sections.
          // They feed the summary item 0343. Each finding is appended with a leading "/".
          int iLackWritCount = 0;
          string sLackWritContent = "";
          // This is set once, when the recorded discharge time lies in the future. The sections
          // that apply only to a finished stay read it, and blnCheckAll lets some of them run
          // anyway.
          bool blnExpend = false;
          // This is true only when the home page gives death as the leaving mode together with a
          // leaving date. It gates the death checks, and every use of dtDeathTime as a real time
          // depends on it.
          bool blnIsDie = false;
          // This is a general flag reused by almost every section, and its meaning changes between
          // them. In some sections true means the thing was found, and in others it means the
          // thing is missing. Read it only against the assignments in the same section.
          bool blnIsXjs = false;
          // Only the discharge-writ section 0339 uses this. It separates a discharge or death writ
          // that exists but has no submit time from one that does not exist at all.
          bool blnIsFound = false;
          bool blnSaveToSubmit = false;//质控时限是否以创建时间计算，否则以提交时间计算

          // The handlers supply the patient record, the transfer segments, the writs and the flaw
          // store. flawHand is the only one written to, and only at the end when blnFlaw is set.
          InpatientHandler inpatientHand = new InpatientHandler();
          MedicalRecordHandler recordHand = new MedicalRecordHandler();
          MedicalRecordWritHandler writHand = new MedicalRecordWritHandler();
          MedicalRecordFlawHandler flawHand = new MedicalRecordFlawHandler();
          InpatientEntity inpatient;
          List<IllnessStateEntity> illnessList;
          List<MedicalRecordWritEntity> writList;
          List<EvaluateItemEntity> evalList;
          // Every flaw found is appended here. The list is returned to the caller, and it is
          // stored only when blnFlaw is set.
          List<MedicalRecordFlawEntity> flawList = new List<MedicalRecordFlawEntity>();
          // These are deduction entries, each built from an item's Clone, whose ItemScore may have
          // been multiplied by a gap count. UpdateMinusScore writes them only when blnEvaluate is
          // set.
          List<EvaluateItemEntity> minusList = new List<EvaluateItemEntity>();
          // These are the transfer segments in list order. The transfer and group-change sections
          // compare each segment with the one before it, so the order of this list decides which
          // pairs are checked.
          List<MedicalRecordFlowEntity> flowList = null;
          // This is the writ under inspection, reused by many sections. The discharge sections
          // 0401 to 0404 read whatever the 0339 section left in it, and they test ItemCode so that
          // an earlier section's writ is not audited by mistake.
          MedicalRecordWritEntity writ = null;
          // This keeps the discharge or death writ found by 0339, so that its id and name can go
          // into the flaw when it has no submit time.
          MedicalRecordWritEntity writFound = null;
          MedicalRecordFlawEntity flaw, flaw2;
          // There is one variable per checked item. Each holds the result of
          // GetEvaluateByCodeInList for one code, and a null result means the code is not
          // configured, so that item's check is skipped.
          EvaluateItemEntity itemLack, itemFWZG, itemBLZD, itemZGMZ, itemRYQKZJ, itemYCCZDNBL, itemYXGZ, itemYXLS, itemSWFXNR, itemXJFCGH, itemWJWGL, itemXX3, itemJWSJG, itemJWJLS, itemCyl,
            itemTQXJ, itemFJYW, itemJXZD, itemZHJB, itemFZFSJHCS, itemSZZD, itemZLSS, itemSCBCJLS, itemSSDZSY, itemZXBCSY, itemZLRPJLU3d, itemSKGC,
            itemCheck, itemLate, itemNZDBL;//项目实体
          // This holds the parsed XML of the current writ. A null value skips the content checks,
          // which happens when the writ they need was not found.
          XmlDocument xmlRecord = null;
          XmlNode xmlNode = null;
          StringReader strReadRecord = null;
          DataRow drRow;
          // This holds alternative XPath queries for one part of a writ. Section, NewCtrl and
          // sometimes Region nodes are matched by a substring of their Reserve2 attribute. The
          // 0215 and 0216 loops try them in order and stop at the first that matches.
          List<string> selects = null;
          //获取病人基本信息
          try
          {

              // These are the advices for the stay, leaving out rows whose YZZT00 is '4', ordered
              // by QYRQ00. The rescue section reads the TQRQ00/TQSJ00 pair, and the death-time
              // section reads the QYRQ00/QYSJ00 pair.
              sSql = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00,TQRQ00,TQSJ00 from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4' order by QYRQ00";//查询医嘱
              // These are the operations, ordered by ssqsrq. The elective summary, discussion and
              // pre-op day sections walk this order forward. The anaesthesia, operation record and
              // post-op sections walk it from the last row back and treat that as newest first.
              sSqlOpe = "select SSMC00,ssdjmc,jzbz00,ssqsrq,ssqssj from vw_ss_yw0000_dzbl where mzzybz='1' and (BASYXS is null or BASYXS ='1') and sszt00<>'3' and ssmc00 is not null and zyghid=" + inHospitalId + " order by ssqsrq";//查询手术
              // These are the diagnoses, ordered by date and then time, so the 0213 loop meets the
              // earliest admission diagnosis first and can stop at the first one within 48 hours.
              sSqlDiags = "select ZDLB00,ZDMC00,ZDRQ00,ZDSJ00 from BQ_BRZDXX where ZYID00=" + inHospitalId + " order by ZDRQ00,ZDSJ00";//查询诊断
              // These are the consultations, with the request date and time aliased to HZRQ00 and
              // HZSJ00. The consultation section walks the rows from last to first as newest
              // first, so it depends on this ORDER BY.
              sSqlHz = "select SQRQ00 HZRQ00,SQSJ00 HZSJ00 from ZS_BRHZ00 where ZYID00=" + inHospitalId + " order by BGRQ00";//查询会诊
              // This is the home page row of the stay. Only the first row is read, and every home
              // page check first tests that there is at least one row.
              sSqlRys = "select GMYW00,BLZD00,XX0000,LRRQ00,LRSJ00,SWRQ00,SWSJ00,LYFS00,CYRQ00,CYSJ00,SFYWGM from BA_BRZYXX where LSH000=" + inHospitalId;//查询首页基本信息

              // This supplies the admission and discharge date text, blood type, gender, the
              // current department's medical type, and the current department and group used as
              // the fallback duty at save time.
              inpatient = inpatientHand.GetInpatientBasicInfo(inHospitalId);

              // A stay with no admission date gives an empty list. Nothing is saved in that case.
              if (inpatient.InDate == null || inpatient.InDate == "")
              {
                  return flawList;
              }
              // From here on, "now" is the system clock from SystemUtil, not the local machine
              // time.
              dtNowTime = SystemUtil.Now;

              dtBegin = CommonHandler.GetDateTime(inpatient.InDate, inpatient.InTime);//入院时间
              dtEnd = CommonHandler.GetDateTime(inpatient.OutDate, inpatient.OutTime);//出院时间
              // A discharge time later than now means the patient is still in hospital. The end is
              // clamped to now, and blnExpend marks the stay as open. Several checks below only
              // run for a closed stay, unless blnCheckAll is set.
              if (DateTime.Compare(dtEnd, dtNowTime) > 0)
              {
                  dtEnd = dtNowTime;
                  blnExpend = true;
              }
              // Whole days only, truncated. For example, 1 day and 23 hours gives 1. This is why
              // the 48-hour round check needs iDays >= 2, and the weekly director round check
              // needs iDays >= 7.
              iDays = dtEnd.Subtract(dtBegin).Days;
              // When the parameter "ZS_BLBCHSFZJXCJK" is "y" (any case, trimmed), deadlines are
              // measured from creation time instead of submission time.
              if (SystemUtil.SystemParameters.ContainsKey("ZS_BLBCHSFZJXCJK"))
              {
                  if (SystemUtil.SystemParameters["ZS_BLBCHSFZJXCJK"].Trim().ToLower() == "y")
                  {
                      blnSaveToSubmit = true;
                  }
              }
              // These are the severity segments between admission and the clamped end. Only 0307
              // and 0325 read them, each with its own window length.
              illnessList = GetIllnessStateList(inHospitalId, dtBegin, dtEnd);
              // These are all writs of the stay, with their XML. Many sections take the first
              // matching writ in this list and stop, so the list order decides which writ is
              // audited when several of a kind exist.
              writList = writHand.GetMedicalRecordWritListByInpatientHaveXml(inHospitalId);
              // These are the configured items. Every lookup below searches this list by code, and
              // the final scoring pass walks it again to reset the scores of type "1" and "2"
              // items.
              evalList = GetQcItemList();
              // These are the segments of the stay. The loop below completes each one in place
              // before any section reads them.
              flowList = recordHand.GetMedicalRecordFlowList(inHospitalId);
              // Fills in the transfer segments. InType/OutType "0" takes the admission or
              // discharge time. An empty OutType is an open segment, closed at dtEnd so the later
              // transfer windows have an end.
              foreach (MedicalRecordFlowEntity flowEntity in flowList)
              {
                  // The changes are made on the list entries themselves, so the transfer sections,
                  // the group-change sections and GetDutyDoctorGroupInFlaw all later see the
                  // filled-in times.
                  if (flowEntity.InType == "0")
                  {
                      flowEntity.InDate = inpatient.InDate;
                      flowEntity.InTime = inpatient.InTime;
                  }
                  if (flowEntity.OutType == "0")
                  {
                      flowEntity.OutDate = inpatient.OutDate;
                      flowEntity.OutTime = inpatient.OutTime;
                  }
                  if (flowEntity.OutType == "")
                  {
                      flowEntity.OutDate = dtEnd.ToString("yyyyMMdd");
                      flowEntity.OutTime = dtEnd.ToString("HH:mm:ss");
                  }
              }
              // The five queries fill one DataSet, each into its own named table, and the tables
              // are read back by the same names just below. A failing query throws into the outer
              // catch and ends the audit before anything is saved.
              OracleDataAccess.ExecuteDataSet(sSql, dsResult, "advice");
              OracleDataAccess.ExecuteDataSet(sSqlOpe, dsResult, "ope");
              OracleDataAccess.ExecuteDataSet(sSqlDiags, dsResult, "diagnose");
              OracleDataAccess.ExecuteDataSet(sSqlHz, dsResult, "hz");
              OracleDataAccess.ExecuteDataSet(sSqlRys, dsResult, "sy");
              DataTable dtAdvice = dsResult.Tables["advice"];
              DataTable dtOpe = dsResult.Tables["ope"];
              DataTable dtDiag = dsResult.Tables["diagnose"];
              DataTable dtHZ = dsResult.Tables["hz"];
              DataTable dtHomePage = dsResult.Tables["sy"];
              // Counts as a death only when the home page gives the leaving mode as death and has
              // a non-blank leaving date. That date and time then become dtDeathTime, which every
              // death check measures against.
              if (dtHomePage.Rows.Count > 0 &&
                  Convert.ToString(dtHomePage.Rows[0]["LYFS00"]) == "死亡" &&
                  dtHomePage.Rows[0]["CYRQ00"] != DBNull.Value && Convert.ToString(dtHomePage.Rows[0]["CYRQ00"]).Trim() != "")
              {
                  blnIsDie = true;
                  dtDeathTime = CommonHandler.GetDateTime(Convert.ToString(dtHomePage.Rows[0]["CYRQ00"]), Convert.ToString(dtHomePage.Rows[0]["CYSJ00"]));
              }

              itemLack = GetEvaluateByCodeInList(evalList, "0101");
              if(itemLack!=null)
              {
                  // The home page completion check (0101) runs only for a closed stay, or when a
                  // full check is asked for.
                  if (blnCheckAll||!blnExpend)
                  {
                      // Only a home page row that is completely absent raises 0101. A row with
                      // empty fields is left to the field checks under 0102.
                      if (dtHomePage.Rows.Count == 0)
                      {
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemLack, "");
                          // The window starts at midnight of the day after the end and lasts 7
                          // days. For example, an end at 15:30 on day D gives a window from 00:00
                          // on D+1 to 00:00 on D+8.
                          flaw.StartDate = dtEnd.AddDays(1).Date.ToString("yyyyMMdd");
                          flaw.StartTime = dtEnd.AddDays(1).Date.ToString("HH:mm:ss");
                          flaw.EndDate = dtEnd.AddDays(8).Date.ToString("yyyyMMdd");
                          flaw.EndTime = dtEnd.AddDays(8).Date.ToString("HH:mm:ss");
                          flawList.Add(flaw);
                          // An item whose Code is empty still produces its flaw but adds no
                          // deduction. The same test guards every deduction in this method.
                          if (itemLack.Code != "")
                          {
                              // Deductions are built as itemNZDBL = item.Clone(). Any later
                              // scaling of ItemScore is applied to that clone, never to the item
                              // in evalList.
                              itemNZDBL = itemLack.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              itemFWZG = GetEvaluateByCodeInList(evalList, "0102");
              if (itemFWZG != null)
              {
                  // 0102 needs a home page row. With no row, its fields are not checked at all,
                  // and the gap falls to 0101.
                  if (dtHomePage.Rows.Count > 0)
                  {
                      // iFlaws counts the home page fields found missing under 0102. It is reset
                      // here because the same counter is reused by later sections.
                      iFlaws = 0;
                      // Only the counts matter here. The diagnosis names are not checked, so a
                      // single admission and a single discharge diagnosis of any text satisfy
                      // these two fields.
                      iInDiags = 0;
                      iOutDiags = 0;
                      foreach (DataRow dr in dtDiag.Rows)
                      {
                          // A diagnosis category of "2" is counted as admission and "3" as
                          // discharge. The same codes are used again by 0205, 0213 and 0215.
                          if (Convert.ToString(dr["ZDLB00"]) == "2")
                          {
                              iInDiags++;
                          }
                          else if (Convert.ToString(dr["ZDLB00"]) == "3")
                          {
                              iOutDiags++;
                          }
                      }
                      // Each sub-check runs only if the item name mentions that field, so one
                      // configured item decides which fields are audited.
                      if (iInDiags == 0 && itemFWZG.QcItemName.Contains("入院诊断"))
                      {
                          iFlaws++;
                          // The bracketed prefix in the content marks the flaw as a home page
                          // field. These field flaws get no start or end window, except the blood
                          // type flaw below.
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemFWZG, "[首页]未填写入院诊断");
                          flawList.Add(flaw);
                      }
                      if (iOutDiags == 0 && itemFWZG.QcItemName.Contains("出院诊断"))
                      {
                          iFlaws++;
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemFWZG, "[首页]未填写出院诊断");
                          flawList.Add(flaw);
                      }
                      // The outer and inner tests both require GMYW00 to be empty. The inner test
                      // adds the SFYWGM condition, so the item name, the empty drug field and the
                      // flag must all agree before the flaw is raised.
                      if ((dtHomePage.Rows[0]["GMYW00"] == DBNull.Value || Convert.ToString(dtHomePage.Rows[0]["GMYW00"]) == "") && itemFWZG.QcItemName.Contains("药物过敏"))
                      {
                          sTmp = dtHomePage.Rows[0]["SFYWGM"].ToString().Trim();
                          // An empty allergy drug field is accepted when the allergy flag is
                          // exactly "无". Any other flag value, including blank, raises the flaw.
                          if (sTmp != "无" && (dtHomePage.Rows[0]["GMYW00"] == DBNull.Value || Convert.ToString(dtHomePage.Rows[0]["GMYW00"]) == ""))
                          {
                              iFlaws++;
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemFWZG, "[首页]未填写药物过敏");
                              flawList.Add(flaw);
                          }
                      }
                      if ((dtHomePage.Rows[0]["BLZD00"] == DBNull.Value || Convert.ToString(dtHomePage.Rows[0]["BLZD00"]) == "") && itemFWZG.QcItemName.Contains("病理诊断"))
                      {
                          iFlaws++;
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemFWZG, "[首页]未填写病理诊断");
                          flawList.Add(flaw);
                      }
                      // Of the 0102 flaws, only the blood type flaw gets a window, from the end of
                      // the stay to 24 hours after it.
                      if ((dtHomePage.Rows[0]["XX0000"] == DBNull.Value || Convert.ToString(dtHomePage.Rows[0]["XX0000"]) == "") && itemFWZG.QcItemName.Contains("血型"))
                      {
                          iFlaws++;
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemFWZG, "[首页]未填写血型");
                          flaw.StartDate = dtEnd.ToString("yyyyMMdd");
                          flaw.StartTime = dtEnd.ToString("HH:mm:ss");
                          flaw.EndDate = dtEnd.AddHours(24).ToString("yyyyMMdd");
                          flaw.EndTime = dtEnd.AddHours(24).ToString("HH:mm:ss");
                          flawList.Add(flaw);
                      }
                      // One deduction per missing field. For example, a score of 2 with three
                      // missing fields deducts 6.
                      if (itemFWZG.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemFWZG.Clone();
                          itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              // 0103 compares the blood type on the patient record with the XX0000 value of the
              // home page and raises one flaw, with a single deduction, when neither text contains
              // the other.
              itemBLZD = GetEvaluateByCodeInList(evalList, "0103");
              if (itemBLZD != null)
              {
                  if (dtHomePage.Rows.Count > 0)
                  {
                      // Convert.ToString turns a DBNull field into an empty string, so a blank
                      // home page blood type arrives here as an empty string rather than null.
                      s = Convert.ToString(dtHomePage.Rows[0]["XX0000"]);
                      if (s == null) s = "";
                      // Blood types are matched by substring in both directions, so short and long
                      // spellings of the same type agree. An empty home page value is contained in
                      // any string, so a blank home page field never raises 0103.
                      if (inpatient.BloodType != null && inpatient.BloodType != "" && 
                          !inpatient.BloodType.Contains(s) && !s.Contains(inpatient.BloodType))
                      {
                          // For example, a patient value of "A" against a home page value of "A型"
                          // passes, because the home page text contains the patient text. "A"
                          // against "B" raises the flaw, with a window from the end of the stay to
                          // 24 hours later.
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemBLZD, "[首页]" + itemBLZD.QcItemName);
                          flaw.StartDate = dtEnd.ToString("yyyyMMdd");
                          flaw.StartTime = dtEnd.ToString("HH:mm:ss");
                          flaw.EndDate = dtEnd.AddHours(24).ToString("yyyyMMdd");
                          flaw.EndTime = dtEnd.AddHours(24).ToString("HH:mm:ss");
                          flawList.Add(flaw);
                          if (itemBLZD.Code != "")
                          {
                              itemNZDBL = itemBLZD.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              itemZGMZ = GetEvaluateByCodeInList(evalList, "0104");
              if(itemZGMZ!=null)
              {
                  // The 24-hour home page deadline counts from discharge for a closed stay. For an
                  // open stay it counts from the death time, and only if the patient died.
                  if (!blnExpend || blnIsDie)
                  {
                      if (dtHomePage.Rows.Count > 0)
                      {
                          // DateTime.MaxValue is not left in place here. The outer test guarantees
                          // that one of the two branches below assigns a real time before 24 hours
                          // are added to it.
                          dtNewDateTime1 = DateTime.MaxValue;
                          if (!blnExpend)
                          {
                              dtNewDateTime1 = dtEnd;
                              sTip = "出院[" + dtNewDateTime1.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后超过24小时完成首页填写";
                          }
                          else if (blnIsDie)
                          {
                              dtNewDateTime1 = dtDeathTime;
                              sTip = "死亡[" + dtNewDateTime1.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后超过24小时完成首页填写";
                          }
                          // LRRQ00 and LRSJ00 give the home page entry time, which is checked
                          // against the deadline.
                          dtT = CommonHandler.GetDateTime(Convert.ToString(dtHomePage.Rows[0]["LRRQ00"]), Convert.ToString(dtHomePage.Rows[0]["LRSJ00"]));
                          // A flaw is raised when the entry time is later than the deadline plus
                          // 24 hours. Exactly 24 hours still passes.
                          if (DateTime.Compare(dtNewDateTime1.AddHours(24), dtT) < 0)
                          {
                              // For example, a discharge at 10:00 on day D with an entry at 10:30
                              // on D+1 raises the flaw, while an entry at exactly 10:00 on D+1
                              // does not. The window is taken from dtEnd in both cases, and for an
                              // open stay dtEnd is the current time.
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemZGMZ, sTip);
                              flaw.StartDate = dtEnd.ToString("yyyyMMdd");
                              flaw.StartTime = dtEnd.ToString("HH:mm:ss");
                              flaw.EndDate = dtEnd.AddHours(24).ToString("yyyyMMdd");
                              flaw.EndTime = dtEnd.AddHours(24).ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemZGMZ.Code != "")
                              {
                                  itemNZDBL = itemZGMZ.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }
              }

              //入院记录
              if (DateTime.Compare(dtBegin.AddHours(24), dtNowTime) < 0)
              {
                  // The admission record checks run only once 24 hours have passed since admission
                  // by the system clock, so a stay younger than a day is not judged on them. The
                  // scratch values are cleared so that nothing from the home page checks is taken
                  // for the admission record.
                  iFlaws = 0;
                  writ = null;
                  xmlRecord = null;
                  itemRYQKZJ = GetEvaluateByCodeInList(evalList, "0201");
                  // The first writ in list order that is an admission, readmission or 24-hour
                  // in-out record is used. Later ones of these kinds are ignored.
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      if (entity.ItemCode == MedicalRecordItemCode.入院记录)
                      {
                          writ = entity;
                          break;
                      }
                      else if (entity.ItemCode == MedicalRecordItemCode.再次入院记录)
                      {
                          writ = entity;
                          break;
                      }
                      else if (entity.ItemCode == MedicalRecordItemCode.二十四小时内入出院记录)
                      {
                          writ = entity;
                          break;
                      }
                  }
                  // With no admission-type writ, 0201 is raised over the whole stay, from
                  // admission to the clamped end. xmlRecord then stays null, which skips all the
                  // content checks of this block except 0213.
                  if (writ == null)
                  {
                      if (itemRYQKZJ != null)
                      {
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemRYQKZJ, itemRYQKZJ.QcItemName + sNotCreat);
                          // Any flaw that still has DutyDeptId 0 after this call gets the
                          // patient's current department and doctor group when the flaws are
                          // saved.
                          GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                          flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                          flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                          flaw.EndDate = dtEnd.ToString("yyyyMMdd");
                          flaw.EndTime = dtEnd.ToString("HH:mm:ss");
                          flawList.Add(flaw);
                          if (itemRYQKZJ.Code != "")
                          {
                              itemNZDBL = itemRYQKZJ.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
                  else
                  {
                      // XmlDocument.Load throws on malformed XMLNR0. The exception reaches the
                      // outer catch, is logged and rethrown, and the audit stops without scoring
                      // or saving anything.
                      xmlRecord = new XmlDocument();
                      // With no resolver set, external DTDs and entities in the stored XML are not
                      // fetched while loading.
                      xmlRecord.XmlResolver = null;
                      strReadRecord = new StringReader(writ.XMLNR0);
                      xmlRecord.Load(strReadRecord);
                  }
                  // The writer's level is below 1. The record then needs a signer of level 1 or
                  // above, signing within 72 hours of admission. The flaw window is given as 96
                  // hours.
                  if (writ != null && writ.WriteDoctorLevel < 1)
                  {
                      // 0203 is looked up only for a writer below level 1, so a writer at level 1
                      // or above never reaches it.
                      itemYCCZDNBL = GetEvaluateByCodeInList(evalList, "0203");
                      if (itemYCCZDNBL != null)
                      {
                          // For example, an admission at 08:00 on D with a countersignature at
                          // 09:00 on D+3 is one hour past the 72-hour limit and raises the flaw. A
                          // countersigner below level 1 raises it whatever the time.
                          if (writ.Auditing2DoctorLevel < 1 ||
                              DateTime.Compare(dtBegin.AddHours(72), CommonHandler.GetDateTime(writ.Auditing2Date, writ.Auditing2Time)) < 0//医师级别最小级别实施时限内完成签名
                              )
                          {
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemYCCZDNBL, "");
                              GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                              flaw.WritId = writ.WritId;
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtBegin.AddHours(96).ToString("yyyyMMdd");
                              flaw.EndTime = dtBegin.AddHours(96).ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemYCCZDNBL.Code != "")
                              {
                                  itemNZDBL = itemYCCZDNBL.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }
                  // 0202 measures the admission-type writ against a 24-hour deadline. Which time
                  // is measured depends on the creation-or-submission switch read from the system
                  // parameter.
                  if (writ != null)
                  {
                      itemYXGZ = GetEvaluateByCodeInList(evalList, "0202");
                      if (itemYXGZ != null)
                      {
                          dtXJSJ = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                          dtSWSJ = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                          // blnSaveToSubmit chooses whether deadlines measure creation time or
                          // submission time. The same switch is applied in every timeliness check
                          // below.
                          if (blnSaveToSubmit) dtT = dtXJSJ;
                          else dtT = dtSWSJ;
                          // For example, an admission at 08:00 on D with submission at 09:00 on
                          // D+1 is one hour late. With creation-time auditing, creation at 07:00
                          // on D+1 passes, even if submission came later.
                          if (DateTime.Compare(dtBegin.AddHours(24), dtT) < 0)
                          {
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemYXGZ, "");
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtBegin.AddHours(24).ToString("yyyyMMdd");
                              flaw.EndTime = dtBegin.AddHours(24).ToString("HH:mm:ss");
                              // DateTime.MaxValue is passed as the first time argument of
                              // GetFlawTip, as in every timeliness tip built in this method. The
                              // creation time, the submit time and the switch follow it.
                              flaw.Tip = GetFlawTip(writ.WritName, DateTime.MaxValue, dtXJSJ, dtSWSJ, blnSaveToSubmit);
                              flaw.WritId = writ.WritId;
                              // A submit time of DateTime.MaxValue, or one dated on the default
                              // marker day, means the record was never submitted. The flaw text
                              // then says "created but not submitted" rather than "submitted
                              // late".
                              if (dtSWSJ == DateTime.MaxValue||dtSWSJ.ToString("yyyyMMdd") == sDefaultTime2400) flaw.Content += sCreated;
                              else flaw.Content += sNoCommit24;
                              GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtBegin.AddHours(24).ToString("yyyyMMdd");
                              flaw.EndTime = dtBegin.AddHours(24).ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemYXGZ.Code != "")
                              {
                                  itemNZDBL = itemYXGZ.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }

                  }

                  if (xmlRecord != null)
                  {
                      // 0204 and the single-part checks after it hand the whole job to
                      // LackSection, with the admission day as the window. Each one passes its own
                      // section name in the two XPath alternatives.
                      itemYXLS = GetEvaluateByCodeInList(evalList, "0204");
                      if (itemYXLS != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'主诉')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'主诉')]");
                          // Passing true, true lets LackSection itself record the flaw and the
                          // deduction. The combined checks further down pass false and build their
                          // own flaw from the return value.
                          LackSection(inHospitalId, writ.WritId, itemYXLS, itemYXLS.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[主诉]的数据组和数据元");
                      }
                  }

                  if (xmlRecord != null)
                  {
                      // 0205 pairs the length of the chief complaint text with the number of
                      // admission diagnoses. It needs the complaint node to be present, and it
                      // never raises a flaw when the node is absent.
                      itemSWFXNR = GetEvaluateByCodeInList(evalList, "0205");
                      if (itemSWFXNR != null)
                      {
                          // iFlaws is reused here to count admission diagnoses (category "2"), not
                          // flaws.
                          iFlaws = 0;
                          // Category "2" rows are counted here in the same way as under 0102. The
                          // count is taken again because iFlaws was reset above.
                          foreach (DataRow dr in dtDiag.Rows)
                          {
                              if (Convert.ToString(dr["ZDLB00"]) == "2") iFlaws++;
                          }
                          xmlNode = xmlRecord.SelectSingleNode("//NewCtrl[contains(@Reserve2,'主诉')]");
                          if (xmlNode != null)
                          {
                              // A chief complaint longer than 20 characters triggers 0205 when
                              // paired with at most one admission diagnosis. The NewCtrl node is
                              // tried first, and the Section node only if no NewCtrl exists.
                              if (xmlNode.InnerText != "" && xmlNode.ChildNodes[0].InnerText.Length > 20) blnIsXjs = true;
                          }
                          else
                          {
                              xmlNode = xmlRecord.SelectSingleNode("//Section[contains(@Reserve2,'主诉')]");
                              // A non-empty InnerText guarantees at least one child node, so
                              // ChildNodes[0] exists. Only that first child's text is measured
                              // against the 20-character limit.
                              if (xmlNode != null && xmlNode.InnerText != "" && xmlNode.ChildNodes[0].InnerText.Length > 20)
                              {
                                  blnIsXjs = true;
                              }
                          }

                          // For example, a 25-character complaint with one admission diagnosis
                          // raises 0205, and the same complaint with two admission diagnoses does
                          // not. A stay with no admission diagnosis and a long complaint also
                          // raises it.
                          if (iFlaws <= 1 && blnIsXjs)
                          {
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemSWFXNR, "");
                              GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                              flaw.WritId = writ.WritId;
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtBegin.AddHours(24).ToString("yyyyMMdd");
                              flaw.EndTime = dtBegin.AddHours(24).ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemSWFXNR.Code != "")
                              {
                                  itemNZDBL = itemSWFXNR.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }

                  if (xmlRecord != null)
                  {
                      itemXJFCGH = GetEvaluateByCodeInList(evalList, "0206");
                      if (itemXJFCGH != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'现病史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'现病史')]");
                          LackSection(inHospitalId, writ.WritId, itemXJFCGH, itemXJFCGH.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[现病史]的数据组和数据元");
                      }
                  }

                  if (xmlRecord != null)
                  {
                      // Past history is probed again by 0214, which counts it as one of several
                      // groups. The two items are looked up separately, so one missing section can
                      // raise both flaws and both deductions.
                      itemWJWGL = GetEvaluateByCodeInList(evalList, "0207");
                      if (itemWJWGL != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'既往史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'既往史')]");
                          LackSection(inHospitalId, writ.WritId, itemWJWGL, itemWJWGL.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[既往史]的数据组和数据元");
                      }
                  }

                  if (xmlRecord != null)
                  {
                      // Personal history is also probed by 0214, where personal and marital
                      // history count as one group. Here, only the personal history name is
                      // accepted.
                      itemXX3 = GetEvaluateByCodeInList(evalList, "0208");
                      if (itemXX3 != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'个人史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'个人史')]");
                          LackSection(inHospitalId, writ.WritId, itemXX3, itemXX3.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[个人史]的数据组和数据元");
                      }
                  }

                  if (xmlRecord != null)
                  {
                      // Here, any of three names is enough. 0214 later treats menstrual history as
                      // a separate group, and only for a patient whose gender text contains "女".
                      itemJWSJG = GetEvaluateByCodeInList(evalList, "0209");
                      if (itemJWSJG != null)
                      {
                          // Any one of the menstrual, marital or combined history sections
                          // satisfies 0209.
                          selects = new List<string>(6);
                          selects.Add("//Section[contains(@Reserve2,'月经史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'月经史')]");
                          selects.Add("//Section[contains(@Reserve2,'婚育史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'婚育史')]");
                          selects.Add("//Section[contains(@Reserve2,'月经婚育史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'月经婚育史')]");
                          LackSection(inHospitalId, writ.WritId, itemJWSJG, itemJWSJG.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[月经史]/[婚育史]/[月经婚育史]之一的数据组和数据元");
                      }
                  }

                  if (xmlRecord != null)
                  {
                      // Family history is also probed by 0214 as its own group, so a writ without
                      // it can raise both items.
                      itemJWJLS = GetEvaluateByCodeInList(evalList, "0210");
                      if (itemJWJLS != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'家族史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'家族史')]");

                          LackSection(inHospitalId, writ.WritId, itemJWJLS, itemJWJLS.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[家族史]的数据组和数据元");
                      }
                  }
                  if (xmlRecord != null)
                  {
                      // iFlaws and sLackTip are reset before the item test, so they start clean
                      // for the whole block, even when 0214 is not configured.
                      itemCyl = GetEvaluateByCodeInList(evalList, "0214");
                      iFlaws = 0;
                      sLackTip = "";
                      if (itemCyl != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'既往史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'既往史')]");
                          // Each history group is only probed here. The number of missing groups
                          // scales the single 0214 deduction at the end, and sLackTip lists them.
                          blnIsXjs = LackSection(inHospitalId, writ.WritId, itemCyl, itemCyl.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), false, false, "入院记录中缺名称包含[既往史]的数据组和数据元");
                          if (blnIsXjs)
                          {
                              sLackTip = "既往史";
                              iFlaws++;
                          }

                          selects = new List<string>(4);
                          selects.Add("//Section[contains(@Reserve2,'个人史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'个人史')]");
                          selects.Add("//Section[contains(@Reserve2,'婚育史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'婚育史')]");
                          // Personal and marital history count as one group here: either name
                          // satisfies it, and both missing add only one to iFlaws.
                          blnIsXjs = LackSection(inHospitalId, writ.WritId, itemCyl, itemCyl.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), false, false, "入院记录中缺名称包含[个人史]/[婚育史]之一的数据组和数据元");
                          if (blnIsXjs)
                          {
                              if (sLackTip != "") sLackTip += "、个人史（婚育史）";
                              else sLackTip += "个人史（婚育史）";
                              iFlaws++;
                          }

                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'家族史')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'家族史')]");
                          blnIsXjs = LackSection(inHospitalId, writ.WritId, itemCyl, itemCyl.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), false, false, "入院记录中缺名称包含[家族史]的数据组和数据元");
                          if (blnIsXjs)
                          {
                              if (sLackTip != "") sLackTip += "、家族史";
                              else sLackTip += "家族史";
                              iFlaws++;
                          }

                          // The menstrual history part applies only when the patient's gender text
                          // contains "女".
                          if (inpatient.Gender.Contains("女"))
                          {
                              selects = new List<string>(2);
                              selects.Add("//Section[contains(@Reserve2,'月经史')]");
                              selects.Add("//NewCtrl[contains(@Reserve2,'月经史')]");
                              blnIsXjs = LackSection(inHospitalId, writ.WritId, itemCyl, itemCyl.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), false, false, "入院记录中缺名称包含[月经史]的数据组和数据元");
                              if (blnIsXjs)
                              {
                                  if (sLackTip != "") sLackTip += "及女性患者月经史";
                                  else sLackTip += "女性患者月经史";
                                  iFlaws++;
                              }
                          }

                          // For example, for a patient whose gender does not contain "女" and who
                          // lacks the past and family history groups, the content becomes
                          // "缺既往史、家族史" and the deduction is twice the item score.
                          if (iFlaws > 0)
                          {
                              sLackTip = "缺" + sLackTip;
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCyl, sLackTip);
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtBegin.AddHours(24).ToString("yyyyMMdd");
                              flaw.EndTime = dtBegin.AddHours(24).ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemCyl.Code != "")
                              {
                                  itemNZDBL = itemCyl.Clone();
                                  // The score is multiplied by the number of missing groups, up to
                                  // 4. For example, 1.5 × 3 gives 4.5.
                                  itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }

                  if (xmlRecord != null)
                  {
                      // The physical examination, auxiliary examination, preliminary diagnosis and
                      // traditional diagnosis checks follow the single-part pattern of 0204, each
                      // with its own section name, and each raises its own flaw through
                      // LackSection.
                      itemTQXJ = GetEvaluateByCodeInList(evalList, "0211");
                      if (itemTQXJ != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'体格检查')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'体格检查')]");
                          LackSection(inHospitalId, writ.WritId, itemTQXJ, itemTQXJ.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[体格检查]的数据组和数据元");
                      }
                  }

                  // The auxiliary examination check uses item code 0218, although in this sequence
                  // it runs between 0211 and 0212.
                  if (xmlRecord != null)
                  {
                      itemFJYW = GetEvaluateByCodeInList(evalList, "0218");
                      if (itemFJYW != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'辅助检查')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'辅助检查')]");
                          LackSection(inHospitalId, writ.WritId, itemFJYW, itemFJYW.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[辅助检查]的数据组和数据元");
                      }
                  }

                  if (xmlRecord != null)
                  {
                      itemJXZD = GetEvaluateByCodeInList(evalList, "0212");
                      if (itemJXZD != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'初步诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'初步诊断')]");
                          LackSection(inHospitalId, writ.WritId, itemJXZD, itemJXZD.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[初步诊断]的数据组和数据元");
                      }
                  }

                  // This starts as "missing" so that a stay with no diagnoses at all also raises
                  // 0213. It is cleared only by an admission diagnosis dated within 48 hours of
                  // admission.
                  blnIsXjs = true;
                  // 0213 does not need the admission writ. It reads only the diagnosis table, so
                  // it runs even when no admission record was found, as long as 24 hours have
                  // passed.
                  itemZHJB = GetEvaluateByCodeInList(evalList, "0213");
                  if (dtDiag.Rows.Count > 0)
                  {
                      if (itemZHJB != null)
                      {
                          foreach (DataRow dr in dtDiag.Rows)
                          {
                              if (Convert.ToString(dr["ZDLB00"]) == "2")
                              {
                                  dtT = CommonHandler.GetDateTime(Convert.ToString(dr["ZDRQ00"]), Convert.ToString(dr["ZDSJ00"]));
                                  // A diagnosis exactly at 48 hours still counts as on time.
                                  if (DateTime.Compare(dtBegin.AddHours(48), dtT) >= 0)
                                  {
                                      // For example, an admission at 08:00 on D with an admission
                                      // diagnosis at 08:00 on D+2 clears the flag, while one at
                                      // 08:01 on D+2 does not. Diagnoses of other categories are
                                      // ignored.
                                      blnIsXjs = false;
                                      break;
                                  }
                              }
                          }
                      }
                  }
                  if (blnIsXjs && itemZHJB != null)
                  {
                      flaw = GetFlawEntityFromEvaluate(inHospitalId, itemZHJB, "");
                      flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                      flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                      flaw.EndDate = dtBegin.AddHours(48).ToString("yyyyMMdd");
                      flaw.EndTime = dtBegin.AddHours(48).ToString("HH:mm:ss");
                      flawList.Add(flaw);
                      if (itemZHJB.Code != "")
                      {
                          itemNZDBL = itemZHJB.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }

                  if (xmlRecord != null)
                  {
                      // 0215 searches the admission-type writ for a discharge diagnosis section
                      // whose markup names one of the stay's category "3" diagnoses.
                      itemFZFSJHCS = GetEvaluateByCodeInList(evalList, "0215");
                      if (itemFZFSJHCS != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'西医出院诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'西医出院诊断')]");
                          // The flag starts as not found. With no matching section, or with no
                          // category "3" diagnosis at all, it stays false and the flaw is raised.
                          blnIsXjs = false;
                          xmlNode = null;
                          foreach (string sPath in selects)
                          {
                              xmlNode = xmlRecord.SelectSingleNode(sPath);
                              if (xmlNode != null)
                              {
                                  // Passes if any discharge diagnosis name (category "3") appears
                                  // anywhere in the markup of the matched section. A trimmed empty
                                  // name matches any node.
                                  foreach (DataRow dr in dsResult.Tables["diagnose"].Rows)
                                  {
                                      if (Convert.ToString(dr["ZDLB00"]).Trim() == "3" && xmlNode.InnerXml.Contains(Convert.ToString(dr["ZDMC00"]).Trim()))
                                      {
                                          blnIsXjs = true;
                                          break;
                                      }
                                  }
                                  if (blnIsXjs)
                                  {
                                      break;
                                  }
                              }
                          }
                          if (!blnIsXjs)
                          {
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemFZFSJHCS, "入院记录中缺名称包含[西医出院诊断]的数据组和数据元或者[西医出院诊断]数据元中未填写出院主要诊断");
                              // The window covers the whole stay, from admission to the clamped
                              // end, rather than the 24-hour admission window used by the section
                              // checks above.
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtEnd.ToString("yyyyMMdd");
                              flaw.EndTime = dtEnd.ToString("HH:mm:ss");
                              flaw.Tip = sTip;
                              flaw.WritId = writ.WritId;
                              GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                              flawList.Add(flaw);
                              if (itemFZFSJHCS.Code != "")
                              {
                                  itemNZDBL = itemFZFSJHCS.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }

                  if (xmlRecord != null)
                  {
                      itemSZZD = GetEvaluateByCodeInList(evalList, "0216");
                      if (itemSZZD != null)
                      {
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'西医出院诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'西医出院诊断')]");
                          // As in 0215, a stay with no category "4" diagnosis at all also raises
                          // this flaw, because nothing can set the flag.
                          blnIsXjs = false;
                          xmlNode = null;
                          foreach (string sPath in selects)
                          {
                              xmlNode = xmlRecord.SelectSingleNode(sPath);
                              if (xmlNode != null)
                              {
                                  foreach (DataRow dr in dsResult.Tables["diagnose"].Rows)
                                  {
                                      // Same test as 0215 but for category "4" diagnoses.
                                      if (Convert.ToString(dr["ZDLB00"]).Trim() == "4" && xmlNode.InnerXml.Contains(Convert.ToString(dr["ZDMC00"]).Trim()))
                                      {
                                          blnIsXjs = true;
                                          break;
                                      }
                                  }
                                  if (blnIsXjs)
                                  {
                                      break;
                                  }
                              }
                          }
                          if (!blnIsXjs)
                          {
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemSZZD, "入院记录中缺名称包含[西医出院诊断]的数据组和数据元或者[西医出院诊断]数据元中未填写出院其他诊断");
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtEnd.ToString("yyyyMMdd");
                              flaw.EndTime = dtEnd.ToString("HH:mm:ss");
                              flaw.Tip = sTip;
                              flaw.WritId = writ.WritId;
                              GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                              flawList.Add(flaw);
                              if (itemSZZD.Code != "")
                              {
                                  itemNZDBL = itemSZZD.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }

                  if (xmlRecord != null)
                  {
                      itemZLSS = GetEvaluateByCodeInList(evalList, "0217");
                      if (itemZLSS != null)
                      {
                          selects = new List<string>(2);
                          // Both words must appear in the name, in any order.
                          selects.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");

                          LackSection(inHospitalId, writ.WritId, itemZLSS, itemZLSS.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[中医诊断]的数据组和数据元");
                      }
                  }
              }

              //首次病程记录
              if (DateTime.Compare(dtBegin.AddHours(8), dtNowTime) < 0)
              {
                  // The first course record block runs only once 8 hours have passed since
                  // admission. writ and xmlRecord are cleared so that the admission writ is not
                  // taken for the first course record.
                  writ = null;
                  xmlRecord = null;
                  itemSCBCJLS = GetEvaluateByCodeInList(evalList, "0301");
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      if (entity.ItemCode == MedicalRecordItemCode.首次病程记录)
                      {
                          writ = entity;
                          break;
                      }
                  }
                  if (writ == null)
                  {
                      if (itemSCBCJLS != null)
                      {
                          // With no first course record, 0301 covers the whole stay. xmlRecord
                          // stays null, which skips 0340 and 0303, and writ stays null, which
                          // skips 0302 and 0304.
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemSCBCJLS, "缺首次病程记录" + sNotCreat);
                          GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                          flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                          flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                          flaw.EndDate = dtEnd.ToString("yyyyMMdd");
                          flaw.EndTime = dtEnd.ToString("HH:mm:ss");
                          flawList.Add(flaw);
                          if (itemSCBCJLS.Code != "")
                          {
                              itemNZDBL = itemSCBCJLS.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
                  else
                  {
                      xmlRecord = new XmlDocument();
                      xmlRecord.XmlResolver = null;
                      strReadRecord = new StringReader(writ.XMLNR0);
                      xmlRecord.Load(strReadRecord);
                  }
                  if (xmlRecord != null)
                  {
                      // 0340 probes four parts of the first course record without recording
                      // anything itself. It reports the missing ones as one flaw with one
                      // deduction that is not scaled.
                      itemSSDZSY = GetEvaluateByCodeInList(evalList, "0340");
                      if (itemSSDZSY != null)
                      {
                          sLackTip = "";
                          sTip = "";
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'病例特点')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'病例特点')]");
                          // Each part is probed without recording a flaw. The missing parts are
                          // joined into one 0340 flaw, with "、" separators in the content and "，"
                          // in the tip.
                          if (LackSection(inHospitalId, writ.WritId, itemSSDZSY, itemSSDZSY.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), false, false, ""))
                          {
                              sLackTip = "病例特点";
                              sTip = "缺名称包含[病例特点]的数据组和数据元";
                          }
                          selects = new List<string>(3);
                          selects.Add("//Section[contains(@Reserve2,'诊断依据')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'诊断依据')]");
                          selects.Add("//Region[contains(@Reserve2,'诊断依据')]");
                          // The diagnosis basis, and the differential diagnosis below it, may also
                          // be a Region node, a third form besides Section and NewCtrl.
                          if (LackSection(inHospitalId, writ.WritId, itemSSDZSY, itemSSDZSY.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), false, false, ""))
                          {
                              if (sLackTip != "")
                              {
                                  sLackTip += "、";
                                  sTip += "，";
                              }

                              sLackTip += "诊断依据";
                              sTip += "缺名称包含[诊断依据]的数据组和数据元";
                          }
                          selects = new List<string>(3);
                          selects.Add("//Section[contains(@Reserve2,'鉴别诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'鉴别诊断')]");
                          selects.Add("//Region[contains(@Reserve2,'鉴别诊断')]");
                          if (LackSection(inHospitalId, writ.WritId, itemSSDZSY, itemSSDZSY.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), false, false, ""))
                          {
                              if (sLackTip != "")
                              {
                                  sLackTip += "、";
                                  sTip += "，";
                              }
                              sLackTip += "鉴别诊断";
                              sTip += "缺名称包含[鉴别诊断]的数据组和数据元";
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'诊疗计划')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'诊疗计划')]");
                          if (LackSection(inHospitalId, writ.WritId, itemSSDZSY, itemSSDZSY.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), false, false, ""))
                          {
                              if (sLackTip != "")
                              {
                                  sLackTip += "、";
                                  sTip += "，";
                              }
                              sLackTip += "诊疗计划";
                              sTip += "缺名称包含[诊疗计划]的数据组和数据元";
                          }
                          if (sLackTip != "")
                          {
                              if (itemSSDZSY != null)
                              {
                                  // For example, with the case features and the differential
                                  // diagnosis missing, the content becomes "首程缺病例特点、鉴别诊断", and the
                                  // tip names both parts with their full descriptions.
                                  sLackTip = "首程缺" + sLackTip;
                                  sTip = "首程" + sTip;
                                  flaw = GetFlawEntityFromEvaluate(inHospitalId, itemSSDZSY, sLackTip);
                                  flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                  flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                  flaw.EndDate = dtBegin.AddHours(8).ToString("yyyyMMdd");
                                  flaw.EndTime = dtBegin.AddHours(8).ToString("HH:mm:ss");
                                  flaw.WritId = writ.WritId;
                                  flaw.Tip = sTip;
                                  GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                                  flawList.Add(flaw);
                                  if (itemSSDZSY.Code != "")
                                  {
                                      itemNZDBL = itemSSDZSY.Clone();
                                      minusList.Add(itemNZDBL);
                                  }
                              }
                          }
                      }
                  }
                  if (writ != null)
                  {
                      // 0302 uses the same creation-or-submission switch as 0202, but with an
                      // 8-hour limit from admission.
                      itemZXBCSY = GetEvaluateByCodeInList(evalList, "0302");
                      if (itemZXBCSY != null)
                      {
                          dtXJSJ = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                          dtSWSJ = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                          if (blnSaveToSubmit) dtT = dtXJSJ;
                          else dtT = dtSWSJ;
                          // The first course record must be created or submitted within 8 hours of
                          // admission.
                          if (DateTime.Compare(dtBegin.AddHours(8), dtT) < 0)
                          {
                              // For example, an admission at 22:00 on D with submission at 07:00
                              // on D+1 is one hour past the 8-hour limit. The content then ends
                              // with sNoCommit24, because a real submit time exists.
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemZXBCSY, "");
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtBegin.AddHours(8).ToString("yyyyMMdd");
                              flaw.EndTime = dtBegin.AddHours(8).ToString("HH:mm:ss");
                              flaw.Tip = GetFlawTip(writ.WritName, DateTime.MaxValue, dtXJSJ, dtSWSJ, blnSaveToSubmit);
                              flaw.WritId = writ.WritId;
                              if (dtSWSJ == DateTime.MaxValue || dtSWSJ.ToString("yyyyMMdd") == sDefaultTime2400) flaw.Content += sCreated;
                              else flaw.Content += sNoCommit24;
                              GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                              flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                              flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                              flaw.EndDate = dtBegin.AddHours(8).ToString("yyyyMMdd");
                              flaw.EndTime = dtBegin.AddHours(8).ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemZXBCSY.Code != "")
                              {
                                  itemNZDBL = itemZXBCSY.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }
                  if (xmlRecord != null)
                  {
                      // 0303 chooses between two sets of three parts by the current department's
                      // medical type. In both branches, each gap adds one unit to a single scaled
                      // deduction.
                      itemZLRPJLU3d = GetEvaluateByCodeInList(evalList, "0303");
                      // A current department medical type of "1" audits the three
                      // traditional-medicine sections. Any other type audits the Western
                      // diagnosis, basis and differential sections. Each found gap adds one unit
                      // to the deduction.
                      if (itemZLRPJLU3d != null&&inpatient.CurrentDeptMedicalType=="1")
                      {
                          iFlaws = 0;
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                          // With the flags true and false, this block adds no flaw of its own. It
                          // only counts the LackSection results and adds one scaled deduction
                          // after the three probes, so any flaw for a gap comes from LackSection.
                          if (LackSection(inHospitalId, writ.WritId, itemZLRPJLU3d, "首程缺中医诊断", xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[中医诊断]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'中医辨病辩证依据')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'中医辨病辩证依据')]");
                          if (LackSection(inHospitalId, writ.WritId, itemZLRPJLU3d, "首程缺中医辨病辩证依据", xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[中医辨病辩证依据]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'鉴别诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'鉴别诊断')]");
                          if (LackSection(inHospitalId, writ.WritId, itemZLRPJLU3d, "首程缺中医鉴别诊断", xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[中医鉴别诊断]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          // For example, two missing parts with an item score of 1 give a single
                          // deduction entry of 2.
                          if (itemZLRPJLU3d.Code != "" && iFlaws > 0)
                          {
                              itemNZDBL = itemZLRPJLU3d.Clone();
                              itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                              minusList.Add(itemNZDBL);
                          }
                      }
                      else if (itemZLRPJLU3d != null)
                      {
                          iFlaws = 0;
                          selects = new List<string>(6);
                          selects.Add("//Section[contains(@Reserve2,'西医诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'西医诊断')]");
                          selects.Add("//Section[contains(@Reserve2,'初步诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'初步诊断')]");
                          selects.Add("//Section[contains(@Reserve2,'入院诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                          // Any one of the three diagnosis section names satisfies this part.
                          if (LackSection(inHospitalId, writ.WritId, itemZLRPJLU3d, "首程缺西医诊断", xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[西医诊断]/[初步诊断]/[入院诊断]之一的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(3);
                          selects.Add("//Section[contains(@Reserve2,'诊断依据')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'诊断依据')]");
                          selects.Add("//Region[contains(@Reserve2,'诊断依据')]");
                          if (LackSection(inHospitalId, writ.WritId, itemZLRPJLU3d, "首程缺诊断依据", xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[诊断依据]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(3);
                          selects.Add("//Section[contains(@Reserve2,'鉴别诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'鉴别诊断')]");
                          selects.Add("//Region[contains(@Reserve2,'鉴别诊断')]");
                          if (LackSection(inHospitalId, writ.WritId, itemZLRPJLU3d, "首程缺鉴别诊断", xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[鉴别诊断]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          if (itemZLRPJLU3d.Code != "" && iFlaws > 0)
                          {
                              itemNZDBL = itemZLRPJLU3d.Clone();
                              itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
                  if (writ != null)
                  {
                      itemSKGC = GetEvaluateByCodeInList(evalList, "0304");
                      if (itemSKGC != null)
                      {
                          // When the writer's level is below 2, a signer of level 2 or above must
                          // sign within 48 hours of admission.
                          if (writ.WriteDoctorLevel < 2)
                          {
                              // For example, an admission at 08:00 on D with a level-2 signature
                              // at 10:00 on D+2 is two hours past the limit. A countersigner below
                              // level 2 raises the flaw whatever the time.
                              if (writ.Auditing2DoctorLevel < 2 ||
                                  DateTime.Compare(dtBegin.AddHours(48), CommonHandler.GetDateTime(writ.Auditing2Date, writ.Auditing2Time)) < 0//医师级别最小级别实施时限内完成签名
                                  )
                              {
                                  flaw = GetFlawEntityFromEvaluate(inHospitalId, itemSKGC, "");
                                  GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                                  flaw.WritId = writ.WritId;
                                  flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                  flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                  flaw.EndDate = dtBegin.AddHours(48).ToString("yyyyMMdd");
                                  flaw.EndTime = dtBegin.AddHours(48).ToString("HH:mm:ss");
                                  flawList.Add(flaw);
                                  if (itemSKGC.Code != "")
                                  {
                                      itemNZDBL = itemSKGC.Clone();
                                      minusList.Add(itemNZDBL);
                                  }
                              }
                          }
                      }
                  }
              }

              //入院第2、3天病程记录
              iFlaws = 0;
              itemCheck = GetEvaluateByCodeInList(evalList, "0305");
              if (itemCheck != null)
              {
                  // Day i is the calendar day that starts i-1 days after admission midnight. For
                  // example, an admission at 22:00 on D gives day 2 = D+1 00:00 to D+2 00:00. The
                  // loop stops once the day would pass the end.
                  for (i = 2; i <= 3; i++)
                  {
                      // For example, a stay that ends 36 hours after admission fails this test at
                      // i = 2, so nothing is checked. One that ends two and a half days after
                      // admission checks day 2 only.
                      if (DateTime.Compare(dtBegin.AddDays(i), dtEnd) > 0)
                      {
                          break;
                      }
                      blnIsXjs = false;
                      // The open-stay flag and the timing switch go along with each window, so
                      // CheckIfFinishWrit judges the window with them.
                      flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.病程记录, dtBegin.Date.AddDays(i - 1), dtBegin.Date.AddDays(i), flowList, "缺入院第" + i.ToString() + "天病程记录", inHospitalId, itemCheck);
                      if (flaw != null)
                      {
                          // Each flaw returned is one missing day. It adds one unit to the scaled
                          // deduction, so both days missing give twice the item score.
                          iFlaws++;
                          flawList.Add(flaw);
                      }
                  }
                  if (itemCheck.Code != "" && iFlaws > 0)
                  {
                      itemNZDBL = itemCheck.Clone();
                      itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                      minusList.Add(itemNZDBL);
                  }
              }

              //病程记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0306");
              // 0306 only asks whether any course record exists at all during the stay. A single
              // one of any subtype clears it.
              if (itemCheck != null)
              {
                  blnIsXjs = false;
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      // A prefix match, so any course record subtype counts as present.
                      if (entity.ItemCode.StartsWith(MedicalRecordItemCode.病程记录))
                      {
                          blnIsXjs = true;
                          break;
                      }
                  }
                  if (!blnIsXjs)
                  {
                      flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, itemCheck.QcItemName + sNotCreat);
                      flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                      flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                      flaw.EndDate = dtEnd.ToString("yyyyMMdd");
                      flaw.EndTime = dtEnd.ToString("HH:mm:ss");
                      flawList.Add(flaw);
                      if (itemCheck.Code != "")
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //按病情间隔的病程记录
              iFlaws = 0;
              // 0307 walks the severity segments in list order, each with a window length set by
              // its state.
              itemCheck = GetEvaluateByCodeInList(evalList, "0307");
              if (itemCheck != null)
              {
                  for (i = 0; i < illnessList.Count; i++)
                  {
                      // The required interval depends on severity: 1 day for state "1", 2 days for
                      // state "2", and 3 days otherwise.
                      if (illnessList[i].IllnessState == "1")
                      {
                          iInterval = 1;
                          s = "【病危】";
                      }
                      else if (illnessList[i].IllnessState == "2")
                      {
                          iInterval = 2;
                          // Each flaw defaults its duty department and group to the patient's
                          // current ones when the flaw carries none (see the save step near the
                          // end).
                          s = "【病重】";
                      }
                      else
                      {
                          iInterval = 3;
                          s = "";
                      }
                      // The first severity segment starts 3 days in, because days 2 and 3 are
                      // already covered by 0305. Later segments start on their own start date.
                      if (i == 0)
                          dtPeriodStart = illnessList[i].DtStartDate.AddDays(3);
                      else
                          dtPeriodStart = illnessList[i].DtStartDate;
                      // The truncation to midnight comes after the three days are added. For
                      // example, a first segment starting at 15:00 on D has its windows start at
                      // 00:00 on D+3.
                      dtPeriodStart = dtPeriodStart.Date;
                      // Only complete intervals are checked. For example, state "2" running from D
                      // to D+7 gives windows D, D+2 and D+4; D+6 is dropped because D+8 is after
                      // D+7.
                      while (dtPeriodStart.AddDays(iInterval) <= illnessList[i].DtEndDate)
                      {
                          blnIsXjs = false;
                          flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.病程记录, dtPeriodStart, dtPeriodStart.AddDays(iInterval), flowList, s + "自" + dtPeriodStart.ToString("yyyy年MM月dd日") + "起" + iInterval.ToString() + "天内无病程记录", inHospitalId, itemCheck);
                          if (flaw != null)
                          {
                              iFlaws++;
                              flawList.Add(flaw);
                          }
                          // The windows follow each other without gaps, each starting where the
                          // previous one ended. Every empty window adds one unit to the scaled
                          // deduction.
                          dtPeriodStart = dtPeriodStart.AddDays(iInterval);
                      }
                  }
                  if (itemCheck.Code != "" && iFlaws > 0)
                  {
                      itemNZDBL = itemCheck.Clone();
                      itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                      minusList.Add(itemNZDBL);
                  }
              }

              //会诊意见记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0308");
              // 0309 judges the lateness of consultation records that do exist. It is checked only
              // for windows where a record was found.
              itemLate = GetEvaluateByCodeInList(evalList, "0309");
              if (dtHZ.Rows.Count > 0)
              {
                  iFlaws = 0;
                  iLateFlaws = 0;
                  dtPeriodStart = dtNowTime;
                  // Consultations are walked newest first. Each one's window runs from its request
                  // until the next later request, or until now for the newest.
                  for (i = dtHZ.Rows.Count - 1; i >= 0; i--)
                  {
                      drRow = dtHZ.Rows[i];
                      sDate = Convert.ToString(drRow["HZRQ00"]);
                      sTime = Convert.ToString(drRow["HZSJ00"]);
                      dtT = CommonHandler.GetDateTime(sDate, sTime);
                      // For example, requests on D and on D+3 give the window from D+3 to now
                      // first, and then the window from D to D+3, because each step passes the
                      // previous start on as the new end.
                      dtPeriodEnd = dtPeriodStart;
                      dtPeriodStart = dtT;
                      blnIsXjs = false;
                      // Every missing consultation record also goes into the missing-record
                      // summary 0343.
                      flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.会诊意见记录, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "已行会诊缺会诊意见记录单", inHospitalId, itemCheck);
                      if (flaw != null)
                      {
                          iFlaws++;
                          flawList.Add(flaw);
                          iLackWritCount++;
                          sLackWritContent = sLackWritContent + "/" + flaw.Content;
                      }
                      else if (itemLate != null)
                      {
                          // Every consultation writ in the list is tested against this window.
                          // Writs outside it are ignored, so one writ is judged late at most for
                          // the window it falls in.
                          foreach (MedicalRecordWritEntity entity in writList)
                          {
                              if (entity.ItemCode == MedicalRecordItemCode.会诊意见记录)
                              {
                                  dtXJSJ = CommonHandler.GetDateTime(entity.CreateDate, entity.CreateTime);
                                  dtSWSJ = CommonHandler.GetDateTime(entity.SubmitDate, entity.SubmitTime);
                                  if (blnSaveToSubmit) dtT = dtXJSJ;
                                  else dtT = dtSWSJ;
                                  // Late means the record falls inside this consultation's window
                                  // but more than 48 hours after the request. Every matching
                                  // record adds to the count.
                                  if (DateTime.Compare(dtPeriodStart, dtT) <= 0 && DateTime.Compare(dtPeriodEnd, dtT) > 0 && DateTime.Compare(dtPeriodStart.AddHours(48), dtT) < 0)
                                  {
                                      iLateFlaws++;
                                      // For example, a request at 10:00 on D with a record at
                                      // 11:00 on D+2, inside its window, is one hour past 48 hours
                                      // and raises its own flaw.
                                      flaw = GetFlawEntityFromEvaluate(inHospitalId, itemLate, dtPeriodStart.ToString("yyyy年MM月dd日") + "的会诊单48小时内无会诊");
                                      flaw.WritId = entity.WritId;
                                      GetDutyDoctorGroupInFlaw(flowList, dtPeriodStart, flaw);
                                      flaw.StartDate = dtPeriodStart.ToString("yyyyMMdd");
                                      flaw.StartTime = dtPeriodStart.ToString("HH:mm:ss");
                                      flaw.EndDate = dtPeriodStart.AddHours(48).ToString("yyyyMMdd");
                                      flaw.EndTime = dtPeriodStart.AddHours(48).ToString("HH:mm:ss");
                                      flawList.Add(flaw);
                                  }
                              }
                          }
                      }
                  }
                  // The missing-record deduction is scaled by the number of windows with no
                  // record, and the late deduction below it by the number of late records found.
                  if (itemCheck != null)
                  {
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                          minusList.Add(itemNZDBL);
                      }
                  }
                  if (itemLate != null)
                  {
                      if (itemLate.Code != "" && iLateFlaws > 0)
                      {
                          itemNZDBL = itemLate.Clone();
                          itemNZDBL.ItemScore = itemNZDBL.ItemScore * iLateFlaws;
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //转科记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0310");
              // 0311 judges the 8-hour lateness of transfer-in records. It runs only for transfers
              // whose transfer-in record was found.
              itemLate = GetEvaluateByCodeInList(evalList, "0311");
              // A transfer is a change of department between consecutive segments. The
              // transfer-out must fall in the previous segment and the transfer-in in the new one.
              if (flowList.Count > 1)
              {
                  for (i = 1; i < flowList.Count; i++)
                  {
                      // Consecutive segments in the same department are skipped here. A change of
                      // doctor group within a department is left to the group-change section.
                      if (flowList[i].InDeptId != flowList[i - 1].InDeptId)
                      {
                          blnIsXjs = false;
                          dtLastInTime = CommonHandler.GetDateTime(flowList[i - 1].InDate, flowList[i - 1].InTime);
                          dtLastOutTime = CommonHandler.GetDateTime(flowList[i - 1].OutDate, flowList[i - 1].OutTime);
                          dtPeriodStart = CommonHandler.GetDateTime(flowList[i].InDate, flowList[i].InTime);
                          dtPeriodEnd = CommonHandler.GetDateTime(flowList[i].OutDate, flowList[i].OutTime);
                          // The transfer-out record is looked for in the previous segment, from
                          // its in time to its out time as filled in before the queries ran.
                          flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.转出记录, dtLastInTime, dtLastOutTime, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的转科缺转出记录", inHospitalId, itemCheck);
                          // The transfer-in record is looked for in the new segment. An open
                          // segment ends at dtEnd, as filled in above, so the last segment of an
                          // open stay runs up to now.
                          flaw2 = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.转入记录, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的转科缺转入记录", inHospitalId, itemCheck);
                          if (flaw != null || flaw2 != null)
                          {
                              if (flaw != null && flaw2 != null)
                              {
                                  // When both records are missing they become one flaw. The text
                                  // after the first "缺" in the second flaw is appended, so the
                                  // content reads "…缺转出记录和转入记录". Both still count toward
                                  // iLackWritCount.
                                  flaw.Content = flaw.Content + "和" + flaw2.Content.Substring(flaw2.Content.IndexOf("缺") + 1);
                                  if (flaw2.Tip != "") flaw.Tip = flaw.Tip + "；" + flaw2.Tip;
                                  flawList.Add(flaw);
                                  iLackWritCount += 2;
                                  sLackWritContent = sLackWritContent + "/" + flaw.Content;
                              }
                              else if (flaw != null)
                              {
                                  flawList.Add(flaw);
                                  iLackWritCount++;
                                  sLackWritContent = sLackWritContent + "/" + flaw.Content;
                              }
                              else if (flaw2 != null)
                              {
                                  flawList.Add(flaw2);
                                  iLackWritCount++;
                                  sLackWritContent = sLackWritContent + "/" + flaw2.Content;
                              }
                              // One deduction per transfer with anything missing, whether one
                              // record is missing or both.
                              if (itemCheck.Code != "")
                              {
                                  itemNZDBL = itemCheck.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                          // The 8-hour lateness is judged only when the transfer-in record exists
                          // in the new segment.
                          if (flaw2 == null)
                          {
                              if (itemLate != null)
                              {
                                  foreach (MedicalRecordWritEntity entity in writList)
                                  {
                                      if (entity.ItemCode == MedicalRecordItemCode.转入记录)
                                      {
                                          dtXJSJ = CommonHandler.GetDateTime(entity.CreateDate, entity.CreateTime);
                                          dtSWSJ = CommonHandler.GetDateTime(entity.SubmitDate, entity.SubmitTime);
                                          if (blnSaveToSubmit) dtT = dtXJSJ;
                                          else dtT = dtSWSJ;
                                          if (DateTime.Compare(dtPeriodStart, dtT) <= 0 && DateTime.Compare(dtPeriodEnd, dtT) > 0 && DateTime.Compare(dtPeriodStart.AddHours(8), dtT) < 0)
                                          {
                                              // For example, a transfer-in at 14:00 with a record
                                              // at 23:00 inside the segment is one hour past 8
                                              // hours. Each late record adds its own flaw and its
                                              // own deduction.
                                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemLate, dtPeriodStart.ToString("yyyy年MM月dd日") + "转科未在（8）小时内完成转入记录");
                                              flaw.WritId = entity.WritId;
                                              GetDutyDoctorGroupInFlaw(flowList, dtPeriodStart, flaw);
                                              flaw.StartDate = dtPeriodStart.ToString("yyyyMMdd");
                                              flaw.StartTime = dtPeriodStart.ToString("HH:mm:ss");
                                              flaw.EndDate = dtPeriodStart.AddHours(8).ToString("yyyyMMdd");
                                              flaw.EndTime = dtPeriodStart.AddHours(8).ToString("HH:mm:ss");
                                              flawList.Add(flaw);
                                              if (itemLate.Code != "")
                                              {
                                                  itemNZDBL = itemLate.Clone();
                                                  minusList.Add(itemNZDBL);
                                              }
                                          }
                                      }
                                  }
                              }
                          }
                      }
                  }
              }

              //阶段小结
              itemCheck = GetEvaluateByCodeInList(evalList, "0312");
              // 0312 looks for a stage summary in each full 30-day block of the stay, and counts
              // each block without one toward the scaled deduction and the summary item 0343.
              if (itemCheck != null)
              {
                  iFlaws = 0;
                  dtPeriodStart = dtBegin.Date;
                  // Only whole 30-day blocks inside the stay are checked. A transfer-out,
                  // transfer-in, handover or takeover record in the block is accepted instead of a
                  // stage summary. Each alternative is tried only while still missing.
                  while (DateTime.Compare(dtPeriodStart.AddDays(30), dtEnd) <= 0)
                  {
                      // For example, an admission on D with the end on D+65 checks D to D+30 and
                      // D+30 to D+60. D+90 is past the end, so the last five days are not checked.
                      blnIsXjs = false;
                      // All five calls share this text, so the flaw reads as a missing stage
                      // summary whichever call returned it.
                      sTmp = "自" + dtPeriodStart.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结";
                      flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.阶段小结, dtPeriodStart, dtPeriodStart.AddDays(30), flowList, sTmp, inHospitalId, itemCheck);
                      // The chain stops at the first record kind found in the block.
                      if (flaw != null) flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.转出记录, dtPeriodStart, dtPeriodStart.AddDays(30), flowList, sTmp, inHospitalId, itemCheck);
                      if (flaw != null) flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.转入记录, dtPeriodStart, dtPeriodStart.AddDays(30), flowList, sTmp, inHospitalId, itemCheck);
                      if (flaw != null) flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.交班记录, dtPeriodStart, dtPeriodStart.AddDays(30), flowList, sTmp, inHospitalId, itemCheck);
                      if (flaw != null) flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.接班记录, dtPeriodStart, dtPeriodStart.AddDays(30), flowList, sTmp, inHospitalId, itemCheck);
                      if (flaw != null)
                      {
                          iFlaws++;
                          flawList.Add(flaw);
                          iLackWritCount++;
                          sLackWritContent = sLackWritContent + "/" + flaw.Content;
                      }
                      dtPeriodStart = dtPeriodStart.AddDays(30);
                  }
                  if (itemCheck.Code != "" && iFlaws > 0)
                  {
                      itemNZDBL = itemCheck.Clone();
                      itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                      minusList.Add(itemNZDBL);
                  }
              }

              //转组交接班记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0313");
              // 0314 judges the 8-hour lateness of takeover records. It runs only for group
              // changes whose takeover record was found.
              itemLate = GetEvaluateByCodeInList(evalList, "0314");
              iFlaws = 0;
              if (flowList.Count > 1)
              {
                  for (i = 1; i < flowList.Count; i++)
                  {
                      // A group change inside the same department needs a handover in the old
                      // segment and a takeover in the new one.
                      if (flowList[i].InDeptId == flowList[i - 1].InDeptId &&
                          flowList[i].InDoctorGroupId != flowList[i - 1].InDoctorGroupId)
                      {
                          blnIsXjs = false;
                          dtLastInTime = CommonHandler.GetDateTime(flowList[i - 1].InDate, flowList[i - 1].InTime);
                          dtLastOutTime = CommonHandler.GetDateTime(flowList[i - 1].OutDate, flowList[i - 1].OutTime);
                          dtPeriodStart = CommonHandler.GetDateTime(flowList[i].InDate, flowList[i].InTime);
                          dtPeriodEnd = CommonHandler.GetDateTime(flowList[i].OutDate, flowList[i].OutTime);
                          // The handover is looked for in the old segment and the takeover in the
                          // new one, with the same segment bounds as the transfer section.
                          flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.交班记录, dtLastInTime, dtLastOutTime, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的转组缺交班记录", inHospitalId, itemCheck);
                          flaw2 = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.接班记录, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的转组缺接班记录", inHospitalId, itemCheck);
                          if (flaw != null || flaw2 != null)
                          {
                              // Counted once per group change, so the deduction does not double
                              // when both records are missing.
                              iFlaws++;
                              if (flaw != null && flaw2 != null)
                              {
                                  flaw.Content = flaw.Content + "和" + flaw2.Content.Substring(flaw2.Content.IndexOf("缺") + 1);
                                  if (flaw2.Tip != "") flaw.Tip = flaw.Tip + "；" + flaw2.Tip;
                                  flawList.Add(flaw);
                                  iLackWritCount += 2;
                                  sLackWritContent = sLackWritContent + "/" + flaw.Content;
                              }
                              else if (flaw != null)
                              {
                                  flawList.Add(flaw);
                                  iLackWritCount++;
                                  sLackWritContent = sLackWritContent + "/" + flaw.Content;
                              }
                              else if (flaw2 != null)
                              {
                                  flawList.Add(flaw2);
                                  iLackWritCount++;
                                  sLackWritContent = sLackWritContent + "/" + flaw2.Content;
                              }
                          }
                          // As in the transfer section, lateness is judged only when the takeover
                          // record exists in the new segment. Each late record adds its own flaw
                          // and its own deduction, and that deduction is not scaled.
                          if (flaw2 == null)
                          {
                              if (itemLate != null)
                              {
                                  foreach (MedicalRecordWritEntity entity in writList)
                                  {
                                      if (entity.ItemCode == MedicalRecordItemCode.接班记录)
                                      {
                                          dtXJSJ = CommonHandler.GetDateTime(entity.CreateDate, entity.CreateTime);
                                          dtSWSJ = CommonHandler.GetDateTime(entity.SubmitDate, entity.SubmitTime);
                                          if (blnSaveToSubmit) dtT = dtXJSJ;
                                          else dtT = dtSWSJ;
                                          if (DateTime.Compare(dtPeriodStart, dtT) <= 0 && DateTime.Compare(dtPeriodEnd, dtT) > 0 && DateTime.Compare(dtPeriodStart.AddHours(8), dtT) < 0)
                                          {
                                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemLate, dtPeriodStart.ToString("yyyy年MM月dd日") + "转组未在（8）小时内完成接班记录");
                                              flaw.WritId = entity.WritId;
                                              GetDutyDoctorGroupInFlaw(flowList, dtPeriodStart, flaw);
                                              flaw.StartDate = dtPeriodStart.ToString("yyyyMMdd");
                                              flaw.StartTime = dtPeriodStart.ToString("HH:mm:ss");
                                              flaw.EndDate = dtPeriodStart.AddHours(8).ToString("yyyyMMdd");
                                              flaw.EndTime = dtPeriodStart.AddHours(8).ToString("HH:mm:ss");
                                              flawList.Add(flaw);
                                              if (itemLate.Code != "")
                                              {
                                                  itemNZDBL = itemLate.Clone();
                                                  minusList.Add(itemNZDBL);
                                              }
                                          }
                                      }
                                  }
                              }
                          }
                      }
                  }
                  // Unlike 0310, the group-change deduction is a single entry scaled by the number
                  // of changes with a gap.
                  if (itemCheck != null)
                  {
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //出院前一天病程记录
              if (!blnExpend)
              {
                  // 0315 and 0341 apply only to a finished stay, whatever blnCheckAll says.
                  itemCheck = GetEvaluateByCodeInList(evalList, "0315");
                  if (itemCheck != null)
                  {
                      blnIsXjs = false;
                      // The window is the whole calendar day before the discharge day, from
                      // midnight to midnight.
                      flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.病程记录, dtEnd.Date.AddDays(-1), dtEnd.Date, flowList, "缺出院(" + dtEnd.Date.ToString("yyyy年MM月dd日") + ")前一天病程记录", inHospitalId, itemCheck);
                      // For example, a discharge at 10:00 on D gives a window from 00:00 on D-1 to
                      // 00:00 on D, so a record written on the morning of D does not count.
                      if (flaw != null)
                      {
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }
              if (!blnExpend)
              {
                  itemCheck = GetEvaluateByCodeInList(evalList, "0341");
                  if (itemCheck != null)
                  {
                      blnIsXjs = false;
                      // Same check, but the window widens to also cover the discharge day itself.
                      flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.病程记录, dtEnd.Date.AddDays(-1), dtEnd.Date.AddDays(1), flowList, "缺出院(" + dtEnd.Date.ToString("yyyy年MM月dd日") + ")前一天或当天病程记录", inHospitalId, itemCheck);
                      // For example, a discharge at 10:00 on D gives a window from 00:00 on D-1 to
                      // 00:00 on D+1, so a record written on D does count here.
                      if (flaw != null)
                      {
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              //死亡病例讨论记录
              writ = null;
              // writ and xmlRecord are cleared so that no earlier writ or XML stands in for the
              // death discussion record.
              xmlRecord = null;
              itemCheck = GetEvaluateByCodeInList(evalList, "0316");
              if (itemCheck != null)
              {
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      if (entity.ItemCode == MedicalRecordItemCode.死亡病例讨论记录)
                      {
                          writ = entity;
                          break;
                      }
                  }
                  // Without a death this block only records writ. Its XML is loaded only for a
                  // death with a discussion record.
                  if (blnIsDie && writ == null)
                  {
                      // The window runs from the death time to 7 days after it. The flaw also
                      // reaches the summary 0343 through the counters below.
                      flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, itemCheck.QcItemName + sNotCreat);
                      GetDutyDoctorGroupInFlaw(flowList, dtDeathTime, flaw);
                      flaw.StartDate = dtDeathTime.ToString("yyyyMMdd");
                      flaw.StartTime = dtDeathTime.ToString("HH:mm:ss");
                      flaw.EndDate = dtDeathTime.AddDays(7).ToString("yyyyMMdd");
                      flaw.EndTime = dtDeathTime.AddDays(7).ToString("HH:mm:ss");
                      flawList.Add(flaw);
                      if (itemCheck.Code != "")
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                      iLackWritCount++;
                      sLackWritContent = sLackWritContent + "/" + flaw.Content;
                  }
                  else if (blnIsDie)
                  {
                      // The XML is only loaded here. 0318 reads it, so 0318 runs only when 0316 is
                      // configured and a discussion record exists.
                      xmlRecord = new XmlDocument();
                      xmlRecord.XmlResolver = null;
                      strReadRecord = new StringReader(writ.XMLNR0);
                      xmlRecord.Load(strReadRecord);
                  }
              }
              // Only the 0316 loop sets writ in this part, so 0317 also depends on 0316 being
              // configured.
              if (blnIsDie && writ != null)
              {
                  itemCheck = GetEvaluateByCodeInList(evalList, "0317");
                  if (itemCheck != null)
                  {
                      dtXJSJ = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                      dtSWSJ = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                      if (blnSaveToSubmit) dtT = dtXJSJ;
                      else dtT = dtSWSJ;
                      // The discussion record must be created or submitted within 7 days of death.
                      if (DateTime.Compare(dtDeathTime.AddDays(7), dtT) < 0)
                      {
                          // For example, a death at 03:00 on D with submission at 04:00 on D+7 is
                          // one hour past the 7-day limit.
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, "");
                          flaw.StartDate = dtDeathTime.ToString("yyyyMMdd");
                          flaw.StartTime = dtDeathTime.ToString("HH:mm:ss");
                          flaw.EndDate = dtDeathTime.AddDays(7).ToString("yyyyMMdd");
                          flaw.EndTime = dtDeathTime.AddDays(7).ToString("HH:mm:ss");
                          flaw.Tip = GetFlawTip(writ.WritName, DateTime.MaxValue, dtXJSJ, dtSWSJ, blnSaveToSubmit);
                          flaw.WritId = writ.WritId;
                          if (dtSWSJ == DateTime.MaxValue || dtSWSJ.ToString("yyyyMMdd") == sDefaultTime2400) flaw.Content += sCreated;
                          else flaw.Content += sNoCommit24;
                          GetDutyDoctorGroupInFlaw(flowList, dtBegin, flaw);
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }
              if (blnIsDie && xmlRecord != null)
              {
                  itemCheck = GetEvaluateByCodeInList(evalList, "0318");
                  if (itemCheck != null)
                  {
                      sLackTip = "";
                      sTip = "";
                      selects = new List<string>(2);
                      selects.Add("//Section[contains(@Reserve2,'死因分析')]");
                      selects.Add("//NewCtrl[contains(@Reserve2,'死因分析')]");
                      // LackSection gets the death time as both ends of its window. The flaw built
                      // below sets the real 7-day window.
                      if (LackSection(inHospitalId, writ.WritId, itemCheck, itemCheck.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtDeathTime, dtDeathTime, false, false, ""))
                      {
                          sLackTip = "死因分析";
                          sTip = "缺名称包含[死因分析]的数据组和数据元";
                      }
                      selects = new List<string>(2);
                      selects.Add("//Section[contains(@Reserve2,'经验教训')]");
                      selects.Add("//NewCtrl[contains(@Reserve2,'经验教训')]");
                      if (LackSection(inHospitalId, writ.WritId, itemCheck, itemCheck.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtDeathTime, dtDeathTime, false, false, ""))
                      {
                          if (sLackTip != "")
                          {
                              sLackTip += "、";
                              sTip += "，";
                          }
                          sLackTip += "经验教训";
                          sTip += "缺名称包含[经验教训]的数据组和数据元";
                      }
                      if (sLackTip != "")
                      {
                          // For example, with both parts missing, the content becomes
                          // "死亡病例讨论记录缺死因分析、经验教训".
                          sLackTip = "死亡病例讨论记录缺" + sLackTip;
                          sTip = "死亡病例讨论记录" + sTip;
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, sLackTip);
                          flaw.WritId = writ.WritId;
                          flaw.Tip = sTip;
                          GetDutyDoctorGroupInFlaw(flowList, dtDeathTime, flaw);
                          flaw.StartDate = dtDeathTime.ToString("yyyyMMdd");
                          flaw.StartTime = dtDeathTime.ToString("HH:mm:ss");
                          flaw.EndDate = dtDeathTime.AddDays(7).ToString("yyyyMMdd");
                          flaw.EndTime = dtDeathTime.AddDays(7).ToString("HH:mm:ss");
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }
              // writ is cleared again so that the 0316 writ is not reused for the stricter
              // template-name test of 0319.
              writ = null;
              xmlRecord = null;
              itemCheck = GetEvaluateByCodeInList(evalList, "0319");
              if (itemCheck != null)
              {
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      // Only a death discussion record whose template name contains "科" satisfies
                      // 0319.
                      if (entity.ItemCode == MedicalRecordItemCode.死亡病例讨论记录 && entity.TemplateName != null && entity.TemplateName.Contains("科"))
                      {
                          writ = entity;
                          break;
                      }
                  }
                  // Outside a death, 0319 raises nothing, even when no such writ exists. The loop
                  // above only records writ.
                  if (blnIsDie && writ == null)
                  {
                      flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, "");
                      GetDutyDoctorGroupInFlaw(flowList, dtDeathTime, flaw);
                      flaw.StartDate = dtDeathTime.ToString("yyyyMMdd");
                      flaw.StartTime = dtDeathTime.ToString("HH:mm:ss");
                      flaw.EndDate = dtDeathTime.AddDays(7).ToString("yyyyMMdd");
                      flaw.EndTime = dtDeathTime.AddDays(7).ToString("HH:mm:ss");
                      flawList.Add(flaw);
                      if (itemCheck.Code != "")
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //缺失记录汇总
              itemCheck = GetEvaluateByCodeInList(evalList, "0343");
              if (itemCheck != null)
              {
                  // Nothing is raised when no section found a missing writ, so 0343 adds no empty
                  // flaw.
                  if (iLackWritCount > 0)
                  {
                      // Every entry was added with a leading "/", so Substring(1) drops the first
                      // separator. The deduction is multiplied by the number of missing records.
                      flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, sLackWritContent.Substring(1));
                      // For example, the entries "/A" and "/B" give the content "A/B" and a
                      // deduction of twice the item score.
                      flawList.Add(flaw);
                      if (itemCheck.Code != "")
                      {
                          itemNZDBL = itemCheck.Clone();
                          itemNZDBL.ItemScore = itemNZDBL.ItemScore * iLackWritCount;
                          minusList.Add(itemNZDBL);
                      }
                  }
              }
              if (blnIsDie)
              {
                  // 030301 needs a rescue record between admission and death, and it raises one
                  // flaw with one deduction.
                  itemCheck = GetEvaluateByCodeInList(evalList, "030301");
                  if (itemCheck != null)
                  {
                      // The rescue record must fall between admission and death.
                      flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.抢救记录, dtBegin, dtDeathTime, flowList, dtDeathTime.ToString("yyyy年MM月dd日") + "死亡病历缺死亡前抢救记录", inHospitalId, itemCheck);
                      if (flaw != null)
                      {
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              //抢救记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0321");
              // 0322 judges rescue records that exist but came late. It is checked only for
              // windows where a record was found.
              itemLate = GetEvaluateByCodeInList(evalList, "0322");
              iFlaws = 0;
              // The first rescue window ends at the current time.
              dtPeriodStart = dtNowTime;
              // flaw2 is cleared here because the late rescue deduction below is decided only by
              // whether flaw2 is non-null, and the group-change section may have left a flaw in
              // it.
              flaw2 = null;
              // The advice table is ordered by start date and walked from its last row back, while
              // the rescue time comes from the stop date.
              for (i = dtAdvice.Rows.Count - 1; i >= 0; i--)
              {
                  drRow = dtAdvice.Rows[i];
                  sAdviceName = Convert.ToString(drRow["ZLXMJC"]);
                  sDate = Convert.ToString(drRow["TQRQ00"]);
                  sTime = Convert.ToString(drRow["TQSJ00"]);
                  // Only advices with a stop date are used, and the stop time marks the rescue.
                  if (sDate != null && sDate != "")
                  {
                      dtT = CommonHandler.GetDateTime(sDate, sTime);
                      // Advices are walked newest first. A rescue advice counts only if it stopped
                      // more than 24 hours before the last one taken, so repeated orders within a
                      // day need one record. Its window runs up to the later rescue, or to now.
                      if (sAdviceName.Contains("抢救") && DateTime.Compare(dtPeriodStart.AddDays(-1), dtT) > 0)
                      {
                          // For example, with now at D+5, where the row stopping at 20:00 on D
                          // comes after the one stopping at 10:00 on D: the first opens a window
                          // from 20:00 on D to now, and the second lies within a day of it and is
                          // skipped.
                          dtPeriodEnd = dtPeriodStart;
                          dtPeriodStart = dtT;
                          blnIsXjs = false;
                          flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.抢救记录, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "有抢救医嘱缺抢救记录", inHospitalId, itemCheck);
                          if (flaw != null)
                          {
                              iFlaws++;
                              flawList.Add(flaw);
                          }
                          else if (itemLate != null)
                          {
                              foreach (MedicalRecordWritEntity entity in writList)
                              {
                                  if (entity.ItemCode == MedicalRecordItemCode.抢救记录)
                                  {
                                      dtXJSJ = CommonHandler.GetDateTime(entity.CreateDate, entity.CreateTime);
                                      dtSWSJ = CommonHandler.GetDateTime(entity.SubmitDate, entity.SubmitTime);
                                      if (blnSaveToSubmit) dtT = dtXJSJ;
                                      else dtT = dtSWSJ;
                                      // Late means the record falls in the window but more than 6
                                      // hours after the rescue.
                                      if (DateTime.Compare(dtPeriodStart, dtT) <= 0 && DateTime.Compare(dtPeriodEnd, dtT) > 0 && DateTime.Compare(dtPeriodStart.AddHours(6), dtT) < 0)
                                      {
                                          // For example, a rescue at 10:00 with a record at 17:00
                                          // inside its window is one hour past 6 hours. Each late
                                          // record adds a flaw, but they share one deduction.
                                          flaw2 = GetFlawEntityFromEvaluate(inHospitalId, itemLate, dtPeriodStart.ToString("yyyy年MM月dd日") + "有抢救医嘱未在6小时内补记抢救记录");
                                          flaw2.WritId = entity.WritId;
                                          GetDutyDoctorGroupInFlaw(flowList, dtPeriodStart, flaw2);
                                          flaw2.StartDate = dtPeriodStart.ToString("yyyyMMdd");
                                          flaw2.StartTime = dtPeriodStart.ToString("HH:mm:ss");
                                          flaw2.EndDate = dtPeriodStart.AddHours(6).ToString("yyyyMMdd");
                                          flaw2.EndTime = dtPeriodStart.AddHours(6).ToString("HH:mm:ss");
                                          flawList.Add(flaw2);
                                      }
                                  }
                              }
                          }
                      }
                  }
              }
              // One unit per rescue window without a record.
              if (itemCheck != null && itemCheck.Code != "" && iFlaws > 0)
              {
                  itemNZDBL = itemCheck.Clone();
                  itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                  minusList.Add(itemNZDBL);
              }
              // Late rescue records give a single deduction, however many were found.
              if (itemLate != null && itemLate.Code != "" && flaw2 != null)
              {
                  itemNZDBL = itemLate.Clone();
                  minusList.Add(itemNZDBL);
              }

              //上级医师查房记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0342");
              // 0342 only asks whether any senior round record of any subtype exists during the
              // stay.
              if (itemCheck != null)
              {
                  blnIsXjs = false;
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      if (entity.ItemCode.StartsWith(MedicalRecordItemCode.上级医师查房记录))
                      {
                          blnIsXjs = true;
                          break;
                      }
                  }
                  if (!blnIsXjs)
                  {
                      flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, itemCheck.QcItemName);
                      flaw.StartDate = dtBegin.ToString("yyyyMMdd");
                      flaw.StartTime = dtBegin.ToString("HH:mm:ss");
                      flaw.EndDate = dtEnd.ToString("yyyyMMdd");
                      flaw.EndTime = dtEnd.ToString("HH:mm:ss");
                      flawList.Add(flaw);
                      if (itemCheck.Code != "")
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }
              if (iDays >= 2)
              {
                  // 0323 needs a stay of at least two whole days, so that the full 48-hour window
                  // has passed.
                  itemCheck = GetEvaluateByCodeInList(evalList, "0323");
                  if (itemCheck != null)
                  {
                      blnIsXjs = false;
                      // Needs a senior round record within the first 48 hours after admission.
                      flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.上级医师查房记录, dtBegin, dtBegin.AddHours(48), flowList, "患者住院48小时内无主治或上级医师首次查房记录", inHospitalId, itemCheck);
                      if (flaw != null)
                      {
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              //危重病人科主任查房记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0325");
              if (itemCheck != null)
              {
                  // 0325 needs a stay of at least seven whole days, and then checks only severity
                  // states "1" and "2".
                  if (iDays >= 7)
                  {
                      iFlaws = 0;
                      for (i = 0; i < illnessList.Count; i++)
                      {
                          if (illnessList[i].IllnessState == "1" || illnessList[i].IllnessState == "2")
                          {
                              // The weeks of each severe segment start at midnight of that
                              // segment's start, and a partial last week is not checked.
                              dtPeriodStart = illnessList[i].DtStartDate.Date;
                              // Only severity states "1" and "2", in whole weeks. The record kind
                              // is passed with "&&主任" appended, to ask for a director-level round.
                              while (dtPeriodStart.AddDays(7) <= illnessList[i].DtEndDate)
                              {
                                  // For example, a state "1" segment from D to D+20 checks the
                                  // weeks D to D+7 and D+7 to D+14. D+21 is past D+20, so the
                                  // third week is dropped.
                                  blnIsXjs = false;
                                  flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.上级医师查房记录 + "&&主任", dtPeriodStart, dtPeriodStart.AddDays(7), flowList, "自" + dtPeriodStart.ToString("yyyy年MM月dd日") + "起一周内无科主任或副主任以上医师查房记录", inHospitalId, itemCheck);
                                  if (flaw != null)
                                  {
                                      iFlaws++;
                                      flawList.Add(flaw);
                                  }
                                  dtPeriodStart = dtPeriodStart.AddDays(7);
                              }
                          }
                      }
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          // One deduction in total, however many weeks are missing.
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //上级医师审核签字
              itemCheck = GetEvaluateByCodeInList(evalList, "0326");
              if (itemCheck != null)
              {
                  // Every senior round record is judged on its own, so several records can each
                  // raise a flaw and a deduction.
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      if (entity.ItemCode == MedicalRecordItemCode.上级医师查房记录)
                      {
                          // For each record, the flag starts as passed. A missing or late
                          // countersignature clears it, and only after the record's 72-hour window
                          // has closed.
                          blnIsXjs = true;
                          writ = entity;
                          dtXJSJ = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                          dtSWSJ = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                          if (blnSaveToSubmit) dtT = dtXJSJ;
                          else dtT = dtSWSJ;
                          // A round record is judged only after its 72-hour signing window has
                          // closed. Writers of level 2 or above need no countersignature.
                          // Otherwise a countersignature must exist and be dated within 72 hours.
                          if (DateTime.Compare(dtT.AddHours(72), dtNowTime) < 0)
                          {
                              if (writ.WriteDoctorLevel < 2)
                              {
                                  // A countersigner level of 0 is read as no countersignature.
                                  if (writ.Auditing2DoctorLevel == 0)
                                  {
                                      blnIsXjs = false;
                                  }
                                  else
                                  {
                                      // For example, a level-1 writer submitting at 09:00 on D,
                                      // with a countersignature at 10:00 on D+3, is one hour past
                                      // 72 hours.
                                      dtAudit2 = CommonHandler.GetDateTime(writ.Auditing2Date, writ.Auditing2Time);
                                      if (DateTime.Compare(dtT.AddHours(72), dtAudit2) < 0)
                                      {
                                          blnIsXjs = false;
                                      }
                                  }
                              }
                          }
                          if (!blnIsXjs)
                          {
                              // The text and the window use the creation time, even when the
                              // submission time drives the test above.
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, "上级医师（72h内）未对本人的查房意见[" + dtXJSJ.ToString("yyyy年MM月dd日") + "]及时审核签字");
                              flaw.WritId = writ.WritId;
                              flaw.Tip = "上级医师（72h内）未对本人的查房意见[" + dtXJSJ.ToString("yyyy年MM月dd日") + "]及时审核签字";
                              flaw.StartDate = dtXJSJ.ToString("yyyyMMdd");
                              flaw.StartTime = dtXJSJ.ToString("HH:mm:ss");
                              flaw.EndDate = dtXJSJ.AddHours(72).ToString("yyyyMMdd");
                              flaw.EndTime = dtXJSJ.AddHours(72).ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemCheck.Code != "")
                              {
                                  itemNZDBL = itemCheck.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }
              }

              //择期手术术前小结
              itemCheck = GetEvaluateByCodeInList(evalList, "0327");
              // 0327 runs only when the stay has operations, and only elective ones, flagged "n",
              // open a window.
              if (itemCheck != null)
              {
                  if (dtOpe.Rows.Count > 0)
                  {
                      iFlaws = 0;
                      // Starting at DateTime.MinValue lets the first elective surgery open a
                      // window that reaches back without limit, so any summary before that surgery
                      // counts.
                      dtPeriodEnd = DateTime.MinValue;
                      foreach (DataRow dr in dtOpe.Rows)
                      {
                          sOperName = Convert.ToString(dr["ssmc00"]);
                          sEmergencyFlag = Convert.ToString(dr["jzbz00"]);//急症标志
                          sDate = Convert.ToString(dr["ssqsrq"]);
                          sTime = Convert.ToString(dr["ssqssj"]);
                          dtT = CommonHandler.GetDateTime(sDate, sTime);
                          // Surgeries are walked in start order. An elective one (flag "n") counts
                          // only if it is more than a day after the previous counted one. The
                          // summary must fall between those two surgeries, and the first window
                          // starts at DateTime.MinValue.
                          if (sEmergencyFlag.ToLower() == "n" && DateTime.Compare(dtPeriodEnd.AddDays(1), dtT) < 0)
                          {
                              // For example, elective surgeries at 09:00 and 15:00 on D share one
                              // window, because the second is within a day of the first. One at
                              // 09:00 on D+3 opens a new window from 09:00 on D to 09:00 on D+3.
                              dtPeriodStart = dtPeriodEnd;
                              dtPeriodEnd = dtT;
                              blnIsXjs = false;
                              flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.术前小结, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodEnd.ToString("yyyy年MM月dd日") + "的择期手术（" + sOperName + "）缺术前小结", inHospitalId, itemCheck);
                              if (flaw != null)
                              {
                                  iFlaws++;
                                  flawList.Add(flaw);
                              }
                          }
                      }
                      // There is one deduction for the item, however many surgeries lack a
                      // summary.
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //术前小结内容
              itemCheck = GetEvaluateByCodeInList(evalList, "0328");
              // 0328 opens every pre-op summary writ, not only the first, and checks it for two
              // parts.
              if (itemCheck != null)
              {
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      if (entity.ItemCode == MedicalRecordItemCode.术前小结)
                      {
                          blnIsXjs = true;
                          writ = entity;
                          xmlRecord = new XmlDocument();
                          xmlRecord.XmlResolver = null;
                          strReadRecord = new StringReader(writ.XMLNR0);
                          xmlRecord.Load(strReadRecord);
                          sLackTip = "";
                          sTip = "";
                          dtT = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'手术分级')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'手术分级')]");
                          // LackSection gets the admission time as both ends of its window. The
                          // flaw below sets only its own end.
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, itemCheck.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin, false, false, ""))
                          {
                              sLackTip = "手术分级";
                              sTip = "缺名称包含[手术分级]的数据组和数据元";
                          }

                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'切口类别')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'切口类别')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, itemCheck.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin, false, false, ""))
                          {
                              if (sLackTip != "")
                              {
                                  sLackTip += "、";
                                  sTip += "，";
                              }

                              sLackTip += "切口类别";
                              sTip += "缺名称包含[切口类别]的数据组和数据元";
                          }

                          if (sLackTip != "")
                          {
                              // For example, with both parts missing, the content becomes the
                              // creation date followed by "术前小结中缺手术分级、切口类别".
                              sLackTip = "术前小结中缺" + sLackTip;
                              sTip = "术前小结中" + sTip;
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, dtT.ToString("yyyy年MM月dd日") + sLackTip);
                              flaw.WritId = writ.WritId;
                              flaw.Tip = sTip;
                              GetDutyDoctorGroupInFlaw(flowList, dtDeathTime, flaw);
                              // Only the end of the window is set, at the summary's creation time.
                              // No start is given here.
                              flaw.EndDate = dtT.ToString("yyyyMMdd");
                              flaw.EndTime = dtT.ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemCheck.Code != "")
                              {
                                  itemNZDBL = itemCheck.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }
              }

              //中等以上手术术前讨论记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0329");
              if (itemCheck != null)
              {
                  if (dtOpe.Rows.Count > 0)
                  {
                      iFlaws = 0;
                      dtPeriodEnd = DateTime.MinValue;
                      foreach (DataRow dr in dtOpe.Rows)
                      {
                          sOperName = Convert.ToString(dr["ssmc00"]);
                          sOperLevel = Convert.ToString(dr["ssdjmc"]);
                          sDate = Convert.ToString(dr["ssqsrq"]);
                          sTime = Convert.ToString(dr["ssqssj"]);
                          dtT = CommonHandler.GetDateTime(sDate, sTime);
                          // The level name must contain "中" or "大". Windows are built as for the
                          // elective summary.
                          if ((sOperLevel.Contains("中") || sOperLevel.Contains("大")) && DateTime.Compare(dtPeriodEnd.AddDays(1), dtT) < 0)
                          {
                              dtPeriodStart = dtPeriodEnd;
                              dtPeriodEnd = dtT;
                              blnIsXjs = false;
                              flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.术前讨论记录, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodEnd.ToString("yyyy年MM月dd日") + "的手术（" + sOperName + "）缺术前讨论记录（中等以上手术）", inHospitalId, itemCheck);
                              if (flaw != null)
                              {
                                  iFlaws++;
                                  flawList.Add(flaw);
                              }
                          }
                      }
                      // There is a single deduction, however many qualifying surgeries lack a
                      // discussion.
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //术前讨论记录内容
              itemCheck = GetEvaluateByCodeInList(evalList, "0330");
              // As with 0328, every pre-op discussion writ is opened and checked on its own, and
              // each one with a gap adds a flaw and a deduction.
              if (itemCheck != null)
              {
                  foreach (MedicalRecordWritEntity entity in writList)
                  {
                      if (entity.ItemCode == MedicalRecordItemCode.术前讨论记录)
                      {
                          blnIsXjs = true;
                          writ = entity;
                          xmlRecord = new XmlDocument();
                          xmlRecord.XmlResolver = null;
                          strReadRecord = new StringReader(writ.XMLNR0);
                          xmlRecord.Load(strReadRecord);
                          sLackTip = "";
                          sTip = "";
                          dtT = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'手术方案')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'手术方案')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, itemCheck.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin, false, false, ""))
                          {
                              sLackTip = "手术方案";
                              sTip = "缺名称包含[手术方案]的数据组和数据元";
                          }

                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'防范措施')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'防范措施')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, itemCheck.QcItemName, xmlRecord, selects, flawList, minusList, flowList, dtBegin, dtBegin, false, false, ""))
                          {
                              if (sLackTip != "")
                              {
                                  sLackTip += "、";
                                  sTip += "，";
                              }

                              sLackTip += "防范措施";
                              sTip += "缺名称包含[防范措施]的数据组和数据元";
                          }

                          if (sLackTip != "")
                          {
                              sLackTip = "术前讨论内容缺" + sLackTip;
                              sTip = "术前讨论内容" + sTip;
                              flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, dtT.ToString("yyyy年MM月dd日") + sLackTip);
                              flaw.WritId = writ.WritId;
                              flaw.Tip = sTip;
                              GetDutyDoctorGroupInFlaw(flowList, dtDeathTime, flaw);
                              flaw.EndDate = dtT.ToString("yyyyMMdd");
                              flaw.EndTime = dtT.ToString("HH:mm:ss");
                              flawList.Add(flaw);
                              if (itemCheck.Code != "")
                              {
                                  itemNZDBL = itemCheck.Clone();
                                  minusList.Add(itemNZDBL);
                              }
                          }
                      }
                  }
              }

              //术前一天病程记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0331");
              if (itemCheck != null)
              {
                  if (dtOpe.Rows.Count > 0)
                  {
                      iFlaws = 0;
                      // The MinValue start means the first surgery is always taken.
                      dtPeriodEnd = DateTime.MinValue;
                      foreach (DataRow dr in dtOpe.Rows)
                      {
                          sOperName = Convert.ToString(dr["ssmc00"]);
                          sDate = Convert.ToString(dr["ssqsrq"]);
                          sTime = Convert.ToString(dr["ssqssj"]);
                          dtT = CommonHandler.GetDateTime(sDate, sTime);
                          // A surgery is skipped when it starts within a day of the last one
                          // taken.
                          if (DateTime.Compare(dtPeriodEnd.AddDays(1), dtT) < 0)
                          {
                              // For example, a surgery at 09:00 on D needs a course record from
                              // 00:00 on D-1 until 09:00 on D. Both period values move to the
                              // surgery time, so the next surgery is measured from it.
                              dtPeriodStart = dtT;
                              dtPeriodEnd = dtT;
                              blnIsXjs = false;
                              flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.病程记录, dtPeriodStart.Date.AddDays(-1), dtPeriodStart, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的手术（" + sOperName + "）缺术前一天病程记录", inHospitalId, itemCheck);
                              if (flaw != null)
                              {
                                  iFlaws++;
                                  flawList.Add(flaw);
                              }
                          }
                      }
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //麻醉记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0332");
              if (itemCheck != null)
              {
                  if (dtOpe.Rows.Count > 0)
                  {
                      iFlaws = 0;
                      // The first window ends at the current time.
                      dtPeriodStart = dtNowTime;
                      for (i = dtOpe.Rows.Count - 1; i >= 0; i--)
                      {
                          drRow = dtOpe.Rows[i];
                          sOperName = Convert.ToString(drRow["ssmc00"]);
                          sDate = Convert.ToString(drRow["ssqsrq"]);
                          sTime = Convert.ToString(drRow["ssqssj"]);
                          dtT = CommonHandler.GetDateTime(sDate, sTime);
                          // Surgeries are walked newest first. One more than a day before the last
                          // counted surgery opens a window from that surgery to the later one, or
                          // to now. Nearer surgeries share the record.
                          if (DateTime.Compare(dtPeriodStart.AddDays(-1), dtT) > 0)
                          {
                              // For example, with now at D+10 and surgeries at 08:00 and 20:00 on
                              // D, walked newest first, the 20:00 one opens a window to now, and
                              // the 08:00 one, within a day of it, is skipped.
                              dtPeriodEnd = dtPeriodStart;
                              dtPeriodStart = dtT;
                              blnIsXjs = false;
                              flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.麻醉记录, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的手术（" + sOperName + "）缺麻醉记录单", inHospitalId, itemCheck);
                              if (flaw != null)
                              {
                                  iFlaws++;
                                  flawList.Add(flaw);
                              }
                          }
                      }
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //手术记录
              if (dtOpe.Rows.Count > 0)
              {
                  // 0333 and 0334 use the same newest-first walk as the anaesthesia section. The
                  // late check runs only for windows where a record was found.
                  iFlaws = 0;
                  iLateFlaws = 0;
                  itemCheck = GetEvaluateByCodeInList(evalList, "0333");
                  itemLate = GetEvaluateByCodeInList(evalList, "0334");
                  dtPeriodStart = dtNowTime;
                  for (i = dtOpe.Rows.Count - 1; i >= 0; i--)
                  {
                      drRow = dtOpe.Rows[i];
                      sOperName = Convert.ToString(drRow["ssmc00"]);
                      sDate = Convert.ToString(drRow["ssqsrq"]);
                      sTime = Convert.ToString(drRow["ssqssj"]);
                      dtT = CommonHandler.GetDateTime(sDate, sTime);
                      if (DateTime.Compare(dtPeriodStart.AddDays(-1), dtT) > 0)
                      {
                          dtPeriodEnd = dtPeriodStart;
                          dtPeriodStart = dtT;
                          blnIsXjs = false;
                          flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.手术记录, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的手术（" + sOperName + "）缺手术记录", inHospitalId, itemCheck);
                          if (flaw != null)
                          {
                              iFlaws++;
                              flawList.Add(flaw);
                          }
                          else if (itemLate != null)
                          {
                              foreach (MedicalRecordWritEntity entity in writList)
                              {
                                  if (entity.ItemCode == MedicalRecordItemCode.手术记录)
                                  {
                                      dtXJSJ = CommonHandler.GetDateTime(entity.CreateDate, entity.CreateTime);
                                      dtSWSJ = CommonHandler.GetDateTime(entity.SubmitDate, entity.SubmitTime);
                                      if (blnSaveToSubmit) dtT = dtXJSJ;
                                      else dtT = dtSWSJ;
                                      // Late means the record falls inside the window but more
                                      // than 24 hours after surgery start.
                                      if (DateTime.Compare(dtPeriodStart, dtT) <= 0 && DateTime.Compare(dtPeriodEnd, dtT) > 0 && DateTime.Compare(dtPeriodStart.AddHours(24), dtT) < 0)
                                      {
                                          // For example, a surgery at 08:00 on D with a record at
                                          // 09:00 on D+1 inside its window is one hour past 24
                                          // hours.
                                          iLateFlaws++;
                                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemLate, dtPeriodStart.ToString("yyyy年MM月dd日") + "手术（" + sOperName + "）的" + itemLate.QcItemName);
                                          flaw.WritId = entity.WritId;
                                          GetDutyDoctorGroupInFlaw(flowList, dtPeriodStart, flaw);
                                          flaw.StartDate = dtPeriodStart.ToString("yyyyMMdd");
                                          flaw.StartTime = dtPeriodStart.ToString("HH:mm:ss");
                                          flaw.EndDate = dtPeriodStart.AddHours(24).ToString("yyyyMMdd");
                                          flaw.EndTime = dtPeriodStart.AddHours(24).ToString("HH:mm:ss");
                                          flawList.Add(flaw);
                                      }
                                  }
                              }
                          }
                      }
                  }
                  // A single deduction covers all missing operation records. Late ones add a
                  // single deduction of their own.
                  if (itemCheck != null)
                  {
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
                  if (itemLate != null)
                  {
                      if (itemLate.Code != "" && iLateFlaws > 0)
                      {
                          itemNZDBL = itemLate.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //术后首次病程记录
              if (dtOpe.Rows.Count > 0)
              {
                  // 0335 and 0336 follow the same walk for the first course record after surgery.
                  iFlaws = 0;
                  iLateFlaws = 0;
                  itemCheck = GetEvaluateByCodeInList(evalList, "0335");
                  itemLate = GetEvaluateByCodeInList(evalList, "0336");
                  dtPeriodStart = dtNowTime;
                  for (i = dtOpe.Rows.Count - 1; i >= 0; i--)
                  {
                      drRow = dtOpe.Rows[i];
                      sOperName = Convert.ToString(drRow["ssmc00"]);
                      sDate = Convert.ToString(drRow["ssqsrq"]);
                      sTime = Convert.ToString(drRow["ssqssj"]);
                      dtT = CommonHandler.GetDateTime(sDate, sTime);
                      if (DateTime.Compare(dtPeriodStart.AddDays(-1), dtT) > 0)
                      {
                          dtPeriodEnd = dtPeriodStart;
                          dtPeriodStart = dtT;
                          blnIsXjs = false;
                          flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.术后首次病程记录, dtPeriodStart, dtPeriodEnd, flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的手术（" + sOperName + "）缺术后首次病程记录", inHospitalId, itemCheck);
                          if (flaw != null)
                          {
                              iFlaws++;
                              flawList.Add(flaw);
                          }
                          else if (itemLate != null)
                          {
                              foreach (MedicalRecordWritEntity entity in writList)
                              {
                                  if (entity.ItemCode == MedicalRecordItemCode.术后首次病程记录)
                                  {
                                      dtXJSJ = CommonHandler.GetDateTime(entity.CreateDate, entity.CreateTime);
                                      dtSWSJ = CommonHandler.GetDateTime(entity.SubmitDate, entity.SubmitTime);
                                      if (blnSaveToSubmit) dtT = dtXJSJ;
                                      else dtT = dtSWSJ;
                                      // The record must be on the same calendar day as the surgery
                                      // start. Any other day in the window counts as late.
                                      if (DateTime.Compare(dtPeriodStart, dtT) <= 0 && DateTime.Compare(dtPeriodEnd, dtT) > 0 && DateTime.Compare(dtPeriodStart.Date, dtT.Date) != 0)
                                      {
                                          // For example, a surgery at 23:00 on D with a record at
                                          // 00:30 on D+1 is late, although only 90 minutes passed.
                                          // The flaw window runs 8 hours from the surgery start.
                                          iLateFlaws++;
                                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemLate, dtPeriodStart.ToString("yyyy年MM月dd日") + "的手术（" + sOperName + "）未在当日完成术后首次病程记录");
                                          flaw.WritId = entity.WritId;
                                          GetDutyDoctorGroupInFlaw(flowList, dtPeriodStart, flaw);
                                          flaw.StartDate = dtPeriodStart.ToString("yyyyMMdd");
                                          flaw.StartTime = dtPeriodStart.ToString("HH:mm:ss");
                                          flaw.EndDate = dtPeriodStart.AddHours(8).ToString("yyyyMMdd");
                                          flaw.EndTime = dtPeriodStart.AddHours(8).ToString("HH:mm:ss");
                                          flawList.Add(flaw);
                                      }
                                  }
                              }
                          }
                      }
                  }
                  if (itemCheck != null)
                  {
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
                  if (itemLate != null)
                  {
                      if (itemLate.Code != "" && iLateFlaws > 0)
                      {
                          itemNZDBL = itemLate.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //术后第2、3天病程记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0337");
              if (itemCheck != null)
              {
                  if (dtOpe.Rows.Count > 0)
                  {
                      iFlaws = 0;
                      // The newest-first walk starts at the current time.
                      dtPeriodStart = dtNowTime;
                      for (i = dtOpe.Rows.Count - 1; i >= 0; i--)
                      {
                          drRow = dtOpe.Rows[i];
                          sOperName = Convert.ToString(drRow["ssmc00"]);
                          sDate = Convert.ToString(drRow["ssqsrq"]);
                          sTime = Convert.ToString(drRow["ssqssj"]);
                          dtT = CommonHandler.GetDateTime(sDate, sTime);
                          if (DateTime.Compare(dtPeriodStart.AddDays(-1), dtT) > 0)
                          {
                              // Post-op days count from surgery-day midnight. Day 2 runs from
                              // day+1 to day+2, as for the admission-day check.
                              dtPeriodStart = dtT.Date;
                              for (iDay = 2; iDay <= 3; iDay++)
                              {
                                  // Because dtPeriodStart now holds the surgery-day midnight, the
                                  // next older surgery is compared with that midnight minus a day.
                                  // For example, a surgery at 14:00 on D gives day 2 from 00:00 on
                                  // D+1 to 00:00 on D+2, checked only if that end is not after the
                                  // end of the stay.
                                  if (DateTime.Compare(dtPeriodStart.AddDays(iDay), dtEnd) > 0)
                                  {
                                      break;
                                  }
                                  blnIsXjs = false;
                                  flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.病程记录, dtPeriodStart.AddDays(iDay - 1), dtPeriodStart.AddDays(iDay), flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的手术（" + sOperName + "）缺术后第" + iDay.ToString() + "天病程记录", inHospitalId, itemCheck);
                                  if (flaw != null)
                                  {
                                      iFlaws++;
                                      flawList.Add(flaw);
                                  }
                              }
                          }
                      }
                      // The deduction is multiplied by the number of missing post-op day records.
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //术后3天内上级医师查房记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0338");
              if (itemCheck != null)
              {
                  if (dtOpe.Rows.Count > 0)
                  {
                      iFlaws = 0;
                      dtPeriodStart = dtNowTime;
                      for (i = dtOpe.Rows.Count - 1; i >= 0; i--)
                      {
                          drRow = dtOpe.Rows[i];
                          sOperName = Convert.ToString(drRow["ssmc00"]);
                          sDate = Convert.ToString(drRow["ssqsrq"]);
                          sTime = Convert.ToString(drRow["ssqssj"]);
                          dtT = CommonHandler.GetDateTime(sDate, sTime);
                          if (DateTime.Compare(dtPeriodStart.AddDays(-1), dtT) > 0)
                          {
                              // Unlike 0337, the start stays at the surgery time, not at its
                              // midnight.
                              dtPeriodStart = dtT;
                              // Checked only when the full 3 days after surgery lie before the
                              // end.
                              if (DateTime.Compare(dtPeriodStart.AddDays(3), dtEnd) <= 0)
                              {
                                  // For example, a surgery at 10:00 on D needs a senior round
                                  // record between then and 10:00 on D+3.
                                  blnIsXjs = false;
                                  flaw = CheckIfFinishWrit(blnExpend, blnSaveToSubmit, writList, MedicalRecordItemCode.上级医师查房记录, dtPeriodStart, dtPeriodStart.AddDays(3), flowList, dtPeriodStart.ToString("yyyy年MM月dd日") + "的手术（" + sOperName + "）缺术后3天内上级医师查看病人的记录", inHospitalId, itemCheck);
                                  if (flaw != null)
                                  {
                                      iFlaws++;
                                      flawList.Add(flaw);
                                  }
                              }
                          }
                      }
                      // There is a single deduction for the item, however many surgeries lack the
                      // round record.
                      if (itemCheck.Code != "" && iFlaws > 0)
                      {
                          itemNZDBL = itemCheck.Clone();
                          minusList.Add(itemNZDBL);
                      }
                  }
              }

              //出院（死亡）记录
              itemCheck = GetEvaluateByCodeInList(evalList, "0339");
              // 0339 finds the first discharge or death writ. Its writ value is what 0401 to 0404
              // read afterwards.
              if (itemCheck != null)
              {
                  // The discharge or death record is required only for a closed stay, or when a
                  // full check is asked for.
                  if (!blnExpend || blnCheckAll)
                  {
                      // writ is cleared so that, when no discharge or death writ exists, the later
                      // discharge sections see null rather than an earlier section's writ.
                      writ = null;
                      blnIsXjs = false;
                      blnIsFound = false;
                      foreach (MedicalRecordWritEntity entity in writList)
                      {
                          if (entity.ItemCode == MedicalRecordItemCode.出院记录 || entity.ItemCode == MedicalRecordItemCode.死亡记录)
                          {
                              // The first discharge or death writ in list order is taken, even if
                              // a later one of the other kind exists.
                              writFound = writ = entity;
                              dtSWSJ = CommonHandler.GetDateTime(writFound.SubmitDate, writFound.SubmitTime);
                              blnIsFound = true;
                              // With creation-time auditing, an existing record is enough.
                              // Otherwise the record must also have a real submit time.
                              if (blnSaveToSubmit)
                              {
                                  blnIsXjs = true;
                              }
                              else
                              {
                                  if (dtSWSJ == DateTime.MaxValue || dtSWSJ.ToString("yyyyMMdd") == sDefaultTime2400) blnIsXjs = false;
                                  else blnIsXjs = true;
                              }
                              break;
                          }
                      }
                      if (!blnIsXjs)
                      {
                          // A found writ without a real submit time gets sCreated, and no writ at
                          // all gets sNotCreat.
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, "");
                          if (blnIsFound)
                          {
                              flaw.WritId = writFound.WritId;
                              flaw.Tip = GetFlawTip(writFound.WritName, DateTime.MaxValue, dtXJSJ, dtSWSJ, blnSaveToSubmit);
                              flaw.Content += sCreated;
                          }
                          else flaw.Content += sNotCreat;
                          GetDutyDoctorGroupInFlaw(flowList, dtEnd, flaw);
                          // The window runs from the end of the stay to 7 days after it.
                          flaw.StartDate = dtEnd.ToString("yyyyMMdd");
                          flaw.StartTime = dtEnd.ToString("HH:mm:ss");
                          flaw.EndDate = dtEnd.AddDays(7).ToString("yyyyMMdd");
                          flaw.EndTime = dtEnd.AddDays(7).ToString("HH:mm:ss");
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              itemCheck = GetEvaluateByCodeInList(evalList, "0401");
              if (itemCheck != null)
              {
                  // 0401 reads the writ left by 0339. The ItemCode test makes sure it is a
                  // discharge or death writ and not one left by an earlier section.
                  if ((!blnExpend || blnCheckAll) && writ != null &&
                      (writ.ItemCode == MedicalRecordItemCode.出院记录 || writ.ItemCode == MedicalRecordItemCode.死亡记录))
                  {
                      dtXJSJ = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                      dtSWSJ = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                      if (blnSaveToSubmit) dtT = dtXJSJ;
                      else dtT = dtSWSJ;
                      // The record must be created or submitted from the end up to 24 hours after
                      // it.
                      blnIsXjs = false;
                      // For example, with the end at 10:00 on D, submission at 09:59 on D+1
                      // passes, submission at 10:00 on D+1 fails, and any time before 10:00 on D
                      // also fails.
                      if (DateTime.Compare(dtT, dtEnd) >= 0 && DateTime.Compare(dtT, dtEnd.AddHours(24)) < 0)
                      {
                          blnIsXjs = true;
                      }
                      if (!blnIsXjs)
                      {
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, "未在出院[" + dtEnd.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后24小时内完成出院（死亡）记录书写");
                          flaw.StartDate = dtEnd.ToString("yyyyMMdd");
                          flaw.StartTime = dtEnd.ToString("HH:mm:ss");
                          flaw.EndDate = dtEnd.AddHours(24).ToString("yyyyMMdd");
                          flaw.EndTime = dtEnd.AddHours(24).ToString("HH:mm:ss");
                          flaw.WritId = writ.WritId;
                          flaw.Tip = GetFlawTip(writ.WritName, DateTime.MaxValue, dtXJSJ, dtSWSJ, blnSaveToSubmit);
                          if (dtSWSJ == DateTime.MaxValue || dtSWSJ.ToString("yyyyMMdd") == sDefaultTime2400) flaw.Content += sCreated;
                          else flaw.Content += sNoCommit24;
                          GetDutyDoctorGroupInFlaw(flowList, dtEnd, flaw);
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              itemCheck = GetEvaluateByCodeInList(evalList, "0402");
              if (itemCheck != null)
              {
                  // 0402 needs a death and a death writ left by 0339. A discharge writ found first
                  // skips it.
                  if (blnIsDie && writ != null && writ.ItemCode == MedicalRecordItemCode.死亡记录)
                  {
                      dtXJSJ = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                      dtSWSJ = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                      if (blnSaveToSubmit) dtT = dtXJSJ;
                      else dtT = dtSWSJ;
                      // A death record must fall from the end up to 6 hours after death.
                      blnIsXjs = false;
                      // For example, with a death at 02:00 on D, the record must fall at or after
                      // dtEnd and before 08:00 on D.
                      if (DateTime.Compare(dtT, dtEnd) >= 0 && DateTime.Compare(dtT, dtDeathTime.AddHours(6)) < 0)
                      {
                          blnIsXjs = true;
                      }
                      if (!blnIsXjs)
                      {
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, "死亡记录未在死亡[" + dtDeathTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后6小时内完成");
                          flaw.StartDate = dtDeathTime.ToString("yyyyMMdd");
                          flaw.StartTime = dtDeathTime.ToString("HH:mm:ss");
                          flaw.EndDate = dtDeathTime.AddHours(6).ToString("yyyyMMdd");
                          flaw.EndTime = dtDeathTime.AddHours(6).ToString("HH:mm:ss");
                          flaw.WritId = writ.WritId;
                          flaw.Tip = GetFlawTip(writ.WritName, DateTime.MaxValue, dtXJSJ, dtSWSJ, blnSaveToSubmit);
                          if (dtSWSJ == DateTime.MaxValue || dtSWSJ.ToString("yyyyMMdd") == sDefaultTime2400) flaw.Content += sCreated;
                          else flaw.Content += sNoCommit24;
                          GetDutyDoctorGroupInFlaw(flowList, dtEnd, flaw);
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              //出院记录内容
              itemCheck = GetEvaluateByCodeInList(evalList, "0403");
              if (itemCheck != null)
              {
                  // 0403 also reads the writ left by 0339, but only a discharge writ, not a death
                  // writ.
                  if ((!blnExpend || blnCheckAll) && writ != null)
                  {
                      if (writ.ItemCode == MedicalRecordItemCode.出院记录)
                      {
                          // Loading here replaces any XML left in xmlRecord by earlier sections.
                          xmlRecord = new XmlDocument();
                          xmlRecord.XmlResolver = null;
                          strReadRecord = new StringReader(writ.XMLNR0);
                          xmlRecord.Load(strReadRecord);
                          iFlaws = 0;
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'入院日期')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'入院日期')]");
                          // Each discharge record section found missing raises its own flaw
                          // through LackSection. The deduction is multiplied by the number of
                          // gaps, up to 9.
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺入院日期", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[入院日期]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'出院日期')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'出院日期')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺出院日期", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[出院日期]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'入院情况')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'入院情况')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺入院情况", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[入院情况]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'入院诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺入院诊断", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[入院诊断]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'诊疗经过')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'诊疗经过')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺诊疗经过", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[诊疗经过]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'出院诊断')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'出院诊断')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺出院诊断", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[出院诊断]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'出院情况')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'出院情况')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺出院情况", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[出院情况]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'出院医嘱')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'出院医嘱')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺出院医嘱", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[出院医嘱]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          selects = new List<string>(2);
                          selects.Add("//Section[contains(@Reserve2,'医师签名')]");
                          selects.Add("//NewCtrl[contains(@Reserve2,'医师签名')]");
                          if (LackSection(inHospitalId, writ.WritId, itemCheck, "出院记录缺医师签名", xmlRecord, selects, flawList, minusList, flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[医师签名]的数据组和数据元"))
                          {
                              iFlaws++;
                          }
                          // For example, three missing parts with an item score of 1 give a single
                          // deduction entry of 3.
                          if (itemCheck.Code != "" && iFlaws > 0)
                          {
                              itemNZDBL = itemCheck.Clone();
                              itemNZDBL.ItemScore = itemNZDBL.ItemScore * iFlaws;
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              //死亡记录签名级别
              itemCheck = GetEvaluateByCodeInList(evalList, "0404");
              if (itemCheck != null)
              {
                  // 0404 reads the death writ left by 0339 and checks the levels of its writer and
                  // of both auditors.
                  if (blnIsDie && writ != null && writ.ItemCode == MedicalRecordItemCode.死亡记录)
                  {
                      blnIsXjs = false;
                      // A flaw is raised unless the writer or one of the two auditors has level 3
                      // or above.
                      if (writ.WriteDoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR && writ.Auditing2DoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR && writ.Auditing3DoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR)
                      {
                          blnIsXjs = true;
                      }
                      if (blnIsXjs)
                      {
                          // Only the end of the flaw window is set, at the death writ's creation
                          // time.
                          dtT = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, "");
                          flaw.EndDate = dtT.ToString("yyyyMMdd");
                          flaw.EndTime = dtT.ToString("HH:mm:ss");
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              //死亡时间一致性
              itemCheck = GetEvaluateByCodeInList(evalList, "0405");
              if (itemCheck != null)
              {
                  // 0405 needs a death and, unless a full check is asked for, a finished stay.
                  if ((!blnExpend || blnCheckAll) && blnIsDie)
                  {
                      // The loop replaces writ with the first death writ, if there is one.
                      // Otherwise writ keeps whatever earlier sections left, and the ItemCode test
                      // below rejects it.
                      foreach (MedicalRecordWritEntity entity in writList)
                      {
                          if (entity.ItemCode == MedicalRecordItemCode.死亡记录)
                          {
                              writ = entity;
                              break;
                          }
                      }
                      sDeathTip = "";
                      // Both start at DateTime.MaxValue, so a missing source leaves a date that
                      // differs from a real death date and raises the flaw.
                      dtAdviceDeathTime = DateTime.MaxValue;
                      dtRecordDeathTime = DateTime.MaxValue;
                      // Takes the first advice whose name contains "死亡", in order of start date.
                      // Its start time stands for the ordered time of death.
                      if (dtAdvice.Rows.Count > 0)
                      {
                          foreach (DataRow dr in dtAdvice.Rows)
                          {
                              sAdviceName = Convert.ToString(dr["ZLXMJC"]);
                              sDate = Convert.ToString(dr["QYRQ00"]);
                              sTime = Convert.ToString(dr["QYSJ00"]);
                              if (sAdviceName.Contains("死亡"))
                              {
                                  dtAdviceDeathTime = CommonHandler.GetDateTime(sDate, sTime);
                                  break;
                              }
                          }
                      }
                      // The ItemCode test stops a non-death writ left by earlier sections from
                      // being read as the death record. That case sets the tip to the
                      // missing-death-date text.
                      if (writ != null && writ.ItemCode == MedicalRecordItemCode.死亡记录)
                      {
                          // The death date is read from the NewCtrl named exactly "死亡日期".
                          sXpath = "//NewCtrl[@Reserve2='死亡日期']";
                          xmlRecord = new XmlDocument();
                          xmlRecord.XmlResolver = null;
                          strReadRecord = new StringReader(writ.XMLNR0);
                          xmlRecord.Load(strReadRecord);
                          xmlNode = xmlRecord.SelectSingleNode(sXpath);
                          // A non-empty InnerText guarantees that ChildNodes[0] exists. Only that
                          // first child's text is parsed as the recorded death time.
                          if (xmlNode != null && xmlNode.InnerText != "")
                          {
                              sTmp = xmlNode.ChildNodes[0].InnerText;
                              // A failed parse leaves dtRecordDeathTime at DateTime.MinValue,
                              // which then mismatches.
                              DateTime.TryParse(sTmp, out dtRecordDeathTime);
                          }
                          else
                          {
                              sDeathTip = "死亡记录的死亡日期不存在或数据元名称设置错误！";
                          }
                      }
                      else
                      {
                          sDeathTip = "缺死亡记录的死亡日期！";
                      }
                      // Only the dates are compared. A side left at DateTime.MaxValue (no death
                      // advice found) makes the dates differ and raises the flaw.
                      if (dtDeathTime.Date != dtAdviceDeathTime.Date || dtRecordDeathTime.Date != dtAdviceDeathTime.Date)
                      {
                          // For example, a home page death at 23:50 on D, a death advice at 23:40
                          // on D and a recorded date of D+1 raise the flaw, although the times are
                          // only 20 minutes apart.
                          flaw = GetFlawEntityFromEvaluate(inHospitalId, itemCheck, "该病人的医嘱、死亡记录及首页死亡时间不一致");
                          // This flaw belongs to the patient, not to one record, so its record id
                          // is 0.
                          flaw.WritId = 0;
                          flaw.Tip = sDeathTip;
                          GetDutyDoctorGroupInFlaw(flowList, dtEnd, flaw);
                          // Only the end of the window is set, at the home page death time.
                          flaw.EndDate = dtDeathTime.ToString("yyyyMMdd");
                          flaw.EndTime = dtDeathTime.ToString("HH:mm:ss");
                          flawList.Add(flaw);
                          if (itemCheck.Code != "")
                          {
                              itemNZDBL = itemCheck.Clone();
                              minusList.Add(itemNZDBL);
                          }
                      }
                  }
              }

              // Scoring runs only after every section has finished, so all the deductions of the
              // stay are written in one pass.
              if (blnEvaluate)
              {
                  foreach (EvaluateItemEntity evalItem in evalList)
                  {
                      // Items of type "1" or "2" are reset to zero first. Items that found no
                      // fault this run then drop any earlier deduction, and the listed deductions
                      // are written afterwards.
                      if (evalItem.ItemType.Contains("1") || evalItem.ItemType.Contains("2")) UpdateMinusScore(inHospitalId, evalItem.Code, "", 0, inpDeptId);
                  }
                  // minusList can hold several entries with the same code, for example one per
                  // late transfer-in record under 0311. Each entry is passed to UpdateMinusScore
                  // separately.
                  foreach (EvaluateItemEntity evalItem in minusList)
                  {
                      UpdateMinusScore(inHospitalId, evalItem.Code, "", evalItem.ItemScore, inpDeptId);
                  }
              }
              if (blnFlaw)
              {
                  // The defaults and the truncation are applied to the same entities that are
                  // returned, so when flaws are saved, the caller also sees the changed values.
                  foreach (MedicalRecordFlawEntity flawEntity in flawList)
                  {
                      // Flaws left without a duty department fall back to the patient's current
                      // department and doctor group.
                      if (flawEntity.DutyDeptId == 0)
                      {
                          flawEntity.DutyDeptId = inpatient.CurrentDeptId;
                          flawEntity.DutyDeptName = inpatient.CurrentDeptName;
                          flawEntity.DutyDoctorGroupId = inpatient.DoctorGroupId;
                          flawEntity.DutyDoctorGroupName = inpatient.DoctorGroupName;
                      }
                      // The content is cut to its first 150 characters before saving.
                      if (flawEntity.Content.Length > 150)
                      {
                          flawEntity.Content = flawEntity.Content.Substring(0, 150);
                      }
                  }
                  // The flaws of kind "2" for this stay are deleted before the new list is added,
                  // so rerunning the audit replaces them and does not duplicate them.
                  flawHand.RemoveFlawByInhospitalId(inHospitalId, "2");
                  flawHand.AddFlawList(flawList);
              }
              return flawList;
          }
          catch (Exception ex)
          {
              // The error is logged here and then thrown on to the caller.
              SystemUtil.LogError(ex, "");
              throw ex;
          }
        }
    }
}
