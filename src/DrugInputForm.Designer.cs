using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using System.Windows.Forms;
namespace Medical.Common {
    public partial class DrugInputForm : Form {
        private SplitContainer splitContainer1;
        private TreeView treeCategory;
        private PanelEx panelEx1;
        private DataGridViewX grdList;
        /// <summary>
        /// Grid columns are bound by DataPropertyName, not by field name, and several differ: this
        /// one binds YKKCSL, BMMC00 binds HXMC00, clmDJ0000 binds YPDJ00 and Column1 binds ZLDJMC.
        /// Read cell values through the bound names, not the field names.
        /// </summary>
        private DataGridViewTextBoxColumn BMMC00;
        private DataGridViewTextBoxColumn YPMC00;
        private DataGridViewTextBoxColumn clm47;
        private DataGridViewTextBoxColumn YPGG00;
        private DataGridViewTextBoxColumn YPNM00;
        private DataGridViewTextBoxColumn XYKC00;
        private DataGridViewTextBoxColumn FYDJ00;
        private DataGridViewTextBoxColumn ZYFYDW;
        private DataGridViewTextBoxColumn NSBL00;
        private DataGridViewTextBoxColumn JXMC00;
        private DataGridViewTextBoxColumn ZBQMC0;
        private DataGridViewTextBoxColumn clmYPXZ00;
        private DataGridViewTextBoxColumn clmDJ0000;
        private DataGridViewTextBoxColumn TSYBMC;
        private DataGridViewTextBoxColumn YPXZZD;
        private DataGridViewTextBoxColumn PYSM00;
        private DataGridViewTextBoxColumn WBSM00;
        private DataGridViewTextBoxColumn EYPMC0;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn YPBM00;
        private DataGridViewTextBoxColumn YBLBMC;
        private DataGridViewTextBoxColumn ZFBL00;
        private DataGridViewTextBoxColumn F2J000;
        private DataGridViewTextBoxColumn MZKFDW;
        private DataGridViewTextBoxColumn ZJJL2J;
        private DataGridViewTextBoxColumn JLDW00;
        private DataGridViewTextBoxColumn M2J000;
        private DataGridViewTextBoxColumn KCDW00;
        private DataGridViewTextBoxColumn K2J000;
        /// <summary>
        /// Most columns from here on are hidden. They still carry each row's bound values, so
        /// removing one drops that value from the row.
        /// </summary>
        private DataGridViewTextBoxColumn YBLB00;
        private DataGridViewTextBoxColumn CYL000;
        private DataGridViewLabelXColumn YFID00;
        private DataGridViewTextBoxColumn YPYFMC;
        private DataGridViewLabelXColumn PCID00;
        private DataGridViewLabelXColumn ZQCD00;
        private DataGridViewLabelXColumn YYSJDW;
        private DataGridViewLabelXColumn LSJ000;
        private DataGridViewLabelXColumn Z2J000;
        private DataGridViewLabelXColumn ZJJLDW;
        private DataGridViewTextBoxColumn KSSJB0;
        private DataGridViewLabelXColumn YPSYSM;
        private DataGridViewLabelXColumn CFJB00;
        private DataGridViewLabelXColumn GZDJ00;
        private DataGridViewLabelXColumn MZDJ00;
        private DataGridViewLabelXColumn DPDJ00;
        private DataGridViewLabelXColumn SJDJ00;
        private DataGridViewTextBoxColumn FBBH00;
        /// <summary>
        /// YBZXLB is the only grid column with no DataPropertyName, so binding never fills it.
        /// </summary>
        private DataGridViewTextBoxColumn YBZXLB;
        private DataGridViewTextBoxColumn SFPSYY;
        private DataGridViewTextBoxColumn LBBH00;
        private DataGridViewTextBoxColumn ZJMZCF;
        private DataGridViewTextBoxColumn QZFS00;
        private DataGridViewTextBoxColumn ZDXL00;
        private DataGridViewTextBoxColumn PSLX00;
        private DataGridViewTextBoxColumn PSMC00;
        private DataGridViewTextBoxColumn MAXTS0;
        private DataGridViewTextBoxColumn MAXZL0;
        private DataGridViewTextBoxColumn YPMCLB;
        private DataGridViewTextBoxColumn YFBMBH;
        private DataGridViewTextBoxColumn YPMC02;
        private DataGridViewTextBoxColumn ZJBZ00;
        private DataGridViewTextBoxColumn BYFL00;
        private DataGridViewTextBoxColumn ZJZYCF;
        private DataGridViewTextBoxColumn GJJ000;
        private DataGridViewTextBoxColumn JBYYML;
        private DataGridViewTextBoxColumn YBDW00;
        private DataGridViewTextBoxColumn YB2J00;
        private DataGridViewTextBoxColumn COLOUR;
        /// <summary>
        /// clmGJBZBM and clmGJBZMC bind the same GJBZBM and GJBZMC values that Column3 and Column4
        /// show in gridYblb.
        /// </summary>
        private DataGridViewTextBoxColumn clmGJBZBM;
        private DataGridViewTextBoxColumn clmGJBZMC;
        private PanelEx palTool;
        private LabelX labYpName;
        private LabelX labPrice;
        private LabelX labYpmc;
        private TextBox txtYPSYSM;
        private PanelEx palPage;
        private ButtonX btnYPYBSM;
        private CheckBoxX chkSelfDrug;
        private LinkLabel linkMessage;
        private ButtonX btnClose;
        private ButtonX btnYpsysm;
        private ButtonX btnContinue;
        public DevComponents.DotNetBar.Controls.TextBoxX TxtName;
        private ButtonX buttonX2;
        /// <summary>
        /// gridYblb's columns reuse bound names from grdList, such as YPMC00, NSBL00 and FYDJ00.
        /// Their field names carry a different suffix only because each field name in the class
        /// must be unique.
        /// </summary>
        private DataGridViewX gridYblb;
        private DataGridViewTextBoxColumn YPMC002;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn NSBL002;
        private DataGridViewTextBoxColumn dj0000;
        private DataGridViewTextBoxColumn ypbz00;
        private DataGridViewTextBoxColumn YBXMBH;
        private DataGridViewTextBoxColumn YBJSDJ;
        /// <summary>
        /// palCondi holds the search inputs (TxtValue, CmbMode, CmbMatch) together with read-only
        /// price and insurance boxes.
        /// </summary>
        private PanelEx palCondi;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private LabelX labelX4;
        private CheckBoxX chkXgyg;
        private DevComponents.DotNetBar.Controls.TextBoxX txtsfsx00;
        private DevComponents.DotNetBar.Controls.TextBoxX txtZfbl00;
        private LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrice;
        private LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX TxtValue;
        private DevComponents.DotNetBar.Controls.ComboBoxEx CmbMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx CmbMatch;
        private LabelX labelX1;
        /// <summary>
        /// panelEx2 starts hidden. lblYBMLBZ fills it, so the panel exists only to show that note.
        /// </summary>
        private PanelEx panelEx2;
        private LabelX lblYBMLBZ;

