using System.Windows.Forms;

namespace CommonEMR.brasatia.htjk
{
    /// <summary>
    /// Host form of the Kaite CA ActiveX control. KtHandler.Init creates it without showing it and
    /// keeps axKTSOF1 for every SOF call.
    /// </summary>
    public class KtForm : Form
    {
        public AxKTSOFLib.AxKTSOF axKTSOF1;

        public KtForm()
        {
            this.axKTSOF1 = new AxKTSOFLib.AxKTSOF();
            ((System.ComponentModel.ISupportInitialize)(this.axKTSOF1)).BeginInit();
            this.SuspendLayout();
            this.axKTSOF1.Enabled = true;
            this.axKTSOF1.Location = new System.Drawing.Point(12, 12);
            this.axKTSOF1.Name = "axKTSOF1";
            this.axKTSOF1.Size = new System.Drawing.Size(100, 50);
            this.Controls.Add(this.axKTSOF1);
            this.Name = "KtForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.axKTSOF1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
