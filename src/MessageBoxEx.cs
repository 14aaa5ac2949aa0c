/*
 * A dialog form that shows a message, an icon chosen from resources and two or three buttons, each
 * of which sets DialogResult to Yes, No or Cancel. The parameterized constructor first builds the
 * default layout through InitializeComponent and then overwrites the title, the message and the
 * captions, so that order must stay.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Medical.Common
{
	public class MessageBoxEx : Form
	{
		private Exception excep;

		private string remark;

		private PanelEx panelEx1;

		private ButtonX btnOk;

		private ButtonX btnInfo;

		private Label lblMsg;

		private PictureBox pic;

		private ButtonX btnExit;

		private IContainer components = null;

		public MessageBoxEx()
		{
			this.InitializeComponent();
		}

		public MessageBoxEx(string text, string title, MessageBoxIconX icon, string btnYesName, string btnNoName, string btnCanalName)
		{
			this.InitializeComponent();
			this.Text = title;
			this.lblMsg.Text = text;
			// The "yes" caption goes on btnInfo and the "no" caption on btnOk, matching their
			// click handlers.
			this.btnInfo.Text = btnYesName;
			this.btnOk.Text = btnNoName;
			// For this exact caption pair, both buttons widen to 120: btnInfo then spans x 57–177
			// and btnOk 180–300, just clear of btnExit at 303.
			if (this.btnInfo.Text == "进行同步，暂不提交" && this.btnOk.Text == "不同步，直接提交")
			{
				this.btnInfo.Width = 120;
				this.btnInfo.Location = new Point(57, 98);
				this.btnOk.Width = 120;
				this.btnOk.Location = new Point(180, 98);
			}
			// Any unmatched icon value keeps the Error image set in InitializeComponent.
			switch (icon)
			{
			case MessageBoxIconX.Error:
				this.pic.Image = Properties.Resources.Error;
				break;
			case MessageBoxIconX.Find:
				this.pic.Image = Properties.Resources.Find;
				break;
			case MessageBoxIconX.Forbidden:
				this.pic.Image = Properties.Resources.Forbidden;
				break;
			case MessageBoxIconX.Help:
				this.pic.Image = Properties.Resources.Help;
				break;
			case MessageBoxIconX.Info:
				this.pic.Image = Properties.Resources.Info;
				break;
			case MessageBoxIconX.Tips:
				this.pic.Image = Properties.Resources.Tips;
				break;
			case MessageBoxIconX.Warning:
				this.pic.Image = Properties.Resources.Warning;
				break;
			}
			// A null or empty caption leaves btnExit hidden.
			if (!string.IsNullOrEmpty(btnCanalName))
			{
				this.btnExit.Text = btnCanalName;
				this.btnExit.Visible = true;
			}
		}

		private void btnInfo_Click(object sender, EventArgs e)
		{
			// On a form shown with ShowDialog, setting DialogResult closes it and returns this
			// value.
			base.DialogResult = DialogResult.Yes;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.No;
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelEx1 = new PanelEx();
			this.btnExit = new ButtonX();
			this.btnOk = new ButtonX();
			this.btnInfo = new ButtonX();
			this.lblMsg = new Label();
			this.pic = new PictureBox();
			this.panelEx1.SuspendLayout();
			((ISupportInitialize)this.pic).BeginInit();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.btnExit);
			this.panelEx1.Controls.Add(this.btnOk);
			this.panelEx1.Controls.Add(this.btnInfo);
			this.panelEx1.Controls.Add(this.lblMsg);
			this.panelEx1.Controls.Add(this.pic);
			this.panelEx1.DialogResult = DialogResult.None;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(387, 132);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BackgroundImagePosition = eBackgroundImagePosition.Tile;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.BorderDashStyle = DashStyle.Solid;
			this.panelEx1.Style.BorderSide = eBorderSide.Left | eBorderSide.Top | eBorderSide.Right | eBorderSide.Bottom;
			this.panelEx1.Style.CornerType = eCornerType.Square;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.Style.LineAlignment = StringAlignment.Center;
			this.panelEx1.Style.TextTrimming = StringTrimming.EllipsisCharacter;
			this.panelEx1.StyleMouseDown.Alignment = StringAlignment.Near;
			this.panelEx1.StyleMouseDown.BackgroundImagePosition = eBackgroundImagePosition.Tile;
			this.panelEx1.StyleMouseDown.Border = eBorderType.None;
			this.panelEx1.StyleMouseDown.BorderDashStyle = DashStyle.Solid;
			this.panelEx1.StyleMouseDown.BorderSide = eBorderSide.Left | eBorderSide.Top | eBorderSide.Right | eBorderSide.Bottom;
			this.panelEx1.StyleMouseDown.CornerType = eCornerType.Square;
			this.panelEx1.StyleMouseDown.LineAlignment = StringAlignment.Center;
			this.panelEx1.StyleMouseDown.TextTrimming = StringTrimming.EllipsisCharacter;
			this.panelEx1.StyleMouseOver.Alignment = StringAlignment.Near;
			this.panelEx1.StyleMouseOver.BackgroundImagePosition = eBackgroundImagePosition.Tile;
			this.panelEx1.StyleMouseOver.Border = eBorderType.None;
			this.panelEx1.StyleMouseOver.BorderDashStyle = DashStyle.Solid;
			this.panelEx1.StyleMouseOver.BorderSide = eBorderSide.Left | eBorderSide.Top | eBorderSide.Right | eBorderSide.Bottom;
			this.panelEx1.StyleMouseOver.CornerType = eCornerType.Square;
			this.panelEx1.StyleMouseOver.LineAlignment = StringAlignment.Center;
			this.panelEx1.StyleMouseOver.TextTrimming = StringTrimming.EllipsisCharacter;
			this.panelEx1.TabIndex = 1;
			this.btnExit.AccessibleRole = AccessibleRole.PushButton;
			this.btnExit.AutoSizeMode = AutoSizeMode.GrowOnly;
			this.btnExit.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnExit.DialogResult = DialogResult.None;
			this.btnExit.HotTrackingStyle = eHotTrackingStyle.Default;
			this.btnExit.ImagePosition = eImagePosition.Left;
			this.btnExit.Location = new Point(303, 98);
			this.btnExit.Name = "btnExit";
			this.btnExit.PopupSide = ePopupSide.Default;
			this.btnExit.RenderMode = eRenderMode.Custom;
			this.btnExit.Size = new Size(75, 23);
			this.btnExit.Style = eDotNetBarStyle.Office2007;
			this.btnExit.TabIndex = 9;
			this.btnExit.Text = "关闭";
			this.btnExit.TextAlignment = eButtonTextAlignment.Center;
			this.btnExit.Visible = false;
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			this.btnOk.AccessibleRole = AccessibleRole.PushButton;
			this.btnOk.AutoSizeMode = AutoSizeMode.GrowOnly;
			this.btnOk.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnOk.DialogResult = DialogResult.None;
			this.btnOk.HotTrackingStyle = eHotTrackingStyle.Default;
			this.btnOk.ImagePosition = eImagePosition.Left;
			this.btnOk.Location = new Point(222, 98);
			this.btnOk.Name = "btnOk";
			this.btnOk.PopupSide = ePopupSide.Default;
			this.btnOk.RenderMode = eRenderMode.Custom;
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.Style = eDotNetBarStyle.Office2007;
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "引用为短嘱";
			this.btnOk.TextAlignment = eButtonTextAlignment.Center;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.btnInfo.AccessibleRole = AccessibleRole.PushButton;
			this.btnInfo.AutoSizeMode = AutoSizeMode.GrowOnly;
			this.btnInfo.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnInfo.DialogResult = DialogResult.None;
			this.btnInfo.HotTrackingStyle = eHotTrackingStyle.Default;
			this.btnInfo.ImagePosition = eImagePosition.Left;
			this.btnInfo.Location = new Point(141, 98);
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.PopupSide = ePopupSide.Default;
			this.btnInfo.RenderMode = eRenderMode.Custom;
			this.btnInfo.Size = new Size(75, 23);
			this.btnInfo.Style = eDotNetBarStyle.Office2007;
			this.btnInfo.TabIndex = 7;
			this.btnInfo.Text = "引用为长嘱";
			this.btnInfo.TextAlignment = eButtonTextAlignment.Center;
			this.btnInfo.Click += new EventHandler(this.btnInfo_Click);
			this.lblMsg.Location = new Point(101, 9);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new Size(278, 79);
			this.lblMsg.TabIndex = 6;
			this.lblMsg.Text = "提示信息";
			this.lblMsg.TextAlign = ContentAlignment.MiddleLeft;
			this.pic.Image = Properties.Resources.Error;
			this.pic.Location = new Point(10, 14);
			this.pic.Name = "pic";
			this.pic.Size = new Size(80, 80);
			this.pic.TabIndex = 5;
			this.pic.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(387, 132);
			this.ControlBox = false;
			base.Controls.Add(this.panelEx1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "MessageBoxEx";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "标题";
			this.panelEx1.ResumeLayout(false);
			((ISupportInitialize)this.pic).EndInit();
			base.ResumeLayout(false);
		}
	}
}
