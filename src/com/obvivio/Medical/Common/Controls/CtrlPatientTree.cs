/*
 * Shows patients as a checkable tree with filter controls above and below it, and re-raises the
 * inner tree's events as this control's own events. Init fills the combo boxes from fixed lists,
 * SystemUtil and commonFactory queries, wires the group and department change handlers, and then
 * calls BindTree. BindTree queries patients through nh into the public lists and hands them to
 * commonFactory to build nodes, then raises AfterBindTree and MustAfterBindTree. Checking a node
 * copies its state to every descendant, and GetCheckdePatients walks the tree to collect the
 * checked patient DTOs. Call Init once after construction; until then the combo boxes are empty
 * and the tree is not loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Medical.Common.Controls.Factory;
using Medical.Common;
using Com.Obvivio.Common.Exceptions;
using com.obvivio.his.model.dto;
using Medical.Entity.Common;
using Medical.Entity;
using Medical.Common.Util;

namespace Com.Obvivio.Medical.Common.Controls
{
    public partial class CtrlPatientTree : UserControl
    {
        #region 属性

        /// <summary>
        /// Forwards straight to treePatient. When this is off, treePatient_NodeMouseClick no longer
        /// checks nodes on a label click.
        /// </summary>
        [Description("是否在节点前显示文本框。"), Category("自定义属性")]
        public new bool CheckBoxes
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
        /// Setting this raises treePatient's AfterSelect, which treePatient_AfterSelect passes on
        /// to this control's AfterSelect subscribers.
        /// </summary>
        public TreeNode SelectedNode
        {
            get
            {
                return this.treePatient.SelectedNode;
            }
            set
            {
                this.treePatient.SelectedNode = value;
            }
        }
        /// <summary>
        /// 选中的病人。
        /// </summary>
        public Vw_bq_zybrlb_ydhlDTO SelectedPatient
        {
            get
            {
                TreeNode node = this.treePatient.SelectedNode;
                // Group and header nodes carry tags of other types, so they yield null here, just
                // as when nothing is selected.
                if (node != null && node.Tag is Vw_bq_zybrlb_ydhlDTO)
                {
                    return (Vw_bq_zybrlb_ydhlDTO)(node.Tag);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region 变量

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.TreeView treePatient;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDepart;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearch;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbCy;
        private DevComponents.DotNetBar.PanelEx panCy;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiTo;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiFrom;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.ComboBox cmbFl;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX lblHjrs;
        private DevComponents.DotNetBar.ButtonX btnQuery;

        //入院病人列表
        public ArrayList listAllPatient = new ArrayList();
        //患者列表
        public ArrayList listHzPatient = new ArrayList();
        //转科列表
        public ArrayList listZkPatient = new ArrayList();
        //打钩的病人列表
        public ArrayList listCheckedPatient = new ArrayList();

        /// <summary>
        /// commonFactory builds the tree nodes and the combo lists, and nh runs the patient queries
        /// that fill the public lists.
        /// </summary>
        private CommonFactory commonFactory = CommonFactory.getIns();
        private NurseFactory nh = NurseFactory.getIns();
        #endregion

        /// <summary>
        /// Only builds the child controls. Init must be called to fill the combo boxes and load
        /// patients.
        /// </summary>
        public CtrlPatientTree()
        {
            InitializeComponent();
        }

        #region Protected属性
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 方法
        /// <summary>
        /// The cmbGroup and cmbDepart SelectedIndexChanged handlers are not wired here but at the
        /// end of Init, so filling those boxes does not reload the tree. cmbFl, cbCy and cmbDepart
        /// SelectedValueChanged are wired here and fire while Init sets their values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPatientTree));
            this.treePatient = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cmbGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbDepart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.cmbFl = new System.Windows.Forms.ComboBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.cbCy = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.txtSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panCy = new DevComponents.DotNetBar.PanelEx();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.lblHjrs = new DevComponents.DotNetBar.LabelX();
            this.dtiTo = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.dtiFrom = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panCy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtiTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // treePatient
            // 
            this.treePatient.CheckBoxes = true;
            this.treePatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePatient.HideSelection = false;
            this.treePatient.ImageIndex = 36;
            this.treePatient.ImageList = this.imageList1;
            this.treePatient.Location = new System.Drawing.Point(0, 123);
            this.treePatient.Name = "treePatient";
            this.treePatient.SelectedImageIndex = 36;
            this.treePatient.ShowNodeToolTips = true;
            this.treePatient.Size = new System.Drawing.Size(201, 329);
            this.treePatient.TabIndex = 0;
            this.treePatient.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treePatient_AfterCheck);
            this.treePatient.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CtrlPatientTree_MouseClick);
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
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.cmbGroup);
            this.panelEx1.Controls.Add(this.cmbDepart);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 452);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(201, 22);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 1;
            // 
            // cmbGroup
            // 
            this.cmbGroup.DisplayMember = "Text";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.ItemHeight = 15;
            this.cmbGroup.Location = new System.Drawing.Point(0, 0);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(72, 21);
            this.cmbGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbGroup.TabIndex = 0;
            this.cmbGroup.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            // 
            // cmbDepart
            // 
            this.cmbDepart.DisplayMember = "Text";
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
            this.cmbDepart.Location = new System.Drawing.Point(72, 0);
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
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.cmbFl);
            this.panelEx2.Controls.Add(this.labelX4);
            this.panelEx2.Controls.Add(this.cbCy);
            this.panelEx2.Controls.Add(this.btnRefresh);
            this.panelEx2.Controls.Add(this.btnSearch);
            this.panelEx2.Controls.Add(this.txtSearch);
            this.panelEx2.Controls.Add(this.labelX1);
            this.panelEx2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(201, 51);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx2.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx2.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx2.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx2.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx2.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx2.TabIndex = 2;
            // 
            // cmbFl
            // 
            this.cmbFl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFl.FormattingEnabled = true;
            this.cmbFl.Location = new System.Drawing.Point(36, 3);
            this.cmbFl.Name = "cmbFl";
            this.cmbFl.Size = new System.Drawing.Size(83, 20);
            this.cmbFl.TabIndex = 5;
            this.cmbFl.SelectedIndexChanged += new System.EventHandler(this.cmbFl_SelectedIndexChanged);
            // 
            // labelX4
            // 
            // 
            // 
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
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX4.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX4.Location = new System.Drawing.Point(6, 3);
            this.labelX4.Name = "labelX4";
            this.labelX4.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.labelX4.Size = new System.Drawing.Size(37, 23);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX4.TabIndex = 6;
            this.labelX4.Text = "分类:";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX4.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX4.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // cbCy
            // 
            // 
            // 
            // 
            this.cbCy.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.cbCy.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.cbCy.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.cbCy.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.cbCy.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.cbCy.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.cbCy.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.Class = "";
            this.cbCy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCy.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.cbCy.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.cbCy.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.cbCy.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.cbCy.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.cbCy.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.cbCy.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.cbCy.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.cbCy.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.cbCy.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
            this.cbCy.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.cbCy.Location = new System.Drawing.Point(123, 2);
            this.cbCy.Name = "cbCy";
            this.cbCy.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.cbCy.Size = new System.Drawing.Size(48, 23);
            this.cbCy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCy.TabIndex = 4;
            this.cbCy.Text = "出院";
            this.cbCy.CheckedChanged += new System.EventHandler(this.cbCy_CheckedChanged);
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
            this.btnRefresh.Location = new System.Drawing.Point(150, 25);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnRefresh.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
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
            this.btnSearch.Location = new System.Drawing.Point(123, 25);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSearch.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.btnSearch.Size = new System.Drawing.Size(24, 23);
            this.btnSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSearch.TabIndex = 2;
            this.btnSearch.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            // 
            // 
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
            this.txtSearch.Location = new System.Drawing.Point(36, 26);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.txtSearch.Size = new System.Drawing.Size(83, 21);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // labelX1
            // 
            // 
            // 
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
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX1.Location = new System.Drawing.Point(6, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.labelX1.Size = new System.Drawing.Size(37, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "搜索:";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // panCy
            // 
            this.panCy.CanvasColor = System.Drawing.SystemColors.Control;
            this.panCy.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panCy.Controls.Add(this.btnQuery);
            this.panCy.Controls.Add(this.lblHjrs);
            this.panCy.Controls.Add(this.dtiTo);
            this.panCy.Controls.Add(this.labelX3);
            this.panCy.Controls.Add(this.dtiFrom);
            this.panCy.Controls.Add(this.labelX2);
            this.panCy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panCy.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCy.Location = new System.Drawing.Point(0, 51);
            this.panCy.Name = "panCy";
            this.panCy.Size = new System.Drawing.Size(201, 72);
            this.panCy.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panCy.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panCy.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panCy.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panCy.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panCy.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panCy.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panCy.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panCy.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panCy.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panCy.Style.GradientAngle = 90;
            this.panCy.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panCy.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panCy.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panCy.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panCy.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panCy.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panCy.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panCy.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panCy.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panCy.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panCy.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panCy.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panCy.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panCy.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panCy.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panCy.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panCy.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panCy.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panCy.TabIndex = 3;
            this.panCy.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuery.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnQuery.Image = global::Medical.Common.Properties.Resources.查询;
            this.btnQuery.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnQuery.Location = new System.Drawing.Point(174, 27);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnQuery.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.btnQuery.Size = new System.Drawing.Size(24, 23);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnQuery.TabIndex = 5;
            this.btnQuery.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblHjrs
            // 
            // 
            // 
            // 
            this.lblHjrs.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.lblHjrs.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.lblHjrs.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblHjrs.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblHjrs.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblHjrs.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.lblHjrs.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.Class = "";
            this.lblHjrs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHjrs.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblHjrs.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblHjrs.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblHjrs.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.lblHjrs.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.lblHjrs.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.lblHjrs.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.lblHjrs.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.lblHjrs.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblHjrs.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.lblHjrs.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.lblHjrs.Location = new System.Drawing.Point(6, 50);
            this.lblHjrs.Name = "lblHjrs";
            this.lblHjrs.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.lblHjrs.Size = new System.Drawing.Size(101, 23);
            this.lblHjrs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lblHjrs.TabIndex = 4;
            this.lblHjrs.Text = "合计：";
            this.lblHjrs.TextAlignment = System.Drawing.StringAlignment.Near;
            this.lblHjrs.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.lblHjrs.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // dtiTo
            // 
            // 
            // 
            // 
            this.dtiTo.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.dtiTo.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.dtiTo.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiTo.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dtiTo.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.dtiTo.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.dtiTo.ButtonClear.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.dtiTo.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.dtiTo.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.dtiTo.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiTo.ButtonDropDown.Visible = true;
            this.dtiTo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.dtiTo.FieldNavigation = DevComponents.Editors.eInputFieldNavigation.Tab | DevComponents.Editors.eInputFieldNavigation.Arrows | DevComponents.Editors.eInputFieldNavigation.Enter;
            this.dtiTo.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.dtiTo.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.dtiTo.Location = new System.Drawing.Point(59, 28);
            // 
            // 
            // 
            this.dtiTo.MonthCalendar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.dtiTo.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiTo.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtiTo.MonthCalendar.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.dtiTo.MonthCalendar.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.Class = "";
            this.dtiTo.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiTo.MonthCalendar.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dtiTo.MonthCalendar.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.dtiTo.MonthCalendar.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.dtiTo.MonthCalendar.ClearButtonVisible = true;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.CommandsBackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.dtiTo.MonthCalendar.DisplayMonth = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            this.dtiTo.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Sunday;
            this.dtiTo.MonthCalendar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.dtiTo.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtiTo.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiTo.MonthCalendar.NavigationBackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.dtiTo.MonthCalendar.TodayButtonVisible = true;
            this.dtiTo.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtiTo.MonthCalendar.WeekOfYearRule = System.Globalization.CalendarWeekRule.FirstDay;
            this.dtiTo.Name = "dtiTo";
            this.dtiTo.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.dtiTo.Size = new System.Drawing.Size(113, 21);
            this.dtiTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtiTo.TabIndex = 2;
            this.dtiTo.WatermarkAlignment = DevComponents.Editors.eTextAlignment.Left;
            // 
            // labelX3
            // 
            // 
            // 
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
            this.labelX3.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX3.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX3.Location = new System.Drawing.Point(42, 27);
            this.labelX3.Name = "labelX3";
            this.labelX3.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.labelX3.Size = new System.Drawing.Size(23, 23);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX3.TabIndex = 3;
            this.labelX3.Text = "至";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX3.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX3.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // dtiFrom
            // 
            // 
            // 
            // 
            this.dtiFrom.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.dtiFrom.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.dtiFrom.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFrom.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dtiFrom.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.dtiFrom.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.dtiFrom.ButtonClear.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.dtiFrom.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.dtiFrom.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.dtiFrom.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiFrom.ButtonDropDown.Visible = true;
            this.dtiFrom.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.dtiFrom.FieldNavigation = DevComponents.Editors.eInputFieldNavigation.Tab | DevComponents.Editors.eInputFieldNavigation.Arrows | DevComponents.Editors.eInputFieldNavigation.Enter;
            this.dtiFrom.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.dtiFrom.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.dtiFrom.Location = new System.Drawing.Point(59, 4);
            // 
            // 
            // 
            this.dtiFrom.MonthCalendar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.dtiFrom.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiFrom.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.Class = "";
            this.dtiFrom.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFrom.MonthCalendar.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dtiFrom.MonthCalendar.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.dtiFrom.MonthCalendar.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.dtiFrom.MonthCalendar.ClearButtonVisible = true;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.CommandsBackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.dtiFrom.MonthCalendar.DisplayMonth = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            this.dtiFrom.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Sunday;
            this.dtiFrom.MonthCalendar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.dtiFrom.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtiFrom.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.dtiFrom.MonthCalendar.NavigationBackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.dtiFrom.MonthCalendar.TodayButtonVisible = true;
            this.dtiFrom.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtiFrom.MonthCalendar.WeekOfYearRule = System.Globalization.CalendarWeekRule.FirstDay;
            this.dtiFrom.Name = "dtiFrom";
            this.dtiFrom.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.dtiFrom.Size = new System.Drawing.Size(113, 21);
            this.dtiFrom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtiFrom.TabIndex = 1;
            this.dtiFrom.WatermarkAlignment = DevComponents.Editors.eTextAlignment.Left;
            // 
            // labelX2
            // 
            // 
            // 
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
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX2.Location = new System.Drawing.Point(2, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.labelX2.Size = new System.Drawing.Size(68, 23);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "出院日期:";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX2.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // CtrlPatientTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treePatient);
            this.Controls.Add(this.panCy);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlPatientTree";
            this.Size = new System.Drawing.Size(201, 474);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panCy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtiTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiFrom)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 获取病人
        /// </summary>
        /// <param name="zyid00"></param>
        /// <param name="zyh000"></param>
        /// <param name="rycwh0"></param>
        /// <param name="select">选中病人</param>
        /// <returns></returns>
        public Vw_bq_zybrlb_ydhlDTO GetPatient(long? zyid00, string zyh000, string rycwh0, bool select)
        {
            Vw_bq_zybrlb_ydhlDTO tag = null;
            // commonFactory searches the whole tree from the root, because the parent argument is
            // null, for a node matching any of the three keys. It returns null when none matches.
            TreeNode tn = commonFactory.GetPatientNode(this.treePatient, null, zyid00, zyh000, rycwh0);
            if (tn != null)
            {
                if (select)
                {
                    // Assigning SelectedNode raises AfterSelect to subscribers, so callers passing
                    // true get the same notification as a user click.
                    this.treePatient.SelectedNode = tn;
                }
                // Assumes the found node carries the patient DTO as its tag.
                tag = (Vw_bq_zybrlb_ydhlDTO)(tn.Tag);
            }
            return tag;
        }
        /// <summary>
        /// 得到选中的病人
        /// </summary>
        /// <returns>选中的病人</returns>
        public ArrayList GetCheckdePatients()
        {
            // A fresh list on each call keeps results from accumulating across calls, and a list
            // returned earlier to a caller is left as it was.
            listCheckedPatient = new ArrayList();
            this.GetCheckedPatientNode(null);
            return listCheckedPatient;
        }
        /// <summary>
        /// 得到选中的病人
        /// </summary>
        /// <returns>选中的病人首页ID集合</returns>
        public string GetCheckedZyid00s()
        {
            string zyid00s = "";

            ArrayList li = this.GetCheckdePatients();
            foreach (Vw_bq_zybrlb_ydhlDTO v in li)
            {
                // For checked patients with Zyid00 101 and 205 this builds "101,205,", and TrimEnd
                // makes it "101,205". With nothing checked the result is "".
                zyid00s += v.Zyid00 + ",";
            }
            zyid00s = zyid00s.TrimEnd(',');
            return zyid00s;
        }

        /// <summary>
        /// 绑定树
        /// </summary>
        public void BindTree()
        {
            // Replaces listAllPatient with a new query result built from the current combo and
            // date values.
            this.GetPatientList();

            // The total counts only listAllPatient. Patients from the extra lists added below are
            // not included.
            this.lblHjrs.Text = "合计：" + Convert.ToString(listAllPatient.Count) + "人";

            // With this parameter set to "Y", grouping is forced to value 4, the entry added last
            // but one to cmbGroup in Init. This branch skips the extra lists, ExpandAll and
            // AfterBindTree.
            if (SystemUtil.GetSystemParameter("ZS_BRLBSFXSYSZ", "N") == "Y")
            {
                this.commonFactory.InitTrvDocGroup(this.treePatient, this.listAllPatient, 4);
            }
            else
            {
                // cmbGroup holds string values "1", "2", "3", "4" and "0" from Init, and they are
                // converted here. If no value is selected, Convert gives 0.
                this.commonFactory.InitTrvDocGroup(this.treePatient, this.listAllPatient, Convert.ToInt32(this.cmbGroup.SelectedValue));
                // DisplayAllPatient starts at 1 and the shown code only ever sets it to 1, so
                // outside the "Y" case the two extra lists are always queried and added.
                if (DisplayAllPatient == 1)
                {
                    this.GetHzPatientList();
                    // The same builder is called for both extra lists. Only the last argument
                    // differs, 0 here and 1 for listZkPatient, so changing that argument changes
                    // how these nodes are built.
                    this.commonFactory.InitTrvDocGroupForHzZk(this.treePatient, this.listHzPatient, 0, 0);
                    this.GetZkPatientList();
                    this.commonFactory.InitTrvDocGroupForHzZk(this.treePatient, this.listZkPatient, 0, 1);
                }
                this.treePatient.ExpandAll();
                // AfterBindTree fires only on the non-"Y" path, while MustAfterBindTree below
                // fires after every bind.
                if (this.AfterBindTree != null)
                {
                    this.AfterBindTree();
                }
            }

            if (MustAfterBindTree != null)
            {
                MustAfterBindTree();
            }
        }
        /// <summary>
        /// 取打钩的病人节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private void GetCheckedPatientNode(TreeNode node)
        {
            // Starts at the root nodes when node is null, otherwise at the children of the given
            // node.
            TreeNodeCollection tc = null;
            if (node != null)
            {
                tc = node.Nodes;
            }
            else
            {
                tc = treePatient.Nodes;
            }
            foreach (TreeNode childNode in tc)
            {

                // A checked patient node is added and its own children are not scanned. Every
                // other node with children is descended, whether or not it is checked, so a
                // patient under an unchecked group is still found.
                if (childNode.Tag != null && childNode.Tag is Vw_bq_zybrlb_ydhlDTO && childNode.Checked == true)
                {
                    this.listCheckedPatient.Add(childNode.Tag as Vw_bq_zybrlb_ydhlDTO);
                }
                else
                {
                    if (childNode.Nodes.Count > 0)
                    {
                        this.GetCheckedPatientNode(childNode);
                    }
                }
            }
        }
        /// <summary>
        /// 选中子节点
        /// </summary>
        /// <param name="node"></param>
        private void CheckChildNode(TreeNode node)
        {
            // Copies the parent's check state to all descendants, depth first. Each assignment
            // would raise treePatient's AfterCheck again, which is why the caller unhooks its
            // handler first.
            foreach (TreeNode childNode in node.Nodes)
            {
                childNode.Checked = node.Checked;
                if (childNode.Nodes.Count > 0)
                {
                    this.CheckChildNode(childNode);
                }
            }
        }

        /// <summary>
        /// 在更改选定内容后发生。
        /// </summary>
        [Description("在更改选定内容后发生。"), Category("自定义事件")]
        public event TreeViewEventHandler AfterSelect;
        /// <summary>
        /// 在选中树节点复选框后发生。
        /// </summary>
        [Description("在选中树节点复选框后发生。"), Category("自定义事件")]
        public event TreeViewEventHandler AfterCheck;
        /// <summary>
        /// 绑定树后发生。
        /// </summary>
        [Description("绑定树后发生。"), Category("自定义事件")]
        public event MyEventHandler AfterBindTree;

        /// <summary>
        /// 用鼠标单击控件时发生。
        /// </summary>
        [Description("用鼠标单击控件时发生。"), Category("自定义事件")]
        public new event MouseEventHandler MouseClick;

        /// <summary>
        /// 树选中事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treePatient_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.AfterSelect != null)
            {
                this.AfterSelect(sender, e);
            }
        }
        /// <summary>
        /// 树选中复选框事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treePatient_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Unhooking stops every child assignment in CheckChildNode from re-entering this
            // handler and walking the subtrees again. It also means subscribers get one AfterCheck
            // for the node that changed, not one per descendant.
            this.treePatient.AfterCheck -= new TreeViewEventHandler(treePatient_AfterCheck);
            this.CheckChildNode(e.Node);
            this.treePatient.AfterCheck += new TreeViewEventHandler(treePatient_AfterCheck);
            if (this.AfterCheck != null)
            {
                this.AfterCheck(sender, e);
            }
        }
        /// <summary>
        /// 下拉框选中事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDepart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Errors are shown in a message box instead of propagating into the combo box event.
            // ServiceException supplies its own message and detail fields.
            try
            {
                this.BindTree();
            }
            catch (ServiceException ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "通用病人树", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.Message, ex.ToString(), "通用病人树", MessageBoxIconX.Error);
            }
        }
        /// <summary>
        /// 获取入院病人列表
        /// </summary>
        private void GetPatientList()
        {
            Vw_bq_zybrlb_ydhlDTO condition = new Vw_bq_zybrlb_ydhlDTO();
            // Convert.ToInt32 turns a null SelectedValue into 0, so with no department selected
            // the query runs with Dqbq00 = 0.
            condition.Dqbq00 = Convert.ToInt32(this.cmbDepart.SelectedValue);
            condition.GroupType = Convert.ToInt32(this.cmbGroup.SelectedValue);
            // The date range is sent only while cbCy is checked. Both ends are formatted as year,
            // month and day digits with no separators.
            if (cbCy.Checked)
            {
                condition.CydjrqFrom = dtiFrom.Value.ToString("yyyyMMdd");
                condition.CydjrqTo = dtiTo.Value.ToString("yyyyMMdd");
            }
            // The cmbFl value chooses one extra filter. 1 sets the logged-in user, 2 sets yszids
            // built in Init, and 3 sets the current department. Value 4, present only in the
            // all-hospital list, adds no filter.
            if (Convert.ToInt32(this.cmbFl.SelectedValue) == 1)
                condition.Sxys00 = SystemUtil.LoginUser.UserId;
            else if (Convert.ToInt32(this.cmbFl.SelectedValue) == 2)
                condition.Yszids = yszids;
            else if (Convert.ToInt32(this.cmbFl.SelectedValue) == 3)
                condition.Ssksbh = SystemUtil.CurrentDeptRight.DeptId;
            // Assigns a new list reference, so anyone holding the previous listAllPatient keeps
            // the old data.
            listAllPatient = nh.GetZybrlbList(condition);


        }
        /// <summary>
        /// 获取患者病人列表
        /// </summary>
        private void GetHzPatientList()
        {
            Vw_bq_zybrlb_ydhlDTO condition = new Vw_bq_zybrlb_ydhlDTO();
            // Uses the current department and user from SystemUtil rather than cmbDepart or cmbFl,
            // so those boxes do not affect this list.
            condition.Dqks00 = SystemUtil.CurrentDeptRight.DeptId;
            condition.Sxys00 = SystemUtil.LoginUser.UserId;
            if (cbCy.Checked)
            {
                condition.CydjrqFrom = dtiFrom.Value.ToString("yyyyMMdd");
                condition.CydjrqTo = dtiTo.Value.ToString("yyyyMMdd");
            }
            listHzPatient = nh.GetHzbrlbList(condition);
        }
        /// <summary>
        /// 获取转科病人列表
        /// </summary>
        private void GetZkPatientList()
        {
            Vw_bq_zybrlb_ydhlDTO condition = new Vw_bq_zybrlb_ydhlDTO();
            // Filtered only by the current department and, when cbCy is checked, the date range.
            condition.Dqks00 = SystemUtil.CurrentDeptRight.DeptId;
            if (cbCy.Checked)
            {
                condition.CydjrqFrom = dtiFrom.Value.ToString("yyyyMMdd");
                condition.CydjrqTo = dtiTo.Value.ToString("yyyyMMdd");
            }
            listZkPatient = nh.GetZkbrlbList(condition);
        }

        /// <summary>
        /// 病人列表排序方式选中事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindTree();
            }
            catch (ServiceException ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "通用病人树", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.Message, ex.ToString(), "通用病人树", MessageBoxIconX.Error);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // If nothing matches, the selection is set to null, which clears the highlighted
                // node.
                this.treePatient.SelectedNode = this.GetPatientNodeBySearch(null, txtSearch.Text);
            }
            catch (ServiceException ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "通用病人树", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.Message, ex.ToString(), "通用病人树", MessageBoxIconX.Error);
            }
        }
        /// <summary>
        /// 模糊查找病人节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public TreeNode GetPatientNodeBySearch(TreeNode node, string searchText)
        {
            // Depth-first search that returns the first matching patient node in tree order, or
            // null.
            TreeNode tn = null;
            TreeNodeCollection tc = null;
            if (node != null)
            {
                tc = node.Nodes;
            }
            else
            {
                tc = treePatient.Nodes;
            }
            foreach (TreeNode childNode in tc)
            {
                // Both the field and the search text are trimmed, and the match is a
                // case-sensitive substring test on Rycwh0 or Xm0000. For example, " 12 " matches
                // Rycwh0 "312". An empty or blank search text matches the first patient with
                // either field non-null, because every string contains "".
                if (childNode.Tag != null && childNode.Tag is Vw_bq_zybrlb_ydhlDTO
                    && ((((childNode.Tag as Vw_bq_zybrlb_ydhlDTO).Rycwh0 != null) && (searchText != null) && (childNode.Tag as Vw_bq_zybrlb_ydhlDTO).Rycwh0.Trim().Contains(searchText.Trim()))
                        || (((childNode.Tag as Vw_bq_zybrlb_ydhlDTO).Xm0000 != null) && (searchText != null) && (childNode.Tag as Vw_bq_zybrlb_ydhlDTO).Xm0000.Trim().Contains(searchText.Trim())))
                        )
                {
                    tn = childNode;
                    break;
                }
                else
                {
                    // Non-matching nodes, patient nodes included, are still searched below, and
                    // the first hit stops the outer loop.
                    if (childNode.Nodes.Count > 0)
                    {
                        TreeNode tempTn = this.GetPatientNodeBySearch(childNode, searchText);
                        if (tempTn != null)
                        {
                            tn = tempTn;
                            break;
                        }
                    }
                }
            }
            return tn;
        }
        /// <summary>
        /// 自动搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the search button, including its error handling.
            if (e.KeyCode == Keys.Return)
            {
                this.btnSearch_Click(null, null);
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.BindTree();
            }
            catch (ServiceException ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "通用病人树", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.Message, ex.ToString(), "通用病人树", MessageBoxIconX.Error);
            }
        }
        /// <summary>
        /// 鼠标单击事件,解决选中多行Bug。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treePatient_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The hit test tells a click on the checkbox image or the expand toggle apart from a
            // click on the label. Those two areas keep their built-in behaviour.
            TreeViewHitTestInfo info = treePatient.HitTest(e.Location);
            if (info.Location != TreeViewHitTestLocations.StateImage && info.Location != TreeViewHitTestLocations.PlusMinus)
            {
                // A label click only checks a node and never unchecks it. The new check state
                // raises AfterCheck and cascades to the node's descendants.
                if (this.treePatient.CheckBoxes && e.Node.Checked == false)
                {
                    e.Node.Checked = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// 在病区下拉框值改变时发生。
        /// </summary>
        [Description("在病区下拉框值改变时发生。"), Category("自定义事件")]
        public event EventHandler DepartSelectChange;

        /// <summary>
        /// Wired in InitializeComponent, so it also fires while Init assigns cmbDepart's DataSource
        /// and SelectedValue.
        /// </summary>
        private void cmbDepart_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.DepartSelectChange != null)
            {
                this.DepartSelectChange(sender, e);
            }
        }

        /// <summary>
        /// Parameterless delegate used by AfterBindTree and MustAfterBindTree.
        /// </summary>
        public delegate void MyEventHandler();
        /// <summary>
        /// 绑定树后必定发生，不被参数控制。
        /// </summary>
        [Description("绑定树后必定发生，不被参数控制。"), Category("自定义事件")]
        public event MyEventHandler MustAfterBindTree;

        /// <summary>
        /// Convert gives 0 when nothing is selected. A selected value that is a non-numeric string
        /// makes Convert throw.
        /// </summary>
        public int GetBqh000()
        {
            return Convert.ToInt32(this.cmbDepart.SelectedValue);
        }

        /// <summary>
        /// Returns the department box's displayed text, trimmed.
        /// </summary>
        public string GetBqmc00()
        {
            return this.cmbDepart.Text.Trim();
        }

        /// <summary>
        /// 外界搜索接口。
        /// </summary>
        public void SearchForOut(string Key)
        {
            // Writing the key into txtSearch first leaves the search text visible to the user,
            // then the search runs through the button handler.
            try
            {
                this.txtSearch.Text = Key;
                this.btnSearch_Click(null, null);
            }
            catch (ServiceException ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "外界搜索接口", MessageBoxIconX.Error);
            }
            catch (Exception ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.Message, ex.ToString(), "外界搜索接口", MessageBoxIconX.Error);
            }
        }

        /// <summary>
        /// 外界选中入全科质控接口。
        /// </summary>
        public void CheckAll(string Key)
        {
            // Only the root nodes are set here. Each assignment raises AfterCheck, whose handler
            // carries the state down to the descendants. Keys other than "1" and "0" change
            // nothing.
            try
            {
                TreeNodeCollection tnc = this.treePatient.Nodes;
                TreeNode tn = null;
                if (Key == "1")
                {
                    foreach (Object obj in tnc)
                    {
                        tn = (TreeNode)obj;
                        tn.Checked = true;
                    }
                }
                else if (Key == "0")
                {
                    foreach (Object obj in tnc)
                    {
                        tn = (TreeNode)obj;
                        tn.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Com.Obvivio.Common.Exceptions.MessageBoxX.Show(ex.Message, ex.ToString(), "外界全选全否接口", MessageBoxIconX.Error);
            }
        }
        /// <summary>
        /// Comma-joined values collected in Init and sent as the filter when cmbFl's value is 2. It
        /// stays "" until Init has run.
        /// </summary>
        string yszids = "";
        private void cbCy_CheckedChanged(object sender, EventArgs e)
        {
            // The date panel is shown only while cbCy is checked, and the tree reloads at once so
            // the range is added or dropped.
            panCy.Visible = cbCy.Checked;
            BindTree();

        }
        /// <summary>
        /// Only Init reads DisplayAllHospital, so this has to be called before Init to have any
        /// effect.
        /// </summary>
        public void SetDisplayAllHospital()
        {
            DisplayAllHospital = 1;
        }
        /// <summary>
        /// Sets the same value DisplayAllPatient already starts with.
        /// </summary>
        public void SetDisplayAllPatient()
        {
            DisplayAllPatient = 1;
        }
        int DisplayAllHospital = 0;
        int DisplayAllPatient = 1;
        public void Init()
        {
            // Hides the group and department boxes and the bottom panel, matching BindTree's fixed
            // grouping for the same parameter.
            if (SystemUtil.GetSystemParameter("ZS_BRLBSFXSYSZ", "N") == "Y")
            {
                cmbGroup.Visible = false;
                cmbDepart.Visible = false;
                panelEx1.Visible = false;
            }

            // Each returned item's Value is appended with commas. For values 7 and 9, yszids
            // becomes "7,9", and with no rows it stays "".
            var ys = commonFactory.getComboxList("a.yszid0", "a.yszid0", "zs_yszmx0 a,zs_ysz000 b", " where a.YSZID0=b.yszid0 and b.ssksbh=" + Convert.ToString(SystemUtil.CurrentDeptRight.DeptId) + " and a.ysbh00=" + Convert.ToString(SystemUtil.LoginUser.UserId), null, null, -1);
            for (int i = 0; i < ys.Count; i++)
            {
                var team = (NameValueEntity)ys[i];
                if (yszids == "") yszids = Convert.ToString(team.Value);
                else yszids = yszids + "," + Convert.ToString(team.Value);

            }
            // The values are strings and value "4" is the one BindTree forces. The list assigned
            // as DataSource replaces any items set up in the designer.
            List<NameValueEntity> sxfs = new List<NameValueEntity>();
            NameValueEntity NameValueEntity = new NameValueEntity("床号", "1");
            sxfs.Add(NameValueEntity);
            NameValueEntity = new NameValueEntity("房间", "2");
            sxfs.Add(NameValueEntity);
            NameValueEntity = new NameValueEntity("组号", "3");
            sxfs.Add(NameValueEntity);
            NameValueEntity = new NameValueEntity("科室", "4");
            sxfs.Add(NameValueEntity);
            NameValueEntity = new NameValueEntity("医师组", "0");
            sxfs.Add(NameValueEntity);
            cmbGroup.DisplayMember = "Name";
            cmbGroup.ValueMember = "Value";
            cmbGroup.DataSource = sxfs;
            cmbGroup.SelectedValue = "1";


            // Chooses between the department list held in SystemUtil and, for the all-hospital
            // case, a freshly queried department list with its own cmbFl entries.
            if (DisplayAllHospital == 0)
            {
                cmbDepart.DisplayMember = "Name";
                cmbDepart.ValueMember = "Value";
                cmbDepart.DataSource = SystemUtil.listDepart;

                List<NameValueEntity> t = new List<NameValueEntity>();
                if (SystemUtil.GetSystemParameter("ZS_BRLBSFXSYSZ", "N") == "Y")
                {
                    t.Add(new NameValueEntity("本医生", 1));
                    t.Add(new NameValueEntity("本科", 3));
                }
                else
                {
                    t.Add(new NameValueEntity("本医生", 1));
                    t.Add(new NameValueEntity("本组", 2));
                    t.Add(new NameValueEntity("本科", 3));
                }
                cmbFl.DisplayMember = "Name";
                cmbFl.ValueMember = "Value";
                cmbFl.DataSource = t;
            }
            else if (DisplayAllHospital == 1)
            {
                // DisplayMember and ValueMember are set only when the query returns rows.
                // cmbDepart is then enabled, where the designer leaves it disabled.
                var dep = commonFactory.getComboxList("BMMC00", "BMBH00", "VW_ZY_BQMC00_ZYDZBL", " WHERE BMXZ00 = '0' order  by  pxxh00,bh0000", null, null, -1);
                cmbDepart.DataSource = dep;

                if (dep != null && dep.Count > 0)
                {
                    cmbDepart.DisplayMember = "Name";
                    cmbDepart.ValueMember = "Value";
                }
                cmbDepart.Enabled = true;

                List<NameValueEntity> t = new List<NameValueEntity>();
                if (SystemUtil.GetSystemParameter("ZS_BRLBSFXSYSZ", "N") == "Y")
                {
                    t.Add(new NameValueEntity("本医生", 1));
                    t.Add(new NameValueEntity("本科", 3));
                }
                else
                {
                    // An extra entry with value 4 is listed first. Since SelectedIndex is later
                    // set to the last item, the default stays value 3 in every branch: index 1 of
                    // 2, index 2 of 3, or index 3 of 4.
                    t.Add(new NameValueEntity("", 4));
                    t.Add(new NameValueEntity("本医生", 1));
                    t.Add(new NameValueEntity("本组", 2));
                    t.Add(new NameValueEntity("本科", 3));
                }
                cmbFl.DisplayMember = "Name";
                cmbFl.ValueMember = "Value";
                cmbFl.DataSource = t;
            }
            // cmbFl's handler is wired in InitializeComponent, so binding its DataSource and this
            // index change can each run BindTree before the department and dates below are set.
            cmbFl.SelectedIndex = cmbFl.Items.Count - 1;
            // Selects the current department by comparing its id, as a string, with the bound
            // values.
            cmbDepart.SelectedValue = SystemUtil.CurrentDeptRight.DeptId.ToString();
            dtiFrom.Value = DateTime.Now;
            dtiTo.Value = DateTime.Now;
            // These are wired only after the boxes are filled, so populating them does not reload
            // the tree. A second call to Init would wire them again and make each change reload
            // twice.
            cmbGroup.SelectedIndexChanged += new EventHandler(cmbGroup_SelectedIndexChanged);
            cmbDepart.SelectedIndexChanged += new EventHandler(cmbDepart_SelectedIndexChanged);
            // Final load with every filter in place.
            BindTree();

        }

        private void dtiTo_ValueChanged(object sender, EventArgs e)
        {
            BindTree();
        }

        private void dtiFrom_ValueChanged(object sender, EventArgs e)
        {
            BindTree();
        }

        private void cmbFl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of cmbFl value reloads the tree with the new filter.
            BindTree();
        }


        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Reloads using the date range currently entered in dtiFrom and dtiTo.
            BindTree();
        }

        /// <summary>
        /// The new MouseClick event hides the inherited one, so subscribers receive clicks on the
        /// tree rather than on the surrounding panels.
        /// </summary>
        private void CtrlPatientTree_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.MouseClick != null)
            {
                this.MouseClick(sender, e);
            }
        }
    }
}
