/*
 * Drives the program's own windows as a user would: the main window's project overview and
 * controls tree, the options dialog, the correction factors window, the price list, and the system
 * wizard's indoor page. Each scenario runs through InProgramFolder in a new application domain and
 * passes back one string through the domain's "result" data, which the Fact then compares.
 * Unloading the domain afterwards discards the static settings the scenario set. Modal dialogs are
 * answered by Application.Idle handlers that fill in or close whichever modal form is showing.
 * Private fields and the protected OnDragDrop are reached by reflection. Workbook writes minimal
 * .xlsx packages, and Import feeds them to the import dialogs.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Forms;
using LanriDor.Forms.WizardSteps;
using LanriDor.Persistence;
using LanriDor.Presenters;
using LanriDor.Wizard;
using LanriDor.Wizard.Steps;
using ValnoVo;
using Vrf.Presentation.ViewModels;
using Xunit;

namespace Tests.LanriDor.Dialogs
{
    /// <summary>The options, correction factors, project overview and price list the main window opens, and the imports from workbooks.</summary>
    public class DialogsTests
    {
        /// <summary>Runs a job in its own domain where the program runs, beside its catalogue and pictures.</summary>
        private static string InProgramFolder(CrossAppDomainDelegate job)
        {
            // The domain loads its assemblies from the test assembly's folder.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(DialogsTests).Assembly.Location) };
            // A fresh domain gives each scenario its own statics, such as
            // CompanyRelatedConstants.Constants and TSApplication.Instance.
            AppDomain domain = AppDomain.CreateDomain("dialogs", null, setup);
            try
            {
                // To cross into the domain, the delegate must target a static or serializable
                // method; the jobs here are static. Each job stores its outcome with
                // SetData("result").
                domain.DoCallBack(job);
                // A job that sets no result makes this return null.
                return (string)domain.GetData("result");
            }
            finally
            {
                // Unloading sits in finally, so the domain is released even when the job throws.
                AppDomain.Unload(domain);
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all descendants; Single throws if the name matches no control or
            // more than one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>The main window shown with a project of one system (outdoor MU-10A, indoor CS-71A), its overview open as a double-click on the project tree's overview does.</summary>
        private static TfrmMain OpenOverview()
        {
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            var main = new TfrmMain(new string[0]);
            // The start dialog asks for a new project: this one is made below.
            EventHandler user = (s, e) =>
            {
                // Closes every visible modal form, which on the first idle is the start dialog.
                // ToList copies the forms first because closing one changes OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    form.Close();
            };
            // The handler is attached only for Show and one DoEvents pass, then removed, so modal
            // forms opened later stay open.
            Application.Idle += user;
            main.Show();
            Application.DoEvents();
            Application.Idle -= user;
            // A legacy project with one system, one outdoor unit and one indoor unit at XPos 3,
            // YPos 2 is converted and made current, which fills the project tree.
            var legacy = new TProject { ProjectName = "Office" };
            var system = new TSystem { SystemName = "North" };
            system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
            // The indoor unit's catalogue entry is looked up by model in the data the main window
            // has loaded.
            system.DrawingObjects.Add(new TIndoor { IndoorDataObject = main.TALVATOApplication.TALVATOData.getIndoorDataObjectByModel("CS-71A"), XPos = 3, YPos = 2 });
            legacy.AddSystem(system);
            main.ChangeCurrentProject(legacy.ToAdvanced());
            var tree = Find<TreeView>(main, "tvExplore");
            // The overview node is searched for one level below the roots, and Single requires
            // exactly one such node.
            var overview = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Tag is ProjectOverviewNodePresenter);
            ((ProjectOverviewNodePresenter)overview.Tag).Activate();
            // This lets the opened window finish showing before callers look for it among
            // MdiChildren.
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void TheProjectOverviewOpensTheControlsTreeOfTheProjectsSystems()
        {
            // The expected text is the window's caption, a colon, then the comma-joined names of
            // the tree's root systems, here only North.
            Assert.Equal("String320: North", InProgramFolder(ShowOverview));
        }

        private static void ShowOverview()
        {
            using (var main = OpenOverview())
            {
                // Single requires exactly one controls tree among the main window's MDI children.
                var overview = main.MdiChildren.OfType<TfrmControlsTreeView>().Single();
                // Only root nodes are named, and each root TCCNode must hold TCCData_System or the
                // cast throws.
                AppDomain.CurrentDomain.SetData("result", overview.Text + ": " + string.Join(", ", overview.treeView1.Nodes.OfType<TCCNode>().Select(n => ((TCCData_System)n.ccData).systemObj.SystemName)));
            }
        }

        [Fact]
        public void ASystemControllerDroppedOnASystemControlsItAndIsKeptWithTheProject()
        {
            // The same tree is expected twice: as shown after the drop, and as rebuilt from the
            // controls text the project saved.
            Assert.Equal("SC_GROUP[SYSTEM North,SYSTEM_CONTROLLER[]] | SC_GROUP[SYSTEM North,SYSTEM_CONTROLLER[]]", InProgramFolder(DropSystemController));
        }

        private static void DropSystemController()
        {
            using (var main = OpenOverview())
            {
                // The live tree is described before reopening, so the first half of the result
                // reflects the drop itself.
                string shown = Describe(ControlTheSystem(main).treeView1);
                // The project keeps the tree as its controls text, from which opening the saved project builds it again.
                using (var reopened = new TfrmControlsTreeView(main.CurrentProject.ControlsXml, main.TALVATOApplication.txt))
                    AppDomain.CurrentDomain.SetData("result", shown + " | " + Describe(reopened.treeView1));
            }
        }

        [Fact]
        public void AControlsTreeSavedWithASystemTheProjectNoLongerHasOpensWithoutThatSystem()
        {
            // The group and its controller survive reopening, while the system the saved text
            // names but the project lacks is left out.
            Assert.Equal("SC_GROUP[SYSTEM_CONTROLLER[]]", InProgramFolder(ReopenWithoutTheSystem));
        }

        private static void ReopenWithoutTheSystem()
        {
            using (var main = OpenOverview())
            {
                ControlTheSystem(main);
                // The saved tree names a system that the project no longer has.
                var saved = new System.Text.StringBuilder(main.CurrentProject.ControlsXml.ToString().Replace("\"North\"", "\"Gone\""));
                using (var reopened = new TfrmControlsTreeView(saved, main.TALVATOApplication.txt))
                    AppDomain.CurrentDomain.SetData("result", Describe(reopened.treeView1));
            }
        }

        /// <summary>The overview of OpenOverview, the palette's system controller dropped on the system as the user drags it.</summary>
        private static TfrmControlsTreeView ControlTheSystem(TfrmMain main)
        {
            // The overview's treeView2 is the palette, and the controls it offers are the children
            // of its first root.
            var overview = main.MdiChildren.OfType<TfrmControlsTreeView>().Single();
            var palette = Find<TreeView>(overview, "treeView2");
            // Single requires exactly one system controller in the palette.
            var controller = palette.Nodes[0].Nodes.OfType<TCCNode>().Single(n => n.ccData.CCType == TCCData.eCCType.SYSTEM_CONTROLLER);
            // The target is the tree's first root, which in this project is the single system
            // node.
            DropOn(overview.treeView1, controller, overview.treeView1.Nodes[0]);
            return overview;
        }

        [Fact]
        public void ASystemDroppedOnALinkOfAnIntelligentControllerIsLinkedToIt()
        {
            // The system is expected to move under the first of the controller's two links,
            // leaving the second link empty and no system among the roots, both live and after
            // reopening.
            Assert.Equal("INTELLIGENT_CONTROLLER[LINK[SYSTEM North],LINK[]] | INTELLIGENT_CONTROLLER[LINK[SYSTEM North],LINK[]]", InProgramFolder(LinkSystemToIntelligentController));
        }

        private static void LinkSystemToIntelligentController()
        {
            using (var main = OpenOverview())
            {
                var overview = main.MdiChildren.OfType<TfrmControlsTreeView>().Single();
                var palette = Find<TreeView>(overview, "treeView2");
                var controller = palette.Nodes[0].Nodes.OfType<TCCNode>().Single(n => n.ccData.CCType == TCCData.eCCType.INTELLIGENT_CONTROLLER);
                // As the user drags the palette's intelligent controller onto the tree's free space, then the system onto its first link.
                DropOn(overview.treeView1, controller, null);
                // Both nodes are found among the roots after the first drop, and Single needs
                // exactly one of each.
                TCCNode system = overview.treeView1.Nodes.OfType<TCCNode>().Single(n => n.ccData.CCType == TCCData.eCCType.SYSTEM);
                TCCNode ic = overview.treeView1.Nodes.OfType<TCCNode>().Single(n => n.ccData.CCType == TCCData.eCCType.INTELLIGENT_CONTROLLER);
                // ic.Nodes[0] is the controller's first link.
                DropOn(overview.treeView1, system, ic.Nodes[0]);
                using (var reopened = new TfrmControlsTreeView(main.CurrentProject.ControlsXml, main.TALVATOApplication.txt))
                    AppDomain.CurrentDomain.SetData("result", Describe(overview.treeView1) + " | " + Describe(reopened.treeView1));
            }
        }

        private static void DropOn(TreeView tree, TCCNode dragged, TreeNode target)
        {
            // A node is hit two pixels inside its bounds; with no node, the point is two pixels in
            // from the left and bottom edges. DragEventArgs takes screen coordinates, hence
            // PointToScreen.
            Point screen = tree.PointToScreen(target == null ? new Point(2, tree.Height - 2) : new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            // The dragged node itself is the drag data. Key state 0 means no key or button is
            // held, and Copy is both the allowed and the chosen effect.
            var drop = new DragEventArgs(new DataObject(dragged), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            // Dragging over a node selects it.
            tree.SelectedNode = target;
            // OnDragDrop is protected on Control, so it is invoked by reflection; this raises the
            // tree's DragDrop handlers without a real mouse drag.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { drop });
        }

        /// <summary>The controls tree's nodes, each with its children's, systems named.</summary>
        private static string Describe(TreeView tree)
        {
            // The delegate is declared as null first so the lambda can call itself for child
            // nodes.
            Func<TCCNode, string> node = null;
            // A system node prints its type and name but not its children. Any other node prints
            // its type and its children in brackets, e.g. SC_GROUP[SYSTEM
            // North,SYSTEM_CONTROLLER[]].
            node = n => n.ccData.CCType + (n.ccData is TCCData_System ? " " + ((TCCData_System)n.ccData).systemObj.SystemName : "") + (n.ccData is TCCData_System ? "" : "[" + string.Join(",", n.Nodes.OfType<TCCNode>().Select(node)) + "]");
            // Root descriptions are joined by single spaces.
            return string.Join(" ", tree.Nodes.OfType<TCCNode>().Select(node));
        }

        [Fact]
        public void TheOptionsAreSavedInTheProgramsFolderAndReadBackAtTheNextStart()
        {
            // Expected: the dialog result is OK, settings.cfg exists in the folder, and 220, 415
            // and 10 are read back over the different values ReadBack sets first.
            Assert.Equal("OK True 220 415 10", InProgramFolder(SaveOptions));
        }

        private static void SaveOptions()
        {
            // A unique folder per run keeps a settings file from an earlier run from being read
            // back.
            string folder = Path.Combine(Path.GetTempPath(), "options-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // The program's folder for its own files is a fresh one here.
                CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValuesIn(folder).GetTransparentProxy();
                // The application instance is built from the catalogue data and its schema before
                // the dialog, which takes it in its constructor.
                using (var data = File.OpenRead(Path.Combine("XML", "DATA.XML")))
                using (var schema = File.OpenRead(Path.Combine("XML", "DATASchema.XML")))
                    TSApplication.Instance = new TSApplication("English", null, data, schema);

                string result;
                // As the main window's settings command opens it.
                using (var form = new TfrmOptions(TSApplication.Instance))
                {
                    form.Show();
                    // These values differ from ReadBack's presets, so a failed save or read would
                    // show 230, 400 and 5 instead.
                    Find<RadioButton>(form, "rd220v").Checked = true;
                    Find<RadioButton>(form, "rd415v").Checked = true;
                    Find<NumericUpDown>(form, "autoSaveNumericUpDown").Value = 10;
                    // The language the dialog shows is confirmed by a message.
                    EventHandler user = (s, e) =>
                    {
                        foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                            message.Close();
                    };
                    Application.Idle += user;
                    try
                    {
                        ((Button)form.AcceptButton).PerformClick();
                    }
                    finally
                    {
                        // The handler is removed in finally, so forms that open after the click
                        // are not closed.
                        Application.Idle -= user;
                    }
                    // Read inside the using block, before the form is disposed.
                    result = form.DialogResult + " " + File.Exists(Path.Combine(folder, "settings.cfg"));
                }

                // ReadBack runs after the dialog is gone, so it loads only what was written to the
                // file.
                AppDomain.CurrentDomain.SetData("result", result + " " + ReadBack());
            }
            finally
            {
                // The recursive delete removes settings.cfg along with the folder, even when the
                // scenario fails.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The settings as the next start reads them (apart from SaveOptions, whose start sets the program's folder before they are first read).</summary>
        private static string ReadBack()
        {
            // These presets differ from what the dialog saved, so the result matches only when
            // LoadSettingsFromFile actually replaces them.
            TIndicationSettings.singlePhase = 230;
            TIndicationSettings.threePhase = 400;
            TIndicationSettings.AutoSaveInternal = 5;
            SaveLoadHelper.LoadSettingsFromFile();
            return string.Format("{0} {1} {2}", TIndicationSettings.singlePhase, TIndicationSettings.threePhase, TIndicationSettings.AutoSaveInternal);
        }

        /// <summary>The company values with the program's own files in a given folder; each other value is its own name.</summary>
        private sealed class CompanyValuesIn : System.Runtime.Remoting.Proxies.RealProxy
        {
            /// <summary>
            /// The folder returned for InternalFilesDirectory.
            /// </summary>
            private readonly string _folder;

            /// <summary>
            /// Every call made through this interface's transparent proxy arrives at Invoke.
            /// </summary>
            public CompanyValuesIn(string folder) : base(typeof(ICompanySpecificValues))
            {
                _folder = folder;
            }

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage message)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)message;
                // Property getters arrive as get_ methods: get_InternalFilesDirectory yields the
                // folder, and any other get_X yields the string X.
                object value = call.MethodName == "get_InternalFilesDirectory" ? _folder : call.MethodName.Replace("get_", "");
                // The value is returned with no out arguments (null and a count of 0).
                return new System.Runtime.Remoting.Messaging.ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheCorrectionFactorsWindowShowsTheSystemsCalculatedFactors()
        {
            string result = InProgramFolder(ShowCorrectionFactors);
            // The two halves are the window's labels and the same values formatted from the
            // calculation, split at the bar.
            string[] shown = result.Split('|');
            Assert.Equal(shown[0], shown[1]);
            // This rules out a match in which both sides are zero because nothing was calculated.
            Assert.NotEqual("0.000 0.000 0.00 kW", shown[0]);
        }

        private static void ShowCorrectionFactors()
        {
            // The temporary folder serves as the program's own folder here.
            CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValuesIn(Path.GetTempPath()).GetTransparentProxy();
            using (var data = File.OpenRead(Path.Combine("XML", "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine("XML", "DATASchema.XML")))
                TSApplication.Instance = new TSApplication("English", null, data, schema);
            var legacy = new TProject { ProjectName = "Office" };
            var legacySystem = new TSystem();
            legacySystem.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
            legacySystem.DrawingObjects.Add(new TIndoor { IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel("CS-71A") });
            legacy.AddSystem(legacySystem);
            // After conversion, the advanced project's single system is taken.
            var system = legacy.ToAdvanced().Systems.Single();
            // The calculation runs before the correction factors are read and before the window
            // shows them.
            system.Model.PerformCalculations();
            // The outdoor unit is read from the legacy model behind the calculated system.
            var outdoor = system.Model.LegacyModel.OutdoorUnits.Cast<TOutdoor>().Single();
            var indoor = system.IndoorViewModels.Single().Model;

            using (var window = new TfrmCorrectionFactors())
            {
                // As a click on the indoor unit on the drawing updates it.
                window.update(system.Model.LegacyModel, indoor);
                // The labels for the outdoor cooling temperature factor, the indoor cooling
                // temperature factor and the corrected total cooling capacity.
                string shown = string.Join(" ", Find<Label>(window, "lbOUCoolTemp1").Text, Find<Label>(window, "lbIDUCoolTemp").Text, Find<Label>(window, "lbOUTotalCorrectedCoolingCapacityValue").Text);
                // The same three values, formatted as the labels are expected to show them: three
                // decimals for the factors, two plus " kW" for the capacity.
                string calculated = string.Format("{0:0.000} {1:0.000} {2:0.00} kW", outdoor.correctionFactorInfo.coolingtemperature, indoor.CorrectionFactorInfo.coolingtemperature, outdoor.CorrectedCooling);
                AppDomain.CurrentDomain.SetData("result", shown + "|" + calculated);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name; an unknown name makes GetField return null,
            // and the call then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Writes a workbook of one sheet (.xlsx) in the temporary folder: a value that starts with a digit is a number cell.</summary>
        private static string Workbook(string name, params string[][] rows)
        {
            // The SpreadsheetML and package-relationship namespaces used by the parts below.
            const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main", rel = "http://schemas.openxmlformats.org/package/2006/relationships", doc = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            string path = Path.Combine(Path.GetTempPath(), name);
            using (var zip = new ZipFile())
            {
                // Four parts: the package's relationship to the workbook, the workbook with its
                // single sheet, the workbook's relationship to the sheet, and the sheet data.
                zip.AddEntry("_rels/.rels", "<Relationships xmlns=\"" + rel + "\"><Relationship Id=\"r1\" Type=\"" + doc + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                zip.AddEntry("xl/workbook.xml", "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + doc + "\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>");
                zip.AddEntry("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + rel + "\"><Relationship Id=\"r1\" Type=\"" + doc + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // Cells carry no references, so they fill the columns in order. A value starting
                // with a digit becomes a numeric v cell; any other value becomes an inline string.
                zip.AddEntry("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + main + "\"><sheetData>" + string.Concat(rows.Select(row => "<row>" + string.Concat(row.Select(value => char.IsDigit(value[0])
                    ? "<c><v>" + value + "</v></c>" : "<c t=\"inlineStr\"><is><t>" + value + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>");
                zip.Save(path);
            }
            return path;
        }

        /// <summary>
        /// Runs the import that open starts as the user does: Browse, the file typed in the open file dialog, the sheet
        /// offered, Browse again for each file then, then done (given the import dialog). Any other question is answered OK.
        /// </summary>
        private static void Import(string file, Action open, Action<Form> done, params string[] then)
        {
            // These flags step the import dialog through its phases on successive idle events:
            // Browse first (with any extra files), then done, then closing the dialog if it is
            // still open.
            bool browsing = false, browsed = false, finished = false;
            EventHandler user = (s, e) =>
            {
                // LastOrDefault picks the most recently opened visible modal form, the one on top.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form is TfrmPriceImport || form is TfrmExcelImport)
                {
                    // The assignment inside the condition sets browsing on the first visit only,
                    // since it evaluates to true.
                    if (!browsing && (browsing = true))
                    {
                        // Each Browse opens the open-file dialog, which this same handler fills
                        // from file. Because file is captured, setting it before each further
                        // Browse changes the name the next dialog receives.
                        Find<Button>(form, "btnBrowse").PerformClick();
                        foreach (string next in then)
                        {
                            file = next;
                            Find<Button>(form, "btnBrowse").PerformClick();
                        }
                        browsed = true;
                    }
                    else if (browsed && !finished && (finished = true))
                        done(form);
                    else if (finished && form.DialogResult == DialogResult.None)
                        form.Close();
                }
                else if (form != null && form.GetType().Name == "DialogForm")
                {
                    // Mono's open file dialog: its second combo box is the file name.
                    form.Controls.Cast<Control>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = file;
                    // Clicking Open confirms the typed name.
                    form.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }
                else if (form != null)
                    form.DialogResult = DialogResult.OK;
            };
            Application.Idle += user;
            try
            {
                // open runs inside FileDialogs.InAFolderWithoutPictures, and the handler stays
                // attached until it returns.
                FileDialogs.InAFolderWithoutPictures(open);
            }
            finally
            {
                Application.Idle -= user;
            }
        }

        /// <summary>Picks for each application field the workbook's column, as the user does in the grid, and presses OK.</summary>
        private static void MapAndFinish(Form import, params string[] fieldAndColumn)
        {
            // dsMap's first table has a row per application field; AppField names the field and
            // ExcelField takes the chosen column.
            DataTable map = Field<DataSet>(import, "dsMap").Tables[0];
            // Arguments come in pairs, field then column; each field must match exactly one row or
            // Single throws.
            for (int i = 0; i < fieldAndColumn.Length; i += 2)
                map.Rows.Cast<DataRow>().Single(row => (string)row["AppField"] == fieldAndColumn[i])["ExcelField"] = fieldAndColumn[i + 1];
            // Finish is pressed only after every pair has been mapped.
            Find<Button>(import, "btnFinish").PerformClick();
        }

        [Fact]
        public void ThePriceListImportsTheModelsAndPricesOfAWorkbookPickedAfterAFileThatIsNoWorkbook()
        {
            // Expected: both rows of the real workbook, with prices shown to two decimals, and
            // nothing from the file picked before it.
            Assert.Equal("CS-71A 1250.50, MU-10A 3400.00", InProgramFolder(ImportPrices));
        }

        /// <summary>A file in the temporary folder named as a workbook that is none.</summary>
        private static string NoWorkbook()
        {
            string file = Path.Combine(Path.GetTempPath(), "not-a-workbook.xlsx");
            // The text resembles a price row, so any row read from it would show up in the result.
            File.WriteAllText(file, "CS-71A 1250.5");
            return file;
        }

        private static void ImportPrices()
        {
            TestCatalogue.Open();
            // A header row followed by two data rows; 1250.5 and 3400 are written as number cells.
            string book = Workbook("prices.xlsx", new[] { "Model", "Price" }, new[] { "CS-71A", "1250.5" }, new[] { "MU-10A", "3400" });
            // As the main window's price list command opens it.
            using (var list = new TfrmPriceList(TSApplication.Instance))
            {
                list.Show();
                // The file that is no workbook is picked first and the real workbook second.
                // ModelName is mapped to Model and Price to Price.
                Import(NoWorkbook(), Find<Button>(list, "btnImport").PerformClick, import => MapAndFinish(import, "ModelName", "Model", "Price", "Price"), book);
                var prices = Field<DataSet>(list, "dsPriceList").Tables[0].Rows.Cast<DataRow>().Select(row => row["ModelName"] + " " + row["Price"]);
                AppDomain.CurrentDomain.SetData("result", string.Join(", ", prices));
            }
        }

        [Fact]
        public void APriceListFileThatCannotBeOpenedImportsNothingOfTheWorkbookPickedBeforeIt()
        {
            // Empty: no prices are imported at all, not even from the workbook picked first.
            Assert.Equal("", InProgramFolder(ImportAfterAFileWithoutExtension));
        }

        private static void ImportAfterAFileWithoutExtension()
        {
            TestCatalogue.Open();
            string book = Workbook("prices.xlsx", new[] { "Model", "Price" }, new[] { "CS-71A", "1250.5" }, new[] { "MU-10A", "3400" });
            // The same workbook under a name without an extension, which the import cannot open.
            string unnamed = Path.Combine(Path.GetTempPath(), "prices-without-extension");
            // The copy overwrites a file left by an earlier run.
            File.Copy(book, unnamed, true);
            using (var list = new TfrmPriceList(TSApplication.Instance))
            {
                list.Show();
                // Here the valid workbook is picked first and the copy that cannot be opened
                // second.
                Import(book, Find<Button>(list, "btnImport").PerformClick, import => MapAndFinish(import, "ModelName", "Model", "Price", "Price"), unnamed);
                var prices = Field<DataSet>(list, "dsPriceList").Tables[0].Rows.Cast<DataRow>().Select(row => row["ModelName"] + " " + row["Price"]);
                AppDomain.CurrentDomain.SetData("result", string.Join(", ", prices));
            }
        }

        [Fact]
        public void TheWizardsIndoorImportImportsNothingOfTheWorkbookPickedBeforeAFileThatCannotBeOpened()
        {
            Assert.Equal("", InProgramFolder(ImportRoomsAfterAFileWithoutExtension));
        }

        private static void ImportRoomsAfterAFileWithoutExtension()
        {
            TestCatalogue.Open();
            // The tree is initialised before GoNext; the two steps reach the indoor units page
            // that the control below wraps.
            var wizard = new CreateSystemWizard();
            wizard.InitializeWizardTree();
            wizard.GoNext(); // building layout, one floor
            wizard.GoNext(); // indoor units
            string book = Workbook("rooms.xlsx", new[] { "Room", "Cooling" }, new[] { "Office", "3.6" });
            string unnamed = Path.Combine(Path.GetTempPath(), "rooms-without-extension");
            File.Copy(book, unnamed, true);
            // A plain form hosts the page so that its controls are created and shown.
            using (var form = new Form())
            {
                // After the two GoNext calls, CurrentStep must be a SelectIndoorsStep or the cast
                // throws.
                var page = new SelectIndoorsStepControl((SelectIndoorsStep)wizard.CurrentStep);
                form.Controls.Add(page);
                form.Show();
                // tsbImport is a private tool strip button reached through Field. Room is mapped
                // to RoomName and Cooling to RequiredTotalCapacity.
                Import(book, Field<ToolStripButton>(page, "tsbImport").PerformClick, import => MapAndFinish(import, "RoomName", "Room", "RequiredTotalCapacity", "Cooling"), unnamed);
            }
            // The result is read from the wizard's table after the host form is disposed.
            AppDomain.CurrentDomain.SetData("result", string.Join(", ", wizard.IndoorsTable.Rows.Cast<DataRow>().Select(row => row["RoomName"])));
        }

        [Fact]
        public void AFileThatIsNoWorkbookIsMarkedOnThePriceImportsFileBox()
        {
            // The expected value is the error text set on the file box; GetError returns an empty
            // string when no error was set.
            Assert.Equal("String1775", InProgramFolder(ImportNoWorkbook));
        }

        private static void ImportNoWorkbook()
        {
            TestCatalogue.Open();
            string file = NoWorkbook();
            using (var list = new TfrmPriceList(TSApplication.Instance))
            {
                list.Show();
                Import(file, Find<Button>(list, "btnImport").PerformClick, import =>
                {
                    // The error is read from the dialog's private ErrorProvider for tbFilename,
                    // and the dialog is then closed without mapping or importing.
                    AppDomain.CurrentDomain.SetData("result", Field<ErrorProvider>(import, "_errorHandler").GetError(Find<TextBox>(import, "tbFilename")));
                    import.Close();
                });
            }
        }

        [Fact]
        public void TheWizardsIndoorPageImportsUnitsWithTheirRoomsAndRequirementsFromAWorkbook()
        {
            // Each unit prints its room and its total/sensible/heating requirements; after the bar
            // come the wizard's rooms, one per imported row.
            Assert.Equal("Office 3.6/2.8/4, Meeting 5.6/4.2/6.3 | Office, Meeting", InProgramFolder(ImportRooms));
        }

        private static void ImportRooms()
        {
            TestCatalogue.Open();
            var wizard = new CreateSystemWizard();
            wizard.InitializeWizardTree();
            wizard.GoNext(); // building layout, one floor
            wizard.GoNext(); // indoor units
            // Two data rows; every numeric value is written as a number cell.
            string book = Workbook("rooms.xlsx", new[] { "Room", "Cooling", "Sensible", "Heating" },
                new[] { "Office", "3.6", "2.8", "4" }, new[] { "Meeting", "5.6", "4.2", "6.3" });
            using (var form = new Form())
            {
                var page = new SelectIndoorsStepControl((SelectIndoorsStep)wizard.CurrentStep);
                form.Controls.Add(page);
                form.Show();
                Import(book, Field<ToolStripButton>(page, "tsbImport").PerformClick, import => MapAndFinish(import,
                    "RoomName", "Room", "RequiredTotalCapacity", "Cooling", "RequiredSensibleCapacity", "Sensible", "RequiredHeatingCapasity", "Heating"));
            }
            // Each unit is read back from the wizard's table as room, then total, sensible and
            // heating separated by slashes.
            var units = wizard.IndoorsTable.Rows.Cast<DataRow>().Select(row => row["RoomName"] + " " + row["RequiredTotalCapacity"] + "/" + row["RequiredSensibleCapacity"] + "/" + row["RequiredHeatingCapasity"]);
            // wizard.Rooms is expected to gain a room for each imported unit, in row order.
            AppDomain.CurrentDomain.SetData("result", string.Join(", ", units) + " | " + string.Join(", ", wizard.Rooms.Select(room => room.RoomName)));
        }
    }
}
