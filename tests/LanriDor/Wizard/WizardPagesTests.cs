/*
 * Drives the steps of the create-system wizard and the pages that show them, reading the catalogue
 * from the source tree's XML folder. Each test moves the wizard forward with GoNext to one step
 * and sets earlier choices on the step objects. It then shows that step's page in a plain form so
 * the page loads, works the page's controls and checks what the page handed back to the step or to
 * the wizard's tables. Controls are mostly found as the first of their type inside the page.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Forms.WizardSteps;
using LanriDor.Wizard;
using LanriDor.Wizard.Steps;
using Vrf.Core;
using Xunit;

namespace Tests.LanriDor.Wizard
{
    public class WizardPagesTests
    {
        /// <summary>
        /// CallerFilePath makes the compiler pass this source file's path. Going up three folders
        /// from tests/LanriDor/Wizard reaches the root, and LanriDor/XML is then found from there,
        /// not from where the tests run.
        /// </summary>
        private static string XmlFolder([CallerFilePath] string path = "")
        {
            return Path.Combine(Path.GetDirectoryName(path), "..", "..", "..", "LanriDor", "XML");
        }

        private static CreateSystemWizard OpenWizard()
        {
            // Both streams are disposed as soon as the constructor returns, so the catalogue is
            // read while it runs.
            using (var data = File.OpenRead(Path.Combine(XmlFolder(), "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine(XmlFolder(), "DATASchema.XML")))
                TSApplication.Instance = new TSApplication("English", null, data, schema);
            // The shared TSApplication.Instance is replaced before each new wizard, so no test
            // sees the catalogue state another test left behind.
            var wizard = new CreateSystemWizard();
            wizard.InitializeWizardTree();
            return wizard;
        }

        /// <summary>Shows the page in a form, as the wizard window does, so that it loads.</summary>
        private static T Show<T>(Form form, T page) where T : Control
        {
            // The page is added before Show, so its load runs when the form first appears.
            // DoEvents then handles the messages that showing the form queued.
            form.Controls.Add(page);
            form.Show();
            Application.DoEvents();
            return page;
        }

        private static T Find<T>(Control parent) where T : Control
        {
            // Searches depth first: for each child in order, it returns the child if it is a T,
            // otherwise the first T inside it. The result is the first match in control order, or
            // null.
            return parent.Controls.Cast<Control>().Select(c => c as T ?? Find<T>(c)).FirstOrDefault(c => c != null);
        }

        [Fact]
        public void TheOutdoorPageGivesTheStepTheModelsOfEachChosenUnitAndCombination()
        {
            CreateSystemWizard wizard = OpenWizard();
            wizard.GoNext(); // building layout, one floor
            wizard.GoNext(); // indoor units
            wizard.GoNext(); // product range
            // Takes the first range that has combinations; the combination used below comes from
            // this range.
            var division = TSApplication.Instance.TALVATOData.outdoorDivisions.Cast<TSOutdoorDivision>().First(d => d.HasCombinations);
            ((SpecifyProductRangeStep)wizard.CurrentStep).Division = division;
            wizard.GoNext();
            var step = Assert.IsType<SelectOutdoorStep>(wizard.CurrentStep);
            // A combination of more than one outdoor unit and the range's first single unit give
            // the two rows to choose.
            TSOUCombination combination = division.OutdoorCombinations.First(c => c.NumberOfOutdoors > 1);
            string single = division.EnumerateOutdoorUnits().First().model;

            using (var form = new Form())
            {
                var list = Find<ListView>(Show(form, new SelectOutdoorStepControl(step)));
                // Each row's Tag is the model array it represents, and a row is chosen if that
                // array matches either choice. The list sits two levels below the page, so
                // Parent.Parent gets the page back to accept the choice.
                foreach (ListViewItem item in list.Items)
                    item.Selected = ((string[])item.Tag).SequenceEqual(combination.OutdoorModels) || ((string[])item.Tag).SequenceEqual(new[] { single });
                ((SelectOutdoorStepControl)list.Parent.Parent).AcceptChanges();
            }

            // The step holds the models flat and in order: the single unit's one model, then each
            // model of the combination.
            Assert.Equal(new[] { single }.Concat(combination.OutdoorModels), step.OutdoorModels);
            // Coming back to the page shows the same rows chosen.
            using (var form = new Form())
            {
                var list = Find<ListView>(Show(form, new SelectOutdoorStepControl(step)));
                // A new page on the same step shows two rows selected, so the choice was read back
                // from the step.
                Assert.Equal(2, list.SelectedItems.Count);
            }
        }

        [Fact]
        public void TheProductRangePageHoldsTheWizardBackWhenNoRangeFitsTheSeriesAndPipeType()
        {
            CreateSystemWizard wizard = OpenWizard();
            // A gas-driven three-pipe system: no range of the catalogue is both.
            ((ConfigureSystemStep)wizard.CurrentStep).SystemSeries = SystemSeries.GasDriven;
            ((ConfigureSystemStep)wizard.CurrentStep).SystemWayType = SystemWayType.ThreeWay;
            wizard.GoNext(); // building layout, one floor
            wizard.GoNext(); // indoor units
            wizard.GoNext(); // product range
            var step = Assert.IsType<SpecifyProductRangeStep>(wizard.CurrentStep);

            // The page is judged only after it has loaded in a form; false means it holds the
            // wizard back from going forward.
            using (var form = new Form())
                Assert.False(Show(form, new SpecifyProductRangeStepControl(step)).IsPageValidForward());
        }

        [Fact]
        public void TheIndoorPageMarksAnEmptySensibleCapacityOfARowGivenByItsRequirements()
        {
            CreateSystemWizard wizard = OpenWizard();
            // The range names come from the program's texts, which the page matches the rows' types against.
            var texts = new MemoryStream();
            // The resx entries are copied into a binary resources stream, because TSApplication
            // takes its texts as a stream. The cast assumes every value is a string.
            var writer = new System.Resources.ResourceWriter(texts);
            using (var program = new System.Resources.ResXResourceReader(Path.Combine(Path.GetDirectoryName(typeof(WizardPagesTests).Assembly.Location), "Resources", "Translations", "UI", "English.resx")))
                foreach (System.Collections.DictionaryEntry text in program)
                    writer.AddResource((string)text.Key, (string)text.Value);
            writer.Generate();
            // The stream is rewound so that reading starts at the beginning of what Generate
            // wrote.
            texts.Position = 0;
            using (var data = File.OpenRead(Path.Combine(XmlFolder(), "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine(XmlFolder(), "DATASchema.XML")))
                TSApplication.Instance = new TSApplication("English", texts, data, schema);
            wizard.GoNext(); // building layout, one floor
            wizard.GoNext(); // indoor units
            var step = Assert.IsType<SelectIndoorsStep>(wizard.CurrentStep);
            // A row of the first indoor range with its total and heating needs, the sensible need left empty.
            TSIndoorDivision division = wizard.GetAllowedIndoorDivisions().First();
            float minTotal, maxTotal, minHeating, maxHeating;
            division.GetMinMaxNominals(out minTotal, out maxTotal, out minHeating, out maxHeating);
            // RequiredSensibleCapacity is never set on this row; that gap is what the page should
            // flag.
            DataRow row = wizard.IndoorsTable.NewRow();
            row["UnitName"] = "IU1";
            row["IndoorType"] = division.divisionName;
            row["RequiredTotalCapacity"] = minTotal;
            row["RequiredHeatingCapasity"] = minHeating;
            row["CoolingDBT"] = 27;
            row["CoolingRH"] = 50;
            row["HeatingDBT"] = 20;
            wizard.IndoorsTable.Rows.Add(row);
            // AcceptChanges marks the row unchanged, as if it had been in the table when the page
            // loaded.
            wizard.IndoorsTable.AcceptChanges();

            using (var form = new Form())
                Assert.False(Show(form, new SelectIndoorsStepControl(step)).IsPageValidForward());
            // GetColumnError returns an empty string when a column has no error, so a non-empty
            // text means the page marked the cell.
            Assert.NotEqual(string.Empty, row.GetColumnError("RequiredSensibleCapacity"));
        }

        [Fact]
        public void TheFloorsPageKeepsEachFloorItsOwnObjectAcrossVisitsAndSetsTheDrawingType()
        {
            CreateSystemWizard wizard = OpenWizard();
            ((ConfigureSystemStep)wizard.CurrentStep).SystemType = SystemType.Mounting;
            wizard.GoNext();
            ((BuildingLayoutStep)wizard.CurrentStep).IsMultipleFloors = true;
            wizard.GoNext();
            var step = Assert.IsType<FloorsStep>(wizard.CurrentStep);

            using (var form = new Form())
            {
                var page = Show(form, new FloorsStepControl(step));
                // The add button is looked for by name one level inside the page's children.
                Button add = page.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).First(b => b.Name == "addFloorButton");
                // Two clicks make two floor rows. The second row's elevation is then set to 3.5
                // and the first keeps 0, as the check after the form expects.
                add.PerformClick();
                add.PerformClick();
                wizard.FloorsTable.Rows[1]["Elevation"] = 3.5f;
                Find<ComboBox>(page).SelectedItem = DrawingType.MultipleDrawings;
                // Accepting the page writes the rows into step.Floors and the chosen drawing type
                // into the wizard; both are checked below.
                page.AcceptChanges();
            }
            // The floor references are copied now so they can be compared with those after the
            // second visit.
            var first = step.Floors.ToList();
            Assert.Equal(new[] { 0d, 3.5d }, first.Select(f => f.Elevation));
            Assert.Equal(wizard.FloorsTable.Rows.Cast<DataRow>().Select(r => (string)r["FloorName"]), first.Select(f => f.Name));
            Assert.Equal(DrawingType.MultipleDrawings, wizard.DrawingType);
            // No backgrounds were given on the page, so the list stays empty.
            Assert.Empty(step.Backgrounds);

            // The rename goes straight into the table before the page is shown again, as if typed
            // into the grid.
            wizard.FloorsTable.Rows[0]["FloorName"] = "Ground";
            using (var form = new Form())
                Show(form, new FloorsStepControl(step)).AcceptChanges();

            // The indoor pages hold these floor objects, so a renamed floor stays the same object.
            Assert.Same(first[0], step.Floors[0]);
            // Identity, not just equal values: the same object must come back even though the
            // first floor's name changed.
            Assert.Same(first[1], step.Floors[1]);
            Assert.Equal("Ground", step.Floors[0].Name);
        }
    }
}
