using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Classes;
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
                main.ChangeCurrentProgect(project);
                // The toolbar's price list button.
                string caption = main.TALVATOApplication.translateString(738);
                main.Controls.OfType<ToolStrip>().SelectMany(bar => bar.Items.Cast<ToolStripItem>()).First(b => b.Text == caption).PerformClick();
                Application.Idle -= user;
                AppDomain.CurrentDomain.SetData("result", main.Enabled.ToString());
            }
        }
    }
}
