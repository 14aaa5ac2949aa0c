using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;

namespace Medical.Common
{
    /// <summary>
    /// WebBrowser that raises WindowClosed when a child window of the control is destroyed, such as
    /// the hosted page closing its own window.
    /// </summary>
    public class WebBrowserEx : WebBrowser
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #region Member variables
        private System.ComponentModel.IContainer components = null;// Required designer variable.
        #endregion

        /// <summary>
        /// Window messages handled in WndProc (nested so that the name is not taken for the
        /// namespace Medical.Common.Constants).
        /// </summary>
        private static class Constants
        {
            public const int WM_PARENTNOTIFY = 0x0210;
            public const int WM_DESTROY = 0x0002;
        }

        #region constructor
        public WebBrowserEx()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }
        #endregion


        #region Event Handling
        /// <summary>
        /// Raised from WndProc on the UI thread.
        /// </summary>
        public event EventHandler WindowClosed;
        /// <summary>
        /// Handles the WindowClosed event.
        /// </summary>
        protected void OnWindowClosed(EventArgs e)
        {
            if (WindowClosed != null)
            {
                WindowClosed(this, e);
            }
        }
        /// <summary>
        /// Handles messages for the WebBrowser control.
        /// </summary>
        /// <param name="m">The Message that needs to be processed.</param>
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Constants.WM_PARENTNOTIFY:
                    // For WM_PARENTNOTIFY, the low word of wParam is the child's event code. The
                    // high word carries other data, so it is masked off before comparing.
                    int wParam = m.WParam.ToInt32();
                    int i = wParam & 0xFFFF;
                    switch (i)
                    {
                        case Constants.WM_DESTROY:
                            // The event fires before base.WndProc sees the message, so handlers
                            // run while the notification is still being processed.
                            OnWindowClosed(EventArgs.Empty);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    // Every message, handled or not, still falls through to base.WndProc below.
                    break;
            }
            // Passes all unhandled messages to the base WndProc.
            base.WndProc(ref m);
        }
        #endregion
    }
}
