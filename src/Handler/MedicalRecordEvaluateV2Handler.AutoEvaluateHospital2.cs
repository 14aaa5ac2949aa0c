/*
 * Scores one inpatient stay against the configured quality-control items and returns the defects
 * it finds. AutoEvaluate2 first loads the patient, the writs, the stay rows, the illness states
 * and five tables of orders, operations, diagnoses, consultations and front-page data. It then
 * runs the checks section by section: front page, admission record, first progress note,
 * progress-note timing and frequency, consultations, transfers and handovers, death records,
 * rescue orders, ward rounds, operations and discharge. Each check adds flaws and may queue cloned
 * items into evaluateResults. The sections share reused locals such as checkE, checkWrit, xmldoc
 * and the time cursors, so their order matters. At the end, scores are written when blnEvaluate is
 * set, and the stored automatic flaws are replaced when blnFlaw is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Medical.Common.Util;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    public partial class MedicalRecordEvaluateV2Handler
    {
        /// <summary>
        /// 自动评分V2
        /// </summary>
        /// <param name="inHospitalId">住院号</param>
        /// <param name="blnEvaluate">是否保存扣分情况</param>
        /// <param name="blnFlaw">是否保存缺陷记录</param>
        /// <param name="blnCheckAll">检查所有病历，包含未提交的</param>
        /// <param name="inpDeptId">病区科室Id</param>
        /// <returns></returns>
        private List<Medical.Entity.Resident.MedicalRecordFlawEntity> AutoEvaluate2(int inHospitalId, bool blnEvaluate,bool blnFlaw,bool blnCheckAll,int inpDeptId)
        {
            #region 准备数据

            // Every section below follows the same pattern. It looks up a scoring item by code,
            // skips the section when the item is not configured (the lookup returns null), and
            // records each defect found as a flaw. It also queues a clone of the item into
            // evaluateResults, but only when the item has a non-empty Code. Flaws are always
            // collected; only coded items move the score.
            string tip, nrTip, msg, checkTime, varFlowName, varStr, abnormalMsg;
            // nrTip starts empty because the 0215 and 0216 flaws copy it into their tip even when
            // the front-page deadline check never ran.
            nrTip = "";
            // msg is cleared again at the start of each section that builds a combined message
            // (0340, 0318, 0328, 0330), so each message starts fresh.
            msg = "";
            // abnormalMsg grows by "/" plus a flaw's content for each abnormal finding. For
            // example, two findings A and B give "/A/B", which 0343 turns into "A/B".
            abnormalMsg = "";
            // Each of the five query strings is filled inside the try block and run once, loading
            // one named table into ds.
            string sql = "";
            string sqlOpe = "";
            string sqlDiagnose = "";
            string sqlHz = "";
            string sqlSy = "";
            // These receive the five columns of one operation row and are overwritten on every
            // pass of each surgery loop.
            string ssmc, ssdjmc, jzbz, ssqsrq, ssqssj;
            // These suffixes are appended to a flaw's content to say why a document counts as
            // missing: never created, created but not submitted, or submitted after the deadline.
            string desc2 = "（未创建）";
            string desc3 = "（已创建未提交）";
            string desc4 = "（未按时提交）";
            // dtCreate becomes the admission time and dtSubmit the end of the stay: the discharge
            // time, or now when discharge lies in the future. Most windows below are measured from
            // these two. tmpCheck1 and tmpCheck2 serve as the left and right edges of the sliding
            // windows in the consultation, transfer, rescue and surgery walks.
            DateTime dtCreate, dtSubmit, dtCheck, tmpCheck1, tmpCheck2;
            // DateTime.Now is only a starting value. dtNow is replaced by SystemUtil.Now before
            // any comparison, so every elapsed-time test uses that clock.
            DateTime dtNow = DateTime.Now;
            DateTime dtTmp1, dtTmp2;
            // MaxValue stands for "no such time yet". Any deadline compared against it therefore
            // fails, so an absent audit or submission always counts as late.
            DateTime dtCreate1 = DateTime.MaxValue, dtSubmit1 = DateTime.MaxValue;
            // dtLimit holds an audit time for the countersignature checks 0203, 0304 and 0326.
            // Each of those checks assigns it before comparing.
            DateTime dtLimit = DateTime.MaxValue;
            // This stays at MaxValue unless the front page marks the patient as dead. The death
            // sections below only run when blnIsDead is set, so they never see this placeholder.
            DateTime dtDeadTime = DateTime.MaxValue;

            // iTmp and iTmp1 are per-section counters. Sections reset them before counting, and a
            // non-zero count is what lets a result be queued, often as a multiplier of ItemScore.
            int iTmp = 0, iTmp1 = 0;
            // abnormalCount is never reset. It accumulates across the consultation, transfer,
            // stage-summary, handover and death-discussion sections and becomes the 0343
            // multiplier.
            int abnormalCount = 0;
            // intervalDays is the window length in days for the frequency checks: 1, 2 or 3 in
            // 0307, and 7 in 0325.
            int intervalDays;
            // inDays counts whole days between admission and dtSubmit. 0323 needs at least 2 and
            // 0325 at least 7.
            int inDays = 0;
            // blnInHospital is set only when the recorded discharge time lies after now; dtSubmit
            // is then pulled back to now.
            bool blnInHospital = false;
            bool blnIsDead = false;
            // blnCheck is a scratch flag whose meaning changes by section: found, missing,
            // overlong or passed.
            bool blnCheck = false;
            // blnHave2 is read in 0339, where it marks that a discharge or death writ was found
            // even if it has not been submitted.
            bool blnHave2 = false;
            // blnCheckConfirm selects which writ time the deadlines judge: the create time when
            // set, the submit time otherwise.
            bool blnCheckConfirm = false;

            // Four handlers are created per call: inHandler for the patient, medHandler for the
            // stay rows, writHandler for the writs with their XML, and flawHandler for saving.
            InpatientHandler inHandler = new InpatientHandler();
            MedicalRecordHandler medHandler = new MedicalRecordHandler();
            MedicalRecordWritHandler writHandler = new MedicalRecordWritHandler();
            MedicalRecordFlawHandler flawHandler = new MedicalRecordFlawHandler();

            // inpatien supplies the admission and discharge date strings and the current
            // department and group used as the save-time fallback. It also gives the department
            // medical type for 0303 and, through a cast, the gender for 0214.
            Medical.Entity.Common.InpatientEntity inpatien;
            // allStates lists illness-state periods with start and end times. 0307 and 0325 walk
            // them in list order.
            List<Medical.Entity.Common.IllnessStateEntity> allStates;
            // allWrits holds every writ of the stay with its XML body. Lookups below take the
            // first match in this list's order.
            List<Medical.Entity.Resident.MedicalRecordWritEntity> allWrits;
            // evaluateItems are the configured items. Sections look them up by code and skip
            // themselves when a code is absent.
            List<Medical.Entity.Resident.EvaluateItemV2Entity> evaluateItems;
            // This holds the department and doctor-group stay rows for the admission, in the order
            // the handler returns them. The transfer and handover checks compare each row with the
            // one before it.
            List<Medical.Entity.Resident.MedicalRecordFlowEntity> allDept = null;
            // flaws is the return value and is filled in section order. It is returned even when
            // blnFlaw is false.
            List<Medical.Entity.Resident.MedicalRecordFlawEntity> flaws = new List<Medical.Entity.Resident.MedicalRecordFlawEntity>();
            // evaluateResults holds cloned items whose scores are written only when blnEvaluate is
            // set. One item code can appear more than once.
            List<Medical.Entity.Resident.EvaluateItemV2Entity> evaluateResults = new List<Medical.Entity.Resident.EvaluateItemV2Entity>();
            // checkWrit points at the writ currently judged and is reused from section to section,
            // so the searches that may find nothing reset it first.
            MedicalRecordWritEntity checkWrit = null;
            // checkE is the item of the section now running. Every lookup reassigns it, so a
            // section must not rely on the value left by the one before.
            EvaluateItemV2Entity checkE = null;
            // This slot holds the second item of each paired check:
            // 0309, 0311, 0314, 0322, 0334 and 0336. It must be reloaded at the start of each
            // pair.
            EvaluateItemV2Entity checkE2 = null;
            // flaw is reused for every defect. It is built by GetFlawEntityFromEvaluate or
            // returned by CheckIfFinishWrit, then added to flaws.
            Medical.Entity.Resident.MedicalRecordFlawEntity flaw = null;
            // This holds the result of the second document check when a transfer or handover has
            // two sides: the receiving record or the takeover record.
            Medical.Entity.Resident.MedicalRecordFlawEntity FlawWrit = null;
            // This is set only when a rescue record was written more than 6 hours late. Whether it
            // is non-null afterwards decides the single 0322 deduction.
            Medical.Entity.Resident.MedicalRecordFlawEntity flawTmp = null;
            // xmldoc, nodeObj, sra and lquery are shared by all content checks. xmldoc is set to
            // null at the start of the sections whose later checks test it for null, and lquery is
            // rebuilt as a new list before each LackSection call.
            XmlDocument xmldoc = null;
            XmlNode nodeObj = null;
            System.IO.StringReader sra = null;
            List<string> lquery = null;

            // ds receives five tables named advice, ope, diagnose, hz and sy, which are aliased to
            // dtAdvice through dtSy below.
            DataSet ds = new DataSet();
            DataTable dtAdvice, dtOpe, dtDiagnose, dtHz, dtSy;

            // The whole evaluation, including the saves at the end, runs inside this try.
            try
            {
                // The advice rows exclude status '4' and are ordered by start date. The rescue
                // scan reads them from the end, so it sees the newest orders first.
                sql = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00,TQRQ00,TQSJ00 \r\n" +
                    "from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4' order by QYRQ00";
                // Operations are ordered by start date. The pre-operative checks walk forward
                // through them and the post-operative checks walk backward, so this ordering is
                // relied on.
                sqlOpe = "select SSMC00,ssdjmc,jzbz00,ssqsrq,ssqssj from vw_ss_yw0000_dzbl where mzzybz='1' \r\n" +
                    "and (BASYXS is null or BASYXS ='1') and sszt00<>'3' and ssmc00 is not null \r\n" +
                    "and zyghid=" + inHospitalId + " order by ssqsrq";
                // Diagnoses are ordered by date and time. Category codes used later: "1"
                // outpatient, "2" preliminary (used by 0205 and 0213), "3" discharge main, "4"
                // discharge other.
                sqlDiagnose = "select ZDLB00,ZDMC00,ZDRQ00,ZDSJ00 from BQ_BRZDXX \r\n                where ZYID00=" + inHospitalId + " order by ZDRQ00,ZDSJ00";
                // Consultation rows expose the request date and time as HZRQ00 and HZSJ00. These
                // are the times the consultation windows are measured from.
                sqlHz = "select SQRQ00 HZRQ00,SQSJ00 HZSJ00 from ZS_BRHZ00 \r\n                where ZYID00=" + inHospitalId + " order by BGRQ00";

                // This selects the front-page row for the stay. An empty result is treated as "no
                // front page": item 0101 reports it and items 0102 to 0110 are skipped.
                sqlSy = "select * from BA_BRZYXX where LSH000=" + inHospitalId;//住院流水号

                //病人的基本信息
                inpatien = inHandler.GetInpatientBasicInfo(inHospitalId);
                // Without an admission date no time window can be built, so the method returns an
                // empty list and saves neither scores nor flaws.
                if (inpatien.InDate == null || inpatien.InDate == "") return flaws;
                // SystemUtil.Now replaces the DateTime.Now start value. Every "has the deadline
                // passed" test below compares against it.
                dtNow = SystemUtil.Now;//当前时间
                // The admission date and time strings are combined into one DateTime. All
                // admission-relative windows (8, 24, 48 and 72 hours) are built from dtCreate.
                dtCreate = CommonHandler.GetDateTime(inpatien.InDate, inpatien.InTime);
                // The discharge time is parsed the same way. For a patient still in hospital the
                // stored value lies after now, and the next step replaces it.
                dtSubmit = CommonHandler.GetDateTime(inpatien.OutDate, inpatien.OutTime);
                //出院时间大于当前时间，病人在院
                if (DateTime.Compare(dtSubmit, dtNow) > 0)
                {
                    // Pulling dtSubmit back to now means that windows ending at dtSubmit never
                    // reach into the future for a current patient.
                    dtSubmit = dtNow;
                    blnInHospital = true;
                }

                //计算住院天数
                inDays = dtSubmit.Subtract(dtCreate).Days;

                //系统参数：以病历创建时间作为完成判断
                if (SystemUtil.SystemParameters.ContainsKey("ZS_BLBCHSFZJXCJK"))
                {
                    // Only a trimmed, case-insensitive "y" switches on create-time judging. Any
                    // other value, or a missing key, leaves deadlines judged by submit time.
                    if (SystemUtil.SystemParameters["ZS_BLBCHSFZJXCJK"].Trim().ToLower() == "y")
                    {
                        blnCheckConfirm = true;
                    }
                }

                // The illness-state periods are limited to admission through dtSubmit. The 0307
                // and 0325 windows are built only inside these periods.
                allStates = GetIllnessStateList(inHospitalId, dtCreate, dtSubmit);

                //病历书写
                allWrits = writHandler.GetMedicalRecordWritListByInpatientHaveXml(inHospitalId);
                // GetQcItemList supplies the item list. Its Code, ItemScore, ItemType,
                // EvaluateReason and SFDXFJ values are what the scoring step at the end uses.
                evaluateItems = GetQcItemList();

                //获取病人科室和转科记录
                allDept = medHandler.GetMedicalRecordFlowList(inHospitalId);

                //判断出院时间和入出科时间
                foreach (Medical.Entity.Resident.MedicalRecordFlowEntity subDept in allDept)
                {
                    // Rows whose in-type is "0" are given the admission time, so the first stay
                    // starts exactly at admission.
                    if (subDept.InType == "0")
                    {
                        // Taking the inpatient record's strings makes windows built from the first
                        // row begin exactly at dtCreate.
                        subDept.InDate = inpatien.InDate;
                        subDept.InTime = inpatien.InTime;
                    }
                    // Rows whose out-type is "0" are given the discharge time from the inpatient
                    // record.
                    if (subDept.OutType == "0")
                    {
                        // For a patient still in hospital these strings may hold a future time.
                        // Only rows with an empty out-type are clamped below.
                        subDept.OutDate = inpatien.OutDate;
                        subDept.OutTime = inpatien.OutTime;
                    }
                    // A row with an empty out-type is still open. It is closed at dtSubmit, which
                    // is "now" for a patient still in hospital, so the windows derived from it
                    // stay bounded.
                    if (subDept.OutType == "")//空结构为未转出，时间为当前时间
                    {
                        // The same yyyyMMdd and HH:mm:ss text layout is used for every flaw window
                        // in this method.
                        subDept.OutDate = dtSubmit.ToString("yyyyMMdd");
                        subDept.OutTime = dtSubmit.ToString("HH:mm:ss");
                    }
                }

                //拿出医嘱、手术、诊断、会诊、首页用到的数据
                Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sql, ds, "advice");
                Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sqlOpe, ds, "ope");
                Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sqlDiagnose, ds, "diagnose");
                Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sqlHz, ds, "hz");
                Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sqlSy, ds, "sy");

                // The aliases are the same DataTable objects as ds.Tables[...], because DataTable
                // is a reference type. That is why later code can use either form.
                dtAdvice = ds.Tables["advice"];
                dtOpe = ds.Tables["ope"];
                dtDiagnose = ds.Tables["diagnose"];
                dtHz = ds.Tables["hz"];
                dtSy = ds.Tables["sy"];

                // The patient counts as dead only when the leave mode is exactly "死亡" and a
                // non-blank discharge date exists. The death time is then the front-page discharge
                // date and time.
                if (dtSy.Rows.Count > 0 && Convert.ToString(dtSy.Rows[0]["LYFS00"])== "死亡" && dtSy.Rows[0]["CYRQ00"] != System.DBNull.Value && Convert.ToString(dtSy.Rows[0]["CYRQ00"]).Trim() != "") {
                    // blnIsDead gates 0316 to 0319, 030301, 0402, 0404 and 0405, and it lets 0104
                    // judge an in-hospital patient.
                    blnIsDead = true;
                    // The death time comes from the front-page discharge fields, not from any
                    // writ. 0405 later compares its date with the order and death-record dates.
                    dtDeadTime = CommonHandler.GetDateTime(Convert.ToString(dtSy.Rows[0]["CYRQ00"]), Convert.ToString(dtSy.Rows[0]["CYSJ00"]));

                }
                #endregion

                #region 病案首页

                // A missing front page is judged only for discharged patients, or when all records
                // are requested. The window runs from midnight after discharge to midnight eight
                // days after it. For example, discharge on the 10th at 15:00 gives the 11th 00:00
                // to the 18th 00:00.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0101");
                // 0101 is looked up first. Every other front-page item below repeats the same
                // lookup-then-null-check pattern.
                if (checkE != null)
                {
                    if (blnCheckAll || !blnInHospital)
                    {
                        if (dtSy.Rows.Count == 0)
                        {
                            // An empty content argument is passed, so no extra text is added for
                            // this item.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                            // Date drops the time of day, so the window edges are whole midnights
                            // whatever the discharge hour.
                            flaw.StartDate = dtSubmit.AddDays(1).Date.ToString("yyyyMMdd");
                            flaw.StartTime = dtSubmit.AddDays(1).Date.ToString("HH:mm:ss");
                            flaw.EndDate = dtSubmit.AddDays(8).Date.ToString("yyyyMMdd");
                            flaw.EndTime = dtSubmit.AddDays(8).Date.ToString("HH:mm:ss");

                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                // The item is cloned so that later score multiplication changes
                                // only this result and not the shared item in evaluateItems.
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }

                //身份证号
                checkE = GetEvaluateByCodeInList(evaluateItems, "0102");
                // Items 0102 to 0110 need the front-page row. Without it they are skipped rather
                // than reported, because 0101 already covers the missing page.
                if (checkE != null && dtSy.Rows.Count > 0)
                {
                    // A DBNull or an empty string counts as missing. A value of only spaces does
                    // not, because it is not trimmed here.
                    if (dtSy.Rows[0]["SFZH00"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["SFZH00"]) == "")
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]未填写身份证号码");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                    else
                    {
                        //验证身份证号是否有效
                        string checkSql = "select SP_SF_CHECKSFZH('" + Convert.ToString(dtSy.Rows[0]["SFZH00"]).Replace("'", "''") + "') from dual";
                        // The query returns one row with one column, the check code read below.
                        DataTable dts = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(checkSql).Tables[0];
                        // The database function returns a negative code for an invalid number. A
                        // negative code outside -1 to -6 still raises the flaw, but with only the
                        // "[首页]" prefix as its text.
                        var valid = Convert.ToInt32(dts.Rows[0][0]);
                        // Zero or a positive code means the number passed, and nothing is
                        // recorded.
                        if (valid < 0)
                        {
                            var errorMessage = string.Empty;
                            switch (valid)
                            {
                                case -1:
                                    errorMessage = "身份证号码位数不对!";
                                    break;
                                case -2:
                                    errorMessage = "身份证号码出生日期超出范围!";
                                    break;
                                case -3:
                                    errorMessage = "身份证号码含有非法字符!";
                                    break;
                                case -4:
                                    errorMessage = "身份证号码校验码错误!";
                                    break;
                                case -5:
                                    errorMessage = "身份证号码地区码非法!";
                                    break;
                                case -6:
                                    errorMessage = "身份证号码为空值!";
                                    break;
                            }

                            // For codes -1 to -6 the matching message follows the [首页] prefix.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]" + errorMessage);
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }

                        }
                    }

                }
                // 0103 checks the address column XZZXC0 with the same DBNull-or-empty rule.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0103");
                if (checkE != null && dtSy.Rows.Count > 0)
                {
                    if (dtSy.Rows[0]["XZZXC0"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["XZZXC0"]) == "")
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]未填写地址");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                }
                // 0105 checks the contact-name column LXRXM0 the same way.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0105");
                if (checkE != null && dtSy.Rows.Count > 0)
                {
                    if (dtSy.Rows[0]["LXRXM0"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["LXRXM0"]) == "")
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]未填写联系人信息");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                }
                checkE = GetEvaluateByCodeInList(evaluateItems, "0106");
                if (checkE != null && dtSy.Rows.Count > 0)
                {
                    // Either a missing admission date or a missing discharge date raises the same
                    // single flaw.
                    if (dtSy.Rows[0]["RYRQ00"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["RYRQ00"]) == ""
                        ||dtSy.Rows[0]["CYRQ00"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["CYRQ00"]) == "")
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]未填写出入院时间");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                }

                // 0107 requires at least one outpatient diagnosis, counted over all diagnosis rows
                // of the stay.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0107");
                if (checkE != null && dtSy.Rows.Count > 0)
                {
                    // iTmp is reset because later counting sections share it.
                    iTmp = 0;
                    // Only the count matters here. Any number of category "1" rows above zero
                    // passes.
                    foreach (DataRow dr in dtDiagnose.Rows)
                    {
                        if (Convert.ToString(dr["ZDLB00"]) == "1") iTmp++;
                    }
                    if (iTmp == 0)
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]未填写门诊诊断");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                }
                // 0108 counts category "3" rows in iTmp1 the same way. Neither the dates nor the
                // order of the rows matters.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0108");
                if (checkE != null && dtSy.Rows.Count > 0)
                {
                    iTmp1 = 0;
                    foreach (DataRow dr in dtDiagnose.Rows)
                    {
                        if (Convert.ToString(dr["ZDLB00"]) == "3") iTmp1++;
                    }
                    if (iTmp1 == 0)
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]未填写出院诊断");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                }
                // 0109 reads the allergy flag SFYWGM and the allergy-drug field GMYW00.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0109");
                if (checkE != null && dtSy.Rows.Count > 0)
                {
                    // ToString on a DBNull gives an empty string. So a blank allergy flag is
                    // treated like "yes" and requires the allergy-drug field to be filled.
                    varStr = dtSy.Rows[0]["SFYWGM"].ToString().Trim();
                    // Only the exact text 无, after trimming, exempts the drug field. Any other
                    // flag text, including a blank one, still needs a drug entry.
                    if (varStr != "无" && (dtSy.Rows[0]["GMYW00"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["GMYW00"]) == ""))
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]未填写药物过敏");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                }
                // 0110 tests seven signature columns of the same front-page row.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0110");
                if (checkE != null && dtSy.Rows.Count > 0)
                {
                    // All seven signature fields must be filled. Any one blank raises a single
                    // flaw, with no extra weight for more blanks.
                    if ((dtSy.Rows[0]["ZKYSMC"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["ZKYSMC"]) == "")
                        || (dtSy.Rows[0]["ZKHSMC"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["ZKHSMC"]) == "")
                        || (dtSy.Rows[0]["KZRMC0"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["KZRMC0"]) == "")
                        || (dtSy.Rows[0]["FZRMC0"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["FZRMC0"]) == "")
                        || (dtSy.Rows[0]["ZZYSMC"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["ZZYSMC"]) == "")
                        || (dtSy.Rows[0]["ZYYSMC"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["ZYYSMC"]) == "")
                        || (dtSy.Rows[0]["ZRHSMC"] == System.DBNull.Value || Convert.ToString(dtSy.Rows[0]["ZRHSMC"]) == ""))
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "[首页]医师或护士未签名");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                }

                // 0104 is judged last in the front-page region and has no blnCheckAll override,
                // unlike 0101.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0104");
                if (checkE != null)
                {
                    // An in-hospital patient is judged here only when dead. The death branch below
                    // is therefore reached only for a patient who died while still marked in
                    // hospital.
                    if ((!blnInHospital || blnIsDead) && dtSy.Rows.Count > 0)
                    {
                        // MaxValue only matters if neither branch assigns, but the condition above
                        // guarantees that one of them does.
                        tmpCheck1 = DateTime.MaxValue;
                        if (!blnInHospital)
                        {
                            // For a discharged patient dtSubmit is the real discharge time, since
                            // it was not clamped.
                            tmpCheck1 = dtSubmit;
                            nrTip = "出院[" + tmpCheck1.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后超过24小时完成首页填写";
                        }
                        else if (blnIsDead)
                        {
                            tmpCheck1 = dtDeadTime;
                            nrTip = "死亡[" + tmpCheck1.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后超过24小时完成首页填写";
                        }

                        // The front-page completion time comes from its entry date and time
                        // (LRRQ00, LRSJ00).
                        dtCheck = CommonHandler.GetDateTime(Convert.ToString(dtSy.Rows[0]["LRRQ00"]), Convert.ToString(dtSy.Rows[0]["LRSJ00"]));

                        // Finishing at exactly 24 hours still passes; only a later completion is
                        // flagged. For example, discharge on the 1st at 10:00 passes an entry made
                        // up to the 2nd at 10:00.
                        if (DateTime.Compare(tmpCheck1.AddHours(24), dtCheck) < 0)
                        {
                            //首页超过24小时完成
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, nrTip);
                            // The flaw's window is taken from dtSubmit even when the deadline was
                            // measured from the death time.
                            flaw.StartDate = dtSubmit.ToString("yyyyMMdd");
                            flaw.StartTime = dtSubmit.ToString("HH:mm:ss");
                            flaw.EndDate = dtSubmit.AddHours(24).ToString("yyyyMMdd");
                            flaw.EndTime = dtSubmit.AddHours(24).ToString("HH:mm:ss");
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }
                #endregion

                #region 入院记录

                // Admission-record checks start only once 24 hours have passed since admission, so
                // that a document still within its allowed time is not reported.
                if (DateTime.Compare(dtCreate.AddHours(24), dtNow) < 0)
                {//达到24H都会进入判断
                    iTmp = 0;
                    // checkWrit is cleared so that, when no admission writ exists, the null test
                    // below reports it instead of reusing a previous value.
                    checkWrit = null;
                    // xmldoc is cleared so that the content checks below run only when an
                    // admission record was found and parsed in this section.
                    xmldoc = null;
                    //入院记录书写
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0201");

                    //获取入院记录数据
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.入院记录)
                        {
                            checkWrit = allWrits[i];
                            break;
                        }
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.再次入院记录)
                        {
                            checkWrit = allWrits[i];
                            break;
                        }
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.二十四小时内入出院记录)
                        {
                            checkWrit = allWrits[i];
                            break;
                        }
                    }
                    //未找到入院记录
                    if (checkWrit == null)
                    {
                        // When 0201 is not configured, a missing admission record raises nothing,
                        // and the content checks below are skipped because xmldoc stays null.
                        if (checkE != null)
                        {
                            // The flaw text is the item name followed by the not-created suffix.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, checkE.QcItemName + desc2);
                            // The responsible doctor group is the one on duty at the admission
                            // time.
                            GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                            // The window covers the whole stay, from admission to dtSubmit.
                            flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                            flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                            flaw.EndDate = dtSubmit.ToString("yyyyMMdd");
                            flaw.EndTime = dtSubmit.ToString("HH:mm:ss");
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                    else
                    {
                        // The admission writ's XML body is parsed once here and reused by the
                        // content checks 0204 to 0219.
                        xmldoc = new XmlDocument();
                        // With a null resolver, external DTDs and entities referenced by the
                        // stored document are not fetched while loading.
                        xmldoc.XmlResolver = null;
                        // XMLNR0 holds the writ's XML text. A malformed body makes Load throw,
                        // which ends the whole run through the catch.
                        sra = new System.IO.StringReader(checkWrit.XMLNR0);
                        xmldoc.Load(sra);
                    }

                    //入院记录24小时内完成
                    if (checkWrit != null)
                    {
                        // 0202 is the 24-hour completion check and runs only when an admission
                        // writ exists.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0202");
                        if (checkE != null)
                        {
                            // Both the create and submit times are parsed because GetFlawTip
                            // reports both, whichever one decided the deadline.
                            dtCreate1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);
                            dtSubmit1 = CommonHandler.GetDateTime(checkWrit.SubmitDate, checkWrit.SubmitTime);
                            // When the system parameter is set, creating the record in time is
                            // enough. Otherwise the submit time is judged, and an unsubmitted
                            // record's submit time will not fall inside the deadline.
                            if (blnCheckConfirm) dtTmp2 = dtCreate1;
                            else dtTmp2 = dtSubmit1;
                            //创建或提交超过24小时
                            if (DateTime.Compare(dtCreate.AddHours(24), dtTmp2) < 0)
                            {
                                // The content starts empty and gets a suffix below that depends on
                                // whether the writ was ever submitted.
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtCreate.AddHours(24).ToString("yyyyMMdd");
                                flaw.EndTime = dtCreate.AddHours(24).ToString("HH:mm:ss");

                                // GetFlawTip receives MaxValue as its second argument plus the
                                // writ's create and submit times. 0302, 0317, 0401 and 0402 use
                                // the same call shape.
                                flaw.Tip = GetFlawTip(checkWrit.WritName, DateTime.MaxValue, dtCreate1, dtSubmit1, blnCheckConfirm);
                                flaw.WritId = checkWrit.WritId;
                                // A submit time of MaxValue or any time on 2099-12-31 means "not
                                // submitted", and the flaw reads "created but not submitted". Any
                                // other late time reads "not submitted on time".
                                if (dtSubmit1 == DateTime.MaxValue || dtSubmit1.ToString("yyyyMMdd") == "20991231") flaw.Content += desc3;
                                else flaw.Content += desc4;
                                // The window recorded is the 24 hours after admission, the same
                                // span as the deadline judged above.
                                GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtCreate.AddHours(24).ToString("yyyyMMdd");
                                flaw.EndTime = dtCreate.AddHours(24).ToString("HH:mm:ss");
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                    }

                    //入院记录上级医师审签
                    if (checkWrit != null && checkWrit.WriteDoctorLevel < 1)
                    {
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0203");
                        if (checkE != null)
                        {
                            dtLimit = DateTime.MaxValue;
                            // Only an audit by a doctor of level 1 or higher counts. Without one,
                            // dtLimit stays MaxValue and the 72-hour check always fails.
                            if (checkWrit.Auditing2DoctorLevel >= 1)
                            {
                                // The second-auditor date and time are taken as the
                                // countersignature time.
                                dtLimit = CommonHandler.GetDateTime(checkWrit.Auditing2Date, checkWrit.Auditing2Time);
                            }
                            // The deadline compared is 72 hours after admission, while the flaw
                            // window recorded below ends at 96 hours.
                            if (DateTime.Compare(dtCreate.AddHours(72), dtLimit) < 0)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                                GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                                flaw.WritId = checkWrit.WritId;
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtCreate.AddHours(96).ToString("yyyyMMdd");
                                flaw.EndTime = dtCreate.AddHours(96).ToString("HH:mm:ss");
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                    }

                    //入院记录-书写内容
                    if (xmldoc != null)
                    {
                        #region 入院记录【主诉】缺失 0204
                        // 0204 looks for a chief-complaint heading in either a Section or a
                        // NewCtrl element. The Reserve2 attribute only needs to contain the text.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0204");
                        if (checkE != null)
                        {
                            // A fresh list is built for each call, so the queries of one item
                            // never carry into the next.
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'主诉')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'主诉')]");
                            // The two trailing true flags let LackSection raise and score its own
                            // flaw, with the given text as the tip. The items that only need to
                            // know whether a part is missing pass false, false.
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[主诉]的数据组和数据元");
                        }
                        #endregion

                        #region 入院记录【主诉】超过20字 0205
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0205");
                        if (checkE != null)
                        {
                            // iTmp now counts preliminary diagnoses rather than missing parts.
                            iTmp = 0;
                            foreach (DataRow dr in dtDiagnose.Rows)
                            {
                                // This counts category "2" (preliminary) diagnoses. An overlong
                                // chief complaint is reported only when there is at most one of
                                // them.
                                if (Convert.ToString(dr["ZDLB00"]) == "2") iTmp++;
                            }
                            // SelectSingleNode returns the first matching node in document order,
                            // so only the first chief-complaint control is measured.
                            nodeObj = xmldoc.SelectSingleNode("//NewCtrl[contains(@Reserve2,'主诉')]");
                            if (nodeObj != null)
                            {
                                // Only the first child node's text is measured. For example, a
                                // 21-character complaint is flagged and a 20-character one is not.
                                if (nodeObj.InnerText != "" && nodeObj.ChildNodes[0].InnerText.Length > 20) blnCheck = true;
                            }
                            else
                            {
                                // The control-level node is preferred; the section node is
                                // consulted only when no NewCtrl carries the name.
                                nodeObj = xmldoc.SelectSingleNode("//Section[contains(@Reserve2,'主诉')]");
                                if (nodeObj != null && nodeObj.InnerText != "" && nodeObj.ChildNodes[0].InnerText.Length > 20)
                                {
                                    blnCheck = true;
                                }
                            }
                            // Both conditions are required, so with two or more preliminary
                            // diagnoses an overlong complaint is accepted. For example, one
                            // preliminary diagnosis and a 25-character complaint raise 0205.
                            if (iTmp <= 1 && blnCheck)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                                GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                                flaw.WritId = checkWrit.WritId;
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtCreate.AddHours(24).ToString("yyyyMMdd");
                                flaw.EndTime = dtCreate.AddHours(24).ToString("HH:mm:ss");
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                        #endregion

                        #region 入院记录【现病史】缺失 0206
                        // 0206 repeats the 0204 pattern for the present-illness heading within the
                        // same 24-hour window.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0206");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'现病史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'现病史')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[现病史]的数据组和数据元");
                        }
                        #endregion

                        #region 入院记录【既往史】缺失 0207
                        // 0207 does the same for the past-history heading.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0207");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'既往史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'既往史')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[既往史]的数据组和数据元");
                        }
                        #endregion

                        #region 入院记录【个人史】缺失 0208
                        // 0208 does the same for the personal-history heading.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0208");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'个人史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'个人史')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[个人史]的数据组和数据元");
                        }
                        #endregion

                        #region 入院记录【月经史】/【婚育史】缺失 0209
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0209");
                        if (checkE != null)
                        {
                            // Any one of the three headings satisfies this item. All six queries
                            // are tried before it is reported missing.
                            lquery = new List<string>(6);
                            lquery.Add("//Section[contains(@Reserve2,'月经史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'月经史')]");
                            lquery.Add("//Section[contains(@Reserve2,'婚育史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'婚育史')]");
                            lquery.Add("//Section[contains(@Reserve2,'月经婚育史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'月经婚育史')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[月经史]/[婚育史]/[月经婚育史]之一的数据组和数据元");
                        }
                        #endregion

                        #region 入院记录【家族史】缺失 0210
                        // 0210 does the same for the family-history heading.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0210");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'家族史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'家族史')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[家族史]的数据组和数据元");
                        }
                        #endregion

                        //入院记录中缺“既往史、个人史（婚育史）、家族史、女性患者月经史”的其中一项
                        #region 入院记录【既往史、个人史（婚育史）、家族史、女性患者月经史】缺失 0214
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0214");
                        // iTmp counts the missing parts so that one flaw can carry a combined
                        // score. For example, missing the past history and the family history
                        // gives "缺既往史、家族史" and twice the item score.
                        iTmp = 0;
                        // varFlowName is reused here to hold the names of the missing parts for
                        // the single 0214 message.
                        varFlowName = "";
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'既往史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'既往史')]");
                            // LackSection is called with false, false here, so it only reports
                            // whether the part is missing. The single combined flaw is built
                            // below.
                            blnCheck = LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), false, false, "入院记录中缺名称包含[既往史]的数据组和数据元");
                            // Each missing part appends its name and adds one to iTmp. The first
                            // name appended gets no separator.
                            if (blnCheck) { varFlowName = "既往史"; iTmp++; }
                            lquery = new List<string>(4);
                            lquery.Add("//Section[contains(@Reserve2,'个人史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'个人史')]");
                            lquery.Add("//Section[contains(@Reserve2,'婚育史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'婚育史')]");
                            // Either a personal-history or a marriage-and-childbearing heading
                            // satisfies this part.
                            blnCheck = LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), false, false, "入院记录中缺名称包含[个人史]/[婚育史]之一的数据组和数据元");
                            // Both the personal-history and the marriage-history headings are
                            // tried before this part counts as missing.
                            if (blnCheck) { if (varFlowName != "") varFlowName += "、个人史（婚育史）"; else varFlowName += "个人史（婚育史）"; iTmp++; }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'家族史')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'家族史')]");
                            blnCheck = LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), false, false, "入院记录中缺名称包含[家族史]的数据组和数据元");
                            if (blnCheck) { if (varFlowName != "") varFlowName += "、家族史"; else varFlowName += "家族史"; iTmp++; }
                            // The menstrual-history part is required only when the gender text
                            // contains "女". It is joined with "及" instead of "、".
                            if (((Medical.Entity.Common.PatientEntity)inpatien).Gender.Contains("女"))
                            {
                                lquery = new List<string>(2);
                                lquery.Add("//Section[contains(@Reserve2,'月经史')]");
                                lquery.Add("//NewCtrl[contains(@Reserve2,'月经史')]");
                                blnCheck = LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), false, false, "入院记录中缺名称包含[月经史]的数据组和数据元");
                                if (blnCheck) { if (varFlowName != "") varFlowName += "及女性患者月经史"; else varFlowName += "女性患者月经史"; iTmp++; }
                            }
                            // Nothing is recorded when all the required parts are present.
                            if (iTmp > 0)
                            {
                                varFlowName = "缺" + varFlowName;
                                // For example, a female patient missing only the menstrual history
                                // gets "缺女性患者月经史". Missing both the past history and the menstrual
                                // history gives "缺既往史及女性患者月经史".
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, varFlowName);
                                // No WritId or duty group is set on this flaw. The save step fills
                                // in the patient's department when the department id is 0.
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtCreate.AddHours(24).ToString("yyyyMMdd");
                                flaw.EndTime = dtCreate.AddHours(24).ToString("HH:mm:ss");
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    // The deduction scales with the number of missing parts, from
                                    // 1 to 4.
                                    eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                        #endregion

                        #region 入院记录【体格检查】缺失 0211
                        // 0211 checks for a physical-examination heading.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0211");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'体格检查')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'体格检查')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[体格检查]的数据组和数据元");
                        }
                        #endregion

                        #region 入院记录【精神检查】缺失 0218
                        // 0218 checks for a mental-examination heading.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0218");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'精神检查')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'精神检查')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[辅助检查]的数据组和数据元");
                        }
                        #endregion

                        #region 入院记录【初步诊断】缺失 0212
                        // 0212 checks for a preliminary-diagnosis heading.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0212");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'初步诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'初步诊断')]");
                            // An admission-diagnosis heading is accepted in place of a
                            // preliminary-diagnosis heading.
                            lquery.Add("//Section[contains(@Reserve2,'入院诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[初步诊断]的数据组和数据元");
                        }
                        #endregion
                    }

                    #region 入院48小时内无初步诊断 0213
                    // The check starts as "missing" and is cleared by any category "2" diagnosis
                    // made within 48 hours of admission. An empty diagnosis table, or one with no
                    // such row, is therefore reported.
                    blnCheck = true;
                    // 0213 is looked up even when the admission writ is missing, since it reads
                    // the diagnosis table, not the XML.
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0213");
                    // With an empty diagnosis table the loop is skipped and blnCheck stays true.
                    if (dtDiagnose.Rows.Count > 0)
                    {
                        if (checkE != null)
                        {
                            foreach (DataRow dr in dtDiagnose.Rows)
                            {
                                if (Convert.ToString(dr["ZDLB00"]) == "2")
                                {
                                    // The diagnosis date and time columns give the moment the
                                    // preliminary diagnosis was made.
                                    dtTmp2 = CommonHandler.GetDateTime(Convert.ToString(dr["ZDRQ00"]), Convert.ToString(dr["ZDSJ00"]));
                                    // The comparison includes the boundary: a diagnosis at exactly
                                    // 48 hours passes.
                                    if (DateTime.Compare(dtCreate.AddHours(48), dtTmp2) >= 0)
                                    {
                                        blnCheck = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // For example, admission on the 1st at 10:00 with the first preliminary
                    // diagnosis on the 3rd at 11:00 misses the 48-hour limit of the 3rd at 10:00,
                    // so 0213 is raised.
                    if (blnCheck && checkE != null)
                    {
                        //缺失
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                        flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                        flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                        flaw.EndDate = dtCreate.AddHours(48).ToString("yyyyMMdd");
                        flaw.EndTime = dtCreate.AddHours(48).ToString("HH:mm:ss");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }
                    #endregion

                    // The discharge-diagnosis checks again need the parsed admission record. They
                    // are skipped when it is absent, since 0201 has already reported that.
                    if (xmldoc != null)
                    {
                        #region 入院记录【西医出院诊断】未填写出院主要诊断 0215
                        // 0215 checks that the discharge-diagnosis heading in the admission record
                        // names a main discharge diagnosis from the diagnosis table.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0215");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'西医出院诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'西医出院诊断')]");
                            // blnCheck starts false and is set only when a matching diagnosis name
                            // is found.
                            blnCheck = false;
                            nodeObj = null;

                            // For each query, the first matching node must contain the trimmed
                            // name of at least one diagnosis of the given category. The loop stops
                            // at the first query whose node satisfies this.
                            foreach (string query in lquery)
                            {
                                // Only the first node per query is inspected. A second Section
                                // with the same name is never read.
                                nodeObj = xmldoc.SelectSingleNode(query);
                                //xml有节点且病历中有诊断信息
                                if (nodeObj != null)
                                {
                                    // ds.Tables["diagnose"] is the same table as dtDiagnose.
                                    foreach (DataRow dr in ds.Tables["diagnose"].Rows)
                                    {
                                        // Category "3" is the main discharge diagnosis. The name
                                        // is matched as a substring of the node's inner XML,
                                        // markup included.
                                        if ((Convert.ToString(dr["ZDLB00"])).Trim() == "3" && nodeObj.InnerXml.Contains((Convert.ToString(dr["ZDMC00"])).Trim()))
                                        {
                                            blnCheck = true;
                                            break;
                                        }
                                    }
                                    if (blnCheck)
                                    {
                                        break;
                                    }
                                }

                            }

                            // For example, when the table has a category "3" diagnosis whose name
                            // does not appear in the node's inner XML, the flaw is raised.
                            if (!blnCheck)
                            { //缺失或出院主要诊断无内容
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "入院记录中缺名称包含[西医出院诊断]的数据组和数据元或者[西医出院诊断]数据元中未填写出院主要诊断");
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtSubmit.ToString("yyyyMMdd");
                                flaw.EndTime = dtSubmit.ToString("HH:mm:ss");
                                // nrTip holds whatever the front-page section last set, or an
                                // empty string.
                                flaw.Tip = nrTip;
                                flaw.WritId = checkWrit.WritId;
                                GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }

                        }
                        #endregion

                        #region 入院记录【西医出院诊断】未填写出院其他诊断 0216
                        // 0216 repeats 0215 for category "4" rows, searching the nodes in the same
                        // order.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0216");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'西医出院诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'西医出院诊断')]");
                            blnCheck = false;
                            nodeObj = null;

                            foreach (string query in lquery)
                            {
                                nodeObj = xmldoc.SelectSingleNode(query);
                                if (nodeObj != null)
                                {
                                    foreach (DataRow dr in ds.Tables["diagnose"].Rows)
                                    {
                                        // Category "4" is the other discharge diagnoses. A stay
                                        // with no such diagnoses is always reported here.
                                        if ((Convert.ToString(dr["ZDLB00"])).Trim() == "4" && nodeObj.InnerXml.Contains((Convert.ToString(dr["ZDMC00"])).Trim()))
                                        {
                                            blnCheck = true;
                                            break;
                                        }
                                    }
                                    if (blnCheck)
                                    {
                                        break;
                                    }
                                }

                            }

                            if (!blnCheck)
                            { //缺失或出院次要诊断无内容
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "入院记录中缺名称包含[西医出院诊断]的数据组和数据元或者[西医出院诊断]数据元中未填写出院其他诊断");
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtSubmit.ToString("yyyyMMdd");
                                flaw.EndTime = dtSubmit.ToString("HH:mm:ss");
                                flaw.Tip = nrTip;
                                flaw.WritId = checkWrit.WritId;
                                GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                        #endregion

                        #region 入院记录【中医诊断】缺失 0217
                        // 0217 needs both words in one Reserve2 value. A heading containing only
                        // one of them does not count.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0217");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[中医诊断]的数据组和数据元");
                        }
                        #endregion

                        #region 入院记录住院医师和上级医师签名 0219
                        // 0219 likewise needs both doctor titles in one Reserve2 value.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0219");
                        if (checkE != null)
                        {
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'住院医师') and contains(@Reserve2,'上级医师')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'住院医师') and contains(@Reserve2,'上级医师')]");
                            LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(24), true, true, "入院记录中缺名称包含[中医诊断]的数据组和数据元");
                        }
                        #endregion
                    }
                }

                #endregion

                #region 首次病程记录

                // First-progress-note checks start once 8 hours have passed since admission, which
                // is the note's deadline.
                if (DateTime.Compare(dtCreate.AddHours(8), dtNow) < 0)
                {
                    // checkWrit and xmldoc are cleared so the first-progress-note checks never
                    // reuse the admission record.
                    checkWrit = null;
                    xmldoc = null;

                    checkE = GetEvaluateByCodeInList(evaluateItems, "0301");

                    // Only the first writ with this exact item code is judged.
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.首次病程记录)
                        {
                            checkWrit = allWrits[i];
                            break;
                        }
                    }
                    //未找到首次病程记录
                    if (checkWrit == null)
                    {
                        if (checkE != null)
                        {
                            // The text is a fixed phrase plus the not-created suffix, not the item
                            // name.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "缺首次病程记录" + desc2);
                            GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                            flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                            flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                            flaw.EndDate = dtSubmit.ToString("yyyyMMdd");
                            flaw.EndTime = dtSubmit.ToString("HH:mm:ss");
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                    else
                    {
                        // The note is parsed once here and serves both 0340 and 0303.
                        xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;
                        sra = new System.IO.StringReader(checkWrit.XMLNR0);
                        xmldoc.Load(sra);
                    }

                    #region 首次病程记录病例特点、诊断依据、鉴别诊断、诊疗计划 0340
                    // The content checks 0340 and 0303 run only when a first progress note was
                    // found and parsed.
                    if (xmldoc != null)
                    {
                        // 0340 reports the four parts of the first progress note in a single flaw.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0340");

                        if (checkE != null)
                        {
                            // msg and nrTip are cleared here, which replaces any tip left over
                            // from the front-page check.
                            msg = "";
                            nrTip = "";
                            lquery = new List<string>(3);
                            lquery.Add("//Section[contains(@Reserve2,'病例特点')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'病例特点')]");
                            // Region elements are also searched for these headings, besides
                            // Section and NewCtrl.
                            lquery.Add("//Region[contains(@Reserve2,'病例特点')]");
                            // A true result from LackSection means the heading is missing.
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), false, false, ""))
                            {
                                // msg and nrTip collect the missing parts in a fixed order,
                                // separated by "、" and "，". For example, missing case features and
                                // differential diagnosis gives "首程缺病例特点、鉴别诊断".
                                msg = "病例特点"; nrTip = "缺名称包含[病例特点]的数据组和数据元";
                            }

                            //缺少诊断依据
                            lquery = new List<string>(3);
                            lquery.Add("//Section[contains(@Reserve2,'诊断依据')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'诊断依据')]");
                            lquery.Add("//Region[contains(@Reserve2,'诊断依据')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), false, false, ""))
                            {
                                if (msg != "") { msg += "、"; nrTip += "，"; }
                                msg += "诊断依据"; nrTip += "缺名称包含[诊断依据]的数据组和数据元";
                            }

                            //缺少鉴别诊断
                            lquery = new List<string>(3);
                            lquery.Add("//Section[contains(@Reserve2,'鉴别诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'鉴别诊断')]");
                            lquery.Add("//Region[contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), false, false, ""))
                            {
                                if (msg != "") { msg += "、"; nrTip += "，"; }
                                msg += "鉴别诊断"; nrTip += "缺名称包含[鉴别诊断]的数据组和数据元";
                            }

                            //缺少诊疗计划
                            lquery = new List<string>(3);
                            lquery.Add("//Section[contains(@Reserve2,'诊疗计划')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'诊疗计划')]");
                            lquery.Add("//Region[contains(@Reserve2,'诊疗计划')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), false, false, ""))
                            {
                                if (msg != "") { msg += "、"; nrTip += "，"; }
                                msg += "诊疗计划"; nrTip += "缺名称包含[诊疗计划]的数据组和数据元";
                            }

                            //存在缺失
                            if (msg != "")
                            {
                                // Only one 0340 flaw is raised, with one unmultiplied deduction,
                                // however many parts are missing.
                                if (checkE != null)
                                {
                                    // The prefixes are added only once, after all four parts have
                                    // been checked.
                                    msg = "首程缺" + msg;
                                    nrTip = "首程" + nrTip;
                                    flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, msg);
                                    flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                    flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                    // The window is the 8 hours after admission, the first
                                    // progress note's deadline.
                                    flaw.EndDate = dtCreate.AddHours(8).ToString("yyyyMMdd");
                                    flaw.EndTime = dtCreate.AddHours(8).ToString("HH:mm:ss");

                                    flaw.WritId = checkWrit.WritId;
                                    flaw.Tip = nrTip;
                                    GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                                    flaws.Add(flaw);
                                    if (checkE.Code != "")
                                    {
                                        EvaluateItemV2Entity eeTmp = checkE.Clone();
                                        evaluateResults.Add(eeTmp);
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 首次病程记录按时完成 0302
                    if (checkWrit != null)
                    {
                        // 0302 needs an existing first progress note; 0301 has already reported a
                        // missing one.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0302");
                        if (checkE != null)
                        {

                            // The choice between create and submit time follows the same parameter
                            // as 0202.
                            dtCreate1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);
                            dtSubmit1 = CommonHandler.GetDateTime(checkWrit.SubmitDate, checkWrit.SubmitTime);
                            if (blnCheckConfirm) dtTmp2 = dtCreate1;
                            else dtTmp2 = dtSubmit1;
                            // The deadline is 8 hours after admission, judged on create or submit
                            // time as set by the parameter.
                            if (DateTime.Compare(dtCreate.AddHours(8), dtTmp2) < 0)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtCreate.AddHours(8).ToString("yyyyMMdd");
                                flaw.EndTime = dtCreate.AddHours(8).ToString("HH:mm:ss");
                                flaw.Tip = GetFlawTip(checkWrit.WritName, DateTime.MaxValue, dtCreate1, dtSubmit1, blnCheckConfirm);
                                flaw.WritId = checkWrit.WritId;
                                if (dtSubmit1 == DateTime.MaxValue || dtSubmit1.ToString("yyyyMMdd") == "20991231") flaw.Content += desc3;
                                else flaw.Content += desc4;
                                GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                                flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                flaw.EndDate = dtCreate.AddHours(8).ToString("yyyyMMdd");
                                flaw.EndTime = dtCreate.AddHours(8).ToString("HH:mm:ss");
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                    }
                    #endregion

                    #region 首次病程记录诊断、依据、鉴别诊断 0303
                    if (xmldoc != null)
                    {
                        // 0303 is looked up once, and the department type then picks one of two
                        // sets of three headings.
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0303");
                        // Department medical type "1" selects the traditional Chinese medicine
                        // variant, which requires the TCM diagnosis, its basis and the TCM
                        // differential diagnosis.
                        if (checkE != null && inpatien.CurrentDeptMedicalType == "1")
                        {
                            //中医科
                            msg = "";
                            // iTmp counts missing headings, from 0 to 3.
                            iTmp = 0;
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            // The flags true, false let LackSection raise each missing part as its
                            // own flaw, while the score is added here once, multiplied by the
                            // count.
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "首程缺中医诊断", xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), true, false, "首程缺名称包含[中医诊断]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'中医辨病辩证依据')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'中医辨病辩证依据')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "首程缺中医辨病辩证依据", xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), true, false, "首程缺名称包含[中医辨病辩证依据]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'鉴别诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "首程缺中医鉴别诊断", xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), true, false, "首程缺名称包含[中医鉴别诊断]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            // For example, a TCM-department note missing the TCM diagnosis and its
                            // differential gives two flaws and one result worth twice the item
                            // score.
                            if (checkE.Code != "" && iTmp > 0)
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                // The deduction scales with the number of missing parts. For
                                // example, 2 missing gives twice the item score.
                                eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                                evaluateResults.Add(eeTmp);
                            }
                        }
                        else if (checkE != null)
                        {
                            //非中医科
                            msg = "";
                            // The non-TCM branch counts its three headings the same way.
                            iTmp = 0;
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'西医诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'西医诊断')]");
                            // Any one of the western, preliminary or admission diagnosis headings
                            // satisfies the diagnosis part.
                            lquery.Add("//Section[contains(@Reserve2,'初步诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'初步诊断')]");
                            lquery.Add("//Section[contains(@Reserve2,'入院诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "首程缺西医诊断", xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), true, false, "首程缺名称包含[西医诊断]/[初步诊断]/[入院诊断]之一的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(3);
                            lquery.Add("//Section[contains(@Reserve2,'诊断依据')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'诊断依据')]");
                            lquery.Add("//Region[contains(@Reserve2,'诊断依据')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "首程缺诊断依据", xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), true, false, "首程缺名称包含[诊断依据]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(3);
                            lquery.Add("//Section[contains(@Reserve2,'鉴别诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'鉴别诊断')]");
                            lquery.Add("//Region[contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "首程缺鉴别诊断", xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate.AddHours(8), true, false, "首程缺名称包含[鉴别诊断]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            if (checkE.Code != "" && iTmp > 0)
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                    #endregion

                    #region 首次病程记录上级医师审签 0304
                    // 0304, like 0302, needs an existing first progress note.
                    if (checkWrit != null)
                    {
                        checkE = GetEvaluateByCodeInList(evaluateItems, "0304");
                        if (checkE != null)
                        {
                            // A countersignature is needed only when the writer's level is below
                            // 2. Only an audit by level 2 or higher within 48 hours of admission
                            // passes.
                            if (checkWrit.WriteDoctorLevel < 2)
                            {
                                // MaxValue stands for no qualifying audit, so the comparison below
                                // fails.
                                dtLimit = DateTime.MaxValue;
                                if (checkWrit.Auditing2DoctorLevel >= 2)
                                {
                                    dtLimit = CommonHandler.GetDateTime(checkWrit.Auditing2Date, checkWrit.Auditing2Time);
                                }
                                // For example, admission on the 1st at 09:00 with a level-2 audit
                                // on the 3rd at 10:00 misses the limit of the 3rd at 09:00, so
                                // 0304 is raised.
                                if (DateTime.Compare(dtCreate.AddHours(48), dtLimit) < 0)
                                {
                                    flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                                    GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                                    flaw.WritId = checkWrit.WritId;
                                    flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                    flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                    flaw.EndDate = dtCreate.AddHours(48).ToString("yyyyMMdd");
                                    flaw.EndTime = dtCreate.AddHours(48).ToString("HH:mm:ss");
                                    flaws.Add(flaw);
                                    if (checkE.Code != "")
                                    {
                                        EvaluateItemV2Entity eeTmp = checkE.Clone();
                                        evaluateResults.Add(eeTmp);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }

                #endregion

                #region 病程记录时效性

                // iTmp is reset before 0305 because the first-progress-note block may have left a
                // count in it.
                iTmp = 0;
                checkE = GetEvaluateByCodeInList(evaluateItems, "0305");
                if (checkE != null)
                {
                    msg = "";
                    // This covers hospital days 2 and 3, each as a calendar-day window. Admitted
                    // on the 5th at 15:00: day 2 is the 6th 00:00 to the 7th 00:00, checked only
                    // once the 7th 15:00 is not after dtSubmit.
                    for (int i = 2; i <= 3; i++)
                    {
                        // A day is checked only after the full delay from the admission time has
                        // passed within the stay. The loop breaks, so day 3 is not checked if day
                        // 2 is not yet due.
                        if (DateTime.Compare(dtCreate.AddDays(i), dtSubmit) > 0) break;
                        blnCheck = false;
                        blnHave2 = false;
                        // CheckIfFinishWrit returns null when a matching writ covers the window,
                        // or else a ready-made flaw. The blnCheck and blnHave2 resets before it do
                        // not feed into the call.
                        flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.病程记录, dtCreate.Date.AddDays(i - 1), dtCreate.Date.AddDays(i), allDept, "缺入院第" + i.ToString() + "天病程记录", inHospitalId, checkE);
                        //验证未通过
                        if (flaw != null)
                        {
                            // Each missing day adds its own flaw and one to the multiplier.
                            iTmp++;
                            flaws.Add(flaw);
                        }
                    }

                    //添加缺陷分
                    if (checkE.Code != "" && iTmp > 0)
                    {
                        EvaluateItemV2Entity eeTmp = checkE.Clone();
                        // One deduction is counted per missing day, so at most twice the item
                        // score.
                        eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                        evaluateResults.Add(eeTmp);
                    }


                }
                #endregion

                #region 病程记录
                // 0306 only asks whether any progress note of any sub-kind exists in the stay. No
                // time window applies.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0306");
                if (checkE != null)
                {
                    // blnCheck is set true as soon as one progress-note writ is found.
                    blnCheck = false;
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        // StartsWith accepts any item code that begins with the progress-note
                        // code, so any sub-kind of progress note satisfies this.
                        if (allWrits[i].ItemCode.StartsWith(Medical.Entity.Resident.MedicalRecordItemCode.病程记录))
                        {
                            blnCheck = true;
                            break;
                        }
                    }
                    if (!blnCheck)
                    {
                        // The window spans the whole stay.
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, checkE.QcItemName + desc2);
                        flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                        flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                        flaw.EndDate = dtSubmit.ToString("yyyyMMdd");
                        flaw.EndTime = dtSubmit.ToString("HH:mm:ss");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }

                    }
                }
                #endregion

                #region 病程规范

                //病危、病重及一般病人的病程记录频次 0307
                iTmp = 0;
                // 0307 walks each illness-state period and checks consecutive windows of the
                // required length.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0307");
                if (checkE != null)
                {
                    msg = "";
                    // Windows are checked per period, so a window never spans two illness states.
                    for (int i = 0; i < allStates.Count; i++)
                    {
                        // The required frequency follows the state: "1" critical needs a note each
                        // day, "2" serious every 2 days, any other state every 3 days.
                        if (allStates[i].IllnessState == "1")
                        {
                            intervalDays = 1;
                            varStr = "【病危】";
                        }
                        else if (allStates[i].IllnessState == "2")
                        {
                            intervalDays = 2;
                            varStr = "【病重】";
                        }
                        else
                        {
                            intervalDays = 3;
                            // A normal state gets an empty tag, so its message starts with 自.
                            varStr = "";
                        }

                        // The first state period starts counting 3 days after its start, since
                        // 0305 already covers days 2 and 3. Later periods start at their own start
                        // date. Both are moved to midnight.
                        if (i == 0) dtTmp1 = allStates[i].DtStartDate.AddDays(3);
                        else dtTmp1 = allStates[i].DtStartDate;
                        dtTmp1 = dtTmp1.Date;
                        // Only complete windows inside the period are checked. For example, a
                        // normal period from the 1st 10:00 to the 15th 12:00 gives windows from
                        // the 4th, 7th, 10th and 13th. The window from the 16th would end after
                        // the period, so it is not checked.
                        for (; dtTmp1.AddDays(intervalDays) <= allStates[i].DtEndDate; dtTmp1 = dtTmp1.AddDays(intervalDays))
                        {
                            blnCheck = false;
                            blnHave2 = false;
                            // The message names the state tag, the window start and its length.
                            // For example, a critical period gives "【病危】自…起1天内无病程记录".
                            flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.病程记录, dtTmp1, dtTmp1.AddDays(intervalDays), allDept, varStr + "自" + dtTmp1.ToString("yyyy年MM月dd日") + "起" + intervalDays.ToString() + "天内无病程记录", inHospitalId, checkE);
                            //验证未通过
                            if (flaw != null)
                            {
                                iTmp++;
                                flaws.Add(flaw);
                            }
                        }
                    }

                    //添加缺陷分
                    if (checkE.Code != "" && iTmp > 0)
                    {
                        EvaluateItemV2Entity eeTmp = checkE.Clone();
                        // One deduction is counted per window without a note.
                        eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                        evaluateResults.Add(eeTmp);
                    }
                }

                //会诊 0308
                checkE = GetEvaluateByCodeInList(evaluateItems, "0308");
                //会诊完成 会诊意见 0309
                checkE2 = GetEvaluateByCodeInList(evaluateItems, "0309");
                // Consultations are checked only when the stay has consultation requests. Without
                // them neither 0308 nor 0309 runs.
                if (dtHz.Rows.Count > 0)
                {
                    // iTmp counts consultation requests with no record, and iTmp1 counts records
                    // finished late.
                    iTmp = 0;
                    iTmp1 = 0;
                    // The walk runs from the newest request back to the oldest. Each request's
                    // window runs from its own time to the next later request, or to now for the
                    // newest, so one record cannot satisfy two requests.
                    tmpCheck1 = dtNow;
                    //从最近的会诊开始倒序检查
                    for (int i = dtHz.Rows.Count - 1; i >= 0; i--)
                    {
                        checkTime = Convert.ToString(dtHz.Rows[i]["HZRQ00"]);
                        varStr = Convert.ToString(dtHz.Rows[i]["HZSJ00"]);
                        dtTmp1 = CommonHandler.GetDateTime(checkTime, varStr);
                        // tmpCheck2 takes the previous left edge, which is the next later request
                        // or now on the first pass. For example, requests on the 3rd and the 6th
                        // give the windows 6th to now, then 3rd to 6th.
                        tmpCheck2 = tmpCheck1;
                        tmpCheck1 = dtTmp1;
                        blnCheck = false;
                        blnHave2 = false;
                        // The consultation-opinion writ must fall inside that window. Otherwise a
                        // flaw worded with the request date comes back.
                        flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.会诊意见记录, tmpCheck1, tmpCheck2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "已行会诊缺会诊意见记录单", inHospitalId, checkE);
                        //验证未通过
                        if (flaw != null)
                        {
                            iTmp++;
                            flaws.Add(flaw);
                            // Missing consultation records also feed the 0343 summary. abnormalMsg
                            // always starts with "/", which the summary strips.
                            abnormalCount++;
                            abnormalMsg += "/" + flaw.Content;
                        }
                        else
                        {
                            //会诊后48小时内未完成
                            if (checkE2 != null)
                            {
                                // The late-completion scan looks at every consultation writ in
                                // allWrits, not only the one that satisfied CheckIfFinishWrit.
                                foreach (Medical.Entity.Resident.MedicalRecordWritEntity writ in allWrits)
                                {
                                    if (writ.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.会诊意见记录)
                                    {
                                        // Whether the create or the submit time is judged follows
                                        // the same parameter as the other deadlines.
                                        dtCreate1 = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                        dtSubmit1 = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                                        if (blnCheckConfirm) dtTmp2 = dtCreate1;
                                        else dtTmp2 = dtSubmit1;
                                        // A record inside the window but finished more than 48
                                        // hours after the request is late. Every such record in
                                        // the window raises its own 0309 flaw.
                                        if (DateTime.Compare(tmpCheck1, dtTmp2) <= 0 && DateTime.Compare(tmpCheck2, dtTmp2) > 0 && DateTime.Compare(tmpCheck1.AddHours(48), dtTmp2) < 0)
                                        {
                                            iTmp1++;
                                            // For example, a request on the 3rd at 10:00 with a
                                            // record submitted on the 5th at 11:00, before the
                                            // next request, misses the 48-hour limit of the 5th at
                                            // 10:00, so a flaw is raised.
                                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE2, tmpCheck1.ToString("yyyy年MM月dd日") + "的会诊单48小时内无会诊");
                                            flaw.WritId = writ.WritId;
                                            GetDutyDoctorGroupInFlaw(allDept, tmpCheck1, flaw);
                                            flaw.StartDate = tmpCheck1.ToString("yyyyMMdd");
                                            flaw.StartTime = tmpCheck1.ToString("HH:mm:ss");
                                            flaw.EndDate = tmpCheck1.AddHours(48).ToString("yyyyMMdd");
                                            flaw.EndTime = tmpCheck1.AddHours(48).ToString("HH:mm:ss");
                                            flaws.Add(flaw);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //添加缺陷分
                    if (checkE != null) if (checkE.Code != "" && iTmp > 0)
                        {
                            // 0308 is multiplied by the number of requests without a record.
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                            evaluateResults.Add(eeTmp);
                        }
                    // 0309 is scored once per late record, independently of 0308.
                    if (checkE2 != null)
                    {
                        if (checkE2.Code != "" && iTmp1 > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE2.Clone();
                            eeTmp.ItemScore = eeTmp.ItemScore * iTmp1;
                            evaluateResults.Add(eeTmp);
                        }
                    }

                }

                //转科记录 0310
                //转入记录按时完成 0311
                checkE = GetEvaluateByCodeInList(evaluateItems, "0310");
                // checkE2 holds 0311 here, the on-time transfer-in item.
                checkE2 = GetEvaluateByCodeInList(evaluateItems, "0311");
                // Transfers need at least two stay rows.
                if (allDept.Count > 1)
                {
                    // Row i is compared with row i-1, so a stay of three rows gives two
                    // comparisons.
                    for (int i = 1; i < allDept.Count; i++)
                    {
                        // A department change between consecutive stay rows is a transfer. The
                        // transfer-out record is looked for within the earlier row's span, and the
                        // transfer-in record within the later row's span.
                        if (allDept[i].InDeptId != allDept[i - 1].InDeptId) //转科
                        {
                            blnCheck = false;
                            blnHave2 = false;
                            // dtTmp1 and dtTmp2 span the earlier row, and tmpCheck1 and tmpCheck2
                            // span the later one. The in and out strings were adjusted at the
                            // start of the method.
                            dtTmp1 = CommonHandler.GetDateTime(allDept[i - 1].InDate, allDept[i - 1].InTime);
                            dtTmp2 = CommonHandler.GetDateTime(allDept[i - 1].OutDate, allDept[i - 1].OutTime);
                            tmpCheck1 = CommonHandler.GetDateTime(allDept[i].InDate, allDept[i].InTime);
                            tmpCheck2 = CommonHandler.GetDateTime(allDept[i].OutDate, allDept[i].OutTime);
                            // Both calls pass 0310 as the item, so a missing record on either side
                            // yields a 0310 flaw.
                            flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.转出记录, dtTmp1, dtTmp2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的转科缺转出记录", inHospitalId, checkE);
                            FlawWrit = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.转入记录, tmpCheck1, tmpCheck2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的转科缺转入记录", inHospitalId, checkE);
                            //验证未通过
                            if (flaw != null || FlawWrit != null)
                            {
                                if (flaw != null && FlawWrit != null)
                                {
                                    // When both records are missing, one flaw names both. The
                                    // second text is cut after its first "缺". For example,
                                    // "…的转科缺转出记录" becomes "…的转科缺转出记录和转入记录". It counts twice toward
                                    // the summary.
                                    flaw.Content = flaw.Content + "和" + FlawWrit.Content.Substring(FlawWrit.Content.IndexOf("缺") + 1);
                                    // The transfer-in tip is appended after a full-width
                                    // semicolon, but only when it is not empty.
                                    if (FlawWrit.Tip != "") flaw.Tip = flaw.Tip + "；" + FlawWrit.Tip;
                                    flaws.Add(flaw);
                                    abnormalCount += 2;
                                    abnormalMsg += "/" + flaw.Content;
                                }
                                else if (flaw != null)
                                {
                                    flaws.Add(flaw);
                                    abnormalCount++;
                                    abnormalMsg += "/" + flaw.Content;
                                }
                                else if (FlawWrit != null)
                                {
                                    flaws.Add(FlawWrit);
                                    abnormalCount++;
                                    abnormalMsg += "/" + FlawWrit.Content;
                                }

                                // 0310 is scored once per transfer with any missing side, and is
                                // not multiplied.
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }

                            //转入记录是否按时完成
                            if (FlawWrit == null)
                            {
                                // The 0311 timing check runs only when a transfer-in record was
                                // found for this transfer.
                                if (checkE2 != null)
                                {
                                    foreach (Medical.Entity.Resident.MedicalRecordWritEntity writ in allWrits)
                                    {
                                        if (writ.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.转入记录)
                                        {
                                            dtCreate1 = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                            dtSubmit1 = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                                            if (blnCheckConfirm) dtTmp2 = dtCreate1;
                                            else dtTmp2 = dtSubmit1;
                                            // A transfer-in record finished within the later stay
                                            // but more than 8 hours after the transfer raises a
                                            // 0311 flaw and its own deduction.
                                            if (DateTime.Compare(tmpCheck1, dtTmp2) <= 0 && DateTime.Compare(tmpCheck2, dtTmp2) > 0 && DateTime.Compare(tmpCheck1.AddHours(8), dtTmp2) < 0)
                                            {
                                                // For example, a transfer on the 4th at 09:00 with a
                                                // transfer-in record submitted on the 4th at 18:00,
                                                // inside the new stay, misses the limit of 17:00.
                                                // 0311 is then raised and scored once for this
                                                // record.
                                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE2, tmpCheck1.ToString("yyyy年MM月dd日") + "转科未在（8）小时内完成转入记录");
                                                flaw.WritId = writ.WritId;
                                                GetDutyDoctorGroupInFlaw(allDept, tmpCheck1, flaw);
                                                flaw.StartDate = tmpCheck1.ToString("yyyyMMdd");
                                                flaw.StartTime = tmpCheck1.ToString("HH:mm:ss");
                                                flaw.EndDate = tmpCheck1.AddHours(8).ToString("yyyyMMdd");
                                                flaw.EndTime = tmpCheck1.AddHours(8).ToString("HH:mm:ss");
                                                flaws.Add(flaw);
                                                if (checkE2.Code != "")
                                                {
                                                    EvaluateItemV2Entity eeTmp = checkE2.Clone();
                                                    evaluateResults.Add(eeTmp);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //阶段小结 0312
                checkE = GetEvaluateByCodeInList(evaluateItems, "0312");
                if (checkE != null)
                {
                    // iTmp counts the 30-day windows that have none of the accepted records.
                    iTmp = 0;
                    // The stay is cut into 30-day windows starting at admission midnight. Only
                    // complete windows up to dtSubmit are checked, so a 45-day stay checks one
                    // window.
                    for (dtTmp1 = dtCreate.Date; DateTime.Compare(dtTmp1.AddDays(30), dtSubmit) <= 0; dtTmp1 = dtTmp1.AddDays(30))
                    {
                        blnCheck = false;
                        blnHave2 = false;
                        // The stage-summary writ is tried first. Each later call runs only while
                        // the previous one failed, and the flaw kept is the one from the last
                        // failed call.
                        flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.阶段小结, dtTmp1, dtTmp1.AddDays(30), allDept, "自" + dtTmp1.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, checkE);
                        //转出、转入、交班、接班记录可代替阶段小结
                        if (flaw != null) flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.转出记录, dtTmp1, dtTmp1.AddDays(30), allDept, "自" + dtTmp1.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, checkE);
                        if (flaw != null) flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.转入记录, dtTmp1, dtTmp1.AddDays(30), allDept, "自" + dtTmp1.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, checkE);
                        if (flaw != null) flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.交班记录, dtTmp1, dtTmp1.AddDays(30), allDept, "自" + dtTmp1.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, checkE);
                        if (flaw != null) flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.接班记录, dtTmp1, dtTmp1.AddDays(30), allDept, "自" + dtTmp1.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, checkE);
                        //验证未通过
                        if (flaw != null)
                        {
                            iTmp++;
                            flaws.Add(flaw);
                            abnormalCount++;
                            abnormalMsg += "/" + flaw.Content;
                        }
                    }

                    //扣分处理
                    if (checkE.Code != "" && iTmp > 0)
                    {
                        EvaluateItemV2Entity eeTmp = checkE.Clone();
                        // One deduction is counted per 30-day window without any of these records.
                        eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                        evaluateResults.Add(eeTmp);
                    }
                }

                //交班记录 0313
                //接班记录 0314
                checkE = GetEvaluateByCodeInList(evaluateItems, "0313");
                // checkE2 holds 0314 here, the on-time takeover item.
                checkE2 = GetEvaluateByCodeInList(evaluateItems, "0314");
                // iTmp is reset before the group-change walk. Unlike 0310, 0313 is scored once at
                // the end, multiplied by this count.
                iTmp = 0;
                if (allDept.Count > 1)
                {
                    // Rows in the same department but with another group count here. Rows in
                    // different departments are left to the transfer check.
                    for (int i = 1; i < allDept.Count; i++)
                    {
                        // The same department with a different doctor group between consecutive
                        // rows is a group change. It needs a handover record in the earlier span
                        // and a takeover record in the later span.
                        if (allDept[i].InDeptId == allDept[i - 1].InDeptId && allDept[i].InDoctorGroupId != allDept[i - 1].InDoctorGroupId) //转组
                        {
                            blnCheck = false;
                            blnHave2 = false;
                            dtTmp1 = CommonHandler.GetDateTime(allDept[i - 1].InDate, allDept[i - 1].InTime);
                            dtTmp2 = CommonHandler.GetDateTime(allDept[i - 1].OutDate, allDept[i - 1].OutTime);
                            tmpCheck1 = CommonHandler.GetDateTime(allDept[i].InDate, allDept[i].InTime);
                            tmpCheck2 = CommonHandler.GetDateTime(allDept[i].OutDate, allDept[i].OutTime);
                            // The handover is sought in the earlier row's span and the takeover in
                            // the later row's span, both with 0313 as the item.
                            flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.交班记录, dtTmp1, dtTmp2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的转组缺交班记录", inHospitalId, checkE);
                            FlawWrit = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.接班记录, tmpCheck1, tmpCheck2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的转组缺接班记录", inHospitalId, checkE);
                            //验证未通过
                            if (flaw != null || FlawWrit != null)
                            {
                                // iTmp counts group changes with any missing side, and the 0313
                                // deduction below is multiplied by it.
                                iTmp++;
                                if (flaw != null && FlawWrit != null)
                                {
                                    flaw.Content = flaw.Content + "和" + FlawWrit.Content.Substring(FlawWrit.Content.IndexOf("缺") + 1);
                                    if (FlawWrit.Tip != "") flaw.Tip = flaw.Tip + "；" + FlawWrit.Tip;
                                    flaws.Add(flaw);
                                    abnormalCount += 2;
                                    abnormalMsg += "/" + flaw.Content;
                                }
                                else if (flaw != null)
                                {
                                    flaws.Add(flaw);
                                    abnormalCount++;
                                    abnormalMsg += "/" + flaw.Content;
                                }
                                else if (FlawWrit != null)
                                {
                                    flaws.Add(FlawWrit);
                                    abnormalCount++;
                                    abnormalMsg += "/" + FlawWrit.Content;
                                }
                            }

                            //接班记录是否按时完成
                            if (FlawWrit == null)
                            {
                                // The 0314 timing check runs only when a takeover record was
                                // found.
                                if (checkE2 != null)
                                {
                                    foreach (Medical.Entity.Resident.MedicalRecordWritEntity writ in allWrits)
                                    {
                                        if (writ.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.接班记录)
                                        {
                                            dtCreate1 = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                            dtSubmit1 = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                                            if (blnCheckConfirm) dtTmp2 = dtCreate1;
                                            else dtTmp2 = dtSubmit1;
                                            // A takeover record written more than 8 hours after
                                            // the change, inside the later span, raises a 0314
                                            // flaw and a single deduction for each such record.
                                            if (DateTime.Compare(tmpCheck1, dtTmp2) <= 0 && DateTime.Compare(tmpCheck2, dtTmp2) > 0 && DateTime.Compare(tmpCheck1.AddHours(8), dtTmp2) < 0)
                                            {
                                                // The text names the change date, and the window is
                                                // the 8 hours after the new group's start.
                                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE2, tmpCheck1.ToString("yyyy年MM月dd日") + "转组未在（8）小时内完成接班记录");
                                                flaw.WritId = writ.WritId;
                                                GetDutyDoctorGroupInFlaw(allDept, tmpCheck1, flaw);
                                                flaw.StartDate = tmpCheck1.ToString("yyyyMMdd");
                                                flaw.StartTime = tmpCheck1.ToString("HH:mm:ss");
                                                flaw.EndDate = tmpCheck1.AddHours(8).ToString("yyyyMMdd");
                                                flaw.EndTime = tmpCheck1.AddHours(8).ToString("HH:mm:ss");
                                                flaws.Add(flaw);
                                                if (checkE2.Code != "")
                                                {
                                                    EvaluateItemV2Entity eeTmp = checkE2.Clone();
                                                    evaluateResults.Add(eeTmp);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //扣分处理
                    if (checkE != null) if (checkE.Code != "" && iTmp > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                            evaluateResults.Add(eeTmp);
                        }
                }

                //出院病人
                if (blnInHospital == false)
                {
                    //出院前一天病程记录 0315
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0315");
                    // These two checks run only for discharged patients. 0315 needs a note dated
                    // on the day before discharge (midnight to midnight).
                    if (checkE != null)
                    {
                        blnCheck = false;
                        blnHave2 = false;
                        // For example, discharge on the 10th at 14:00 gives the window 9th 00:00
                        // to 10th 00:00, so a note written on the 10th does not satisfy 0315.
                        flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.病程记录, dtSubmit.Date.AddDays(-1d), dtSubmit.Date, allDept, "缺出院(" + dtSubmit.Date.ToString("yyyy年MM月dd日") + ")前一天病程记录", inHospitalId, checkE);
                        //验证未通过
                        if (flaw != null)
                        {
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                    //出院前一天或当天病程记录 0341
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0341");
                    if (checkE != null)
                    {
                        blnCheck = false;
                        blnHave2 = false;
                        // 0341 is looser than 0315: a note on the day before discharge or on the
                        // discharge day itself passes.
                        flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.病程记录, dtSubmit.Date.AddDays(-1d), dtSubmit.Date.AddDays(1d), allDept, "缺出院(" + dtSubmit.Date.ToString("yyyy年MM月dd日") + ")前一天或当天病程记录", inHospitalId, checkE);
                        //验证未通过
                        if (flaw != null)
                        {
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }

                }


                //死亡病例讨论记录 0316
                checkWrit = null;
                // checkWrit and xmldoc are cleared before the death-discussion search, so 0317 and
                // 0318 see only a death-discussion writ.
                xmldoc = null;

                // The death-discussion writ is searched for only when 0316 is configured. When
                // 0316 is absent, checkWrit stays null and xmldoc stays null, so 0317 and 0318 are
                // skipped too.
                checkE = GetEvaluateByCodeInList(evaluateItems, "0316");
                if (checkE != null)
                {
                    // The first death-discussion writ is judged, whatever its template.
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.死亡病例讨论记录)
                        {
                            checkWrit = allWrits[i];
                            break;
                        }
                    }

                    //死亡病人没有讨论记录
                    if (blnIsDead == true && checkWrit == null)
                    {
                        // The responsible group is the one on duty at the death time, and the
                        // window is the 7 days after death.
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, checkE.QcItemName + desc2);
                        GetDutyDoctorGroupInFlaw(allDept, dtDeadTime, flaw);
                        flaw.StartDate = dtDeadTime.ToString("yyyyMMdd");
                        flaw.StartTime = dtDeadTime.ToString("HH:mm:ss");
                        flaw.EndDate = dtDeadTime.AddDays(7).ToString("yyyyMMdd");
                        flaw.EndTime = dtDeadTime.AddDays(7).ToString("HH:mm:ss");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                        // A missing death discussion also feeds the 0343 summary.
                        abnormalCount++;
                        abnormalMsg += "/" + flaw.Content;
                    }
                    else if (blnIsDead == true)
                    {
                        // The writ's XML is parsed only for a dead patient, for use by 0318.
                        xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;
                        sra = new System.IO.StringReader(checkWrit.XMLNR0);
                        xmldoc.Load(sra);
                    }
                }

                //死亡讨论记录完成时间 0317
                if (blnIsDead == true && checkWrit != null)
                {
                    // 0317 is checked whenever a death-discussion writ was found for a dead
                    // patient.
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0317");
                    if (checkE != null)
                    {
                        dtCreate1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);
                        dtSubmit1 = CommonHandler.GetDateTime(checkWrit.SubmitDate, checkWrit.SubmitTime);
                        if (blnCheckConfirm) dtTmp2 = dtCreate1;
                        else dtTmp2 = dtSubmit1;
                        // The discussion is due within 7 days of the death time, judged on create
                        // or submit time.
                        if (DateTime.Compare(dtDeadTime.AddDays(7), dtTmp2) < 0)
                        {
                            //死亡讨论记录时限7天
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                            // The window is the 7 days after the death time.
                            flaw.StartDate = dtDeadTime.ToString("yyyyMMdd");
                            flaw.StartTime = dtDeadTime.ToString("HH:mm:ss");
                            flaw.EndDate = dtDeadTime.AddDays(7).ToString("yyyyMMdd");
                            flaw.EndTime = dtDeadTime.AddDays(7).ToString("HH:mm:ss");
                            flaw.Tip = GetFlawTip(checkWrit.WritName, DateTime.MaxValue, dtCreate1, dtSubmit1, blnCheckConfirm);
                            flaw.WritId = checkWrit.WritId;
                            if (dtSubmit1 == DateTime.MaxValue || dtSubmit1.ToString("yyyyMMdd") == "20991231") flaw.Content += desc3;
                            else flaw.Content += desc4;
                            // The responsible group here is looked up at the admission time, while
                            // the flaw window uses the death time.
                            GetDutyDoctorGroupInFlaw(allDept, dtCreate, flaw);
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }

                        }
                    }
                }
                //死亡讨论记录书写内容 0318
                if (blnIsDead == true && xmldoc != null)
                {
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0318");
                    if (checkE != null)
                    {
                        msg = "";
                        nrTip = "";
                        lquery = new List<string>(2);
                        // 0318 needs a cause-of-death analysis heading and a lessons-learned
                        // heading. When both are missing, one flaw names both.
                        lquery.Add("//Section[contains(@Reserve2,'死因分析')]");
                        lquery.Add("//NewCtrl[contains(@Reserve2,'死因分析')]");
                        // Start and end are both the death time because the flaw built by
                        // LackSection is not used. Only its missing/present answer feeds the
                        // combined message.
                        if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtDeadTime, dtDeadTime, false, false, ""))
                        {
                            msg = "死因分析"; nrTip = "缺名称包含[死因分析]的数据组和数据元";
                        }
                        lquery = new List<string>(2);
                        lquery.Add("//Section[contains(@Reserve2,'经验教训')]");
                        lquery.Add("//NewCtrl[contains(@Reserve2,'经验教训')]");
                        if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtDeadTime, dtDeadTime, false, false, ""))
                        {
                            if (msg != "") { msg += "、"; nrTip += "，"; }
                            msg += "经验教训"; nrTip += "缺名称包含[经验教训]的数据组和数据元";
                        }


                        if (msg != "")
                        {
                            msg = "死亡病例讨论记录缺" + msg;
                            nrTip = "死亡病例讨论记录" + nrTip;
                            // For example, when only the lessons heading is missing the content is
                            // "死亡病例讨论记录缺经验教训".
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, msg);
                            flaw.WritId = checkWrit.WritId;
                            flaw.Tip = nrTip;
                            GetDutyDoctorGroupInFlaw(allDept, dtDeadTime, flaw);
                            flaw.StartDate = dtDeadTime.ToString("yyyyMMdd");
                            flaw.StartTime = dtDeadTime.ToString("HH:mm:ss");
                            flaw.EndDate = dtDeadTime.AddDays(7).ToString("yyyyMMdd");
                            flaw.EndTime = dtDeadTime.AddDays(7).ToString("HH:mm:ss");
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }

                //科室死亡病例讨论记录 0319
                checkWrit = null;
                // checkWrit and xmldoc are cleared again so 0319 looks only for a department-level
                // discussion.
                xmldoc = null;

                checkE = GetEvaluateByCodeInList(evaluateItems, "0319");
                if (checkE != null)
                {
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        // A department-level discussion is a death-discussion writ whose template
                        // name contains "科". A null template name never matches.
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.死亡病例讨论记录 && allWrits[i].TemplateName != null && allWrits[i].TemplateName.Contains("科"))
                        {
                            checkWrit = allWrits[i];
                            break;
                        }
                    }

                    //死亡病人没有科室讨论记录
                    if (blnIsDead == true && checkWrit == null)
                    {
                        // Like 0316, this is judged only for a dead patient. Unlike 0316, it does
                        // not feed the 0343 summary.
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                        GetDutyDoctorGroupInFlaw(allDept, dtDeadTime, flaw);
                        flaw.StartDate = dtDeadTime.ToString("yyyyMMdd");
                        flaw.StartTime = dtDeadTime.ToString("HH:mm:ss");
                        flaw.EndDate = dtDeadTime.AddDays(7).ToString("yyyyMMdd");
                        flaw.EndTime = dtDeadTime.AddDays(7).ToString("HH:mm:ss");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }

                #endregion

                #region 病程异常
                //病程异常汇总 0343
                checkE = GetEvaluateByCodeInList(evaluateItems, "0343");
                if (checkE != null)
                {
                    // This summary must run after every section that adds to abnormalCount:
                    // consultations, transfers, stage summaries, handovers and death discussion.
                    // Substring(1) drops the leading "/".
                    if (abnormalCount > 0)
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, abnormalMsg.Substring(1));
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            // The deduction scales with the abnormal count. A transfer missing
                            // both records counts 2.
                            eeTmp.ItemScore = eeTmp.ItemScore * abnormalCount;
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }

                //死亡前抢救记录 030301
                if (blnIsDead)
                {
                    // 030301 asks for any rescue record between admission and death.
                    checkE = GetEvaluateByCodeInList(evaluateItems, "030301");
                    if (checkE != null)
                    {
                        // The rescue record may fall anywhere from admission to the death time.
                        tmpCheck2 = dtDeadTime;
                        // The window runs from admission to death. The rescue-order scan below
                        // reuses the same two variables.
                        tmpCheck1 = dtCreate;
                        flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.抢救记录, tmpCheck1, tmpCheck2, allDept, dtDeadTime.ToString("yyyy年MM月dd日") + "死亡病历缺死亡前抢救记录", inHospitalId, checkE);
                        //验证未通过
                        if (flaw != null)
                        {
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }

                        }
                    }
                }

                //0321 医嘱中的抢救字样
                checkE = GetEvaluateByCodeInList(evaluateItems, "0321");
                //0322 抢救记录6小时内补记
                checkE2 = GetEvaluateByCodeInList(evaluateItems, "0322");
                // The rescue scan walks the advice rows newest-first. It starts from now and moves
                // the window's right edge back to each order it accepts.
                iTmp = 0;
                // tmpCheck1 starts at now, so the newest rescue order's window runs to the
                // present.
                tmpCheck1 = dtNow;
                // flawTmp starts null, so only a late record found in this scan makes 0322 count.
                flawTmp = null;

                // The loop goes from the last advice row back to the first.
                for (int i = dtAdvice.Rows.Count - 1; i >= 0; i--)
                {
                    // ZLXMJC is the order text searched for the rescue word.
                    varFlowName = Convert.ToString(dtAdvice.Rows[i]["ZLXMJC"]);
                    checkTime = Convert.ToString(dtAdvice.Rows[i]["TQRQ00"]);
                    // The stop date and time fix the order's moment for the window.
                    varStr = Convert.ToString(dtAdvice.Rows[i]["TQSJ00"]);
                    // Orders without a stop date are skipped entirely. The order time used is the
                    // stop date and time (TQRQ00, TQSJ00).
                    if (checkTime == null || checkTime == "") continue;
                    dtTmp1 = CommonHandler.GetDateTime(checkTime, varStr);

                    // An order is considered only if its name contains "抢救" and it lies more than
                    // a day before the last accepted order. Orders within that day share one
                    // window and are not checked again.
                    if (varFlowName.Contains("抢救") && DateTime.Compare(tmpCheck1.AddDays(-1), dtTmp1) > 0)
                    {
                        // For example, rescue orders stopped on the 8th at 10:00 and on the 8th at
                        // 02:00: only the newer one opens a window, because the older one lies
                        // within a day of it.
                        tmpCheck2 = tmpCheck1;
                        tmpCheck1 = dtTmp1;
                        blnCheck = false;
                        blnHave2 = false;
                        // The rescue record must fall between this order and the next later
                        // accepted order, or now.
                        flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.抢救记录, tmpCheck1, tmpCheck2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "有抢救医嘱缺抢救记录", inHospitalId, checkE);
                        //验证未通过
                        if (flaw != null)
                        {
                            iTmp++;
                            flaws.Add(flaw);
                        }
                        else
                        {
                            //需要补记抢救记录
                            if (checkE2 != null)
                            {
                                // 0322 examines every rescue writ, not only the one that satisfied
                                // the window.
                                foreach (Medical.Entity.Resident.MedicalRecordWritEntity writ in allWrits)
                                {
                                    if (writ.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.抢救记录)
                                    {
                                        dtCreate1 = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                        dtSubmit1 = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                                        if (blnCheckConfirm) dtTmp2 = dtCreate1;
                                        else dtTmp2 = dtSubmit1;
                                        // Records inside the window but written more than 6 hours
                                        // after the order are late-supplement flaws.
                                        if (DateTime.Compare(tmpCheck1, dtTmp2) <= 0 && DateTime.Compare(tmpCheck2, dtTmp2) > 0 && DateTime.Compare(tmpCheck1.AddHours(6), dtTmp2) < 0)
                                        {
                                            // Each late record adds its own 0322 flaw, while 0322
                                            // is scored only once below.
                                            flawTmp = GetFlawEntityFromEvaluate(inHospitalId, checkE2, tmpCheck1.ToString("yyyy年MM月dd日") + "有抢救医嘱未在6小时内补记抢救记录");
                                            flawTmp.WritId = writ.WritId;
                                            GetDutyDoctorGroupInFlaw(allDept, tmpCheck1, flawTmp);
                                            flawTmp.StartDate = tmpCheck1.ToString("yyyyMMdd");
                                            flawTmp.StartTime = tmpCheck1.ToString("HH:mm:ss");
                                            flawTmp.EndDate = tmpCheck1.AddHours(6).ToString("yyyyMMdd");
                                            flawTmp.EndTime = tmpCheck1.AddHours(6).ToString("HH:mm:ss");
                                            flaws.Add(flawTmp);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                //抢救记录缺失
                if (checkE != null && checkE.Code != "" && iTmp > 0)
                {
                    // 0321 is multiplied by the number of rescue windows without a record.
                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                    eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                    evaluateResults.Add(eeTmp);
                }
                //抢救记录补记超时
                if (checkE2 != null && checkE2.Code != "" && flawTmp != null)
                {
                    EvaluateItemV2Entity eeTmp = checkE2.Clone();
                    evaluateResults.Add(eeTmp);
                }

                #region 上级医师查房记录
                //缺上级医师查房记录 0342
                checkE = GetEvaluateByCodeInList(evaluateItems, "0342");
                // 0342 asks only whether any senior ward-round writ exists at all.
                if (checkE != null)
                {
                    blnCheck = false;
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        // Any item code starting with the senior ward-round code satisfies this,
                        // including director-level variants.
                        if (allWrits[i].ItemCode.StartsWith(Medical.Entity.Resident.MedicalRecordItemCode.上级医师查房记录))
                        {
                            blnCheck = true;
                            break;
                        }
                    }
                    if (!blnCheck)
                    {
                        // The flaw content is the item name, with no suffix.
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, checkE.QcItemName);
                        flaw.StartDate = dtCreate.ToString("yyyyMMdd");
                        flaw.StartTime = dtCreate.ToString("HH:mm:ss");
                        flaw.EndDate = dtSubmit.ToString("yyyyMMdd");
                        flaw.EndTime = dtSubmit.ToString("HH:mm:ss");
                        flaws.Add(flaw);
                        if (checkE.Code != "")
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }

                //入院48小时内上级医师首次查房 0323
                if (inDays >= 2)
                {
                    // 0323 runs only when the stay has lasted at least 2 whole days.
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0323");
                    if (checkE != null)
                    {
                        blnCheck = false;
                        blnHave2 = false;
                        // For example, admission on the 1st at 08:00 needs a senior ward-round
                        // writ between then and the 3rd at 08:00.
                        flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.上级医师查房记录, dtCreate, dtCreate.AddHours(48), allDept, "患者住院48小时内无主治或上级医师首次查房记录", inHospitalId, checkE);
                        if (flaw != null)
                        {
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }
                //危重病人每周主任查房 0325
                checkE = GetEvaluateByCodeInList(evaluateItems, "0325");
                if (checkE != null)
                {
                    // 0325 is skipped entirely for stays shorter than 7 whole days.
                    if (inDays >= 7)
                    {
                        iTmp = 0;
                        msg = "";
                        for (int i = 0; i < allStates.Count; i++)
                        {
                            // Weekly director rounds are required only during critical ("1") or
                            // serious ("2") periods. Each complete 7-day window from the period's
                            // start midnight is checked.
                            if (allStates[i].IllnessState != "1" && allStates[i].IllnessState != "2") continue;
                            intervalDays = 7;

                            // For example, a serious period from the 2nd 15:00 to the 20th 10:00
                            // gives windows starting the 2nd and the 9th. The window from the 16th
                            // would end on the 23rd, after the period, so it is not checked.
                            for (dtTmp1 = allStates[i].DtStartDate.Date; dtTmp1.AddDays(intervalDays) <= allStates[i].DtEndDate; dtTmp1 = dtTmp1.AddDays(intervalDays))
                            {
                                blnCheck = false;
                                blnHave2 = false;
                                // The item code is extended with "&&主任" for CheckIfFinishWrit. The
                                // message names a department director or associate director round.
                                flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.上级医师查房记录 + "&&主任", dtTmp1, dtTmp1.AddDays(intervalDays), allDept, "自" + dtTmp1.ToString("yyyy年MM月dd日") + "起一周内无科主任或副主任以上医师查房记录", inHospitalId, checkE);
                                //验证未通过
                                if (flaw != null)
                                {
                                    iTmp++;
                                    flaws.Add(flaw);
                                }
                            }
                        }
                        //扣分处理
                        if (checkE.Code != "" && iTmp > 0)
                        {
                            // Any number of missing weeks gives one unmultiplied deduction.
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }

                }
                //上级医师72小时内审签查房记录 0326
                checkE = GetEvaluateByCodeInList(evaluateItems, "0326");
                if (checkE != null)
                {
                    // 0326 keeps no stay-level count; it loops over all writs.
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        // Every ward-round writ with this exact code is judged separately and can
                        // raise its own flaw and deduction.
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.上级医师查房记录)
                        {
                            // blnCheck starts true, meaning passed, and is cleared only by a
                            // missing or late countersignature.
                            blnCheck = true;
                            checkWrit = allWrits[i];
                            // The create time is kept separately because the flaw text and window
                            // use it even when the submit time was judged.
                            dtCreate1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);
                            dtSubmit1 = CommonHandler.GetDateTime(checkWrit.SubmitDate, checkWrit.SubmitTime);
                            if (blnCheckConfirm) dtTmp2 = dtCreate1;
                            else dtTmp2 = dtSubmit1;
                            // A record is judged only once 72 hours have passed since it was
                            // created or submitted. Before that it passes, as do records by
                            // writers of level 2 or above.
                            if (DateTime.Compare(dtTmp2.AddHours(72), dtNow) < 0)
                            {
                                if (checkWrit.WriteDoctorLevel < 2)
                                {
                                    // An upper-doctor level of 0 means no countersignature at all.
                                    if (checkWrit.Auditing2DoctorLevel == 0)//未审签
                                    {
                                        blnCheck = false;
                                    }
                                    else
                                    {
                                        // For example, a writ submitted on the 1st at 10:00 and
                                        // countersigned on the 4th at 11:00 misses the limit of
                                        // the 4th at 10:00, so a flaw is raised.
                                        dtLimit = CommonHandler.GetDateTime(checkWrit.Auditing2Date, checkWrit.Auditing2Time);
                                        if (DateTime.Compare(dtTmp2.AddHours(72), dtLimit) < 0)
                                        {
                                            blnCheck = false;
                                        }
                                    }
                                }
                            }

                            if (!blnCheck)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "上级医师（72h内）未对本人的查房意见[" + dtCreate1.ToString("yyyy年MM月dd日") + "]及时审核签字");
                                flaw.WritId = checkWrit.WritId;
                                flaw.Tip = "上级医师（72h内）未对本人的查房意见[" + dtCreate1.ToString("yyyy年MM月dd日") + "]及时审核签字";
                                // The flaw window runs 72 hours from the create time, whichever
                                // time was judged.
                                flaw.StartDate = dtCreate1.ToString("yyyyMMdd");
                                flaw.StartTime = dtCreate1.ToString("HH:mm:ss");
                                flaw.EndDate = dtCreate1.AddHours(72).ToString("yyyyMMdd");
                                flaw.EndTime = dtCreate1.AddHours(72).ToString("HH:mm:ss");
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                    }


                }
                #endregion

                #endregion

                #region 手术相关病历

                //择期手术术前小结 0327
                checkE = GetEvaluateByCodeInList(evaluateItems, "0327");
                if (checkE != null)
                {
                    if (dtOpe.Rows.Count > 0)
                    {
                        // iTmp counts elective operations without a summary, but only whether it
                        // is non-zero matters for scoring.
                        iTmp = 0;
                        // Starting from MinValue lets the first elective operation always be
                        // checked. Its pre-operative window then reaches back to the earliest
                        // time.
                        tmpCheck2 = DateTime.MinValue;
                        // Operations are walked in start-date order, oldest first.
                        for (int i = 0; i < dtOpe.Rows.Count; i++)
                        {
                            ssmc = Convert.ToString(dtOpe.Rows[i]["ssmc00"]);
                            ssdjmc = Convert.ToString(dtOpe.Rows[i]["ssdjmc"]);
                            jzbz = Convert.ToString(dtOpe.Rows[i]["jzbz00"]);
                            ssqsrq = Convert.ToString(dtOpe.Rows[i]["ssqsrq"]);
                            ssqssj = Convert.ToString(dtOpe.Rows[i]["ssqssj"]);
                            dtTmp1 = CommonHandler.GetDateTime(ssqsrq, ssqssj);
                            // Only elective operations ("n", in any case) are checked. One
                            // starting within 24 hours of the last checked operation shares its
                            // summary and is skipped.
                            if (jzbz.ToLower() == "n" && (DateTime.Compare(tmpCheck2.AddDays(1), dtTmp1) < 0))
                            {
                                //择期手术，与上一台手术间隔超过24小时
                                tmpCheck1 = tmpCheck2;
                                // For example, elective operations on the 5th at 09:00 and the 5th
                                // at 20:00: the second starts within 24 hours of the first and is
                                // skipped, so one summary before the 5th at 09:00 serves both.
                                tmpCheck2 = dtTmp1;
                                blnCheck = false;
                                blnHave2 = false;
                                // The pre-operative summary must fall between the previous checked
                                // operation and this one.
                                flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.术前小结, tmpCheck1, tmpCheck2, allDept, tmpCheck2.ToString("yyyy年MM月dd日") + "的择期手术（" + ssmc + "）缺术前小结", inHospitalId, checkE);
                                //验证未通过
                                if (flaw != null)
                                {
                                    iTmp++;
                                    flaws.Add(flaw);
                                }
                            }
                        }

                        //扣分处理
                        if (checkE.Code != "" && iTmp > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            // Any number of missing summaries gives one unmultiplied deduction.
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }

                //术前小结书写内容 0328
                checkE = GetEvaluateByCodeInList(evaluateItems, "0328");
                if (checkE != null)
                {
                    // Each pre-operative summary is checked for the grading and incision-class
                    // headings. Each one can raise its own flaw and deduction.
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        // Each pre-operative summary writ is parsed and checked in turn. The writ
                        // and XML left at the end belong to the last one.
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.术前小结)
                        {
                            checkWrit = allWrits[i];
                            xmldoc = new XmlDocument();
                            xmldoc.XmlResolver = null;
                            sra = new System.IO.StringReader(checkWrit.XMLNR0);
                            xmldoc.Load(sra);
                            msg = "";
                            nrTip = "";
                            // The create time stamps the flaw text and closes its window.
                            dtTmp1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);

                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'手术分级')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'手术分级')]");
                            // Both window arguments are dtCreate because LackSection is only asked
                            // whether the heading is missing.
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate, false, false, ""))
                            {
                                msg = "手术分级"; nrTip = "缺名称包含[手术分级]的数据组和数据元";
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'切口类别')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'切口类别')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate, false, false, ""))
                            {
                                if (msg != "") { msg += "、"; nrTip += "，"; }
                                msg += "切口类别"; nrTip += "缺名称包含[切口类别]的数据组和数据元";
                            }

                            if (msg != "")
                            {
                                msg = "术前小结中缺" + msg;
                                nrTip = "术前小结中" + nrTip;
                                // For example, a summary created on the 5th that lacks both
                                // headings gives that date followed by "术前小结中缺手术分级、切口类别".
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, dtTmp1.ToString("yyyy年MM月dd日") + msg);
                                flaw.WritId = checkWrit.WritId;
                                flaw.Tip = nrTip;
                                GetDutyDoctorGroupInFlaw(allDept, dtDeadTime, flaw);
                                // Only the end date and time are assigned on this flaw.
                                flaw.EndDate = dtTmp1.ToString("yyyyMMdd");
                                flaw.EndTime = dtTmp1.ToString("HH:mm:ss");
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                    }
                }

                //中等以上手术术前讨论记录 0329
                checkE = GetEvaluateByCodeInList(evaluateItems, "0329");
                if (checkE != null)
                {
                    if (dtOpe.Rows.Count > 0)
                    {
                        iTmp = 0;
                        // Starting again from MinValue makes the first qualifying operation open a
                        // window that reaches back to the earliest time.
                        tmpCheck2 = DateTime.MinValue;
                        for (int i = 0; i < dtOpe.Rows.Count; i++)
                        {
                            ssmc = Convert.ToString(dtOpe.Rows[i]["ssmc00"]);
                            ssdjmc = Convert.ToString(dtOpe.Rows[i]["ssdjmc"]);
                            jzbz = Convert.ToString(dtOpe.Rows[i]["jzbz00"]);
                            ssqsrq = Convert.ToString(dtOpe.Rows[i]["ssqsrq"]);
                            ssqssj = Convert.ToString(dtOpe.Rows[i]["ssqssj"]);
                            dtTmp1 = CommonHandler.GetDateTime(ssqsrq, ssqssj);
                            // Only operations whose grade name contains "中" or "大" need a
                            // discussion record. The 24-hour grouping matches 0327.
                            if ((ssdjmc.Contains("中") || ssdjmc.Contains("大")) && (DateTime.Compare(tmpCheck2.AddDays(1), dtTmp1) < 0))
                            {
                                tmpCheck1 = tmpCheck2;
                                tmpCheck2 = dtTmp1;
                                blnCheck = false;
                                blnHave2 = false;
                                // The discussion record must lie between the previous qualifying
                                // operation and this one.
                                flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.术前讨论记录, tmpCheck1, tmpCheck2, allDept, tmpCheck2.ToString("yyyy年MM月dd日") + "的手术（" + ssmc + "）缺术前讨论记录（中等以上手术）", inHospitalId, checkE);
                                //验证未通过
                                if (flaw != null)
                                {
                                    iTmp++;
                                    flaws.Add(flaw);
                                }
                            }
                        }

                        //扣分处理
                        if (checkE.Code != "" && iTmp > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }

                //术前讨论书写内容 0330
                checkE = GetEvaluateByCodeInList(evaluateItems, "0330");
                if (checkE != null)
                {
                    for (int i = 0; i < allWrits.Count; i++)
                    {
                        // 0330 checks each pre-operative discussion writ separately for the plan
                        // and precaution headings.
                        if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.术前讨论记录)
                        {
                            checkWrit = allWrits[i];
                            xmldoc = new XmlDocument();
                            xmldoc.XmlResolver = null;
                            sra = new System.IO.StringReader(checkWrit.XMLNR0);
                            xmldoc.Load(sra);
                            msg = "";
                            nrTip = "";
                            dtTmp1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);

                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'手术方案')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'手术方案')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate, false, false, ""))
                            {
                                msg = "手术方案"; nrTip = "缺名称包含[手术方案]的数据组和数据元";
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'防范措施')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'防范措施')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, checkE.QcItemName, xmldoc, lquery, flaws, evaluateResults, allDept, dtCreate, dtCreate, false, false, ""))
                            {
                                if (msg != "") { msg += "、"; nrTip += "，"; }
                                msg += "防范措施"; nrTip += "缺名称包含[防范措施]的数据组和数据元";
                            }

                            if (msg != "")
                            {
                                msg = "术前讨论内容缺" + msg;
                                nrTip = "术前讨论内容" + nrTip;
                                // The flaw text begins with the writ's create date, so several
                                // discussions give distinguishable flaws.
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, dtTmp1.ToString("yyyy年MM月dd日") + msg);
                                flaw.WritId = checkWrit.WritId;
                                flaw.Tip = nrTip;
                                GetDutyDoctorGroupInFlaw(allDept, dtDeadTime, flaw);
                                flaw.EndDate = dtTmp1.ToString("yyyyMMdd");
                                flaw.EndTime = dtTmp1.ToString("HH:mm:ss");
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                    }
                }

                //术前一天病程记录 0331
                checkE = GetEvaluateByCodeInList(evaluateItems, "0331");
                if (checkE != null)
                {
                    if (dtOpe.Rows.Count > 0)
                    {
                        iTmp = 0;
                        tmpCheck2 = DateTime.MinValue;
                        for (int i = 0; i < dtOpe.Rows.Count; i++)
                        {
                            ssmc = Convert.ToString(dtOpe.Rows[i]["ssmc00"]);
                            ssdjmc = Convert.ToString(dtOpe.Rows[i]["ssdjmc"]);
                            ssqsrq = Convert.ToString(dtOpe.Rows[i]["ssqsrq"]);
                            ssqssj = Convert.ToString(dtOpe.Rows[i]["ssqssj"]);
                            dtTmp1 = CommonHandler.GetDateTime(ssqsrq, ssqssj);
                            // Any operation, elective or not, is checked when it starts more than
                            // a day after the last checked one.
                            if (DateTime.Compare(tmpCheck2.AddDays(1), dtTmp1) < 0)
                            {
                                // Both cursors become the operation start, so the next operation
                                // must begin more than 24 hours later to be checked.
                                tmpCheck1 = dtTmp1;
                                tmpCheck2 = dtTmp1;
                                blnCheck = false;
                                blnHave2 = false;
                                // For example, an operation on the 10th at 09:00 gives the window
                                // 9th 00:00 to 10th 09:00 for a progress note.
                                flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.病程记录, tmpCheck1.Date.AddDays(-1), tmpCheck1, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的手术（" + ssmc + "）缺术前一天病程记录", inHospitalId, checkE);
                                //验证未通过
                                if (flaw != null)
                                {
                                    iTmp++;
                                    flaws.Add(flaw);
                                }
                            }
                        }

                        //扣分处理
                        if (checkE.Code != "" && iTmp > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }

                //麻醉记录单 0332
                checkE = GetEvaluateByCodeInList(evaluateItems, "0332");
                if (checkE != null)
                {
                    if (dtOpe.Rows.Count > 0)
                    {
                        iTmp = 0;
                        // tmpCheck1 starts at now, so the newest operation's window runs to the
                        // present.
                        tmpCheck1 = dtNow;
                        // Post-operative documents are looked for walking newest-first. Each
                        // operation's window runs from its start to the next later operation, or
                        // to now, so one record is not credited to two operations.
                        for (int i = dtOpe.Rows.Count - 1; i >= 0; i--)
                        {
                            ssmc = Convert.ToString(dtOpe.Rows[i]["ssmc00"]);
                            ssdjmc = Convert.ToString(dtOpe.Rows[i]["ssdjmc"]);
                            jzbz = Convert.ToString(dtOpe.Rows[i]["jzbz00"]);
                            ssqsrq = Convert.ToString(dtOpe.Rows[i]["ssqsrq"]);
                            ssqssj = Convert.ToString(dtOpe.Rows[i]["ssqssj"]);
                            dtTmp1 = CommonHandler.GetDateTime(ssqsrq, ssqssj);
                            // Operations within a day before the last accepted one are treated as
                            // the same episode and skipped.
                            if (DateTime.Compare(tmpCheck1.AddDays(-1), dtTmp1) > 0)
                            {
                                // For example, operations on the 10th at 09:00 and the 20th at
                                // 09:00 give the windows 20th to now, then 10th to 20th.
                                tmpCheck2 = tmpCheck1;
                                tmpCheck1 = dtTmp1;
                                blnCheck = false;
                                blnHave2 = false;
                                // The anaesthesia record must fall between this operation's start
                                // and the next later accepted operation, or now.
                                flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.麻醉记录, tmpCheck1, tmpCheck2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的手术（" + ssmc + "）缺麻醉记录单", inHospitalId, checkE);
                                //验证未通过
                                if (flaw != null)
                                {
                                    iTmp++;
                                    flaws.Add(flaw);
                                }
                            }
                        }

                        //扣分处理
                        if (checkE.Code != "" && iTmp > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }
                //0333 手术记录
                //0334 手术记录24小时内完成
                if (dtOpe.Rows.Count > 0)
                {
                    // iTmp counts operations without a record (0333), and iTmp1 counts late
                    // records (0334).
                    iTmp = 0;
                    iTmp1 = 0;
                    // 0333 asks that the operation record exists, and 0334 that it was finished
                    // within 24 hours of the operation start. checkE2 holds 0334.
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0333");
                    checkE2 = GetEvaluateByCodeInList(evaluateItems, "0334");

                    tmpCheck1 = dtNow;
                    for (int i = dtOpe.Rows.Count - 1; i >= 0; i--)
                    {
                        ssmc = Convert.ToString(dtOpe.Rows[i]["ssmc00"]);
                        ssdjmc = Convert.ToString(dtOpe.Rows[i]["ssdjmc"]);
                        jzbz = Convert.ToString(dtOpe.Rows[i]["jzbz00"]);
                        ssqsrq = Convert.ToString(dtOpe.Rows[i]["ssqsrq"]);
                        ssqssj = Convert.ToString(dtOpe.Rows[i]["ssqssj"]);
                        dtTmp1 = CommonHandler.GetDateTime(ssqsrq, ssqssj);
                        if (DateTime.Compare(tmpCheck1.AddDays(-1), dtTmp1) > 0)
                        {
                            // The window edges shift the same way as in the anaesthesia walk.
                            tmpCheck2 = tmpCheck1;
                            tmpCheck1 = dtTmp1;

                            blnCheck = false;
                            blnHave2 = false;
                            flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.手术记录, tmpCheck1, tmpCheck2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的手术（" + ssmc + "）缺手术记录", inHospitalId, checkE);
                            //验证未通过
                            if (flaw != null)
                            {
                                iTmp++;
                                flaws.Add(flaw);
                            }
                            else
                            {
                                //验证手术记录的完成时间
                                if (checkE2 != null)
                                {
                                    // Every operation-record writ is tested against this
                                    // operation's window.
                                    foreach (Medical.Entity.Resident.MedicalRecordWritEntity writ in allWrits)
                                    {
                                        if (writ.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.手术记录)
                                        {
                                            dtCreate1 = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                            dtSubmit1 = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                                            if (blnCheckConfirm) dtTmp2 = dtCreate1;
                                            else dtTmp2 = dtSubmit1;
                                            // Only records in this operation's window are judged.
                                            // A record finished after 24 hours raises its own 0334
                                            // flaw, while the deduction below is taken once.
                                            if (DateTime.Compare(tmpCheck1, dtTmp2) <= 0 && DateTime.Compare(tmpCheck2, dtTmp2) > 0 && DateTime.Compare(tmpCheck1.AddHours(24), dtTmp2) < 0)
                                            {
                                                iTmp1++;
                                                // The flaw text ends with the 0334 item name.
                                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE2, tmpCheck1.ToString("yyyy年MM月dd日") + "手术（" + ssmc + "）的" + checkE2.QcItemName);
                                                flaw.WritId = writ.WritId;
                                                GetDutyDoctorGroupInFlaw(allDept, tmpCheck1, flaw);
                                                flaw.StartDate = tmpCheck1.ToString("yyyyMMdd");
                                                flaw.StartTime = tmpCheck1.ToString("HH:mm:ss");
                                                flaw.EndDate = tmpCheck1.AddHours(24).ToString("yyyyMMdd");
                                                flaw.EndTime = tmpCheck1.AddHours(24).ToString("HH:mm:ss");
                                                flaws.Add(flaw);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //扣分处理
                    if (checkE != null) if (checkE.Code != "" && iTmp > 0)
                        {
                            // 0333 and 0334 are each scored once, however many operations or
                            // records failed.
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    if (checkE2 != null)
                    {
                        if (checkE2.Code != "" && iTmp1 > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE2.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }

                }

                //0335 术后首次病程记录
                //0336 术后首次病程记录当日完成
                if (dtOpe.Rows.Count > 0)
                {
                    iTmp = 0;
                    iTmp1 = 0;
                    checkE = GetEvaluateByCodeInList(evaluateItems, "0335");
                    // checkE2 holds 0336, which requires the first post-operative note on the
                    // same calendar day as the operation.
                    checkE2 = GetEvaluateByCodeInList(evaluateItems, "0336");
                    // This is the same newest-first walk as in 0333.
                    tmpCheck1 = dtNow;
                    for (int i = dtOpe.Rows.Count - 1; i >= 0; i--)
                    {
                        ssmc = Convert.ToString(dtOpe.Rows[i]["ssmc00"]);
                        ssdjmc = Convert.ToString(dtOpe.Rows[i]["ssdjmc"]);
                        jzbz = Convert.ToString(dtOpe.Rows[i]["jzbz00"]);
                        ssqsrq = Convert.ToString(dtOpe.Rows[i]["ssqsrq"]);
                        ssqssj = Convert.ToString(dtOpe.Rows[i]["ssqssj"]);
                        dtTmp1 = CommonHandler.GetDateTime(ssqsrq, ssqssj);
                        if (DateTime.Compare(tmpCheck1.AddDays(-1), dtTmp1) > 0)
                        {
                            tmpCheck2 = tmpCheck1;
                            tmpCheck1 = dtTmp1;

                            blnCheck = false;
                            blnHave2 = false;
                            // The first post-operative note must fall inside the operation's
                            // window.
                            flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.术后首次病程记录, tmpCheck1, tmpCheck2, allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的手术（" + ssmc + "）缺术后首次病程记录", inHospitalId, checkE);
                            //验证未通过
                            if (flaw != null)
                            {
                                iTmp++;
                                flaws.Add(flaw);
                            }
                            else
                            {
                                //验证术后首次病程记录的完成时间
                                if (checkE2 != null)
                                {
                                    foreach (Medical.Entity.Resident.MedicalRecordWritEntity writ in allWrits)
                                    {
                                        if (writ.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.术后首次病程记录)
                                        {
                                            dtCreate1 = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                            dtSubmit1 = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                                            if (blnCheckConfirm) dtTmp2 = dtCreate1;
                                            else dtTmp2 = dtSubmit1;
                                            // The date parts are compared, so an operation at
                                            // 23:00 with a note at 00:30 the next day is late.
                                            if (DateTime.Compare(tmpCheck1, dtTmp2) <= 0 && DateTime.Compare(tmpCheck2, dtTmp2) > 0 && DateTime.Compare(tmpCheck1.Date, dtTmp2.Date) != 0)
                                            {
                                                iTmp1++;
                                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE2, tmpCheck1.ToString("yyyy年MM月dd日") + "的手术（" + ssmc + "）" + "未在当日完成术后首次病程记录");
                                                flaw.WritId = writ.WritId;
                                                GetDutyDoctorGroupInFlaw(allDept, tmpCheck1, flaw);
                                                flaw.StartDate = tmpCheck1.ToString("yyyyMMdd");
                                                flaw.StartTime = tmpCheck1.ToString("HH:mm:ss");
                                                // The recorded flaw window is the 8 hours after the
                                                // operation start, while the test above compares
                                                // calendar days.
                                                flaw.EndDate = tmpCheck1.AddHours(8).ToString("yyyyMMdd");
                                                flaw.EndTime = tmpCheck1.AddHours(8).ToString("HH:mm:ss");
                                                flaws.Add(flaw);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //扣分处理
                    if (checkE != null) if (checkE.Code != "" && iTmp > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    if (checkE2 != null)
                    {
                        if (checkE2.Code != "" && iTmp1 > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE2.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }

                }

                //0337 术后第二、三天病程记录
                checkE = GetEvaluateByCodeInList(evaluateItems, "0337");
                if (checkE != null)
                {
                    if (dtOpe.Rows.Count > 0)
                    {
                        iTmp = 0;
                        tmpCheck1 = dtNow;
                        for (int i = dtOpe.Rows.Count - 1; i >= 0; i--)
                        {
                            ssmc = Convert.ToString(dtOpe.Rows[i]["ssmc00"]);
                            ssdjmc = Convert.ToString(dtOpe.Rows[i]["ssdjmc"]);
                            jzbz = Convert.ToString(dtOpe.Rows[i]["jzbz00"]);
                            ssqsrq = Convert.ToString(dtOpe.Rows[i]["ssqsrq"]);
                            ssqssj = Convert.ToString(dtOpe.Rows[i]["ssqssj"]);
                            dtTmp1 = CommonHandler.GetDateTime(ssqsrq, ssqssj);
                            if (DateTime.Compare(tmpCheck1.AddDays(-1), dtTmp1) > 0)
                            {
                                tmpCheck2 = tmpCheck1;
                                // Post-operative days are counted from the operation's midnight.
                                // Day 2 runs from the next midnight for 24 hours, and day 3
                                // follows.
                                tmpCheck1 = dtTmp1.Date;

                                // tmpCheck1 now holds the operation-day midnight, so the next
                                // older operation is compared against that midnight minus a day.
                                // For example, an operation on the 10th at 14:00 gives day 2 as
                                // the 11th 00:00 to the 12th 00:00, and day 3 as the 12th to the
                                // 13th.
                                for (int j = 2; j <= 3; j++)
                                {
                                    // A day is checked only once its window has fully passed
                                    // within the stay.
                                    if (DateTime.Compare(tmpCheck1.AddDays(j), dtSubmit) > 0) break;
                                    blnCheck = false;
                                    blnHave2 = false;
                                    // Each missing day adds a flaw naming the operation and the
                                    // day number.
                                    flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.病程记录, tmpCheck1.AddDays(j - 1), tmpCheck1.AddDays(j), allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的手术（" + ssmc + "）" + "缺术后第" + j.ToString() + "天病程记录", inHospitalId, checkE);
                                    //验证未通过
                                    if (flaw != null)
                                    {
                                        iTmp++;
                                        flaws.Add(flaw);
                                    }
                                }
                            }
                        }

                        //扣分处理
                        if (checkE.Code != "" && iTmp > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            // One deduction is counted per missing post-operative day.
                            eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }

                //0338 术后三天内上级医师查看病人的记录
                checkE = GetEvaluateByCodeInList(evaluateItems, "0338");
                if (checkE != null)
                {
                    if (dtOpe.Rows.Count > 0)
                    {
                        iTmp = 0;
                        tmpCheck1 = dtNow;
                        for (int i = dtOpe.Rows.Count - 1; i >= 0; i--)
                        {
                            ssmc = Convert.ToString(dtOpe.Rows[i]["ssmc00"]);
                            ssdjmc = Convert.ToString(dtOpe.Rows[i]["ssdjmc"]);
                            jzbz = Convert.ToString(dtOpe.Rows[i]["jzbz00"]);
                            ssqsrq = Convert.ToString(dtOpe.Rows[i]["ssqsrq"]);
                            ssqssj = Convert.ToString(dtOpe.Rows[i]["ssqssj"]);
                            dtTmp1 = CommonHandler.GetDateTime(ssqsrq, ssqssj);
                            if (DateTime.Compare(tmpCheck1.AddDays(-1), dtTmp1) > 0)
                            {
                                tmpCheck2 = tmpCheck1;
                                tmpCheck1 = dtTmp1;

                                // The 3-day senior review is judged only when the full 3 days
                                // after the operation lie within the stay.
                                if (DateTime.Compare(tmpCheck1.AddDays(3), dtSubmit) <= 0)
                                {
                                    // For example, an operation on the 10th at 14:00 is judged
                                    // only once dtSubmit reaches the 13th at 14:00.
                                    blnCheck = false;
                                    blnHave2 = false;
                                    // Any senior ward-round writ in the 3 days from the operation
                                    // start satisfies 0338.
                                    flaw = CheckIfFinishWrit(blnInHospital, blnCheckConfirm, allWrits, Medical.Entity.Resident.MedicalRecordItemCode.上级医师查房记录, tmpCheck1, tmpCheck1.AddDays(3), allDept, tmpCheck1.ToString("yyyy年MM月dd日") + "的手术（" + ssmc + "）" + "缺术后3天内上级医师查看病人的记录", inHospitalId, checkE);
                                    //验证未通过
                                    if (flaw != null)
                                    {
                                        iTmp++;
                                        flaws.Add(flaw);
                                    }
                                }
                            }
                        }

                        //扣分处理
                        if (checkE.Code != "" && iTmp > 0)
                        {
                            EvaluateItemV2Entity eeTmp = checkE.Clone();
                            evaluateResults.Add(eeTmp);
                        }
                    }
                }

                #endregion

                #region 出院记录

                //出院（死亡）记录未完成 0339
                checkE = GetEvaluateByCodeInList(evaluateItems, "0339");
                if (checkE != null)
                {
                    // Discharge documents are judged for discharged patients, or for in-hospital
                    // ones when all records are requested.
                    if (blnInHospital == false || blnCheckAll == true)
                    {
                        // checkWrit is cleared so a writ left by the surgery checks cannot be
                        // taken for a discharge record.
                        checkWrit = null;
                        blnCheck = false;
                        blnHave2 = false;

                        // The search runs in allWrits order and considers both discharge and death
                        // records.
                        foreach (Medical.Entity.Resident.MedicalRecordWritEntity writ in allWrits)
                        {
                            // The first discharge or death record wins. It stays in checkWrit, and
                            // 0401 to 0404 rely on it, so this block must run before them.
                            if (writ.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.出院记录 || writ.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.死亡记录)
                            {
                                // checkWrit keeps this writ after the loop ends.
                                checkWrit = writ;
                                dtSubmit1 = CommonHandler.GetDateTime(checkWrit.SubmitDate, checkWrit.SubmitTime);
                                // blnHave2 records that a writ was found, separately from whether
                                // it counts as completed.
                                blnHave2 = true;
                                // With the create-time parameter, existence is enough. Otherwise
                                // an unsubmitted record (MaxValue or 2099-12-31) is still counted
                                // as not completed.
                                if (blnCheckConfirm) blnCheck = true;
                                else
                                {
                                    if (dtSubmit1 == DateTime.MaxValue || dtSubmit1.ToString("yyyyMMdd") == "20991231") blnCheck = false;
                                    else blnCheck = true;
                                }
                                break;
                            }
                        }
                        if (!blnCheck)
                        {
                            // The empty content gets a suffix below that tells a
                            // found-but-unsubmitted record from one never created.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                            // A found but unsubmitted record is reported as "created but not
                            // submitted"; no record at all as "not created".
                            if (blnHave2)
                            {
                                flaw.WritId = checkWrit.WritId;
                                flaw.Tip = GetFlawTip(checkWrit.WritName, DateTime.MaxValue, dtCreate1, dtSubmit1, blnCheckConfirm);

                                flaw.Content += desc3;
                            }
                            else flaw.Content += desc2;

                            // The responsible group is taken at dtSubmit, and the window is the 7
                            // days after it.
                            GetDutyDoctorGroupInFlaw(allDept, dtSubmit, flaw);
                            flaw.StartDate = dtSubmit.ToString("yyyyMMdd");
                            flaw.StartTime = dtSubmit.ToString("HH:mm:ss");
                            flaw.EndDate = dtSubmit.AddDays(7).ToString("yyyyMMdd");
                            flaw.EndTime = dtSubmit.AddDays(7).ToString("HH:mm:ss");
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }

                //出院后24小时内完成出院（死亡）记录 0401
                checkE = GetEvaluateByCodeInList(evaluateItems, "0401");
                if (checkE != null)
                {
                    // 0401 reuses the writ picked by 0339. When 0339 is not configured, checkWrit
                    // still holds the last writ from an earlier section, and the item-code test
                    // below filters it out.
                    if ((blnInHospital == false || blnCheckAll == true) && checkWrit != null)
                    {
                        if (checkWrit.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.出院记录 || checkWrit.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.死亡记录)
                        {
                            // The create and submit times are parsed afresh for the picked writ.
                            dtCreate1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);
                            dtSubmit1 = CommonHandler.GetDateTime(checkWrit.SubmitDate, checkWrit.SubmitTime);
                            if (blnCheckConfirm) dtTmp2 = dtCreate1;
                            else dtTmp2 = dtSubmit1;
                            blnCheck = false;
                            // Completion must fall at or after discharge and strictly before
                            // discharge plus 24 hours. A record finished before the discharge time
                            // also fails.
                            if (DateTime.Compare(dtTmp2, dtSubmit) >= 0 && DateTime.Compare(dtTmp2, dtSubmit.AddHours(24)) < 0) { blnCheck = true; }
                            if (!blnCheck)
                            {
                                // For example, discharge on the 10th at 14:00 fails a record
                                // submitted on the 11th at 15:00 and passes one submitted on the
                                // 11th at 13:00.
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "未在出院[" + dtSubmit.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后24小时内完成出院（死亡）记录书写");
                                flaw.StartDate = dtSubmit.ToString("yyyyMMdd");
                                flaw.StartTime = dtSubmit.ToString("HH:mm:ss");
                                flaw.EndDate = dtSubmit.AddHours(24).ToString("yyyyMMdd");
                                flaw.EndTime = dtSubmit.AddHours(24).ToString("HH:mm:ss");
                                flaw.WritId = checkWrit.WritId;
                                flaw.Tip = GetFlawTip(checkWrit.WritName, DateTime.MaxValue, dtCreate1, dtSubmit1, blnCheckConfirm);
                                if (dtSubmit1 == DateTime.MaxValue || dtSubmit1.ToString("yyyyMMdd") == "20991231") flaw.Content += desc3;
                                else flaw.Content += desc4;
                                GetDutyDoctorGroupInFlaw(allDept, dtSubmit, flaw);
                                flaws.Add(flaw);
                                if (checkE.Code != "")
                                {
                                    EvaluateItemV2Entity eeTmp = checkE.Clone();
                                    evaluateResults.Add(eeTmp);
                                }
                            }
                        }
                    }
                }

                //死亡后6小时内完成死亡记录 0402
                checkE = GetEvaluateByCodeInList(evaluateItems, "0402");
                if (checkE != null)
                {
                    // 0402 applies only when the picked writ is a death record, not a discharge
                    // record.
                    if (blnIsDead == true && checkWrit != null && checkWrit.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.死亡记录)
                    {
                        dtCreate1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);
                        dtSubmit1 = CommonHandler.GetDateTime(checkWrit.SubmitDate, checkWrit.SubmitTime);
                        if (blnCheckConfirm) dtTmp2 = dtCreate1;
                        else dtTmp2 = dtSubmit1;
                        blnCheck = false;
                        // The window opens at the discharge time and closes 6 hours after the
                        // death time.
                        if (DateTime.Compare(dtTmp2, dtSubmit) >= 0 && DateTime.Compare(dtTmp2, dtDeadTime.AddHours(6)) < 0) { blnCheck = true; }
                        if (!blnCheck)
                        {
                            // For example, a death at 03:00 with discharge at 05:00 passes a
                            // record finished at 08:00 and fails one finished at 09:30.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "死亡记录未在死亡[" + dtDeadTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后6小时内完成");
                            flaw.StartDate = dtDeadTime.ToString("yyyyMMdd");
                            flaw.StartTime = dtDeadTime.ToString("HH:mm:ss");
                            flaw.EndDate = dtDeadTime.AddHours(6).ToString("yyyyMMdd");
                            flaw.EndTime = dtDeadTime.AddHours(6).ToString("HH:mm:ss");
                            flaw.WritId = checkWrit.WritId;
                            flaw.Tip = GetFlawTip(checkWrit.WritName, DateTime.MaxValue, dtCreate1, dtSubmit1, blnCheckConfirm);
                            if (dtSubmit1 == DateTime.MaxValue || dtSubmit1.ToString("yyyyMMdd") == "20991231") flaw.Content += desc3;
                            else flaw.Content += desc4;
                            // The responsible group is taken at the discharge time here, not at
                            // the death time.
                            GetDutyDoctorGroupInFlaw(allDept, dtSubmit, flaw);
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }

                //出院记录书写内容 0403
                checkE = GetEvaluateByCodeInList(evaluateItems, "0403");
                if (checkE != null)
                {
                    // Only a discharge record, not a death record, is checked for these nine
                    // headings.
                    if ((blnInHospital == false || blnCheckAll == true) && checkWrit != null)
                    {
                        if (checkWrit.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.出院记录)
                        {
                            // The discharge record is parsed here; until now xmldoc still pointed
                            // at an earlier writ.
                            xmldoc = new XmlDocument();
                            xmldoc.XmlResolver = null;
                            sra = new System.IO.StringReader(checkWrit.XMLNR0);
                            xmldoc.Load(sra);

                            // iTmp counts missing headings, each of which LackSection also raises
                            // as its own flaw.
                            iTmp = 0;

                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'入院日期')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'入院日期')]");
                            // The flags true, false let each missing heading raise its own flaw
                            // through LackSection. Scoring is added once below.
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺入院日期", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[入院日期]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'出院日期')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'出院日期')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺出院日期", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[出院日期]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'入院情况')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'入院情况')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺入院情况", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[入院情况]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'入院诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺入院诊断", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[入院诊断]的数据组和数据元"))
                            {
                                iTmp++;
                            }

                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'诊疗经过')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'诊疗经过')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺诊疗经过", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[诊疗经过]的数据组和数据元"))
                            {
                                iTmp++;
                            }

                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'出院诊断')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'出院诊断')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺出院诊断", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[出院诊断]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'出院情况')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'出院情况')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺出院情况", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[出院情况]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'出院医嘱')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'出院医嘱')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺出院医嘱", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[出院医嘱]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            lquery = new List<string>(2);
                            lquery.Add("//Section[contains(@Reserve2,'医师签名')]");
                            lquery.Add("//NewCtrl[contains(@Reserve2,'医师签名')]");
                            if (LackSection(inHospitalId, checkWrit.WritId, checkE, "出院记录缺医师签名", xmldoc, lquery, flaws, evaluateResults, allDept, dtSubmit, dtSubmit.AddHours(24), true, false, "出院记录缺名称包含[医师签名]的数据组和数据元"))
                            {
                                iTmp++;
                            }
                            if (checkE.Code != "" && iTmp > 0)
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                // The deduction scales with the number of missing headings, up to
                                // 9.
                                eeTmp.ItemScore = eeTmp.ItemScore * iTmp;
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }

                //死亡记录无副主任以上医师签名 0404
                checkE = GetEvaluateByCodeInList(evaluateItems, "0404");
                if (checkE != null)
                {
                    if (blnIsDead == true && checkWrit != null && checkWrit.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.死亡记录)
                    {
                        blnCheck = false;
                        // The record fails only when the writer and both auditors are all below
                        // level 3. One signature of level 3 or more is enough.
                        if (checkWrit.WriteDoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR && checkWrit.Auditing2DoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR && checkWrit.Auditing3DoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR)
                        {
                            blnCheck = true;
                        }
                        if (blnCheck)
                        {
                            // The flaw's end is stamped with the death record's create time.
                            dtTmp1 = CommonHandler.GetDateTime(checkWrit.CreateDate, checkWrit.CreateTime);
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "");
                            flaw.EndDate = dtTmp1.ToString("yyyyMMdd");
                            flaw.EndTime = dtTmp1.ToString("HH:mm:ss");
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }

                //医嘱、死亡记录及首页死亡时间一致 0405
                checkE = GetEvaluateByCodeInList(evaluateItems, "0405");
                if (checkE != null)
                {
                    // 0405 applies to dead patients who have been discharged, or to all dead
                    // patients when blnCheckAll is set.
                    if ((blnInHospital == false || blnCheckAll == true) && blnIsDead)
                    {
                        // The first death record is searched again here, so this check no longer
                        // depends on which record 0339 picked.
                        for (int i = 0; i < allWrits.Count; i++)
                        {
                            // Without a death record, checkWrit keeps the writ left by earlier
                            // sections. The item-code test below then rejects it and sets the
                            // missing-date tip.
                            if (allWrits[i].ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.死亡记录)
                            {
                                checkWrit = allWrits[i];
                                break;
                            }
                        }

                        // tip stays empty when the death record's date was found.
                        tip = "";
                        // MaxValue marks a date that could not be found. Its date part differs
                        // from any real death date, so a missing source raises 0405.
                        tmpCheck1 = DateTime.MaxValue;
                        tmpCheck2 = DateTime.MaxValue;

                        //医嘱死亡时间
                        if (dtAdvice.Rows.Count > 0)
                        {
                            // The first advice row whose name contains "死亡" gives the death time,
                            // taken from its start date and time rather than its stop time.
                            for (int i = 0; i < dtAdvice.Rows.Count; i++)
                            {
                                // QYRQ00 and QYSJ00 are the start columns of the order row.
                                varFlowName = Convert.ToString(dtAdvice.Rows[i]["ZLXMJC"]);
                                checkTime = Convert.ToString(dtAdvice.Rows[i]["QYRQ00"]);
                                varStr = Convert.ToString(dtAdvice.Rows[i]["QYSJ00"]);
                                if (varFlowName.Contains("死亡"))
                                {
                                    tmpCheck1 = CommonHandler.GetDateTime(checkTime, varStr);
                                    break;
                                }
                            }
                        }
                        //死亡记录死亡时间
                        if (checkWrit != null && checkWrit.ItemCode == Medical.Entity.Resident.MedicalRecordItemCode.死亡记录)
                        {
                            // The death record's XML is parsed here to read its own death date.
                            xmldoc = new XmlDocument();
                            xmldoc.XmlResolver = null;
                            sra = new System.IO.StringReader(checkWrit.XMLNR0);
                            xmldoc.Load(sra);
                            // Only a control whose Reserve2 is exactly "死亡日期" is read. If parsing
                            // fails, TryParse leaves MinValue, which will not match the other
                            // dates.
                            nodeObj = xmldoc.SelectSingleNode("//NewCtrl[@Reserve2='死亡日期']");
                            if (nodeObj != null && nodeObj.InnerText != "")
                            {
                                // Only the first child node's text is parsed, and
                                // DateTime.TryParse uses the current culture's date rules.
                                DateTime.TryParse(nodeObj.ChildNodes[0].InnerText, out tmpCheck2);
                            }
                            else
                            {
                                // The tip says which source could not be read. It is saved only if
                                // the dates differ.
                                tip = "死亡记录的死亡日期不存在或数据元名称设置错误！";
                            }

                        }
                        else
                        {
                            tip = "缺死亡记录的死亡日期！";
                        }

                        //首页、医嘱、死亡记录的死亡日期不一致
                        if (dtDeadTime.Date != tmpCheck1.Date || tmpCheck2.Date != tmpCheck1.Date)
                        {
                            // For example, a front page and an order both dated the 5th with a
                            // death record dated the 6th raise 0405. All three on the 5th pass,
                            // whatever their times.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, checkE, "该病人的医嘱、死亡记录及首页死亡时间不一致");
                            // A WritId of 0 marks this flaw as belonging to no single document.
                            flaw.WritId = 0;
                            flaw.Tip = tip;
                            GetDutyDoctorGroupInFlaw(allDept, dtSubmit, flaw);
                            flaw.EndDate = dtDeadTime.ToString("yyyyMMdd");
                            flaw.EndTime = dtDeadTime.ToString("HH:mm:ss");
                            flaws.Add(flaw);
                            if (checkE.Code != "")
                            {
                                EvaluateItemV2Entity eeTmp = checkE.Clone();
                                evaluateResults.Add(eeTmp);
                            }
                        }
                    }
                }
                #endregion

                //更新系统打分
                if (blnEvaluate == true)
                {
                    // Every item of type 1 or 2 is first reset to a zero deduction. Then each
                    // queued result writes its own score, so items that passed this run lose any
                    // deduction left from an earlier run.
                    foreach (EvaluateItemV2Entity ee in evaluateItems)
                    {
                        // ItemType is tested with Contains, so any type text holding "1" or "2"
                        // qualifies. UpdateMinusScore is called with a score of 0 for each such
                        // item.
                        if (ee.ItemType.Contains("1") || ee.ItemType.Contains("2"))
                            UpdateMinusScore(inHospitalId, ee.Code, "", 0, inpDeptId, ee.EvaluateReason, ee.SFDXFJ);
                    }
                    // Only results from this run are written, after the resets above.
                    foreach (EvaluateItemV2Entity ee in evaluateResults)
                    {
                        // Results are written in the order they were queued. An item queued more
                        // than once, such as 0326 or 0334, is written once per result.
                        UpdateMinusScore(inHospitalId, ee.Code, "", ee.ItemScore, inpDeptId, ee.EvaluateReason, ee.SFDXFJ);
                    }
                }

                if (blnFlaw == true)
                {
                    // 保存缺陷
                    foreach (Medical.Entity.Resident.MedicalRecordFlawEntity flawItem in flaws)
                    {
                        // Flaws without a responsible department fall back to the patient's
                        // current department and doctor group.
                        if (flawItem.DutyDeptId == 0)
                        {
                            // The fallback uses the patient's current department and group, not
                            // the ones in charge at the flaw's time.
                            flawItem.DutyDeptId = inpatien.CurrentDeptId;
                            flawItem.DutyDeptName = inpatien.CurrentDeptName;
                            flawItem.DutyDoctorGroupId = inpatien.DoctorGroupId;
                            flawItem.DutyDoctorGroupName = inpatien.DoctorGroupName;
                        }
                        // Content is cut to 150 characters before saving.
                        if (flawItem.Content.Length > 150)
                            flawItem.Content = flawItem.Content.Substring(0, 150);
                    }
                    // Earlier automatic flaws of type "2" for this stay are removed first, so each
                    // run replaces the previous set instead of adding to it.
                    flawHandler.RemoveFlawByInhospitalId(inHospitalId, "2");
                    // The whole list is saved in one call after each content has been trimmed.
                    flawHandler.AddFlawList(flaws);
                }

                // The same list is returned whether or not it was saved.
                return flaws;
            }
            catch (Exception ex)
            {
                // The error is logged here and then rethrown, so the caller still sees it and
                // nothing from a partial run is saved.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


    }
}
