// Stand-in for Roovent.CaptureScreen.CaptureControl (a screen-capture control): Capture takes the
// whole primary screen at once (no region is picked by hand) into CapturedPic.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Roovent.CaptureScreen
{
    public class CaptureControl
    {
        public Bitmap CapturedPic { get; private set; }

        /// <summary>False when the screen cannot be read (no display, say).</summary>
        public bool Capture()
        {
            try
            {
                Rectangle bounds = Screen.PrimaryScreen.Bounds;
                Bitmap picture = new Bitmap(bounds.Width, bounds.Height);
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                CapturedPic = picture;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
