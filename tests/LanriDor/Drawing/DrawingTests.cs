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
using Vrf.Core;
using Xunit;

namespace Tests.LanriDor.Drawing
{
    /// <summary>Editing a system on its drawing panel in the running main window.</summary>
    public class DrawingTests
    {
        /// <summary>Runs a job in the main window where the program runs, beside its catalogue and pictures.</summary>
        private static string InMainWindow(SystemType type, Func<TfrmMain, DrawingPanel, string> job)
        {
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(DrawingTests).Assembly.Location) };
            AppDomain domain = AppDomain.CreateDomain("drawing", null, setup);
            try
            {
                domain.SetData("type", type);
                domain.SetData("job", job);
                domain.DoCallBack(RunJob);
                return (string)domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void RunJob()
        {
            var job = (Func<TfrmMain, DrawingPanel, string>)AppDomain.CurrentDomain.GetData("job");
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            // The user answers each dialog: OK in a unit's details, any other (the start dialog) closed.
            Application.Idle += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    if (form is TfrmIndoorDetails)
                        ((Button)form.AcceptButton).PerformClick();
                    else
                        form.Close();
                }
            };
            using (var main = new TfrmMain(new string[0]))
            {
                main.Show();
                main.CreateNewProject();
                // The new-system wizard with its default choices but the drawing type.
                var wizard = new CreateSystemWizard();
                wizard.InitializeWizardTree();
                ((ConfigureSystemStep)wizard.CurrentStep).SystemType = (SystemType)AppDomain.CurrentDomain.GetData("type");
                wizard.BuildSystem();
                Application.DoEvents();
                AppDomain.CurrentDomain.SetData("result", job(main, TfrmMain.ActiveSystemTab.ActiveDrawingPanel));
            }
        }

        /// <summary>Drops the toolbox's first indoor item on the middle of the panel and presses OK in the unit's dialog.</summary>
        private static void DropIndoor(TfrmMain main, DrawingPanel panel)
        {
            var item = main.Controls.Find("gcIndoorUnits", true).Single().Controls.OfType<TListItem>().First(i => i.Visible);
            Point screen = panel.PointToScreen(new Point(panel.Width / 2, panel.Height / 2));
            var drop = new DragEventArgs(new DataObject(item), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { drop });
        }

        private static void ClickToolbar(TfrmMain main, int captionId)
        {
            string caption = main.TALVATOApplication.translateString(captionId);
            main.Controls.OfType<ToolStrip>().SelectMany(bar => bar.Items.Cast<ToolStripItem>()).First(b => b.Text == caption).PerformClick();
        }

        [Fact]
        public void AnIndoorDroppedOnThePrincipleDiagramIsAddedAndTheToolbarUndoesAndRedoesIt()
        {
            Assert.Equal("1 0 1", InMainWindow(SystemType.Principle, (main, panel) =>
            {
                DropIndoor(main, panel);
                int added = panel.SystemViewModel.IndoorViewModels.Count();
                ClickToolbar(main, 757);
                int undone = panel.SystemViewModel.IndoorViewModels.Count();
                ClickToolbar(main, 758);
                return added + " " + undone + " " + panel.SystemViewModel.IndoorViewModels.Count();
            }));
        }
    }
}
