using System;
using System.Reflection;
using System.Windows.Forms;

namespace OnDoc.Tests
{
    /// <summary>
    /// Reaches the controls a designer keeps private, as a person sees them on the screen.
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

        /// <summary>A path in the checkout (tests run in their bin folder).</summary>
        public static string Repo(string path)
        {
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../..", path));
        }

        public static void Pump()
        {
            Application.DoEvents();
        }
    }
}
