using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace OnDoc.Tests
{
    /// <summary>
    /// Drives the screens as a person would: reaches the controls a designer keeps private,
    /// invokes their handlers, and answers the modal dialogs and message boxes they open.
    /// </summary>
    internal static class Ui
    {
        public static T Get<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a (private) handler or method, as its button or menu item would.</summary>
        public static object Invoke(object owner, string method, params object[] args)
        {
            MethodInfo info = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(owner, args.Length == 0 && info.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Answers the next modal window: when a dialog of type T (a message box: T = Form and
        /// the window's text containing <paramref name="title"/>) is shown, runs answer on it.
        /// Returns the texts of the windows answered (a message box's message), for the test to
        /// check.
        /// </summary>
        public static System.Collections.Generic.List<string> WhenShown<T>(Action<T> answer, string title = null) where T : Form
        {
            var seen = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && f.Modal && (title == null || f.Text.Contains(title)));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                seen.Add(text != null ? (string)text.GetValue(form) : form.Text);
                answer(form);
            };
            timer.Start();
            return seen;
        }

        /// <summary>Answers the next message box with the given button.</summary>
        public static System.Collections.Generic.List<string> Answer(DialogResult result, string title = "")
        {
            return WhenShown<Form>(f => f.DialogResult = result, title);
        }

        /// <summary>A path in the checkout (tests run in their bin folder).</summary>
        public static string Repo(string path)
        {
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../..", path));
        }

        /// <summary>
        /// Clicks a ribbon button with the mouse (a disabled control gets no click).
        /// </summary>
        public static void Klick(RibbonItem item)
        {
            Control host = Get<Control>(item, "Host");
            if (host.Enabled)
                Maus(host, 0x201, 5, 5);
        }

        /// <summary>
        /// A mouse button goes down and up on the control at the point, as the window system
        /// delivers it (down: 0x201 left, 0x204 right).
        /// </summary>
        public static void Maus(Control control, int down, int x, int y)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                foreach (int message in new[] { down, down + 1 })
                    wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)(message == 0x201 ? 1 : message == 0x204 ? 2 : 0), (IntPtr)(y << 16 | x)) });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            Pump();
        }

        public static void Pump()
        {
            Application.DoEvents();
        }
    }
}
