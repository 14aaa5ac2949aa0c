using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Medical.Common.Tests.Forms
{
    /// <summary>Drives dialogs under Xvfb the way a user would, without ever blocking a test run.</summary>
    internal static class Ui
    {
        /// <summary>Shows the dialog modally and runs the steps once it is up; a dialog the steps leave open is closed after 20 s.</summary>
        public static DialogResult ShowDialog(Form form, Action steps)
        {
            using (Timer start = new Timer { Interval = 10 })
            using (Timer guard = new Timer { Interval = 20000 })
            {
                start.Tick += delegate
                {
                    if (!form.Visible) return;
                    start.Stop();
                    steps();
                };
                guard.Tick += delegate
                {
                    guard.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
                };
                start.Start();
                guard.Start();
                return form.ShowDialog();
            }
        }

        /// <summary>A key pressed in a control (raises its KeyDown).</summary>
        public static void Key(Control c, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(k) });
        }

        /// <summary>A left click at a point of the control as the user gives it: focus, mouse down, up, click.</summary>
        public static void Click(Control c, Point p)
        {
            c.Focus();
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        /// <summary>A member the designer keeps private.</summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Paints the control once (raises its paint events).</summary>
        public static void Paint(Control c)
        {
            using (Bitmap bmp = new Bitmap(c.Width, c.Height)) c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
        }
    }
}
