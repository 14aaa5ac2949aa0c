/*
 * Builds and runs the item search for a selection form. The typed text, the match-type and
 * search-type combos, the category tree selection and several checkboxes feed either getSearchSql,
 * which assembles one SQL string, or bindDgvListSource, which passes LIKE patterns to manager
 * query methods and binds the result through SetDgv into dgvList. The Shown handler wires the
 * search-change handlers after the initial values are set, and VisibleChanged removes them again
 * when the form is hidden. Tree children load lazily on expand, and arrow-key row moves detach
 * dgvList.SelectionChanged while the current cell changes. Helpers also compute a weighted
 * percentage from dgvYbxx, look up stock through database functions, and check for a pending
 * transfer order.
 */
namespace Medical.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using Medical.Common.Data;
    using Medical.Common.Handler;
    using Medical.Common.MessageShow;
    using Medical.Common.Util;
    using Medical.Entity.Common;
    using Medical.Entity.DoctorAdvice;

    public partial class JczlssProjectSelectorNew : Form
    {
        /// <summary>
        /// Returns a complete SELECT statement. One of three branches picks the base view from
        /// patient.YBZXLB and parameter ZS_ZFBRZFBLYBLB. A non-empty bh0000 adds a join to
        /// XT_CYZLXM. When XT_HISXTDBB is "9.0", the *_DJBZ views are used with an extra sfbzdj
        /// filter. Every later filter starts with " and ", so each base select must already contain
        /// a WHERE clause, which is why the unjoined forms use "where 1=1". The ORDER BY clause is
        /// appended last.
        /// </summary>
        private string getSearchSql()
        {
            StringBuilder buf = new StringBuilder();

            string isUsezf = SystemUtil.GetSystemParameter("ZS_ZFBRZFBLYBLB");
            string sff = SystemUtil.GetSystemParameter("XT_HISXTDBB");
            // With no patient the value stays "0", so only the second or third branch can run. A
            // null YBZXLB fails both comparisons and falls into the first branch.
            string ybzxlb = "0";
            if (patient != null)
            {
                ybzxlb = patient.YBZXLB;
            }
            if (ybzxlb != "0" && ybzxlb != "")
            {

                // bh0000 must be non-null here. Empty means no XT_CYZLXM join and no per-user
                // restriction.
                if (bh0000.Equals(""))
                {
                    if (sff == "9.0")
                    {
                        buf.Append(" select * from VW_ZS_ZLXMSRF_DZBL_DJBZ A where 1=1 ");
                        buf.Append(" and a.sfbzdj = sf_xt_getsfdjbybmbh(" + Util.SystemUtil.CurrentDeptRight.DeptId + ")");
                    }
                    else
                        buf.Append(" select * from VW_ZS_ZLXMSRF_DZBL A where 1=1 ");
                }
                else
                {
                    if (sff == "9.0")
                    {
                        buf.Append(" select A.* from VW_ZS_ZLXMSRF_DZBL_DJBZ A,XT_CYZLXM B where A.ZLXMID=B.ZLXMID ");
                        buf.Append(" and a.sfbzdj = sf_xt_getsfdjbybmbh(" + Util.SystemUtil.CurrentDeptRight.DeptId + ")");
                    }
                    else
                        buf.Append(" select A.* from VW_ZS_ZLXMSRF_DZBL A,XT_CYZLXM B where A.ZLXMID=B.ZLXMID ");

                    // bh0000 is appended without quotes, so it must be numeric text;
                    // chkXgxm_CheckedChanged fills it from LoginUser.UserId.
                    buf.Append(" AND B.BH0000=" ).Append(bh0000).Append(" ");
                    buf.Append(" AND B.ZHXMBZ = '0' ");
                    // yscyzdbz "1" keeps YSCYBZ '1' rows, "2" keeps YSCYBZ '0' rows, and any other
                    // value adds no YSCYBZ filter.
                    if (yscyzdbz == "1")
                        {
                            buf.Append(" AND B.YSCYBZ = '1' ");
                        }
                        else if(yscyzdbz=="2")
                        {
                            buf.Append(" AND B.YSCYBZ = '0' ");
                        }
                }
            }
            else if ( ybzxlb=="0" && isUsezf!="-1")
            {

                DataRow zfbl = manager.GetZfbrdyyb("自费");
                if (bh0000.Equals(""))
                {
                    if (sff == "9.0")
                    {
                        buf.Append(" select * from VW_ZS_ZLXMSRF_DZBL_DJBZ A where 1=1 ");
                        buf.Append(" and a.sfbzdj = sf_xt_getsfdjbybmbh(" + Util.SystemUtil.CurrentDeptRight.DeptId + ")");
                    }
                    else
                        buf.Append(" select * from VW_ZS_ZLXMSRF_DZBL A where 1=1 ");
                }
                else
                {
                    if (sff == "9.0")
                    {
                        buf.Append(" select A.* from VW_ZS_ZLXMSRF_DZBL_DJBZ A,XT_CYZLXM B where A.ZLXMID=B.ZLXMID ");
                        buf.Append(" and a.sfbzdj = sf_xt_getsfdjbybmbh(" + Util.SystemUtil.CurrentDeptRight.DeptId + ")");
                    }
                    else
                        buf.Append(" select A.* from VW_ZS_ZLXMSRF_DZBL A,XT_CYZLXM B where A.ZLXMID=B.ZLXMID ");

                    buf.Append(" AND B.BH0000=" ).Append(bh0000).Append(" ");
                    buf.Append(" AND B.ZHXMBZ = '0' ");
                    if (yscyzdbz == "1")
                    {
                        buf.Append(" AND B.YSCYBZ = '1' ");
                    }
                    else if (yscyzdbz == "2")
                    {
                        buf.Append(" AND B.YSCYBZ = '0' ");
                    }
                }
            }
            else if (ybzxlb == "0" && isUsezf == "-1")
            {
                if (bh0000.Equals(""))
                {
                    if (sff == "9.0")
                    {
                        buf.Append(" select * from VW_ZS_ZLXMSRF_DZBL_DJBZ A where 1=1 ");
                        buf.Append(" and a.sfbzdj = sf_xt_getsfdjbybmbh(" + Util.SystemUtil.CurrentDeptRight.DeptId + ")");
                    }
                    else
                        buf.Append(" select * from VW_ZS_ZLXMSRF_DZBL A where 1=1 ");
                }
                else
                {
                    if (sff == "9.0")
                    {
                        buf.Append(" select A.* from VW_ZS_FBFYYZ_DZBL A,XT_CYZLXM B where A.ZLXMID=B.ZLXMID ");
                        buf.Append(" and a.sfbzdj = sf_xt_getsfdjbybmbh(" + Util.SystemUtil.CurrentDeptRight.DeptId + ")");
                    }
                    else
                        buf.Append(" select A.* from VW_ZS_FBFYYZ A,XT_CYZLXM B where A.ZLXMID=B.ZLXMID ");

                    buf.Append(" AND B.BH0000=" ).Append(bh0000).Append(" ");
                    buf.Append(" AND B.ZHXMBZ = '0' ");
                    if (yscyzdbz == "1")
                        {
                            buf.Append(" AND B.YSCYBZ = '1' ");
                        }
                    else if (yscyzdbz == "2")
                    {
                        buf.Append(" AND B.YSCYBZ = '0' ");
                    }
                }
            }

            // Limits results to items for the current hospital or with no hospital id. The column
            // is YYID00 in the 9.0 views and FYID00 otherwise, and the non-9.0 form also accepts
            // '0'.
            if (ckhxsbyxm.Checked)
            {
                if (sff == "9.0")
                    buf.Append(" AND (a.YYID00 = '" + SystemUtil.HospitalInfo.Id + "' or a.YYID00 is null ) ");//或者是某院区的项目
                else
                    buf.Append(" AND (a.FYID00 = '" + SystemUtil.HospitalInfo.Id + "' or a.FYID00 is null  or a.FYID00='0') ");//或者是某院区的项目
            }

            string orderByStr = " order by pxxh00,pysm00";

            // The text is trimmed, upper-cased and has quotes doubled. Match index 0 is a prefix
            // LIKE, 1 is a contains LIKE, and 2 requires every character separately through
            // getSearch. Search index 0 targets pysm00, 1 targets wbsm00, and every other index
            // targets zlxmjc. The ORDER BY follows the searched column after pxxh00.
            if (txtsearchStr.Text.Trim() != "")
            {
                string appendBuf = "";
                string svalue = txtsearchStr.Text.Trim().ToUpper();
                if (cmbSearchType.SelectedIndex == 0)
                {
                    if (cmbMatchType.SelectedIndex == 0) appendBuf = appendBuf + " and  UPPER(pysm00) like '" + svalue.Replace("'", "''") + "%'";
                    if (cmbMatchType.SelectedIndex == 1) appendBuf = appendBuf + " and  UPPER(pysm00) like '%" + svalue.Replace("'", "''") + "%'";
                    // Example: "AB" appends " and (UPPER(pysm00)  like '%A%') and (UPPER(pysm00)
                    // like '%B%') ", so the letters may appear in any order.
                    if (cmbMatchType.SelectedIndex == 2) appendBuf = appendBuf + " and " + getSearch("UPPER(pysm00)", svalue);
                    orderByStr = " order by pxxh00,pysm00";
                }
                else if (cmbSearchType.SelectedIndex == 1)
                {
                    if (cmbMatchType.SelectedIndex == 0) appendBuf = appendBuf + " and  UPPER(wbsm00) like '" + svalue.Replace("'", "''") + "%'";
                    if (cmbMatchType.SelectedIndex == 1) appendBuf = appendBuf + " and  UPPER(wbsm00) like '%" + svalue.Replace("'", "''") + "%'";
                    if (cmbMatchType.SelectedIndex == 2) appendBuf = appendBuf + " and " + getSearch("UPPER(wbsm00)", svalue);
                    orderByStr = " order by pxxh00,wbsm00";
                }
                else
                {
                    if (cmbMatchType.SelectedIndex == 0) appendBuf = appendBuf + " and  UPPER(zlxmjc) like '" + svalue.Replace("'", "''") + "%'";
                    if (cmbMatchType.SelectedIndex == 1) appendBuf = appendBuf + " and  UPPER(zlxmjc) like '%" + svalue.Replace("'", "''") + "%'";
                    if (cmbMatchType.SelectedIndex == 2) appendBuf = appendBuf + " and " + getSearch("UPPER(zlxmjc)", svalue);
                    orderByStr = " order by pxxh00,zlxmjc";
                }
                buf.Append(appendBuf);
            }
            // Every node reaching here needs a non-null Tag. A Tag other than "" or "-1" is
            // treated as a code prefix on zlxmbh. A Tag of "-1" filters by lbbh00 alone. The node
            // Name is inserted raw into an IN list, so it must hold comma-separated numbers.
            if (jykmTrv.SelectedNode != null)
            {

                if (jykmTrv.SelectedNode.Tag.ToString() != "" && jykmTrv.SelectedNode.Tag.ToString() != "-1")
                {
                    buf.Append(" and zlxmbh like '" + Convert.ToString(jykmTrv.SelectedNode.Tag) + "%'");
                    // The extra lbbh00 restriction for coded nodes applies only when
                    // ZS_SFKQZRZYYZLC is "Y" and SystemUtil.isZrzyHz is set.
                    if (SystemUtil.GetSystemParameter("ZS_SFKQZRZYYZLC", "N") == "Y" && SystemUtil.isZrzyHz)
                    {
                        buf.Append(" and lbbh00 in (" + jykmTrv.SelectedNode.Name + ")");
                    }
                }
                else if (jykmTrv.SelectedNode.Tag.ToString() == "-1")
                {
                    buf.Append(" and lbbh00 in (" + jykmTrv.SelectedNode.Name + ")");
                }
            }

            // AND binds tighter than OR in SQL, so items with mzzybz 1 or 2 always pass. Items
            // with mzzybz 3 pass only if they are listed for the current department: in xt_kskdxm
            // under 9.0, or in bm_zlxmff_kdks00 otherwise.
            if (SystemUtil.GetSystemParameter("XT_HISXTDBB") == "9.0")
            {
                buf.Append(@" and (mzzybz in ('1','2') or mzzybz=3 and a.zlxmid in (select zlxmid from xt_kskdxm where zlxmid=a.zlxmid and kdksbh =" + SystemUtil.CurrentDeptRight.DeptId + "))");
            }
            else
            {
                buf.Append(@" and (mzzybz in ('1','2') or mzzybz=3 and a.zlxmid in (select zlxmid from bm_zlxmff_kdks00 where zlxmid=a.zlxmid and kdks00 =" + SystemUtil.CurrentDeptRight.DeptId + "))");
            }
            // clbz00 equal to "0" removes category numbers 3, 4 and 7; any other value leaves them
            // in.
            if (clbz00 == "0") {//药品不可以开
                buf.Append(@" and lbbh00 not in(3,4,7)");
            }
            //用药规则，过滤药品
            if (SystemUtil.GetSystemParameter("YS_SFXMKQYY") == "Y")
            {//6~7岁特殊处理   '1'婴幼儿药品    '2'儿童药品   null是可以开的
                // patient must be non-null when YS_SFXMKQYY is "Y". For example, BRNL00 = 6
                // excludes SFYEXM '1', while BRNL00 = 7 excludes '2'.
                if (patient.BRNL00 <= 6)
                    buf.Append(" and A.SFYEXM <> '1'");
                else
                    buf.Append(" and A.SFYEXM <> '2'");
            }
            buf.Append(orderByStr);
            return buf.ToString();
        }
        /// <summary>
        /// Builds one "(field  like '%c%')" clause per character of strValue, joined with " and ",
        /// with each character's quote doubled. The first clause is detected by the buffer still
        /// being empty. An empty strValue returns "", and getSearchSql never passes one because it
        /// checks for non-empty text first.
        /// </summary>
        private string getSearch(string FieldName, string strValue)
        {
            StringBuilder buf = new StringBuilder();

            for (int i = 0; i < strValue.Length; i++)
            {
                if (buf.ToString() == "")
                {
                    buf.Append("(" + FieldName);
                    buf.Append("  like '");
                }
                else
                {
                    buf.Append(" and ");
                    buf.Append("(" + FieldName);
                    buf.Append("  like '");
                }
                buf.Append("%");
                buf.Append(strValue.Substring(i, 1).Replace("'", "''"));
                buf.Append("%') ");
            }

            return buf.ToString();
        }

        /// <summary>
        /// Loads child categories on first expand. A node counts as already loaded when its first
        /// child has non-blank text; the blank placeholder child added below does not count, so it
        /// is cleared and replaced. Children are queried with fixed brlb00 1 and ybzxlb "0", using
        /// the expanded node's Tag. Errors are shown rather than thrown.
        /// </summary>
        private void jykmTrv_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Nodes.Count > 0 && e.Node.Nodes[0].Text.Trim() != "")
                {
                    return;
                }
                e.Node.Nodes.Clear();
                int brlb00 = 1;
                string fbbh00 = e.Node.Tag.ToString();
                string ybzxlb = "0";
                DataTable dt = manager.GetZhenliaoxmfl(brlb00, fbbh00, ybzxlb);
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = Convert.ToString(dr["Zlxmjc"]);
                    tn.Tag = Convert.ToString(dr["Zlxmbh"]);
                    tn.Name = Convert.ToString(dr["Zlxmid"]);
                    // Gives each new child a blank placeholder so it shows an expand glyph and
                    // loads its own children when opened.
                    tn.Nodes.Add(new TreeNode());//添加展开节点
                    e.Node.Nodes.Add(tn);
                }
            }
            catch (Exception exception)
            {
                CustomerMessageBox.Show(exception.Message, "诊疗项目辅助输入法", exception, "JczlssProjectSelectorNew#jykmTrv_AfterExpand");
            }
        }

        /// <summary>
        /// Checked restricts results to the logged-in user's items, with yscyzdbz "2" (YSCYBZ '0').
        /// Unchecking clears bh0000 but leaves yscyzdbz as it was. Either way the grid is rebuilt.
        /// </summary>
        private void chkXgxm_CheckedChanged(object sender, EventArgs e)
        {
            if (chkXgxm.Checked)
            {
                bh0000 = SystemUtil.LoginUser.UserId.ToString();
                yscyzdbz = "2";
            }
            else
            {
                bh0000 = "";
            }
            bindDgv();
        }


        //修改颜色和医保代码
        private void setYblbControl(object yblb00, object yblbmc)
        {
            // A null or empty yblb00, or "7", selects LightCoral and "非医保"; any other value
            // selects LimeGreen and "医保". Equals compares against string values, so a boxed number
            // 7 takes the "医保" path. The same color goes to the label, both text boxes and their
            // borders.
            labYpmc.Visible = true;
            labYpName.Visible = true;
            Color color;

            if (yblb00 == null || yblb00.Equals("") || yblb00.Equals("7"))
            {
                color = Color.LightCoral;
                labYpName.Text = "非医保";
                labYpmc.BackColor = color;
                labYpmc.ForeColor = Color.White;
                txtBl.BackColor = color;
                txtDj.BackColor = color;
                txtDj.Border.BackColor = color;
                txtBl.Border.BackColor = color;
            }
            else
            {
                color = Color.LimeGreen;
                labYpName.Text = "医保";
                labYpmc.BackColor = color;
                labYpmc.ForeColor = Color.Empty;
                txtBl.BackColor = color;
                txtDj.BackColor = color;
                txtDj.Border.BackColor = color;
                txtBl.Border.BackColor = color;
            }
            labYpmc.Text = yblbmc == null ? "" : yblbmc.ToString();
        }
        /// <summary>
        /// Builds LIKE patterns for the manager query methods instead of raw SQL. Match index 0
        /// gives "text%", 1 gives "%text", and 2 gives "%text%". Search index 2 fills jylbbh and 3
        /// fills zlxmjc, which differs from the index mapping in getSearchSql. Paging stays null.
        /// </summary>
        public void bindDgvListSource(string ybzxlb)
        {

            string isUsezf = SystemUtil.GetSystemParameter("ZS_ZFBRZFBLYBLB");
            DataTable dt = null;
            String jylbbh = null;
            String pysm00 = null;
            String wbsm00 = null;
            String zlxmjc = null;
            int? pageIndex = null, pageSize = null;

            String ybbrlb = null, fbbh00 = null, bh0000s = null, yscyzdbz1 = null;
            String likeStr;
            if (txtsearchStr.Text.Trim() != "")
            {
                likeStr = txtsearchStr.Text.Trim();
                if (cmbMatchType.SelectedIndex == 0) likeStr += "%";
                if (cmbMatchType.SelectedIndex == 1) likeStr = "%" + likeStr;
                if (cmbMatchType.SelectedIndex == 2) likeStr = "%" + likeStr + "%";

                if (cmbSearchType.SelectedIndex == 0)
                {
                    pysm00 = likeStr.Trim();
                }
                else if (cmbSearchType.SelectedIndex == 1)
                {
                    wbsm00 = likeStr.Trim();
                }
                else if (cmbSearchType.SelectedIndex == 2)
                {
                    jylbbh = likeStr.Trim();
                }
                else if (cmbSearchType.SelectedIndex == 3)
                {
                    zlxmjc = likeStr.Trim();
                }
            }
            // A selected tree node with a non-empty Tag replaces any jylbbh taken from the search
            // text with Tag plus "%".
            if (jykmTrv.SelectedNode != null)
            {

                if (jykmTrv.SelectedNode.Tag.ToString() != "")
                {
                    jylbbh = Convert.ToString(jykmTrv.SelectedNode.Tag) + "%";
                }
            }
            // SelectionChanged is detached while the grid is rebound and reattached after SetDgv,
            // so rebinding does not run the selection handler.
            this.dgvList.SelectionChanged -= new System.EventHandler(this.dgvList_SelectionChanged);
            if (ybzxlb != "0" && ybzxlb != "")
            {
                // This branch ignores the ybzxlb argument's value and reads YBZXLB, YBBRLB and
                // FBBH00 from patient, which must be non-null here.
                ybzxlb = patient.YBZXLB;
                ybbrlb = patient.YBBRLB;
                fbbh00 = patient.FBBH00.ToString();
                bh0000s = bh0000;
                yscyzdbz1 = yscyzdbz;
                dt = manager.GetYbFzsrfxm(jylbbh, pysm00, wbsm00, zlxmjc, pageIndex, pageSize, ybzxlb, ybbrlb, fbbh00, yscyzdbz1, bh0000s);
            }
            else if (ybzxlb == "0" && isUsezf != "-1")
            {
                // With no insurance category on the patient, the category values come from the
                // "自费" row that manager.GetZfbrdyyb returns.
                DataRow dr = manager.GetZfbrdyyb("自费");
                ybzxlb = Convert.ToString(dr["Ybzxlb"]);
                ybbrlb = Convert.ToString(dr["Ybbrlb"]);
                fbbh00 = Convert.ToString(dr["Fbbh00"]);
                bh0000s = bh0000;
                yscyzdbz1 = yscyzdbz;
                dt = manager.GetYbFzsrfxm(jylbbh, pysm00, wbsm00, zlxmjc, pageIndex, pageSize, ybzxlb, ybbrlb, fbbh00, yscyzdbz1, bh0000s);
            }
            else if (ybzxlb == "0" && isUsezf == "-1")
            {
                bh0000s = bh0000;
                yscyzdbz1 = yscyzdbz;
                dt = manager.GetFzsrfxm(jylbbh, pysm00, wbsm00, zlxmjc, pageIndex, pageSize, yscyzdbz1, bh0000s);
            }
            SetDgv(dgvList, dt);
            this.dgvList.SelectionChanged += new System.EventHandler(this.dgvList_SelectionChanged);

        }
        /// <summary>
        /// 0x312 is the Win32 WM_HOTKEY message, whose WParam carries the hotkey id. Id 1 closes
        /// the form, and every message still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            if (msg == 0x312)
            {
                msg = m.WParam.ToInt32();
                if (msg == 1) { Close(); }
            }
            base.WndProc(ref m);
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Writes into txtBl the share of the total amount (xmje00 × sfcs00 per row) weighted by
        /// each row's zfbl00 percentage, where a blank zfbl00 counts as 100%. Rows with blank
        /// xmje00 are skipped. Example: 10 × 2 at "20%" plus 5 × 1 blank gives 4 + 5 = 9 of 25, so
        /// "36%". An empty grid returns without changing txtBl. If every row is skipped, both sums
        /// stay 0 and the division gives NaN.
        /// </summary>
        private void calbl()
        {
            double yblbbl = 0;//yblb00为医保
            double gpcbl = 0;
            double bl = 100;
            if (!(dgvYbxx.Rows.Count > 0))
                return;
            foreach (DataGridViewRow dgvrow in dgvYbxx.Rows)
            {
                if (Convert.ToString(dgvrow.Cells["zfbl00"].Value).Trim() != "")
                {
                    if (Convert.ToString(dgvrow.Cells["xmje00"].Value).Trim() != "")
                    {
                        gpcbl = Convert.ToDouble(dgvrow.Cells["xmje00"].Value) * Convert.ToDouble(dgvrow.Cells["sfcs00"].Value) + gpcbl;
                        yblbbl = Convert.ToDouble(Convert.ToString(dgvrow.Cells["zfbl00"].Value).Trim().Trim(new char[] { '%' })) * Convert.ToDouble(dgvrow.Cells["xmje00"].Value) * Convert.ToDouble(dgvrow.Cells["sfcs00"].Value) / 100 + yblbbl;
                    }
                }
                else
                {
                    if (Convert.ToString(dgvrow.Cells["xmje00"].Value).Trim() != "")
                    {
                        gpcbl = Convert.ToDouble(dgvrow.Cells["xmje00"].Value) * Convert.ToDouble(dgvrow.Cells["sfcs00"].Value) + gpcbl;
                        yblbbl = 1 * Convert.ToDouble(dgvrow.Cells["xmje00"].Value) * Convert.ToDouble(dgvrow.Cells["sfcs00"].Value) + yblbbl;
                    }
                }
            }
            bl = Math.Round((yblbbl / gpcbl) * 100, 2);
            txtBl.Text = bl.ToString() + "%";
        }

        private void ObservationProjectSelector_Shown(object sender, EventArgs e)
        {

            // Resets the result list and the two flags before the tree expansion below can fire
            // handlers.
            resultList = new ArrayList();
            current = true;
            firstinparam = true;
            if (jykmTrv.Nodes.Count > 0)
            {
                // Expanding the first root and its first child runs jykmTrv_AfterExpand, which
                // loads their children. AfterSelect is not yet wired, so selecting the root here
                // triggers no search.
                jykmTrv.Nodes[0].Expand();

                jykmTrv.SelectedNode = jykmTrv.Nodes[0];
                if (jykmTrv.Nodes[0].Nodes.Count > 0)
                {
                    jykmTrv.Nodes[0].Nodes[0].Expand();
                }
            }

            initCombox();
            txtsearchStr.Text = searchText;
            txtsearchStr.SelectionStart = txtsearchStr.Text.Length;
            // The handlers are attached only after initCombox and the initial text assignment, so
            // those changes do not rebuild the grid; the single bindDgv call below does it once.
            cmbMatchType.SelectedIndexChanged += new System.EventHandler(this.txtsearchStr_TextChanged);
            cmbSearchType.SelectedIndexChanged += new System.EventHandler(this.txtsearchStr_TextChanged);
            txtsearchStr.TextChanged += new System.EventHandler(this.txtsearchStr_TextChanged);
            jykmTrv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.jykmTrv_AfterSelect);
            bindDgv();
            txtsearchStr.Focus();
        }

        /// <summary>
        /// Shared by the text box and both combos. Only a change in cmbSearchType alters the IME:
        /// index 2 sets ImeMode.Hangul and any other index disables IME. Every call rebuilds the
        /// grid and returns focus to the search box.
        /// </summary>
        private void txtsearchStr_TextChanged(object sender, EventArgs e)
        {

            if (sender is DevComponents.DotNetBar.Controls.ComboBoxEx && (sender as DevComponents.DotNetBar.Controls.ComboBoxEx).Name == cmbSearchType.Name)
            {
                if (cmbSearchType.SelectedIndex == 2)
                {
                    txtsearchStr.ImeMode = System.Windows.Forms.ImeMode.Hangul;
                }
                else
                {
                    txtsearchStr.ImeMode = System.Windows.Forms.ImeMode.Disable;
                }
            }
            bindDgv();
            txtsearchStr.Focus();
        }

        #region 显示


        /// <summary>
        /// When the form is hidden, detaches the five handlers attached in the Shown handler and
        /// bindDgvListSource. Removing a handler that is not attached has no effect.
        /// </summary>
        private void JczlssProjectSelectorNew_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                cmbMatchType.SelectedIndexChanged -= new System.EventHandler(this.txtsearchStr_TextChanged);
                cmbSearchType.SelectedIndexChanged -= new System.EventHandler(this.txtsearchStr_TextChanged);
                txtsearchStr.TextChanged -= new System.EventHandler(this.txtsearchStr_TextChanged);
                jykmTrv.AfterSelect -= new TreeViewEventHandler(this.jykmTrv_AfterSelect);
                dgvList.SelectionChanged -= new System.EventHandler(this.dgvList_SelectionChanged);
            }
        }

        private void JczlssProjectSelectorNew_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

        }

        /// <summary>
        /// Blocks typing a single quote into the search box; getSearchSql still doubles quotes for
        /// text that arrives another way.
        /// </summary>
        private void txtsearchStr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Does nothing without a current row. When ZS_FYPSFQYYHXMSM is "Y", the method always
        /// returns after its inner block, so neither dialog below can open, and any error in that
        /// block is swallowed.
        /// </summary>
        private void btnXmsm_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvList.CurrentRow == null)
                {
                    return;
                }
                bool cdss = true;
                if (SystemUtil.GetSystemParameter("ZS_FYPSFQYYHXMSM", "N") == "Y")
                {
                    try {
                        if (Convert.ToInt64(dgvList.CurrentRow.Cells["zlxmid"].Value) > 0)
                        {
                            string jylb = Convert.ToString(dgvList.CurrentRow.Cells["clmLBMC"].Value);
                            int cdssid = 0;
                            // "检验" and "化验" map to cdssid 4, "检查" maps to 1, and every other
                            // category keeps 0. The zlxmid and zlxmjc values are set on
                            // CDSSHandler before GetXWWX is called.
                            if (jylb == "检验" || jylb == "化验")
                            {
                                cdssid = 4;
                            }
                            else if (jylb == "检查")
                            {
                                cdssid = 1;
                            }

                            CDSSHandler.YJDJH00 = "";
                            CDSSHandler.zlxmid = dgvList.CurrentRow.Cells["zlxmid"].Value.ToString();
                            CDSSHandler.zlxmjc = dgvList.CurrentRow.Cells["zlxmjc"].Value.ToString();                            
                            CDSSHandler.GetXWWX("", cdssid);
                            cdss = false;
                        }
                        else
                            cdss = true;
                    }
                    catch { }
                    return;                 
                }

                // cdss is set false only inside the block that always returns, so when execution
                // reaches here cdss is still true. Therefore FrmXmsm opens whenever ZS_XSXMXGXX is
                // not "Y".
                if (SystemUtil.GetSystemParameter("ZS_XSXMXGXX", "N") == "Y")
                {
                    if (dgvList.CurrentRow == null)
                    {
                        return;
                    }
                    Medical.Common.ObservationInput.Frmxmxgxx form =                
                        new Medical.Common.ObservationInput.Frmxmxgxx(Convert.ToInt64(dgvList.CurrentRow.Cells["zlxmid"].Value));
                    form.ShowDialog();
                }
                else if (cdss)
                {
                    Medical.Common.ObservationInput.FrmXmsm form =
                        new Medical.Common.ObservationInput.FrmXmsm(Convert.ToInt64(dgvList.CurrentRow.Cells["zlxmid"].Value));
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                CustomerMessageBox.Show(ex.Message, "项目说明", ex, "JczlssProjectSelectorNew#btnXmsm_Click");
            }

        }

        /// <summary>
        /// With an empty search box, toggling the filter skips the refresh; the filter takes effect
        /// on the next rebuild.
        /// </summary>
        private void ckhxsbyxm_CheckedChanged(object sender, EventArgs e)
        {
            if (txtsearchStr.Text == "")
            {
                return;
            }
            bindDgv();
        }

        /// <summary>
        /// 计算库存。
        /// </summary>
        /// <param name="xmid00">项目id</param>
        /// <param name="ksbh00">执行科室编号</param>
        /// <returns></returns>
        private string JSWCKC(int xmid00, string ksbh00, string lb0000)
        {
            // The department defaults to ksbh00. When WZ_SFKSKCWZTYWZYKSXH is "1", it is replaced
            // by that department's DYZYKS unless DYZYKS is "0" or empty. Otherwise it is replaced
            // by the first ZXKSBH in xt_kszxxm for the item, if there is one.
            string zxks = ksbh00;
            if (SystemUtil.GetSystemParameter("WZ_SFKSKCWZTYWZYKSXH", "0") == "1")
            {
                string ccxx_sq = @"select DYZYKS from bm_bmbm00 where BMBH00='" + (ksbh00 ?? "").Replace("'", "''") + "'";
                DataTable bldt = OracleDataAccess.ExecuteDataSet(ccxx_sq).Tables[0];
                if (bldt != null && bldt.Rows.Count > 0)
                {
                    if (bldt.Rows[0][0].ToString() != "0" && bldt.Rows[0][0].ToString() != "")
                    {
                        zxks = bldt.Rows[0][0].ToString();
                    }
                }
            }
            else
            {
                string zxks_sql = "select ZXKSBH from xt_kszxxm where zlxmid=" + xmid00 + "";
                DataTable zxks_dt = OracleDataAccess.ExecuteDataSet(zxks_sql).Tables[0];
                if (zxks_dt.Rows.Count > 0)
                {
                    zxks = zxks_dt.Rows[0]["ZXKSBH"].ToString();
                }
            }
            // zxks is inserted unquoted, so it must be numeric text. A missing row or an empty
            // function result both return "0".
            string sql = "select SF_KS_GETWZKC(" + xmid00 + "," + zxks + ",'0') WCKC00 from dual";
            DataTable kcdt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (kcdt != null && kcdt.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(kcdt.Rows[0]["WCKC00"].ToString()))
                    return kcdt.Rows[0]["WCKC00"].ToString();
                else
                    return "0";
            }
            else
                return "0";
        }

        //检查化验标志。是否正在转科或已转科
        private bool CheckHZ(string yzxx00)
        {
            // Flags the order text when it contains "转科医嘱" or any name from the BM_TYZD00 entries
            // under '出院标志性医嘱'. yzxx00 must be non-null. Unflagged text returns false without
            // querying.
            bool flag = false;
            string sql = string.Empty;
            string sql2 = string.Empty;
            List<NameValueEntity> nve = CommonHandler.GetBasicDataByNameValue("BM_TYZD00", "", "MC0000", "XSXH00", "where ZDMC00='出院标志性医嘱'");
            if (yzxx00.Contains("转科医嘱"))
                flag = true;
            foreach (NameValueEntity n in nve)
            {
                if (yzxx00.Contains(n.Name))
                {
                    flag = true;
                }
            }
            if (flag)
            {
                // Only the newest zs_hzsq00 request (by sqrq00) with zt0000 '1' or '6' is checked.
                // Its yzmxid is inserted raw into an IN list, so it must be comma-separated ids.
                // The method returns true if any of those orders has yzzt00 '0', '1', '2' or '7'.
                sql = "select * from zs_hzsq00 where zt0000 in('1','6') and ZYID00=" + patient.ZYID00 + " order by sqrq00 desc";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["yzmxid"].ToString().Length > 0)
                    {
                        sql2 = "select * from bq_yjyz00 where zyid00=" + patient.ZYID00 + " and  yzzt00 in('0','1','2','7') and yzmxid in(" + dt.Rows[0]["yzmxid"].ToString() + ")";
                        DataTable dt2 = OracleDataAccess.ExecuteDataSet(sql2).Tables[0];
                        if (dt2 != null && dt2.Rows.Count > 0)
                            return true;
                    }
                }
            }
            return false;
        }

        private void SetDgv(DataGridView dgv, DataTable table)
        {
            // Clone copies only the schema, so the rows are copied through ItemArray into a fresh
            // DataSet; table must be non-null, because this happens outside the try. If a saved
            // file Accounts\{form name}_{grid name}.xml exists, ReadXml reads it into the same
            // set, with DTDs ignored and no resolver. The grid is then bound to the first table.
            DataSet set = new DataSet();
            DataTable table2 = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                table2.Rows.Add(row.ItemArray);
            }
            set.Tables.Add(table2);
            try
            {
                string sFile =
                    Application.StartupPath + @"\Accounts\" + Name + "_" + dgv.Name + ".xml";
                if (File.Exists(sFile))
                {
                    using (XmlReader reader = XmlReader.Create(sFile, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    {
                        set.ReadXml(reader);
                    }
                }
                dgv.DataSource = set.Tables.Count > 0 ? set.Tables[0] : null;
                DataGridViewColumnStyle style = new DataGridViewColumnStyle(dgv);
                // The two insurance labels are hidden whenever bz0000 is not visible.
                if (!bz0000.Visible)
                {
                    labYpName.Visible = labYpmc.Visible = false;
                }
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show(exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        private void JczlssProjectSelectorNew_Load(object sender, EventArgs e)
        {
            try
            {
                initDgvList();
            }
            catch (Exception exception)
            {
                CustomerMessageBox.Show(exception.Message, "项目说明", exception, "JczlssProjectSelectorNew#btnXmsm_Click");
            }
        }

        /// <summary>
        /// Return or Space runs the confirm handler. Up and Down move the current cell one row
        /// within bounds in the zlxmjc column, with SelectionChanged detached during the move.
        /// </summary>
        private void txtsearchStr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                confirmBtn_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (dgvList.CurrentRow != null && dgvList.CurrentRow.Index < dgvList.Rows.Count - 1)
                {
                    dgvList.SelectionChanged -= new System.EventHandler(this.dgvList_SelectionChanged);
                    dgvList.CurrentCell = dgvList["zlxmjc", dgvList.CurrentRow.Index + 1];
                    dgvList.SelectionChanged += new System.EventHandler(this.dgvList_SelectionChanged);
                }

            }
            else if (e.KeyCode == Keys.Up)
            {
                if (dgvList.CurrentRow != null && dgvList.CurrentRow.Index > 0)
                {
                    dgvList.SelectionChanged -= new System.EventHandler(this.dgvList_SelectionChanged);
                    dgvList.CurrentCell = dgvList["zlxmjc", dgvList.CurrentRow.Index - 1];
                    dgvList.SelectionChanged += new System.EventHandler(this.dgvList_SelectionChanged);
                }
            }
        }

        /// <summary>
        /// Runs the selection handler after an arrow-key move in the grid. It passes null sender
        /// and args, so that handler must not use them.
        /// </summary>
        private void dgvList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                dgvList_SelectionChanged(null, null);
            }
        }
        #endregion
    }
}
