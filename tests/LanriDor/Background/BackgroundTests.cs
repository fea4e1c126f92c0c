/*
 * Drives the plan background features of the main program from start to finish: the load
 * background dialog, the wizard's import step, the scale tool, DXF and PDF plans, and the import
 * command with save and reload. Each check runs in a fresh AppDomain whose base folder is the test
 * assembly's folder. Inside it, the check stores what it saw as one space-joined string under
 * "seen", and Run reads that back before unloading the domain. Private members of the forms are
 * reached by reflection. An Application.Idle handler plays the user and answers modal windows.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Classes.structs;
using LanriDor.Commands;
using LanriDor.Design;
using LanriDor.Forms;
using LanriDor.Persistence;
using LanriDor.Wizard.Steps;
using Vrf.Presentation.ViewModels.Mounting;
using Xunit;

namespace Tests.LanriDor.Background
{
    public class BackgroundTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Runs the check where the program runs (it reads its pictures beside itself) and gives back what it saw.</summary>
        private static string Run(CrossAppDomainDelegate check)
        {
            // Without this ApplicationBase the new domain would look for the program's files in
            // the test runner's folder.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(BackgroundTests).Assembly.Location) };
            AppDomain domain = AppDomain.CreateDomain("background", null, setup);
            try
            {
                domain.DoCallBack(check);
                // Domain data comes back as an object, so it is cast to the string that Seen
                // stored.
                return (string)domain.GetData("seen");
            }
            finally
            {
                // Unloading in finally drops every static the program set inside the domain, so
                // the next check starts clean even after a failure.
                AppDomain.Unload(domain);
            }
        }

        private static void Seen(params object[] values)
        {
            // string.Join over the object values calls ToString on each, so a bool shows as True
            // and numbers use their default format unless pre-formatted.
            AppDomain.CurrentDomain.SetData("seen", string.Join(" ", values));
        }

        private static TfrmMain OpenMainWindow()
        {
            // The company constants are installed before the main window is built, so everything
            // created after it in this domain runs with them in place.
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            var main = new TfrmMain(new string[0]);
            // NewProject is private, so it is invoked by reflection with the name Office to give
            // the window a current project.
            typeof(TfrmMain).GetMethod("NewProject", Private).Invoke(main, new object[] { "Office" });
            return main;
        }

        /// <summary>A 400 by 300 plan image.</summary>
        private static string WritePlanImage()
        {
            // The file has a fixed name in the temp folder, so each run overwrites the same file.
            string path = Path.Combine(Path.GetTempPath(), "lanridor-plan.png");
            using (var image = new Bitmap(400, 300))
                image.Save(path, ImageFormat.Png);
            return path;
        }

        /// <summary>The load background dialog as the wizard page opens it, with the file the user picked loaded.</summary>
        private static LoadBackgroundForm Load(string method, string path)
        {
            // The dialog is built around the first part of a new system, with the remaining
            // constructor arguments left null.
            var form = new LoadBackgroundForm(new BackgroundInfo(new SystemViewModel(true).SystemParts[0], null), null, null, null, null);
            // Passing the parameter types picks the private overload that takes a single string
            // path.
            typeof(LoadBackgroundForm).GetMethod(method, Private, null, new[] { typeof(string) }, null).Invoke(form, new object[] { path });
            return form;
        }

        [Fact]
        public void TheWizardPutsAPlanImageLoadedInTheDialogUnderTheNewSystemScaledToItsShorterSide()
        {
            // 400 and 300 are the written image's size. 0.3333 is the scale the new system's part
            // ends up with.
            Assert.Equal("True 400 300 0.3333", Run(WizardImage));
        }

        private static void WizardImage()
        {
            using (OpenMainWindow())
            using (var form = Load("LoadBackground", WritePlanImage()))
            {
                // This is recorded before OK, so it shows that the dialog displayed the picture as
                // soon as the file was loaded.
                bool shown = form.BackgroundPanel.Drawing.BackgroundImage != null;
                // OnOkClick is an event handler, so it is invoked with a null sender and empty
                // arguments, as a button click would call it.
                typeof(LoadBackgroundForm).GetMethod("OnOkClick", Private).Invoke(form, new object[] { null, EventArgs.Empty });

                // The wizard step is handed the dialog's result and the path of the real file
                // behind its background reference.
                var step = new ImportBuildingPlanStep(null) { BackgroundInfo = form.BackgroundInfo, Path = form.BackgroundInfo.BackgroundRef.PathToRealFile };
                // UpdateSystem applies the plan to a brand-new system, and the result is cast back
                // to the mounting system view model.
                var system = (SystemViewModel)step.UpdateSystem(new SystemViewModel(true));
                // A drawing built afresh on the updated part shows whether the image and the scale
                // travelled with the part itself.
                var drawing = new MountingDrawing(system.SystemParts[0]);
                Seen(shown, drawing.BackgroundImage.Bounds.Width, drawing.BackgroundImage.Bounds.Height, drawing.SystemPart.Scale.ToString("0.0000"));
            }
        }

        [Fact]
        public void ALineDrawnWithTheScaleToolGivesThePlanTheScaleOfTheLengthEntered()
        {
            Assert.Equal("0.2", Run(ScaleLine));
        }

        private static void ScaleLine()
        {
            using (OpenMainWindow())
            using (var form = Load("LoadBackground", WritePlanImage()))
            {
                var panel = form.BackgroundPanel;
                typeof(LoadBackgroundForm).GetMethod("ActivateScaleTool", Private).Invoke(form, null);
                var tool = (global::LanriDor.Design.Tools.Mounting.ScaleTool)panel.Drawing.Tool;
                // Two left clicks mark the line's ends; the tool is driven directly, not through
                // mouse events on the panel.
                tool.MouseClick(new Vrf.Actions.Input.MouseInputData(MouseButtons.Left, new Vrf.Point2D(10, 10), 1), panel);
                tool.MouseClick(new Vrf.Actions.Input.MouseInputData(MouseButtons.Left, new Vrf.Point2D(40, 50), 1), panel);
                // The user types the line's real length, 10, in the box the panel shows, and presses OK.
                var box = panel.Controls.OfType<global::LanriDor.Components.ScaleCtrl>().Single();
                // txtEnteredLength is a private field of the box, so reflection fetches the
                // control.
                var length = (NumericUpDown)typeof(global::LanriDor.Components.ScaleCtrl).GetField("txtEnteredLength", Private).GetValue(box);
                length.Value = 10;
                // Both Value and Text are set, so the length is present whichever of the two
                // EnterData reads.
                length.Text = 10.ToString();
                typeof(global::LanriDor.Components.ScaleCtrl).GetMethod("EnterData", Private).Invoke(box, null);
                Seen(panel.Drawing.SystemPart.Scale.ToString("0.####"));
            }
        }

        [Fact]
        public void TheDialogShowsADxfPlanScaledToItsShorterSide()
        {
            // True means a DXF document was loaded into the drawing's DXF layer. 0.1 is the scale
            // the part received.
            Assert.Equal("True 0.1", Run(DxfPlan));
        }

        private static void DxfPlan()
        {
            string path = Path.Combine(Path.GetTempPath(), "lanridor-plan.dxf");
            File.WriteAllText(path, "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1018\n0\nENDSEC\n0\nSECTION\n2\nENTITIES\n" +
                "0\nLINE\n5\n2A\n330\n1F\n100\nAcDbEntity\n8\n0\n100\nAcDbLine\n10\n0\n20\n0\n30\n0\n11\n2000\n21\n1000\n31\n0\n0\nENDSEC\n0\nEOF\n");
            using (OpenMainWindow())
            using (var form = Load("LoadBackground", path))
            {
                Seen(form.BackgroundPanel.Drawing.DxfLayer.DxfDocument != null, form.BackgroundPanel.Drawing.SystemPart.Scale);
            }
        }

        [Fact]
        public void TheDialogShowsTheFirstPageOfAPdfPlanAsAnImage()
        {
            // The written page's media box is 595 wide, and the rendered image must have that
            // width. The part's background reference must name the png the page was turned into.
            Assert.Equal("True 595 lanridor-plan.png", Run(PdfPlan));
        }

        private static void PdfPlan()
        {
            string path = Path.Combine(Path.GetTempPath(), "lanridor-plan.pdf");
            File.WriteAllText(path, "%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 >> endobj\n" +
                "3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n");
            using (OpenMainWindow())
            using (var form = Load("LoadPdf", path))
            {
                Seen(form.IsPdfLoaded, form.BackgroundPanel.Drawing.BackgroundImage.Bounds.Width, form.BackgroundPanel.Drawing.SystemPart.BackgroundRef.FileName);
            }
        }

        [Fact]
        public void TheDialogAsksForThePasswordOfAProtectedPdfPlan()
        {
            Assert.Equal("InputPasswordForm", Run(ProtectedPdfPlan));
        }

        private static void ProtectedPdfPlan()
        {
            string path = Path.Combine(Path.GetTempPath(), "lanridor-protected-plan.pdf");
            // This file repeats the plain PDF but adds an Encrypt entry to the trailer, which is
            // what marks it as protected.
            File.WriteAllText(path, "%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 >> endobj\n" +
                "3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >> endobj\n4 0 obj << /Filter /Standard /V 1 /R 2 >> endobj\n" +
                "trailer << /Root 1 0 R /Encrypt 4 0 R >>\n%%EOF\n");
            // The user closes each window that comes up.
            var shown = new System.Collections.Generic.List<string>();
            // Idle fires while a modal window waits in its message loop. On each pass, every
            // visible modal form is noted by type name and closed with Cancel.
            EventHandler user = (s, e) =>
            {
                // ToList copies the matches first, because setting DialogResult closes forms and
                // changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    shown.Add(form.GetType().Name);
                    form.DialogResult = DialogResult.Cancel;
                }
            };
            Application.Idle += user;
            try
            {
                using (OpenMainWindow())
                using (Load("LoadPdf", path))
                {
                }
            }
            finally
            {
                Application.Idle -= user;
            }
            // Distinct is needed because Idle can fire again before a cancelled form has closed,
            // noting the same form twice.
            Seen(string.Join(" ", shown.Distinct()));
        }

        [Fact]
        public void TheLoadBackgroundCommandPutsThePlanUnderThePartAndASavedProjectOpensWithIt()
        {
            Assert.Equal("400 300", Run(CommandAndSave));
        }

        private static void CommandAndSave()
        {
            using (TfrmMain main = OpenMainWindow())
            {
                // The mounting system is created in the main window's current project, so the save
                // below writes it out.
                var system = (SystemViewModel)main.CurrentProject.CreateSystem(Vrf.Core.SystemType.Mounting, null);
                string plan = WritePlanImage();
                // The user picks no file in the open dialog, then opens the plan with the dialog's open button and presses OK.
                bool picked = false;
                // The first time the load dialog is seen, it loads the plan; every later time, OK
                // is pressed. Any other modal form is cancelled, which is the user picking no
                // file.
                EventHandler user = (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        var dialog = form as LoadBackgroundForm;
                        if (dialog == null)
                            form.DialogResult = DialogResult.Cancel;
                        else if (!picked && (picked = true))
                            typeof(LoadBackgroundForm).GetMethod("LoadBackground", Private, null, new[] { typeof(string) }, null).Invoke(dialog, new object[] { plan });
                        else
                            typeof(LoadBackgroundForm).GetMethod("OnOkClick", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }
                };
                Application.Idle += user;
                try
                {
                    FileDialogs.InAFolderWithoutPictures(() => DrawingPanelCommand.ImportBackground.Execute(system.SystemParts[0]));
                }
                finally
                {
                    Application.Idle -= user;
                }
                // The width is read from the live part before saving, so it reflects what the
                // command itself set.
                int width = system.SystemParts[0].BackgroundImage.Width;

                string file = Path.Combine(Path.GetTempPath(), "lanridor-background-test.vrf");
                SaveLoadHelper.SaveProjectToFile(file, main.CurrentProject);
                // The project is loaded back from the saved file, and the reloaded part's image
                // height shows the background survived the round trip.
                var loaded = SaveLoadHelper.LoadProjectFromFile(file);
                var part = loaded.Systems.OfType<SystemViewModel>().Single().SystemParts[0];
                Seen(width, part.BackgroundImage?.Height);
            }
        }
    }
}
