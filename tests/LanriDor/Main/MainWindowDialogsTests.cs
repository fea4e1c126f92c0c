using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Commands;
using LanriDor.Forms;
using Vrf.Presentation.ViewModels;
using Xunit;

namespace Tests.LanriDor.Main
{
    /// <summary>The dialogs the main window opens on a system and on its units.</summary>
    public class MainWindowDialogsTests
    {
        /// <summary>A project with one system: outdoor MU-10A and indoor CS-71A.</summary>
        private static ProjectViewModel CreateProject()
        {
            TestCatalogue.Open();
            var legacy = new TProject { ProjectName = "Office" };
            var system = new TSystem();
            system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
            system.DrawingObjects.Add(new TIndoor { IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel("CS-71A") });
            legacy.AddSystem(system);
            return legacy.ToAdvanced();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TheSystemPropertiesDialogChangesTheDesignConditionsInOneUndoStep()
        {
            var system = CreateProject().Systems.Single();
            float coolingDb = system.CoolingIndoorDryBulb;

            // As the main window's system command opens it.
            using (var form = new TfrmSystemProperties(system))
            {
                form.Show();
                var textBoxes = form.tabDesign.Controls.OfType<TextBox>().ToList();
                textBoxes[0].Text = (coolingDb - 2).ToString("0.0");
                ((Button)form.AcceptButton).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(coolingDb - 2, system.CoolingIndoorDryBulb, 3);
            system.ActionManager.Undo();
            Assert.Equal(coolingDb, system.CoolingIndoorDryBulb, 3);
        }

        /// <summary>Runs a job where the program runs: its pictures are read beside it.</summary>
        private static string InProgramFolder(CrossAppDomainDelegate job)
        {
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(MainWindowDialogsTests).Assembly.Location) };
            AppDomain domain = AppDomain.CreateDomain("program", null, setup);
            try
            {
                domain.DoCallBack(job);
                return (string)domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void TheIndoorDetailsDialogGivesTheUnitTheChosenModel()
        {
            Assert.Equal("OK CS-56A", InProgramFolder(ChooseIndoorModel));
        }

        private static void ChooseIndoorModel()
        {
            var system = CreateProject().Systems.Single();
            var indoor = system.IndoorViewModels.Single();
            // The unit pictures, as the program loads them at start.
            TImages.loadImages();
            // Named as a unit dropped on the drawing is.
            indoor.UnitName = system.GetAvailableUnitName();

            // As a double-click on the unit opens it.
            using (var form = new TfrmIndoorDetails(system, indoor))
            {
                form.Show();
                var models = Find<DevExpress.XtraEditors.ComboBoxEdit>(form, "cboModels");
                models.SelectedItem = models.Properties.Items.Cast<object>().OfType<TSOIndoor>().Single(m => m.model == "CS-56A");
                ((Button)form.AcceptButton).PerformClick();
                AppDomain.CurrentDomain.SetData("result", form.DialogResult + " " + indoor.Data.model);
            }
        }

        [Fact]
        public void AnElevationTypedAboveTheGroundOnAFloorIsTheUnitsElevation()
        {
            Assert.Equal("5 2.0", InProgramFolder(TypeElevationAboveTheGround));
        }

        private static void TypeElevationAboveTheGround()
        {
            var system = CreateProject().Systems.Single();
            var indoor = system.IndoorViewModels.Single();
            TImages.loadImages();
            indoor.UnitName = system.GetAvailableUnitName();
            // The unit stands on a floor 3 m above the ground.
            var floor = new FloorViewModel { Name = "First", Elevation = 3 };
            system.AddFloor(floor);
            indoor.UpdateFloorAndElevationAboveGround(floor, 3);

            using (var form = new TfrmIndoorDetails(system, indoor))
            {
                form.Show();
                // The user types the unit's elevation above the ground; the box above the floor follows.
                Find<DevExpress.XtraEditors.TextEdit>(form, "tbElevation").Text = "5.0";
                AppDomain.CurrentDomain.SetData("result", indoor.Elevation + " " + Find<DevExpress.XtraEditors.TextEdit>(form, "relativeElevationTextBox").Text);
            }
        }

        [Fact]
        public void AfterThePriceListsOkTheMainWindowTakesClicksAgain()
        {
            Assert.Equal("True", InProgramFolder(PriceListOk));
        }

        private static void PriceListOk()
        {
            var project = CreateProject();
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            using (var main = new TfrmMain(new string[0]))
            {
                // The start dialog is closed; in the price list the user presses OK.
                EventHandler user = (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        if (form is TfrmPriceList)
                            Find<Button>(form, "Ok").PerformClick();
                        else
                            form.Close();
                };
                Application.Idle += user;
                main.Show();
                main.ChangeCurrentProject(project);
                // The toolbar's price list button.
                string caption = main.TALVATOApplication.translateString(738);
                main.Controls.OfType<ToolStrip>().SelectMany(bar => bar.Items.Cast<ToolStripItem>()).First(b => b.Text == caption).PerformClick();
                Application.Idle -= user;
                AppDomain.CurrentDomain.SetData("result", main.Enabled.ToString());
            }
        }

        [Fact]
        public void AChangedProjectStaysOpenWhenTheSaveItsCloseAsksForIsCancelledOrFails()
        {
            Assert.Equal("Office True, Office True", InProgramFolder(CloseAndCancelTheSave));
        }

        private static void CloseAndCancelTheSave()
        {
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            using (var main = new TfrmMain(new string[0]))
            {
                // The project of CreateProject on the catalogue the main window reads beside itself.
                var legacy = new TProject { ProjectName = "Office" };
                var system = new TSystem();
                system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
                system.DrawingObjects.Add(new TIndoor { IndoorDataObject = main.TALVATOApplication.TALVATOData.getIndoorDataObjectByModel("CS-71A") });
                legacy.AddSystem(system);
                var project = legacy.ToAdvanced();
                // The start dialog is closed; asked whether to save the changes the user says Yes,
                // then cancels Mono's save file dialog, or takes note of the failed save.
                EventHandler user = (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        if (form.GetType().Name == "MessageBoxForm")
                            form.Controls.OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick();
                        else if (form.GetType().Name == "DialogForm")
                            form.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                        else
                            form.Close();
                };
                Application.Idle += user;
                main.Show();
                main.ChangeCurrentProject(project);
                project.ProjectChanged = true;
                Func<string> close = () =>
                {
                    // The main window's close project command.
                    ProjectCommand.Close.Execute(project);
                    return (main.CurrentProject == null ? "closed" : main.CurrentProject.ProjectName) + " " + project.ProjectChanged;
                };
                string cancelled = close();
                // Saved before in a folder that is gone now.
                project.FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Office.pva");
                string failed = close();
                Application.Idle -= user;
                AppDomain.CurrentDomain.SetData("result", cancelled + ", " + failed);
            }
        }
    }
}
