/*
 * Hosts a browser inside panel1 and ties it to the panel's window handle. The constructor
 * initializes the browser, Load hooks resizing, and Bind either creates the browser with a first
 * URL or points the existing one at a new URL. The isCreate flag records whether creation has
 * happened, so the first Bind creates and later calls navigate. Errors are shown in message boxes
 * rather than thrown, except resize errors, which are ignored.
 */
namespace Medical.Common
{
    using System;
    using System.Windows.Forms;

    public partial class NbBlowserCon : Medical.Resident.ResidentControl.ResidentControl
    {
        public NbBlowserCon()
        {
            try
            {
                InitializeComponent();

                // Reading panel1.Handle makes WinForms create the panel's window if it does not
                // exist yet, so BrowserInitialize gets a live handle.
                JallaliaBrowserSDK.BrowserInitialize(panel1.Handle);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"浏览器",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }


        void NbBlowserCon_Load(object sender, EventArgs e)
        {

            try
            {
                this.SizeChanged += new EventHandler(NbBlowser_SizeChanged);

                // Called once by hand so the browser is sized to the panel at load, before any
                // real resize event arrives.
                NbBlowser_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"浏览器",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
           
        }

        void NbBlowser_SizeChanged(object sender, EventArgs e)
        {

            try
            {
                JallaliaBrowserSDK.BrowserResize(panel1.Handle);
            }
            catch
            {
            }
        }

        public void Bind(string url, int width, int height)
        {
            try
            {
                // panel1 fills the control, so changing the size raises SizeChanged once Load has
                // hooked it, and the browser is resized to the new panel.
                this.Width = width;
                this.Height = height;
                byte[] urlEncodeing = new byte[1024];
                // The URL goes to the browser as UTF-16 little-endian bytes, with no terminator
                // appended.
                urlEncodeing = System.Text.Encoding.Unicode.GetBytes(url);
                if (!isCreate)
                {
                    JallaliaBrowserSDK.BrowserCreate(panel1.Handle, urlEncodeing);
                    isCreate = true;
                }
                else
                    JallaliaBrowserSDK.BrowserLoadUrl(panel1.Handle, urlEncodeing);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"浏览器",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
        public void Bind(string url)
        {
            try
            {
                byte[] urlEncodeing = new byte[1024];
                urlEncodeing = System.Text.Encoding.Unicode.GetBytes(url);
                if (!isCreate)
                {
                    JallaliaBrowserSDK.BrowserCreate(panel1.Handle, urlEncodeing);
                    isCreate = true;
                }
                else
                    JallaliaBrowserSDK.BrowserLoadUrl(panel1.Handle, urlEncodeing);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"浏览器",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Stays false until the first Bind creates the browser, and nothing sets it back.
        /// </summary>
        bool isCreate = false;
    }
}
