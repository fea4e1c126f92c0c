/*
 * Entry point for printing: Execute stores the providers, options and logo file name in static
 * properties, then converts the project and its systems into a report request and runs the report.
 * The static properties stay set after the call and are replaced on the next one. Any exception is
 * logged and shown as a translated error dialog instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export.Imaging;
using DevExpress.XtraPrinting.Native;
using Vrf.Presentation.ViewModels;
using Vrf.Report;
using Vrf.Report.Dto;
using VrfPrint.providers;
using VrfPrintExtension.Adapters;
using LanriDor;
using LanriDor.Classes;

namespace VrfPrintExtension
{
    public static class PrintHeplper
    {
        public static IDiagramProvider DiagramProvider
        {
            get;
            private set;
        }

        public static IPriceProvider PriceProvider
        {
            get;
            private set;
        }

        public static ICalculationProvider CalculationProvider
        {
            get;
            private set;
        }

        public static IPrintOptions PrintOptions
        {
            get;
            private set;
        }

        public static string CustomLogoImageFileName
        {
            get;
            private set;
        }

        public static void Execute(IList<SystemViewModelBase> systems, TProject project, IDiagramProvider diagramProvider, IPriceProvider priceProvider, ICalculationProvider calculationProvider, IPrintOptions printOptions, string customLogoImageFileName, Action doStopProgressBar)
        {
            DiagramProvider      = diagramProvider;
            PriceProvider        = priceProvider;
            CalculationProvider  = calculationProvider;
            PrintOptions         = printOptions;
            CustomLogoImageFileName = customLogoImageFileName;
            try
            {
                var converter = new ProjectConverter(project, systems);
                var reportRequest = converter.Convert(project);
                VrfReport.Run(reportRequest, new VrfTranslationProvider(), doStopProgressBar);
            }
            catch (Exception exception)
            {
                Logger.Log(exception, "Error During Print");
                // The progress bar is stopped and the cursor reset only when a stop callback was
                // supplied; the dialog is shown either way.
                if (doStopProgressBar != null)
                {
                    doStopProgressBar();
                    Cursor.Current = Cursors.Default;
                }
                TSApplication.Instance.translator.translateDialog(1429, 619, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// Plain holder pairing a diagram with its rendered image, a flag for the principle diagram,
    /// and the system part name it belongs to.
    /// </summary>
    public class SchemaDiagram
    {
        public IDrawingDiagram DrawDiagram
        {
            get;
            set;
        }
        public bool IsPrincipleDiagram;
        public Image Image;
        public string SystemPartName;
    }
}
