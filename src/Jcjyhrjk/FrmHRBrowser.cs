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
        /// <summary>"1" exams, "2" lab tests, empty both.</summary>
        private readonly string jcjybz;
        /// <summary>Combined (non-blocking) display.</summary>
        private readonly bool jcjyhb;
        /// <summary>Order item ids the recognition page was opened for.</summary>
        private readonly string yzmxids;
        /// <summary>Id of this recognition request.</summary>
        private readonly string bchrid;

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

        /// <summary>Recent exams/lab tests page.</summary>
        public FrmHRBrowser(string jcjybz, bool jcjyhb) : this()
        {
            this.jcjybz = jcjybz;
            this.jcjyhb = jcjyhb;
        }

        /// <summary>Mutual-recognition page for the given order items.</summary>
        public FrmHRBrowser(string yzmxids, string bchrid) : this()
        {
            this.yzmxids = yzmxids;
            this.bchrid = bchrid;
        }

        /// <summary>Shows the page at url.</summary>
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
