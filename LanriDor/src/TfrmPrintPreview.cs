/*
 * Builds a DevExpress print preview of a project's systems and can export it to PDF. The
 * constructor clears the selection and active tool on every drawing of each system, then calls
 * Begin on the printing system. Load hosts a PrintControl, strips some toolbar commands and adds a
 * PDF button. Shown sets margins, paper and orientation, creates the document and drops a
 * near-empty first page, repeating that check whenever page settings change. Area handlers draw
 * the header logos and a cover page of project data. getDownstreamFrom collects the parts below a
 * pipe, and the getMin/getMax methods bound either that subset, when printFromBranch is set, or
 * the whole system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;

using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Control;

using Vrf.Dxf;

using LanriDor.Classes;
using LanriDor.Design;


namespace LanriDor
{
    public partial class TfrmPrintPreview : Form
    {
        /// <summary>
        /// Fixed Arial fonts in point sizes from 4 to 9; the two portrait table fonts give 7- and
        /// 6-point alternatives to the 8-point TableFont.
        /// </summary>
        Font MainPrintFont = new Font("Arial", 4, FontStyle.Regular);
        Font TitlePrintFont = new Font("Arial", 9, FontStyle.Bold);
        Font TextPrintFont = new Font("Arial", 6, FontStyle.Regular);
        Font TableFont = new Font("Arial", 8, FontStyle.Regular);
        Font TableFontPortrait7 = new Font("Arial", 7, FontStyle.Regular);
        Font TableFontPortrait6 = new Font("Arial", 6, FontStyle.Regular);

        private const float _textMargin = 3;

        Font ProjectWiringFont = new Font("Arial", 6, FontStyle.Regular);
        float projectWiringSystemHeight = 110;
        float pageBreakTopMargin = 30;
        float projectWiringSlope = 10;
        ArrayList projectWiringConnectors = new ArrayList();

        /// <summary>
        /// When this is non-null, getMinX, getMinY, getMaxX and getMaxY bound only the indoor,
        /// branch, solenoid and pipe lists passed to them and ignore the rest of the system.
        /// </summary>
        public TBranchImageLocation printFromBranch = null;
        private int currentRS485Connector;
        private int currentOutdoorSNetConnector;
        private int currentIndoorSNetConnector;
        float fsmOffsetBetweenOutdoorConnectors = 3;
        float fsmLinkOffsetX;
        float fsmOutdoorConnectorOffsetY;
        float fsmOutdoorConnectorHeight;
        float fsmOutdoorConnectorWidth;

        private System.ComponentModel.IContainer components;
        private PrintingSystem ps;
        private DevExpress.XtraPrinting.Link link2;

        /// <summary>
        /// Holds the options handed to the constructor, unchanged.
        /// </summary>
        public PrintOptions PrintOptions { get; set; }
        /// <summary>
        /// Read-only access to the printing system that the preview control and the PDF export both
        /// use.
        /// </summary>
        public PrintingSystem Ps
        {
            get
            {
                return ps;
            }
        }

        String IN = "IN", OUT = "OUT";
        public TTranslator PP_translator;
        /// <summary>
        /// Copied onto link2.Landscape in TfrmPrintPreview_Shown, and only while firstPass is true.
        /// </summary>
        public bool landscape;
        int pageNo;

        /// <summary>
        /// While true, TfrmPrintPreview_Shown forces the orientation from landscape and A4 paper
        /// before building the document.
        /// </summary>
        bool firstPass = true;
        IList<Vrf.Presentation.ViewModels.SystemViewModelBase> _systems;
        TProject _currentProject;
        System.Windows.Forms.TreeView _tvControls;
        TSApplication _sa;

        /// <summary>
        /// Each entry of systems is cast to TSystem, so a view model of any other type throws
        /// InvalidCastException before the form is built. Every drawing loses its selection and
        /// active tool before anything is laid out. Begin is called on ps right after
        /// InitializeComponent, so ps must exist by then.
        /// </summary>
        public TfrmPrintPreview(IList<Vrf.Presentation.ViewModels.SystemViewModelBase> systems, TProject project, PrintOptions printOptions, System.Windows.Forms.TreeView tv)
        {
            _sa = TSApplication.Instance;
            PrintOptions = printOptions;
            _systems = systems;
            _currentProject = project;
            _tvControls= tv;

            foreach (var system in systems)
            {
                foreach (var drawing in ((TSystem)system).GetDrawings())
                {
                    drawing.ViewModelContainer.ClearSelectedItems();
                    drawing.SetTool(null);
                }
            }

            InitializeComponent();
            Icon = Properties.Resources.AplIcon;
            ps.Begin();
        }

        /// <summary>
        /// PP_translator must be assigned before the form loads, because both the localizer and the
        /// PDF button hint read from it. The custom preview localizer is installed only when the
        /// application reports it is not localized; otherwise DevExpress keeps its active
        /// localizer.
        /// </summary>
        public void TfrmPrintPreview_Load(Object sender, EventArgs e)
        {
            TALVATOPrintLocalizer talvatoPreviewLocalizer = new TALVATOPrintLocalizer();
            talvatoPreviewLocalizer.PLoc_translator = PP_translator;

            if (!_sa.isLocalized)
            {
                DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active = talvatoPreviewLocalizer;
            }

            // The preview control is created here, not in the designer, and it shows ps, the same
            // printing system that the PDF button exports.
            PrintControl printControl1 = new PrintControl();

            Controls.Add(printControl1);
            printControl1.Dock = DockStyle.Fill;
            printControl1.PrintingSystem = ps;

            PrintBarManager printBarManager1 = new PrintBarManager();
            printBarManager1.Form = this;
            printBarManager1.Initialize(printControl1);

            // Matching items are gathered first and removed afterwards. Removing inside the index
            // loop would shift later items down and skip the one after each removal.
            System.Collections.ArrayList alItemsToRemove = new System.Collections.ArrayList();

            for (int i = 0; i < printBarManager1.Items.Count; i++)
            {
                if (printBarManager1.Items[i] is PrintPreviewBarItem)
                {
                    string command = ((PrintPreviewBarItem)printBarManager1.Items[i]).Command.ToString();
                    // The match is a substring test on the command name, so every command whose
                    // name contains any of these words is dropped. For example, one containing
                    // "ExportFile" goes whatever its format.
                    if (command.Contains("ExportFile") || command.Contains("SendFile") || command.Contains("Fill") || command.Contains("Customize") || command.Contains("Scale"))
                    {
                        alItemsToRemove.Add(printBarManager1.Items[i]);
                    }
                }
            }

            if (alItemsToRemove.Count > 0)
            {
                for (int i = 0; i < alItemsToRemove.Count; i++)
                {
                    printBarManager1.Items.Remove((PrintPreviewBarItem)alItemsToRemove[i]);
                }
            }

            // Customization is switched off on the manager and, in the loop below, quick
            // customization on every bar, so users cannot add back the removed commands from the
            // toolbar menus.
            printBarManager1.AllowCustomization = false;
            bool b = false;
            for (int i = 0; i < printBarManager1.Bars.Count; i++)
            {
                printBarManager1.Bars[i].OptionsBar.AllowQuickCustomization = false;
                for (int j = 0; j < printBarManager1.Bars[i].ItemLinks.Count; j++)
                {
                    if (b) break;
                }
            }

            // The PDF button goes in front of the first link of the first bar, so Bars[0] must
            // already hold at least one item link or the indexer throws.
            BarButtonItem button = new BarButtonItem();
            button.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem1_ItemClick);
            button.Glyph = TImages.PDF;
            button.Hint = PP_translator.getString(166);
            printBarManager1.Bars[0].InsertItem(printBarManager1.Bars[0].ItemLinks[0], button);
        }

        /// <summary>
        /// Asks for a target path with the suggested name export.pdf and writes the current preview
        /// document there as PDF. Cancelling the dialog exports nothing, and the dialog is disposed
        /// when the using block ends.
        /// </summary>
        void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = PP_translator.getString(166);
                dlg.Filter = PP_translator.getString(167) + " (*.pdf) |*.pdf";
                dlg.FileName = "export.pdf";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ps.ExportToPdf(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Returns the text after the last backslash. For example, "C:\Proj\plan.vrf" gives
        /// "plan.vrf" and "plan.vrf" comes back whole. A trailing backslash yields an empty string,
        /// forward slashes are not treated as separators, and a null argument throws.
        /// </summary>
        private string extractFileName(string fileName)
        {
            string result = string.Empty;
            int lastSeparator = fileName.LastIndexOf('\\');
            if (lastSeparator == -1)
            {
                result = fileName;
            }
            else
            {
                int start = lastSeparator + 1;
                int length = fileName.Length - start;
                result = fileName.Substring(start, length);
            }
            return result;
        }

        /// <summary>
        /// Draws the cover page. The project name is centred in 18 pt and the designer line sits
        /// below it in 12 pt. In 8 pt, the file name goes bottom-left, the version bottom-right,
        /// and the model count and date at the bottomMargin height. Every MeasureString call uses
        /// whatever g.Font is set at that moment, so the font must be changed before each group is
        /// measured.
        /// </summary>
        private void printCoverPage(CreateAreaEventArgs e)
        {
            BrickGraphics g = GetGraphics(e);

            g.Font = new Font("Microsoft Sans Serif", 18, FontStyle.Regular);
            // Measured in the 18-point font; this height matters only in landscape, where it sets
            // bottomMargin.
            float _lineHeight = g.MeasureString(PP_translator.getString(132)).Height;

            // This value is used as the Y coordinate of the date and model count. In landscape it
            // is 0.7 of the 18-point line height, for example 0.7 × 28 = 19.6. In portrait it is
            // one eighth of the client height, for example 1000 / 8 = 125.
            float bottomMargin = ((DevExpress.XtraPrinting.LinkBase)(link2)).Landscape ? _lineHeight * 0.7f : g.ClientPageSize.Height / 8;
            string strProjectName = _sa.translateString(588) + ": " + _sa.ActiveProject.ProjectName;
            string strDesigner = _sa.translateString(589) + ": " + _sa.ActiveProject.Designer;
            string strFilePath = _sa.translateString(590) + ": " + extractFileName(_sa.ActiveProject.fileName);
            string strModelCount = _sa.translateString(594) + ":" + _sa.ActiveProject.systems.Count().ToString();
            string strTodayDate = _sa.translateString(593) + ": " + System.DateTime.Now.ToShortDateString();

            // Horizontal centring subtracts half the text width from half the page width. For
            // example, (800 − 300) / 2 gives X = 250, and Y is two text heights above the vertical
            // middle.
            DrawString(e, strProjectName
                , Color.Black, new RectangleF(
                    g.ClientPageSize.Width / 2 - g.MeasureString(strProjectName).Width / 2,
                    g.ClientPageSize.Height / 2 - g.MeasureString(strProjectName).Height * 2,
                    g.MeasureString(strProjectName).Width, g.MeasureString(strProjectName).Height), BorderSide.None);

            g.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular);

            // At this point strProjectName is re-measured in the 12-point font. With a 20-unit
            // line height and a page middle of 500, Y = 500 − 20 + 2 × 20 = 520, just below the
            // centre.
            DrawString(e, strDesigner
                , Color.Black, new RectangleF(
                    g.ClientPageSize.Width / 2 - g.MeasureString(strDesigner).Width / 2,
                    g.ClientPageSize.Height / 2 - g.MeasureString(strDesigner).Height + g.MeasureString(strProjectName).Height * 2,
                    g.MeasureString(strDesigner).Width, g.MeasureString(strDesigner).Height), BorderSide.None);

            g.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Regular);

            // Left-aligned at X = 1. Y lifts the text by its own height, the printing system's
            // bottom page margin and 25 more units from the client bottom.
            DrawString(
                e,
                strFilePath,
                Color.Black,
                new RectangleF(
                    1,
                    g.ClientPageSize.Height - g.MeasureString(strFilePath).Height - g.PrintingSystem.PageMargins.Bottom - 25,
                    g.MeasureString(strFilePath).Width, g.MeasureString(strFilePath).Height),
                BorderSide.None);

            // Right-aligned with a 10-unit gap to the right edge, on the same bottomMargin line as
            // the date drawn next.
            DrawString(
                e,
                strModelCount,
                Color.Black,
                new RectangleF(
                    g.ClientPageSize.Width - g.MeasureString(strModelCount).Width - 10,
                    bottomMargin,
                    g.MeasureString(strModelCount).Width, g.MeasureString(strModelCount).Height),
                BorderSide.None);

            DrawString(
                e,
                strTodayDate,
                Color.Black,
                new RectangleF(1, bottomMargin, g.MeasureString(strTodayDate).Width, g.MeasureString(strTodayDate).Height),
                BorderSide.None);

            String strApplicationVersion = CompanyRelatedConstants.GetSoftwareVersion(3, false);

            // Right-aligned 1 unit from the edge, at the same height as the file path, which is
            // also drawn in the 8-point font.
            DrawString(
                e,
                strApplicationVersion,
                Color.Black,
                new RectangleF(
                    g.ClientPageSize.Width - 1 - g.MeasureString(strApplicationVersion).Width,
                    g.ClientPageSize.Height - g.MeasureString(strApplicationVersion).Height - g.PrintingSystem.PageMargins.Bottom - 25,
                    g.MeasureString(strApplicationVersion).Width, g.MeasureString(strApplicationVersion).Height),
                BorderSide.None);

            DrawPageBorder(e, 0f);
        }

        /// <summary>
        /// Sets the window title, 30-unit margins on all four sides, and on the first pass the
        /// orientation and A4 paper. All of this happens before CreateDocument so the layout uses
        /// these settings. The empty first page is removed after the document exists. Each time
        /// this handler runs it adds another PageSettingsChanged subscription.
        /// </summary>
        public void TfrmPrintPreview_Shown(System.Object sender, System.EventArgs e)
        {
            this.Text = PP_translator.getString(133);

            link2.Margins.Left = 30;
            link2.Margins.Right = 30;
            link2.Margins.Top = 30;
            link2.Margins.Bottom = 30;

            if (firstPass)
            {
                link2.Landscape = landscape;
                link2.PaperKind = PaperKind.A4;
            }

            link2.CreateDocument();
            RemoveEmptyPageIfNeeded();

            link2.PrintingSystem.PageSettingsChanged += PrintingSystem_PageSettingsChanged;
        }

        /// <summary>
        /// Re-runs the empty-page check whenever the user changes page settings, since the document
        /// is rebuilt with the new layout.
        /// </summary>
        private void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {
            RemoveEmptyPageIfNeeded();
        }

        /// <summary>
        /// Removes page 0 only when it holds fewer than two bricks and at least one other page
        /// exists, so the document never ends up with no pages. Only the first page is checked.
        /// </summary>
        private void RemoveEmptyPageIfNeeded()
        {
            if (link2.PrintingSystem.Document.Pages.Count > 1 && link2.PrintingSystem.Document.Pages[0].Bricks.Count < 2)
            {
                link2.PrintingSystem.Document.Pages.RemoveAt(0);
            }
        }

        /// <summary>
        /// Draws the header. The logo from the Images folder under the application base directory
        /// goes top-left at a height of 50 with its aspect ratio kept. A 300×100 logo gives scale 3
        /// and a 150×50 rectangle, drawn from a 600×200 thumbnail for extra resolution.
        /// </summary>
        private void link2_CreateDetailHeaderArea(object sender, CreateAreaEventArgs e)
        {

            BrickGraphics g = GetGraphics(e);

            System.Drawing.Image airconLogo = System.Drawing.Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + @"\Images\" + CompanyRelatedConstants.AirconLogo);
            float airconScale = Convert.ToSingle(airconLogo.Width) / Convert.ToSingle(airconLogo.Height);

            Image.GetThumbnailImageAbort airconCallback = new Image.GetThumbnailImageAbort(TImages.ThumbnailCallback);
            Bitmap airconBitmap = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + @"\Images\" + CompanyRelatedConstants.AirconLogo);
            System.Drawing.Image airconThumbNail = airconLogo.GetThumbnailImage(Convert.ToInt32(200 * airconScale), 200, airconCallback, new IntPtr());

            g.DrawImage(airconThumbNail, new RectangleF(0, 0,
                50 * airconScale, 50), BorderSide.None, Color.White);

            // The optional print image is right-aligned, leaving a gap of 5% of its drawn width.
            // With a page width of 700 and a drawn width of 100, X = 700 − 105 = 595. Any
            // exception while loading or drawing it is caught, so only the main logo remains.
            if (TDeclarations.PrintImagePath != "")
            {
                try
                {
                    if (File.Exists(TDeclarations.PrintImagePath))
                    {
                        Image customImage = Image.FromFile(TDeclarations.PrintImagePath);
                        float customScale = Convert.ToSingle(customImage.Width) / Convert.ToSingle(customImage.Height);
                        float width = 50 * customScale;

                        Image.GetThumbnailImageAbort customCallback = new Image.GetThumbnailImageAbort(TImages.ThumbnailCallback);
                        Bitmap customBitmap = new Bitmap(TDeclarations.PrintImagePath);
                        System.Drawing.Image customThumbNail = customBitmap.GetThumbnailImage(Convert.ToInt32(200 * customScale), 200, customCallback, new IntPtr());

                        RectangleF rectCustom = new RectangleF(g.ClientPageSize.Width - width * 1.05f, 0, width, 50);

                        g.DrawImage(customThumbNail, rectCustom, BorderSide.None, Color.White);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens and at once closes an empty subreport placed 50 units above the bottom of the
        /// client page.
        /// </summary>
        private void pageBreak(CreateAreaEventArgs e)
        {
            {
                BrickGraphics g = GetGraphics(e);
                g.PrintingSystem.BeginSubreport(new PointF(0, g.ClientPageSize.Height - 50));
                g.PrintingSystem.EndSubreport();
            }
        }

        /// <summary>
        /// Depth-first walk down the parent links from one pipe, adding the pipe itself to
        /// pipeList. For each kind only the first indoor, first branch and first solenoid whose
        /// parentObject is this pipe are taken, because of the break statements. The walk recurses
        /// into every pipe whose parent is that branch or solenoid, and it stops at pipes that have
        /// neither.
        /// </summary>
        private void getDownstreamFrom(ArrayList indoorList, ArrayList branchList, ArrayList SVKList,
        List<TPipe> pipeList, TPipe pipe, TSystem system)
        {
            pipeList.Add(pipe);

            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor indoor = (TIndoor)system.DrawingObjects[i];
                    if (indoor.parentObject == pipe)
                    {
                        indoorList.Add(indoor);
                        break;
                    }
                }
            }

            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation branch = (TBranchImageLocation)system.Branches[i];
                if (branch.parentObject == pipe)
                {
                    branchList.Add(branch);
                    for (int j = 0; j < system.Pipes.Count; j++)
                    {
                        TPipe pipex = (TPipe)system.Pipes[j];
                        if (pipex.parentObject == branch)
                        {
                            getDownstreamFrom(indoorList, branchList, SVKList, pipeList, pipex, system);
                        }
                    }
                    break;
                }
            }

            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TSolenoid)
                {
                    TSolenoid svk = (TSolenoid)system.DrawingObjects[i];
                    if (svk.parentObject == pipe)
                    {
                        SVKList.Add(svk);
                        for (int j = 0; j < system.Pipes.Count; j++)
                        {
                            TPipe pipex = (TPipe)system.Pipes[j];
                            if (pipex.parentObject == svk)
                            {
                                getDownstreamFrom(indoorList, branchList, SVKList, pipeList, pipex, system);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the smallest X of the region to print. Object positions are truncated, so 3.7
        /// counts as 3, while pipe and wire endpoints are used as they are. In branch mode only the
        /// passed lists count and wiring is not consulted. In system mode, wiring swaps the pipes
        /// for control wire starts and this system's controllers.
        /// </summary>
        private float getMinX(TSystem system, bool wiring,
            ArrayList indoorList, ArrayList branchList, ArrayList SVKList, List<TPipe> pipeList)
        {
            float minX = float.MaxValue;

            if (printFromBranch != null)
            {
                for (int i = 0; i < indoorList.Count; i++)
                {
                    TIndoor indoor = (TIndoor)indoorList[i];
                    if (Math.Truncate(indoor.XPos) < minX)
                        minX = Convert.ToSingle(Math.Truncate(indoor.XPos));
                }

                for (int i = 0; i < branchList.Count; i++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)branchList[i];
                    if (branch.XPos < minX)
                        minX = branch.XPos;
                }

                for (int i = 0; i < SVKList.Count; i++)
                {
                    TSolenoid svk = (TSolenoid)SVKList[i];
                    if (svk.XPos < minX)
                        minX = svk.XPos;
                }

                for (int i = 0; i < pipeList.Count; i++)
                {
                    TPipe pipe = pipeList[i];
                    for (int j = 0; j < pipe.PipeLines.Count; j++)
                    {
                        TPipeLine line = (TPipeLine)pipe.PipeLines[j];
                        if (line.PipeStart.X < minX) minX = line.PipeStart.X;
                        if (line.PipeEnd.X < minX) minX = line.PipeEnd.X;
                    }
                }
            }
            else
            {
                for (int i = 0; i < system.OutdoorUnits.Count; i++)
                {
                    TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[i];
                    if (Math.Truncate(outdoor.XPos) < minX)
                        minX = Convert.ToSingle(Math.Truncate(outdoor.XPos));
                }

                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    // Every entry of DrawingObjects is cast to TImageObject, so an entry of
                    // another type throws InvalidCastException.
                    TImageObject branch = (TImageObject)system.DrawingObjects[i];
                    if (Math.Truncate(branch.XPos) < minX)
                        minX = Convert.ToSingle(Math.Truncate(branch.XPos));
                }

                if (!wiring)
                {
                    for (int i = 0; i < system.Pipes.Count; i++)
                    {
                        TPipe pipe = (TPipe)system.Pipes[i];

                        for (int j = 0; j < pipe.PipeLines.Count; j++)
                        {
                            TPipeLine line = (TPipeLine)pipe.PipeLines[j];
                            if (line.PipeStart.X < minX) minX = line.PipeStart.X;
                            if (line.PipeEnd.X < minX) minX = line.PipeEnd.X;
                        }
                    }
                }

                if (wiring)
                {
                    for (int i = 0; i < system.WiringBlocks.Count; i++)
                    {
                        TWiringBlock block = (TWiringBlock)system.WiringBlocks[i];

                        for (int j = 0; j < block.PRINTControlWires.Count; j++)
                        {
                            TControlWire controlWire = (TControlWire)block.PRINTControlWires[j];
                            if (controlWire.wireStart.X < minX) minX = controlWire.wireStart.X;
                        }
                    }

                    foreach (TSystemController systemController in _currentProject.projectControllers)
                    {
                        if (systemController.systemRef == system)
                        {
                            if (systemController.x < minX) minX = systemController.x;
                        }
                    }
                }
            }

            // Nothing was found, so the float.MaxValue sentinel is replaced by 0 instead of
            // pushing the origin to an absurd value.
            if (minX == float.MaxValue)
                minX = 0;

            return minX;
        }

        /// <summary>
        /// Same selection rules as getMinX, applied to Y positions, pipe and wire start Y, and
        /// controller y. An empty set likewise gives 0.
        /// </summary>
        private float getMinY(TSystem system, bool wiring,
            ArrayList indoorList, ArrayList branchList, ArrayList SVKList, List<TPipe> pipeList)
        {
            float minY = float.MaxValue;

            if (printFromBranch != null)
            {
                for (int i = 0; i < indoorList.Count; i++)
                {
                    TIndoor indoor = (TIndoor)indoorList[i];
                    if (Math.Truncate(indoor.YPos) < minY)
                        minY = Convert.ToSingle(Math.Truncate(indoor.YPos));
                }

                for (int i = 0; i < branchList.Count; i++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)branchList[i];
                    if (branch.YPos < minY)
                        minY = branch.YPos;
                }

                for (int i = 0; i < SVKList.Count; i++)
                {
                    TSolenoid svk = (TSolenoid)SVKList[i];
                    if (svk.YPos < minY)
                        minY = svk.YPos;
                }

                for (int i = 0; i < pipeList.Count; i++)
                {
                    TPipe pipe = pipeList[i];
                    for (int j = 0; j < pipe.PipeLines.Count; j++)
                    {
                        TPipeLine line = (TPipeLine)pipe.PipeLines[j];
                        if (line.PipeStart.Y < minY) minY = line.PipeStart.Y;
                        if (line.PipeEnd.Y < minY) minY = line.PipeEnd.Y;
                    }
                }
            }
            else
            {
                for (int i = 0; i < system.OutdoorUnits.Count; i++)
                {
                    TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[i];
                    if (Math.Truncate(outdoor.YPos) < minY)
                        minY = Convert.ToSingle(Math.Truncate(outdoor.YPos));
                }

                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    TImageObject branch = (TImageObject)system.DrawingObjects[i];
                    if (Math.Truncate(branch.YPos) < minY)
                        minY = Convert.ToSingle(Math.Truncate(branch.YPos));
                }

                if (!wiring)
                {
                    for (int i = 0; i < system.Pipes.Count; i++)
                    {
                        TPipe pipe = (TPipe)system.Pipes[i];

                        for (int j = 0; j < pipe.PipeLines.Count; j++)
                        {
                            TPipeLine line = (TPipeLine)pipe.PipeLines[j];
                            if (line.PipeStart.Y < minY) minY = line.PipeStart.Y;
                            if (line.PipeEnd.Y < minY) minY = line.PipeEnd.Y;
                        }
                    }
                }

                if (wiring)
                {
                    for (int i = 0; i < system.WiringBlocks.Count; i++)
                    {
                        TWiringBlock block = (TWiringBlock)system.WiringBlocks[i];

                        for (int j = 0; j < block.PRINTControlWires.Count; j++)
                        {
                            TControlWire controlWire = (TControlWire)block.PRINTControlWires[j];
                            if (controlWire.wireStart.Y < minY) minY = controlWire.wireStart.Y;
                        }
                    }

                    foreach (TSystemController systemController in _currentProject.projectControllers)
                    {
                        if (systemController.systemRef == system)
                        {
                            if (systemController.y < minY) minY = systemController.y;
                        }
                    }
                }
            }

            if (minY == float.MaxValue)
                minY = 0;

            return minY;
        }

        /// <summary>
        /// Returns the largest X. It starts from 0, so a region lying wholly at negative X still
        /// reports 0. Object positions are truncated and then given 1 unit of width, so XPos 3.7
        /// gives 4. Pipe ends add 0.5, wire starts 0.2 and controllers 1.2. In branch mode with
        /// wiring set, solenoids and pipes are skipped, unlike in getMinX.
        /// </summary>
        private float getMaxX(TSystem system, bool wiring,
            ArrayList indoorList, ArrayList branchList, ArrayList SVKList, List<TPipe> pipeList)
        {
            float maxX = 0;

            if (printFromBranch != null)
            {
                for (int i = 0; i < indoorList.Count; i++)
                {
                    TIndoor indoor = (TIndoor)indoorList[i];
                    if (Math.Truncate(indoor.XPos) + 1 > maxX)
                        maxX = Convert.ToSingle(Math.Truncate(indoor.XPos) + 1);
                }

                for (int i = 0; i < branchList.Count; i++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)branchList[i];
                    if (branch.XPos > maxX)
                        maxX = branch.XPos;
                }

                if (!wiring)
                {
                    for (int i = 0; i < SVKList.Count; i++)
                    {
                        TSolenoid svk = (TSolenoid)SVKList[i];
                        if (svk.XPos > maxX)
                            maxX = svk.XPos;
                    }

                    for (int i = 0; i < pipeList.Count; i++)
                    {
                        TPipe pipe = pipeList[i];
                        for (int j = 0; j < pipe.PipeLines.Count; j++)
                        {
                            TPipeLine line = (TPipeLine)pipe.PipeLines[j];
                            if (line.PipeStart.X + 0.5f > maxX) maxX = line.PipeStart.X + 0.5f;
                            if (line.PipeEnd.X + 0.5f > maxX) maxX = line.PipeEnd.X + 0.5f;
                        }
                    }
                }
            }
            else
            {
                // In system mode every outdoor unit and drawing object extends the bound by its
                // truncated position plus 1. For example, XPos 5.2 gives 6.
                for (int i = 0; i < system.OutdoorUnits.Count; i++)
                {
                    TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[i];
                    if (Math.Truncate(outdoor.XPos) + 1 > maxX)
                        maxX = Convert.ToSingle(Math.Truncate(outdoor.XPos) + 1);
                }

                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    TImageObject branch = (TImageObject)system.DrawingObjects[i];
                    if (Math.Truncate(branch.XPos) + 1 > maxX)
                        maxX = Convert.ToSingle(Math.Truncate(branch.XPos) + 1);
                }

                if (!wiring)
                {
                    for (int i = 0; i < system.Pipes.Count; i++)
                    {
                        TPipe pipe = (TPipe)system.Pipes[i];

                        for (int j = 0; j < pipe.PipeLines.Count; j++)
                        {
                            TPipeLine line = (TPipeLine)pipe.PipeLines[j];
                            if (line.PipeStart.X + 0.5f > maxX) maxX = line.PipeStart.X + 0.5f;
                            if (line.PipeEnd.X + 0.5f > maxX) maxX = line.PipeEnd.X + 0.5f;
                        }
                    }
                }

                if (wiring)
                {
                    for (int i = 0; i < system.WiringBlocks.Count; i++)
                    {
                        TWiringBlock block = (TWiringBlock)system.WiringBlocks[i];

                        for (int j = 0; j < block.PRINTControlWires.Count; j++)
                        {
                            TControlWire controlWire = (TControlWire)block.PRINTControlWires[j];
                            if (controlWire.wireStart.X + 0.2f > maxX) maxX = controlWire.wireStart.X + 0.2f;
                        }
                    }

                    foreach (TSystemController systemController in _currentProject.projectControllers)
                    {
                        if (systemController.systemRef == system)
                        {
                            if (systemController.x + 1.2f > maxX) maxX = systemController.x + 1.2f;
                        }
                    }
                }
            }

            return maxX;
        }

        /// <summary>
        /// Returns the largest Y, again starting at 0. In system mode with wiring, outdoor units
        /// and drawing objects reserve 1.4 units instead of 1, so YPos 2.3 gives 3.4 rather than 3.
        /// Controllers add 1.4 and wire starts 0.2.
        /// </summary>
        private float getMaxY(TSystem system, bool wiring,
            ArrayList indoorList, ArrayList branchList, ArrayList SVKList, List<TPipe> pipeList)
        {
            float maxY = 0;

            // In branch mode only indoor units get the extra unit. Branches, solenoids and pipe
            // endpoints are taken as they stand, and the wiring flag is not consulted.
            if (printFromBranch != null)
            {
                for (int i = 0; i < indoorList.Count; i++)
                {
                    TIndoor indoor = (TIndoor)indoorList[i];
                    if (Math.Truncate(indoor.YPos) + 1 > maxY)
                        maxY = Convert.ToSingle(Math.Truncate(indoor.YPos) + 1);
                }

                for (int i = 0; i < branchList.Count; i++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)branchList[i];
                    if (branch.YPos > maxY)
                        maxY = branch.YPos;
                }

                for (int i = 0; i < SVKList.Count; i++)
                {
                    TSolenoid svk = (TSolenoid)SVKList[i];
                    if (svk.YPos > maxY)
                        maxY = svk.YPos;
                }

                for (int i = 0; i < pipeList.Count; i++)
                {
                    TPipe pipe = pipeList[i];
                    for (int j = 0; j < pipe.PipeLines.Count; j++)
                    {
                        TPipeLine line = (TPipeLine)pipe.PipeLines[j];
                        if (line.PipeStart.Y > maxY) maxY = line.PipeStart.Y;
                        if (line.PipeEnd.Y > maxY) maxY = line.PipeEnd.Y;
                    }
                }
            }
            else
            {
                for (int i = 0; i < system.OutdoorUnits.Count; i++)
                {
                    TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[i];
                    if (wiring)
                    {
                        if (Math.Truncate(outdoor.YPos) + 1.4f > maxY)
                            maxY = Convert.ToSingle(Math.Truncate(outdoor.YPos) + 1.4f);
                    }
                    else
                    {
                        if (Math.Truncate(outdoor.YPos) + 1 > maxY)
                            maxY = Convert.ToSingle(Math.Truncate(outdoor.YPos) + 1);
                    }
                }

                for (int i = 0; i < system.DrawingObjects.Count; i++)
                {
                    TImageObject branch = (TImageObject)system.DrawingObjects[i];
                    if (wiring)
                    {
                        if (Math.Truncate(branch.YPos) + 1.4f > maxY)
                            maxY = Convert.ToSingle(Math.Truncate(branch.YPos) + 1.4f);
                    }
                    else
                    {
                        if (Math.Truncate(branch.YPos) + 1 > maxY)
                            maxY = Convert.ToSingle(Math.Truncate(branch.YPos) + 1);
                    }
                }

                // Without wiring, pipe endpoints add 0.5, matching the X padding in getMaxX.
                if (!wiring)
                {
                    for (int i = 0; i < system.Pipes.Count; i++)
                    {
                        TPipe pipe = (TPipe)system.Pipes[i];

                        for (int j = 0; j < pipe.PipeLines.Count; j++)
                        {
                            TPipeLine line = (TPipeLine)pipe.PipeLines[j];
                            if (line.PipeStart.Y + 0.5f > maxY) maxY = line.PipeStart.Y + 0.5f;
                            if (line.PipeEnd.Y + 0.5f > maxY) maxY = line.PipeEnd.Y + 0.5f;
                        }
                    }
                }

                if (wiring)
                {
                    for (int i = 0; i < system.WiringBlocks.Count; i++)
                    {
                        TWiringBlock block = (TWiringBlock)system.WiringBlocks[i];

                        for (int j = 0; j < block.PRINTControlWires.Count; j++)
                        {
                            TControlWire controlWire = (TControlWire)block.PRINTControlWires[j];
                            if (controlWire.wireStart.Y + 0.2f > maxY) maxY = controlWire.wireStart.Y + 0.2f;
                        }
                    }

                    foreach (TSystemController systemController in _currentProject.projectControllers)
                    {
                        if (systemController.systemRef == system)
                        {
                            if (systemController.y + 1.4f > maxY) maxY = systemController.y + 1.4f;
                        }
                    }
                }
            }

            return maxY;
        }
    }
}
