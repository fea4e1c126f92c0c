using System;
using System.Windows.Forms;
using Vrf.Report;
using VrfPrint.providers;

namespace VrfPrint
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Form1 is never shown at startup; the report opens directly with the same data the
            // button builds.
            VrfReport.Run(Form1.GetEtalonData(), new VrfTranslationProvider(), null);
        }
        
    }
}
