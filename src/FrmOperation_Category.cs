/*
 * Shows a picker dialog for operation codes: a category tree on the left, and on the right a
 * search box with two match-mode combos over a grid. The tree and the grid both query the shared
 * handler, and Bind rebuilds the grid from the search text, both combo indexes, the row limit, the
 * selected node's range tag, the view name and ssdj00. Init reads user parameters, builds the
 * tree, applies the combos and binds; Load then copies the initial text into the box and binds
 * again. Confirming by button, double-click or Enter fills returnInfo from the current row, runs
 * grade checks and sets DialogResult to OK; Exit and Escape cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using com.obvivio.his.model.emr.dto;

namespace Medical.Common
{
    public class FrmOperation_Category : Form
    {

        /// <summary>
        /// Serves both the category list for the tree and the operation list for the grid.
        /// </summary>
        OperationCategoryHandler handler = new OperationCategoryHandler();
        public string flage00 = "0";
        /// <summary>
        /// Row limit passed to the handler as a string; Init fills it from RTNRUM, or uses "100"
        /// when that is null or empty.
        /// </summary>
        public string strRows = "";
        /// <summary>
        /// View name passed to the handler on every Bind; the two-argument constructor replaces it
        /// before Init, so even the first query uses the caller's view.
        /// </summary>
        public string strTableName = "VW_ZS_CM3000_ZYDZBL";
        /// <summary>
        /// Passed unchanged as the last argument of each query; Load binds again, so a value set
        /// after construction but before the form loads still takes effect.
        /// </summary>
        public int ssdj00 = 0;
        /// <summary>
        /// Built in btnOk_Click before the grade checks, so a rejected pick can leave it filled
        /// while DialogResult stays unset; callers should test DialogResult first.
        /// </summary>
        public Ba_brssxxDTO returnInfo;

        /// <summary>
        /// The text is only stored here; Init binds with an empty search box, and Load copies the
        /// text into it.
        /// </summary>
        public FrmOperation_Category(string txtValue)
        {
            InitializeComponent();
            this._textValue = txtValue;
            this.Init();

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmOperation_Category()
        {
            InitializeComponent();

            Init();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmOperation_Category(string txtValue,string viewName)
        {
            this.InitializeComponent();

            this._textValue = txtValue;
            strTableName = viewName;
            Init();
        }

        //主要的初始化功能
        private void Init()
        {

            this.dataGridViewX1.AutoGenerateColumns = false;

            //推荐输入法设置
            string condition = Medical.Common.Util.SystemUtil.GetSystemUserParameter("FZSRF0");
            // Null, empty or "所有" fall back to "拼音码", the third item of cmb_Condition.
            if (condition == null || condition == "" || condition.Trim() == "所有")
            {
                condition = "拼音码";
            }

            //向后匹配设置
            string subCondition = Medical.Common.Util.SystemUtil.GetSystemUserParameter("IPTDRT");
            // Mapping: null, empty or "Y" gives "向后匹配" (index 0), "N" gives "前后匹配" (index 1), and
            // any other value gives "完全模糊" (index 2).
            if (subCondition == null || subCondition == "" || subCondition == "Y")//开启
            {
                subCondition = "向后匹配";
            }
            else if (subCondition == "N")//不开启
            {
                subCondition = "前后匹配";
            }
            else
            {
                subCondition = "完全模糊";
            }


            //查询记录数设置
            strRows = Medical.Common.Util.SystemUtil.GetSystemUserParameter("RTNRUM");
            if (strRows == null || strRows == "")
            {
                strRows = "100";
            }

            // The tree comes after the settings above: expanding its root may already select it
            // and bind the grid (Mono creates the tree's handle there).
            BandTrvCategory();

            // Changing a combo's selection runs txtContent_TextChanged and therefore Bind, which
            // reads trvCategory.SelectedNode.Tag, so this must stay after the tree has a selected
            // node.
            cmb_Condition.Text = condition;
            cmb_SubCondition.Text = subCondition;

            // If the stored text matched no item, the combo falls back to "完全模糊".
            if (this.cmb_SubCondition.SelectedIndex == -1)
            {
                cmb_SubCondition.SelectedIndex = 2;
            }

            Bind();
        }

        /// <summary>
        /// 绑定树形结构的手术分级
        /// </summary>
        private void BandTrvCategory()
        {
            // The root's Tag is "", so Bind sends an empty range while "全部" is selected.
            TreeNode t = new TreeNode();
            t.Text = "全部";
            t.Tag = "";
            t.Name = "";
            this.trvCategory.Nodes.Add(t);
            foreach (DataRow dr in handler.GetCatoryList("").Rows)
            {
                TreeNode node = new TreeNode();
                node.Text = dr["JDLBSM"].ToString();
                node.Name = dr["BH0000"].ToString();
                // The Tag joins the first three characters of both range columns, e.g. "01.10" and
                // "05.99" give "01.-05."; a value shorter than three characters makes Substring
                // throw. Name keeps BH0000 as the key for loading children.
                node.Tag = dr["CM3QSD"].ToString().Substring(0,3) + "-" + dr["CM3JSD"].ToString().Substring(0,3);
                // Placeholder child with a null Tag, so the node shows an expand glyph before its
                // children are loaded.
                node.Nodes.Add(new TreeNode());
                t.Nodes.Add(node);
            }
            // Selecting the root raises AfterSelect, which binds the grid.
            this.trvCategory.SelectedNode = t;
            t.Expand();
        }

        private void trvCategory_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Loaded children always have a string Tag, so a non-null Tag means this level is
            // already filled and is not fetched again.
            if (e.Node.Nodes[0].Tag != null)
            {
                return;
            }
            else
            {
                e.Node.Nodes.Clear();
                // Children are fetched by the parent's BH0000, and each gets its own placeholder,
                // so the tree loads one level per expand.
                foreach (DataRow dr in handler.GetCatoryList(e.Node.Name).Rows)
                {
                    TreeNode node = new TreeNode();
                    node.Text = dr["JDLBSM"].ToString();
                    node.Tag = dr["CM3QSD"].ToString().Substring(0, 3) + "-" + dr["CM3JSD"].ToString().Substring(0, 3);
                    node.Name = dr["BH0000"].ToString();
                    node.Nodes.Add(new TreeNode());
                    e.Node.Nodes.Add(node);
                }
            }
        }

        //加载数据源
        private void Bind()
        {

            // The condition index follows cmb_Condition's order (0 编码, 1 名称, 2 拼音码, 3 五笔码). Grid
            // columns match data by DataPropertyName, because AutoGenerateColumns is off.
            this.dataGridViewX1.DataSource = handler.GetCm3SsZdList(this.txtContent.Text.Trim(), this.cmb_Condition.SelectedIndex, (cmb_SubCondition.SelectedIndex), strRows, trvCategory.SelectedNode.Tag.ToString(), strTableName, ssdj00);
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Init();
        }

        #region "退出按钮"
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Cancel;
        }

        #endregion
        #region "确定按钮"

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Stops here when there is nothing to pick.
            if (this.dataGridViewX1.Rows.Count == 0)
            {
                MessageBox.Show("请选择！", "国际病例标准分类码", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The row is the one bound to the current grid row, whatever order the grid shows.
            var r = ((DataRowView)this.dataGridViewX1.CurrentRow.DataBoundItem).Row;
            this.returnInfo = new Ba_brssxxDTO();
            

            this.returnInfo.Ssm000 = Convert.ToString(r["CM3000"]);//手术编码
            this.returnInfo.Ssmc00 = Convert.ToString(r["SSMC00"]);//手术名称
            this.returnInfo.Ybdybm = Convert.ToString(r["YBDYBM"]);//国家医保标准编码
            // SSDJBH is parsed only when it is not blank; a value that is not numeric makes
            // int.Parse throw.
            if(!string.IsNullOrEmpty(r["SSDJBH"].ToString().Trim()))
                returnInfo.Ssdjbh = int.Parse(r["SSDJBH"].ToString());//手术等级编号
            returnInfo.Sszl00 = Convert.ToString(r["SSDJMC"]);//手术等级名称

            //根据业务确认，手术等级为空的，提示“所选手术未维护手术等级，请联系医务科维护”
            if (string.IsNullOrEmpty(r["SSDJMC"].ToString()) && Util.SystemUtil.GetSystemParameter("ZS_SSWWHDJBYXKL", "N") == "Y")
            {
                // Blocks only when SSDJMC is empty and ZS_SSWWHDJBYXKL is "Y" (default "N"); the
                // dialog stays open.
                MessageBox.Show("所选手术未维护手术等级，请联系医务科维护手术等级。", "手术等级维护提醒");
                return;
            }

            // 如果是9.0版本，并且该手术为不开展状态时，则提示：该手术未开展，请联系医务科！
            if (Util.SystemUtil.GetSystemParameter("XT_HISXTDBB", "N") == "9.0" && r["SFYX00"] + String.Empty == "0")
            {
                // Applies only when XT_HISXTDBB is "9.0"; concatenating with String.Empty turns a
                // DBNull SFYX00 into "", which does not match "0".
                MessageBox.Show("该手术未开展，请联系医务科！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 当前选中的内容，双击选中
        /// </summary>
        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // btnOk_Click ignores its arguments, so null is passed for both.
            this.btnOk_Click(null, null);
        }

        /// <summary>
        /// 当前选中的内容，回车选中
        /// </summary>
        private void dataGridViewX1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.btnOk_Click(null, null);
            }
        }



        #endregion

        /// <summary>
        /// ESC键按下退出功能
        /// </summary>
        private void FrmOperation_Category_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            // One handler serves the text box's TextChanged and Enter and both combos'
            // SelectedIndexChanged. The IME mode changes only when the sender is cmb_Condition: it
            // is turned on for name search (index 1) and disabled otherwise.
            if (sender is DevComponents.DotNetBar.Controls.ComboBoxEx && (sender as DevComponents.DotNetBar.Controls.ComboBoxEx).Name == this.cmb_Condition.Name)
            {
                if (this.cmb_Condition.SelectedIndex == 1)//如果是名称，直接输入中文字
                {
                    this.txtContent.ImeMode = ImeMode.Hangul;
                }
                else
                {
                    this.txtContent.ImeMode = ImeMode.Disable;
                }

            }
            Bind();

            // Focus returns to the search box, so typing can continue after a combo choice.
            txtContent.Focus();
        }

        private void trvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Bind();
        }

        private void txtContent_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the grid's current row from inside the text box. The first visible
            // cell is used because CurrentCell cannot be a hidden column, and the index checks
            // keep the move within the rows.
            if (e.KeyCode == Keys.Up && this.dataGridViewX1.CurrentRow != null && this.dataGridViewX1.CurrentRow.Index > 0)
            {
                for (int i = 0; i < this.dataGridViewX1.Columns.Count; i++)
                {
                    if (this.dataGridViewX1[i, this.dataGridViewX1.CurrentRow.Index - 1].Visible)
                    {
                        this.dataGridViewX1.CurrentCell = this.dataGridViewX1[i, this.dataGridViewX1.CurrentRow.Index - 1];
                        break;
                    }
                }
            }
            if (e.KeyCode == Keys.Down && this.dataGridViewX1.CurrentRow != null && this.dataGridViewX1.CurrentRow.Index < this.dataGridViewX1.Rows.Count - 1)
            {
                for (int i = 0; i < this.dataGridViewX1.Columns.Count; i++)
                {
                    if (this.dataGridViewX1[i, this.dataGridViewX1.CurrentRow.Index + 1].Visible)
                    {
                        this.dataGridViewX1.CurrentCell = this.dataGridViewX1[i, this.dataGridViewX1.CurrentRow.Index + 1];
                        break;
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                this.btnOk_Click(null, null);
            }
        }

        private void txtContent_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.txtContent.Text != "")
            {
                // Keeps the caret at the end of the text after each key.
                this.txtContent.SelectionStart = this.txtContent.Text.Length;
            }
        }

        private void txtContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed single quotes are dropped before they reach the search text.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void FrmOperation_Category_Load(object sender, EventArgs e)
        {

            // A new text raises TextChanged and binds; the explicit Bind covers an unchanged
            // (empty) text, which raises no event.
            txtContent.Text = _textValue;

            Bind();
        }

        /// <summary>
        /// 非限制手术显示红色
        /// </summary>
        private void dataGridViewX1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Rows whose hidden SFYX00 value is "0" are painted red.
            if (this.dataGridViewX1.Rows[e.RowIndex].Cells["SFYX00"].Value != null && this.dataGridViewX1.Rows[e.RowIndex].Cells["SFYX00"].Value.ToString().Trim() == "0")
            {
                this.dataGridViewX1.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void dataGridViewX1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The selection keeps each row's own foreground, so red rows stay red when selected.
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        /// <summary>
        /// Initial search text, read only in the Load handler; setting TextValue after Load does
        /// not change the box.
        /// </summary>
        private string _textValue;

        /// <summary>
        /// 开始搜索内容
        /// </summary>
        public string TextValue
        {
            get { return _textValue; }
            set { _textValue = value; }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the events; txtContent_TextChanged is attached to four
        /// events, so each of them triggers a query.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btn_Exit = new DevComponents.DotNetBar.ButtonX();
            this.btn_Ok = new DevComponents.DotNetBar.ButtonX();
            this.cmb_Condition = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.cmb_SubCondition = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtContent = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.trvCategory = new System.Windows.Forms.TreeView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.clmYBDYBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCM3000_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSSMC00_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmYBDYMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPYSM00_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColWBSM00_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSSDJMC_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLB0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSSDJBH_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFYX00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmYBDYBM,
            this.ColCM3000_,
            this.ColSSMC00_,
            this.clmYBDYMC,
            this.ColPYSM00_,
            this.ColWBSM00_,
            this.ColSSDJMC_,
            this.ColLB0000,
            this.Column1,
            this.ColSSDJBH_,
            this.SFYX00});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(300, 34);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(742, 416);
            this.dataGridViewX1.TabIndex = 1;
            this.dataGridViewX1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridViewX1_RowPrePaint);
            this.dataGridViewX1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewX1_CellFormatting);
            this.dataGridViewX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewX1_KeyDown);
            this.dataGridViewX1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellDoubleClick);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btn_Exit);
            this.panelEx1.Controls.Add(this.btn_Ok);
            this.panelEx1.Controls.Add(this.cmb_Condition);
            this.panelEx1.Controls.Add(this.cmb_SubCondition);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.txtContent);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(300, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(742, 34);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 0;
            // 
            // btn_Exit
            // 
            this.btn_Exit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Exit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btn_Exit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Exit.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btn_Exit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btn_Exit.Location = new System.Drawing.Point(532, 4);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btn_Exit.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.btn_Exit.Size = new System.Drawing.Size(75, 23);
            this.btn_Exit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Exit.TabIndex = 6;
            this.btn_Exit.Text = "退 出";
            this.btn_Exit.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btn_Ok.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ok.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btn_Ok.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btn_Ok.Location = new System.Drawing.Point(451, 4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btn_Ok.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Ok.TabIndex = 5;
            this.btn_Ok.Text = "确 定";
            this.btn_Ok.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btn_Ok.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmb_Condition
            // 
            this.cmb_Condition.DisplayMember = "Text";
            this.cmb_Condition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_Condition.FormattingEnabled = true;
            this.cmb_Condition.ItemHeight = 15;
            this.cmb_Condition.Items.AddRange(new object[] {
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7});
            this.cmb_Condition.Location = new System.Drawing.Point(280, 7);
            this.cmb_Condition.Name = "cmb_Condition";
            this.cmb_Condition.Size = new System.Drawing.Size(59, 21);
            this.cmb_Condition.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_Condition.TabIndex = 4;
            this.cmb_Condition.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.cmb_Condition.SelectedIndexChanged += new System.EventHandler(this.txtContent_TextChanged);
            // 
            // comboItem4
            // 
            this.comboItem4.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem4.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem4.Text = "编码";
            this.comboItem4.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem4.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // comboItem5
            // 
            this.comboItem5.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem5.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem5.Text = "名称";
            this.comboItem5.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem5.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // comboItem6
            // 
            this.comboItem6.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem6.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem6.Text = "拼音码";
            this.comboItem6.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem6.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // comboItem7
            // 
            this.comboItem7.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem7.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem7.Text = "五笔码";
            this.comboItem7.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem7.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // cmb_SubCondition
            // 
            this.cmb_SubCondition.DisplayMember = "Text";
            this.cmb_SubCondition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_SubCondition.FormattingEnabled = true;
            this.cmb_SubCondition.ItemHeight = 15;
            this.cmb_SubCondition.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.cmb_SubCondition.Location = new System.Drawing.Point(345, 7);
            this.cmb_SubCondition.Name = "cmb_SubCondition";
            this.cmb_SubCondition.Size = new System.Drawing.Size(100, 21);
            this.cmb_SubCondition.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_SubCondition.TabIndex = 2;
            this.cmb_SubCondition.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.cmb_SubCondition.SelectedIndexChanged += new System.EventHandler(this.txtContent_TextChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem1.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem1.Text = "向后匹配";
            this.comboItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // comboItem2
            // 
            this.comboItem2.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem2.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem2.Text = "前后匹配";
            this.comboItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem2.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // comboItem3
            // 
            this.comboItem3.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem3.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem3.Text = "完全模糊";
            this.comboItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem3.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labelX1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labelX1.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labelX1.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX1.Location = new System.Drawing.Point(5, 5);
            this.labelX1.Name = "labelX1";
            this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.labelX1.Size = new System.Drawing.Size(48, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "查找：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // txtContent
            // 
            this.txtContent.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtContent.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.txtContent.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtContent.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtContent.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtContent.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtContent.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.Class = "TextBoxBorder";
            this.txtContent.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtContent.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtContent.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtContent.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtContent.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtContent.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtContent.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtContent.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtContent.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtContent.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtContent.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtContent.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtContent.Location = new System.Drawing.Point(56, 6);
            this.txtContent.Name = "txtContent";
            this.txtContent.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.txtContent.Size = new System.Drawing.Size(146, 21);
            this.txtContent.TabIndex = 0;
            this.txtContent.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.txtContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtContent_KeyDown);
            this.txtContent.Enter += new System.EventHandler(this.txtContent_TextChanged);
            this.txtContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContent_KeyPress);
            this.txtContent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtContent_KeyUp);
            this.txtContent.TextChanged += new System.EventHandler(this.txtContent_TextChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labelX2.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX2.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labelX2.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labelX2.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX2.Location = new System.Drawing.Point(208, 6);
            this.labelX2.Name = "labelX2";
            this.labelX2.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.labelX2.Size = new System.Drawing.Size(69, 23);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "搜索条件：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX2.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // trvCategory
            // 
            this.trvCategory.Dock = System.Windows.Forms.DockStyle.Left;
            this.trvCategory.HideSelection = false;
            this.trvCategory.Location = new System.Drawing.Point(0, 0);
            this.trvCategory.Name = "trvCategory";
            this.trvCategory.Size = new System.Drawing.Size(300, 450);
            this.trvCategory.TabIndex = 5;
            this.trvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvCategory_AfterSelect);
            this.trvCategory.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvCategory_AfterExpand);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // clmYBDYBM
            // 
            this.clmYBDYBM.DataPropertyName = "YBDYBM";
            this.clmYBDYBM.HeaderText = "国家医保标准编码";
            this.clmYBDYBM.Name = "clmYBDYBM";
            this.clmYBDYBM.ReadOnly = true;
            this.clmYBDYBM.Width = 130;
            // 
            // ColCM3000_
            // 
            this.ColCM3000_.DataPropertyName = "CM3000";
            this.ColCM3000_.HeaderText = "手术编码";
            this.ColCM3000_.Name = "ColCM3000_";
            this.ColCM3000_.ReadOnly = true;
            // 
            // ColSSMC00_
            // 
            this.ColSSMC00_.DataPropertyName = "SSMC00";
            this.ColSSMC00_.HeaderText = "手术名称";
            this.ColSSMC00_.Name = "ColSSMC00_";
            this.ColSSMC00_.ReadOnly = true;
            this.ColSSMC00_.Width = 200;
            // 
            // clmYBDYMC
            // 
            this.clmYBDYMC.DataPropertyName = "YBDYMC";
            this.clmYBDYMC.HeaderText = "国家医保标准名称";
            this.clmYBDYMC.Name = "clmYBDYMC";
            this.clmYBDYMC.ReadOnly = true;
            this.clmYBDYMC.Width = 130;
            // 
            // ColPYSM00_
            // 
            this.ColPYSM00_.DataPropertyName = "PYSM00";
            this.ColPYSM00_.HeaderText = "拼音首码";
            this.ColPYSM00_.Name = "ColPYSM00_";
            this.ColPYSM00_.ReadOnly = true;
            // 
            // ColWBSM00_
            // 
            this.ColWBSM00_.DataPropertyName = "WBSM00";
            this.ColWBSM00_.HeaderText = "五笔首码";
            this.ColWBSM00_.Name = "ColWBSM00_";
            this.ColWBSM00_.ReadOnly = true;
            // 
            // ColSSDJMC_
            // 
            this.ColSSDJMC_.DataPropertyName = "SSDJMC";
            this.ColSSDJMC_.HeaderText = "手术等级";
            this.ColSSDJMC_.Name = "ColSSDJMC_";
            this.ColSSDJMC_.ReadOnly = true;
            // 
            // ColLB0000
            // 
            this.ColLB0000.DataPropertyName = "LB0000";
            this.ColLB0000.HeaderText = "手术类别";
            this.ColLB0000.Name = "ColLB0000";
            this.ColLB0000.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "BXX000";
            this.Column1.HeaderText = "必选性";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // ColSSDJBH_
            // 
            this.ColSSDJBH_.DataPropertyName = "SSDJBH";
            this.ColSSDJBH_.HeaderText = "手术等级编号";
            this.ColSSDJBH_.Name = "ColSSDJBH_";
            this.ColSSDJBH_.ReadOnly = true;
            this.ColSSDJBH_.Visible = false;
            // 
            // SFYX00
            // 
            this.SFYX00.DataPropertyName = "SFYX00";
            this.SFYX00.HeaderText = "是否有效";
            this.SFYX00.Name = "SFYX00";
            this.SFYX00.ReadOnly = true;
            this.SFYX00.Visible = false;
            // 
            // FrmOperation_Category
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 450);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.trvCategory);
            this.Name = "FrmOperation_Category";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "国际手术标准CM3分类码";
            this.Load += new System.EventHandler(this.FrmOperation_Category_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmOperation_Category_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btn_Exit;
        private DevComponents.DotNetBar.ButtonX btn_Ok;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_Condition;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_SubCondition;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContent;
        private System.Windows.Forms.TreeView trvCategory;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmYBDYBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCM3000_;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSSMC00_;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmYBDYMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPYSM00_;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColWBSM00_;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSSDJMC_;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLB0000;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSSDJBH_;
        /// <summary>
        /// RowPrePaint finds this hidden column by the name "SFYX00", so renaming it breaks the red
        /// marking.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SFYX00;
    }
}
