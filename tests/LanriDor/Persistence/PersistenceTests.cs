/*
 * Tests for saving, loading, backing up and exporting projects, and for the project tree built
 * over them. Most tests start from CreateProject, which opens the test catalogue and converts a
 * legacy project with one system into a ProjectViewModel. Jobs that need the program's own folder
 * run through InProgramFolder in a separate AppDomain and hand back a string array under the
 * "result" key. DXF output is split into trimmed lines, which are read as pairs of group code and
 * value; InsertedBlocks walks those pairs. The save-as and close jobs drive a real main window,
 * answering its modal forms from an Application.Idle handler.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Persistence;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Presentation.ViewModels;
using Xunit;
using MountingSystem = Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
using MountingBranch = Vrf.Presentation.ViewModels.Mounting.PipeBranchViewModel;

namespace Tests.LanriDor.Persistence
{
    public class PersistenceTests
    {
        /// <summary>
        /// Opens the catalogue before the indoor is built, because getIndoorDataObjectByModel reads
        /// it through TSApplication.Instance; ToAdvanced then turns the legacy project into the
        /// view models the tests use.
        /// </summary>
        private static ProjectViewModel CreateProject()
        {
            TestCatalogue.Open();
            ExtraData.Initialize();
            var legacy = new TProject { ProjectName = "Office" };
            var system = new TSystem();
            system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
            // XPos 3 and YPos 2 give the indoor a position on the drawing.
            system.DrawingObjects.Add(new TIndoor { IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel("CS-71A"), XPos = 3, YPos = 2 });
            legacy.AddSystem(system);
            return legacy.ToAdvanced();
        }

        [Fact]
        public void ASavedProjectOpensWithItsSystemAndIndoor()
        {
            var project = CreateProject();
            // A fixed name in the temp folder, so each run overwrites the file from the previous
            // run.
            var file = Path.Combine(Path.GetTempPath(), "lanridor-persistence-test.vrf");

            SaveLoadHelper.SaveProjectToFile(file, project);
            var loaded = SaveLoadHelper.LoadProjectFromFile(file);

            var system = Assert.Single(loaded.Systems);
            // The model is reached through the view model's legacy IndoorDataObject, so the check
            // shows the loaded unit is bound to catalogue data and not only to a name.
            Assert.Equal("CS-71A", Assert.Single(system.IndoorViewModels).Model.LegacyModel.IndoorDataObject.model);
        }

        [Fact]
        public void TheProjectTreeShowsEachSystemBesideTheProjectAndTheOverviewUnderItWhileThereAreSystems()
        {
            var project = CreateProject();
            using (var tree = new System.Windows.Forms.TreeView())
            {
                var projectNode = new System.Windows.Forms.TreeNode();
                tree.Nodes.Add(projectNode);
                // Constructing the presenter fills the tree: a second top-level node for the
                // system, and one child, the overview, under the project node.
                projectNode.Tag = new global::LanriDor.Presenters.ProjectNodePresenter(new Vrf.Presentation.Presenters.TreeViewPresenter(tree), projectNode, project);

                Assert.Equal(2, tree.Nodes.Count);
                Assert.Single(projectNode.Nodes);
                // Only the first space-separated word of the system node's text is compared, so
                // this holds only while the system name contains no space.
                Assert.Equal(project.Systems.Single().SystemName, tree.Nodes[1].Text.Split(' ')[0]);

                // Removing the last system must remove both its top-level node and the overview
                // child.
                project.RemoveSystem(project.Systems.Single());

                Assert.Empty(projectNode.Nodes);
                Assert.Single(tree.Nodes);
            }
        }

        [Fact]
        public void AnOpenProjectsBackupIsWrittenOnSaveHiddenFromOtherSessionsAndRemovedWithItsSession()
        {
            var project = CreateProject();
            var file = Path.Combine(Path.GetTempPath(), "lanridor-autosave-test.vrf");
            SaveLoadHelper.SaveProjectToFile(file, project);
            var backups = Path.Combine(Path.GetTempPath(), "Backups");
            var session = new AutoSaveManager { CurrentProject = project };
            // Files listed before the save let Except pick out exactly the backup this test adds,
            // whatever earlier runs left in the folder.
            var before = Directory.GetFiles(backups);

            session.ForceAutoSave(project, file);

            var backup = Assert.Single(Directory.GetFiles(backups).Except(before));
            // The backup must be a byte-for-byte copy of the file just saved.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(backup));
            // A new AutoSaveManager stands for another session; its list must not offer this
            // session's backup.
            Assert.DoesNotContain(new AutoSaveManager().GetBackupsList(), b => b.Path == backup);
            session.Dispose();
            // Disposing the session deletes its backup file.
            Assert.False(File.Exists(backup));
        }

        [Fact]
        public void AnOpenProjectIsAutoSavedAgainAfterAutoSaveIsTurnedOffAndOnInTheOptions()
        {
            var project = CreateProject();
            var backups = Path.Combine(Path.GetTempPath(), "Backups");
            var session = new AutoSaveManager { CurrentProject = project };
            var before = Directory.GetFiles(backups);
            // The setting is static, so the finally block sets it back to 5 for the other tests in
            // the process.
            TIndicationSettings.AutoSaveInternal = 0;
            try
            {
                TIndicationSettings.AutoSaveEnabled = false;
                // Turning auto-save off and on again is the case under test; the project is marked
                // changed only afterwards.
                TIndicationSettings.AutoSaveEnabled = true;
                project.ProjectChanged = true;

                // The next idle moment of the program saves the changed project in the background.
                System.Threading.Thread.Sleep(20);
                // Raising Idle stands in for the program's idle moment; the loop then waits while
                // the session reports Saving, for at most 200 × 50 ms = 10 s.
                System.Windows.Forms.Application.RaiseIdle(System.EventArgs.Empty);
                for (int i = 0; session.Saving && i < 200; i++)
                    System.Threading.Thread.Sleep(50);

                var backup = Assert.Single(Directory.GetFiles(backups).Except(before));
                // A zero-length backup would mean the background save started but wrote nothing.
                Assert.NotEqual(0, new FileInfo(backup).Length);
            }
            finally
            {
                TIndicationSettings.AutoSaveInternal = 5;
                session.Dispose();
            }
        }

        [Fact]
        public void ASystemsPowerDiagramNamesItsUnitsWithTheirSupplies()
        {
            // The job returns the value lines that follow group code 1, the DXF text values, so
            // these checks look for unit models and supply labels among the diagram's texts.
            var texts = InProgramFolder(ExportSystemPower);

            Assert.Contains("MU-10A", texts);
            Assert.Contains("CS-71A", texts);
            Assert.Contains("230v ~50Hz", texts);
            Assert.Contains("400v 3N ~50Hz", texts);
        }

        [Fact]
        public void AMountingBranchTurnsItsMarkOntoThePipeLeavingIt()
        {
            // Called only for its catalogue setup; the returned project is not used.
            CreateProject();
            var system = new MountingSystem(new SystemModel(new TSystem()), true);
            // The branch sits at (0, 5); the first pipe runs from it to (0, 9), and the second
            // runs from (4, 5) back to it, so the branch joins the first pipe's EndPoint1 and the
            // second pipe's EndPoint2.
            var branch = new MountingBranch { Location = new Vrf.Point2D(0, 5) };
            system.SystemParts[0].AddViewModel(branch);
            var up = new Vrf.Presentation.ViewModels.Mounting.PipeViewModel();
            up.AddPointLast(new Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel(system, new Vrf.Point2D(0, 5)));
            up.AddPointLast(new Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel(system, new Vrf.Point2D(0, 9)));
            var right = new Vrf.Presentation.ViewModels.Mounting.PipeViewModel();
            right.AddPointLast(new Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel(system, new Vrf.Point2D(4, 5)));
            right.AddPointLast(new Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel(system, new Vrf.Point2D(0, 5)));
            branch.Connect(up.EndPoint1);
            branch.Connect(right.EndPoint2);

            // The pipe rising along y gives 180 degrees and the pipe toward +x gives 90, compared
            // to 6 decimal places; for a null pipe GetDirection returns positive infinity.
            Assert.Equal(180, branch.GetDirection(up), 6);
            Assert.Equal(90, branch.GetDirection(right), 6);
            Assert.True(double.IsPositiveInfinity(branch.GetDirection(null)));
        }

        [Fact]
        public void AMountingPlanExportsEachBranchAsAnInsertOfItsBlockOntoTheTemplate()
        {
            var project = CreateProject();
            var system = new MountingSystem(new SystemModel(new TSystem()), true);
            project.AddSystem(system);
            var part = system.SystemParts[0];
            part.AddViewModel(new MountingBranch { Location = new Vrf.Point2D(1, 1) });
            part.AddViewModel(new MountingBranch { Location = new Vrf.Point2D(5, 1) });

            var lines = ExportMountingPlan(part);
            // An entity name is counted only when the line before it is group code 0; two branches
            // give two INSERTs but only one BLOCK, so both share one block definition.
            Assert.Equal(2, lines.Where((line, i) => line == "INSERT" && lines[i - 1] == "0").Count());
            Assert.Equal(1, lines.Where((line, i) => line == "BLOCK" && lines[i - 1] == "0").Count());
            // EOF as the last non-empty line shows the writer finished the whole file.
            Assert.Equal("EOF", lines.Last(line => line.Length > 0));
        }

        [Fact]
        public void AMountingPlanExportsTheSymbolOfEachBreakEndEvenWithoutABreakLength()
        {
            var project = CreateProject();
            var system = new MountingSystem(new SystemModel(new TSystem()), true);
            project.AddSystem(system);
            var part = system.SystemParts[0];
            var pipe = new Vrf.Presentation.ViewModels.Mounting.PipeViewModel();
            pipe.AddPointLast(new Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel(system, new Vrf.Point2D(0, 0)));
            // The break point has its own two points, (4, 0) and (8, 0), with no length set; each
            // of its two ends must still get a break symbol insert, hence the count of 2.
            pipe.AddPointLast(new Vrf.Presentation.ViewModels.Mounting.BreakPointViewModel(system,
                new Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel(system, new Vrf.Point2D(4, 0)),
                new Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel(system, new Vrf.Point2D(8, 0))));
            pipe.AddPointLast(new Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel(system, new Vrf.Point2D(12, 0)));
            part.AddViewModel(pipe);

            var lines = ExportMountingPlan(part);
            Assert.Equal(2, InsertedBlocks(lines).Count(name => name == "Break segment point (Pipes)"));
        }

        /// <summary>Exports the mounting plan of the drawing onto the program's DXF template, and gives back its lines.</summary>
        private static System.Collections.Generic.List<string> ExportMountingPlan(MountingSystem.SystemPart part)
        {
            // The composer streams the template from the reader into this output, while the loaded
            // document supplies free handles through GetAvailableHandle.
            var output = new MemoryStream();
            using (var template = Assembly.GetAssembly(typeof(ExportHelper)).GetManifestResourceStream("LanriDor.Resources.DxfTemplate.dxf"))
            {
                var document = DxfDocument.Load(template, null, null);
                // UTF8Encoding(false, true) writes no byte order mark and throws on characters it
                // cannot encode.
                using (var writer = new DxfAsciiWriter(output, new UTF8Encoding(false, true)))
                using (var reader = DxfReader.Create(Assembly.GetAssembly(typeof(ExportHelper)).GetManifestResourceStream("LanriDor.Resources.DxfTemplate.dxf")))
                using (var composer = new DxfComposer(reader, writer, document.GetAvailableHandle))
                {
                    new MountingDxfExporter(composer, part, document).Export();
                }
            }

            // The output is read only after the usings have disposed the composer and writer, so
            // everything they buffered is in the stream; Trim drops '\r' and padding so codes
            // compare as "0".
            return Encoding.UTF8.GetString(output.ToArray()).Split('\n').Select(line => line.Trim()).ToList();
        }

        /// <summary>The block names of the DXF lines' INSERT entities, in order.</summary>
        private static System.Collections.Generic.List<string> InsertedBlocks(System.Collections.Generic.IList<string> lines)
        {
            // Lines are taken in pairs from index 0: code 0 names the current entity, and code 2
            // inside an INSERT is its block name. For "0", "INSERT", "2", "CS-71A", entity becomes
            // INSERT and CS-71A is added. A trailing odd line is skipped by i + 1 < Count.
            string entity = null;
            var inserted = new System.Collections.Generic.List<string>();
            for (int i = 0; i + 1 < lines.Count; i += 2)
                if (lines[i] == "0")
                    entity = lines[i + 1];
                else if (entity == "INSERT" && lines[i] == "2")
                    inserted.Add(lines[i + 1]);
            return inserted;
        }

        [Fact]
        public void APrincipleSystemExportsItsPipingDiagramWithAnInsertOfEachUnitsSymbol()
        {
            var inserted = InsertedBlocks(InProgramFolder(ExportPipingDiagram));
            Assert.Contains("MU-10A", inserted);
            Assert.Contains("CS-71A", inserted);
        }

        [Fact]
        public void AnExportedPrincipleDiagramBeginsWithItsFirstGroupCode()
        {
            // The lines at 474 are trimmed only of spaces and '\r', so a byte order mark or blank
            // line before the first code would fail this check.
            Assert.Equal("0", InProgramFolder(ExportPipingDiagram)[0]);
        }

        /// <summary>Runs the job where the build copied the program's AC folder (the unit symbols), and gives back its result.</summary>
        private static string[] InProgramFolder(System.CrossAppDomainDelegate job)
        {
            // The new domain's ApplicationBase is the test assembly's folder, so files copied
            // beside it are found; the job reports through SetData("result"), and the domain is
            // unloaded in finally even when the job throws.
            var program = System.AppDomain.CreateDomain("program", null, new System.AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(PersistenceTests).Assembly.Location) });
            try
            {
                program.DoCallBack(job);
                return (string[])program.GetData("result");
            }
            finally
            {
                System.AppDomain.Unload(program);
            }
        }

        private static void ExportSystemPower()
        {
            var project = CreateProject();
            var stream = new MemoryStream();

            TAutoCADExporter.ExportSystemPower(project, project.Systems.Single(), stream);

            // ASCII decoding is used here, while the folder export at 472 is read as UTF-8.
            var lines = Encoding.ASCII.GetString(stream.ToArray()).Split('\n').Select(line => line.Trim()).ToList();
            // The i > 0 guard keeps lines[i - 1] inside the list.
            System.AppDomain.CurrentDomain.SetData("result", lines.Where((line, i) => i > 0 && lines[i - 1] == "1").ToArray());
        }

        /// <summary>Exports the project's principle piping diagram to a folder as the export options do, and gives back its lines.</summary>
        private static void ExportPipingDiagram()
        {
            ExportDiagram(CreateProject(), new ExportOptions { ExportPiping = true });
        }

        /// <summary>Exports the project's diagram that the options ask for to a folder, and gives back its lines.</summary>
        private static void ExportDiagram(ProjectViewModel project, ExportOptions options)
        {
            // A random folder name keeps this export apart from other runs; it is deleted before
            // the result is handed back.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Set before TfrmMain is built, as in every job here that creates the main window.
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            using (new TfrmMain(new string[0])) // the export shows its progress over the main window
                new ExportHelper(project, project.Systems.ToList(), options).Export(folder, false);

            // Single throws unless the export wrote exactly one DXF file anywhere under the
            // folder.
            var text = Encoding.UTF8.GetString(File.ReadAllBytes(Directory.GetFiles(folder, "*.dxf", SearchOption.AllDirectories).Single()));
            Directory.Delete(folder, true);
            System.AppDomain.CurrentDomain.SetData("result", text.Split('\n').Select(line => line.Trim(' ', '\r')).ToArray());
        }

        [Fact]
        public void AWiringDiagramLabelsAnIndoorsControllerThatHasNoWiredModel()
        {
            Assert.Contains("H", InProgramFolder(ExportWiringDiagramWithAHotelController));
        }

        /// <summary>Exports the wiring diagram of the project whose indoor has the toolbox's hotel controller as its main controller, and gives back its lines.</summary>
        private static void ExportWiringDiagramWithAHotelController()
        {
            var project = CreateProject();
            // Contains on the string array at 480 needs a line equal to "H" exactly, not one that
            // only contains it.
            project.Systems.Single().IndoorViewModels.Single().Model.LegacyModel.mainController = 14;
            ExportDiagram(project, new ExportOptions { ExportWiring = true });
        }

        [Fact]
        public void ASaveAsThatCannotWriteItsFileLeavesTheProjectUnsavedUnderItsOldName()
        {
            // The expected pair is the file name, empty because none was set, and ProjectChanged
            // still True.
            Assert.Equal(new[] { "", "True" }, InProgramFolder(() => SaveAsOntoAFileHeldOpen(false)));
        }

        [Fact]
        public void AWindowClosedWithYesWhileItsSaveAsFailsStaysOpenWithTheWork()
        {
            // Closing the window, Yes to saving: the result also tells whether the window is still open.
            Assert.Equal(new[] { "", "True", "True" }, InProgramFolder(() => SaveAsOntoAFileHeldOpen(true)));
        }

        [Fact]
        public void ASaveAsIntoAFolderWithoutWriteAccessIsReportedAndLeavesTheProjectUnsaved()
        {
            Assert.Equal(new[] { "", "True" }, InProgramFolder(SaveAsIntoAFolderWithoutWriteAccess));
        }

        /// <summary>Saves a changed project as a file that another program holds open, directly or by closing the main window, and gives back what SaveChangedProjectAs does.</summary>
        private static void SaveAsOntoAFileHeldOpen(bool byClosingTheWindow)
        {
            string file = Path.Combine(Path.GetTempPath(), "lanridor-held-open.pva");
            File.WriteAllText(file, "held");
            // FileShare.None keeps every other open of the file from succeeding while this stream
            // stays open through the whole save.
            using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                SaveChangedProjectAs(file, byClosingTheWindow);
        }

        /// <summary>Saves a changed project as a file in a folder that no one may write to, and gives back the project's file name and changed state.</summary>
        private static void SaveAsIntoAFolderWithoutWriteAccess()
        {
            // The target lies under /sys, a folder in which this test expects the file cannot be
            // created.
            SaveChangedProjectAs("/sys/lanridor-no-access.pva", false);
        }

        /// <summary>Saves a changed project as the file, answering the save file dialog and the messages as the user does, and gives back the project's file name and changed state, and when the main window was closed to save, whether it is still open.</summary>
        private static void SaveChangedProjectAs(string file, bool byClosingTheWindow)
        {
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            ProjectViewModel project;
            var windowState = new string[0];
            using (var main = new TfrmMain(new string[0]))
            {
                // The project of CreateProject on the catalogue the main window reads beside itself.
                var legacy = new TProject { ProjectName = "Office" };
                var system = new TSystem();
                system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
                system.DrawingObjects.Add(new TIndoor { IndoorDataObject = main.TALVATOApplication.TALVATOData.getIndoorDataObjectByModel("CS-71A") });
                legacy.AddSystem(system);
                project = legacy.ToAdvanced();
                // At each idle moment every visible modal form is answered: the save dialog gets
                // the file name and Save, a message box gets OK or Yes, and any other form, such
                // as the start dialog, is closed. ToList copies OpenForms first, because clicking
                // and closing change it during the loop.
                System.EventHandler user = (s, e) =>
                {
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.Modal).ToList())
                        if (form.GetType().Name == "DialogForm")
                        {
                            // Mono's save file dialog: its second combo box is the file name.
                            form.Controls.Cast<System.Windows.Forms.Control>().Where(c => c.GetType() == typeof(System.Windows.Forms.ComboBox)).ElementAt(1).Text = file;
                            form.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Save").PerformClick();
                        }
                        else if (form.GetType().Name == "MessageBoxForm")
                            form.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == "OK" || b.Text == "Yes").PerformClick();
                        else
                            form.Close();
                };
                // Attached before Show so the start dialog is already answered; modal loops keep
                // raising Idle while they wait.
                System.Windows.Forms.Application.Idle += user;
                main.Show();
                main.ChangeCurrentProject(project);
                // Marked changed so that both Save As and closing the window must deal with
                // unsaved work.
                project.ProjectChanged = true;
                if (byClosingTheWindow)
                {
                    FileDialogs.InAFolderWithoutPictures(main.Close);
                    // Read after Close returns, so it records whether the failed save kept the
                    // window open.
                    windowState = new[] { main.Visible.ToString() };
                }
                else
                    FileDialogs.InAFolderWithoutPictures(() => PersistenceManager.SaveProjectAs(project));
                System.Windows.Forms.Application.Idle -= user;
            }
            // Read after the main window is disposed; a null FileName is reported as an empty
            // string.
            System.AppDomain.CurrentDomain.SetData("result", new[] { project.FileName ?? "", project.ProjectChanged.ToString() }.Concat(windowState).ToArray());
        }

        [Fact]
        public void AnOpenedSpwProjectHasNoFileNameSoItsSaveAsksForAPvaFile()
        {
            Assert.Equal(new[] { "Older Office", "" }, InProgramFolder(OpenAnSpwProject));
        }

        /// <summary>Opens an older .spw project file (its tables with one project and no system) as the main window's File > Open does, and gives back the project's name and file name.</summary>
        private static void OpenAnSpwProject()
        {
            string file = Path.Combine(Path.GetTempPath(), "lanridor-older.spw");
            // The DataSet is named DATAProject and holds FileInfo, ControllersTreeView, Project,
            // System, ProjectControllers and ProjectcontrolWires tables; only FileInfo and Project
            // get a row, so the project has no system.
            var data = new System.Data.DataSet("DATAProject");
            data.Tables.Add("FileInfo").Columns.Add("Version");
            data.Tables["FileInfo"].Rows.Add("1");
            data.Tables.Add("ControllersTreeView").Columns.Add("Value");
            var projectTable = data.Tables.Add("Project");
            projectTable.Columns.Add("ProjectName");
            projectTable.Columns.Add("Designer");
            projectTable.Rows.Add("Older Office", "B. Drafter");
            data.Tables.Add("System").Columns.Add("SystemName");
            data.Tables.Add("ProjectControllers").Columns.Add("x", typeof(int));
            data.Tables.Add("ProjectcontrolWires").Columns.Add("startx", typeof(float));
            // WriteSchema stores the column types with the data, so the int and float columns read
            // back typed.
            data.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            using (var main = new TfrmMain(new string[0]))
            {
                // Expected result: the name comes from the Project row, and the file name is
                // empty, so a later save must ask for a new .pva file.
                main.OpenSystemForms(file);
                System.AppDomain.CurrentDomain.SetData("result", new[] { main.CurrentProject.ProjectName, main.CurrentProject.FileName });
            }
        }

        [Fact]
        public void TheExportTesterWritesThePlanOntoEachDxfOfAFolderTreeAndGivesThePartItsOwnPlanBack()
        {
            var project = CreateProject();
            var system = new MountingSystem(new SystemModel(new TSystem()), true);
            project.AddSystem(system);
            var part = system.SystemParts[0];
            part.AddViewModel(new MountingBranch { Location = new Vrf.Point2D(1, 1) });
            var source = Path.Combine(Path.GetTempPath(), "lanridor-tester-source");
            var destination = Path.Combine(Path.GetTempPath(), "lanridor-tester-destination");
            // Both fixed folders are removed first so the tester sees only the file this test
            // creates.
            foreach (var folder in new[] { source, destination }.Where(Directory.Exists))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(Path.Combine(source, "floor"));
            Directory.CreateDirectory(destination);
            // The template copied into floor/plan.dxf serves as the one plan in the source tree;
            // IncludeSubdirectories lets the tester find it one level down.
            using (var template = Assembly.GetAssembly(typeof(ExportHelper)).GetManifestResourceStream("LanriDor.Resources.DxfTemplate.dxf"))
            using (var plan = File.Create(Path.Combine(source, "floor", "plan.dxf")))
                template.CopyTo(plan);

            bool exported;
            using (var window = new System.Windows.Forms.Form())
                exported = new global::LanriDor.TestingTools.ExportTester(new global::LanriDor.Design.MountingDrawing(part), source, destination) { IncludeSubdirectories = true }.ExportFiles(window);

            Assert.True(exported);
            // The destination mirrors the source's relative path, floor/plan.dxf, and must now
            // hold at least one INSERT.
            Assert.Contains("INSERT", File.ReadAllText(Path.Combine(destination, "floor", "plan.dxf")));
            // The part had no BackgroundRef before, so null shows the tester gave the part its own
            // plan back after using each file.
            Assert.Null(part.BackgroundRef);
        }
    }
}
