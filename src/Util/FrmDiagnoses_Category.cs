/*
 * Runs a diagnosis lookup dialog in which a left tree of disease categories filters a grid of
 * diagnosis codes, while the search box and two combo boxes set the text, the field searched and
 * the match style. The tree loads lazily through placeholder children, and the grid is filled only
 * by Bind, which queries DiagnosesCategoryHandler with the current filter, row limit and
 * strTableName. Change handlers are attached only in Shown and removed when the form hides, so
 * loading the defaults runs no query. Confirming copies the current row into
 * vW_ZS_JBZDZD_DZBLEntity, sets flage00 to "1" and closes.
 */
using System;
using System.Windows.Forms;
using DataTable=System.Data.DataTable;
using DataRow=System.Data.DataRow;
using DataSet=System.Data.DataSet;
using DataRowView=System.Data.DataRowView;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevComponents.DotNetBar.Controls;
using Medical.Entity.Common;

namespace Medical.Common.Util
{
    public partial class  FrmDiagnoses_Category : Form
    {
        /// <summary>
        /// Initial search text, exposed through TextValue and copied into the search box in Shown.
        /// </summary>
        private string _textValue;


        public FrmDiagnoses_Category()
		{
            InitializeComponent();
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // Init runs on the UI thread before the form is shown, so the tree and defaults are
            // filled before Shown reads them.
            Init();
		}

        /// <summary>
        /// Builds the tree root and fills both combo boxes and strRows from per-user parameters;
        /// Shown repeats the parameter step.
        /// </summary>
        private void Init()
        {
            BandTrvCategory();
            this.dataGridViewX1.AutoGenerateColumns = false;

            #region 读取默认参数
            //模糊匹配
            string strCollation = SystemUtil.GetSystemUserParameter("FZSRF0");
            // FZSRF0 names the search field by its item text; blank or "所有" falls back to "拼音码".
            if (strCollation == null || strCollation == "" || strCollation.Trim() == "所有")
            {
                strCollation = "拼音码";
            }

            //输入方式匹配
            string strRegexMatch = SystemUtil.GetSystemUserParameter("IPTDRT");
            // IPTDRT picks the match mode: null, empty or "Y" gives "向后匹配", "N" gives "前后匹配", and
            // any other value gives "完全模糊".
            if (strRegexMatch == null || strRegexMatch == "" || strRegexMatch == "Y")
            {
                strRegexMatch = "向后匹配";
            }
            else if (strRegexMatch == "N")
            {
                strRegexMatch = "前后匹配";
            }
            else
            {
                strRegexMatch = "完全模糊";
            }
            //显示条数
            strRows = SystemUtil.GetSystemUserParameter("RTNRUM");
            // RTNRUM is the row limit, passed to the queries as a string; when it is unset the
            // limit is "100".
            if (strRows == null || strRows == "")
            {
                strRows = "100";
            }
            #endregion

            // Assigning Text selects the item with matching text; the handlers that call Bind are
            // not attached yet, so no query runs here.
            comboBoxEx1.Text = strRegexMatch;
            comboBoxEx2.Text = strCollation;
            //防止程序首次加载时comboBoxEx2.SelectedIndex=1不触发comboBoxEx2.SelectedIndexChanged出发此情况
            if (comboBoxEx2.SelectedIndex == -1) comboBoxEx2.SelectedIndex = 2;
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Lazy loading: a node's real children are fetched the first time it expands.
        /// </summary>
        private void trvCategory_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // A placeholder child has a null Tag, while loaded children carry an ICD000 string, so
            // a non-null Tag means this node was already filled.
            if (e.Node.Nodes[0].Tag != null)
            {
                return;
            }
            e.Node.Nodes.Clear();
            // The node's Name holds its BH0000 value, which keys the child query; the root passes
            // an empty string.
            foreach (DataRow dr in handler.GetCatoryList(e.Node.Name).Rows)
            {
                TreeNode tn = new TreeNode();
                tn.Text = dr["JBLBSM"].ToString();
                // Tag carries ICD000, which Bind passes as the category filter when this node is
                // selected.
                tn.Tag = dr["ICD000"].ToString();
                tn.Name = dr["BH0000"].ToString();

                // The empty placeholder makes the node show an expand mark before its own children
                // are fetched.
                tn.Nodes.Add(new TreeNode());
                e.Node.Nodes.Add(tn);
            }
        }

        private void FrmDiagSearch_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The root's empty Tag makes Bind pass "" as the category while the root is selected.
        /// </summary>
        private void BandTrvCategory()
        {
            TreeNode tn = new TreeNode();
            tn.Text = "全部疾病诊断";
            tn.Tag = "";
            tn.Name = "";
            tn.Nodes.Add(new TreeNode());
            tn.Expand();
            trvCategory.Nodes.Add(tn);
            trvCategory.SelectedNode = trvCategory.Nodes[0];
        }

        private void trvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Bind();
        }

