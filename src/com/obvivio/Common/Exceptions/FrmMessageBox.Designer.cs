using Medical.Common;namespace Com.Obvivio.Common.Exceptions
{
    partial class FrmMessageBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txtInfo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnInfo = new DevComponents.DotNetBar.ButtonX();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pic = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.txtInfo);
            this.panelEx1.Controls.Add(this.btnOk);
            this.panelEx1.Controls.Add(this.btnInfo);
            this.panelEx1.Controls.Add(this.lblMsg);
            this.panelEx1.Controls.Add(this.pic);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(447, 279);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Top;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Top;
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Top;
            this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 3;
            // 
            // txtInfo
            // 
            // 
            // 
            // 
            this.txtInfo.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtInfo.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.txtInfo.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtInfo.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtInfo.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtInfo.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtInfo.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.Class = "TextBoxBorder";
            this.txtInfo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtInfo.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtInfo.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtInfo.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtInfo.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtInfo.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtInfo.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtInfo.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.txtInfo.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtInfo.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtInfo.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtInfo.Location = new System.Drawing.Point(3, 130);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.RenderMode = DevComponents.DotNetBar.eRenderMode.SystemAero;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(441, 146);
            this.txtInfo.TabIndex = 4;
            this.txtInfo.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Danger;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.None;
            this.btnOk.Image = global::Medical.Common.Properties.Resources.确定;
            this.btnOk.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnOk.Location = new System.Drawing.Point(360, 101);
            this.btnOk.Name = "btnOk";
            this.btnOk.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnOk.RenderMode = DevComponents.DotNetBar.eRenderMode.SystemAero;
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Right;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.Danger;
            this.btnInfo.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInfo.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.None;
            this.btnInfo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnInfo.Location = new System.Drawing.Point(279, 101);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnInfo.RenderMode = DevComponents.DotNetBar.eRenderMode.SystemAero;
            this.btnInfo.Size = new System.Drawing.Size(75, 23);
            this.btnInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnInfo.TabIndex = 2;
            this.btnInfo.Text = "详细信息";
            this.btnInfo.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Right;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(99, 12);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(336, 79);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "提示信息";
            // 
            // pic
            // 
            this.pic.Image = global::Medical.Common.Properties.Resources.提示;
            this.pic.Location = new System.Drawing.Point(12, 12);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(81, 79);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            // 
            // FrmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 279);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示标题";
            this.Load += new System.EventHandler(this.FrmMessageBox_Load);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnInfo;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.PictureBox pic;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInfo;
    }
}
