using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Plays the user for dialogs a handler opens: each modal form is read (the text of its controls) and closed.</summary>
    internal static class Dialogs
    {
        public static List<string> Answer(Action action)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    seen.Add(f.Text + "|" + Texts(f));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        private static string Texts(Control c)
        {
            return string.Join("|", c.Controls.Cast<Control>().Select(x => x.Text + "|" + Texts(x)));
        }
    }
}
