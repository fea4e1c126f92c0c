using System;
using System.Windows.Forms;
using LanriDor.Classes;

namespace LanriDor
{
    /// <summary>
    /// Class Program.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Hooked first so the embedded library resolves on first use. Only the text before the
            // first comma is matched, e.g. "Talvato.CalculationObjects, Culture=neutral" gives
            // "Talvato.CalculationObjects".
            AppDomain.CurrentDomain.AssemblyResolve += (sender, arg) => AssemblyLoader.Load(arg.Name.Split(',')[0]);


            //Init constants first as these values are used EARLY in startup and this line
            //has to come before everything else which should use the constants.
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            Application.EnableVisualStyles();
            // Windows Forms accepts these settings only before the first control exists, so they
            // must precede TfrmMain.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += ApplicationOnThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            // UI-thread errors then go to the AppDomain handler rather than ThreadException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

            var mainform = new TfrmMain(args);
            // If the checks fail, the message loop never starts and Main returns.
            if (mainform.TALVATOApplication.TALVATOData.dataMD5ChecksOK)
            {
                Application.Run(mainform);
            }

        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // ExceptionObject need not be an Exception; such objects are not logged.
            var exception = unhandledExceptionEventArgs.ExceptionObject as Exception;
            if (exception != null)
            {
                Logger.Log(exception, "UnhandledException");
            }
        }

        private static void ApplicationOnThreadException(object sender, System.Threading.ThreadExceptionEventArgs t)
        {
            Exception e = t.Exception;
            if (e != null)
            {
                Logger.Log(e, "UnhandledException");
            }
        }
    }
}
