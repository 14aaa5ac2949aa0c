/*
 * A form that shows one WebBrowserEx filling its client area. Its title and size come from the
 * constructor, and it navigates to the given URL. The form closes itself when the browser raises
 * WindowClosed.
 */
using System;
using System.Windows.Forms;

namespace Medical.Common.WinForms
{
    public class FrmWebBrowser : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowserEx1 = new WebBrowserEx();
            this.SuspendLayout();
            // 
            // webBrowserEx1
            // 
            this.webBrowserEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserEx1.Location = new System.Drawing.Point(0, 0);
            this.webBrowserEx1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserEx1.Name = "webBrowserEx1";
            this.webBrowserEx1.Size = new System.Drawing.Size(784, 561);
            this.webBrowserEx1.TabIndex = 0;
            // 
            // FrmWebBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.webBrowserEx1);
            this.Name = "FrmWebBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmWebBrowser";
            this.ResumeLayout(false);

        }
        #endregion
        #region Member variables
        private System.ComponentModel.IContainer components = null;// Required designer variable.
        private WebBrowserEx webBrowserEx1;
        #endregion

        #region constructor
        public FrmWebBrowser(string title, string url, int width, int height)
        {
            InitializeComponent();
            this.Text = title;
            // Width and Height set the outer window size, including borders, and replace the
            // designer's 784x561 client size.
            this.Width = width;
            this.Height = height;

            webBrowserEx1.Navigate(url);
            // The handler is attached inside the constructor, so it is in place before the form is
            // shown.
            webBrowserEx1.WindowClosed += new EventHandler(webBrowserEx1_WindowClosed);
        }
        #endregion

        #region Event Handling


        void webBrowserEx1_WindowClosed(object sender, EventArgs e)
        {
            // Runs when WebBrowserEx sees a child window being destroyed (WM_PARENTNOTIFY carrying
            // WM_DESTROY).
            this.Close();
        }

        #endregion
    }
}
