/*
 * Implements quality-control checks over one inpatient's medical record. It builds illness-state
 * periods from order rows and decides whether a required writ was created and submitted inside a
 * time window. It also detects missing sections through XPath queries, checks how long after
 * admission a writ was submitted, and counts frequency windows that have no submission. Flaw
 * entities are built by GetFlawEntityFromEvaluate. The caller then gives each one a time window
 * and tip text, and GetDutyDoctorGroupInFlaw fills in the duty department and doctor group from
 * the patient's flow records. GetIllnessStateList and IsSave query Oracle directly by
 * hospitalization id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    public partial class MedicalRecordEvaluateHandler
    {        
       
        /// <summary>
        /// Returns the patient's illness-state periods in start order. Rows are classified as state
        /// "1" or "2", and the stretches between inDate and outDate that no classified row covers
        /// become state "3". Example: inDate Jan 1, outDate Jan 20, and one state "1" row from Jan
        /// 5 to Jan 8 give [Jan 1–Jan 4 "3"], [Jan 5–Jan 8 "1"], [Jan 9–Jan 20 "3"].
        /// </summary>
        private List<IllnessStateEntity> GetIllnessStateList(int inHospitalId, DateTime inDate, DateTime outDate)
        {
            List<IllnessStateEntity> retList = new List<IllnessStateEntity>();

            DataSet retDataSet = null;
            DateTime dtStart = DateTime.MaxValue;
            DateTime dtEnd = DateTime.MaxValue;

            // Read once, so every order without a stop date ends at the same moment.
            DateTime now = SystemUtil.Now;

            IllnessStateEntity newIllnessState = null;

            string itemName = "";

            // Rows with YZZT00 '4' are excluded. Sorting by QYRQ00 puts the classified entries in
            // start order, which the backward gap walk and the skipped sort below rely on.
            string strSql = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00 from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4' order by QYRQ00,TZRQ00";
            retDataSet = OracleDataAccess.ExecuteDataSet(strSql);

            QualityControlHandler qcHandler = new QualityControlHandler();
            String itemNameList1 = "";
            String itemNameList2 = "";
            List<ZS_ZKYZ00Entity> listDWJZ = (List<ZS_ZKYZ00Entity>)qcHandler.GetZS_ZKXGYZList("5");
            List<ZS_ZKYZ00Entity> listBZJZ = (List<ZS_ZKYZ00Entity>)qcHandler.GetZS_ZKXGYZList("6");
            // Joins the configured names with a trailing separator. Names A and B give "A;B;", and
            // an empty list gives "".
            for (int i = 0; i < listDWJZ.Count; i++)
            {
                itemNameList1 += listDWJZ[i].MC0000 + ";";
            }
            for (int i = 0; i < listBZJZ.Count; i++)
            {
                itemNameList2 += listBZJZ[i].MC0000 + ";";
            }
            int rowIndex = 0;
            while (rowIndex<retDataSet.Tables[0].Rows.Count)
            {
                try
                {
                    DataRow dr = retDataSet.Tables[0].Rows[rowIndex];
                    itemName = Convert.ToString(dr["ZLXMJC"]);
                    string strStartDate = Convert.ToString(dr["QYRQ00"]);
                    string strStartTime = Convert.ToString(dr["QYSJ00"]);
                    string strEndDate;
                    // A null stop date becomes "", and dtEnd then falls back to now, so an order
                    // that is still running lasts until the current time.
                    if (dr["TZRQ00"] == DBNull.Value)
                        strEndDate = "";
                    else
                        strEndDate = Convert.ToString(dr["TZRQ00"]);

                    string strEndTime;
                    if (dr["TZSJ00"] == DBNull.Value)
                        strEndTime = "";
                    else
                        strEndTime = Convert.ToString(dr["TZSJ00"]);

                    dtStart = CommonHandler.GetDateTime(strStartDate, strStartTime);
                    if (strEndDate != "")
                        dtEnd = CommonHandler.GetDateTime(strEndDate, strEndTime);
                    else
                        dtEnd = now;
                }
                catch(Exception)
                {
                    // A row whose dates cannot be read shows its index in a message box and is
                    // skipped without adding a state.
                    MessageBox.Show(rowIndex.ToString());
                    rowIndex++;
                    continue;
                }
                // With no configured type "5" items, a name holding the literal critical-notice
                // text is used instead; otherwise the item name must appear in the joined list.
                // That test matches only a whole entry between separators.
                if ((listDWJZ.Count == 0 && itemName.Contains("病危通知")) || (";" + itemNameList1).Contains(";" + itemName + ";"))
                {
                    newIllnessState = new IllnessStateEntity();
                    newIllnessState.IllnessState = "1";
                    newIllnessState.DtStartDate = dtStart;
                    newIllnessState.DtEndDate = dtEnd;
                    retList.Add(newIllnessState);
                }
                else if ((listBZJZ.Count == 0 && itemName.Contains("病重通知")||(";" + itemNameList2).Contains(";" + itemName + ";")))
                {
                    newIllnessState = new IllnessStateEntity();
                    newIllnessState.IllnessState = "2";
                    newIllnessState.DtStartDate = dtStart;
                    newIllnessState.DtEndDate = dtEnd;
                    retList.Add(newIllnessState);
                }

                rowIndex++;
            }

            // With no classified rows, one state "3" covers the whole stay from inDate to outDate.
            if (retList.Count == 0)
            {
                newIllnessState = new IllnessStateEntity();
                newIllnessState.IllnessState = "3";
                newIllnessState.DtStartDate = inDate;
                newIllnessState.DtEndDate = outDate;
                retList.Add(newIllnessState);
            }
            else
            {
                // Takes a snapshot because retList grows inside the loop. The array holds only the
                // classified entries, so added gaps are never walked again.
                IllnessStateEntity[] illnessStateArray = new IllnessStateEntity[retList.Count];
                retList.CopyTo(illnessStateArray);

                // dtStart now acts as the right-hand boundary of the next uncovered gap. It begins
                // at outDate and moves left past each entry as the walk goes backwards.
                dtStart = outDate;
                dtEnd = outDate;
                bool hasAdd = false;
                for (int i = illnessStateArray.Length - 1; i >= 0; i--)
                {
                    // The comparison is strict, so an entry that ends exactly at the boundary
                    // leaves no gap. A gap keeps the time of day of the entry's end, moved one day
                    // later.
                    if (DateTime.Compare(illnessStateArray[i].DtEndDate, dtStart) < 0)
                    {
                        hasAdd = true;
                        newIllnessState = new IllnessStateEntity();
                        newIllnessState.IllnessState = "3";
                        newIllnessState.DtStartDate = illnessStateArray[i].DtEndDate.AddDays(1);
                        newIllnessState.DtEndDate = dtStart;
                        retList.Add(newIllnessState);
                    }

                    // The boundary becomes one day before this entry's start. With overlapping
                    // entries, an earlier entry ending after this point adds no gap.
                    dtStart = illnessStateArray[i].DtStartDate.AddDays(-1);
                }

                // Adds the leading gap between admission and the first entry when admission falls
                // before the final boundary.
                if (DateTime.Compare(inDate, dtStart) < 0)
                {
                    hasAdd = true;
                    newIllnessState = new IllnessStateEntity();
                    newIllnessState.IllnessState = "3";
                    newIllnessState.DtStartDate = inDate;
                    newIllnessState.DtEndDate = dtStart;
                    retList.Add(newIllnessState);
                }

                // Sorting is needed only when gaps were appended, because the classified entries
                // already arrive in start order from the query. The nested exchange loop orders
                // the list ascending by DtStartDate.
                if (hasAdd)
                {
                    //对数据进行排序
                    for (int i = 0; i < retList.Count - 1; i++)
                    {
                        for (int j = i + 1; j < retList.Count; j++)
                        {
                            if (DateTime.Compare(retList[i].DtStartDate, retList[j].DtStartDate) > 0)
                            {
                                object tmp = retList[i];
                                retList[i] = retList[j];
                                retList[j] = (IllnessStateEntity)tmp;
                            }
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Linear search that returns the first element whose QcItemCode equals code, or null when
        /// none matches or the list is empty.
        /// </summary>
        private EvaluateItemEntity GetEvaluateByCodeInList(List<EvaluateItemEntity> eleList, string code)
        {
            EvaluateItemEntity evaluate = null;
            foreach (EvaluateItemEntity element in eleList)
            {
                if (element.QcItemCode == code)
                {
                    evaluate = element;
                    break;
                }
            }

            return evaluate;
        }

        /// <summary>
        /// Builds a flaw of Type "2" with WritId 0, copying the score and codes from the evaluate
        /// item. Callers set the dates, tip, duty fields and any real writ id afterwards.
        /// </summary>
        private MedicalRecordFlawEntity GetFlawEntityFromEvaluate(int inHospitalId, EvaluateItemEntity evaluate, string content)
        {

            MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
            flaw.InHospitalId = inHospitalId;
            flaw.WritId = 0;
            // A null or empty content falls back to the evaluate item's QcItemName.
            if (content == null ||content=="")
                flaw.Content = evaluate.QcItemName;
            else
                flaw.Content = content;
            flaw.Type = "2";
            flaw.ItemCode = evaluate.QcItemCode;
            flaw.ItemType = evaluate.ItemType;
            flaw.Minus = evaluate.ItemScore;
            flaw.MinusStandard = evaluate.MinusStandard;
            flaw.EvaluateItemCode =evaluate.Code;
            flaw.EvaluateItemName = evaluate.ItemName;
            return flaw;
        }

        /// <summary>
        /// Fills the flaw's duty department and doctor group from the first flow record whose stay
        /// contains startDateTime. If no record matches, those fields are left unchanged.
        /// </summary>
        private void GetDutyDoctorGroupInFlaw(List<MedicalRecordFlowEntity> flowList, DateTime startDateTime, MedicalRecordFlawEntity flaw)
        {

            for (int i = 0; i < flowList.Count; i++)
            {
                DateTime inDateTime = CommonHandler.GetDateTime(flowList[i].InDate, flowList[i].InTime);
                DateTime outDateTime = CommonHandler.GetDateTime(flowList[i].OutDate, flowList[i].OutTime);
                // Both ends are inclusive, so a time equal to one record's out time and the next
                // record's in time goes to the earlier record.
                if (DateTime.Compare(startDateTime, inDateTime) >= 0
                    && DateTime.Compare(startDateTime, outDateTime) <= 0)
                {
                    flaw.DutyDeptId = flowList[i].InDeptId;
                    flaw.DutyDeptName = flowList[i].InDeptName;
                    flaw.DutyDoctorGroupId = flowList[i].InDoctorGroupId;
                    flaw.DutyDoctorGroupName = flowList[i].InDoctorGroupName;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns a flaw when the writ for writItemCode was not completed in [dtStart, dtEnd). It
        /// returns null when evaluateItem is null, when an in-hospital deadline is still more than
        /// five minutes away, or when the writ is finished. The first pass matches writs by
        /// creation time. The second pass matches by the display date stored in the writ XML.
        /// </summary>
        private MedicalRecordFlawEntity CheckIfFinishWrit(bool blnInHospital, bool blnSaveToSubmit,
                                                         List<MedicalRecordWritEntity> writList,
                                                         string writItemCode, DateTime dtStart, DateTime dtEnd,
                                                         List<MedicalRecordFlowEntity> flowList, string flawContent,
                                                         int inHospitalId, EvaluateItemEntity evaluateItem)
        {

            if (evaluateItem == null)
                return null;
            bool blnExists = false;
            bool blnFinish = false;
            bool blnFind = false;
            MedicalRecordWritEntity writ = null;
            DateTime dtSubmit = DateTime.MaxValue;
            DateTime dtCreate = DateTime.MaxValue;
            DateTime dtSort = DateTime.MaxValue;
            DateTime dtShow = DateTime.MaxValue;
            string strNot = "（未创建）";
            string strDoing = "（已创建未提交）";
            string strSubmitNot = "（未按时提交）";
            string strCreateNot = "（未按时创建）";
            MedicalRecordFlawEntity flaw = null;

            string writItemSubCode = "";

            // A code such as "X&&Y" is split into writItemCode "X" and writItemSubCode "Y".
            // Without "&&" the sub code stays "".
            if (writItemCode.Contains("&&"))
            {
                writItemSubCode = writItemCode.Substring(writItemCode.IndexOf("&&") + 2);
                writItemCode = writItemCode.Substring(0, writItemCode.IndexOf("&&"));
            }

           
            if (blnInHospital)
            {
                // For a patient still in hospital whose deadline dtEnd is later than now plus five
                // minutes, the check is not due yet and null is returned.
                if (DateTime.Compare(DateTime.Now.AddMinutes(5), dtEnd) < 0)
                    return flaw;
            }

            #region 通过创建时间验证
            for (int i = 0; i < writList.Count; i++)
            {
                writ = writList[i];

                bool blnOk = false;
                // Any writ whose ItemCode starts with MedicalRecordItemCode.病程记录 counts for that
                // code. Every other code needs an exact match.
                if (writItemCode == MedicalRecordItemCode.病程记录 && writ.ItemCode.StartsWith(writItemCode))
                    blnOk = true;
                else if (writItemCode != MedicalRecordItemCode.病程记录 && writ.ItemCode == writItemCode)
                {//判断文书子类
                    // A sub code is compared only for MedicalRecordItemCode.上级医师查房记录, against the
                    // text of the NewCtrl whose Reserve2 is 医师类别. A writ of any other code never
                    // matches when a sub code is given.
                    if (writItemSubCode == "")
                    {
                        blnOk = true;
                    }
                    else
                    {
                        XmlDocument xmlDocWrit = new XmlDocument();
                        xmlDocWrit.XmlResolver = null;
                        StringReader textDocWrit = new StringReader(writ.XMLNR0);
                        xmlDocWrit.Load(textDocWrit);
                        
                        if (writItemCode == MedicalRecordItemCode.上级医师查房记录)
                        {
                            //判断医师类别
                            XmlNode yslbNode = xmlDocWrit.SelectSingleNode("//NewCtrl[@Reserve2='医师类别']");
                            if (yslbNode != null
                                && yslbNode.InnerText == writItemSubCode)
                            {
                                blnOk = true;
                            }


                        }
                    }                    
                }

                if (blnOk)
                {
                    dtCreate = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                    dtSubmit = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);

                    dtSort = dtCreate;
                    // The window is half-open. A creation time equal to dtStart counts, and one
                    // equal to dtEnd does not.
                    if (DateTime.Compare(dtSort, dtStart) >= 0 && DateTime.Compare(dtSort, dtEnd) < 0)
                    {
                        blnExists = true;
                        // When blnSaveToSubmit is set, creation inside the window is enough.
                        // Otherwise the submit time must also fall inside the window.
                        if (blnSaveToSubmit)
                        {
                            blnFinish = true;
                        }
                        else
                        {
                            dtSort = dtSubmit;
                            if (DateTime.Compare(dtSort, dtStart) >= 0 && DateTime.Compare(dtSort, dtEnd) < 0)
                            {
                                blnFinish = true;
                            }
                        }
                        // Stops at the first matching writ created in the window even if it is
                        // unfinished, so writ points to that writ afterwards.
                        break;
                    }
                }
            }
            #endregion

            #region 通过显示撰写时间验证
            // Runs only when no matching writ was created in the window. It looks instead for a
            // writ whose displayed date, taken from the 排序日期 control, falls inside the window.
            if (!blnExists)
            {
                string strXml = "//NewCtrl[@Reserve2='排序日期']";
                IFormatProvider culture = new System.Globalization.CultureInfo("zh-CN", true);
                for (int i = 0; i < writList.Count; i++)
                {
                    writ = writList[i];

                    bool blnOk = false;
                    if (writItemCode == MedicalRecordItemCode.病程记录 && writ.ItemCode.StartsWith(writItemCode))
                        blnOk = true;
                    else if (writItemCode != MedicalRecordItemCode.病程记录 && writ.ItemCode == writItemCode)
                    {//判断文书子类
                        if (writItemSubCode == "")
                        {
                            blnOk = true;
                        }
                        else
                        {
                            XmlDocument xmlDocWrit = new XmlDocument();
                            xmlDocWrit.XmlResolver = null;
                            StringReader textDocWrit = new StringReader(writ.XMLNR0);
                            xmlDocWrit.Load(textDocWrit);

                            if (writItemCode == MedicalRecordItemCode.上级医师查房记录)
                            {
                                //判断医师类别
                                XmlNode yslbNode = xmlDocWrit.SelectSingleNode("//NewCtrl[@Reserve2='医师类别']");
                                if (yslbNode != null
                                    && yslbNode.InnerText == writItemSubCode)
                                {
                                    blnOk = true;
                                }


                            }
                        }                        
                    }

                    if (blnOk)
                    {
                        #region 其他情形
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        StringReader reader = new StringReader(writ.XMLNR0);
                        doc.Load(reader);
                        XmlNode xn = doc.SelectSingleNode(strXml);
                        if (xn != null)
                        {
                            if (xn.InnerText != "")
                            {
                                // The date text comes from the control's first child node.
                                string strShowDate = xn.ChildNodes[0].InnerText;
                                // Tries a minute-precision format first, then an hour-only one. If
                                // both fail, dtShow is DateTime.MinValue, which lies before any
                                // dtStart, so the writ does not match.
                                if (!DateTime.TryParseExact(strShowDate, "yyyy年M月d日H时m分", culture,
                                            System.Globalization.DateTimeStyles.None, out dtShow))
                                    DateTime.TryParseExact(strShowDate, "yyyy年M月d日H时", culture,
                                             System.Globalization.DateTimeStyles.None, out dtShow);
                                dtSort = dtShow;
                                if (DateTime.Compare(dtSort, dtStart) >= 0 && DateTime.Compare(dtSort, dtEnd) < 0)
                                {
                                    dtCreate = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                                    dtSubmit = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                                    // A match sets blnFind and records the writ's real create and
                                    // submit times. blnFinish stays false, so a flaw is still
                                    // produced.
                                    blnFind = true;
                                    break;
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            #endregion

            // A flaw is built whenever no writ finished in the window. This covers the exists,
            // found-by-display-date and not-found cases.
            if (!blnFinish)
            {
                flaw = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem, flawContent);
                flaw.StartDate = dtStart.ToString("yyyyMMdd");
                flaw.StartTime = dtStart.ToString("HH:mm:ss");
                flaw.EndDate = dtEnd.ToString("yyyyMMdd");
                flaw.EndTime = dtEnd.ToString("HH:mm:ss");

                if (blnExists)
                {
                    flaw.WritId = writ.WritId;
                    // dtShow is still MaxValue here because the second pass did not run, so
                    // GetFlawTip uses its create-and-submit wording.
                    flaw.Tip = GetFlawTip(writ.WritName, dtShow, dtCreate, dtSubmit, blnSaveToSubmit);
                    // A submit time of MaxValue, or one that formats as 20991231, is treated as
                    // not submitted and gets strDoing. Any other submit time gets strSubmitNot.
                    if (dtSubmit == DateTime.MaxValue
                        || dtSubmit.ToString("yyyyMMdd") == "20991231")
                        flaw.Content = flaw.Content + strDoing;
                    else
                        flaw.Content = flaw.Content + strSubmitNot;
                }
                else
                {
                    if (blnFind)
                    {
                        // writ is the one matched by display date, and dtShow holds its parsed
                        // date, so the tip shows the display time alongside the real creation
                        // time.
                        flaw.Tip = GetFlawTip(writ.WritName, dtShow, dtCreate, dtSubmit, blnSaveToSubmit);
                        flaw.Content = flaw.Content + strCreateNot;
                    }
                    else
                        flaw.Content =flaw.Content+ strNot;
                }
                
                //获取责任科室、责任医疗组
                GetDutyDoctorGroupInFlaw(flowList, dtStart, flaw);
                
            }

            return flaw;
        }

        /// <summary>
        /// Returns true when none of queryXmlList matches in xmlDoc, meaning the section is
        /// missing. An empty query list also counts as missing. In that case it can append a flaw
        /// to flawList and a clone of evaluateItem to evaluateList, which the caller passes in as
        /// accumulators.
        /// </summary>
        private bool LackSection(int inHospitalId, int writId,
                                 EvaluateItemEntity evaluateItem, string flawContent, XmlDocument xmlDoc, List<string> queryXmlList,
                                 List<MedicalRecordFlawEntity> flawList, List<EvaluateItemEntity> evaluateList,
                                 List<MedicalRecordFlowEntity> flowList, DateTime startDateTime, DateTime endDateTime,
                                 bool blnLogFlaw, bool blnLogEvaluate, string tip)
        {
            bool blnFind = false;
            //查找病历缺项
            XmlNode xn = null;
            foreach (string strQueryXml in queryXmlList)
            {
                xn = xmlDoc.SelectSingleNode(strQueryXml);
                if (xn != null)
                {
                    blnFind = true;
                    // For items 0215 and 0216 the loop goes on through the remaining queries after
                    // a match. blnFind is already true, so the return value is the same.
                    if (evaluateItem.QcItemCode == "0215")
                    {
                        continue;
                    }
                    else if (evaluateItem.QcItemCode == "0216")
                    {
                        continue;
                    }

                    break;
                }
            }

            if (!blnFind)
            {
                // The flaw carries the given window, tip and writId, with the duty group resolved
                // at startDateTime.
                if (blnLogFlaw)
                {

                    MedicalRecordFlawEntity flaw = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem, flawContent);
                    flaw.StartDate = startDateTime.ToString("yyyyMMdd");
                    flaw.StartTime = startDateTime.ToString("HH:mm:ss");
                    flaw.EndDate = endDateTime.ToString("yyyyMMdd");
                    flaw.EndTime = endDateTime.ToString("HH:mm:ss");
                    flaw.Tip = tip;
                    flaw.WritId = writId;
                    //获取责任科室、责任医疗组
                    GetDutyDoctorGroupInFlaw(flowList, startDateTime, flaw);
                    flawList.Add(flaw);
                }

                if (blnLogEvaluate)
                {
                    // An evaluate item with an empty Code is not added to evaluateList, even when
                    // blnLogEvaluate is set.
                    if (evaluateItem.Code!="")
                    {
                        EvaluateItemEntity newEvaluate = evaluateItem.Clone();

                        evaluateList.Add(newEvaluate);
                    }
                }

            }

            return !blnFind;
        }

        /// <summary>
        /// Builds the tip text for a late writ. With dtSort at MaxValue it reports the creation and
        /// submit times, and adds the late-submit phrase only when blnSaveToSubmit is false.
        /// Otherwise it reports the display time to the minute, the actual creation time and the
        /// submit time, followed by the late-writing phrase.
        /// </summary>
        private string GetFlawTip(string writName, DateTime dtSort, DateTime dtCreate, DateTime dtSubmit, bool blnSaveToSubmit)
        {
            string strTip = "";
            string strdtSort = "";
            
            string strdtSubmit = "";
            // Uses the same not-submitted test as CheckIfFinishWrit: MaxValue or a date that
            // formats as 20991231.
            if (dtSubmit == DateTime.MaxValue
                || dtSubmit.ToString("yyyyMMdd") == "20991231")
                strdtSubmit ="未提交";
            else
                strdtSubmit = dtSubmit.ToString("yyyyMMdd HH:mm:ss");

            if (dtSort == DateTime.MaxValue)
            {                
                strTip = "[" + writName + "]" + "创建时间：" + dtCreate.ToString("yyyyMMdd HH:mm:ss") + "，" + "提交时间：" + strdtSubmit + "。";
                if(!blnSaveToSubmit)
                    strTip  += "未按时提交！";
            }
            else
            {
                strdtSort ="显示撰写时间：" + dtSort.ToString("yyyyMMdd HH:mm") + "，";
                strTip = "存在文书[" + writName + "]" + strdtSort + "实际创建时间：" + dtCreate.ToString("yyyyMMdd HH:mm:ss") + "，" + "提交时间：" + strdtSubmit + "。";                
                strTip  += "未按时撰写！";
            }


            return strTip;
        }

        /// <summary>
        /// Returns false when the first writ for the item was submitted more than hourLimit hours
        /// after admission, or when there is no such writ. Errors are logged and rethrown.
        /// </summary>
        public bool CheckMedicalRecordFinishTime(int inHospitalId, string medicalRecordItemCode, int hourLimit)
        {          
            try
            {
                bool result = true;
                int personCount = 0;
                InpatientHandler ih = new InpatientHandler();
                MedicalRecordWritHandler mrwh = new MedicalRecordWritHandler();
                InpatientEntity infoEnty = ih.GetInpatientBasicInfo(inHospitalId);

                DateTime dtBaseDateTime = CommonHandler.GetDateTime(infoEnty.InDate, infoEnty.InTime);

                DateTime dtEnd = CommonHandler.GetDateTime(infoEnty.OutDate, infoEnty.OutTime);

                List<MedicalRecordWritEntity> dtEntryCNBL = mrwh.GetMedicalRecordWritListByItem(inHospitalId, medicalRecordItemCode);
                if (dtEntryCNBL.Count == 0)
                {
                    // With no writ, personCount is 86400. For hourLimit 24 that exceeds 1440, so
                    // the check fails. It fails for any hourLimit below 1440.
                    personCount = 60 * 60 * 24;
                }
                else
                {
                    // Only the first writ in the returned list is measured, so the result depends
                    // on that list's order.
                    MedicalRecordWritEntity obj = dtEntryCNBL[0];

                    personCount = CommonHandler.GetCompareMinutes(dtBaseDateTime, CommonHandler.GetDateTime(obj.SubmitDate, obj.SubmitTime));
                }

                // personCount is compared with hourLimit * 60, so the value from GetCompareMinutes
                // is treated as minutes. For hourLimit 24 the limit is 1440.
                if (personCount > hourLimit * 60)
                {
                    result = false;
                }

                return result;
            }
            catch (System.Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }            
        }


        /// <summary>
        /// Counts frequency-day windows from strStart to the end time that contain no submission
        /// from entryList. A null or empty list returns 0. Example: start on the 1st, end on the
        /// 10th and frequency 3 give windows starting on the 1st, 4th, 7th and 10th. Two empty
        /// windows return 2.
        /// </summary>
        private int GetNotInTimeCount(string strStart, string strEnd, List<MedicalRecordWritEntity> entryList, int frequency)
        {
            if (entryList == null || entryList.Count == 0)
            {
                return 0;
            }

            int result = 0;
            bool isSuccess = false;
            DateTime dtIteactStart ;
            DateTime start = CommonHandler.GetDateTime(strStart, "");
            DateTime end = CommonHandler.GetDateTime(strEnd, "");
            DateTime submitEnd = CommonHandler.GetDateTime(entryList[0].SubmitDate, entryList[0].SubmitTime);
            // The end is clipped to the first entry's submit time, so windows after that
            // submission are not counted.
            if(submitEnd < end)
            {
                end = submitEnd;
            }
            // The loop advances by frequency days, so frequency must be positive. The condition is
            // inclusive, so a window starting exactly at the end time is still checked.
            for (DateTime i = start; i <= end; i=i.AddDays(frequency))
            {
                isSuccess = false;
                foreach (MedicalRecordWritEntity item in entryList)
                {
                    dtIteactStart = CommonHandler.GetDateTime(item.SubmitDate, item.SubmitTime);       
                    // A window covers [i, i + frequency days). A submission at the window's end
                    // belongs to the next window.
                    if(dtIteactStart>= i && dtIteactStart < i.AddDays(frequency))
                    {
                        isSuccess = true;
                        break;
                    }
                }
                
                if(!isSuccess)
                {
                    result = result + 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true when ZS_BLPFXX already holds at least one row for this hospitalization id.
        /// Query errors are logged and rethrown.
        /// </summary>
        public bool IsSave(int inHospitalId)
        {
           
            DataSet dataset = null;
            try
            {
                string strSql = "select * from ZS_BLPFXX where zyid00=" + inHospitalId;
                dataset = OracleDataAccess.ExecuteDataSet(strSql);  
                if(dataset.Tables[0].Rows.Count>0)
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return false;
        }
    }
}
