/*
 * Validates and returns the drug row the user picks in grdList, and keeps the price and insurance
 * panels in step with the current row. returnYsypxx runs its gates in a fixed order: the
 * self-supplied drug dialog, checkDoctorlevel, stock, antibiotic level, skin-test history and the
 * whole-package prompt. Only then does it copy every grid column into the ht Hashtable and
 * optionally close the form with OK. grdList_SelectionChanged rebuilds the one-row gridYblb table
 * on each selection and caches insurance rows in ybmessageHt. checkYpck caches stock tables in
 * ypkcHt and leaves its verdict in linkMessage, which returnYsypxx shows when the check fails.
 */
namespace Medical.Common
{
    using DevComponents.DotNetBar.Controls;
    using Medical.Common.DrugInput;
    using Medical.Common.Util;
    using Medical.Entity.DoctorAdvice;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Medical.Common.Data;

    public partial class DrugInputForm : Form
    {
        /// <summary>
        /// 返回验四瓶药信息
        /// </summary>
        private void returnYsypxx(bool closeForm)
        {
            // A fresh table on each call stops values from an earlier pick reaching this one; any
            // early return below leaves it empty or only partly filled.
            this.ht = new Hashtable();
            isself = chkSelfDrug.Checked;
            // With no current row nothing is returned and the form stays open.
            if (grdList.CurrentRow == null)
                return;
            int tempindex = grdList.CurrentRow.Index;
            if (grdList["YPMC00", tempindex].Value.ToString() == "自备药")
            {
                // Cancelling this dialog aborts the whole selection. OK writes the entered name
                // into the grid cell, so ypmc00 below and the final column copy both carry it.
                FrmZby ZBYfrm = new FrmZby();
                if (ZBYfrm.ShowDialog(this) == DialogResult.OK)
                {
                    grdList["YPMC00", tempindex].Value = ZBYfrm.strYpmc;
                    // This flag is reset from the self-drug box at the start of each call, so only
                    // this pick (or a ticked box) skips the stock checks.
                    isself = true;
                }
                else
                {
                    return;
                }
            }
            // These are read after the dialog on purpose, so ypmc00 holds any name just entered.
            string YPNM00 = grdList["YPNM00", tempindex].Value.ToString();
            string ypmc00 = grdList["YPMC00", tempindex].Value.ToString();
            // The privilege check runs before any stock query, and its failure is reported only in
            // linkMessage, with no dialog.
            if (!this.checkDoctorlevel(grdList.CurrentRow))
            {
                this.linkMessage.Text = "医生等级不足!";
                return;
            }
            if (!isself)
            {
                //自备药跳过
                if (pageIndex == 2 && GxzyfHandler.GetGxzyOpen() && GxzyfHandler.gxYfbmbh.Contains(yfbmbh00))
                {
                    // This branch is taken only on pageIndex 2, when the shared pharmacy service
                    // is open and yfbmbh00 is one of its pharmacies. GetGxzykc returns the stock
                    // and fills kcid and yfdj by reference.
                    string kcid = "";
                    double yfdj = 0;
                    double xykc = GxzyfHandler.GetGxzykc(YPNM00, ref kcid, ref yfdj);
                    // A stock of zero or less stops the selection here.
                    if (xykc <= 0)
                    {
                        MessageBox.Show(ypmc00 + "库存不足，当前库存：" + xykc, "共享中药房接口", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Writes the service price into lsdj00 of valid (SFYX00='Y') local batch rows
                    // with stock. The decode picks the smaller of YKKCSL and SJKCSL: YKKCSL 5 and
                    // SJKCSL 3 give 3, which is above 0, so that row is updated.
                    string sql = "update YF_PCKCMX set lsdj00 = " + yfdj + " where  YFBMBH='" + quoteSql(yfbmbh00) + "' and YPNM00='" + quoteSql(YPNM00) + "' and decode(sign(YKKCSL-SJKCSL),1,SJKCSL,YKKCSL)>0 and SFYX00='Y'";
                    OracleDataAccess.ExecuteNoneQuery(sql);

                    // Both stock branches add the same three GX keys, so they are present whenever
                    // the stock check ran; null values mark the local pharmacy path.
                    ht.Add("GXYKID", kcid);
                    ht.Add("GXYFDJ", yfdj);
                    ht.Add("GXYFKC", xykc);
                }
                else
                {
                    // On failure checkYpck has already put the reason into linkMessage, and that
                    // text is shown here.
                    if (!checkYpck(yfbmbh00, YPNM00))
                    {
                        MessageBox.Show(linkMessage.Text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    ht.Add("GXYKID", null);
                    ht.Add("GXYFDJ", null);
                    ht.Add("GXYFKC", null);
                }
            }
            string kssqyy = "";
            // Convert.ToDecimal turns a null cell into 0, so a drug with no level set passes both
            // antibiotic checks.
            decimal ssxzjb = Convert.ToDecimal(grdList["KSSJB0", tempindex].Value);
            // Levels above 3 are blocked for every user, whatever their own level.
            if (ssxzjb > 3)
            {
                MessageBox.Show("限制级抗生素不能开！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A user whose level is below the drug's is blocked only when ZS_KSSYPXZFS is "0", its
            // default. For a user at 1, a drug at 2 and the parameter "1", the code goes on
            // without any prompt.
            if (Convert.ToDecimal(SystemUtil.LoginUser.AntibioticsLevel) < ssxzjb)
            {
                if ( SystemUtil.GetSystemParameter("ZS_KSSYPXZFS", "0") == "0")
                {
                    MessageBox.Show("抗生素级别不足，不能开！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (grdList["SFPSYY", tempindex].Value.ToString() == "Y")//需要皮试
            {
                // This default text is used when ZS_YXPSQTSSC is "0". In that case no history is
                // queried and no PSYBZ0 key is added.
                string message = string.Format(ypmc00 + "是皮试药，是否继续?");
                string intervalTime = SystemUtil.GetSystemParameter("ZS_YXPSQTSSC", "0");
                if (intervalTime != "0")//检查皮试
                {
                    //检查皮试结果
                    string sql = string.Format(@"select decode(a.PSTGBZ,'-','正常','+','阳性','待报') JG0000 ,a.YPMC00,a.YPNM00
                                 from VW_ZS_PSJGCL_DZBL a 
                                 join BQ_YPYZ00 b on a.YZID00 = b.YZID00 
                                   where a.ZYH000 = '{0}' and YPMC00 not like '%取消%' and
                                   to_number(sysdate- to_date(nvl(b.LRRQ00||' '||b.LRSJ00,to_char(sysdate)) ,'yyyymmdd HH24:MI:SS'))*24 <= {1} order by LRRQ00 desc,LRSJ00", quoteSql(patient.ZYH000), intervalTime);
                    // Gets this patient's skin-test results entered within intervalTime hours,
                    // newest first. JG0000 maps PSTGBZ to three labels.
                    DataTable psjgDt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                    if (psjgDt != null && psjgDt.Rows.Count > 0)
                    {
                        //有阳性不允许开、该药阴性提示、阴性提示、阳性提示、待报提示
                        DataRow[] rows = psjgDt.Select("JG0000 = '阳性' and YPNM00 = " + YPNM00);//当前药品是阳性
                        DataRow[] rows1 = psjgDt.Select("JG0000 = '阳性'");//有阳性结果
                        DataRow[] rows2 = psjgDt.Select("JG0000 = '正常' and YPNM00 = " + YPNM00);//当前药品是阴性
                        DataRow[] rows3 = psjgDt.Select("JG0000 = '正常'");//有阴性结果
                        // The branches are checked in priority order. A positive result for this
                        // drug blocks it. Otherwise a negative result for this drug comes next,
                        // then a positive result for any other drug, then a negative result for
                        // another drug, and only then pending results. The first match sets both
                        // the message and PSYBZ0.
                        if (rows.Length > 0)
                        {
                            MessageBox.Show(string.Format("该患者【{0}】药品{1}小时皮试结果阳性，不允许开立该药品！", ypmc00, intervalTime));
                            return;
                        }
                        else if (rows2.Length > 0)
                        {
                            message = string.Format("该患者{1}小时内已有【{0}】皮试结果阴性，请核实是否需要继续开立！", ypmc00, intervalTime);
                            ht.Add("PSYBZ0", "阴性");
                        }
                        else if (rows1.Length > 0)
                        {
                            string result = "";
                            foreach (DataRow row in rows1)
                            {
                                result += row["YPMC00"] + ",";
                            }
                            // The names of all matched drugs are joined with commas, and Trim
                            // drops the trailing one.
                            message = string.Format("该患者{1}小时内已有【{0}】皮试结果阳性，请核实是否需要继续开立【{2}】！", result.Trim(','), intervalTime,ypmc00);
                            ht.Add("PSYBZ0", "皮试用");
                        }
                        else if (rows3.Length > 0)
                        {
                            string result = "";
                            foreach (DataRow row in rows3)
                            {
                                result += row["YPMC00"] + ",";
                            }
                            message = string.Format("该患者{1}小时内【{0}】皮试结果阴性，请核实是否需要继续开立该药品！", result.Trim(','), intervalTime);
                            ht.Add("PSYBZ0", "阴性");
                        }
                        else
                        {
                            string result = "";
                            foreach (DataRow dr in psjgDt.Rows)
                            {
                                result += dr["YPMC00"] + ",";
                            }
                            message = string.Format("该患者有【{0}】{1}小时皮试结果未出，请核实是否需要继续开立皮试药！", result.Trim(','), intervalTime);
                            ht.Add("PSYBZ0", "皮试用");
                        }
                    }
                    else
                    {
                        // With no tests in the window, the order is still allowed after
                        // confirmation but marked as a skin-test order.
                        message = string.Format("该病人{0}小时内未进行皮试，如需用药请先进行皮试，该处方将转为皮试用处方！", intervalTime);
                        ht.Add("PSYBZ0", "皮试用");
                    }
                }
                // Every skin-test path ends in this Yes/No prompt, and No abandons the selection.
                DialogResult dr1 = MessageBox.Show(message, "皮试药提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr1 == DialogResult.No)
                {
                    return;
                }
            }
            // The prompt appears only when clbz00 is "0", the row's ZJZYCF is "0" and ZS_SFZYCFTX
            // is "Y". The default button is No, so pressing Enter cancels.
            if (clbz00 == "0" && Convert.ToString(this.grdList.Rows[tempindex].Cells["ZJZYCF"].Value) == "0" &&
                SystemUtil.GetSystemParameter("ZS_SFZYCFTX", "N") == "Y")//首次开立长嘱药品
            {
                DialogResult dr = MessageBox.Show(grdList["YPMC00", tempindex].Value.ToString() + "是整装药，不可拆分，请确认是否在长嘱中开具?", "提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.No)
                {
                    return;
                }
            }
            // Each column is stored under its upper-cased name. Hashtable.Add throws on a key
            // already present, so no column may share a name with GXYKID, GXYFDJ, GXYFKC or
            // PSYBZ0, or with another column once upper-cased.
            foreach (DataGridViewColumn dc in this.grdList.Columns)
            {
                ht.Add(dc.Name.ToUpper(), grdList[dc.Index, tempindex].Value);
            }
            if (kssqyy != "")
            {
                ht.Add("KSSQYY", kssqyy);
            }
            // With closeForm false the form stays open and ht stays filled for the caller to read.
            if (closeForm)
            {
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, so a'b
        /// becomes a''b; null gives an empty string.
        /// </summary>
        private static string quoteSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 检查药品库存

        /// <summary>
        /// 检查药品库存
        /// </summary>
        /// <param name="ypnm00"></param>
        /// <returns></returns>
        private bool checkYpck(string yfbmbh, string ypnm00)
        {
            // Rows with ZJBZ00 "2" pass at once without touching linkMessage. This cell is read
            // from CurrentRow, not from the parameters, so the current row must be the drug being
            // checked.
            if (Convert.ToString(this.grdList.CurrentRow.Cells["ZJBZ00"].Value) == "2")//战备药库不检查库存
                return true;
            DataTable dt = null;
            // With ZS_YZKCSSXS "Y" the cache is emptied on each call, so every check queries fresh
            // stock.
            if (SystemUtil.GetSystemParameter("ZS_YZKCSSXS", "N") == "Y")//药嘱库存实时显示，清空hash表
            {
                ypkcHt.Clear();
            }
            // Drug id and pharmacy code are joined into the key, so the same drug is cached
            // separately per pharmacy.
            string key = ypnm00 + yfbmbh;
            if (ypkcHt.ContainsKey(key))
            {
                dt = ypkcHt[key] == null ? null : (DataTable)ypkcHt[key];
            }
            else
            {
                // A null result means the drug is not assigned to this pharmacy. It is not cached,
                // so the next check queries again.
                dt = DrugInputManage.getInstance().checkYpkcxx(pageIndex, yfbmbh, ypnm00);
                if (dt == null)
                {
                    linkMessage.Text = "药品还未隶属";
                    return false;
                }
                ypkcHt.Add(key, dt);
            }
            double kcsl = 0;
            string xykc = "";
            bool returnFlag = true;
            if (dt == null || dt.Rows.Count == 0)
            {
                returnFlag = false;
            }
            else
            {
                // Sums YKKCSL over all rows and takes XYKC00 from the last row at which the
                // running total is positive. For quantities 0, 4 and -1 the totals are 0, 4 and 3,
                // so the third row's XYKC00 is kept and the check passes.
                foreach (DataRow dr in dt.Rows)
                {
                    kcsl += Convert.ToDouble(dr["YKKCSL"]);
                    if (kcsl > 0)
                    {
                        xykc = Convert.ToString(dr["XYKC00"]);
                    }
                }
                if (kcsl > 0)
                {
                    returnFlag = true;
                }
                else
                {
                    returnFlag = false;
                }
            }
            // Failure always sets the no-stock text. Success shows XYKC00 only when ZS_SFXSKC is
            // "Y" and otherwise clears the message.
            if (!returnFlag)
            {
                linkMessage.Text = "没有库存";
            }
            else
            {
                if (SystemUtil.GetSystemParameter("ZS_SFXSKC", "N") == "Y")
                {
                    linkMessage.Text = xykc;
                }
                else
                {
                    linkMessage.Text = "";
                }
            }
            return returnFlag;
        }
        #endregion

        #region  判断医生等级是否可以开立

        /// <summary>
        /// 判断医生等级是否可以开立
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool checkDoctorlevel(DataGridViewRow row)
        {
            // A null row fails the check outright.
            if (row == null) return false;
            bool flag = false;
            decimal cflb00 = row.Cells["CFJB00"].Value == null ? -1 : Convert.ToDecimal(row.Cells["CFJB00"].Value);
            string gzdj = row.Cells["GZDJ00"].Value == null ? "" : Convert.ToString(row.Cells["GZDJ00"].Value);
            string mzdj = row.Cells["MZDJ00"].Value == null ? "" : Convert.ToString(row.Cells["MZDJ00"].Value);
            string dpdj = row.Cells["DPDJ00"].Value == null ? "" : Convert.ToString(row.Cells["DPDJ00"].Value);
            string sjdj = row.Cells["SJDJ00"].Value == null ? "" : Convert.ToString(row.Cells["SJDJ00"].Value);

            // Missing user levels count as "0". Levels are compared as strings, so "10" orders
            // before "9".
            string czlevel = SystemUtil.LoginUser.CostlyLevel == null ? "0" : SystemUtil.LoginUser.CostlyLevel;
            string mzlevel = SystemUtil.LoginUser.AnaesthesiaLevel == null ? "0" : SystemUtil.LoginUser.AnaesthesiaLevel;
            string dplevel = SystemUtil.LoginUser.PoisonLevel == null ? "0" : SystemUtil.LoginUser.PoisonLevel;
            string jyjb = SystemUtil.LoginUser.NerveLevel == null ? "0" : SystemUtil.LoginUser.NerveLevel;//毒麻贵精等级
            // The costly-drug level alone decides on pages other than 1. On pageIndex 1 the flag
            // is overwritten below, so this result is ignored there.
            if (czlevel.CompareTo(gzdj) >= 0)
            {
                flag = true;
            }
            //麻药和毒药开立权限
            if (pageIndex == 1)
            {
                // Passes when the anaesthesia and poison levels both meet the drug's. SJDJ00 must
                // also be "0", or else the user's nerve level must be non-"0" and
                // jyjb.CompareTo(sjdj) <= 0 must hold.
                if (mzlevel.CompareTo(mzdj) >= 0 && dplevel.CompareTo(dpdj) >= 0 && (sjdj == "0" || jyjb != "0" && jyjb.CompareTo(sjdj) <= 0))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }
        #endregion

        /// <summary>
        /// 选项中改变医保类别显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdList_SelectionChanged(object sender, EventArgs e)
        {
            // Any exception in this handler is shown with its full text, and the panels are left
            // as far as they got.
            try
            {
                this.linkMessage.Text = "";
                DataGridViewRow dRow = this.grdList.CurrentRow;
                if (dRow == null)
                    return;

                // The label changes only when the parameter is "Y"; otherwise it keeps its current
                // text.
                if (SystemUtil.GetSystemParameter("ZS_XYXMXZXSYBMLBZ", "N") == "Y")//西药项目显示医保备注为备注
                {
                    this.lblYBMLBZ.Text = "备注:";
                }
                // A one-row table is rebuilt on every selection and bound to gridYblb at the end.
                DataTable YblbDt = new DataTable();
                YblbDt.Columns.Add("YPMC00");
                YblbDt.Columns.Add("NSBL00");
                YblbDt.Columns.Add("FYDJ00");
                YblbDt.Columns.Add("YPSYSM");
                YblbDt.Columns.Add("YBXMBH");
                YblbDt.Columns.Add("GJBZBM");//基础项目编码
                YblbDt.Columns.Add("GJBZMC");//基础项目名称
                YblbDt.Columns.Add("YBJSDJ");
                DataRow dr = YblbDt.NewRow();
                dr["YPMC00"] = dRow.Cells["YPMC00"].Value;
                dr["NSBL00"] = dRow.Cells["NSBL00"].Value;
                string FYDJ00 = dRow.Cells["FYDJ00"].Value == null ? "" : dRow.Cells["FYDJ00"].Value.ToString();
                dr["FYDJ00"] = FYDJ00;
                // Only the part before the first '/' goes into txtPrice, so "12.5/box" shows 12.5.
                // That text is later parsed as a decimal in both ceiling branches.
                int ibmsplit = FYDJ00.IndexOf('/');
                if (ibmsplit > -1)
                {
                    this.txtPrice.Text = FYDJ00.Substring(0, ibmsplit);
                }
                else
                {
                    this.txtPrice.Text = FYDJ00;
                }
                string xj = "合计：";
                xj += FYDJ00;
                this.labPrice.Text = xj;
                string ybsyxz = "";
                // A patient with null, empty or "0" YBZXLB has no insurance rule, so the category
                // labels are hidden and the ratio is blanked.
                if (this.patient == null || this.patient.YBZXLB == null || this.patient.YBZXLB.Equals("") || this.patient.YBZXLB.Equals("0"))//无医保规则
                {
                    dr["YPSYSM"] = "";
                    this.txtZfbl00.Text = "";
                    this.labYpmc.Visible = false;
                    this.labYpName.Visible = false;
                }
                else
                {
                    object ypnm00 = dRow.Cells["YPNM00"].Value;
                    DataTable ybdt = null;
                    // The insurance table is fetched on every selection and replaces any earlier
                    // entry for this drug in ybmessageHt.
                    ybdt = DrugInputManage.getInstance().getYbsfdyDataTableByYpnm00(ypnm00, patient);
                    //设置医保规则
                    if (!this.ybmessageHt.ContainsKey(ypnm00))
                    {
                        this.ybmessageHt.Add(ypnm00, ybdt);
                    }
                    else
                    {
                        this.ybmessageHt[ypnm00] = ybdt;
                    }
                    // The ratio defaults to 1 when no insurance row exists, and 1 is shown as
                    // non-insurance below.
                    double zfbl00 = 1;
                    string ybzykt = null;//用于存储医保中药开头
                    if (ybdt != null && ybdt.Rows.Count > 0)
                    {
                        object ZYZFBL = ybdt.Rows[0]["ZYZFBL"];
                        // XT_HISXTDBB "9.0" takes the ratio from ZYZFBL; any other value takes it
                        // from ZFBL00.
                        if (SystemUtil.GetSystemParameter("XT_HISXTDBB") != "9.0")
                        {
                            ZYZFBL = ybdt.Rows[0]["ZFBL00"];
                        }
                        if (ZYZFBL != null && ZYZFBL.ToString().Length > 0 && !zfbl00.ToString().Equals(""))
                        {
                            zfbl00 = Convert.ToDouble(ZYZFBL);
                        }
                        // Insurance fields are written back into the grid row, so the column copy
                        // in returnYsypxx carries them.
                        dRow.Cells["ZFBL00"].Value = zfbl00;
                        dRow.Cells["FBBH00"].Value = ybdt.Rows[0]["FBBH00"];
                        dRow.Cells["YBLB00"].Value = ybdt.Rows[0]["YBLB00"];
                        dRow.Cells["YBZXLB"].Value = ybdt.Rows[0]["YBZXLB"];
                        dRow.Cells["YBLBMC"].Value = ybdt.Rows[0]["YBLBMC"];
                        // YBXMBZ wins when it is not empty, and BZ0000 is the fallback.
                        // string.Concat turns null or DBNull into "" for the test.
                        if (string.IsNullOrEmpty( string.Concat(ybdt.Rows[0]["YBXMBZ"])))
                            dRow.Cells["YPSYSM"].Value = ybdt.Rows[0]["BZ0000"];
                        else
                            dRow.Cells["YPSYSM"].Value = ybdt.Rows[0]["YBXMBZ"];
                        setYplbControl(dRow.Cells["YBLB00"].Value, dRow.Cells["YBLBMC"].Value);
                        decimal ybjsdj = 0;
                        decimal fyxe = 0;
                        // A missing XT_HISXTDBB counts as "5.0" here, unlike the check above,
                        // which has no default.
                        if (SystemUtil.GetSystemParameter("XT_HISXTDBB", "5.0") == "5.0")//5.0显示超费排除项目信息，费用限额和医保结算等级
                        {
                            ybzykt = Convert.ToString(ybdt.Rows[0]["YBBZ00"]);//5.0医保中药备注内容
                            // The ceiling is chosen by which unit matches YBDW00 (XMDW00 gives
                            // YBJSDJ, XMDW01 gives YBJSDJ1), then scaled by M2j000 / YB2j00 and
                            // rounded to 2 places. For example, 10 / 20 * 4 gives 2.00. If neither
                            // unit matches, the ceiling stays 0.
                            if (Convert.ToString(dRow.Cells["YBDW00"].Value) == Convert.ToString(ybdt.Rows[0]["XMDW00"]) && Convert.ToString(dRow.Cells["YB2j00"].Value) != "" && Convert.ToString(ybdt.Rows[0]["YBJSDJ"]) != "")
                            {
                                ybjsdj = decimal.Parse(Math.Round(Convert.ToDouble(ybdt.Rows[0]["YBJSDJ"]) / Convert.ToDouble(dRow.Cells["YB2j00"].Value) * Convert.ToDouble(dRow.Cells["M2j000"].Value), 2).ToString());
                            }
                            else if (Convert.ToString(dRow.Cells["YBDW00"].Value) == Convert.ToString(ybdt.Rows[0]["XMDW01"]) && Convert.ToString(dRow.Cells["YB2j00"].Value) != "" && Convert.ToString(ybdt.Rows[0]["YBJSDJ1"]) != "")
                            {
                                ybjsdj = decimal.Parse(Math.Round(Convert.ToDouble(ybdt.Rows[0]["YBJSDJ1"]) / Convert.ToDouble(dRow.Cells["YB2j00"].Value) * Convert.ToDouble(dRow.Cells["M2j000"].Value), 2).ToString());
                            }
                            fyxe = decimal.Parse(this.txtPrice.Text);
                            this.txtsfsx00.Text = ybjsdj.ToString();
                            // Red marks a price above the ceiling; equal or lower is green.
                            if (fyxe > ybjsdj)
                            {
                                this.txtsfsx00.BackColor = Color.Red;
                                this.txtsfsx00.Border.BackColor = Color.Red;
                            }
                            else
                            {
                                this.txtsfsx00.BackColor = Color.LimeGreen;
                                this.txtsfsx00.Border.BackColor = Color.LimeGreen;
                            }
                        }
                        else
                        {
                            // An unparseable sfsx00 blanks the ceiling box and leaves it green.
                            if (decimal.TryParse(ybdt.Rows[0]["sfsx00"].ToString(), out ybjsdj))
                            {
                                fyxe = decimal.Parse(this.txtPrice.Text);
                                this.txtsfsx00.Text = ybjsdj.ToString();
                                if (fyxe > ybjsdj)
                                {
                                    this.txtsfsx00.BackColor = Color.Red;
                                    this.txtsfsx00.Border.BackColor = Color.Red;
                                }
                                else
                                {
                                    this.txtsfsx00.BackColor = Color.LimeGreen;
                                    this.txtsfsx00.Border.BackColor = Color.LimeGreen;
                                }
                            }
                            else
                            {
                                this.txtsfsx00.Text = "";
                                this.txtsfsx00.BackColor = Color.LimeGreen;
                                this.txtsfsx00.Border.BackColor = Color.LimeGreen;
                            }
                        }
                        dRow.Cells["YPSYSM"].Style.ForeColor = this.yblbColor;
                        ybsyxz = Convert.ToString(ybdt.Rows[0]["YBXMBH"]);
                        dr["YBXMBH"] = ybsyxz;
                        dr["YBJSDJ"] = Convert.ToString(ybdt.Rows[0]["YBJSDJ"]);
                    }
                    // The ratio is shown as a percentage, so 0.5 becomes "50%" and 1 becomes
                    // "100%".
                    string XMZFBL00 = zfbl00 * 100 + "%";
                    string tsxx = "";
                    // Only a ratio of exactly 1 reads as non-insurance; every other ratio is shown
                    // as insurance.
                    if ("1".Equals(zfbl00.ToString()))
                    {
                        tsxx = "非医保";
                        this.textBoxX1.Text = "非医保";
                    }
                    else
                    {
                        tsxx = Convert.ToString(dRow.Cells["YBLBMC"].Value);
                        tsxx = "医保";
                        this.textBoxX1.Text = "医保";
                    }
                    // A YBXMBH starting with "7" appends the cash-only notice to the tip text.
                    if (ybsyxz != null && ybsyxz.Length > 0 && ybsyxz.Substring(0, 1) == "7")
                    {
                        tsxx += "该项目对照7打头的非医保项目，须现金支付，个人账户不支付。";
                    }
                    string ypsm = !string.IsNullOrEmpty(Convert.ToString(dRow.Cells["YPSYSM"].Value)) ? "[备注:" + dRow.Cells["YPSYSM"].Value + "]" : "";
                    tsxx += ypsm;
                    //中药开头
                    ybzykt = !string.IsNullOrEmpty(ybzykt) ? "\r\n医保备注：" + ybzykt : "";
                    tsxx += ybzykt;
                    // YPSM and the grid row's YPSYSM both receive the composed text.
                    this.YPSM = tsxx;
                    dr["YPSYSM"] = tsxx;
                    this.txtZfbl00.Text = XMZFBL00;

                    if (SystemUtil.GetSystemParameter("ZS_XYXMXZXSYBMLBZ", "N") == "Y")//西药项目显示医保备注为备注
                    {
                        var spybbz = "备注:" + dRow.Cells["YPSYSM"].Value;
                        this.lblYBMLBZ.Text = spybbz;
                    }
                    setGridSelectForeColor(dRow.Cells["ZFBL00"].Value);
                }
                //获取国家编制
                string ynpm00 = dRow.Cells["YPNM00"].Value.ToString();
                // The national code and name are looked up by drug id and fill the last two
                // columns of the one-row table.
                string sql = "select gjbzbm,gjbzmc from bm_yd0000 where ypnm00='" + quoteSql(ynpm00) + "'";
                DataTable dtgjbz = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dtgjbz != null && dtgjbz.Rows.Count > 0)
                {
                    dr["GJBZBM"] = dtgjbz.Rows[0]["GJBZBM"].ToString();
                    dr["GJBZMC"] = dtgjbz.Rows[0]["GJBZMC"].ToString();
                }
                YblbDt.Rows.Add(dr);
                this.SetDgv(this.gridYblb, YblbDt);
                // Deselects the first cell so the freshly bound row does not show as highlighted.
                this.gridYblb.Rows[0].Cells[0].Selected = false;

                // When selectYpkcFlag is set, stock is checked on each selection, refilling the
                // linkMessage that was cleared at the start.
                if (this.selectYpkcFlag)
                {
                    string ypnm00 = dRow.Cells["YPNM00"].Value.ToString();
                    this.checkYpck(this.yfbmbh00, ypnm00);
                }
                // Bare \n breaks are turned into \r\n so the multi-line text box shows them as
                // line breaks.
                this.txtYPSYSM.Text = Convert.ToString(dRow.Cells["YPSYSM"].Value).Replace("\n", "\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// 设置对应医保类别样式
        /// </summary>
        /// <param name="yblb00"></param>
        /// <param name="yblbmc"></param>
        private void setYplbControl(object yblb00, object yblbmc)
        {
            // The labels become visible here. They are hidden again by the no-rule branch and by
            // setChangeControl.
            this.labYpmc.Visible = true;
            this.labYpName.Visible = true;
            // A null, empty or "7" category counts as non-insurance and is coloured light coral;
            // any other value is coloured green.
            if (yblb00 == null || yblb00.Equals("") || yblb00.Equals("7"))
            {
                this.labYpName.Text = "非医保";
                Color back = System.Drawing.Color.LightCoral;
                this.labYpmc.BackColor = back;
                this.txtPrice.BackColor = back;
                this.txtZfbl00.BackColor = back;
                this.txtPrice.Border.BackColor = back;
                this.txtZfbl00.Border.BackColor = back;
            }
            else
            {
                this.labYpName.Text = "医保";
                Color back = Color.LimeGreen;
                this.labYpmc.BackColor = Color.LimeGreen;
                this.txtPrice.BackColor = back;
                this.txtZfbl00.BackColor = back;
                this.txtPrice.Border.BackColor = back;
                this.txtZfbl00.Border.BackColor = back;
            }
            this.labYpmc.Text = yblbmc == null ? "" : yblbmc.ToString();
        }

        /// <summary>
        /// 修改grid表中字体颜色
        /// </summary>
        /// <param name="zfbl00"></param>
        private void setGridSelectForeColor(object zfbl00)
        {
            // A ratio of 1, written back as a double, prints as "1" and turns the first four
            // columns red. Color.Empty lets the columns inherit their normal colour again.
            string zfbl = zfbl00 == null ? "" : zfbl00.ToString();
            if ("1".Equals(zfbl))
            {
                Color color = Color.Red;
                this.gridYblb.Columns[0].DefaultCellStyle.ForeColor = color;
                this.gridYblb.Columns[1].DefaultCellStyle.ForeColor = color;
                this.gridYblb.Columns[2].DefaultCellStyle.ForeColor = color;
                this.gridYblb.Columns[3].DefaultCellStyle.ForeColor = color;
            }
            else
            {
                Color color = Color.Empty;
                this.gridYblb.Columns[0].DefaultCellStyle.ForeColor = color;
                this.gridYblb.Columns[1].DefaultCellStyle.ForeColor = color;
                this.gridYblb.Columns[2].DefaultCellStyle.ForeColor = color;
                this.gridYblb.Columns[3].DefaultCellStyle.ForeColor = color;
            }
        }

        private void treeCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a category node reruns the drug search.
            searchGrid();
        }

        /// <summary>
        /// 设置变动控件
        /// </summary>
        private void setChangeControl()
        {
            // The drug grid is unbound, but gridYblb stays bound and only loses its single row, so
            // its columns and styles remain.
            this.grdList.DataSource = null;
            if (this.gridYblb.DataSource != null)
            {
                DataTable dt = (DataTable)this.gridYblb.DataSource;
                if (dt != null && dt.Rows.Count > 0)
                    dt.Rows.RemoveAt(0);
            }
            this.linkMessage.Text = "";
            this.labPrice.Text = "合计：";
            this.txtPrice.Text = "";
            this.txtZfbl00.Text = "";
            this.labYpmc.Visible = false;
            this.labYpName.Visible = false;
        }
    }
}
