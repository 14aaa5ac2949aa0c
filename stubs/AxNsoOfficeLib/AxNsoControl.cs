// Stand-in for AxNsoOfficeLib.AxNsoControl, the WinForms wrapper of an ActiveX office document
// viewer (a host program): a plain control that shows the opened file's name, not its pages.
// OcxState (the ActiveX's saved state from the form's resources) is kept and not used.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxNsoOfficeLib
{
    public class AxNsoControl : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        /// <summary>Fails like a viewer when the file is missing; the mode is not used.</summary>
        public void OpenDocument(string fileName, int mode)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("Document not found.", fileName);
            Text = fileName;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
