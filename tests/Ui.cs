using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives forms as a user would: finds controls by name, lets queued window messages and
    /// timers run, and closes the modal boxes a click opens from a timer.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static IEnumerable<Form> OpenForms<T>() where T : Form
        {
            return Application.OpenForms.Cast<Form>().Where(form => form is T).ToList();
        }

        /// <summary>
        /// Runs the action and closes every window that opens over the given ones while it runs
        /// (message boxes, dialogs); returns the texts of the controls in those windows.
        /// </summary>
        public static List<string> CloseWindowsOpenedBy(Action action, params Form[] keep)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) => texts.AddRange(CloseWindows(keep));
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Closes every open window but the given ones; returns the texts of their controls.
        /// </summary>
        public static List<string> CloseWindows(params Form[] keep)
        {
            var texts = new List<string>();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => !keep.Contains(form)).ToList())
            {
                texts.AddRange(AllTexts(form));
                form.Close();
            }
            return texts;
        }

        static IEnumerable<string> AllTexts(Control control)
        {
            yield return control.Text;
            foreach (Control child in control.Controls)
            {
                foreach (string text in AllTexts(child))
                {
                    yield return text;
                }
            }
            // A message box may draw its text itself and keep it in a field.
            foreach (FieldInfo field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(field => field.FieldType == typeof(string)))
            {
                yield return (string)field.GetValue(control);
            }
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }
}
