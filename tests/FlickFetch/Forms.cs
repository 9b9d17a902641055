using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests.FlickFetch
{
    /// <summary>Helpers shared by the flickfetch window tests.</summary>
    internal static class Forms
    {
        /// <summary>
        /// Runs the action on a single-threaded apartment (as Windows Forms wants) and carries its
        /// failure back to the test.
        /// </summary>
        internal static void RunSta(Action action)
        {
            Exception error = null;
            // The windows a test opens (the log window of Shown) go with its thread, so the next
            // test's Log calls do not wait on a thread that has ended.
            var thread = new Thread(() =>
            {
                try { action(); } catch (Exception e) { error = e; }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            })
            { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A window left open would stop the test run, so a test that hangs fails.
            if (!thread.Join(TimeSpan.FromSeconds(120)))
                throw new TimeoutException();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>The field of that name on the type or a base type, private or not.</summary>
        internal static FieldInfo FieldOf(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(name);
        }

        /// <summary>The value of a (private) field of the object.</summary>
        internal static T F<T>(object o, string name) => (T)FieldOf(o.GetType(), name).GetValue(o);
    }
}
