/*
 * Edits the permission rows kept in ZS_TYQXZD for one of two patient categories chosen in cmbBRLB.
 * LoadQX reads the document items from zs_blzcxm, with a flag saying whether the category already
 * has a row for each, and binds them to dgvWS. It then ticks the standing-order boxes in gpanec
 * and the one-time-order boxes in gpanel from the 长嘱权限 and 临嘱权限 rows, and sets the tabFYP detail
 * panels from KZQXPZ. Save turns the ticked grid rows and boxes into WSEntity rows, deletes every
 * row of the category and inserts the new ones. btnSave_Click runs Save and then LoadQX.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Medical.Common.Data;
using Medical.Entity.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Medical.Common
{
    public partial class FrmBLWSYZQX : Form
    {
        public FrmBLWSYZQX()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Category key used by the order-tab queries in LoadQX. Only cmbBRLB_SelectedIndexChanged
        /// assigns it, so it stays empty until that handler runs, while the document query and Save
        /// read the combo directly.
        /// </summary>
        string QXBH00 = string.Empty;
        /// <summary>
        /// 记录病历文书类型的权限配置信息
        /// </summary>
        public class WSEntity
        {
            /// <summary>
            /// The public fields and the properties share storage, so either path reads the same
            /// value. Save assigns through the properties and never sets BZ0000, which leaves it
            /// null.
            /// </summary>
            public string _QXBH00;
            public string _QXMC00;
            public string _VALUE0;
            public string _BZ0000;
            public string _CtrlName;
            public string _KZQXPZ;
            public string QXBH00
            {
                get { return _QXBH00; }
                set { _QXBH00 = value; }
            }
            public string QXMC00
            {
                get { return _QXMC00; }
                set { _QXMC00 = value; }
            }
            public string VALUE0
            {
                get { return _VALUE0; }
                set { _VALUE0 = value; }
            }
            public string BZ0000
            {
                get { return _BZ0000; }
                set { _BZ0000 = value; }
            }
            public string CtrlName
            {
                get { return _CtrlName; }
                set { _CtrlName = value; }
            }
            public string KZQXPZ
            {
                get { return _KZQXPZ; }
                set { _KZQXPZ = value; }
            }
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so a value fits inside a '...' SQL literal, for example a'b
            // becomes a''b. A null input stays null, and concatenation then adds nothing between
            // the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The Value strings of the two entries are the QXBH00 keys that the form reads and writes
        /// in ZS_TYQXZD. The Name strings are only displayed.
        /// </summary>
        private void FrmBLWSYZQX_Load(object sender, EventArgs e)
        {
            List<NameValueEntity> list = new List<NameValueEntity>();
            NameValueEntity nve = new NameValueEntity("择日住院", "ZRZY00");
            list.Add(nve);
            nve = new NameValueEntity("择日住院&日间手术", "ZRRJSS");
            list.Add(nve);
            cmbBRLB.DisplayMember = "Name";
            cmbBRLB.ValueMember = "Value";
            cmbBRLB.DataSource = list;
            // Selecting an index assigns the first category, and LoadQX then fills the grid and
            // tabs for it.
            cmbBRLB.SelectedIndex = 0;
            LoadQX();
        }

        private void cmbBRLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the field in step with the combo before reloading, because the order queries
            // in LoadQX use the field.
            QXBH00 = cmbBRLB.SelectedValue.ToString();
            LoadQX();
        }

        /// <summary>
        /// Refills the form from the database. Every CheckBoxX in gpanec and gpanel is set to
        /// ticked or unticked. CheckMXPanelValue runs only when a tabFYP row exists, so without one
        /// this method leaves the detail panels as they were.
        /// </summary>
        private void LoadQX()
        {
            string selectedstr = string.Empty;
            string selectedstrlz = string.Empty;
            //查询可配权限的病理文书类型
            string sql = "select (select decode(value0,'',0,1) from ZS_TYQXZD where value0=a.blxz00 and QXBH00='" + SqlText(cmbBRLB.SelectedValue.ToString()) + "' and  rownum=1) XZ0000,  a.BLXMID,a.BLXMMC,a.BLXZ00 from zs_blzcxm a order by blxmid";
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            dgvWS.DataSource = dt;
            //权限控制加载
            string sql1 = "select * from ZS_TYQXZD where QXMC00='长嘱权限' and  QXBH00='" + SqlText(QXBH00) + "'";
            DataTable dtcz = OracleDataAccess.ExecuteDataSet(sql1).Tables[0];
            string sql3 = "select * from ZS_TYQXZD where QXMC00='临嘱权限' and  QXBH00='" + SqlText(QXBH00) + "'";
            DataTable dtlz = OracleDataAccess.ExecuteDataSet(sql3).Tables[0];
            if (dtcz.Rows.Count > 0)
            {
                foreach (DataRow dr in dtcz.Rows)
                {
                    selectedstr = selectedstr + dr["VALUE0"].ToString() + ",";
                    // Only the tabFYP row carries KZQXPZ, the comma-joined Tags of the checked
                    // boxes in the matching detail panel.
                    if (dr["CTRLNAME"] + "" == "tabFYP")
                    {
                        CheckMXPanelValue(czPnl, dr["KZQXPZ"] + "");
                    }

                }
                if (selectedstr.Length > 0)
                {
                    // Drops the trailing comma, so two rows with VALUE0 A and B give "A,B".
                    selectedstr = selectedstr.Substring(0, selectedstr.Length - 1);
                }
            }
            // Runs even when no rows were found, passing an empty string, so the standing-order
            // boxes are unticked for a category with no stored rows.
            SetControl(selectedstr, "0");
            if (dtlz.Rows.Count > 0)
            {
                foreach (DataRow dr in dtlz.Rows)
                {
                    selectedstrlz = selectedstrlz + dr["VALUE0"].ToString() + ",";
                    if (dr["CTRLNAME"] + "" == "tabFYP")
                    {
                        CheckMXPanelValue(lzPnl, dr["KZQXPZ"] + "");
                    }

                }
                if (selectedstrlz.Length > 0)
                {
                    selectedstrlz = selectedstrlz.Substring(0, selectedstrlz.Length - 1);
                }
            }
            SetControl(selectedstrlz, "1");
        }

        private bool Save()
        {
            bool issave = true;
            List<WSEntity> WSlist = new List<WSEntity>();
            List<string> sqllist = new List<string>();
            string deltesql = string.Empty;
            WSEntity wse;
            //病历文书保存
            foreach (DataGridViewRow dgvr in dgvWS.Rows)
            {
                // A ticked row may hold "1" or "True", and null or any other value counts as
                // unticked.
                if (dgvr.Cells["clm_checkbox"].Value != null && (dgvr.Cells["clm_checkbox"].Value.ToString() == "1" || dgvr.Cells["clm_checkbox"].Value.ToString() == "True"))
                {
                    wse = new WSEntity();
                    // The key comes from the combo, the same source as the delete below, so every
                    // inserted row falls under the category that was cleared.
                    wse.QXBH00 = cmbBRLB.SelectedValue.ToString();
                    wse.QXMC00 = "文书权限";
                    // BLXZ00 is the item code column selected in LoadQX, and it is the value that
                    // the XZ0000 subquery matches against VALUE0.
                    wse.VALUE0 = dgvr.Cells["BLXZ00"].Value.ToString();
                    wse.CtrlName = "";
                    WSlist.Add(wse);
                }
            }
            //医嘱类型保存
            foreach (NameValueEntity nve in YZlist("0"))
            {
                wse = new WSEntity();
                wse.QXBH00 = cmbBRLB.SelectedValue.ToString();
                wse.QXMC00 = "长嘱权限";
                // VALUE0 stores the checkbox caption, which SetControl later matches by text.
                // CtrlName stores the trimmed control name that LoadQX uses to find the tabFYP
                // row.
                wse.VALUE0 = nve.Name;
                wse.CtrlName = nve.Value.ToString();
                if (nve.Value + "" == "tabFYP")
                {
                    // Only the tabFYP row gets KZQXPZ. Other rows leave it null, which the insert
                    // writes as an empty literal.
                    wse.KZQXPZ = GetMXPanelValue(czPnl);
                }
                WSlist.Add(wse);

            }

            foreach (NameValueEntity nve in YZlist("1"))
            {
                wse = new WSEntity();
                wse.QXBH00 = cmbBRLB.SelectedValue.ToString();
                wse.QXMC00 = "临嘱权限";
                wse.VALUE0 = nve.Name;
                wse.CtrlName = nve.Value.ToString();
                if (nve.Value + "" == "tabFYP")
                {
                    wse.KZQXPZ = GetMXPanelValue(lzPnl);
                }
                WSlist.Add(wse);
            }
            // This counts document rows and both order-tab lists together, so a save goes ahead
            // when only tabs are ticked.
            if (WSlist.Count < 1)
            {
                MessageBox.Show("未选择文书类型！");
                issave = false;
            }
            else
            {
                // All rows of the category are deleted before the inserts, so the saved set
                // replaces the old one instead of adding to it.
                deltesql = "delete from ZS_TYQXZD where QXBH00='" + SqlText(cmbBRLB.SelectedValue.ToString()) + "'";
                // The delete runs outside any try, so if it throws, the exception leaves Save
                // before any insert is attempted.
                OracleDataAccess.ExecuteNoneQuery(deltesql);
                foreach (WSEntity w in WSlist)
                {
                    // BZ0000 is never assigned here, so every row is written with an empty literal
                    // for it. Each row's id comes from the sequence SD_ZS_TYQXZD_ID0000.
                    sqllist.Add("insert into ZS_TYQXZD(ID0000,QXBH00,QXMC00,VALUE0,CtrlName,BZ0000,KZQXPZ) values(SD_ZS_TYQXZD_ID0000.nextval,'" + SqlText(w.QXBH00) + "','" + SqlText(w.QXMC00) + "','" + SqlText(w.VALUE0) + "','" + SqlText(w.CtrlName) + "','" + SqlText(w.BZ0000) + "','" + SqlText(w.KZQXPZ) + "')");
                }
                foreach (string s in sqllist)
                {
                    // Each insert runs on its own. A failure only clears issave, and the remaining
                    // rows are still written.
                    try
                    {
                        OracleDataAccess.ExecuteNoneQuery(s);
                    }
                    catch (Exception)
                    {
                        issave = false;
                    }
                }
            }
            return issave;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                MessageBox.Show("保存成功！");
                // Reloads so the form shows what the table now holds.
                LoadQX();
            }
            else
            {
                // Reached both when nothing was ticked and when an insert failed. The form is not
                // reloaded, so after an insert failure it still shows the user's picks while the
                // table holds only the inserts that succeeded.
                MessageBox.Show("保存失败！");
            }
        }

        /// <summary>
        /// Lists the checked order checkboxes of one panel as caption and name pairs, which Save
        /// stores as the order rows.
        /// </summary>
        private List<NameValueEntity> YZlist(string type)
        {
            List<NameValueEntity> yzlist = new List<NameValueEntity>();
            Control ctrl;
            // "0" reads the standing-order panel (gpanec), and any other value reads the
            // one-time-order panel (gpanel). Only checked CheckBoxX controls are returned.
            if (type == "0")
            {
                foreach (object o in gpanec.Controls)
                {
                    ctrl = (Control)o;
                    if (ctrl is CheckBoxX)
                    {
                        if (((CheckBoxX)ctrl).Checked)
                        {
                            // The first character of the checkbox name is dropped. For example,
                            // "ctabFYP" becomes "tabFYP", which is stored as CTRLNAME and is what
                            // LoadQX and Save compare against "tabFYP".
                            yzlist.Add(new NameValueEntity(ctrl.Text, ctrl.Name.Substring(1, ctrl.Name.Length - 1)));
                        }
                    }
                }
            }
            else {
                foreach (object o in gpanel.Controls)
                {
                    ctrl = (Control)o;
                    if (ctrl is CheckBoxX)
                    {
                        if (((CheckBoxX)ctrl).Checked)
                        {
                            yzlist.Add(new NameValueEntity(ctrl.Text, ctrl.Name.Substring(1, ctrl.Name.Length - 1)));
                        }
                    }
                }
            }
            return yzlist;
        }

        /// <summary>
        /// 根据权限字符串将文书控件选择赋值
        /// </summary>
        private void SetControl(string qxstr, string clbz00)
        {
            Control ctrl;
            // clbz00 follows the same rule as the type argument of YZlist: "0" selects gpanec and
            // any other value selects gpanel. Every CheckBoxX in the chosen panel is set either
            // way, so an empty qxstr unticks each box whose text is not empty.
            if (clbz00 == "0")
            {
                foreach (object o in gpanec.Controls)
                {
                    ctrl = (Control)o;
                    if (ctrl is CheckBoxX)
                    {
                        // A checkbox is ticked when its text occurs anywhere in the comma-joined
                        // VALUE0 list.
                        if (qxstr.Contains(ctrl.Text))
                        {
                            ((CheckBoxX)ctrl).Checked = true;
                        }
                        else
                        {
                            ((CheckBoxX)ctrl).Checked = false;
                        }
                    }
                }
            }
            else
            {
                foreach (object o in gpanel.Controls)
                {
                    ctrl = (Control)o;
                    if (ctrl is CheckBoxX)
                    {
                        if (qxstr.Contains(ctrl.Text))
                        {
                            ((CheckBoxX)ctrl).Checked = true;
                        }
                        else
                        {
                            ((CheckBoxX)ctrl).Checked = false;
                        }
                    }
                }
            }

        }

        private void ctabFYP_CheckedChanged(object sender, EventArgs e)
        {
            // The detail group stays visible while either tab is ticked, because it holds both
            // panels.
            if (ctabFYP.Checked || ltabFYP.Checked)
            {
                fypxzG.Visible = true;
            }
            else
            {
                fypxzG.Visible = false;
            }
            czPnl.Enabled = ctabFYP.Checked;
            // Unticking clears the panel, so re-ticking starts with no detail boxes set and Save
            // never carries earlier picks.
            if (!ctabFYP.Checked)
                this.CleanMXPanelValue(czPnl);
        }

        private void ltabFYP_CheckedChanged(object sender, EventArgs e)
        {
            if (ctabFYP.Checked || ltabFYP.Checked)
            {
                fypxzG.Visible = true;
            }
            else
            {
                fypxzG.Visible = false;
            }

            // The one-time detail panel is editable only while ltabFYP is ticked, just as czPnl
            // follows ctabFYP above.
            lzPnl.Enabled = ltabFYP.Checked;
            if (!ltabFYP.Checked)
                this.CleanMXPanelValue(lzPnl);
        }

        /// <summary>
        /// 根据权限点初始化复验权限面板
        /// </summary>
        /// <param name="pnl"></param>
        /// <param name="kzqx00"></param>
        private void CheckMXPanelValue(PanelEx pnl, string kzqx00)
        {
            // For an empty kzqx00 the padded string is ",,", which matches only a box whose Tag is
            // null or empty, because "," + null + "," also gives ",,".
            kzqx00 = "," + kzqx00 + ",";
            foreach (Control c in pnl.Controls)
            {
                if (c is CheckBoxX)
                {
                    // Both sides are wrapped in commas so a Tag matches only a whole entry. For
                    // example, "1,12" becomes ",1,12,", which contains ",1," but not ",2,".
                    if (kzqx00.Contains("," + c.Tag + ","))
                    {
                        ((CheckBoxX)c).Checked = true;
                    }
                    else
                    {
                        ((CheckBoxX)c).Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the KZQXPZ value that Save stores: the Tags of the checked boxes, comma-joined in
        /// the order of pnl's controls. For checked Tags 1 and 12 the loop gives "1,12," and
        /// Trim(',') returns "1,12". With none checked it returns an empty string.
        /// </summary>
        private string GetMXPanelValue(PanelEx pnl)
        {
            string s = "";
            foreach (Control c in pnl.Controls)
            {
                if (c is CheckBoxX)
                {
                    if (((CheckBoxX)c).Checked)
                        s += ((CheckBoxX)c).Tag + ",";
                }
            }
            s = s.Trim(',');
            return s;
        }

        /// <summary>
        /// Unticks every detail box in pnl, and the CheckedChanged handlers call it when their tab
        /// box is unticked.
        /// </summary>
        private void CleanMXPanelValue(PanelEx pnl)
        {
            foreach (Control c in pnl.Controls)
            {
                if (c is CheckBoxX)
                {
                    ((CheckBoxX)c).Checked = false;
                }
            }
        }
    }
}
