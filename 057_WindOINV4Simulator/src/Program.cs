/*
 * Starts the simulator as a Windows Forms application: it adjusts the thread culture, sets up
 * rendering, routes unhandled UI-thread exceptions to the error log, then runs the simulator form
 * until it closes.
 */
namespace WindOINV4.Simulator
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Enums;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The culture is replaced before any form exists, so every control then formats with
            // the converted culture.
            Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Subscribing before Application.Run replaces the default exception dialog for the
            // whole message loop.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.Run(new SimulatorForm());
          
        }

        /// <summary>
        /// Application thread exception 
        /// </summary>
        /// <param name="sender">sender object of exception</param>
        /// <param name="e">exception</param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The exception is only logged, not rethrown, so the form keeps running afterwards.
            ErrorLogHandler.Instance.AddErrorLog(
                        new ErrorLog(e.Exception.Message, e.Exception.StackTrace, ErrorType.Exception), null);
        }
    }
}
