using System;
using System.Windows.Forms;

namespace Medical.Common.Jcjyhrjk
{
    /// <summary>
    /// Browser window of the result-sharing pages when BM_TYZD00 '检查检验互认' sfqynqllq is "1":
    /// the WinForms browser (WebBrowserEx) in place of the native NbBlowserCon. JcjyhrjkHandler sets
    /// title and size and calls BindUri. It closes when the page closes its window.
    /// </summary>
    public class FrmHRBrowser : Form
    {
        private WebBrowserEx webBrowser;

        private FrmHRBrowser()
        {
            webBrowser = new WebBrowserEx();
            this.SuspendLayout();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Name = "webBrowser";
            webBrowser.WindowClosed += new EventHandler(webBrowser_WindowClosed);
            this.Controls.Add(webBrowser);
            this.Name = "FrmHRBrowser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>Recent exams/lab tests page ("1" exams, "2" lab tests, empty both; combined display).</summary>
        public FrmHRBrowser(string jcjybz, bool jcjyhb) : this()
        {
        }

        /// <summary>Mutual-recognition page for the given order items and recognition id.</summary>
        public FrmHRBrowser(string yzmxids, string bchrid) : this()
        {
        }

        /// <summary>Shows the page at url, which carries everything the page shows.</summary>
        public void BindUri(string url)
        {
            webBrowser.Navigate(url);
        }

        private void webBrowser_WindowClosed(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
