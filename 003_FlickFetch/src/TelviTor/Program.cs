/*
 * Starts the WinForms application and, unless a file named ".allowMultipleInstances" sits beside
 * the executable, lets only one instance run. A second start finds the named mutex held, posts
 * WM_SHOWME to every top-level window and exits. The mutex stays owned for the whole
 * Application.Run because the using block encloses it.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace FlickFetch
{

    static class Program
    {

        static string appGuid = "c0a76b5a-12ab-45c5-b9d9-d693faa6e7b8";
        static string appPath = Path.GetDirectoryName(Application.ExecutablePath);

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The "Global\\" prefix makes the mutex visible to every session on the machine, not
            // just the current one.
            using (Mutex mutex = new Mutex(false, "Global\\" + appGuid))
            {

                if (!File.Exists(Path.Combine(appPath, ".allowMultipleInstances")))
                {
                    // another instance is running, notify the running instance via win32 api
                    if (!mutex.WaitOne(0, false))
                    {
                        // Handle 0xffff is HWND_BROADCAST, so the message reaches the running
                        // instance's window without knowing its handle.
                        NativeMethods.PostMessage(
                            (IntPtr)0xffff,
                            NativeMethods.WM_SHOWME,
                            IntPtr.Zero,
                            IntPtr.Zero);
                        return;
                    }
                }

                // Cancel on the first-start window closes the form in its constructor.
                FormMain form = new FormMain(args);
                // Running a form that is already disposed would throw.
                if (!form.IsDisposed)
                {
                    Application.Run(form);
                }
            }

        }
    }
}
