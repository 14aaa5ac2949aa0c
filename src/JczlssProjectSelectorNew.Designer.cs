using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Medical.Common
{
    public partial class JczlssProjectSelectorNew : Form
    {
    	/// <summary>
    	/// Designer-generated layout. Controls are added to the form in the order panelEx4 (Fill),
    	/// panelEx2 (Left), panelEx7 (Top), and the last one added docks first. Changing that order
    	/// changes which panel gets the full width. KeyPreview is on, so the form's KeyUp handler
    	/// also sees keys typed in the child controls.
    	/// </summary>
    	private void InitializeComponent()
    	{
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
    		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
    		this.jykmTrv = new System.Windows.Forms.TreeView();
    		this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
    		this.txtYB = new DevComponents.DotNetBar.Controls.TextBoxX();
    		this.labelX2 = new DevComponents.DotNetBar.LabelX();
    		this.txtBl = new DevComponents.DotNetBar.Controls.TextBoxX();
    		this.labelX4 = new DevComponents.DotNetBar.LabelX();
    		this.txtDj = new DevComponents.DotNetBar.Controls.TextBoxX();
    		this.labelX3 = new DevComponents.DotNetBar.LabelX();
    		this.chkXgxm = new DevComponents.DotNetBar.Controls.CheckBoxX();
    		this.cmbMatchType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
    		this.cmbSearchType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
    		this.txtsearchStr = new DevComponents.DotNetBar.Controls.TextBoxX();
    		this.txtMc0000 = new DevComponents.DotNetBar.Controls.TextBoxX();
    		this.dgvList = new DevComponents.DotNetBar.Controls.DataGridViewX();
    		this.zlxmid = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.zlxmjc = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.sfje00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.dw0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.clmLBMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.pysm00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.wbsm00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.xmzfbl00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.zlxmbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.BBMC00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.BBID00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.YBBRLB = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.YBLBMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.LBBH00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.SSDJBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.dgvYbxx = new DevComponents.DotNetBar.Controls.DataGridViewX();
    		this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
    		this.labelX1 = new DevComponents.DotNetBar.LabelX();
    		this.btnXmsm = new DevComponents.DotNetBar.ButtonX();
    		this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
    		this.confirmBtn = new DevComponents.DotNetBar.ButtonX();
    		this.btnContinue = new DevComponents.DotNetBar.ButtonX();
    		this.labPrice = new DevComponents.DotNetBar.LabelX();
    		this.labYpName = new DevComponents.DotNetBar.LabelX();
    		this.labYpmc = new DevComponents.DotNetBar.LabelX();
    		this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
    		this.plxsbyxm = new System.Windows.Forms.Panel();
    		this.ckhxsbyxm = new DevComponents.DotNetBar.Controls.CheckBoxX();
    		this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
    		this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
    		this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
    		this.lblYBMLBZ = new DevComponents.DotNetBar.LabelX();
    		this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
    		this.xmmc00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.GJBZMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.BKEH83 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.FPXMMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.zfbl00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.sfcs00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.xmje00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.gjbm00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.bz0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.GG0000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.YBLBMC_MX = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.YBLB00_MX = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.YBXMBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.panelEx1.SuspendLayout();
    		((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
    		((System.ComponentModel.ISupportInitialize)(this.dgvYbxx)).BeginInit();
    		this.panelEx3.SuspendLayout();
    		this.panelEx2.SuspendLayout();
    		this.plxsbyxm.SuspendLayout();
    		this.panelEx4.SuspendLayout();
    		this.panelEx6.SuspendLayout();
    		this.panelEx5.SuspendLayout();
    		this.panelEx7.SuspendLayout();
    		this.SuspendLayout();
    		// 
    		// jykmTrv
    		// 
    		this.jykmTrv.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.jykmTrv.Location = new System.Drawing.Point(0, 31);
    		this.jykmTrv.Name = "jykmTrv";
    		this.jykmTrv.Size = new System.Drawing.Size(161, 385);
    		this.jykmTrv.TabIndex = 0;
    		this.jykmTrv.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.jykmTrv_AfterExpand);
    		// 
    		// panelEx1
    		// 
    		this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
    		this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.panelEx1.Controls.Add(this.txtYB);
    		this.panelEx1.Controls.Add(this.labelX2);
    		this.panelEx1.Controls.Add(this.txtBl);
    		this.panelEx1.Controls.Add(this.labelX4);
    		this.panelEx1.Controls.Add(this.txtDj);
    		this.panelEx1.Controls.Add(this.labelX3);
    		this.panelEx1.Controls.Add(this.chkXgxm);
    		this.panelEx1.Controls.Add(this.cmbMatchType);
    		this.panelEx1.Controls.Add(this.cmbSearchType);
    		this.panelEx1.Controls.Add(this.txtsearchStr);
    		this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.panelEx1.Location = new System.Drawing.Point(0, 0);
    		this.panelEx1.Name = "panelEx1";
    		this.panelEx1.Size = new System.Drawing.Size(623, 34);
    		this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
    		this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
    		this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
    		this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
    		this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
    		this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
    		this.panelEx1.Style.GradientAngle = 90;
    		this.panelEx1.Style.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx1.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx1.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx1.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx1.TabIndex = 1;
    		// 
    		// txtYB
    		// 
    		this.txtYB.BackColor = System.Drawing.Color.White;
    		// 
    		// 
    		// 
    		this.txtYB.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.txtYB.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.txtYB.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtYB.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtYB.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtYB.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtYB.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.Class = "TextBoxBorder";
    		this.txtYB.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.txtYB.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtYB.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtYB.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtYB.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtYB.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
    		this.txtYB.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
    		this.txtYB.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtYB.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
    		this.txtYB.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtYB.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtYB.Location = new System.Drawing.Point(495, 9);
    		this.txtYB.Name = "txtYB";
    		this.txtYB.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.txtYB.Size = new System.Drawing.Size(61, 21);
    		this.txtYB.TabIndex = 34;
    		this.txtYB.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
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
    		this.labelX2.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.None;
    		this.labelX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.labelX2.Location = new System.Drawing.Point(437, 9);
    		this.labelX2.Name = "labelX2";
    		this.labelX2.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.labelX2.Size = new System.Drawing.Size(73, 23);
    		this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
    		this.labelX2.TabIndex = 33;
    		this.labelX2.Text = "是否医保:";
    		this.labelX2.TextAlignment = System.Drawing.StringAlignment.Near;
    		this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Center;
    		this.labelX2.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
    		// 
    		// txtBl
    		// 
    		this.txtBl.BackColor = System.Drawing.Color.White;
    		// 
    		// 
    		// 
    		this.txtBl.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.txtBl.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.txtBl.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtBl.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtBl.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtBl.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtBl.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.Class = "TextBoxBorder";
    		this.txtBl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.txtBl.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtBl.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtBl.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtBl.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtBl.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
    		this.txtBl.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
    		this.txtBl.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtBl.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
    		this.txtBl.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtBl.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtBl.Location = new System.Drawing.Point(491, 9);
    		this.txtBl.Name = "txtBl";
    		this.txtBl.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.txtBl.Size = new System.Drawing.Size(54, 21);
    		this.txtBl.TabIndex = 32;
    		this.txtBl.Visible = false;
    		this.txtBl.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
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
    		this.labelX4.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.None;
    		this.labelX4.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.labelX4.Location = new System.Drawing.Point(436, 9);
    		this.labelX4.Name = "labelX4";
    		this.labelX4.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.labelX4.Size = new System.Drawing.Size(73, 23);
    		this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
    		this.labelX4.TabIndex = 31;
    		this.labelX4.Text = "自付比例:";
    		this.labelX4.TextAlignment = System.Drawing.StringAlignment.Near;
    		this.labelX4.TextLineAlignment = System.Drawing.StringAlignment.Center;
    		this.labelX4.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
    		this.labelX4.Visible = false;
    		// 
    		// txtDj
    		// 
    		this.txtDj.BackColor = System.Drawing.Color.White;
    		// 
    		// 
    		// 
    		this.txtDj.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.txtDj.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.txtDj.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtDj.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtDj.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtDj.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtDj.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.Class = "TextBoxBorder";
    		this.txtDj.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.txtDj.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtDj.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtDj.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtDj.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtDj.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
    		this.txtDj.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
    		this.txtDj.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtDj.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
    		this.txtDj.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtDj.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtDj.Location = new System.Drawing.Point(376, 9);
    		this.txtDj.Name = "txtDj";
    		this.txtDj.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.txtDj.Size = new System.Drawing.Size(54, 21);
    		this.txtDj.TabIndex = 30;
    		this.txtDj.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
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
    		this.labelX3.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.labelX3.BorderType = DevComponents.DotNetBar.eBorderType.None;
    		this.labelX3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.labelX3.Location = new System.Drawing.Point(339, 9);
    		this.labelX3.Name = "labelX3";
    		this.labelX3.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.labelX3.Size = new System.Drawing.Size(39, 23);
    		this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
    		this.labelX3.TabIndex = 29;
    		this.labelX3.Text = "单价:";
    		this.labelX3.TextAlignment = System.Drawing.StringAlignment.Near;
    		this.labelX3.TextLineAlignment = System.Drawing.StringAlignment.Center;
    		this.labelX3.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
    		// 
    		// chkXgxm
    		// 
    		// 
    		// 
    		// 
    		this.chkXgxm.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.chkXgxm.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.chkXgxm.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.chkXgxm.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.chkXgxm.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.chkXgxm.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.chkXgxm.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.Class = "";
    		this.chkXgxm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.chkXgxm.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.chkXgxm.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.chkXgxm.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.chkXgxm.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.chkXgxm.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
    		this.chkXgxm.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
    		this.chkXgxm.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.chkXgxm.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
    		this.chkXgxm.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
    		this.chkXgxm.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
    		this.chkXgxm.CheckState = System.Windows.Forms.CheckState.Unchecked;
    		this.chkXgxm.Location = new System.Drawing.Point(265, 9);
    		this.chkXgxm.Name = "chkXgxm";
    		this.chkXgxm.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.chkXgxm.Size = new System.Drawing.Size(100, 23);
    		this.chkXgxm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.chkXgxm.TabIndex = 28;
    		this.chkXgxm.Text = "习惯项目";
    		this.chkXgxm.CheckedChanged += new System.EventHandler(this.chkXgxm_CheckedChanged);
    		// 
    		// cmbMatchType
    		// 
    		this.cmbMatchType.DisplayMember = "Text";
    		this.cmbMatchType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    		this.cmbMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    		this.cmbMatchType.FormattingEnabled = true;
    		this.cmbMatchType.ItemHeight = 15;
    		this.cmbMatchType.Location = new System.Drawing.Point(175, 9);
    		this.cmbMatchType.Name = "cmbMatchType";
    		this.cmbMatchType.Size = new System.Drawing.Size(84, 21);
    		this.cmbMatchType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.cmbMatchType.TabIndex = 4;
    		this.cmbMatchType.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
    		// 
    		// cmbSearchType
    		// 
    		this.cmbSearchType.DisplayMember = "Text";
    		this.cmbSearchType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    		this.cmbSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    		this.cmbSearchType.FormattingEnabled = true;
    		this.cmbSearchType.ItemHeight = 15;
    		this.cmbSearchType.Location = new System.Drawing.Point(93, 9);
    		this.cmbSearchType.Name = "cmbSearchType";
    		this.cmbSearchType.Size = new System.Drawing.Size(76, 21);
    		this.cmbSearchType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.cmbSearchType.TabIndex = 3;
    		this.cmbSearchType.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
    		// 
    		// txtsearchStr
    		// 
    		// 
    		// 
    		// 
    		this.txtsearchStr.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.txtsearchStr.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.txtsearchStr.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtsearchStr.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtsearchStr.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtsearchStr.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtsearchStr.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.Class = "TextBoxBorder";
    		this.txtsearchStr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.txtsearchStr.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtsearchStr.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtsearchStr.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtsearchStr.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtsearchStr.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
    		this.txtsearchStr.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
    		this.txtsearchStr.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtsearchStr.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
    		this.txtsearchStr.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtsearchStr.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtsearchStr.ImeMode = System.Windows.Forms.ImeMode.Disable;
    		this.txtsearchStr.Location = new System.Drawing.Point(8, 9);
    		this.txtsearchStr.Name = "txtsearchStr";
    		this.txtsearchStr.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.txtsearchStr.Size = new System.Drawing.Size(79, 21);
    		this.txtsearchStr.TabIndex = 1;
    		this.txtsearchStr.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
    		this.txtsearchStr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtsearchStr_KeyDown);
    		this.txtsearchStr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtsearchStr_KeyPress);
    		this.txtsearchStr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtsearchStr_KeyUp);
    		// 
    		// txtMc0000
    		// 
    		this.txtMc0000.BackColor = System.Drawing.SystemColors.ControlLightLight;
    		// 
    		// 
    		// 
    		this.txtMc0000.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.txtMc0000.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.txtMc0000.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtMc0000.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtMc0000.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtMc0000.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.txtMc0000.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.Class = "TextBoxBorder";
    		this.txtMc0000.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.txtMc0000.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtMc0000.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtMc0000.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtMc0000.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.txtMc0000.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
    		this.txtMc0000.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
    		this.txtMc0000.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.txtMc0000.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
    		this.txtMc0000.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtMc0000.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
    		this.txtMc0000.Location = new System.Drawing.Point(208, 3);
    		this.txtMc0000.Name = "txtMc0000";
    		this.txtMc0000.ReadOnly = true;
    		this.txtMc0000.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.txtMc0000.Size = new System.Drawing.Size(100, 21);
    		this.txtMc0000.TabIndex = 2;
    		this.txtMc0000.Visible = false;
    		this.txtMc0000.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
    		// 
    		// dgvList
    		// 
    		this.dgvList.AllowUserToOrderColumns = true;
    		this.dgvList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
    		dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    		dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
    		dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
    		dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    		dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    		dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    		this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
    		this.dgvList.ColumnHeadersHeight = 20;
    		this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    		this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
    					this.zlxmid,
    					this.zlxmjc,
    					this.sfje00,
    					this.dw0000,
    					this.clmLBMC,
    					this.pysm00,
    					this.wbsm00,
    					this.xmzfbl00,
    					this.zlxmbh,
    					this.BBMC00,
    					this.BBID00,
    					this.YBBRLB,
    					this.YBLBMC,
    					this.LBBH00,
    					this.SSDJBH});
    		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    		dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
    		dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
    		dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
    		dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    		dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
    		dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    		this.dgvList.DefaultCellStyle = dataGridViewCellStyle2;
    		this.dgvList.Dock = System.Windows.Forms.DockStyle.Bottom;
    		this.dgvList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
    		this.dgvList.Location = new System.Drawing.Point(0, 34);
    		this.dgvList.Name = "dgvList";
    		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    		dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
    		dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
    		dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    		dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    		dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    		this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
    		this.dgvList.RowHeadersWidth = 10;
    		this.dgvList.RowTemplate.Height = 15;
    		this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
    		this.dgvList.Size = new System.Drawing.Size(623, 274);
    		this.dgvList.TabIndex = 2;
    		this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
    		this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
    		this.dgvList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyUp);
    		// 
    		// zlxmid
    		// 
    		this.zlxmid.DataPropertyName = "zlxmid";
    		this.zlxmid.HeaderText = "诊疗项目id";
    		this.zlxmid.Name = "zlxmid";
    		this.zlxmid.Visible = false;
    		// 
    		// zlxmjc
    		// 
    		this.zlxmjc.DataPropertyName = "zlxmjc";
    		this.zlxmjc.HeaderText = "项目名称";
    		this.zlxmjc.Name = "zlxmjc";
    		this.zlxmjc.Width = 180;
    		// 
    		// sfje00
    		// 
    		this.sfje00.DataPropertyName = "sfje00";
    		this.sfje00.HeaderText = "金额";
    		this.sfje00.Name = "sfje00";
    		this.sfje00.Width = 80;
    		// 
    		// dw0000
    		// 
    		this.dw0000.DataPropertyName = "dw0000";
    		this.dw0000.HeaderText = "单位";
    		this.dw0000.Name = "dw0000";
    		this.dw0000.Width = 40;
    		// 
    		// clmLBMC
    		// 
    		this.clmLBMC.DataPropertyName = "Lbmc00";
    		this.clmLBMC.HeaderText = "类别";
    		this.clmLBMC.Name = "clmLBMC";
    		this.clmLBMC.Width = 40;
    		// 
    		// pysm00
    		// 
    		this.pysm00.DataPropertyName = "pysm00";
    		this.pysm00.HeaderText = "拼音码";
    		this.pysm00.Name = "pysm00";
    		this.pysm00.Width = 80;
    		// 
    		// wbsm00
    		// 
    		this.wbsm00.DataPropertyName = "wbsm00";
    		this.wbsm00.HeaderText = "五笔码";
    		this.wbsm00.Name = "wbsm00";
    		this.wbsm00.Width = 80;
    		// 
    		// xmzfbl00
    		// 
    		this.xmzfbl00.DataPropertyName = "zfbl00";
    		this.xmzfbl00.HeaderText = "自付比例";
    		this.xmzfbl00.Name = "xmzfbl00";
    		this.xmzfbl00.Visible = false;
    		// 
    		// zlxmbh
    		// 
    		this.zlxmbh.DataPropertyName = "zlxmbh";
    		this.zlxmbh.HeaderText = "诊疗项目编号";
    		this.zlxmbh.Name = "zlxmbh";
    		// 
    		// BBMC00
    		// 
    		this.BBMC00.DataPropertyName = "BBMC00";
    		this.BBMC00.HeaderText = "标本名称";
    		this.BBMC00.Name = "BBMC00";
    		// 
    		// BBID00
    		// 
    		this.BBID00.DataPropertyName = "BBID00";
    		this.BBID00.HeaderText = "BBID00";
    		this.BBID00.Name = "BBID00";
    		this.BBID00.Visible = false;
    		// 
    		// YBBRLB
    		// 
    		this.YBBRLB.DataPropertyName = "ybbrlb";
    		this.YBBRLB.HeaderText = "ybbrlb";
    		this.YBBRLB.Name = "YBBRLB";
    		this.YBBRLB.Visible = false;
    		// 
    		// YBLBMC
    		// 
    		this.YBLBMC.DataPropertyName = "yblbmc";
    		this.YBLBMC.HeaderText = "yblbmc";
    		this.YBLBMC.Name = "YBLBMC";
    		this.YBLBMC.Visible = false;
    		// 
    		// LBBH00
    		// 
    		this.LBBH00.DataPropertyName = "LBBH00";
    		this.LBBH00.HeaderText = "LBBH00";
    		this.LBBH00.Name = "LBBH00";
    		this.LBBH00.Visible = false;
    		// 
    		// SSDJBH
    		// 
    		this.SSDJBH.DataPropertyName = "SSDJBH";
    		this.SSDJBH.HeaderText = "SSDJBH";
    		this.SSDJBH.Name = "SSDJBH";
    		this.SSDJBH.Visible = false;
    		// 
    		// dgvYbxx
    		// 
    		this.dgvYbxx.AllowUserToOrderColumns = true;
    		this.dgvYbxx.AllowUserToResizeColumns = false;
    		this.dgvYbxx.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
    		dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    		dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
    		dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
    		dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    		dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    		dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    		this.dgvYbxx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
    		this.dgvYbxx.ColumnHeadersHeight = 25;
    		this.dgvYbxx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    		this.dgvYbxx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
    					this.xmmc00,
    					this.GJBZMC,
    					this.BKEH83,
    					this.FPXMMC,
    					this.zfbl00,
    					this.sfcs00,
    					this.xmje00,
    					this.gjbm00,
    					this.bz0000,
    					this.GG0000,
    					this.YBLBMC_MX,
    					this.YBLB00_MX,
    					this.YBXMBH});
    		dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    		dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
    		dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F);
    		dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
    		dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    		dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
    		dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    		this.dgvYbxx.DefaultCellStyle = dataGridViewCellStyle5;
    		this.dgvYbxx.Dock = System.Windows.Forms.DockStyle.Top;
    		this.dgvYbxx.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
    		this.dgvYbxx.HighlightSelectedColumnHeaders = false;
    		this.dgvYbxx.Location = new System.Drawing.Point(0, 0);
    		this.dgvYbxx.Name = "dgvYbxx";
    		dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    		dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
    		dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
    		dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    		dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    		dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    		this.dgvYbxx.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
    		this.dgvYbxx.RowHeadersWidth = 10;
    		this.dgvYbxx.RowTemplate.Height = 15;
    		this.dgvYbxx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
    		this.dgvYbxx.Size = new System.Drawing.Size(623, 78);
    		this.dgvYbxx.TabIndex = 4;
    		// 
    		// panelEx3
    		// 
    		this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
    		this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.panelEx3.Controls.Add(this.labelX1);
    		this.panelEx3.Controls.Add(this.btnXmsm);
    		this.panelEx3.Controls.Add(this.buttonX1);
    		this.panelEx3.Controls.Add(this.confirmBtn);
    		this.panelEx3.Controls.Add(this.btnContinue);
    		this.panelEx3.Controls.Add(this.txtMc0000);
    		this.panelEx3.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.panelEx3.Location = new System.Drawing.Point(0, 78);
    		this.panelEx3.Name = "panelEx3";
    		this.panelEx3.Size = new System.Drawing.Size(623, 30);
    		this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
    		this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
    		this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
    		this.panelEx3.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
    		this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
    		this.panelEx3.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
    		this.panelEx3.Style.GradientAngle = 90;
    		this.panelEx3.Style.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx3.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx3.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx3.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx3.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx3.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx3.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx3.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx3.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx3.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx3.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx3.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx3.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx3.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx3.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx3.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx3.TabIndex = 5;
    		// 
    		// labelX1
    		// 
    		this.labelX1.BackColor = System.Drawing.Color.Transparent;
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
    		this.labelX1.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.None;
    		this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.labelX1.ForeColor = System.Drawing.Color.Red;
    		this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.labelX1.Location = new System.Drawing.Point(3, 3);
    		this.labelX1.Name = "labelX1";
    		this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.labelX1.Size = new System.Drawing.Size(118, 23);
    		this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
    		this.labelX1.TabIndex = 17;
    		this.labelX1.Text = "库存：";
    		this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
    		this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
    		this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
    		this.labelX1.Visible = false;
    		// 
    		// btnXmsm
    		// 
    		this.btnXmsm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
    		this.btnXmsm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
    		this.btnXmsm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
    		this.btnXmsm.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.btnXmsm.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
    		this.btnXmsm.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.btnXmsm.Location = new System.Drawing.Point(402, 3);
    		this.btnXmsm.Name = "btnXmsm";
    		this.btnXmsm.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
    		this.btnXmsm.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.btnXmsm.Size = new System.Drawing.Size(65, 23);
    		this.btnXmsm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.btnXmsm.TabIndex = 4;
    		this.btnXmsm.Text = "项目说明";
    		this.btnXmsm.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
    		this.btnXmsm.Click += new System.EventHandler(this.btnXmsm_Click);
    		// 
    		// buttonX1
    		// 
    		this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
    		this.buttonX1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
    		this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
    		this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.buttonX1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
    		this.buttonX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.buttonX1.Location = new System.Drawing.Point(541, 3);
    		this.buttonX1.Name = "buttonX1";
    		this.buttonX1.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
    		this.buttonX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.buttonX1.Size = new System.Drawing.Size(62, 23);
    		this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.buttonX1.TabIndex = 3;
    		this.buttonX1.Text = "关闭";
    		this.buttonX1.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
    		this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
    		// 
    		// confirmBtn
    		// 
    		this.confirmBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
    		this.confirmBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
    		this.confirmBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
    		this.confirmBtn.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.confirmBtn.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
    		this.confirmBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.confirmBtn.Location = new System.Drawing.Point(473, 3);
    		this.confirmBtn.Name = "confirmBtn";
    		this.confirmBtn.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
    		this.confirmBtn.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.confirmBtn.Size = new System.Drawing.Size(62, 23);
    		this.confirmBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.confirmBtn.TabIndex = 1;
    		this.confirmBtn.Text = "确定";
    		this.confirmBtn.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
    		this.confirmBtn.Click += new System.EventHandler(this.confirmBtn_Click);
    		// 
    		// btnContinue
    		// 
    		this.btnContinue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
    		this.btnContinue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
    		this.btnContinue.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
    		this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.btnContinue.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
    		this.btnContinue.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.btnContinue.Location = new System.Drawing.Point(127, 3);
    		this.btnContinue.Name = "btnContinue";
    		this.btnContinue.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
    		this.btnContinue.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.btnContinue.Size = new System.Drawing.Size(75, 23);
    		this.btnContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.btnContinue.TabIndex = 0;
    		this.btnContinue.Text = "确定&继续";
    		this.btnContinue.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
    		this.btnContinue.Visible = false;
    		this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
    		// 
    		// labPrice
    		// 
    		this.labPrice.BackColor = System.Drawing.Color.Transparent;
    		// 
    		// 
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
    		this.labPrice.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.labPrice.BorderType = DevComponents.DotNetBar.eBorderType.None;
    		this.labPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.labPrice.ForeColor = System.Drawing.Color.Blue;
    		this.labPrice.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.labPrice.Location = new System.Drawing.Point(90, 2);
    		this.labPrice.Name = "labPrice";
    		this.labPrice.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.labPrice.Size = new System.Drawing.Size(100, 23);
    		this.labPrice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
    		this.labPrice.TabIndex = 16;
    		this.labPrice.Text = "合计：";
    		this.labPrice.TextAlignment = System.Drawing.StringAlignment.Near;
    		this.labPrice.TextLineAlignment = System.Drawing.StringAlignment.Center;
    		this.labPrice.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
    		// 
    		// labYpName
    		// 
    		this.labYpName.BackColor = System.Drawing.Color.DarkCyan;
    		// 
    		// 
    		// 
    		this.labYpName.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.labYpName.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.labYpName.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.labYpName.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.labYpName.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.labYpName.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpName.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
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
    		this.labYpName.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.labYpName.BorderType = DevComponents.DotNetBar.eBorderType.None;
    		this.labYpName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    		this.labYpName.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.labYpName.Location = new System.Drawing.Point(513, 3);
    		this.labYpName.Name = "labYpName";
    		this.labYpName.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.labYpName.Size = new System.Drawing.Size(52, 20);
    		this.labYpName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
    		this.labYpName.TabIndex = 27;
    		this.labYpName.Text = "医保";
    		this.labYpName.TextAlignment = System.Drawing.StringAlignment.Center;
    		this.labYpName.TextLineAlignment = System.Drawing.StringAlignment.Center;
    		this.labYpName.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
    		// 
    		// labYpmc
    		// 
    		this.labYpmc.BackColor = System.Drawing.Color.LimeGreen;
    		// 
    		// 
    		// 
    		this.labYpmc.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpmc.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.labYpmc.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.labYpmc.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.labYpmc.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.labYpmc.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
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
    		this.labYpmc.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.labYpmc.BorderType = DevComponents.DotNetBar.eBorderType.None;
    		this.labYpmc.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    		this.labYpmc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.labYpmc.Location = new System.Drawing.Point(568, 3);
    		this.labYpmc.Name = "labYpmc";
    		this.labYpmc.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.labYpmc.Size = new System.Drawing.Size(52, 20);
    		this.labYpmc.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
    		this.labYpmc.TabIndex = 26;
    		this.labYpmc.Text = "甲类";
    		this.labYpmc.TextAlignment = System.Drawing.StringAlignment.Center;
    		this.labYpmc.TextLineAlignment = System.Drawing.StringAlignment.Center;
    		this.labYpmc.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
    		// 
    		// panelEx2
    		// 
    		this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
    		this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.panelEx2.Controls.Add(this.jykmTrv);
    		this.panelEx2.Controls.Add(this.plxsbyxm);
    		this.panelEx2.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.panelEx2.Dock = System.Windows.Forms.DockStyle.Left;
    		this.panelEx2.Location = new System.Drawing.Point(0, 63);
    		this.panelEx2.Name = "panelEx2";
    		this.panelEx2.Size = new System.Drawing.Size(161, 416);
    		this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
    		this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
    		this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
    		this.panelEx2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
    		this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
    		this.panelEx2.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
    		this.panelEx2.Style.GradientAngle = 90;
    		this.panelEx2.Style.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx2.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx2.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx2.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx2.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx2.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx2.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx2.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx2.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx2.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx2.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx2.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx2.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx2.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx2.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx2.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx2.TabIndex = 28;
    		this.panelEx2.Text = "panelEx2";
    		// 
    		// plxsbyxm
    		// 
    		this.plxsbyxm.Controls.Add(this.ckhxsbyxm);
    		this.plxsbyxm.Dock = System.Windows.Forms.DockStyle.Top;
    		this.plxsbyxm.Location = new System.Drawing.Point(0, 0);
    		this.plxsbyxm.Name = "plxsbyxm";
    		this.plxsbyxm.Size = new System.Drawing.Size(161, 31);
    		this.plxsbyxm.TabIndex = 1;
    		this.plxsbyxm.Visible = false;
    		// 
    		// ckhxsbyxm
    		// 
    		// 
    		// 
    		// 
    		this.ckhxsbyxm.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
    		this.ckhxsbyxm.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
    		this.ckhxsbyxm.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
    		this.ckhxsbyxm.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.Class = "";
    		this.ckhxsbyxm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.ckhxsbyxm.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.ckhxsbyxm.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.ckhxsbyxm.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.ckhxsbyxm.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
    		this.ckhxsbyxm.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
    		this.ckhxsbyxm.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
    		this.ckhxsbyxm.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
    		this.ckhxsbyxm.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
    		this.ckhxsbyxm.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
    		this.ckhxsbyxm.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
    		this.ckhxsbyxm.CheckState = System.Windows.Forms.CheckState.Unchecked;
    		this.ckhxsbyxm.Location = new System.Drawing.Point(7, 5);
    		this.ckhxsbyxm.Name = "ckhxsbyxm";
    		this.ckhxsbyxm.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.ckhxsbyxm.Size = new System.Drawing.Size(123, 23);
    		this.ckhxsbyxm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.ckhxsbyxm.TabIndex = 28;
    		this.ckhxsbyxm.Text = "只显示本院项目";
    		this.ckhxsbyxm.CheckedChanged += new System.EventHandler(this.ckhxsbyxm_CheckedChanged);
    		// 
    		// panelEx4
    		// 
    		this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
    		this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.panelEx4.Controls.Add(this.panelEx6);
    		this.panelEx4.Controls.Add(this.panelEx5);
    		this.panelEx4.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.panelEx4.Location = new System.Drawing.Point(161, 63);
    		this.panelEx4.Name = "panelEx4";
    		this.panelEx4.Size = new System.Drawing.Size(623, 416);
    		this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
    		this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
    		this.panelEx4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
    		this.panelEx4.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
    		this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
    		this.panelEx4.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
    		this.panelEx4.Style.GradientAngle = 90;
    		this.panelEx4.Style.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx4.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx4.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx4.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx4.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx4.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx4.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx4.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx4.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx4.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx4.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx4.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx4.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx4.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx4.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx4.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx4.TabIndex = 29;
    		this.panelEx4.Text = "panelEx4";
    		// 
    		// panelEx6
    		// 
    		this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
    		this.panelEx6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.panelEx6.Controls.Add(this.panelEx3);
    		this.panelEx6.Controls.Add(this.labYpmc);
    		this.panelEx6.Controls.Add(this.labPrice);
    		this.panelEx6.Controls.Add(this.labYpName);
    		this.panelEx6.Controls.Add(this.dgvYbxx);
    		this.panelEx6.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.panelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.panelEx6.Location = new System.Drawing.Point(0, 308);
    		this.panelEx6.Name = "panelEx6";
    		this.panelEx6.Size = new System.Drawing.Size(623, 108);
    		this.panelEx6.Style.Alignment = System.Drawing.StringAlignment.Center;
    		this.panelEx6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
    		this.panelEx6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
    		this.panelEx6.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
    		this.panelEx6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
    		this.panelEx6.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
    		this.panelEx6.Style.GradientAngle = 90;
    		this.panelEx6.Style.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx6.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx6.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx6.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx6.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx6.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx6.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx6.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx6.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx6.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx6.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx6.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx6.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx6.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx6.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx6.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx6.TabIndex = 1;
    		this.panelEx6.Text = "panelEx6";
    		// 
    		// panelEx5
    		// 
    		this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
    		this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.panelEx5.Controls.Add(this.panelEx1);
    		this.panelEx5.Controls.Add(this.dgvList);
    		this.panelEx5.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
    		this.panelEx5.Location = new System.Drawing.Point(0, 0);
    		this.panelEx5.Name = "panelEx5";
    		this.panelEx5.Size = new System.Drawing.Size(623, 308);
    		this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
    		this.panelEx5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
    		this.panelEx5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
    		this.panelEx5.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
    		this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
    		this.panelEx5.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
    		this.panelEx5.Style.GradientAngle = 90;
    		this.panelEx5.Style.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx5.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx5.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx5.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx5.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx5.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx5.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx5.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx5.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx5.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx5.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx5.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx5.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx5.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx5.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx5.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx5.TabIndex = 0;
    		this.panelEx5.Text = "panelEx5";
    		// 
    		// lblYBMLBZ
    		// 
    		// 
    		// 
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
    		this.lblYBMLBZ.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.lblYBMLBZ.BorderType = DevComponents.DotNetBar.eBorderType.None;
    		this.lblYBMLBZ.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.lblYBMLBZ.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    		this.lblYBMLBZ.ForeColor = System.Drawing.Color.Red;
    		this.lblYBMLBZ.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
    		this.lblYBMLBZ.Location = new System.Drawing.Point(0, 0);
    		this.lblYBMLBZ.Name = "lblYBMLBZ";
    		this.lblYBMLBZ.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
    		this.lblYBMLBZ.Size = new System.Drawing.Size(784, 63);
    		this.lblYBMLBZ.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
    		this.lblYBMLBZ.TabIndex = 0;
    		this.lblYBMLBZ.Text = "备注：";
    		this.lblYBMLBZ.TextAlignment = System.Drawing.StringAlignment.Near;
    		this.lblYBMLBZ.TextLineAlignment = System.Drawing.StringAlignment.Center;
    		this.lblYBMLBZ.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
    		// 
    		// panelEx7
    		// 
    		this.panelEx7.CanvasColor = System.Drawing.SystemColors.Control;
    		this.panelEx7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
    		this.panelEx7.Controls.Add(this.lblYBMLBZ);
    		this.panelEx7.DialogResult = System.Windows.Forms.DialogResult.None;
    		this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
    		this.panelEx7.Location = new System.Drawing.Point(0, 0);
    		this.panelEx7.Name = "panelEx7";
    		this.panelEx7.Size = new System.Drawing.Size(784, 63);
    		this.panelEx7.Style.Alignment = System.Drawing.StringAlignment.Center;
    		this.panelEx7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
    		this.panelEx7.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
    		this.panelEx7.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
    		this.panelEx7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
    		this.panelEx7.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx7.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
    		this.panelEx7.Style.GradientAngle = 90;
    		this.panelEx7.Style.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx7.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx7.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx7.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx7.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx7.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx7.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx7.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx7.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx7.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
    		this.panelEx7.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
    		this.panelEx7.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
    		this.panelEx7.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
    		this.panelEx7.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
    			| DevComponents.DotNetBar.eBorderSide.Top) 
    			| DevComponents.DotNetBar.eBorderSide.Bottom)));
    		this.panelEx7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
    		this.panelEx7.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
    		this.panelEx7.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
    		this.panelEx7.TabIndex = 31;
    		this.panelEx7.Visible = false;
    		// 
    		// xmmc00
    		// 
    		this.xmmc00.DataPropertyName = "xmmc00";
    		dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
    		this.xmmc00.DefaultCellStyle = dataGridViewCellStyle7;
    		this.xmmc00.HeaderText = "对应项目名称";
    		this.xmmc00.Name = "xmmc00";
    		this.xmmc00.Visible = false;
    		this.xmmc00.Width = 180;
    		// 
    		// GJBZMC
    		// 
    		this.GJBZMC.DataPropertyName = "GJBZMC";
    		this.GJBZMC.HeaderText = "国家医保名称";
    		this.GJBZMC.Name = "GJBZMC";
    		this.GJBZMC.Width = 180;
    		// 
    		// BKEH83
    		// 
    		this.BKEH83.DataPropertyName = "BKEH83";
    		this.BKEH83.HeaderText = "国家医保编号";
    		this.BKEH83.Name = "BKEH83";
    		// 
    		// FPXMMC
    		// 
    		this.FPXMMC.DataPropertyName = "FPXMMC";
    		this.FPXMMC.HeaderText = "发票项目";
    		this.FPXMMC.Name = "FPXMMC";
    		// 
    		// zfbl00
    		// 
    		this.zfbl00.DataPropertyName = "zfbl00str";
    		this.zfbl00.HeaderText = "自付比例";
    		this.zfbl00.Name = "zfbl00";
    		this.zfbl00.Visible = false;
    		// 
    		// sfcs00
    		// 
    		this.sfcs00.DataPropertyName = "sfcs00";
    		dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
    		this.sfcs00.DefaultCellStyle = dataGridViewCellStyle8;
    		this.sfcs00.HeaderText = "数量";
    		this.sfcs00.Name = "sfcs00";
    		this.sfcs00.Width = 50;
    		// 
    		// xmje00
    		// 
    		this.xmje00.DataPropertyName = "xmje00";
    		dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
    		this.xmje00.DefaultCellStyle = dataGridViewCellStyle9;
    		this.xmje00.HeaderText = "单价";
    		this.xmje00.Name = "xmje00";
    		this.xmje00.Width = 50;
    		// 
    		// gjbm00
    		// 
    		this.gjbm00.DataPropertyName = "GJBM00";
    		this.gjbm00.HeaderText = "物价编码";
    		this.gjbm00.Name = "gjbm00";
    		// 
    		// bz0000
    		// 
    		this.bz0000.DataPropertyName = "bz0000";
    		this.bz0000.HeaderText = "对照医保信息提示";
    		this.bz0000.Name = "bz0000";
    		this.bz0000.Width = 250;
    		// 
    		// GG0000
    		// 
    		this.GG0000.DataPropertyName = "GG0000";
    		this.GG0000.HeaderText = "规格";
    		this.GG0000.Name = "GG0000";
    		this.GG0000.Width = 150;
    		// 
    		// YBLBMC_MX
    		// 
    		this.YBLBMC_MX.DataPropertyName = "YBLBMC";
    		this.YBLBMC_MX.HeaderText = "YBLBMC_MX";
    		this.YBLBMC_MX.Name = "YBLBMC_MX";
    		this.YBLBMC_MX.Visible = false;
    		// 
    		// YBLB00_MX
    		// 
    		this.YBLB00_MX.DataPropertyName = "YBLB00";
    		this.YBLB00_MX.HeaderText = "YBLB00_MX";
    		this.YBLB00_MX.Name = "YBLB00_MX";
    		this.YBLB00_MX.Visible = false;
    		// 
    		// YBXMBH
    		// 
    		this.YBXMBH.DataPropertyName = "YBXMBH";
    		this.YBXMBH.HeaderText = "医保项目编号";
    		this.YBXMBH.Name = "YBXMBH";
    		this.YBXMBH.Visible = false;
    		this.YBXMBH.Width = 150;
    		// 
    		// JczlssProjectSelectorNew
    		// 
    		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    		this.BackColor = System.Drawing.SystemColors.ControlLightLight;
    		this.ClientSize = new System.Drawing.Size(784, 479);
    		this.Controls.Add(this.panelEx4);
    		this.Controls.Add(this.panelEx2);
    		this.Controls.Add(this.panelEx7);
    		this.KeyPreview = true;
    		this.MaximizeBox = false;
    		this.MinimizeBox = false;
    		this.Name = "JczlssProjectSelectorNew";
    		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    		this.Text = "检验项目选择";
    		this.Load += new System.EventHandler(this.JczlssProjectSelectorNew_Load);
    		this.Shown += new System.EventHandler(this.ObservationProjectSelector_Shown);
    		this.VisibleChanged += new System.EventHandler(this.JczlssProjectSelectorNew_VisibleChanged);
    		this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JczlssProjectSelectorNew_KeyUp);
    		this.panelEx1.ResumeLayout(false);
    		((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.dgvYbxx)).EndInit();
    		this.panelEx3.ResumeLayout(false);
    		this.panelEx2.ResumeLayout(false);
    		this.plxsbyxm.ResumeLayout(false);
    		this.panelEx4.ResumeLayout(false);
    		this.panelEx6.ResumeLayout(false);
    		this.panelEx5.ResumeLayout(false);
    		this.panelEx7.ResumeLayout(false);
    		this.ResumeLayout(false);
    	}
    }
}
