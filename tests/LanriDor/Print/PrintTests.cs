using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Wizard;
using LanriDor.Wizard.Steps;
using Vrf.Core;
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

        [Fact]
        public void PrintingWithTheDefaultOptionsDrawsTheMountingSystemsDiagramOnItsPage()
        {
            Assert.True((int)Print(null, "mounting") > 0);
        }

        [Fact]
        public void PrintingTheMountingDiagramToScaleSpreadsTheScaledDrawingOverPages()
        {
            // At 1 m to 10 cm the outdoor unit's plan is larger than a page.
            Assert.True((int)Print("mountingPipingDiagramCheckBox", "pages", 10) > 1);
        }

        /// <summary>
        /// Prints with the one option checked (all options as they come with none), to the scale of
        /// 1 m to that many cm if one is given, and gives back what the print left under the name.
        /// </summary>
        private static object Print(string option, string result, int? scale = null)
        {
            return InProgramFolder(PrintAsTheMainWindowDoes, result, option, scale);
        }

        /// <summary>Runs the job with the option and scale given, and gives back what it left under the name.</summary>
        private static object InProgramFolder(CrossAppDomainDelegate job, string result, string option = null, int? scale = null)
        {
            // The main window reads its catalogue, translations and pictures beside itself.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(PrintTests).Assembly.Location) };
            AppDomain domain = AppDomain.CreateDomain("print", null, setup);
            try
            {
                domain.SetData("option", option);
                domain.SetData("scale", scale);
                domain.DoCallBack(job);
                return domain.GetData(result);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Opens in the main window a project of one system, an MU-10A with a CS-71A.</summary>
        private static void OpenProject(TfrmMain main)
        {
            var legacy = new TProject { ProjectName = "Office" };
            var system = new TSystem();
            system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
            system.DrawingObjects.Add(new TIndoor { IndoorDataObject = main.TALVATOApplication.TALVATOData.getIndoorDataObjectByModel("CS-71A") });
            legacy.AddSystem(system);
            main.ChangeCurrentProject(legacy.ToAdvanced());
        }

        private static void PrintAsTheMainWindowDoes()
        {
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            using (var main = new TfrmMain(new string[0]))
            {
                OpenProject(main);
                main.ActivateOrCreateProjectOverviewTab(main.CurrentProject);

                // The user asks for the one option alone and presses OK, and OK again to print
                // despite the systems' warnings; the report's preview shows the printed pages.
                string[] printed = null;
                int drawn = 0, mounting = 0, pages = 0;
                EventHandler user = (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        var options = form as TfrmPrintOptions;
                        var preview = form as VrfPrintPreviewForm;
                        if (options != null)
                        {
                            var option = (string)AppDomain.CurrentDomain.GetData("option");
                            var scale = (int?)AppDomain.CurrentDomain.GetData("scale");
                            if (option != null)
                            {
                                ((CheckBox)options.Controls.Find("chkCheckAll", true).Single()).Checked = false;
                                ((CheckBox)options.Controls.Find(option, true).Single()).Checked = true;
                            }
                            if (scale != null)
                            {
                                ((RadioButton)options.Controls.Find("scaleRadioButton", true).Single()).Checked = true;
                                ((NumericUpDown)options.Controls.Find("pageNumericUpDown", true).Single()).Value = scale.Value;
                            }
                            ((Button)options.Controls.Find("btnOk", true).Single()).PerformClick();
                        }
                        else if (preview != null)
                        {
                            printed = preview.PrintingSystem.Pages.SelectMany(page => page.GetTexts()).ToArray();
                            drawn = preview.PrintingSystem.Pages.SelectMany(page => page.Bricks).OfType<ImageBrick>().Count(brick => brick.Image != null && Drawn((Bitmap)brick.Image));
                            // The mounting piping diagram's page, titled with its name.
                            mounting = preview.PrintingSystem.Pages.Where(page => page.GetTexts().FirstOrDefault() == "Print_String996").SelectMany(page => page.Bricks).OfType<ImageBrick>().Count(brick => brick.Image != null && Drawn((Bitmap)brick.Image));
                            pages = global::Vrf.Report.VrfReport.GetReportRequest().Systems.SelectMany(system => system.MountingDiagrams).Where(d => d.Name.Value == "Print_String996").Sum(d => d.DiagramDrower.HorizontalPageCount * d.DiagramDrower.VerticalPageCount);
                            preview.Close();
                        }
                        else
                        {
                            // A message is answered OK: the question whether to print systems with
                            // warnings, or the print's error report, which would wait forever.
                            form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                        }
                    }
                };
                Application.Idle += user;
                try
                {
                    // A mounting system beside it, its outdoor unit on the plan, as the new-system
                    // wizard makes one.
                    var wizard = new CreateSystemWizard();
                    wizard.InitializeWizardTree();
                    ((ConfigureSystemStep)wizard.CurrentStep).SystemType = SystemType.Mounting;
                    for (int step = 0; step < 4; step++) wizard.GoNext();
                    var division = TSApplication.Instance.TALVATOData.outdoorDivisions.Cast<TSOutdoorDivision>().First(d => !d.IsFSMulti && !d.IsSplit && !d.HasCombinations);
                    ((SpecifyProductRangeStep)wizard.CurrentStep).Division = division;
                    wizard.GoNext();
                    ((SelectOutdoorStep)wizard.CurrentStep).OutdoorModels.Add(division.EnumerateOutdoorUnits().First().model);
                    wizard.BuildSystem();
                    main.Print(null);
                }
                finally
                {
                    Application.Idle -= user;
                }
                AppDomain.CurrentDomain.SetData("printed", printed);
                AppDomain.CurrentDomain.SetData("drawn", drawn);
                AppDomain.CurrentDomain.SetData("mounting", mounting);
                AppDomain.CurrentDomain.SetData("pages", pages);
            }
        }

        [Fact]
        public void ChoosingFitToPageAfterAScaleOfNothingTakesTheOkButtonBack()
        {
            // OK greyed by the scale of nothing, and OK again once fit to page is chosen.
            Assert.Equal("False True", InProgramFolder(FitToPageAfterAScaleOfNothing, "ok"));
        }

        private static void FitToPageAfterAScaleOfNothing()
        {
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            using (var main = new TfrmMain(new string[0]))
            {
                OpenProject(main);

                string ok = null;
                EventHandler user = (s, e) =>
                {
                    var options = Application.OpenForms.OfType<TfrmPrintOptions>().FirstOrDefault(f => f.Visible);
                    if (options == null || ok != null) return;
                    var button = (Button)options.Controls.Find("btnOk", true).Single();
                    var scale = (RadioButton)options.Controls.Find("scaleRadioButton", true).Single();
                    var fitToPage = (RadioButton)options.Controls.Find("fitToPageRadioButton", true).Single();
                    var drawing = (NumericUpDown)options.Controls.Find("drawingNumericUpDown", true).Single();
                    // The scale box opens its choices on a double click and takes them when they close.
                    var edit = options.Controls.Find("scalePopupContainerEdit", true).Single();
                    Action open = () => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { EventArgs.Empty });
                    // Each opening makes a drop-down of its own; they are disposed with the dialog, as
                    // Mono's finalizer fails on one left to it when the domain unloads.
                    var dropDowns = new System.Collections.Generic.List<ToolStripDropDown>();
                    Action close = () =>
                    {
                        var dropDown = (ToolStripDropDown)edit.GetType().GetField("dropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edit);
                        dropDown.Close();
                        dropDowns.Add(dropDown);
                    };
                    // The user asks for a scale of 0 m to the page, then for fit to page instead,
                    // and closes the dialog.
                    open();
                    scale.Checked = true;
                    drawing.Value = 0;
                    close();
                    ok = button.Enabled.ToString();
                    open();
                    fitToPage.Checked = true;
                    ok += " " + button.Enabled;
                    close();
                    options.Close();
                    dropDowns.ForEach(dropDown => dropDown.Dispose());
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
                AppDomain.CurrentDomain.SetData("ok", ok);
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
