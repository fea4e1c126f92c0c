using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Classes;
using DevExpress.XtraPrinting;
using Vrf.Report;
using Xunit;

namespace Tests.LanriDor.Print
{
    public class PrintTests
    {
        [Fact]
        public void PrintingAProjectListsItsUnitsModelsInTheReport()
        {
            var printed = (string[])Print("chkEquipmentList", "printed");
            Assert.Contains("MU-10A", printed);
            Assert.Contains("CS-71A", printed);
        }

        [Fact]
        public void PrintingASystemsPipingDiagramDrawsItInTheReport()
        {
            Assert.True((int)Print("chkPipeDiagram", "drawn") > 0);
        }

        /// <summary>Prints with the one option checked and gives back what the print left under the name.</summary>
        private static object Print(string option, string result)
        {
            // The main window reads its catalogue, translations and pictures beside itself.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(PrintTests).Assembly.Location) };
            AppDomain domain = AppDomain.CreateDomain("print", null, setup);
            try
            {
                domain.SetData("option", option);
                domain.DoCallBack(PrintAsTheMainWindowDoes);
                return domain.GetData(result);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void PrintAsTheMainWindowDoes()
        {
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            using (var main = new TfrmMain(new string[0]))
            {
                var legacy = new TProject { ProjectName = "Office" };
                var system = new TSystem();
                system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
                system.DrawingObjects.Add(new TIndoor { IndoorDataObject = main.TALVATOApplication.TALVATOData.getIndoorDataObjectByModel("CS-71A") });
                legacy.AddSystem(system);
                main.ChangeCurrentProgect(legacy.ToAdvanced());
                main.ActivateOrCreateProjectOverviewTab(main.CurrentProject);

                // The user asks for the one option alone and presses OK; the report's preview
                // shows the printed pages.
                string[] printed = null;
                int drawn = 0;
                EventHandler user = (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        var options = form as TfrmPrintOptions;
                        var preview = form as VrfPrintPreviewForm;
                        if (options != null)
                        {
                            ((CheckBox)options.Controls.Find("chkCheckAll", true).Single()).Checked = false;
                            ((CheckBox)options.Controls.Find((string)AppDomain.CurrentDomain.GetData("option"), true).Single()).Checked = true;
                            ((Button)options.Controls.Find("btnOk", true).Single()).PerformClick();
                        }
                        else if (preview != null)
                        {
                            printed = preview.PrintingSystem.Pages.SelectMany(page => page.GetTexts()).ToArray();
                            drawn = preview.PrintingSystem.Pages.SelectMany(page => page.Bricks).OfType<ImageBrick>().Count(brick => brick.Image != null && Drawn((Bitmap)brick.Image));
                            preview.Close();
                        }
                        else
                        {
                            // A message (the print's error report) would wait for the user forever.
                            form.Close();
                        }
                    }
                };
                Application.Idle += user;
                try
                {
                    main.Print(null);
                }
                finally
                {
                    Application.Idle -= user;
                }
                AppDomain.CurrentDomain.SetData("printed", printed);
                AppDomain.CurrentDomain.SetData("drawn", drawn);
            }
        }

        private static bool Drawn(Bitmap picture)
        {
            for (int x = 0; x < picture.Width; x++)
                for (int y = 0; y < picture.Height; y++)
                    if (picture.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) return true;
            return false;
        }
    }
}
