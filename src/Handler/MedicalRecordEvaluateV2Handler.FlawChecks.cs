/*
 * Checks a hospital stay's medical records against time limits and required content, and turns
 * each failure into a flaw entity. GetIllnessStateList reads the stay's orders and splits the stay
 * into critical, serious and ordinary periods. CheckIfFinishWrit searches the writ list for a
 * matching document inside a time window. When none passes, it builds a flaw through
 * GetFlawEntityFromEvaluate, gives it a content suffix and a tip from GetFlawTip, and fills in the
 * responsible department and doctor group through GetDutyDoctorGroupInFlaw. LackSection applies
 * the same flaw-building to XPath checks, and the remaining methods are standalone checks that
 * read the database directly.
 */
#region
using DevComponents.DotNetBar.Controls;
using Medical.Common;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
#endregion
namespace Medical.Common.Handler
{
    public partial class MedicalRecordEvaluateV2Handler
    {
        //－－－－－－－－－－非规范性时限－－－－－－－－－－

        private List<IllnessStateEntity> GetIllnessStateList(int inHospitalId,
            DateTime inDate, DateTime outDate)
        {
            // Returns illness-state periods for the stay: state "1" and "2" come from matching
            // orders and state "3" fills the rest. With no matching orders, the result is a single
            // state "3" period from inDate to outDate. Otherwise it holds the order periods plus
            // every uncovered gap, ordered by start time.
            List<IllnessStateEntity> list = new List<IllnessStateEntity>();
            DataSet bqYJYZ;
            DateTime dtCritically = DateTime.MaxValue;//病危通知开始时间
            DateTime dtCriticallyEnd = DateTime.MaxValue;//病危通知结束时间
            DateTime dtNow = SystemUtil.Now;
            DateTime dtDGS = DateTime.MaxValue;
            DateTime dtDGE = DateTime.MaxValue;
            string strZLXMJC = "";
            // Orders with status '4' are left out. Rows come back ordered by start date, so the
            // matched periods enter the list in start order, which the backward gap walk below
            // depends on.
            string strSql = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00 from bq_yjyz00 where zyid00=" + inHospitalId
                 + " and YZZT00<>'4' order by QYRQ00,TZRQ00";
            bqYJYZ = OracleDataAccess.ExecuteDataSet(strSql);
            QualityControlHandler zsEvalutionHandler = new QualityControlHandler();
            //根据需求修改获取病危判定的医嘱参数
            string bwzltzStr = "";
            string bzzltzStr = "";
            List<ZS_ZKYZ00Entity> bwzlEntitylist = ((List<ZS_ZKYZ00Entity>)zsEvalutionHandler.GetZS_ZKXGYZList("5"));
            List<ZS_ZKYZ00Entity> bzzlEntitylist = ((List<ZS_ZKYZ00Entity>)zsEvalutionHandler.GetZS_ZKXGYZList("6"));
            // Each configured name is followed by ";", so names A and B give "A;B;". This form is
            // what the whole-entry match below expects.
            for (int i = 0; i < bwzlEntitylist.Count; i++)
            {
                bwzltzStr = bwzltzStr + bwzlEntitylist[i].MC0000 + ";";
            }
            for (int i1 = 0; i1 < bzzlEntitylist.Count; i1++)
            {
                bzzltzStr = bzzltzStr + bzzlEntitylist[i1].MC0000 + ";";
            }
            for (int i = 0; i < bqYJYZ.Tables[0].Rows.Count; i++)
            {
                try
                {
                    DataRow dr = bqYJYZ.Tables[0].Rows[i];
                    strZLXMJC = Convert.ToString(dr["ZLXMJC"]);
                    string dgsrq = Convert.ToString(dr["QYRQ00"]);
                    string dgssj = Convert.ToString(dr["QYSJ00"]);
                    if (dgssj.Length != 8)
                    {
                    }
                    string dgejrq;
                    string dgesj;
                    if (dr["TZRQ00"] == DBNull.Value)
                        dgejrq = "";
                    else
                        dgejrq = Convert.ToString(dr["TZRQ00"]);
                    if (dr["TZSJ00"] == DBNull.Value)
                        dgesj = "";
                    else
                        dgesj = Convert.ToString(dr["TZSJ00"]);

                    dtDGS = CommonHandler.GetDateTime(dgsrq, dgssj);
                    // An order with no stop date counts as running until now. Its period can
                    // therefore end after outDate, and in that case no trailing gap is added for
                    // it.
                    if (dgejrq != "")
                        dtDGE = CommonHandler.GetDateTime(dgejrq, dgesj);
                    else
                        dtDGE = dtNow;
                }
                catch (Exception ex)
                {
                    // When a row's dates cannot be converted, its index is shown in a message box,
                    // the error is logged and the row is skipped, so that order adds no period.
                    MessageBox.Show(i.ToString());
                    SystemUtil.LogError(ex, "");
                    continue;
                }
                // An empty configured list falls back to matching the literal notice name. When
                // the list is set, the order's name must be a whole entry of the ";"-joined names.
                // Critical (state "1") is tested before serious (state "2").
                if ((bwzlEntitylist.Count == 0 && strZLXMJC.Contains("病危通知")) || (";" + bwzltzStr).Contains(";" + strZLXMJC + ";"))
                {
                    IllnessStateEntity is00 = new IllnessStateEntity();
                    is00.IllnessState = "1";
                    is00.DtStartDate = dtDGS;
                    is00.DtEndDate = dtDGE;
                    list.Add(is00);
                }
                else if ((bzzlEntitylist.Count == 0 && strZLXMJC.Contains("病重通知")) || (";" + bzzltzStr).Contains(";" + strZLXMJC + ";"))
                {
                    IllnessStateEntity is00 = new IllnessStateEntity();
                    is00.IllnessState = "2";
                    is00.DtStartDate = dtDGS;
                    is00.DtEndDate = dtDGE;
                    list.Add(is00);
                }
            }
            // No critical or serious order matched, so the whole stay becomes one ordinary period.
            if (list.Count == 0)
            {
                IllnessStateEntity is00 = new IllnessStateEntity();
                is00.IllnessState = "3";
                is00.DtStartDate = inDate;
                is00.DtEndDate = outDate;
                list.Add(is00);
            }
            else
            {
            
                // The walk runs over a snapshot of the list, so the gap periods added inside the
                // loop are not visited again.
                IllnessStateEntity[] arrIllness = new IllnessStateEntity[list.Count];
                list.CopyTo(arrIllness);
                dtDGS = outDate;
                dtDGE = outDate;
                bool blnChoc = false;
                // 从后往前倒序判断
                for (int i = arrIllness.Length - 1; i >= 0; i--)
                {
                    // The cursor starts at outDate and moves backwards. A gap is added only when a
                    // period ends before the cursor. Example: stay from day 1 to day 10 with one
                    // critical order from day 3 to day 5. Day 5 is before day 10, so an ordinary
                    // period from day 6 to day 10 is added. The cursor then becomes day 2, and the
                    // check after the loop adds day 1 to day 2.
                    if (DateTime.Compare(arrIllness[i].DtEndDate, dtDGS) < 0)
                    {
                        blnChoc = true;
                        IllnessStateEntity data = new IllnessStateEntity();
                        data.IllnessState = "3";
                        data.DtStartDate = arrIllness[i].DtEndDate.AddDays(1);
                        data.DtEndDate = dtDGS;
                        list.Add(data);
                    }
                    // The cursor moves to the day before this period starts. A period that
                    // overlaps or touches the next one adds no gap, because its end is not earlier
                    // than the cursor.
                    dtDGS = arrIllness[i].DtStartDate.AddDays(-1);
                }
                // Covers the time between admission and the earliest period still uncovered, that
                // is, the leading gap.
                if (DateTime.Compare(inDate, dtDGS) < 0)
                {
                    blnChoc = true;
                    IllnessStateEntity data = new IllnessStateEntity();
                    data.IllnessState = "3";
                    data.DtStartDate = inDate;
                    data.DtEndDate = dtDGS;
                    list.Add(data);
                }
                // Sorting is only needed when gaps were appended. The swap sort orders every entry
                // by start date, so the day 1 to day 10 example ends as ordinary, critical,
                // ordinary.
                if (blnChoc)
                {
                    for (int i = 0; i < list.Count - 1; i++)
                    {
                        for (int j = i + 1; j < list.Count; j++)
                        {
                            if (DateTime.Compare(list[i].DtStartDate, list[j].DtStartDate) > 0)
                            {
                                object obj = list[i];
                                list[i] = list[j];
                                list[j] = (IllnessStateEntity)obj;
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the first item whose QcItemCode equals code, or null when none matches.
        /// </summary>
        private EvaluateItemV2Entity GetEvaluateByCodeInList(List<EvaluateItemV2Entity> eleList, string code)
        {
            EvaluateItemV2Entity evaluate = null;
            foreach (EvaluateItemV2Entity item in eleList)
            {
                if (item.QcItemCode == code)
                {
                    evaluate = item;
                    break;
                }
            }
            return evaluate;
        }


        private MedicalRecordFlawEntity GetFlawEntityFromEvaluate(int inHospitalId,
            EvaluateItemV2Entity evaluate, string content)
        {
            // Fills only what comes from the evaluate item. Content falls back to the item name
            // when none is given, WritId starts at 0 and Type is "2". Callers add the time window,
            // tip, writ id and duty department.
            MedicalRecordFlawEntity flaw = new MedicalRecordFlawEntity();
            flaw.InHospitalId = inHospitalId;
            flaw.WritId = 0;
            if (content == null || content == "")
                flaw.Content = evaluate.QcItemName;
            else
                flaw.Content = content;
            flaw.Type = "2";
            flaw.ItemCode = evaluate.QcItemCode;
            flaw.ItemType = evaluate.ItemType;
            flaw.Minus = evaluate.ItemScore;//保存这个参数影响后面明细分值的计算
            flaw.MinusStandard = evaluate.MinusStandard;
            flaw.EvaluateItemCode = evaluate.Code;
            flaw.EvaluateItemName = evaluate.ItemName;
            return flaw;
        }

        private void GetDutyDoctorGroupInFlaw(List<MedicalRecordFlowEntity> flowList, DateTime startDateTime, MedicalRecordFlawEntity flaw)
        {
            // Picks the first flow segment whose in and out times both include startDateTime. When
            // no segment covers it, the flaw's duty fields are left as they were.
            for (int f = 0; f < flowList.Count; f++)
            {
                DateTime inTime = CommonHandler.GetDateTime(flowList[f].InDate, flowList[f].InTime);
                DateTime outTime = CommonHandler.GetDateTime(flowList[f].OutDate, flowList[f].OutTime);
                if (DateTime.Compare(startDateTime, inTime) >= 0 && (DateTime.Compare(startDateTime, outTime) <= 0))
                {
                    flaw.DutyDeptId = flowList[f].InDeptId;
                    flaw.DutyDeptName = flowList[f].InDeptName;
                    flaw.DutyDoctorGroupId = flowList[f].InDoctorGroupId;
                    flaw.DutyDoctorGroupName = flowList[f].InDoctorGroupName;
                    break;
                }
            }
        }

        /// <summary>
        /// 判断文书是否存在
        /// </summary>
        private MedicalRecordFlawEntity CheckIfFinishWrit(bool blnInHospital, bool blnSaveToSubmit, List<MedicalRecordWritEntity> writList, string writItemCode, DateTime dtStart, DateTime dtEnd
            , List<MedicalRecordFlowEntity> flowList, string flawContent, int inHospitalId, EvaluateItemV2Entity evaluateItem)
        {
            // A null result means no flaw. The caller gets null here when there is no evaluate
            // item, when the check is not yet due, or when a writ passed.
            if (evaluateItem == null)
                return null;
            bool blnOK = false;
            bool blnAnyOne = false;//判断显示时间点在病程时限内
            bool blnAnyOneNoSort = false;//判断未显示时间点在病程时限内
            MedicalRecordWritEntity submit = null;
            DateTime dtSort = DateTime.MaxValue;
            DateTime dtSubmit = DateTime.MaxValue;
            DateTime dtCreate = DateTime.MaxValue;
            DateTime dtSort2 = DateTime.MaxValue;
            string strSortTip = "（未创建）";
            string strSortTip2 = "（已创建未提交）";
            string strSortTip3 = "（未按时提交）";
            string strSortTip4 = "（未按时创建）";

            MedicalRecordFlawEntity flaw = null;
            string doctorLevel = "";
            // A code such as "X&&Y" splits into the writ code "X" and the required doctor level
            // "Y".
            if (writItemCode.Contains("&&"))
            {
                doctorLevel = writItemCode.Substring(writItemCode.IndexOf("&&") + 2);
                writItemCode = writItemCode.Substring(0, writItemCode.IndexOf("&&"));
            }

            // While the patient is still in hospital, a window whose end is more than five minutes
            // away is not judged yet.
            if (blnInHospital && DateTime.Compare(DateTime.Now.AddMinutes(5), dtEnd) < 0)
                return flaw;
            for (int i = 0; i < writList.Count; i++)
            {
                submit = writList[i];

                bool blnDocLevelOK = false;
                // Progress notes match any writ whose code starts with the progress-note code.
                // Other codes need an exact match. When a doctor level is given, only the
                // superior-doctor ward-round code compares it against the XML control, so another
                // code that carries a level matches no writ.
                if (writItemCode == MedicalRecordItemCode.病程记录 && submit.ItemCode.StartsWith(writItemCode))
                    blnDocLevelOK = true;
                else if (writItemCode != MedicalRecordItemCode.病程记录 && submit.ItemCode == writItemCode)
                    if (doctorLevel == "")
                        blnDocLevelOK = true;
                    else
                    {
                        XmlDocument tmpXMLDocument = new XmlDocument();
                        tmpXMLDocument.XmlResolver = null;
                        StringReader stringReader = new StringReader(submit.XMLNR0);
                        tmpXMLDocument.Load(stringReader);
                        if (writItemCode == MedicalRecordItemCode.上级医师查房记录)
                        {
                            XmlNode tmpNode1 = tmpXMLDocument.SelectSingleNode("//NewCtrl[@Reserve2='医师类别']");
                            if (tmpNode1 != null && tmpNode1.InnerText == doctorLevel)
                                blnDocLevelOK = true;
                        }
                    }

                if (blnDocLevelOK) //判断是否为同一文书
                {
                    dtCreate = CommonHandler.GetDateTime(submit.CreateDate, submit.CreateTime);
                    dtSubmit = CommonHandler.GetDateTime(submit.SubmitDate, submit.SubmitTime);

                    //首次排序日期
                    dtSort = dtCreate;
                    // First pass: the creation time must fall in the half-open window from dtStart
                    // up to, but not including, dtEnd.
                    if (System.DateTime.Compare(dtSort, dtStart) >= 0 && System.DateTime.Compare(dtSort, dtEnd) < 0)
                    {
                        blnAnyOne = true;
                        if (blnSaveToSubmit)
                            blnOK = true;//暂存时间即为提交时间，若存在时限内文书即为合格
                        else
                        {
                            //存盘日期
                            dtSort = dtSubmit;
                            if (System.DateTime.Compare(dtSort, dtStart) >= 0 && System.DateTime.Compare(dtSort, dtEnd) < 0)
                            {
                                blnOK = true;
                            }
                        }
                        // The search stops at the first writ created inside the window, even when
                        // its submit time fails. Later writs are not tried.
                        break;
                    }
                }
            }
            // Second pass, run only when no writ was created inside the window. It uses the
            // writing time shown in the document's sort-date control instead of the creation time.
            if (!blnAnyOne)
            {
                string xPath = "//NewCtrl[@Reserve2='排序日期']";
                IFormatProvider ifp = new System.Globalization.CultureInfo("zh-CN", true);
                for (int i = 0; i < writList.Count; i++)
                {
                    submit = writList[i];

                    bool blnDocLevelOK = false;
                    if (writItemCode == MedicalRecordItemCode.病程记录 && submit.ItemCode.StartsWith(writItemCode))
                        blnDocLevelOK = true;
                    else if (writItemCode != MedicalRecordItemCode.病程记录 && submit.ItemCode == writItemCode)
                        if (doctorLevel == "")
                            blnDocLevelOK = true;
                        else
                        {
                            XmlDocument tmpXMLDocument = new XmlDocument();
                            tmpXMLDocument.XmlResolver = null;
                            StringReader stringReader = new StringReader(submit.XMLNR0);
                            tmpXMLDocument.Load(stringReader);
                            if (writItemCode == MedicalRecordItemCode.上级医师查房记录)
                            {
                                XmlNode tmpNode1 = tmpXMLDocument.SelectSingleNode("//NewCtrl[@Reserve2='医师类别']");
                                if (tmpNode1 != null && tmpNode1.InnerText == doctorLevel)
                                    blnDocLevelOK = true;
                            }
                        }

                    if (blnDocLevelOK) //判断是否为同一文书
                    {
                        XmlDocument tmpXMLDocument = new XmlDocument();
                        tmpXMLDocument.XmlResolver = null;
                        StringReader stringReader = new StringReader(submit.XMLNR0);
                        tmpXMLDocument.Load(stringReader);//获取文书内容，方便后续获得撰写时间
                        XmlNode tmpNode = tmpXMLDocument.SelectSingleNode(xPath);
                        if (tmpNode != null && tmpNode.InnerText != "")
                        {
                            string sortDate = tmpNode.ChildNodes[0].InnerText;
                            // The minute-precision format is tried first, then the hour-only
                            // format. If both fail, dtSort2 holds DateTime.MinValue and the window
                            // test fails for any dtStart later than that.
                            if (!DateTime.TryParseExact(sortDate, "yyyy年M月d日H时m分", ifp, System.Globalization.DateTimeStyles.None, out dtSort2))
                                DateTime.TryParseExact(sortDate, "yyyy年M月d日H时", ifp, System.Globalization.DateTimeStyles.None, out dtSort2);
                            //排序日期
                            dtSort = dtSort2;
                            if (System.DateTime.Compare(dtSort, dtStart) >= 0 && System.DateTime.Compare(dtSort, dtEnd) < 0)
                            {
                                // Creation and submit times are kept for the tip. This writ is
                                // still a flaw, because its creation time was outside the window.
                                dtCreate = CommonHandler.GetDateTime(submit.CreateDate, submit.CreateTime);
                                dtSubmit = CommonHandler.GetDateTime(submit.SubmitDate, submit.SubmitTime);
                                blnAnyOneNoSort = true;
                                break;
                            }
                        }
                    }
                }
            }

            // Every failed check records its window as separate date and time strings, for example
            // "yyyyMMdd" and "HH:mm:ss".
            if (!blnOK)
            {
                flaw = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem, flawContent);

                flaw.StartDate = dtStart.ToString("yyyyMMdd");
                flaw.StartTime = dtStart.ToString("HH:mm:ss");
                flaw.EndDate = dtEnd.ToString("yyyyMMdd");
                flaw.EndTime = dtEnd.ToString("HH:mm:ss");

                // Here the second pass did not run, so dtSort2 is still MaxValue and GetFlawTip
                // uses its creation and submission wording. A submit time equal to MaxValue or to
                // the fixed date string counts as "created, not submitted". Any other submit time
                // counts as "not submitted on time".
                if (blnAnyOne)
                {
                    flaw.WritId = submit.WritId;
                    flaw.Tip = GetFlawTip(submit.WritName, dtSort2, dtCreate, dtSubmit, blnSaveToSubmit);
                    if (dtSubmit == DateTime.MaxValue || dtSubmit.ToString("yyyyMMdd") == "20991231")
                        flaw.Content += strSortTip2;
                    else
                        flaw.Content += strSortTip3;
                }
                else
                {
                    // A shown writing time inside the window with a creation time outside it means
                    // "not created on time". No such writ at all means "not created".
                    if (blnAnyOneNoSort)
                    {
                        flaw.Tip = GetFlawTip(submit.WritName, dtSort2, dtCreate, dtSubmit, blnSaveToSubmit);
                        flaw.Content += strSortTip4;
                    }
                    else
                        flaw.Content += strSortTip;
                }
                // The department and doctor group are taken from the flow segment that covers the
                // window start.
                GetDutyDoctorGroupInFlaw(flowList, dtStart, flaw);
            }
            return flaw;
        }

        /// <summary>
        /// 判断文书是否缺少节点
        /// </summary>
        private bool LackSection(int inHospitalId, int writId, EvaluateItemV2Entity evaluateItem, string flawContent, XmlDocument xmlDoc, List<string> queryXmlList
            , List<MedicalRecordFlawEntity> flawList, List<EvaluateItemV2Entity> evaluateList, List<MedicalRecordFlowEntity> flowList, DateTime startDateTime, DateTime endDateTime, bool blnLogFlaw, bool blnLogEvaluate, string tip)
        {
            // Returns true when the document is missing the section, that is, when none of the
            // XPath queries finds a node. Flaw and evaluate logging happen only in that case.
            bool blnOK = false;
            XmlNode node = null;
            foreach (string queryXml in queryXmlList)
            {
                node = xmlDoc.SelectSingleNode(queryXml);
                if (node != null) //判断是否缺少节点
                {
                    blnOK = true;
                    // For these two codes the loop goes on through the remaining queries after a
                    // hit. blnOK is already true, so this does not change the result.
                    if (evaluateItem.QcItemCode == "0215")//快速康复外科：手术部位皮肤准备
                    {
                        continue;
                    }
                    else if (evaluateItem.QcItemCode == "0216")//快速康复外科：禁剃部位
                    {
                        //继续看后面的节点是否存在
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            if (!blnOK)
            {
                // The flaw takes the window, the caller's tip and the writ id, and its duty
                // department comes from the flow segment that covers startDateTime.
                if (blnLogFlaw)
                {
                    MedicalRecordFlawEntity flaw = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem, flawContent);

                    flaw.StartDate = startDateTime.ToString("yyyyMMdd");
                    flaw.StartTime = startDateTime.ToString("HH:mm:ss");
                    flaw.EndDate = endDateTime.ToString("yyyyMMdd");
                    flaw.EndTime = endDateTime.ToString("HH:mm:ss");
                    flaw.Tip = tip;
                    flaw.WritId = writId;
                    GetDutyDoctorGroupInFlaw(flowList, startDateTime, flaw);
                    flawList.Add(flaw);
                }
                // A copy of the item is added, and only when it has a non-empty Code.
                if (blnLogEvaluate && evaluateItem.Code != "")
                {
                    EvaluateItemV2Entity evaluate = evaluateItem.Clone();
                    evaluateList.Add(evaluate);
                }
            }
            return !blnOK;
        }

        /// <summary>
        /// Builds the tip text. When dtSort is MaxValue the tip reports creation and submit times.
        /// Otherwise it reports the shown writing time to the minute and the actual creation time
        /// to the second.
        /// </summary>
        private string GetFlawTip(string writName, DateTime dtSort, DateTime dtCreate, DateTime dtSubmit, bool blnSaveToSubmit)
        {
            string tip = "";//特别注意TIP前面不能加","分割符

            //根据dtSort截取：yyyyMMdd HH:mm；根据dtCreate截取：yyyyMMdd HH:mm:ss

            string sortDate = ""; 
            string sortDate2 = "";
            string submitInfo = "";
            // An unsubmitted writ shows "未提交" in place of a time. MaxValue and the fixed date
            // string are both treated as unsubmitted.
            if (dtSubmit == DateTime.MaxValue
                || dtSubmit.ToString("yyyyMMdd") == "20991231")
                submitInfo = "未提交";
            else
                submitInfo = dtSubmit.ToString("yyyyMMdd HH:mm:ss");


            if (dtSort == DateTime.MaxValue)
            {
                tip = "[" + writName + "]创建时间："
                    + dtCreate.ToString("yyyyMMdd HH:mm:ss")
                    + "，提交时间："
                    + submitInfo + "。";
                // When saving counts as submitting, the late-submit phrase is left out, because
                // submission time was not the criterion.
                if (!blnSaveToSubmit)
                    tip += "未按时提交！";
            }
            else
            {
                sortDate = "显示撰写时间：" + dtSort.ToString("yyyyMMdd HH:mm") + "，";

                tip = "存在文书[" + writName + "]"
                    + sortDate
                    + "实际创建时间："
                    + dtCreate.ToString("yyyyMMdd HH:mm:ss")
                    + "，提交时间："
                    + submitInfo + "。";
                // A shown writing time means the flaw came from the sort-date pass, so the tip
                // always ends with the "not written on time" phrase.
                tip += "未按时撰写！";
            }
            return tip;
        }


        /// <summary>
        /// 病历完成时限（入院时限、首次病程时限、24小时病程时限）
        /// </summary>
        public bool CheckMedicalRecordFinishTime(int inHospitalId, string medicalRecordItemCode, int hourLimit)
        {
            // Returns false when the writ's submit time exceeds hourLimit hours after admission.
            // The first writ of the list is the one measured.
            try
            {
                bool result = true;
                int compareMinutes = 0;
                int medicalRecordWritCount = 0;
                InpatientEntity inpatientEntity;
                List<MedicalRecordWritEntity> medicalRecordWritList;
                MedicalRecordWritEntity medicalRecordWrit;
                    
                InpatientHandler inpatientHandler = new InpatientHandler();
                MedicalRecordWritHandler medicalRecordWritHandler =
                    new MedicalRecordWritHandler();
                inpatientEntity = inpatientHandler.GetInpatientBasicInfo(inHospitalId);
                DateTime inDate = CommonHandler.GetDateTime(inpatientEntity.InDate, inpatientEntity.InTime);
                DateTime outDate = CommonHandler.GetDateTime(inpatientEntity.OutDate, inpatientEntity.OutTime);
                medicalRecordWritList = medicalRecordWritHandler.GetMedicalRecordWritListByItem(inHospitalId,
                    medicalRecordItemCode);
                if (medicalRecordWritList.Count == 0)
                {
                   // With no writ, compareMinutes gets a fixed value, so the check fails whenever
                   // hourLimit * 60 is smaller than that value.
                   compareMinutes = 86400;
                }
                else
                {
                    medicalRecordWrit = medicalRecordWritList[0];
                    compareMinutes = CommonHandler.GetCompareMinutes(inDate,
                        CommonHandler.GetDateTime(medicalRecordWrit.SubmitDate, medicalRecordWrit.SubmitTime));
                }

                // Example: hourLimit 24 gives a limit of 1440 minutes. A writ submitted 1500
                // minutes after admission returns false, and one submitted at 1440 minutes passes.
                if (compareMinutes > hourLimit * 60)
                {
                    result = false;
                }
                return result;
            }
            catch (Exception ex)//记录病历的错误
            {
                // The error is logged and then rethrown, so callers still see the failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据一定频次每时段必须要完成的XX病程记录
        /// </summary>
        private int GetNotInTimeCount(string strStart, string strEnd,
            List<MedicalRecordWritEntity> entryList, int frequency)
        {
            // Counts frequency-day slots between strStart and strEnd that contain no submitted
            // entry. An empty or null list gives 0.
            if (entryList == null || entryList.Count == 0)
            {
                return 0;
            }
            else
            {
                int notInTimeCount = 0;
                bool blnInTime = false;
                DateTime time;
                DateTime startDateTime = CommonHandler.GetDateTime(strStart, "");
                DateTime endDateTime = CommonHandler.GetDateTime(strEnd, "");
                //出院
                DateTime outHosDateTime = CommonHandler.GetDateTime(entryList[0].SubmitDate, entryList[0].SubmitTime);
                // The end is capped at the first entry's submit time, which stands for discharge
                // here.
                if (outHosDateTime < endDateTime)
                {
                    endDateTime = outHosDateTime;
                }

                // Slots run from dtNow up to, but not including, dtNow plus frequency days.
                // Example: start day 1, end day 7, frequency 3 gives slots starting on days 1, 4
                // and 7, because day 7 is still not after the end. frequency has to be positive
                // for the loop to advance.
                for (DateTime dtNow = startDateTime; dtNow <= endDateTime; dtNow = dtNow.AddDays(frequency))
                {
                    blnInTime = false;
                    foreach (MedicalRecordWritEntity item in entryList)
                    {
                        time = CommonHandler.GetDateTime(item.SubmitDate, item.SubmitTime);
                        if (time >= dtNow
                            && time< dtNow.AddDays(frequency))
                        {
                            blnInTime = true;
                            break;
                        }
                    }
                    if (!blnInTime)
                    {
                        notInTimeCount++;
                    }
                }
                return notInTimeCount;
            }
        }
        /// <summary>
        /// 判断病历保存记录是否存在
        /// </summary>
        public bool IsSave(int inHospitalId)
        {
            // Returns true when any row exists for the stay in ZS_BLPFXX. Query errors are logged
            // and rethrown rather than returned as false.
            DataSet ds = null;
            try
            {
                string strSql;
                bool result = false;

                strSql = "select * from ZS_BLPFXX where zyid00=" + inHospitalId;
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                if (ds.Tables[0].Rows.Count>0)
                {
                    return true;
                }       
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return false;
        }
    }
}
