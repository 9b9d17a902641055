using System;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Hands network activity and exceptions on to the log window (FormLog.AddAddressAsync and
    /// FormLog.AddErrorAsync) when it is open. The window is found by name, so this file is linked
    /// into update.exe too, where no log window exists and nothing is shown.
    /// </summary>
    internal static class Log
    {
        public static void AddError(string message, string stackTrace)
        {
            HandOn("AddErrorAsync", message + Environment.NewLine + stackTrace);
        }

        public static void Error(string address, Exception e)
        {
            AddError(address + Environment.NewLine + e.Message, e.StackTrace);
        }

        public static void Write(string address)
        {
            HandOn("AddAddressAsync", address);
        }

        public static void Write(string address, string text)
        {
            // The text goes on its own line: the log window turns spaces into %20 to keep the
            // address one link.
            HandOn("AddAddressAsync", address == null ? text : address + Environment.NewLine + text);
        }

        private static void HandOn(string method, string text)
        {
            try
            {
                Form form = Application.OpenForms["FormLog"];
                if (form != null && form.IsHandleCreated)
                { form.GetType().GetMethod(method).Invoke(form, new object[] { text }); }
            }
            catch (Exception) { }
        }
    }
}
