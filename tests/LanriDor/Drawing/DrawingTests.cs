using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Components;
using LanriDor.Wizard;
using LanriDor.Wizard.Steps;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Presentation.ViewModels;
using Xunit;

namespace Tests.LanriDor.DrawingPanels
{
    /// <summary>A domain based where the program runs, beside its catalogue and pictures, holding the program's one main window.</summary>
    public sealed class MainWindowDomain : IDisposable
    {
        public readonly AppDomain Domain = AppDomain.CreateDomain("drawing", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(MainWindowDomain).Assembly.Location) });

        public void Dispose()
        {
            Domain.DoCallBack(DrawingTests.CloseMainWindow);
            AppDomain.Unload(Domain);
        }
    }

    /// <summary>Editing a system on its drawing panel in the running main window.</summary>
    public class DrawingTests : IClassFixture<MainWindowDomain>
    {
        private readonly AppDomain domain;

        public DrawingTests(MainWindowDomain fixture)
        {
            domain = fixture.Domain;
        }

        /// <summary>Runs a job in the main window on a new system the wizard made, with the given indoor models when it has an outdoor.</summary>
        private string InMainWindow(SystemType type, Func<TfrmMain, DrawingPanel, string> job, bool withOutdoor = false, params string[] indoors)
        {
            domain.SetData("type", type);
            domain.SetData("outdoor", withOutdoor);
            domain.SetData("indoors", indoors);
            domain.SetData("job", job);
            domain.DoCallBack(RunJob);
            return (string)domain.GetData("result");
        }

        /// <summary>The program's one main window, in the domain.</summary>
        private static TfrmMain main;

        internal static void CloseMainWindow()
        {
            main?.Dispose();
        }

        private static void RunJob()
        {
            var job = (Func<TfrmMain, DrawingPanel, string>)AppDomain.CurrentDomain.GetData("job");
            Application.Idle += AnswerDialogs;
            if (main == null)
            {
                CompanyRelatedConstants.Constants = new CompanySpecificValues();
                main = new TfrmMain(new string[0]);
                main.Show();
                main.CreateNewProject();
            }
            // The new-system wizard with its default choices but the drawing type.
            var wizard = new CreateSystemWizard();
            wizard.InitializeWizardTree();
            ((ConfigureSystemStep)wizard.CurrentStep).SystemType = (SystemType)AppDomain.CurrentDomain.GetData("type");
            var series = (SystemSeries?)AppDomain.CurrentDomain.GetData("series") ?? SystemSeries.Electric;
            ((ConfigureSystemStep)wizard.CurrentStep).SystemSeries = series;
            if ((bool?)AppDomain.CurrentDomain.GetData("split") == true)
                ThroughTheSplitPage(wizard);
            if ((bool)AppDomain.CurrentDomain.GetData("outdoor"))
            {
                // Through the building layout (and plan) and indoor pages to the range the range page offers first (a two-pipe electric one, or for gas a gas one and for FS Multi an FS Multi one), then the outdoor page, where the range's first unit is chosen.
                while (!(wizard.CurrentStep is SpecifyProductRangeStep))
                {
                    if (wizard.CurrentStep is SelectIndoorsStep)
                        foreach (string model in (string[])AppDomain.CurrentDomain.GetData("indoors"))
                            wizard.IndoorsData.Add(new SelectIndoorsStep.IndoorData { IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(model), UnitName = "IU" + wizard.IndoorsData.Count });
                    wizard.GoNext();
                }
                var division = TSApplication.Instance.TALVATOData.outdoorDivisions.Cast<TSOutdoorDivision>().First(d => series == SystemSeries.GasDriven
                    ? TSupportedDivisions.isGasVRF(d) : !d._3way && TSupportedDivisions.isElectricVRF(d) && d.IsFSMulti == (series == SystemSeries.FsMulti));
                ((SpecifyProductRangeStep)wizard.CurrentStep).Division = division;
                wizard.GoNext();
                ((SelectOutdoorStep)wizard.CurrentStep).OutdoorModels.Add(division.EnumerateOutdoorUnits().First().model);
            }
            wizard.BuildSystem();
            Application.DoEvents();
            firstDialog = null;
            AppDomain.CurrentDomain.SetData("result", job(main, TfrmMain.ActiveSystemTab.ActiveDrawingPanel));
            Application.Idle -= AnswerDialogs;
        }

        /// <summary>The first dialog the user answered in the job (an outdoor's details, before the selection they open).</summary>
        private static string firstDialog;

        /// <summary>A model the user picks in a unit's details before OK, when set.</summary>
        private static string pickModel;

        /// <summary>The user answers each dialog: OK in a unit's details, any other (the start dialog, an outdoor's details and the selection they open) closed.</summary>
        private static void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                firstDialog = firstDialog ?? form.GetType().Name;
                if (form is TfrmIndoorDetails)
                {
                    if (pickModel != null)
                    {
                        var models = (DevExpress.XtraEditors.ComboBoxEdit)form.Controls.Find("cboModels", true).Single();
                        models.SelectedItem = models.Properties.Items.Cast<object>().OfType<TSOIndoor>().Single(m => m.model == pickModel);
                    }
                    ((Button)form.AcceptButton).PerformClick();
                }
                else
                    form.Close();
            }
        }

        /// <summary>Drops a toolbox item of the group at a share of the panel's width, at mid height.</summary>
        private static ItemViewModelBase Drop(TfrmMain main, DrawingPanel panel, string group, double across)
        {
            var item = main.Controls.Find(group, true).Single().Controls.OfType<TListItem>().First(i => i.Visible);
            Point screen = panel.PointToScreen(new Point((int)(panel.Width * across), panel.Height / 2));
            var before = panel.SystemViewModel.ViewModels.ToList();
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { new DragEventArgs(new DataObject(item), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
            Wait();
            return panel.SystemViewModel.ViewModels.Except(before).OfType<ItemViewModelBase>().SingleOrDefault(vm => vm is IIndoorViewModel || vm is IOutdoorViewModel);
        }

        /// <summary>Lets the window paint and finish its animations, as time passing does for the user.</summary>
        private static void Wait()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(25);
            }
        }

        /// <summary>The middle of a unit as drawn on the panel.</summary>
        private static Point2D On(DrawingPanel panel, ItemViewModelBase unit)
        {
            var box = panel.Drawing.GetViewFromViewModel(unit).BoundingBox;
            return panel.ToScreen(new Point2D(box.X + box.Width / 2, box.Y + box.Height / 2));
        }

        private static void Mouse(DrawingPanel panel, string what, Point2D at, MouseButtons buttons = MouseButtons.Left)
        {
            // The panel reads the pointer itself too (a press on a warning icon opens its menu).
            Cursor.Position = panel.PointToScreen(new Point((int)at.X, (int)at.Y));
            var args = new MouseEventArgs(buttons, 1, (int)at.X, (int)at.Y, 0);
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { args });
        }

        private static void Click(DrawingPanel panel, Point2D at)
        {
            Mouse(panel, "Move", at, MouseButtons.None);
            Mouse(panel, "Down", at);
            Mouse(panel, "Up", at);
        }

        private static void Escape(DrawingPanel panel)
        {
            var escape = Message.Create(panel.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { escape, Keys.Escape });
        }

        /// <summary>A principle system with the wizard's outdoor and an indoor dropped beside it, the view zoomed out to show both.</summary>
        private static ItemViewModelBase IndoorBesideOutdoor(TfrmMain main, DrawingPanel panel)
        {
            // The diagram opens fitted to its one unit: the user zooms out to make room beside it.
            for (int i = 0; i < 5; i++)
                ClickToolbar(main, 13);
            Wait();
            return Drop(main, panel, "gcIndoorUnits", 0.8);
        }

        /// <summary>Clicks a toolbar button as the mouse does: a disabled one does nothing (Mono's PerformClick would run it).</summary>
        private static void ClickToolbar(TfrmMain main, int captionId)
        {
            string caption = main.TALVATOApplication.translateString(captionId);
            var button = main.Controls.OfType<ToolStrip>().SelectMany(bar => bar.Items.Cast<ToolStripItem>()).First(b => b.Text == caption);
            if (button.Enabled)
                button.PerformClick();
        }

        [Fact]
        public void AnIndoorDroppedOnThePrincipleDiagramIsAddedAndTheToolbarUndoesAndRedoesIt()
        {
            Assert.Equal("1 0 1", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                Drop(main, panel, "gcIndoorUnits", 0.5);
                int added = panel.SystemViewModel.IndoorViewModels.Count();
                ClickToolbar(main, 757);
                int undone = panel.SystemViewModel.IndoorViewModels.Count();
                ClickToolbar(main, 758);
                return added + " " + undone + " " + panel.SystemViewModel.IndoorViewModels.Count();
            }));
        }

        [Fact]
        public void AnIndoorDroppedKeepsTheModelChosenInItsDetails()
        {
            Assert.Equal("CS-36A", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                pickModel = "CS-36A";
                var indoor = (IIndoorViewModel)Drop(main, panel, "gcIndoorUnits", 0.5);
                pickModel = null;
                return indoor.Data.model;
            }));
        }

        [Fact]
        public void TheToolbarAndTheMouseWheelZoomIn()
        {
            Assert.Equal("True True", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                double zoom = panel.CoordinateSystem.Zoom;
                ClickToolbar(main, 12);
                double zoomed = panel.CoordinateSystem.Zoom;
                typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.None, 0, panel.Width / 2, panel.Height / 2, 120) });
                return (zoomed > zoom) + " " + (panel.CoordinateSystem.Zoom > zoomed);
            }));
        }

        [Fact]
        public void AfterTheWizardTheDutiesPipeSizesAndBranchesShowTheSystemAsCalculated()
        {
            Assert.Equal("True True True", InMainWindow(SystemType.Mounting, (main, panel) =>
            {
                float distributed = panel.SystemViewModel.Model.LegacyModel.DrawingObjects.OfType<TIndoor>().Sum(indoor => indoor.distributedCooling);
                return (main.lbTotalDistrubutedCooling.Text == distributed.ToString("0.00") + " kW") + " " + (main.lstPipeDiameters.Items.Count > 0) + " " + (main.lstBranches1.Items.Count > 0);
            }, true, "CS-22A", "CS-22A", "CS-22A", "CS-22A"));
        }

        [Fact]
        public void APlainSystemShowsNoneOfTheFSMultiRestrictions()
        {
            Assert.Equal("False False", InMainWindow(SystemType.Principle, (main, panel) =>
                main.Controls.Find("RestrictionsSet3", true).Single().Visible + " " + main.Controls.Find("RestrictionsSet6", true).Single().Visible,
                true, "CS-22A", "CS-22A"));
        }

        [Fact]
        public void AnOutdoorDroppedOnThePrincipleDiagramOpensItsDetailsAndCancelAddsNothing()
        {
            Assert.Equal("TfrmOutdoorDetails 0", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                Drop(main, panel, "gcOutdoor", 0.5);
                return firstDialog + " " + panel.SystemViewModel.OutdoorViewModels.Count();
            }));
        }

        [Fact]
        public void AnIndoorDroppedOnTheMountingPlanIsAddedAndCtrlZTakesItAway()
        {
            Assert.Equal("1 0", InMainWindow(SystemType.Mounting, (main, panel) =>
            {
                Drop(main, panel, "gcIndoorUnits", 0.5);
                int added = panel.SystemViewModel.IndoorViewModels.Count();
                var message = Message.Create(panel.Handle, 0x100, (IntPtr)Keys.Z, IntPtr.Zero);
                typeof(TfrmMain).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { message, Keys.Control | Keys.Z });
                return added + " " + panel.SystemViewModel.IndoorViewModels.Count();
            }));
        }

        [Fact]
        public void ARightDragCanceledAfterTheSelectedUnitsWereDraggedLeavesThemWhereTheyWere()
        {
            Assert.Equal("True True", InMainWindow(SystemType.Mounting, (main, panel) =>
            {
                var units = panel.SystemViewModel.ViewModels.OfType<Vrf.Presentation.ViewModels.Mounting.ItemViewModel>().Where(vm => vm is IIndoorViewModel || vm is IOutdoorViewModel).ToList();
                foreach (var unit in units)
                    panel.ViewModelContainer.SelectedItems.Add(unit);
                var start = units.Select(unit => unit.Location).ToList();
                // The user drags both units aside, then starts a right drag on the plan and cancels it with Escape.
                Point2D from = On(panel, units[0]), to = new Point2D(from.X + 60, from.Y);
                Mouse(panel, "Down", from);
                Mouse(panel, "Move", to);
                Mouse(panel, "Up", to);
                var moved = units.Select(unit => unit.Location).ToList();
                Point2D press = new Point2D(10, 10), drag = new Point2D(70, 40);
                Mouse(panel, "Down", press, MouseButtons.Right);
                Mouse(panel, "Move", drag, MouseButtons.Right);
                Escape(panel);
                Mouse(panel, "Up", drag, MouseButtons.Right);
                return !moved.SequenceEqual(start) + " " + units.Select(unit => unit.Location).SequenceEqual(moved);
            }, true, "CS-22A"));
        }

        [Fact]
        public void ADragOfThePipeOnTheMountingPlanCanceledBeforeItMovesLeavesThePipeWhereItWas()
        {
            Assert.Equal("True True", InMainWindow(SystemType.Mounting, (main, panel) =>
            {
                var pipe = panel.SystemViewModel.ViewModels.OfType<Vrf.Presentation.ViewModels.Mounting.PipeViewModel>().Single();
                Func<string> where = () => string.Join(" ", pipe.Points.Select(point => point.Location));
                // The user drags the pipe along its longest run and drops it, then presses on it again, starts a drag and cancels it with Escape.
                var run = Enumerable.Range(1, pipe.Points.Count - 1).Select(i => new[] { panel.ToScreen(pipe.Points[i - 1].Location), panel.ToScreen(pipe.Points[i].Location) })
                    .OrderByDescending(ends => ends[0].Distance(ends[1])).First();
                double length = run[0].Distance(run[1]);
                Func<double, Point2D> along = offset => new Point2D(run[0].X + (run[1].X - run[0].X) * offset / length, run[0].Y + (run[1].Y - run[0].Y) * offset / length);
                string start = where();
                Click(panel, along(100));
                Mouse(panel, "Down", along(100));
                Mouse(panel, "Move", along(140));
                Mouse(panel, "Move", along(180));
                Mouse(panel, "Up", along(180));
                string moved = where();
                Mouse(panel, "Down", along(170));
                Mouse(panel, "Move", along(230));
                Escape(panel);
                Mouse(panel, "Up", along(230));
                return (moved != start) + " " + (where() == moved);
            }, true, "CS-22A"));
        }

        [Fact]
        public void TheInstallationSpaceIsDrawnAroundEachUnitOfTheMountingPlanWhileItIsOn()
        {
            Assert.Equal("True False", InMainWindow(SystemType.Mounting, (main, panel) =>
            {
                var units = panel.SystemViewModel.ViewModels.OfType<ItemViewModelBase>().Where(vm => vm is IIndoorViewModel || vm is IOutdoorViewModel).ToList();
                // The plan opens fitted to its units: the user zooms out to see round them.
                ClickToolbar(main, 13);
                Wait();
                main.ChangeInstallationState.Execute(panel);
                bool shown = units.All(unit => Surrounded(panel, unit));
                main.ChangeInstallationState.Execute(panel);
                return shown + " " + units.Any(unit => Surrounded(panel, unit));
            }, true, "CS-22A"));
        }

        /// <summary>Whether the panel as painted has the installation space's cyan left of, right of, above and below the unit, within the unit's size of it.</summary>
        private static bool Surrounded(DrawingPanel panel, ItemViewModelBase unit)
        {
            var box = panel.Drawing.GetViewFromViewModel(unit).BoundingBox;
            Point2D a = panel.ToScreen(new Point2D(box.Left, box.Top)), b = panel.ToScreen(new Point2D(box.Right, box.Bottom));
            int left = (int)Math.Min(a.X, b.X), right = (int)Math.Max(a.X, b.X), top = (int)Math.Min(a.Y, b.Y), bottom = (int)Math.Max(a.Y, b.Y), w = right - left, h = bottom - top;
            using (var bitmap = new Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(bitmap, panel.ClientRectangle);
                bool Cyan(int x0, int y0, int x1, int y1)
                {
                    for (int x = Math.Max(x0, 0); x < Math.Min(x1, bitmap.Width); x++)
                        for (int y = Math.Max(y0, 0); y < Math.Min(y1, bitmap.Height); y++)
                        {
                            Color c = bitmap.GetPixel(x, y);
                            if (c.R < 128 && c.G > 200 && c.B > 200)
                                return true;
                        }
                    return false;
                }
                return Cyan(left - w, top, left - 2, bottom) && Cyan(right + 3, top, right + w, bottom) && Cyan(left, top - h, right, top - 2) && Cyan(left, bottom + 3, right, bottom + h);
            }
        }

        [Fact]
        public void APipeDrawnFromTheOutdoorToAnIndoorJoinsThemAndIsSized()
        {
            Assert.Equal("1 True True", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                var outdoor = (ItemViewModelBase)panel.SystemViewModel.OutdoorViewModels.Single();
                var indoor = IndoorBesideOutdoor(main, panel);
                ClickToolbar(main, 904);
                Click(panel, On(panel, outdoor));
                Click(panel, On(panel, indoor));
                var pipes = panel.SystemViewModel.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.PipeViewModel>().ToList();
                var pipe = pipes.Single();
                // Joined at both units and sized by the calculation.
                return pipes.Count + " " + (pipe.EndPoint1.Item == outdoor && pipe.EndPoint2.Item == indoor) + " " + (pipe.Model.PipeSizeId > 0);
            }, withOutdoor: true));
        }
    

        [Fact]
        public void AnIndoorClickedOnThePrincipleDiagramIsDeletedFromTheToolbarAndTheOutdoorStays()
        {
            Assert.Equal("1 0 MU-8A", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                var indoor = IndoorBesideOutdoor(main, panel);
                Click(panel, On(panel, indoor));
                Wait();
                int before = panel.SystemViewModel.IndoorViewModels.Count();
                ClickToolbar(main, 902);
                return before + " " + panel.SystemViewModel.IndoorViewModels.Count() + " " + string.Join(" ", panel.SystemViewModel.OutdoorViewModels.Select(o => o.ModelName));
            }, withOutdoor: true));
        }

        [Fact]
        public void ASystemTheWizardMakesWithinItsOutdoorsCapacityRatioHasItsCopAndEerFromTheTables()
        {
            // CS-71A and CS-56A (12.7 kW) load MU-8A (22.4 kW) to 56.7 %, within the range's limits.
            Assert.Equal("56.7 True True", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                TSystem system = panel.SystemViewModel.Model.LegacyModel;
                return system.capacityRatio.ToString("0.0") + " " + (system.COPValue > 0) + " " + (system.EERValue > 0);
            }, true, "CS-71A", "CS-56A"));
        }

        [Fact]
        public void TheOutdoorSelectionFromTheOutdoorsDetailsListsTheRangesUnits()
        {
            Assert.Equal("MU-8A MU-10A", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                string offered = null;
                bool asked = false;
                // The outdoor's details open the selection for its row as they show (else the user double-clicks the row); the user reads it and closes both.
                EventHandler user = (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (form is TfrmSelectOutdoor)
                    {
                        offered = string.Join(" ", ((TfrmSelectOutdoor)form).dataSet1.Tables["OutdoorUnits"].Rows.Cast<System.Data.DataRow>().Select(r => r["model"]));
                        form.Close();
                    }
                    else if (form is TfrmOutdoorDetails && !asked && (asked = true))
                        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls.Find("gridControl1", true).Single(), new object[] { EventArgs.Empty });
                    else
                        form?.Close();
                };
                Application.Idle -= AnswerDialogs;
                Application.Idle += user;
                panel.ViewModelContainer.SelectedItems.Add((DrawingElementViewModel)panel.SystemViewModel.OutdoorViewModels.Single());
                global::LanriDor.Commands.DrawingPanelCommand.Properties.Execute(panel);
                Application.Idle -= user;
                Application.Idle += AnswerDialogs;
                return offered;
            }, withOutdoor: true));
        }

        [Fact]
        public void AHeaderWhoseCatalogueCodeIsNoNumberIsDrawnWhileBranchModelsAreShown()
        {
            // The wizard's one branch made a header, with the model a project read from file gives it: HD-4, whose code is H4.
            Assert.Equal("H4 True", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                var system = (Vrf.Presentation.ViewModels.Principle.SystemViewModel)panel.SystemViewModel;
                system.ConvertBranchToHeaderCommand.Execute(system.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.PipeBranchViewModel>().Single());
                var header = system.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.HeaderViewModel>().Single();
                header.Model.LegacyModel.headerModel = "HD-4";
                Wait();
                using (var bitmap = new Bitmap(panel.Width, panel.Height))
                    panel.DrawToBitmap(bitmap, panel.ClientRectangle);
                return header.Code + " " + system.ShowBranchModels;
            }, true, "CS-22A", "CS-22A"));
        }

        /// <summary>Runs a job in the main window on a new system of the series the wizard made on the series' first range's first outdoor, with the given indoor models.</summary>
        private string InMainWindow(SystemSeries series, Func<TfrmMain, DrawingPanel, string> job, params string[] indoors)
        {
            domain.SetData("series", series);
            try
            {
                return InMainWindow(SystemType.Principle, job, true, indoors);
            }
            finally
            {
                domain.SetData("series", null);
            }
        }

        /// <summary>Runs a job in the main window on a new split system the wizard made through its split page.</summary>
        private string InMainWindowSplit(Func<TfrmMain, DrawingPanel, string> job)
        {
            domain.SetData("split", true);
            try { return InMainWindow(SystemType.Principle, job); }
            finally { domain.SetData("split", false); }
        }

        /// <summary>The split radio button on the first page, then the pages up to the split page, finished with the outdoor and indoor it offers first.</summary>
        private static void ThroughTheSplitPage(CreateSystemWizard wizard)
        {
            ((ConfigureSystemStep)wizard.CurrentStep).ProductType = ProductType.Split;
            while (!(wizard.CurrentStep is SplitSystemStep))
                wizard.GoNext();
            using (var form = new Form())
            {
                var page = new global::LanriDor.Forms.WizardSteps.SplitSystemStepControl((SplitSystemStep)wizard.CurrentStep);
                form.Controls.Add(page);
                form.Show();
                page.AcceptChanges();
            }
        }

        [Fact]
        public void AGasDrivenSystemTheWizardMakesWithinItsOutdoorsCapacityRatioHasItsCopAndEerFromTheTables()
        {
            // Six CS-71A (42.6 kW) load 25HP (71 kW) to 60 %, within the gas range's limits.
            Assert.Equal("25HP 60.0 True True", InMainWindow(SystemSeries.GasDriven, (main, panel) =>
            {
                TSystem system = panel.SystemViewModel.Model.LegacyModel;
                return ((TOutdoor)system.OutdoorUnits[0]).Model + " " + system.capacityRatio.ToString("0.0") + " " + (system.COPValue > 0) + " " + (system.EERValue > 0);
            }, Enumerable.Repeat("CS-71A", 6).ToArray()));
        }

        [Fact]
        public void ASplitSystemTheWizardMakesWithinItsCapacityRatioHasItsCorrectedCapacities()
        {
            // The split page's first outdoor, U-50PE1E5, with its one S-50PU1E5 (5.0 kW each): 100 %, within a split's 95 to 105 %.
            // Its 5.6 kW of heating is corrected by the split heating formula: 93.5 % at 20 °C indoor and 6 °C outdoor wet bulb.
            Assert.Equal("U-50PE1E5 S-50PU1E5 100.0 5.0 5.2", InMainWindowSplit((main, panel) =>
            {
                TSystem system = panel.SystemViewModel.Model.LegacyModel;
                TOutdoor outdoor = system.OutdoorUnits.Cast<TOutdoor>().Single();
                return outdoor.Model + " " + string.Join(" ", system.DrawingObjects.OfType<TIndoor>().Select(i => i.Model)) + " " + system.capacityRatio.ToString("0.0")
                    + " " + outdoor.CorrectedCooling.ToString("0.0") + " " + outdoor.CorrectedHeating.ToString("0.0");
            }));
        }

        [Fact]
        public void AnFsMultiSystemTheWizardMakesWithinItsOutdoorsCapacityRatioHasItsCopAndEerCalculated()
        {
            // FS-56A and FS-36A (9.2 kW) load U-4LE1E5 (11.2 kW) to 82.1 %, within the FS Multi range's limits.
            // Its corrected capacities stay 0: no heating capacity or cooling length and height table serves a 4 to 6 HP unit.
            Assert.Equal("U-4LE1E5 FSM_4_5_6 82.1 True True", InMainWindow(SystemSeries.FsMulti, (main, panel) =>
            {
                TSystem system = panel.SystemViewModel.Model.LegacyModel;
                return string.Join(" ", panel.SystemViewModel.OutdoorViewModels.Select(o => o.ModelName)) + " " + panel.SystemViewModel.Model.GetSystemType() + " "
                    + system.capacityRatio.ToString("0.0") + " " + system.COPValue.HasValue + " " + system.EERValue.HasValue;
            }, "FS-56A", "FS-36A"));
        }
    }
}
