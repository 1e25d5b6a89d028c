/*
 * How the tests reach into the forms as a user's clicks would: a private field or method by name,
 * a handler run as its event runs it, and a modal window that an action opens, answered from a
 * timer.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Dravevex.Tests
{
    static class CTestAccess
    {
        public const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>
        /// Runs the handler with null for each argument.
        /// </summary>
        public static void Click(object o, string handler)
        {
            MethodInfo method = o.GetType().GetMethod(handler, Any);
            method.Invoke(o, new object[method.GetParameters().Length]);
        }

        /// <summary>
        /// Runs open; the first window of type T that it opens above the ones already open is
        /// handed to answer, which must close it. Returns a message box's text.
        /// </summary>
        public static string Modal<T>(Action open, Action<T> answer) where T : Form
        {
            int count = Application.OpenForms.Count;
            string text = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T top = Application.OpenForms.Count > count ? Application.OpenForms[Application.OpenForms.Count - 1] as T : null;
                if (top != null)
                {
                    timer.Stop();
                    FieldInfo msg = top.GetType().GetField("msgbox_text", Any);
                    text = msg == null ? null : (string)msg.GetValue(top);
                    answer(top);
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            return text;
        }

        public static string Modal(object form, string handler, Action<Form> answer)
        {
            return Modal(() => Click(form, handler), answer);
        }
    }
}
