using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Classes;
using Vrf.Report;
using Xunit;

namespace Tests.LanriDor.Print
{
    public class PrintTests
    {
        [Fact]
        public void PrintingAProjectListsItsUnitsModelsInTheReport()
        {
            // The main window reads its catalogue, translations and pictures beside itself.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(PrintTests).Assembly.Location) };
            AppDomain domain = AppDomain.CreateDomain("print", null, setup);
            try
            {
                domain.DoCallBack(PrintAsTheMainWindowDoes);
                var printed = (string[])domain.GetData("printed");
                Assert.Contains("MU-10A", printed);
                Assert.Contains("CS-71A", printed);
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

                // The user asks for the equipment list alone and presses OK; the report's preview
                // shows the printed pages.
                string[] printed = null;
                EventHandler user = (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        var options = form as TfrmPrintOptions;
                        var preview = form as VrfPrintPreviewForm;
                        if (options != null)
                        {
                            ((CheckBox)options.Controls.Find("chkCheckAll", true).Single()).Checked = false;
                            ((CheckBox)options.Controls.Find("chkEquipmentList", true).Single()).Checked = true;
                            ((Button)options.Controls.Find("btnOk", true).Single()).PerformClick();
                        }
                        else if (preview != null)
                        {
                            printed = preview.PrintingSystem.Pages.SelectMany(page => page.GetTexts()).ToArray();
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
            }
        }
    }
}