        private void Bind()
        {
            // System parameter ZS_SFPLPX defaults to "N"; "Y" switches to GetJbzdListByZdb with
            // the same arguments.
            bool sfplpx = SystemUtil.GetSystemParameter("ZS_SFPLPX", "N")=="Y";
            DataTable dt = null;
            if (!sfplpx)
            {
                // Index arguments follow item order: comboBoxEx2 is 0 编码, 1 名称, 2 拼音码, 3 五笔码;
                // comboBoxEx1 is 0 向后匹配, 1 前后匹配, 2 完全模糊. SelectedNode must be set, which the root
                // selection provides.
                dt = handler.GetJbzdList(textBoxX1.Text.Trim(), comboBoxEx2.SelectedIndex, comboBoxEx1.SelectedIndex,strRows, trvCategory.SelectedNode.Tag.ToString(), strTableName);
            }
            else
            {
                dt = handler.GetJbzdListByZdb(textBoxX1.Text.Trim(), comboBoxEx2.SelectedIndex, comboBoxEx1.SelectedIndex, strRows, trvCategory.SelectedNode.Tag.ToString(), strTableName);
            }
            // With AutoGenerateColumns off, only the designer columns show, each filled through
            // its DataPropertyName.
            dataGridViewX1.DataSource = dt;
    
        }

