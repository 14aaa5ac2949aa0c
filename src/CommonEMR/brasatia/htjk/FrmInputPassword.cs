/*
 * Collects a password for the shown user name and checks it by calling KtHandler.axKTSOF.SOF_Login
 * with KtHandler.certID. The OK button and the Enter key in the password box share one handler. On
 * a zero result the handler sets DialogResult to OK, which ends a modal ShowDialog call. The
 * caller can then read the entered text from the public password field.
 */
using DevComponents.DotNetBar;
using Medical.Common.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonEMR.brasatia.htjk
{
    public class FrmInputPassword : Form
    {
        private IContainer components = null;
        private PanelEx panelEx1;
        private ButtonX btn_Cancel;
        private ButtonX btn_OK;
        private LabelX labelX2;
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Password;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        /// <summary>
        /// Set before the login call, so it holds the last submitted text even when login fails.
        /// </summary>
        public string password = "";

        public FrmInputPassword(string userName)
        {
            InitializeComponent();
            textBoxX1.Text = userName;
        }

        private void btn_OK_Click_1(object sender, EventArgs e)
        {
            // Only the emptiness check trims; the raw text, surrounding spaces included, is stored
            // and sent.
            if (string.IsNullOrEmpty(txt_Password.Text.Trim()))
            {
                MessageBox.Show("密码不能为空!");
                return;
            }
            password = txt_Password.Text;

           LogHelper.Info("凯特Login接口发送：Login(" + KtHandler.certID + ",******)");
            DateTime start = DateTime.Now;
            int i = KtHandler.axKTSOF.SOF_Login(KtHandler.certID, password);
            LogHelper.Info("凯特Login接口返回(耗时：" + (DateTime.Now - start).TotalMilliseconds + "ms)：" + i);
            // -1 closes without OK; another nonzero value, e.g. 3, is reported as three chances
            // left and the dialog stays open.
            if (i != 0)
            {
                if (i == -1)
                {
                    MessageBox.Show("key已被锁死!");
                    Close();
                    return;
                }
                MessageBox.Show(string.Format("key登陆失败,你还有{0}次机会!", i));
            }
            else
                DialogResult = DialogResult.OK;

            
        }

        private void btn_Cancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void txt_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter reuses the OK path; that handler never reads its null arguments.
            if (e.KeyChar == '\r')
            {
                btn_OK_Click_1(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelEx1 = new PanelEx();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_Cancel = new ButtonX();
            this.btn_OK = new ButtonX();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.txt_Password = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.textBoxX1);
            this.panelEx1.Controls.Add(this.btn_Cancel);
            this.panelEx1.Controls.Add(this.btn_OK);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.txt_Password);
            this.panelEx1.DialogResult = DialogResult.None;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(270, 152);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = eBackgroundImagePosition.Tile;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.Style.BorderSide = eBorderSide.All;
            this.panelEx1.Style.CornerType = eCornerType.Square;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = StringAlignment.Center;
            this.panelEx1.Style.TextTrimming = StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseDown.Alignment = StringAlignment.Near;
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = eBackgroundImagePosition.Tile;
            this.panelEx1.StyleMouseDown.Border = eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = eBorderSide.All;
            this.panelEx1.StyleMouseDown.CornerType = eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = eBackgroundImagePosition.Tile;
            this.panelEx1.StyleMouseOver.Border = eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = eBorderSide.All;
            this.panelEx1.StyleMouseOver.CornerType = eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 1;
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.BackColor2SchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BackColorGradientType = eGradientType.Linear;
            this.textBoxX1.Border.BackColorSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.textBoxX1.Border.BorderBottom = eStyleBorderType.None;
            this.textBoxX1.Border.BorderBottomColorSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BorderColor2SchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BorderColorLight2SchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BorderColorLightSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BorderColorSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BorderLeft = eStyleBorderType.None;
            this.textBoxX1.Border.BorderLeftColorSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BorderRight = eStyleBorderType.None;
            this.textBoxX1.Border.BorderRightColorSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.BorderTop = eStyleBorderType.None;
            this.textBoxX1.Border.BorderTopColorSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = eCornerType.Square;
            this.textBoxX1.Border.CornerTypeBottomLeft = eCornerType.Inherit;
            this.textBoxX1.Border.CornerTypeBottomRight = eCornerType.Inherit;
            this.textBoxX1.Border.CornerTypeTopLeft = eCornerType.Inherit;
            this.textBoxX1.Border.CornerTypeTopRight = eCornerType.Inherit;
            this.textBoxX1.Border.TextAlignment = eStyleTextAlignment.Near;
            this.textBoxX1.Border.TextColorSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.TextLineAlignment = eStyleTextAlignment.Center;
            this.textBoxX1.Border.TextShadowColorSchemePart = eColorSchemePart.None;
            this.textBoxX1.Border.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.textBoxX1.ButtonCustom.Shortcut = eShortcut.None;
            this.textBoxX1.ButtonCustom2.Shortcut = eShortcut.None;
            this.textBoxX1.Location = new Point(108, 22);
            this.textBoxX1.MaxLength = 50;
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.ReadOnly = true;
            this.textBoxX1.RenderMode = eRenderMode.Instance;
            this.textBoxX1.Size = new Size(152, 21);
            this.textBoxX1.TabIndex = 30;
            this.textBoxX1.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Cancel.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.btn_Cancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btn_Cancel.DialogResult = DialogResult.None;
            this.btn_Cancel.HotTrackingStyle = eHotTrackingStyle.Default;
            this.btn_Cancel.ImagePosition = eImagePosition.Left;
            this.btn_Cancel.Location = new Point(153, 108);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.PopupSide = ePopupSide.Default;
            this.btn_Cancel.RenderMode = eRenderMode.Instance;
            this.btn_Cancel.Size = new Size(75, 23);
            this.btn_Cancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btn_Cancel.TabIndex = 29;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.TextAlignment = eButtonTextAlignment.Center;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click_1);
            // 
            // btn_OK
            // 
            this.btn_OK.AccessibleRole = AccessibleRole.PushButton;
            this.btn_OK.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.btn_OK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btn_OK.DialogResult = DialogResult.None;
            this.btn_OK.HotTrackingStyle = eHotTrackingStyle.Default;
            this.btn_OK.ImagePosition = eImagePosition.Left;
            this.btn_OK.Location = new Point(50, 108);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.PopupSide = ePopupSide.Default;
            this.btn_OK.RenderMode = eRenderMode.Instance;
            this.btn_OK.Size = new Size(75, 23);
            this.btn_OK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btn_OK.TabIndex = 28;
            this.btn_OK.Text = "确定";
            this.btn_OK.TextAlignment = eButtonTextAlignment.Center;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click_1);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor2SchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BackColorGradientType = eGradientType.Linear;
            this.labelX2.BackgroundStyle.BackColorSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.labelX2.BackgroundStyle.BorderBottom = eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderBottomColorSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorLight2SchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorLightSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderLeft = eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderLeftColorSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderRight = eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderRightColorSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderTop = eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.BackgroundStyle.CornerTypeBottomLeft = eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeBottomRight = eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeTopLeft = eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeTopRight = eCornerType.Inherit;
            this.labelX2.BackgroundStyle.TextAlignment = eStyleTextAlignment.Near;
            this.labelX2.BackgroundStyle.TextColorSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.TextLineAlignment = eStyleTextAlignment.Center;
            this.labelX2.BackgroundStyle.TextShadowColorSchemePart = eColorSchemePart.None;
            this.labelX2.BackgroundStyle.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.labelX2.BorderSide = eBorderSide.All;
            this.labelX2.BorderType = eBorderType.None;
            this.labelX2.ImagePosition = eImagePosition.Left;
            this.labelX2.Location = new Point(23, 22);
            this.labelX2.Name = "labelX2";
            this.labelX2.RenderMode = eRenderMode.Instance;
            this.labelX2.Size = new Size(73, 23);
            this.labelX2.Style = eDotNetBarStyle.Office2007;
            this.labelX2.TabIndex = 26;
            this.labelX2.Text = "用 户 名：";
            this.labelX2.TextAlignment = StringAlignment.Near;
            this.labelX2.TextLineAlignment = StringAlignment.Center;
            this.labelX2.TextOrientation = eOrientation.Horizontal;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.BackColor2SchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BackColorGradientType = eGradientType.Linear;
            this.labelX1.BackgroundStyle.BackColorSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.labelX1.BackgroundStyle.BorderBottom = eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderBottomColorSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorLight2SchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorLightSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderLeft = eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderLeftColorSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderRight = eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderRightColorSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderTop = eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.BackgroundStyle.CornerTypeBottomLeft = eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeBottomRight = eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopLeft = eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopRight = eCornerType.Inherit;
            this.labelX1.BackgroundStyle.TextAlignment = eStyleTextAlignment.Near;
            this.labelX1.BackgroundStyle.TextColorSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.TextLineAlignment = eStyleTextAlignment.Center;
            this.labelX1.BackgroundStyle.TextShadowColorSchemePart = eColorSchemePart.None;
            this.labelX1.BackgroundStyle.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.labelX1.BorderSide = eBorderSide.All;
            this.labelX1.BorderType = eBorderType.None;
            this.labelX1.ImagePosition = eImagePosition.Left;
            this.labelX1.Location = new Point(11, 63);
            this.labelX1.Name = "labelX1";
            this.labelX1.RenderMode = eRenderMode.Instance;
            this.labelX1.Size = new Size(82, 23);
            this.labelX1.Style = eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 27;
            this.labelX1.Text = "请输入密码：";
            this.labelX1.TextAlignment = StringAlignment.Near;
            this.labelX1.TextLineAlignment = StringAlignment.Center;
            this.labelX1.TextOrientation = eOrientation.Horizontal;
            // 
            // txt_Password
            // 
            this.txt_Password.Border.BackColor2SchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BackColorGradientType = eGradientType.Linear;
            this.txt_Password.Border.BackColorSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BackgroundImagePosition = eStyleBackgroundImage.Stretch;
            this.txt_Password.Border.BorderBottom = eStyleBorderType.None;
            this.txt_Password.Border.BorderBottomColorSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BorderColor2SchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BorderColorLight2SchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BorderColorLightSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BorderColorSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BorderLeft = eStyleBorderType.None;
            this.txt_Password.Border.BorderLeftColorSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BorderRight = eStyleBorderType.None;
            this.txt_Password.Border.BorderRightColorSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.BorderTop = eStyleBorderType.None;
            this.txt_Password.Border.BorderTopColorSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.Class = "TextBoxBorder";
            this.txt_Password.Border.CornerType = eCornerType.Square;
            this.txt_Password.Border.CornerTypeBottomLeft = eCornerType.Inherit;
            this.txt_Password.Border.CornerTypeBottomRight = eCornerType.Inherit;
            this.txt_Password.Border.CornerTypeTopLeft = eCornerType.Inherit;
            this.txt_Password.Border.CornerTypeTopRight = eCornerType.Inherit;
            this.txt_Password.Border.TextAlignment = eStyleTextAlignment.Near;
            this.txt_Password.Border.TextColorSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.TextLineAlignment = eStyleTextAlignment.Center;
            this.txt_Password.Border.TextShadowColorSchemePart = eColorSchemePart.None;
            this.txt_Password.Border.TextTrimming = eStyleTextTrimming.EllipsisCharacter;
            this.txt_Password.ButtonCustom.Shortcut = eShortcut.None;
            this.txt_Password.ButtonCustom2.Shortcut = eShortcut.None;
            this.txt_Password.Location = new Point(108, 63);
            this.txt_Password.MaxLength = 50;
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.RenderMode = eRenderMode.Instance;
            this.txt_Password.Size = new Size(152, 21);
            this.txt_Password.TabIndex = 25;
            this.txt_Password.WatermarkBehavior = eWatermarkBehavior.HideOnFocus;
            this.txt_Password.KeyPress += new KeyPressEventHandler(this.txt_Password_KeyPress);
            // 
            // FrmInputPassword
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(270, 152);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInputPassword";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数字证书验证";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
