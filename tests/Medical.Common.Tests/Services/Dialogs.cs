using System;
using System.Linq;
using System.Windows.Forms;

namespace Medical.Common.Tests.Services
{
    /// <summary>Closes the modal windows a call opens, as the user would, after the test has looked at them.</summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs call on this thread; each window of type T it opens is handed to seen, then closed.
        /// Returns how many were shown.
        /// </summary>
        public static int Closing<T>(Action call, Action<T> seen = null) where T : Form
        {
            int shown = 0;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                    if (form == null) return;
                    shown++;
                    try { seen?.Invoke(form); }
                    finally { form.Close(); }
                };
                timer.Start();
                call();
            }
            return shown;
        }
    }
}