        /// <summary>
        /// Shared handler for the search box's Enter and TextChanged events and both combos'
        /// SelectedIndexChanged, so every keystroke re-queries.
        /// </summary>
        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {
            if (sender is ComboBoxEx && (sender as ComboBoxEx).Name == comboBoxEx2.Name)
            {
                // Index 1 is the "名称" item; only it sets the box's IME to Hangul mode, and every
                // other field disables the IME.
                if (comboBoxEx2.SelectedIndex == 1)
                {
                    textBoxX1.ImeMode = ImeMode.Hangul;
                }
                else
                {
                    textBoxX1.ImeMode = ImeMode.Disable;
                }
            } 
            Bind();
            // Focus goes back to the search box after a combo change so typing continues there.
            textBoxX1.Focus();
        }

        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header.
            if (e.RowIndex == -1) return;
            btnOk_Click(null,null);
        }

        private void textBoxX1_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the grid's current row by one while focus stays in the search box,
            // using column 1 as the current cell; the index checks stop at the first and last row.
            if (e.KeyCode == System.Windows.Forms.Keys.Up && dataGridViewX1.CurrentRow != null && dataGridViewX1.CurrentRow.Index>0)
            {
                dataGridViewX1.CurrentCell = dataGridViewX1[1, dataGridViewX1.CurrentRow.Index-1];                
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Down && dataGridViewX1.CurrentRow != null && dataGridViewX1.CurrentRow.Index <dataGridViewX1.Rows.Count-1)
            {
                dataGridViewX1.CurrentCell = dataGridViewX1[1, dataGridViewX1.CurrentRow.Index + 1];
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                btnOk_Click(null, null);
            }
        }

        private void textBoxX1_KeyUp(object sender, KeyEventArgs e)
        {
            // Puts the caret back at the end of the text after Up.
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                if (this.textBoxX1.Text != "") 
                    this.textBoxX1.SelectionStart = this.textBoxX1.Text.Length;
            }
        }

        /// <summary>
        /// Also called with null arguments on double-click and Enter. When the grid is empty it
        /// shows a message and the form stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.Rows.Count == 0)
            {
                MessageBox.Show("请选择！", "国际病例标准分类码"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The DataTable row is taken from the row bound to the current grid row, so it matches
            // in any sort order.
            DataRow dataRow = (dataGridViewX1.CurrentRow.DataBoundItem as DataRowView).Row;
            DataGridViewRow currentGridViewRow = dataGridViewX1.CurrentRow;
            vW_ZS_JBZDZD_DZBLEntity = new VW_ZS_JBZDZD_DZBLEntity();
            // Cells are found by the Name set in the designer (Column1 is named clmICD900), not by
            // field name; the hidden clmSFCRB0 column still holds its bound value.
            vW_ZS_JBZDZD_DZBLEntity.ICD900 = System.Convert.ToString(currentGridViewRow.Cells["clmICD900"].Value);
            vW_ZS_JBZDZD_DZBLEntity.JBMC00 = System.Convert.ToString(currentGridViewRow.Cells["clmJBMC00"].Value);
            vW_ZS_JBZDZD_DZBLEntity.PYSM00 = System.Convert.ToString(currentGridViewRow.Cells["clmPYSM00"].Value);
            vW_ZS_JBZDZD_DZBLEntity.WBSM00 = System.Convert.ToString(currentGridViewRow.Cells["clmWBSM00"].Value);
            vW_ZS_JBZDZD_DZBLEntity.SFCRB0 = System.Convert.ToString(currentGridViewRow.Cells["clmSFCRB0"].Value);
            vW_ZS_JBZDZD_DZBLEntity.CRBMC0 = System.Convert.ToString(currentGridViewRow.Cells["clmCRBMC0"].Value);
            vW_ZS_JBZDZD_DZBLEntity.SFZYZD = System.Convert.ToString(currentGridViewRow.Cells["clmSFZYZD"].Value);
            vW_ZS_JBZDZD_DZBLEntity.DYBZBM = System.Convert.ToString(currentGridViewRow.Cells["clmDYBZBM"].Value);
            vW_ZS_JBZDZD_DZBLEntity.DYJBMC = System.Convert.ToString(currentGridViewRow.Cells["clmDYJBMC"].Value);
            // flage00 is set to "1" only here and reset to "0" in Shown, so after closing it shows
            // whether a row was chosen.
            flage00 = "1";
            // Contains is case-sensitive, so the default table name does not match; when it does,
            // ICD901 and JBMC01 are read from the bound DataRow because the grid has no columns
            // for them.
            if (strTableName.Contains("vw_ba_ybbmzd_dzbl"))
            {
                vW_ZS_JBZDZD_DZBLEntity.ICD901 = System.Convert.ToString(dataRow["ICD901"]);
                vW_ZS_JBZDZD_DZBLEntity.JBMC01 = System.Convert.ToString(dataRow["JBMC01"]);
            }
            this.Close();
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Set before showing; Shown copies it into the search box, and later edits are not written
        /// back.
        /// </summary>
        public string TextValue
        {
            get { return _textValue; }
            set { _textValue = value; }
        }

        private void FrmDiagnoses_Category_Shown(object sender, EventArgs e)
        {
            // Expanding the root runs the lazy load if it holds only its placeholder; it is
            // selected before AfterSelect is attached, so this runs no query.
            if (this.trvCategory.Nodes.Count > 0) 
            {
                this.trvCategory.Nodes[0].Expand();
                this.trvCategory.SelectedNode = this.trvCategory.Nodes[0];
            }
            flage00 = "0";
            #region 读取默认参数
            //模糊匹配
            string strCollation = SystemUtil.GetSystemUserParameter("FZSRF0");
            if (strCollation == null || strCollation == "" || strCollation.Trim() == "所有")
            {
                strCollation = "拼音码";
            }

            //输入方式匹配
            string strRegexMatch = SystemUtil.GetSystemUserParameter("IPTDRT");
            if (strRegexMatch == null || strRegexMatch == "" || strRegexMatch == "Y")
            {
                strRegexMatch = "向后匹配";
            }
            else if (strRegexMatch == "N")
            {
                strRegexMatch = "前后匹配";
            }
            else
            {
                strRegexMatch = "完全模糊";
            }
            //显示条数
            strRows = SystemUtil.GetSystemUserParameter("RTNRUM");
            if (strRows == null || strRows == "")
            {
                strRows = "100";
            }
            #endregion

            comboBoxEx1.Text = strRegexMatch;
            comboBoxEx2.Text = strCollation;

            // Setting the text before TextChanged is attached runs no query; the Focus call can
            // raise Enter, which the designer wires to textBoxX1_TextChanged, so Bind then runs
            // with these values.
            this.textBoxX1.Text = TextValue;
            this.textBoxX1.SelectionStart = this.textBoxX1.Text.Length;
            this.textBoxX1.Focus();
            // VisibleChanged removes these handlers when the form hides, so each showing attaches
            // them once.
            this.comboBoxEx1.SelectedIndexChanged += new EventHandler(textBoxX1_TextChanged);
            this.comboBoxEx2.SelectedIndexChanged += new EventHandler(textBoxX1_TextChanged);
            this.textBoxX1.TextChanged += new EventHandler(textBoxX1_TextChanged);
            this.trvCategory.AfterSelect += new TreeViewEventHandler(trvCategory_AfterSelect);
        }

        private void dataGridViewX1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Rows whose clmCRBMC0 cell has non-blank text are drawn in red.
            if (this.dataGridViewX1.Rows[e.RowIndex].Cells["clmCRBMC0"].Value.ToString() != null &&
                this.dataGridViewX1.Rows[e.RowIndex].Cells["clmCRBMC0"].Value.ToString().Trim() != "")
            {
                this.dataGridViewX1.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }
        }

        public string flage00 = "0";
        private string strRows = "";
        /// <summary>
        /// Passed to every query and checked in btnOk_Click.
        /// </summary>
        public string strTableName = "VW_ZS_JBZDZD_DZBL";
        private void dataGridViewX1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                btnOk_Click(null, null);
            }
        }

        private void textBoxX1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed apostrophe is discarded, so the search box never receives that character
            // from the keyboard.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void FrmDiagnoses_Category_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                // Removing with a new delegate works because delegates to the same method and
                // target compare equal.
                this.comboBoxEx1.SelectedIndexChanged -= new EventHandler(textBoxX1_TextChanged);
                this.comboBoxEx2.SelectedIndexChanged -= new EventHandler(textBoxX1_TextChanged);
                this.textBoxX1.TextChanged -= new EventHandler(textBoxX1_TextChanged);
                this.trvCategory.AfterSelect -= new TreeViewEventHandler(trvCategory_AfterSelect);
            }
        }

        private void FrmDiagnoses_Category_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so Escape closes the form from any control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Hiding the left-docked tree lets the fill-docked grid take its width.
        /// </summary>
        public void setLeftWindowVisible(bool flag)
        {
            this.trvCategory.Visible = flag;
        }
    }
}
