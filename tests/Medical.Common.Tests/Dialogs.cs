using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Medical.Common.Tests
{
    /// <summary>Plays the user for the windows a call opens, so that no modal window blocks a test.</summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs call on this thread; each window of type T (and, if given, of the named type) it opens is handed
        /// to seen, then closed. Returns how many were shown.
        /// </summary>
        public static int Closing<T>(Action call, Action<T> seen = null, string typeName = null) where T : Form
        {
            int shown = 0;
            List<Form> done = Application.OpenForms.Cast<Form>().ToList();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !done.Contains(f) && (typeName == null || f.GetType().Name == typeName));
                    if (form == null) return;
                    done.Add(form);
                    shown++;
                    try { seen?.Invoke(form); }
                    finally { form.Close(); }
                };
                timer.Start();
                call();
            }
            return shown;
        }

        /// <summary>Runs call; the text of each message box it opens is handed to seen, then the box is closed.</summary>
        public static int MessageBoxes(Action call, Action<string> seen)
        {
            return Closing<Form>(call, f => seen(string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)))), "MessageBoxForm");
        }

        /// <summary>The text of a window and of all its controls, "|"-separated.</summary>
        public static string Texts(Control c)
        {
            return c.Text + "|" + string.Join("|", c.Controls.Cast<Control>().Select(Texts));
        }

        /// <summary>Runs the action while every dialog it opens gets its OK (accept) button pressed.</summary>
        public static T Accepting<T>(Func<T> action)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.AcceptButton != null).ToList())
                        f.AcceptButton.PerformClick();
                };
                timer.Start();
                return action();
            }
        }
    }
}
