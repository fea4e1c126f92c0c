using System;
using System.Windows.Forms;
using LanriDor;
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
            // The translation provider reads the application's translator; the program has no
            // company settings to find its language file, so English is loaded directly.
            TSApplication.Instance = new TSApplication("English", null, null, null);
            VrfReport.Run(Form1.GetEtalonData(), new VrfTranslationProvider(), null);
        }
        
    }
}