        /// <summary>
        /// KeyPreview is set, so the form's KeyUp handler sees keys before the focused control
        /// does. grdList wires its KeyDown and KeyUp events to two separate handlers. The
        /// SuspendLayout and BeginInit calls must stay paired with the ResumeLayout and EndInit
        /// calls at the end.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeCategory = new System.Windows.Forms.TreeView();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.grdList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.palTool = new DevComponents.DotNetBar.PanelEx();
            this.labYpName = new DevComponents.DotNetBar.LabelX();
            this.labPrice = new DevComponents.DotNetBar.LabelX();
            this.labYpmc = new DevComponents.DotNetBar.LabelX();
            this.txtYPSYSM = new System.Windows.Forms.TextBox();
            this.palPage = new DevComponents.DotNetBar.PanelEx();
            this.btnYPYBSM = new DevComponents.DotNetBar.ButtonX();
            this.chkSelfDrug = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.linkMessage = new System.Windows.Forms.LinkLabel();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnYpsysm = new DevComponents.DotNetBar.ButtonX();
            this.btnContinue = new DevComponents.DotNetBar.ButtonX();
            this.TxtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.gridYblb = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.YPMC002 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NSBL002 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dj0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ypbz00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YBXMBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YBJSDJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.palCondi = new DevComponents.DotNetBar.PanelEx();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.chkXgyg = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtsfsx00 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtZfbl00 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtPrice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.TxtValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.CmbMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.CmbMatch = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.lblYBMLBZ = new DevComponents.DotNetBar.LabelX();
            this.BMMC00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YPMC00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clm47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YPGG00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YPNM00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XYKC00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FYDJ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZYFYDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NSBL00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JXMC00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZBQMC0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmYPXZ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDJ0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TSYBMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YPXZZD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PYSM00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WBSM00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EYPMC0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YPBM00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YBLBMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZFBL00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.F2J000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZKFDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZJJL2J = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JLDW00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M2J000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KCDW00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.K2J000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YBLB00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYL000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YFID00 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.YPYFMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PCID00 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ZQCD00 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.YYSJDW = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.LSJ000 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.Z2J000 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ZJJLDW = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.KSSJB0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YPSYSM = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.CFJB00 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.GZDJ00 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.MZDJ00 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.DPDJ00 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.SJDJ00 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.FBBH00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YBZXLB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFPSYY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LBBH00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZJMZCF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QZFS00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZDXL00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PSLX00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PSMC00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAXTS0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAXZL0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YPMCLB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YFBMBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YPMC02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZJBZ00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BYFL00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZJZYCF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GJJ000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JBYYML = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YBDW00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB2J00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COLOUR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGJBZBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGJBZMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.palTool.SuspendLayout();
            this.palPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridYblb)).BeginInit();
            this.palCondi.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 60);
            this.splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.treeCategory);
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.panelEx1);
            this.splitContainer1.Panel2.Controls.Add(this.palTool);
            this.splitContainer1.Panel2.Controls.Add(this.palCondi);
            this.splitContainer1.Size = new System.Drawing.Size(1003, 414);
            this.splitContainer1.SplitterDistance = 188;
            this.splitContainer1.TabIndex = 0;
            //
            // treeCategory
            //
            this.treeCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeCategory.HideSelection = false;
            this.treeCategory.Location = new System.Drawing.Point(0, 0);
            this.treeCategory.Name = "treeCategory";
            this.treeCategory.Size = new System.Drawing.Size(188, 414);
            this.treeCategory.TabIndex = 0;
            this.treeCategory.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeCategory_AfterExpand);
            //
            // panelEx1
            //
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.grdList);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 36);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(811, 201);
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
            this.panelEx1.TabIndex = 2;
            this.panelEx1.Text = "panelEx1";
            //
            // grdList
            //
            this.grdList.AllowUserToAddRows = false;
            this.grdList.AllowUserToOrderColumns = true;
            this.grdList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 11F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.BMMC00, this.YPMC00, this.clm47, this.YPGG00, this.YPNM00, this.XYKC00, this.FYDJ00, this.ZYFYDW, this.NSBL00, this.JXMC00, this.ZBQMC0, this.clmYPXZ00, this.clmDJ0000, this.TSYBMC, this.YPXZZD, this.PYSM00, this.WBSM00, this.EYPMC0, this.Column1, this.YPBM00, this.YBLBMC, this.ZFBL00, this.F2J000, this.MZKFDW, this.ZJJL2J, this.JLDW00, this.M2J000, this.KCDW00, this.K2J000, this.YBLB00, this.CYL000, this.YFID00, this.YPYFMC, this.PCID00, this.ZQCD00, this.YYSJDW, this.LSJ000, this.Z2J000, this.ZJJLDW, this.KSSJB0, this.YPSYSM, this.CFJB00, this.GZDJ00, this.MZDJ00, this.DPDJ00, this.SJDJ00, this.FBBH00, this.YBZXLB, this.SFPSYY, this.LBBH00, this.ZJMZCF, this.QZFS00, this.ZDXL00, this.PSLX00, this.PSMC00, this.MAXTS0, this.MAXZL0, this.YPMCLB, this.YFBMBH, this.YPMC02, this.ZJBZ00, this.BYFL00, this.ZJZYCF, this.GJJ000, this.JBYYML, this.YBDW00, this.YB2J00, this.COLOUR, this.clmGJBZBM, this.clmGJBZMC });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdList.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.Name = "grdList";
            this.grdList.RowHeadersWidth = 10;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdList.RowTemplate.Height = 18;
            this.grdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdList.Size = new System.Drawing.Size(811, 201);
            this.grdList.TabIndex = 13;
            this.grdList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdList_RowEnter);
            this.grdList.DoubleClick += new System.EventHandler(this.grdList_DoubleClick);
            this.grdList.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grdList_RowPrePaint);
            this.grdList.KeyDown += new KeyEventHandler(this.grdList_KeyDown);
            this.grdList.SelectionChanged += new System.EventHandler(this.grdList_SelectionChanged);
            this.grdList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdList_KeyUp_1);
            //
            // palTool
            //
            this.palTool.CanvasColor = System.Drawing.SystemColors.Control;
            this.palTool.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.palTool.Controls.Add(this.labYpName);
            this.palTool.Controls.Add(this.labPrice);
            this.palTool.Controls.Add(this.labYpmc);
            this.palTool.Controls.Add(this.txtYPSYSM);
            this.palTool.Controls.Add(this.palPage);
            this.palTool.Controls.Add(this.gridYblb);
            this.palTool.DialogResult = System.Windows.Forms.DialogResult.None;
            this.palTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palTool.Location = new System.Drawing.Point(0, 237);
            this.palTool.Name = "palTool";
            this.palTool.Size = new System.Drawing.Size(811, 177);
            this.palTool.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.palTool.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.palTool.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.palTool.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palTool.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.palTool.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.palTool.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palTool.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palTool.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palTool.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.palTool.Style.GradientAngle = 90;
            this.palTool.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palTool.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palTool.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.palTool.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palTool.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.palTool.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palTool.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palTool.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palTool.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palTool.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palTool.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.palTool.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palTool.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.palTool.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palTool.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palTool.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palTool.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palTool.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palTool.TabIndex = 1;
            //
            // labYpName
            //
            this.labYpName.BackColor = System.Drawing.Color.DarkCyan;
            this.labYpName.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labYpName.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labYpName.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dash;
            this.labYpName.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BorderBottomWidth = 1;
            this.labYpName.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dash;
            this.labYpName.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dash;
            this.labYpName.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dash;
            this.labYpName.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.Class = "";
            this.labYpName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labYpName.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpName.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpName.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpName.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpName.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labYpName.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labYpName.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpName.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labYpName.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labYpName.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labYpName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labYpName.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labYpName.Location = new System.Drawing.Point(686, -1);
            this.labYpName.Name = "labYpName";
            this.labYpName.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.labYpName.Size = new System.Drawing.Size(52, 20);
            this.labYpName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labYpName.TabIndex = 25;
            this.labYpName.Text = "医保";
            this.labYpName.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labYpName.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labYpName.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.labYpName.Visible = false;
            //
            // labPrice
            //
            this.labPrice.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labPrice.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labPrice.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labPrice.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labPrice.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labPrice.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labPrice.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.Class = "";
            this.labPrice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPrice.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labPrice.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labPrice.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labPrice.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labPrice.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labPrice.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labPrice.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labPrice.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labPrice.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labPrice.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPrice.ForeColor = System.Drawing.Color.Blue;
            this.labPrice.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labPrice.Location = new System.Drawing.Point(93, 1);
            this.labPrice.Name = "labPrice";
            this.labPrice.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.labPrice.Size = new System.Drawing.Size(94, 17);
            this.labPrice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labPrice.TabIndex = 15;
            this.labPrice.Text = "合计：";
            this.labPrice.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labPrice.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labPrice.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            //
            // labYpmc
            //
            this.labYpmc.BackColor = System.Drawing.Color.LimeGreen;
            this.labYpmc.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labYpmc.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labYpmc.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labYpmc.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BorderBottomWidth = 1;
            this.labYpmc.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.labYpmc.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labYpmc.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labYpmc.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labYpmc.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.Class = "";
            this.labYpmc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labYpmc.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpmc.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpmc.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpmc.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpmc.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labYpmc.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labYpmc.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labYpmc.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labYpmc.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labYpmc.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labYpmc.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labYpmc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labYpmc.Location = new System.Drawing.Point(739, -1);
            this.labYpmc.Name = "labYpmc";
            this.labYpmc.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.labYpmc.Size = new System.Drawing.Size(50, 20);
            this.labYpmc.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labYpmc.TabIndex = 24;
            this.labYpmc.Text = "甲类";
            this.labYpmc.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labYpmc.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labYpmc.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.labYpmc.Visible = false;
            //
            // txtYPSYSM
            //
            this.txtYPSYSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtYPSYSM.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtYPSYSM.Location = new System.Drawing.Point(0, 76);
            this.txtYPSYSM.Multiline = true;
            this.txtYPSYSM.Name = "txtYPSYSM";
            this.txtYPSYSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtYPSYSM.Size = new System.Drawing.Size(811, 70);
            this.txtYPSYSM.TabIndex = 26;
            //
            // palPage
            //
            this.palPage.CanvasColor = System.Drawing.SystemColors.Control;
            this.palPage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.palPage.Controls.Add(this.btnYPYBSM);
            this.palPage.Controls.Add(this.chkSelfDrug);
            this.palPage.Controls.Add(this.linkMessage);
            this.palPage.Controls.Add(this.btnClose);
            this.palPage.Controls.Add(this.btnYpsysm);
            this.palPage.Controls.Add(this.btnContinue);
            this.palPage.Controls.Add(this.TxtName);
            this.palPage.Controls.Add(this.buttonX2);
            this.palPage.DialogResult = System.Windows.Forms.DialogResult.None;
            this.palPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palPage.Location = new System.Drawing.Point(0, 146);
            this.palPage.Name = "palPage";
            this.palPage.Size = new System.Drawing.Size(811, 31);
            this.palPage.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.palPage.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.palPage.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.palPage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palPage.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.palPage.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.palPage.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palPage.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palPage.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palPage.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.palPage.Style.GradientAngle = 90;
            this.palPage.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palPage.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palPage.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.palPage.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palPage.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.palPage.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palPage.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palPage.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palPage.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palPage.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palPage.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.palPage.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palPage.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.palPage.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palPage.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palPage.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palPage.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palPage.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palPage.TabIndex = 2;
            //
            // btnYPYBSM
            //
            this.btnYPYBSM.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYPYBSM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnYPYBSM.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnYPYBSM.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnYPYBSM.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnYPYBSM.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnYPYBSM.Location = new System.Drawing.Point(211, 3);
            this.btnYPYBSM.Name = "btnYPYBSM";
            this.btnYPYBSM.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnYPYBSM.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.btnYPYBSM.Size = new System.Drawing.Size(105, 25);
            this.btnYPYBSM.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnYPYBSM.TabIndex = 29;
            this.btnYPYBSM.Text = "药品限定支付说明";
            this.btnYPYBSM.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnYPYBSM.Click += new System.EventHandler(this.btnYPYBSM_Click);
            //
            // chkSelfDrug
            //
            this.chkSelfDrug.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.chkSelfDrug.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.chkSelfDrug.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.chkSelfDrug.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.chkSelfDrug.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.chkSelfDrug.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.chkSelfDrug.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.Class = "";
            this.chkSelfDrug.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSelfDrug.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.chkSelfDrug.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.chkSelfDrug.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.chkSelfDrug.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.chkSelfDrug.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.chkSelfDrug.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.chkSelfDrug.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkSelfDrug.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.chkSelfDrug.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.chkSelfDrug.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
            this.chkSelfDrug.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSelfDrug.Location = new System.Drawing.Point(580, 4);
            this.chkSelfDrug.Name = "chkSelfDrug";
            this.chkSelfDrug.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.chkSelfDrug.Size = new System.Drawing.Size(66, 23);
            this.chkSelfDrug.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSelfDrug.TabIndex = 28;
            this.chkSelfDrug.Text = "自备药";
            this.chkSelfDrug.Visible = false;
            this.chkSelfDrug.CheckedChanged += new System.EventHandler(this.chkSelfDrug_CheckedChanged);
            //
            // linkMessage
            //
            this.linkMessage.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkMessage.AutoSize = true;
            this.linkMessage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkMessage.LinkColor = System.Drawing.Color.Red;
            this.linkMessage.Location = new System.Drawing.Point(12, 9);
            this.linkMessage.Name = "linkMessage";
            this.linkMessage.Size = new System.Drawing.Size(0, 14);
            this.linkMessage.TabIndex = 16;
            //
            // btnClose
            //
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnClose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnClose.Location = new System.Drawing.Point(531, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnClose.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.btnClose.Size = new System.Drawing.Size(44, 25);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "关闭";
            this.btnClose.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // btnYpsysm
            //
            this.btnYpsysm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnYpsysm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnYpsysm.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnYpsysm.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnYpsysm.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnYpsysm.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnYpsysm.Location = new System.Drawing.Point(322, 3);
            this.btnYpsysm.Name = "btnYpsysm";
            this.btnYpsysm.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnYpsysm.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.btnYpsysm.Size = new System.Drawing.Size(81, 25);
            this.btnYpsysm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnYpsysm.TabIndex = 18;
            this.btnYpsysm.Text = "查看药物手册";
            this.btnYpsysm.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnYpsysm.Click += new System.EventHandler(this.btnYpsysm_Click);
            //
            // btnContinue
            //
            this.btnContinue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnContinue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnContinue.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnContinue.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnContinue.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnContinue.Location = new System.Drawing.Point(409, 3);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnContinue.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.btnContinue.Size = new System.Drawing.Size(67, 25);
            this.btnContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnContinue.TabIndex = 15;
            this.btnContinue.Text = "确定/继续";
            this.btnContinue.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnContinue.Visible = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            //
            // TxtName
            //
            this.TxtName.AcceptsTab = true;
            this.TxtName.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.TxtName.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.TxtName.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.Class = "TextBoxBorder";
            this.TxtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtName.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TxtName.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.TxtName.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.TxtName.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtName.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TxtName.Location = new System.Drawing.Point(120, 5);
            this.TxtName.Name = "TxtName";
            this.TxtName.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.TxtName.Size = new System.Drawing.Size(88, 21);
            this.TxtName.TabIndex = 22;
            this.TxtName.Visible = false;
            this.TxtName.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            //
            // buttonX2
            //
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonX2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.buttonX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.buttonX2.Location = new System.Drawing.Point(481, 3);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.buttonX2.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.buttonX2.Size = new System.Drawing.Size(47, 25);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 17;
            this.buttonX2.Text = "确定";
            this.buttonX2.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            //
            // gridYblb
            //
            this.gridYblb.AllowUserToAddRows = false;
            this.gridYblb.AllowUserToDeleteRows = false;
            this.gridYblb.AllowUserToOrderColumns = true;
            this.gridYblb.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridYblb.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridYblb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridYblb.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridYblb.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridYblb.ColumnHeadersHeight = 20;
            this.gridYblb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridYblb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.YPMC002,
            this.Column4,
            this.Column3,
            this.NSBL002,
            this.dj0000,
            this.ypbz00,
            this.YBXMBH,
            this.YBJSDJ});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridYblb.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridYblb.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridYblb.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.gridYblb.HighlightSelectedColumnHeaders = false;
            this.gridYblb.Location = new System.Drawing.Point(0, 0);
            this.gridYblb.Name = "gridYblb";
            this.gridYblb.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridYblb.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridYblb.RowHeadersWidth = 10;
            this.gridYblb.RowTemplate.Height = 15;
            this.gridYblb.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.gridYblb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridYblb.Size = new System.Drawing.Size(811, 76);
            this.gridYblb.TabIndex = 14;
            this.gridYblb.DoubleClick += new System.EventHandler(this.gridYblb_DoubleClick);
            //
            // YPMC002
            //
            this.YPMC002.DataPropertyName = "YPMC00";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.YPMC002.DefaultCellStyle = dataGridViewCellStyle7;
            this.YPMC002.HeaderText = "对照项目名称";
            this.YPMC002.Name = "YPMC002";
            this.YPMC002.ReadOnly = true;
            this.YPMC002.Width = 180;
            //
            // Column4
            //
            this.Column4.DataPropertyName = "GJBZMC";
            this.Column4.HeaderText = "国家医保标准名称";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 130;
            //
            // Column3
            //
            this.Column3.DataPropertyName = "GJBZBM";
            this.Column3.HeaderText = "国家医保标准编码";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 130;
            //
            // NSBL002
            //
            this.NSBL002.DataPropertyName = "NSBL00";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.NSBL002.DefaultCellStyle = dataGridViewCellStyle8;
            this.NSBL002.HeaderText = "数量";
            this.NSBL002.Name = "NSBL002";
            this.NSBL002.ReadOnly = true;
            this.NSBL002.Width = 50;
            //
            // dj0000
            //
            this.dj0000.DataPropertyName = "FYDJ00";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dj0000.DefaultCellStyle = dataGridViewCellStyle9;
            this.dj0000.FillWeight = 98.08479F;
            this.dj0000.HeaderText = "单价";
            this.dj0000.Name = "dj0000";
            this.dj0000.ReadOnly = true;
            this.dj0000.Width = 80;
            //
            // ypbz00
            //
            this.ypbz00.DataPropertyName = "YPSYSM";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ypbz00.DefaultCellStyle = dataGridViewCellStyle10;
            this.ypbz00.HeaderText = "    对照医保信息提示";
            this.ypbz00.Name = "ypbz00";
            this.ypbz00.ReadOnly = true;
            this.ypbz00.Width = 252;
            //
            // YBXMBH
            //
            this.YBXMBH.DataPropertyName = "YBXMBH";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.YBXMBH.DefaultCellStyle = dataGridViewCellStyle11;
            this.YBXMBH.HeaderText = "医保项目编号";
            this.YBXMBH.Name = "YBXMBH";
            this.YBXMBH.ReadOnly = true;
            this.YBXMBH.Width = 150;
            //
            // YBJSDJ
            //
            this.YBJSDJ.DataPropertyName = "YBJSDJ";
            this.YBJSDJ.HeaderText = "医保结算单价";
            this.YBJSDJ.Name = "YBJSDJ";
            this.YBJSDJ.ReadOnly = true;
            //
            // palCondi
            //
            this.palCondi.CanvasColor = System.Drawing.SystemColors.Control;
            this.palCondi.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.palCondi.Controls.Add(this.textBoxX1);
            this.palCondi.Controls.Add(this.labelX4);
            this.palCondi.Controls.Add(this.chkXgyg);
            this.palCondi.Controls.Add(this.txtsfsx00);
            this.palCondi.Controls.Add(this.txtZfbl00);
            this.palCondi.Controls.Add(this.labelX3);
            this.palCondi.Controls.Add(this.txtPrice);
            this.palCondi.Controls.Add(this.labelX2);
            this.palCondi.Controls.Add(this.TxtValue);
            this.palCondi.Controls.Add(this.CmbMode);
            this.palCondi.Controls.Add(this.CmbMatch);
            this.palCondi.Controls.Add(this.labelX1);
            this.palCondi.DialogResult = System.Windows.Forms.DialogResult.None;
            this.palCondi.Dock = System.Windows.Forms.DockStyle.Top;
            this.palCondi.Location = new System.Drawing.Point(0, 0);
            this.palCondi.Name = "palCondi";
            this.palCondi.Size = new System.Drawing.Size(811, 36);
            this.palCondi.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.palCondi.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.palCondi.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.palCondi.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palCondi.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.palCondi.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.palCondi.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palCondi.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palCondi.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palCondi.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.palCondi.Style.GradientAngle = 90;
            this.palCondi.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palCondi.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palCondi.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.palCondi.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palCondi.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.palCondi.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palCondi.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palCondi.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palCondi.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palCondi.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palCondi.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.palCondi.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.palCondi.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.palCondi.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.palCondi.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.palCondi.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.palCondi.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.palCondi.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.palCondi.TabIndex = 0;
            //
            // textBoxX1
            //
            this.textBoxX1.BackColor = System.Drawing.Color.White;
            this.textBoxX1.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.textBoxX1.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.textBoxX1.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.textBoxX1.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.textBoxX1.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.textBoxX1.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.textBoxX1.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.textBoxX1.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.textBoxX1.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.textBoxX1.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.textBoxX1.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.textBoxX1.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.textBoxX1.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.textBoxX1.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.textBoxX1.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.textBoxX1.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.textBoxX1.Enabled = false;
            this.textBoxX1.Location = new System.Drawing.Point(589, 8);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.textBoxX1.Size = new System.Drawing.Size(54, 21);
            this.textBoxX1.TabIndex = 36;
            this.textBoxX1.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            //
            // labelX4
            //
            this.labelX4.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labelX4.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labelX4.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX4.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX4.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX4.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX4.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX4.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX4.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX4.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX4.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labelX4.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labelX4.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX4.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX4.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX4.Location = new System.Drawing.Point(534, 7);
            this.labelX4.Name = "labelX4";
            this.labelX4.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.labelX4.Size = new System.Drawing.Size(73, 23);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX4.TabIndex = 35;
            this.labelX4.Text = "是否医保:";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX4.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX4.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            //
            // chkXgyg
            //
            this.chkXgyg.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.chkXgyg.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.chkXgyg.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.chkXgyg.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.chkXgyg.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.chkXgyg.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.chkXgyg.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.Class = "";
            this.chkXgyg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkXgyg.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.chkXgyg.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.chkXgyg.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.chkXgyg.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.chkXgyg.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.chkXgyg.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.chkXgyg.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.chkXgyg.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.chkXgyg.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.chkXgyg.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
            this.chkXgyg.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkXgyg.Location = new System.Drawing.Point(270, 7);
            this.chkXgyg.Name = "chkXgyg";
            this.chkXgyg.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.chkXgyg.Size = new System.Drawing.Size(55, 23);
            this.chkXgyg.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkXgyg.TabIndex = 27;
            this.chkXgyg.Text = "习惯";
            this.chkXgyg.CheckedChanged += new System.EventHandler(this.chkXgyg_CheckedChanged);
            //
            // txtsfsx00
            //
            this.txtsfsx00.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtsfsx00.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtsfsx00.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.txtsfsx00.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtsfsx00.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtsfsx00.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtsfsx00.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtsfsx00.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.Class = "TextBoxBorder";
            this.txtsfsx00.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtsfsx00.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtsfsx00.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtsfsx00.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtsfsx00.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtsfsx00.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtsfsx00.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtsfsx00.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtsfsx00.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtsfsx00.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtsfsx00.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtsfsx00.Location = new System.Drawing.Point(477, 8);
            this.txtsfsx00.Name = "txtsfsx00";
            this.txtsfsx00.ReadOnly = true;
            this.txtsfsx00.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.txtsfsx00.Size = new System.Drawing.Size(50, 21);
            this.txtsfsx00.TabIndex = 26;
            this.txtsfsx00.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            //
            // txtZfbl00
            //
            this.txtZfbl00.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtZfbl00.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtZfbl00.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.txtZfbl00.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtZfbl00.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtZfbl00.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtZfbl00.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtZfbl00.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.Class = "TextBoxBorder";
            this.txtZfbl00.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtZfbl00.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtZfbl00.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtZfbl00.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtZfbl00.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtZfbl00.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtZfbl00.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtZfbl00.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtZfbl00.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtZfbl00.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtZfbl00.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtZfbl00.Location = new System.Drawing.Point(775, 5);
            this.txtZfbl00.Name = "txtZfbl00";
            this.txtZfbl00.ReadOnly = true;
            this.txtZfbl00.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.txtZfbl00.Size = new System.Drawing.Size(50, 21);
            this.txtZfbl00.TabIndex = 26;
            this.txtZfbl00.Visible = false;
            this.txtZfbl00.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            //
            // labelX3
            //
            this.labelX3.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labelX3.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labelX3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX3.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX3.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX3.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX3.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX3.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX3.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX3.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX3.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labelX3.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labelX3.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX3.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labelX3.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labelX3.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX3.Location = new System.Drawing.Point(743, 7);
            this.labelX3.Name = "labelX3";
            this.labelX3.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.labelX3.Size = new System.Drawing.Size(60, 23);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX3.TabIndex = 25;
            this.labelX3.Text = "自付";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX3.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX3.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.labelX3.Visible = false;
            //
            // txtPrice
            //
            this.txtPrice.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtPrice.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtPrice.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.txtPrice.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtPrice.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtPrice.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtPrice.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtPrice.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.Class = "TextBoxBorder";
            this.txtPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPrice.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtPrice.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtPrice.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtPrice.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtPrice.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtPrice.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtPrice.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtPrice.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtPrice.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtPrice.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrice.Location = new System.Drawing.Point(352, 8);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.txtPrice.Size = new System.Drawing.Size(50, 21);
            this.txtPrice.TabIndex = 24;
            this.txtPrice.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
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
            this.labelX2.Location = new System.Drawing.Point(324, 7);
            this.labelX2.Name = "labelX2";
            this.labelX2.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.labelX2.Size = new System.Drawing.Size(36, 23);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX2.TabIndex = 23;
            this.labelX2.Text = "单价";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX2.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            //
            // TxtValue
            //
            this.TxtValue.AcceptsTab = true;
            this.TxtValue.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.TxtValue.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.TxtValue.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.Class = "TextBoxBorder";
            this.TxtValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtValue.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TxtValue.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.TxtValue.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.TxtValue.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtValue.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TxtValue.Location = new System.Drawing.Point(4, 8);
            this.TxtValue.Name = "TxtValue";
            this.TxtValue.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.TxtValue.Size = new System.Drawing.Size(84, 21);
            this.TxtValue.TabIndex = 19;
            this.TxtValue.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.TxtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtValue_KeyDown);
            this.TxtValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TxtValue_MouseDown);
            this.TxtValue.KeyPress += new KeyPressEventHandler(TxtValue_KeyPress);
            this.TxtValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtValue_KeyUp);
            //
            // CmbMode
            //
            this.CmbMode.DisplayMember = "Text";
            this.CmbMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMode.FormattingEnabled = true;
            this.CmbMode.ItemHeight = 15;
            this.CmbMode.Location = new System.Drawing.Point(92, 8);
            this.CmbMode.Name = "CmbMode";
            this.CmbMode.Size = new System.Drawing.Size(90, 21);
            this.CmbMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CmbMode.TabIndex = 16;
            this.CmbMode.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            //
            // CmbMatch
            //
            this.CmbMatch.DisplayMember = "Text";
            this.CmbMatch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmbMatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMatch.FormattingEnabled = true;
            this.CmbMatch.ItemHeight = 15;
            this.CmbMatch.Location = new System.Drawing.Point(184, 8);
            this.CmbMatch.Name = "CmbMatch";
            this.CmbMatch.Size = new System.Drawing.Size(86, 21);
            this.CmbMatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CmbMatch.TabIndex = 17;
            this.CmbMatch.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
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
            this.labelX1.Location = new System.Drawing.Point(410, 7);
            this.labelX1.Name = "labelX1";
            this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.labelX1.Size = new System.Drawing.Size(79, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 25;
            this.labelX1.Text = "医保支付价";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            //
            // panelEx2
            //
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.lblYBMLBZ);
            this.panelEx2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1003, 60);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.TabIndex = 1;
            this.panelEx2.Visible = false;
            //
            // lblYBMLBZ
            //
            this.lblYBMLBZ.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.lblYBMLBZ.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.lblYBMLBZ.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblYBMLBZ.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblYBMLBZ.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblYBMLBZ.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblYBMLBZ.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.Class = "";
            this.lblYBMLBZ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblYBMLBZ.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblYBMLBZ.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblYBMLBZ.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblYBMLBZ.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblYBMLBZ.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.lblYBMLBZ.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.lblYBMLBZ.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblYBMLBZ.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.lblYBMLBZ.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.lblYBMLBZ.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.lblYBMLBZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYBMLBZ.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYBMLBZ.ForeColor = System.Drawing.Color.Red;
            this.lblYBMLBZ.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.lblYBMLBZ.Location = new System.Drawing.Point(0, 0);
            this.lblYBMLBZ.Name = "lblYBMLBZ";
            this.lblYBMLBZ.RenderMode = DevComponents.DotNetBar.eRenderMode.Custom;
            this.lblYBMLBZ.Size = new System.Drawing.Size(1003, 60);
            this.lblYBMLBZ.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lblYBMLBZ.TabIndex = 0;
            this.lblYBMLBZ.Text = "备注：";
            this.lblYBMLBZ.TextAlignment = System.Drawing.StringAlignment.Near;
            this.lblYBMLBZ.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.lblYBMLBZ.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            //
            // BMMC00
            //
            this.BMMC00.DataPropertyName = "HXMC00";
            this.BMMC00.HeaderText = "化学名称";
            this.BMMC00.Name = "BMMC00";
            this.BMMC00.ReadOnly = true;
            this.BMMC00.Width = 80;
            //
            // YPMC00
            //
            this.YPMC00.DataPropertyName = "YPMC00";
            this.YPMC00.HeaderText = "      药品名称";
            this.YPMC00.Name = "YPMC00";
            this.YPMC00.ReadOnly = true;
            this.YPMC00.Width = 150;
            //
            // clm47
            //
            this.clm47.DataPropertyName = "YPSX00";
            this.clm47.HeaderText = "4+7";
            this.clm47.Name = "clm47";
            this.clm47.Width = 50;
            //
            // YPGG00
            //
            this.YPGG00.DataPropertyName = "YPGG00";
            this.YPGG00.HeaderText = "    规格";
            this.YPGG00.Name = "YPGG00";
            this.YPGG00.ReadOnly = true;
            this.YPGG00.Width = 80;
            //
            // YPNM00
            //
            this.YPNM00.DataPropertyName = "YPNM00";
            this.YPNM00.HeaderText = "药品内码";
            this.YPNM00.Name = "YPNM00";
            this.YPNM00.ReadOnly = true;
            this.YPNM00.Visible = false;
            //
            // XYKC00
            //
            this.XYKC00.DataPropertyName = "YKKCSL";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.XYKC00.DefaultCellStyle = dataGridViewCellStyle12;
            this.XYKC00.FillWeight = 1.310903F;
            this.XYKC00.HeaderText = "    库存";
            this.XYKC00.Name = "XYKC00";
            this.XYKC00.ReadOnly = true;
            //
            // FYDJ00
            //
            this.FYDJ00.DataPropertyName = "FYDJ00";
            this.FYDJ00.HeaderText = "单价";
            this.FYDJ00.Name = "FYDJ00";
            this.FYDJ00.ReadOnly = true;
            this.FYDJ00.Width = 80;
            //
            // ZYFYDW
            //
            this.ZYFYDW.DataPropertyName = "ZYFYDW";
            this.ZYFYDW.HeaderText = "单位";
            this.ZYFYDW.Name = "ZYFYDW";
            this.ZYFYDW.ReadOnly = true;
            this.ZYFYDW.Width = 50;
            //
            // NSBL00
            //
            this.NSBL00.DataPropertyName = "NSBL00";
            this.NSBL00.HeaderText = "数量";
            this.NSBL00.Name = "NSBL00";
            this.NSBL00.Visible = false;
            //
            // JXMC00
            //
            this.JXMC00.DataPropertyName = "JXMC00";
            this.JXMC00.HeaderText = "剂型";
            this.JXMC00.Name = "JXMC00";
            this.JXMC00.ReadOnly = true;
            this.JXMC00.Width = 50;
            //
            // ZBQMC0
            //
            this.ZBQMC0.DataPropertyName = "ZBQMC0";
            this.ZBQMC0.HeaderText = "中标期";
            this.ZBQMC0.Name = "ZBQMC0";
            this.ZBQMC0.Visible = false;
            this.ZBQMC0.Width = 50;
            //
            // clmYPXZ00
            //
            this.clmYPXZ00.DataPropertyName = "YPXZ00";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmYPXZ00.DefaultCellStyle = dataGridViewCellStyle13;
            this.clmYPXZ00.HeaderText = "基药";
            this.clmYPXZ00.Name = "clmYPXZ00";
            this.clmYPXZ00.Width = 50;
            //
            // clmDJ0000
            //
            this.clmDJ0000.DataPropertyName = "YPDJ00";
            this.clmDJ0000.HeaderText = "等级";
            this.clmDJ0000.Name = "clmDJ0000";
            this.clmDJ0000.Visible = false;
            this.clmDJ0000.Width = 60;
            //
            // TSYBMC
            //
            this.TSYBMC.DataPropertyName = "TSYBMC";
            this.TSYBMC.HeaderText = "医保用药";
            this.TSYBMC.Name = "TSYBMC";
            this.TSYBMC.ReadOnly = true;
            this.TSYBMC.Width = 80;
            //
            // YPXZZD
            //
            this.YPXZZD.DataPropertyName = "YPXZZD";
            this.YPXZZD.HeaderText = "药品性质";
            this.YPXZZD.Name = "YPXZZD";
            this.YPXZZD.Visible = false;
            //
            // PYSM00
            //
            this.PYSM00.DataPropertyName = "PYSM00";
            this.PYSM00.HeaderText = "拼音码";
            this.PYSM00.Name = "PYSM00";
            this.PYSM00.ReadOnly = true;
            this.PYSM00.Width = 55;
            //
            // WBSM00
            //
            this.WBSM00.DataPropertyName = "WBSM00";
            this.WBSM00.HeaderText = "五笔码";
            this.WBSM00.Name = "WBSM00";
            this.WBSM00.ReadOnly = true;
            this.WBSM00.Width = 55;
            this.WBSM00.FillWeight = 63.79972F;
            //
            // EYPMC0
            //
            this.EYPMC0.DataPropertyName = "EYPMC0";
            this.EYPMC0.HeaderText = "英文名";
            this.EYPMC0.Name = "EYPMC0";
            this.EYPMC0.ReadOnly = true;
            //
            // Column1
            //
            this.Column1.DataPropertyName = "ZLDJMC";
            this.Column1.HeaderText = "抗肿瘤药物等级";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            //
            // YPBM00
            //
            this.YPBM00.DataPropertyName = "YPBM00";
            this.YPBM00.HeaderText = "代码";
            this.YPBM00.Name = "YPBM00";
            this.YPBM00.Width = 70;
            this.YPBM00.ReadOnly = true;
            //
            // YBLBMC
            //
            this.YBLBMC.DataPropertyName = "YBLBMC";
            this.YBLBMC.HeaderText = "医保";
            this.YBLBMC.Name = "YBLBMC";
            this.YBLBMC.ReadOnly = true;
            this.YBLBMC.Visible = false;
            this.YBLBMC.Width = 55;
            this.YBLBMC.FillWeight = 163.9527F;
            //
            // ZFBL00
            //
            this.ZFBL00.DataPropertyName = "ZFBL00";
            this.ZFBL00.HeaderText = "自付";
            this.ZFBL00.Name = "ZFBL00";
            this.ZFBL00.ReadOnly = true;
            this.ZFBL00.Visible = false;
            this.ZFBL00.Width = 55;
            this.ZFBL00.FillWeight = 164.0461F;
            //
            // F2J000
            //
            this.F2J000.DataPropertyName = "F2J000";
            this.F2J000.HeaderText = "MZKF/J";
            this.F2J000.Name = "F2J000";
            this.F2J000.ReadOnly = true;
            this.F2J000.Visible = false;
            //
            // MZKFDW
            //
            this.MZKFDW.DataPropertyName = "MZKFDW";
            this.MZKFDW.HeaderText = "门诊开方单位";
            this.MZKFDW.Name = "MZKFDW";
            this.MZKFDW.ReadOnly = true;
            this.MZKFDW.Visible = false;
            //
            // ZJJL2J
            //
            this.ZJJL2J.DataPropertyName = "ZJJL2J";
            this.ZJJL2J.HeaderText = "中间计量/剂量 转换率";
            this.ZJJL2J.Name = "ZJJL2J";
            this.ZJJL2J.ReadOnly = true;
            this.ZJJL2J.Resizable = DataGridViewTriState.True;
            this.ZJJL2J.Visible = false;
            this.ZJJL2J.Width = 24;
            this.ZJJL2J.FillWeight = 58.39035F;
            //
            // JLDW00
            //
            this.JLDW00.DataPropertyName = "JLDW00";
            this.JLDW00.HeaderText = "剂量单位";
            this.JLDW00.Name = "JLDW00";
            this.JLDW00.ReadOnly = true;
            this.JLDW00.Visible = false;
            //
            // M2J000
            //
            this.M2J000.DataPropertyName = "M2J000";
            this.M2J000.HeaderText = "M/J转换率";
            this.M2J000.Name = "M2J000";
            this.M2J000.ReadOnly = true;
            this.M2J000.Visible = false;
            //
            // KCDW00
            //
            this.KCDW00.DataPropertyName = "KCDW00";
            this.KCDW00.HeaderText = "KCDW00";
            this.KCDW00.Name = "KCDW00";
            this.KCDW00.Visible = false;
            //
            // K2J000
            //
            this.K2J000.DataPropertyName = "K2J000";
            this.K2J000.HeaderText = "K2J000";
            this.K2J000.Name = "K2J000";
            this.K2J000.Visible = false;
            //
            // YBLB00
            //
            this.YBLB00.DataPropertyName = "YBLB00";
            this.YBLB00.HeaderText = "医保ID";
            this.YBLB00.Name = "YBLB00";
            this.YBLB00.ReadOnly = true;
            this.YBLB00.Visible = false;
            //
            // CYL000
            //
            this.CYL000.DataPropertyName = "CYL000";
            this.CYL000.HeaderText = "CYL000";
            this.CYL000.Name = "CYL000";
            this.CYL000.Visible = false;
            //
            // YFID00
            //
            this.YFID00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.YFID00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.YFID00.DataPropertyName = "YFID00";
            this.YFID00.HeaderText = "用法ID";
            this.YFID00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.YFID00.Name = "YFID00";
            this.YFID00.Resizable = DataGridViewTriState.True;
            this.YFID00.SortMode = DataGridViewColumnSortMode.Automatic;
            this.YFID00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.YFID00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.YFID00.Visible = false;
            //
            // YPYFMC
            //
            this.YPYFMC.DataPropertyName = "YPYFMC";
            this.YPYFMC.HeaderText = "YPYFMC";
            this.YPYFMC.Name = "YPYFMC";
            this.YPYFMC.Visible = false;
            //
            // PCID00
            //
            this.PCID00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.PCID00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.PCID00.DataPropertyName = "PCID00";
            this.PCID00.HeaderText = "频次";
            this.PCID00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.PCID00.Name = "PCID00";
            this.PCID00.Resizable = DataGridViewTriState.True;
            this.PCID00.SortMode = DataGridViewColumnSortMode.Automatic;
            this.PCID00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.PCID00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.PCID00.Visible = false;
            //
            // ZQCD00
            //
            this.ZQCD00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.ZQCD00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.ZQCD00.DataPropertyName = "ZQCD00";
            this.ZQCD00.HeaderText = "ZQCD00";
            this.ZQCD00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.ZQCD00.Name = "ZQCD00";
            this.ZQCD00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.ZQCD00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.ZQCD00.Visible = false;
            //
            // YYSJDW
            //
            this.YYSJDW.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.YYSJDW.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.YYSJDW.DataPropertyName = "YYSJDW";
            this.YYSJDW.HeaderText = "YYSJDW";
            this.YYSJDW.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.YYSJDW.Name = "YYSJDW";
            this.YYSJDW.TextAlignment = System.Drawing.StringAlignment.Near;
            this.YYSJDW.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.YYSJDW.Visible = false;
            //
            // LSJ000
            //
            this.LSJ000.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.LSJ000.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.LSJ000.DataPropertyName = "LSJ000";
            this.LSJ000.HeaderText = "LSJ000";
            this.LSJ000.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.LSJ000.Name = "LSJ000";
            this.LSJ000.TextAlignment = System.Drawing.StringAlignment.Near;
            this.LSJ000.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.LSJ000.Visible = false;
            //
            // Z2J000
            //
            this.Z2J000.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.Z2J000.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.Z2J000.DataPropertyName = "Z2J000";
            this.Z2J000.HeaderText = "Z2J000";
            this.Z2J000.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.Z2J000.Name = "Z2J000";
            this.Z2J000.TextAlignment = System.Drawing.StringAlignment.Near;
            this.Z2J000.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.Z2J000.Visible = false;
            //
            // ZJJLDW
            //
            this.ZJJLDW.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.ZJJLDW.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.ZJJLDW.DataPropertyName = "ZJJLDW";
            this.ZJJLDW.HeaderText = "ZJJLDW";
            this.ZJJLDW.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.ZJJLDW.Name = "ZJJLDW";
            this.ZJJLDW.TextAlignment = System.Drawing.StringAlignment.Near;
            this.ZJJLDW.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.ZJJLDW.Visible = false;
            //
            // KSSJB0
            //
            this.KSSJB0.DataPropertyName = "KSSJB0";
            this.KSSJB0.HeaderText = "抗生素级别";
            this.KSSJB0.Name = "KSSJB0";
            this.KSSJB0.Visible = false;
            //
            // YPSYSM
            //
            this.YPSYSM.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.YPSYSM.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.YPSYSM.DataPropertyName = "YPSYSM";
            this.YPSYSM.HeaderText = "药品使用说明";
            this.YPSYSM.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.YPSYSM.Name = "YPSYSM";
            this.YPSYSM.TextAlignment = System.Drawing.StringAlignment.Near;
            this.YPSYSM.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.YPSYSM.Visible = false;
            //
            // CFJB00
            //
            this.CFJB00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.CFJB00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.CFJB00.DataPropertyName = "CFJB00";
            this.CFJB00.HeaderText = "处方级别";
            this.CFJB00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.CFJB00.Name = "CFJB00";
            this.CFJB00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.CFJB00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.CFJB00.Visible = false;
            //
            // GZDJ00
            //
            this.GZDJ00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.GZDJ00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.GZDJ00.DataPropertyName = "GZDJ00";
            this.GZDJ00.HeaderText = "贵重等级";
            this.GZDJ00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.GZDJ00.Name = "GZDJ00";
            this.GZDJ00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.GZDJ00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.GZDJ00.Visible = false;
            //
            // MZDJ00
            //
            this.MZDJ00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.MZDJ00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.MZDJ00.DataPropertyName = "MZDJ00";
            this.MZDJ00.HeaderText = "麻醉等级";
            this.MZDJ00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.MZDJ00.Name = "MZDJ00";
            this.MZDJ00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.MZDJ00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.MZDJ00.Visible = false;
            //
            // DPDJ00
            //
            this.DPDJ00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.DPDJ00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.DPDJ00.DataPropertyName = "DPDJ00";
            this.DPDJ00.HeaderText = "毒品等级";
            this.DPDJ00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.DPDJ00.Name = "DPDJ00";
            this.DPDJ00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.DPDJ00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.DPDJ00.Visible = false;
            //
            // SJDJ00
            //
            this.SJDJ00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.SJDJ00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.SJDJ00.DataPropertyName = "SJDJ00";
            this.SJDJ00.HeaderText = "神经等级";
            this.SJDJ00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.SJDJ00.Name = "SJDJ00";
            this.SJDJ00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.SJDJ00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.SJDJ00.Visible = false;
            //
            // FBBH00
            //
            this.FBBH00.DataPropertyName = "FBBH00";
            this.FBBH00.HeaderText = "费别编号";
            this.FBBH00.Name = "FBBH00";
            this.FBBH00.Visible = false;
            //
            // YBZXLB
            //
            this.YBZXLB.HeaderText = "医保中心类别";
            this.YBZXLB.Name = "YBZXLB";
            this.YBZXLB.Visible = false;
            //
            // SFPSYY
            //
            this.SFPSYY.DataPropertyName = "SFPSYY";
            this.SFPSYY.HeaderText = "SFPSYY是否皮试用药";
            this.SFPSYY.Name = "SFPSYY";
            this.SFPSYY.Visible = false;
            //
            // LBBH00
            //
            this.LBBH00.DataPropertyName = "LBBH00";
            this.LBBH00.HeaderText = "药品大类编号";
            this.LBBH00.Name = "LBBH00";
            this.LBBH00.Visible = false;
            //
            // ZJMZCF
            //
            this.ZJMZCF.DataPropertyName = "ZJMZCF";
            this.ZJMZCF.HeaderText = "ZJMZCF";
            this.ZJMZCF.Name = "ZJMZCF";
            this.ZJMZCF.Visible = false;
            //
            // QZFS00
            //
            this.QZFS00.DataPropertyName = "QZFS00";
            this.QZFS00.HeaderText = "QZFS00";
            this.QZFS00.Name = "QZFS00";
            this.QZFS00.Visible = false;
            //
            // ZDXL00
            //
            this.ZDXL00.DataPropertyName = "ZDXL00";
            this.ZDXL00.HeaderText = "ZDXL00";
            this.ZDXL00.Name = "ZDXL00";
            this.ZDXL00.Visible = false;
            //
            // PSLX00
            //
            this.PSLX00.DataPropertyName = "PSLX00";
            this.PSLX00.HeaderText = "PSLX00";
            this.PSLX00.Name = "PSLX00";
            this.PSLX00.Visible = false;
            //
            // PSMC00
            //
            this.PSMC00.DataPropertyName = "PSMC00";
            this.PSMC00.HeaderText = "PSMC00";
            this.PSMC00.Name = "PSMC00";
            this.PSMC00.Visible = false;
            //
            // MAXTS0
            //
            this.MAXTS0.DataPropertyName = "MAXTS0";
            this.MAXTS0.HeaderText = "MAXTS0";
            this.MAXTS0.Name = "MAXTS0";
            this.MAXTS0.Visible = false;
            //
            // MAXZL0
            //
            this.MAXZL0.DataPropertyName = "MAXZL0";
            this.MAXZL0.HeaderText = "MAXZL0";
            this.MAXZL0.Name = "MAXZL0";
            this.MAXZL0.Visible = false;
            //
            // YPMCLB
            //
            this.YPMCLB.DataPropertyName = "YPMCLB";
            this.YPMCLB.HeaderText = "YPMCLB";
            this.YPMCLB.Name = "YPMCLB";
            this.YPMCLB.Visible = false;
            //
            // YFBMBH
            //
            this.YFBMBH.DataPropertyName = "YFBMBH";
            this.YFBMBH.HeaderText = "YFBMBH";
            this.YFBMBH.Name = "YFBMBH";
            this.YFBMBH.Visible = false;
            //
            // YPMC02
            //
            this.YPMC02.DataPropertyName = "YPMC02";
            this.YPMC02.HeaderText = "YPMC02";
            this.YPMC02.Name = "YPMC02";
            this.YPMC02.Visible = false;
            //
            // ZJBZ00
            //
            this.ZJBZ00.DataPropertyName = "ZJBZ00";
            this.ZJBZ00.HeaderText = "ZJBZ00";
            this.ZJBZ00.Name = "ZJBZ00";
            this.ZJBZ00.Visible = false;
            //
            // BYFL00
            //
            this.BYFL00.DataPropertyName = "BYFL00";
            this.BYFL00.HeaderText = "BYFL00";
            this.BYFL00.Name = "BYFL00";
            this.BYFL00.Visible = false;
            //
            // ZJZYCF
            //
            this.ZJZYCF.DataPropertyName = "ZJZYCF";
            this.ZJZYCF.HeaderText = "ZJZYCF";
            this.ZJZYCF.Name = "ZJZYCF";
            this.ZJZYCF.Visible = false;
            //
            // GJJ000
            //
            this.GJJ000.DataPropertyName = "GJJ000";
            this.GJJ000.HeaderText = "GJJ000";
            this.GJJ000.Name = "GJJ000";
            this.GJJ000.Visible = false;
            //
            // JBYYML
            //
            this.JBYYML.DataPropertyName = "JBYYML";
            this.JBYYML.HeaderText = "JBYYML";
            this.JBYYML.Name = "JBYYML";
            this.JBYYML.Visible = false;
            //
            // YBDW00
            //
            this.YBDW00.DataPropertyName = "YBDW00";
            this.YBDW00.HeaderText = "YBDW00";
            this.YBDW00.Name = "YBDW00";
            this.YBDW00.Visible = false;
            //
            // YB2J00
            //
            this.YB2J00.DataPropertyName = "YB2J00";
            this.YB2J00.HeaderText = "YB2J00";
            this.YB2J00.Name = "YB2J00";
            this.YB2J00.Visible = false;
            //
            // COLOUR
            //
            this.COLOUR.DataPropertyName = "COLOUR";
            this.COLOUR.HeaderText = "COLOUR";
            this.COLOUR.Name = "COLOUR";
            this.COLOUR.Visible = false;
            //
            // clmGJBZBM
            //
            this.clmGJBZBM.HeaderText = "国家医保标准编码";
            this.clmGJBZBM.Name = "clmGJBZBM";
            this.clmGJBZBM.Width = 130;
            this.clmGJBZBM.DataPropertyName = "GJBZBM";
            //
            // clmGJBZMC
            //
            this.clmGJBZMC.HeaderText = "国家医保标准名称";
            this.clmGJBZMC.Name = "clmGJBZMC";
            this.clmGJBZMC.Width = 130;
            this.clmGJBZMC.DataPropertyName = "GJBZMC";
            //
            // DrugInputForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 474);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelEx2);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrugInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DrugInputForm";
            this.Load += new System.EventHandler(this.DrugInputForm_Load);
            this.Shown += new System.EventHandler(this.DrugInputForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.DrugInputForm_VisibleChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DrugInputForm_KeyUp);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.palTool.ResumeLayout(false);
            this.palTool.PerformLayout();
            this.palPage.ResumeLayout(false);
            this.palPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridYblb)).EndInit();
            this.palCondi.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
