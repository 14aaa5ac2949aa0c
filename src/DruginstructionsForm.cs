/*
 * A fixed-size dialog that shows a drug name in a red label above a read-only, multiline box of
 * instructions, with a button that closes it. One constructor fills in a placeholder when the
 * instructions are missing, and the other also sets the window title and left-aligns the text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 

namespace Medical.Common
{
    /// <summary>
    /// 药品使用说明
    /// </summary>
    public class DruginstructionsForm : System.Windows.Forms.Form
    {
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.TextBoxX txtYpsysm;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.LabelX labYpmc00;

        public DruginstructionsForm(string ypmc00,string ypsysm)
        {
            InitializeComponent();

            // Only this constructor replaces null or empty instructions with the placeholder
            // message; the three-argument constructor shows whatever it is given.
            if (ypsysm == null || ypsysm.Equals(""))
            {
                ypsysm = "暂无使用说明！";
            }
            this.labYpmc00.Text = ypmc00;
            this.txtYpsysm.Text = ypsysm;
            // Focus starts on the close button rather than the text box, which the designer puts
            // first in tab order.
            this.btnClose.Focus();
        }
        public DruginstructionsForm(string ypmc00, string ypsysm, string title)
        {
            InitializeComponent();
            this.Text = title;
            this.labYpmc00.Text = ypmc00;
            // The designer centers this text, so this overload switches it to left alignment.
            this.txtYpsysm.TextAlign = HorizontalAlignment.Left;
            this.txtYpsysm.Text = ypsysm;
            this.btnClose.Focus();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txtYpsysm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labYpmc00 = new DevComponents.DotNetBar.LabelX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.txtYpsysm);
            this.panelEx1.Controls.Add(this.labYpmc00);
            this.panelEx1.Controls.Add(this.btnClose);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(286, 241);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.TopLeft;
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
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.TopLeft;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.TopLeft;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 0;
            // 
            // txtYpsysm
            // 
            this.txtYpsysm.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtYpsysm.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtYpsysm.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.txtYpsysm.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtYpsysm.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtYpsysm.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtYpsysm.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtYpsysm.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.Class = "TextBoxBorder";
            this.txtYpsysm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtYpsysm.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtYpsysm.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtYpsysm.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtYpsysm.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtYpsysm.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtYpsysm.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtYpsysm.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txtYpsysm.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.txtYpsysm.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtYpsysm.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtYpsysm.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtYpsysm.Location = new System.Drawing.Point(0, 29);
            this.txtYpsysm.Multiline = true;
            this.txtYpsysm.Name = "txtYpsysm";
            this.txtYpsysm.ReadOnly = true;
            this.txtYpsysm.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.txtYpsysm.Size = new System.Drawing.Size(286, 175);
            this.txtYpsysm.TabIndex = 0;
            this.txtYpsysm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtYpsysm.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.Default;
            this.txtYpsysm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYpsysm_KeyPress);
            // 
            // labYpmc00
            // 
            // 
            // 
            // 
            this.labYpmc00.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labYpmc00.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.labYpmc00.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labYpmc00.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labYpmc00.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labYpmc00.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labYpmc00.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.Class = "";
            this.labYpmc00.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labYpmc00.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpmc00.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpmc00.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpmc00.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labYpmc00.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labYpmc00.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labYpmc00.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.labYpmc00.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labYpmc00.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labYpmc00.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labYpmc00.Dock = System.Windows.Forms.DockStyle.Top;
            this.labYpmc00.Font = new System.Drawing.Font("宋体", 9F);
            this.labYpmc00.ForeColor = System.Drawing.Color.Red;
            this.labYpmc00.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labYpmc00.Location = new System.Drawing.Point(0, 0);
            this.labYpmc00.Name = "labYpmc00";
            this.labYpmc00.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.labYpmc00.Size = new System.Drawing.Size(286, 29);
            this.labYpmc00.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labYpmc00.TabIndex = 25;
            this.labYpmc00.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labYpmc00.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labYpmc00.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.None;
            this.btnClose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnClose.Location = new System.Drawing.Point(198, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnClose.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.btnClose.Size = new System.Drawing.Size(55, 21);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "关闭";
            this.btnClose.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DruginstructionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 241);
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(302, 280);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(302, 280);
            this.Name = "DruginstructionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药品使用说明";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

 

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtYpsysm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and ASCII letters are marked handled so the box ignores them; any other
            // character, including punctuation and non-Latin input, passes through with Handled
            // left false.
            e.Handled = false;
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))//禁止输入数字
            {
                e.Handled = true;
            }
            if (((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z')))
            {
                e.Handled = true;
            }
        }
    }
}
