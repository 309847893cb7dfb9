/*
 * Starts the VNC launcher by handing the command-line arguments to the shared gateway startup with
 * the VNC protocol type, after hooking a process-wide handler that logs any uncaught exception as
 * fatal.
 */
using System;
using System.Windows.Forms;
using Miletia.ClientGateway;
using Miletia.ClientGateway.Protocols;
using Strings;

namespace Miletia.VncLauncher
{
    public static class Launcher
    {
        [STAThread]
        public static void Main(String[] args)
        {
            // Registered before initialization so that exceptions thrown during startup also reach
            // the handler.
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;
            Utils.InitializeApp<VncProtocol>(args);
        }

        // Logs an uncaught exception before terminating; localized exceptions are also shown in a message box
        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            LocalizedException exc = e.ExceptionObject as LocalizedException;
            if (exc != null)
            {
                Utils.Logger.Fatal(exc);

                MessageBox.Show(exc.Message,
                                Utils.ApplicationName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            else
            {
                // Any other exception object is only logged, formatted into the text returned by
                // the string table.
                Utils.Logger.Fatal(string.Format(StringTable.GetText(), e.ExceptionObject));
            }
        }
    }
}
