/*
 * A Windows Forms user control that lists patients in a checkable tree, with a search bar docked
 * on top and grouping and ward dropdowns docked at the bottom. Init stores the list-source flag,
 * fills both dropdowns, hooks their change handlers and calls BindTree. BindTree loads patients
 * through nurseFactory into listAllPatient, hands them to commonFactory.InitTrvHzbrGroup with the
 * grouping value, then raises AfterBindTree. Checking a node cascades to its descendants, and
 * GetCheckdePatients walks the tree to collect the checked patient Tags. Search selects the first
 * patient node, in depth-first order, whose Rycwh0 or Xm0000 contains the typed text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Medical.Entity.Common;
using com.obvivio.his.model.mobilepc.ext;
using Com.Obvivio.Common.Exceptions;
using Medical.Common;
using Medical.Common.Util;

namespace Com.Obvivio.Medical.Common.Controls
{
    /// <summary>
    /// 病人树控件(分组)
    /// </summary>
    public class HzPatientTree : UserControl 
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDepart;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        /// <summary>
        /// Public so hosts can reach the tree directly; patient nodes carry a Zs_brhz00ExtDTO in
        /// Tag, and the members below rely on that to tell patients from grouping nodes.
        /// </summary>
        public System.Windows.Forms.TreeView treePatient;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearch;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ImageList imageList1;
        //当前病区病人列表
        public ArrayList listAllPatient = new ArrayList();
        /// <summary>
        /// Replaced with a new list on every GetCheckdePatients call, so a list returned earlier is
        /// not changed by later calls.
        /// </summary>
        public ArrayList listCheckedPatient = new ArrayList();
        /// <summary>
        /// Both factory instances come from getIns when the control is created; nurseFactory
        /// supplies patient lists and commonFactory fills the tree.
        /// </summary>
        global::Medical.Common.Controls.Factory.NurseFactory nurseFactory = global::Medical.Common.Controls.Factory.NurseFactory.getIns();
        global::Medical.Common.Controls.Factory.CommonFactory commonFactory = global::Medical.Common.Controls.Factory.CommonFactory.getIns();
        /// <summary>
        /// 构造函数
        /// </summary>
        public HzPatientTree()
        {
            InitializeComponent();           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout docks the search panel to the top, the tree to fill and the dropdown
        /// panel to the bottom. It starts cmbDepart disabled and turns on tree checkboxes with
        /// default image index 36, keyed "selected". Only cmbDepart.SelectedValueChanged is wired
        /// here; both SelectedIndexChanged handlers are attached later in Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HzPatientTree));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cmbGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbDepart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.treePatient = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.txtSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.cmbGroup);
            this.panelEx1.Controls.Add(this.cmbDepart);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 429);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(216, 22);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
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
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 2;
            // 
            // cmbGroup
            // 
            this.cmbGroup.DisplayMember = "Text";
            this.cmbGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.ItemHeight = 15;
            this.cmbGroup.Location = new System.Drawing.Point(0, 0);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(90, 21);
            this.cmbGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbGroup.TabIndex = 0;
            this.cmbGroup.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            // 
            // cmbDepart
            // 
            this.cmbDepart.DisplayMember = "Text";
            this.cmbDepart.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbDepart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDepart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepart.Enabled = false;
            this.cmbDepart.FormattingEnabled = true;
            this.cmbDepart.ItemHeight = 15;
            this.cmbDepart.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8});
            this.cmbDepart.Location = new System.Drawing.Point(90, 0);
            this.cmbDepart.Name = "cmbDepart";
            this.cmbDepart.Size = new System.Drawing.Size(126, 21);
            this.cmbDepart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDepart.TabIndex = 1;
            this.cmbDepart.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.cmbDepart.SelectedValueChanged += new System.EventHandler(this.cmbDepart_SelectedValueChanged);
            // 
            // comboItem5
            // 
            this.comboItem5.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem5.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem5.Text = "床号";
            this.comboItem5.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem5.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // comboItem6
            // 
            this.comboItem6.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem6.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem6.Text = "房间";
            this.comboItem6.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem6.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // comboItem7
            // 
            this.comboItem7.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem7.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem7.Text = "组号";
            this.comboItem7.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem7.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // comboItem8
            // 
            this.comboItem8.FontStyle = System.Drawing.FontStyle.Regular;
            this.comboItem8.ImagePosition = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboItem8.Text = "医师组";
            this.comboItem8.TextAlignment = System.Drawing.StringAlignment.Near;
            this.comboItem8.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // treePatient
            // 
            this.treePatient.CheckBoxes = true;
            this.treePatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePatient.HideSelection = false;
            this.treePatient.ImageIndex = 36;
            this.treePatient.ImageList = this.imageList1;
            this.treePatient.Location = new System.Drawing.Point(0, 28);
            this.treePatient.Name = "treePatient";
            this.treePatient.SelectedImageIndex = 36;
            this.treePatient.ShowNodeToolTips = true;
            this.treePatient.Size = new System.Drawing.Size(216, 401);
            this.treePatient.TabIndex = 3;
            this.treePatient.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treePatient_AfterCheck);
            this.treePatient.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treePatient_AfterSelect);
            this.treePatient.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treePatient_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "node");
            this.imageList1.Images.SetKeyName(1, "womanbak");
            this.imageList1.Images.SetKeyName(2, "manbak");
            this.imageList1.Images.SetKeyName(3, "xml");
            this.imageList1.Images.SetKeyName(4, "folder");
            this.imageList1.Images.SetKeyName(5, "selected_bak");
            this.imageList1.Images.SetKeyName(6, "question");
            this.imageList1.Images.SetKeyName(7, "transferin_bak");
            this.imageList1.Images.SetKeyName(8, "back_bak");
            this.imageList1.Images.SetKeyName(9, "man_bak");
            this.imageList1.Images.SetKeyName(10, "man1_bak");
            this.imageList1.Images.SetKeyName(11, "woman_bak");
            this.imageList1.Images.SetKeyName(12, "woman1_bak");
            this.imageList1.Images.SetKeyName(13, "transferinbak");
            this.imageList1.Images.SetKeyName(14, "backbak");
            this.imageList1.Images.SetKeyName(15, "groupbak");
            this.imageList1.Images.SetKeyName(16, "man1");
            this.imageList1.Images.SetKeyName(17, "woman1");
            this.imageList1.Images.SetKeyName(18, "woman");
            this.imageList1.Images.SetKeyName(19, "man");
            this.imageList1.Images.SetKeyName(20, "back");
            this.imageList1.Images.SetKeyName(21, "group");
            this.imageList1.Images.SetKeyName(22, "dept");
            this.imageList1.Images.SetKeyName(23, "Disease");
            this.imageList1.Images.SetKeyName(24, "OutPatientMR");
            this.imageList1.Images.SetKeyName(25, "CrbDjNode");
            this.imageList1.Images.SetKeyName(26, "hlws");
            this.imageList1.Images.SetKeyName(27, "ConsultationApply");
            this.imageList1.Images.SetKeyName(28, "Exams");
            this.imageList1.Images.SetKeyName(29, "Observation");
            this.imageList1.Images.SetKeyName(30, "OperationApply");
            this.imageList1.Images.SetKeyName(31, "FirstPage");
            this.imageList1.Images.SetKeyName(32, "DoctorAdvice");
            this.imageList1.Images.SetKeyName(33, "YngrbgNode");
            this.imageList1.Images.SetKeyName(34, "YngrDjNode");
            this.imageList1.Images.SetKeyName(35, "transferin");
            this.imageList1.Images.SetKeyName(36, "selected");
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnRefresh);
            this.panelEx2.Controls.Add(this.btnSearch);
            this.panelEx2.Controls.Add(this.txtSearch);
            this.panelEx2.Controls.Add(this.labelX1);
            this.panelEx2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(216, 28);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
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
            this.panelEx2.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx2.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx2.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.TabIndex = 4;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefresh.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnRefresh.Image = global::Medical.Common.Properties.Resources.刷新;
            this.btnRefresh.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnRefresh.Location = new System.Drawing.Point(171, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnRefresh.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.btnRefresh.Size = new System.Drawing.Size(24, 23);
            this.btnRefresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnSearch.Image = global::Medical.Common.Properties.Resources.查询;
            this.btnSearch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSearch.Location = new System.Drawing.Point(144, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSearch.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.btnSearch.Size = new System.Drawing.Size(24, 23);
            this.btnSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSearch.TabIndex = 2;
            this.btnSearch.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtSearch.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.txtSearch.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtSearch.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtSearch.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtSearch.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtSearch.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.Class = "TextBoxBorder";
            this.txtSearch.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSearch.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtSearch.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtSearch.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtSearch.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtSearch.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtSearch.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtSearch.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.txtSearch.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtSearch.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtSearch.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtSearch.Location = new System.Drawing.Point(34, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.txtSearch.Size = new System.Drawing.Size(105, 21);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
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
            this.labelX1.Location = new System.Drawing.Point(4, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.labelX1.Size = new System.Drawing.Size(37, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "搜索:";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // HzPatientTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treePatient);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Name = "HzPatientTree";
            this.Size = new System.Drawing.Size(216, 451);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Chooses the list source in GetPatientList: 0 calls GetZsbrhz00, 1 calls GetZkbrList. Any
        /// other value loads nothing and keeps the previous listAllPatient.
        /// </summary>
        private int ptflag;
        /// <summary>
        /// Call once after construction. The dropdowns are filled and their selection set before
        /// the SelectedIndexChanged handlers are attached, so those assignments do not trigger
        /// BindTree, and the tree is then bound exactly once at the end.
        /// </summary>
        public void Init(int ptflag)
        {
            this.ptflag = ptflag;
            //病区分组下拉框初始化
            List<NameValueEntity> listGroup = new List<NameValueEntity>();
            // Each grouping value is a numeric string. BindTree and GetPatientList convert it with
            // Convert.ToInt32 and pass it on as the grouping type.
            NameValueEntity groupByBed = new NameValueEntity("床号", "1");
            listGroup.Add(groupByBed);
            NameValueEntity groupByRoom = new NameValueEntity("房间", "2");
            listGroup.Add(groupByRoom);
            NameValueEntity groupByGroupNo = new NameValueEntity("组号", "3");
            listGroup.Add(groupByGroupNo);
            //组分组
            NameValueEntity groupByApplyDepart = new NameValueEntity("申请科室", "4");
            listGroup.Add(groupByApplyDepart);
            NameValueEntity groupByDoctorGroup = new NameValueEntity("医师组", "0");
            listGroup.Add(groupByDoctorGroup);
            this.cmbGroup.DataSource = listGroup;
            cmbGroup.DisplayMember = "Name";
            cmbGroup.ValueMember = "Value";
            //病区下拉框初始化
            cmbDepart.DataSource = SystemUtil.listDepart;
            cmbDepart.DisplayMember = "Name";
            cmbDepart.ValueMember = "Value";
            // Selects the ward matching the current department id as a string. The handler wired
            // in the designer already runs, so DepartSelectChange can fire here.
            this.cmbDepart.SelectedValue = SystemUtil.CurrentDeptRight.DeptId.ToString();
            //为下拉框添加事件
            this.cmbGroup.SelectedIndexChanged += new EventHandler(cmbGroup_SelectedIndexChanged);
            this.cmbDepart.SelectedIndexChanged +=new EventHandler(cmbDepart_SelectedIndexChanged);
            //重新绑定树
            BindTree();
        }
        #region 属性
        /// <summary>
        /// 获取或设置在节点前是否显示文本框。
        /// </summary>
        [Category("自定义属性")]
        [Description("是否在节点前显示文本框。")]
        public bool CheckBoxes
        {
            get
            {
                return this.treePatient.CheckBoxes;
            }
            set
            {
                this.treePatient.CheckBoxes = value;
            }
        }
        /// <summary>
        /// 获取或设置当前选定的树节点。
        /// </summary>
        public TreeNode SelectedNode
        {
            get
            {
                return treePatient.SelectedNode;
            }
            set
            {
                treePatient.SelectedNode = value;
            }
        }
        /// <summary>
        /// 获取当前选定的病人。
        /// </summary>
        public Zs_brhz00ExtDTO SelectedPatient
        {
            // Returns null when nothing is selected or the selected node is a grouping node
            // without a patient Tag.
            get
            {
                TreeNode node = treePatient.SelectedNode;
                if (node != null && node.Tag is Zs_brhz00ExtDTO)
                {
                    return (Zs_brhz00ExtDTO)node.Tag;
                }
                else
                    return null;
            }
        }
        #endregion

        #region 自定义树事件
        /// <summary>
        /// 在更改选定内容后发生。
        /// </summary>
        [Category("自定义事件")]
        [Description("在更改选定内容后发生。")]
        public event TreeViewEventHandler AfterSelect;
        /// <summary>
        /// 在选中树节点复选框后发生。
        /// </summary>
        [Category("自定义事件")]
        [Description("在选中树节点复选框后发生。")]
        public event TreeViewEventHandler AfterCheck;

        /// <summary>
        /// 绑定树后发生。
        /// </summary>
        [Category("自定义事件")]
        [Description("绑定树后发生。")]
        public event MyEventHandler AfterBindTree;
        /// <summary>
        /// Parameterless signature used by AfterBindTree; subscribers must read the result from
        /// listAllPatient or the tree itself.
        /// </summary>
        public delegate void MyEventHandler();
        #endregion
        #region staticMethod
        /// <summary>
        /// 获取所有选中的病人
        /// </summary>
        /// <returns></returns>
        public ArrayList GetCheckdePatients()
        {
            // The recursive walk appends to this field, so it must be reset first; otherwise a
            // second call would return duplicates.
            listCheckedPatient = new ArrayList();
            GetCheckedPatientNode(null);
            return listCheckedPatient;
        }
        /// <summary>
        /// 获取所有选中的病人的住院号，用逗号连结
        /// </summary>
        /// <returns></returns>
        public string GetCheckedZyid00s()
        {
            // Example: checked patients with Zyid00 12 and 15 build "12,15," and the trim gives
            // "12,15". With none checked the result is "".
            string zyid00str = "";
            ArrayList listPatient = GetCheckdePatients();
            foreach (Zs_brhz00ExtDTO vo in listPatient)
            {
                zyid00str += vo.Zyid00 + ",";
            }
            zyid00str = zyid00str.TrimEnd(new char[] { ',' });
            return zyid00str;
        }
        /// <summary>
        /// 绑定树,获取病人列表
        /// </summary>
        public void BindTree()
        {
            // GetPatientList catches and reports its own errors, so after a failed load the tree
            // is rebuilt from the previous list and AfterBindTree is still raised.
            GetPatientList();
            commonFactory.InitTrvHzbrGroup(treePatient, listAllPatient, Convert.ToInt32(cmbGroup.SelectedValue));
            if (AfterBindTree != null)
            {
                AfterBindTree();
            }

        }
        /// <summary>
        /// 获取当前病区的病人列表
        /// </summary>
        private void GetPatientList()
        {
            try
            {
                Zs_brhz00ExtDTO vo = new Zs_brhz00ExtDTO();
                // Convert.ToInt32 turns a null SelectedValue into 0, and it throws for a
                // non-numeric string; that exception is caught below.
                vo.Bqh000 = Convert.ToInt32(cmbDepart.SelectedValue);
                vo.Grouptype = Convert.ToInt32(cmbGroup.SelectedValue);
                if (ptflag == 0)
                    listAllPatient = nurseFactory.GetZsbrhz00(vo);
                else if (ptflag == 1)
                    listAllPatient = nurseFactory.GetZkbrList(vo);

            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo, "获取会诊病人列表", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "获取会诊病人列表", MessageBoxIconX.Error);
            }
        }
        /// <summary>
        /// 得到选中的病人节点
        /// </summary>
        /// <param name="node"></param>
        private void GetCheckedPatientNode(TreeNode node)
        {
            // Null means start at the root nodes. Recursion passes each node that has children.
            TreeNodeCollection nodes = null;
            if (node != null)
            {
                nodes = node.Nodes;
            }
            else
            {
                nodes = treePatient.Nodes;
            }
            foreach (TreeNode treeNode in nodes)
            {
                // A checked patient node is collected and its own children are not visited. An
                // unchecked patient node or a grouping node with children is searched further.
                if (treeNode.Tag != null && treeNode.Tag is Zs_brhz00ExtDTO && treeNode.Checked)
                {
                    listCheckedPatient.Add(treeNode.Tag as Zs_brhz00ExtDTO);
                }
                else if (treeNode.Nodes.Count > 0)
                {
                    GetCheckedPatientNode(treeNode);
                }
            }
        }
        /// <summary>
        /// 选中节点的时候使其所有子节点都选中
        /// </summary>
        /// <param name="node"></param>
        private void CheckChildNode(TreeNode node)
        {
            // Copies the parent's state to every descendant, so unchecking a group also unchecks
            // all patients under it.
            foreach (TreeNode childNode in node.Nodes)
            {
                childNode.Checked = node.Checked;
                if (childNode.Nodes.Count>0)
                {
                    CheckChildNode(childNode);
                }
            }
        }
        #endregion
        #region method
        private void treePatient_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (AfterSelect != null)
            {
                AfterSelect(sender, e);
            }
        }
        /// <summary>
        /// Setting Checked on children would raise AfterCheck again for each one. Detaching the
        /// handler during the cascade stops that recursion, so hosts get AfterCheck only for the
        /// node that changed.
        /// </summary>
        private void treePatient_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treePatient.AfterCheck -= new TreeViewEventHandler(treePatient_AfterCheck);
            CheckChildNode(e.Node);
            treePatient.AfterCheck += new TreeViewEventHandler(treePatient_AfterCheck);
            if (AfterCheck != null)
            {
                AfterCheck(sender, e);
            }
        }
        #region cmb access mehotd
        /// <summary>
        /// Both dropdown handlers rebuild the whole tree, which also clears the user's checks and
        /// selection.
        /// </summary>
        private void cmbDepart_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindTree();
            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo, "通用病人树", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "通用病人树", MessageBoxIconX.Error);
            }
        }
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindTree();
            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo,"通用病人树", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "通用病人树", MessageBoxIconX.Error);
            }
        }
        #endregion
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Assigning SelectedNode raises AfterSelect when the node changes. A failed search
                // returns null and clears the selection.
                this.treePatient.SelectedNode = GetPatientNodeBySearch(null, txtSearch.Text);
            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo, "通用病人树", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "通用病人树", MessageBoxIconX.Error);
            }
        }
        /// <summary>
        /// 通过搜索去获取节点
        /// </summary>
        /// <param name="node"></param>
        public TreeNode GetPatientNodeBySearch(TreeNode node, string searchText)
        {
            // Depth-first pre-order search that stops at the first hit. A non-matching patient
            // node with children is still searched below.
            TreeNode searchedNode = null;
            TreeNodeCollection nodes = null;
            if (node != null)
            {
                nodes = node.Nodes;
            }
            else
            {
                nodes = treePatient.Nodes;
            }
            foreach (TreeNode treeNode in nodes)
            {
                // && binds tighter than ||, so a patient matches when its trimmed bed number or
                // trimmed name contains the trimmed text. An empty search text matches the first
                // patient with a non-null bed number or name, because any string contains "". A
                // null text never matches.
                if (treeNode.Tag != null && treeNode.Tag is Zs_brhz00ExtDTO && ((treeNode.Tag as Zs_brhz00ExtDTO).Rycwh0 != null && searchText!=null && (treeNode.Tag as Zs_brhz00ExtDTO).Rycwh0.Trim().Contains(searchText.Trim()) || (treeNode.Tag as Zs_brhz00ExtDTO).Xm0000 != null && searchText != null && (treeNode.Tag as Zs_brhz00ExtDTO).Xm0000.Trim().Contains(searchText.Trim())))
                {
                    searchedNode = treeNode;
                    break;
                }
                else if(treeNode.Nodes.Count>0)
                {
                    TreeNode tempNode = GetPatientNodeBySearch(treeNode, searchText);
                    if (tempNode!=null)
                    {
                        searchedNode = tempNode;
                        break;
                    }
                }
            }
            return searchedNode;
        }
        #endregion

        /// <summary>
        /// Only the Enter key reruns the search; the sender and arguments are passed as null
        /// because btnSearch_Click does not read them.
        /// </summary>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                BindTree();
            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo,"通用病人树", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "通用病人树", MessageBoxIconX.Error);
            }
        }

        /// <summary>
        /// A click on a node's label or icon checks it, which runs the AfterCheck cascade. The hit
        /// test leaves clicks on the checkbox itself and on the expand glyph to the TreeView. This
        /// path never unchecks a node.
        /// </summary>
        private void treePatient_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeViewHitTestInfo hit = treePatient.HitTest(e.Location);
            if (hit.Location != TreeViewHitTestLocations.StateImage && hit.Location != TreeViewHitTestLocations.PlusMinus)
            {
                //只有CheckBoxes为true的前提下还没有check的节点才能check
                if (this.treePatient.CheckBoxes && !e.Node.Checked)
                {
                    e.Node.Checked = true;
                }
            }
        }

        #region 外部接口
        /// <summary>
        /// 在病区下拉框值改变时发生
        /// </summary>
        [Category("自定义事件")]
        [Description("在病区下拉框值改变时发生。")]
        public event EventHandler DepartSelectChange;
        /// <summary>
        /// Forwards every value change of the ward dropdown, including changes set in code such as
        /// the one in Init, not only choices the user makes.
        /// </summary>
        private void cmbDepart_SelectedValueChanged(object sender, EventArgs e)
        {
            if (DepartSelectChange != null)
            {
                DepartSelectChange(sender, e);
            }
        }
        /// <summary>
        /// 获取当前的病区ID
        /// </summary>
        /// <returns></returns>
        public int GetBqh000()
        {
            // Gives 0 when no ward is selected, because Convert.ToInt32 maps null to 0.
            return Convert.ToInt32(this.cmbDepart.SelectedValue);
        }
        /// <summary>
        /// 供外界使用的搜索接口
        /// </summary>
        public void SearchForOut(string Key)
        {

            try
            {
                // Writing the text box first keeps the visible search text matching the node the
                // search selects.
                this.txtSearch.Text = Key;
                this.btnSearch_Click(null, null);
            }
            catch (ServiceException se)
            {
                MessageBoxX.Show(se.ErrMsg, se.ErrInfo, "外界搜索接口", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "外界搜索接口", MessageBoxIconX.Error);
            }
        }
        #endregion
    }
}
