/*
 * Message dialog that shows a short message, an icon chosen from MessageBoxIconX, and a
 * collapsible details box. The constructor fills the title, texts and image. On Load, the details
 * box is collapsed through the same toggle the details button uses, so the form opens short.
 */
using System;
using System.Windows.Forms;
using Medical.Common;

namespace Com.Obvivio.Common.Exceptions
{
    public partial class FrmMessageBox : Form
    {
        public FrmMessageBox(string msg, string info, string title, MessageBoxIconX icon)
        {
            InitializeComponent();

            this.Text = title;
            lblMsg.Text = msg;
            txtInfo.Text = info;
            // Values not listed keep the designer's default image; Error sets the same image and
            // stretch mode the designer already uses.
            switch (icon)
            {
                case MessageBoxIconX.Error:
                    pic.Image = global::Medical.Common.Properties.Resources.提示;
                    pic.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                case MessageBoxIconX.Find:
                    pic.Image = global::Medical.Common.Properties.Resources.Find;
                    break;
                case MessageBoxIconX.Forbidden:
                    pic.Image = global::Medical.Common.Properties.Resources.Forbidden;
                    break;
                case MessageBoxIconX.Help:
                    pic.Image = global::Medical.Common.Properties.Resources.Help;
                    break;
                case MessageBoxIconX.Info:
                    pic.Image = global::Medical.Common.Properties.Resources.Info;
                    break;
                case MessageBoxIconX.Tips:
                    pic.Image = global::Medical.Common.Properties.Resources.Tips;
                    break;
                case MessageBoxIconX.Warning:
                    pic.Image = global::Medical.Common.Properties.Resources.Warning;
                    break;
            }
        }

        private void FrmMessageBox_Load(object sender, EventArgs e)
        {
            // txtInfo starts visible from the designer, so this first toggle hides it and shrinks
            // the form.
            btnInfo_Click(null, null);
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            // Hiding subtracts txtInfo's height (146 in the designer) from the current form
            // height. Showing sets a fixed 311, so a height changed elsewhere is not kept.
            txtInfo.Visible = !txtInfo.Visible;
            if (txtInfo.Visible)
            {
                this.Height = 311;
            }
            else
                this.Height -= txtInfo.Height;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
