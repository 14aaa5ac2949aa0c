using System.Drawing;
using System.Windows.Forms;

namespace Medical.Common.Handler
{
    /// <summary>
    /// "Loading" box that QualityControlHandler shows modally on its own thread while a record
    /// preview opens, and closes from there when the preview is up. The caller sets its size and
    /// location.
    /// </summary>
    public class FrmLoading : Form
    {
        public FrmLoading()
        {
            Label lblText = new Label();
            ProgressBar progress = new ProgressBar();
            this.SuspendLayout();
            lblText.Dock = DockStyle.Fill;
            lblText.Text = "正在加载，请稍候…";
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            progress.Dock = DockStyle.Bottom;
            progress.Height = 12;
            progress.Style = ProgressBarStyle.Marquee;
            this.Controls.Add(lblText);
            this.Controls.Add(progress);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            // The caller places the box itself.
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Name = "FrmLoading";
            this.ResumeLayout(false);
        }
    }
}
