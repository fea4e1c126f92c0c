/*
 * Builds the printed report for the DevExpress preview. When link2 raises CreateDetailArea, the
 * handler sets page margins, opens a subreport and sorts each system's drawing objects so
 * solenoids come before indoor units. It then emits the cover page, each system's piping, wiring
 * and power pages, project wiring, the equipment list, calculation results and the price list, as
 * PrintOptions selects them, with a page break after each section. The helpers all draw through
 * GetGraphics(e) on the same CreateAreaEventArgs: branch images, lines and strings with negative
 * coordinates clamped to zero, images scaled by aspect ratio, and arcs built from line segments. A
 * localizer maps preview UI strings to translator entries, and small nested types support sorting
 * and equipment grouping.
 */
using DevExpress.XtraPrinting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Localization;
using System.Linq;
using LanriDor.Classes;
using LanriDor.Design;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using System.Text;
using ValnoVo;
using Vrf.Core;

namespace LanriDor
{
    public partial class TfrmPrintPreview : Form
    {
        /// <summary>
        /// Draws one branch at model point (x, y), which maps to the page as margin + coordinate *
        /// zoom. Image height is always 0.075 * zoomx and width is that height times the image's
        /// width/height ratio. Offsets along both axes are also scaled by zoomx, so only the base
        /// point uses zoomy. Branches downstream of a header draw nothing here unless they are the
        /// visible header itself.
        /// </summary>
        private void printBranch(float x, float y, CreateAreaEventArgs e, float scale, float zoomx, float zoomy, TBranchImageLocation branch, float xMargin, float yMargin)
        {
            BrickGraphics g = this.GetGraphics(e);
            
            // these are working outdoor images
            if (!branch.isDownstreamOfHeader)
            {
                // Outdoor branches use a T-branch bitmap chosen by T_orientation, not orientation.
                // Each case has its own hand-tuned offsets so the T sits centred on the pipe line.
                if (branch.outdoor)
                {
                    Bitmap img;

                    // because use of zoomx and zoomy for x and y seems to help printing
                    // we need to move the T-branch up / down and left/right to be in the middle of the line
                    float aspectRatio = 0f;
                    RectangleF displayRect=new RectangleF();

                    switch (branch.T_orientation)
                    {
                        case "U":   // actully up : pointing to the right  orientation == "R" && T_orientatin=="U"  the T-branch is pointing South
                            // need to be moved right & Up
                            img = TImages.Print_Up_TBranch;
                            // Width/height ratio, so the drawn width keeps the bitmap's
                            // proportions at the fixed height.
                            aspectRatio = System.Convert.ToSingle(img.Width) / System.Convert.ToSingle(img.Height);
                            // Example with xMargin = yMargin = 10, x = y = 0.5 and zoomx = zoomy =
                            // 1000: left = 10 + 500 - 40 + 2.5 = 472.5, top = 10 + 500 - 55 = 455,
                            // height = 75, width = 75 * aspectRatio.
                            displayRect = new RectangleF(xMargin + x * zoomx - 0.08f * zoomx / 2f + 0.0025f * zoomx, yMargin + y * zoomy - 0.11f * zoomx / 2f, (0.075f * zoomx) * aspectRatio, 0.075f * zoomx);
                            break;
                        case "D":   // actully down : pointing to the right  orientation == "R" && T_orientatin=="D"  the T-branch is pointing North
                            img = TImages.Print_Down_TBranch;
                            aspectRatio = System.Convert.ToSingle(img.Width) / System.Convert.ToSingle(img.Height);
                            displayRect = new RectangleF(xMargin + x * zoomx - 0.075f * zoomx / 2f, yMargin + y * zoomy - 0.04f * zoomx / 2f, (0.075f * zoomx) * aspectRatio, 0.075f * zoomx);
                            break;
                        case "L":  // actully left : pointing down  orientation == "D" && T_orientatin=="L"  the T-branch is pointing West
                            img = TImages.Print_Left_TBranch;
                            aspectRatio = System.Convert.ToSingle(img.Width) / System.Convert.ToSingle(img.Height);
                            displayRect = new RectangleF(xMargin + x * zoomx - 0.1f * zoomx / 2f - 0.003f * zoomx, yMargin + y * zoomy - 0.08f * zoomx / 2f, (0.075f * zoomx) * aspectRatio, 0.075f * zoomx);
                            break;
                        case "R":   // actully right : pointing down  orientation == "D" && T_orientatin=="R"  the T-branch is pointing East
                            img = TImages.Print_Right_TBranch;
                            aspectRatio = System.Convert.ToSingle(img.Width) / System.Convert.ToSingle(img.Height);
                            displayRect = new RectangleF(xMargin + x * zoomx - 0.1f * zoomx / 2f + 0.03f * zoomx, yMargin + y * zoomy - 0.12f * zoomx / 2f + 0.0235f * zoomx, (0.075f * zoomx) * aspectRatio, 0.075f * zoomx);
                            break;
                        default:
                            img = TImages.Print_Right_TBranch;
                            displayRect = new RectangleF(xMargin + x * zoomx - 0.1f * zoomx / 2f, yMargin + y * zoomy - 0.12f * zoomx / 2f, (0.075f * zoomx) * aspectRatio, 0.075f * zoomx);
                            break;
                    }

                    // Magenta pixels become transparent, so the page shows through around the
                    // branch shape.
                    img.MakeTransparent(Color.Magenta);
                    g.BackColor = Color.Transparent;

                    // draw image
                    g.DrawImage(img,
                        displayRect,
                        BorderSide.None, Color.Transparent);


                    // draw the branch model text
                    SizeF branchModelTextSize = g.MeasureString(branch.branchModelID.ToString());
                    // The model-ID label sits directly above the image, left-aligned with the
                    // image's left edge, and is exactly as large as the measured text.
                    RectangleF branchModelTextRect =
                        new RectangleF(displayRect.X,
                            displayRect.Top - branchModelTextSize.Height, branchModelTextSize.Width, branchModelTextSize.Height);

                    g.Font = this.MainPrintFont;
                    this.DrawString(e, branch.branchModelID.ToString(), Color.Black,
                        branchModelTextRect, BorderSide.None);
                }
                else
                {
                    // Non-T branches pick the bitmap by orientation; an unrecognised value falls
                    // back to the right-pointing image, as in the T-branch switch.
                    Bitmap img;
                    switch (branch.orientation)
                    {
                        case "U":
                            img = TImages.Print_Up_Branch;
                            break;
                        case "D":
                            img = TImages.Print_Down_Branch;
                            break;
                        case "L":
                            img = TImages.Print_Left_Branch;
                            break;
                        case "R":
                            img = TImages.Print_Right_Branch;
                            break;
                        default:
                            img = TImages.Print_Right_Branch;
                            break;
                    }
                    img.MakeTransparent(Color.Magenta);
                    g.BackColor = Color.Transparent;

                    // The image's top is placed half its height above the point, so it is centred
                    // vertically. Its left is placed half the height (not half the width) left of
                    // the point, so it is centred horizontally only when the image is square.
                    float aspectRatio = System.Convert.ToSingle(img.Width) / System.Convert.ToSingle(img.Height);

                    // draw image
                    g.DrawImage(img,
                        new RectangleF(xMargin + x * zoomx - 0.075f * zoomx / 2f, yMargin + y * zoomy - 0.075f * zoomx / 2f, (0.075f * zoomx) * aspectRatio, 0.075f * zoomx),
                        BorderSide.None, Color.Transparent);


                    // draw the branch model text
                    SizeF branchModelTextSize = g.MeasureString(branch.branchModelID.ToString());
                    // The label is centred horizontally on a point 0.005 * zoomx left of the
                    // branch position and sits immediately above the image top.
                    RectangleF branchModelTextRect =
                        new RectangleF(xMargin + x * zoomx - 0.01f * zoomx / 2f - branchModelTextSize.Width / 2f,
                            yMargin + y * zoomy - 0.075f * zoomx / 2f - branchModelTextSize.Height, branchModelTextSize.Width, branchModelTextSize.Height);

                    g.Font = this.MainPrintFont;
                    this.DrawString(e, branch.branchModelID.ToString(), Color.Black,
                        branchModelTextRect, BorderSide.None);
                }
            }
            else
            // show header
            {
                // ignore branches before the header  If..Else under headers.
                if (branch.visible == true)
                {
                    // Only a visible header branch prints, delegating everything (coordinates,
                    // zoom, margins and font) to THeaderPrinter.
                    if (branch.isHeader == true)
                    {
                        THeaderPrinter.PrintHeader(_sa.TALVATOData, this, x, y, e, scale, zoomx, zoomy, branch, xMargin, yMargin, this.MainPrintFont);
                    }
                }
            }
        }
        /// <summary>
		/// Draws a line between two points
		/// </summary>
		/// <param name="pt1">Point 1</param>
		/// <param name="pt2">Point 2</param>
		public void DrawLine(CreateAreaEventArgs e, PointF pt1, PointF pt2, Color foreColour, float width)
        {
            // Each coordinate is clamped to zero on its own, so a line that crosses the left or
            // top edge is redrawn with a changed slope rather than clipped. For example, (-5,
            // 10)-(15, 30) becomes (0, 10)-(15, 30).
            BrickGraphics g = this.GetGraphics(e);

            float pt1x = pt1.X;
            float pt1y = pt1.Y;
            float pt2x = pt2.X;
            float pt2y = pt2.Y;

            // these test are to avoid and exception being thrown by the print system when it tries to print a line
            // with -ve coords It's still possiblke to generate an exception if the Y coord are -ve
            if (pt1x < 0)
            {
                pt1x = 0f;
            }
            if (pt2x < 0)
            {
                pt2x = 0f;
            }
            if (pt1y < 0)
            {
                pt1y = 0f;
            }
            if (pt2y < 0)
            {
                pt2y = 0f;
            }

            PointF startPoint = new PointF(pt1x, pt1y);
            PointF endPoint = new PointF(pt2x, pt2y);
            g.DrawLine(startPoint, endPoint, foreColour, width);
        }


        /// <summary>
        /// Draw string but adjusts values if they're -ve because the printing system doesn't liek -ve values.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="c"></param>
        /// <param name="boundingRect"></param>
        /// <param name="side"></param>
        public void DrawString(CreateAreaEventArgs e, string text, Color c, RectangleF boundingRect, BorderSide side)
        {
            // Only the left and top edges are clamped; right and bottom stay where they were, so
            // an off-page rectangle shrinks. For example, Left -8 with Width 20 becomes Left 0
            // with Width 12.
            BrickGraphics g = this.GetGraphics(e);

            float left = boundingRect.Left;
            float right = boundingRect.Right;
            float top = boundingRect.Top;
            float bottom = boundingRect.Bottom;

            if (left < 0)
            {
                left = 0f;
            }
            if (top < 0)
            {
                top = 0f;
            }

            // The width and height are rebuilt from the preserved right and bottom edges, which
            // gives the shrink described above.
            RectangleF adjRect = new RectangleF(left, top, right - left, bottom - top);
            g.DrawString(text, c, adjRect, side);
        }
        /// <summary>
        /// Handler for link2's CreateDetailArea; it runs every time the document is created.
        /// Sections print in a fixed order: cover page; then per system mounting piping, mounting
        /// wiring, piping, wiring and power; then project wiring, equipment list, calculation
        /// results and price list.
        /// </summary>
        public void link2_CreateDetailArea(object sender, CreateAreaEventArgs e)
        {
            BrickGraphics g = this.GetGraphics(e);

            // pageNo restarts at 1 on each rebuild, so regenerated previews number from the
            // beginning.
            pageNo = 1;
            g.PrintingSystem.PageSettings.LeftMargin = 30;
            g.PrintingSystem.PageSettings.RightMargin = 30;
            g.PrintingSystem.PageSettings.TopMargin = 30;
            g.PrintingSystem.PageSettings.BottomMargin = 30;

            // All sections are written inside one subreport anchored at the origin, which is
            // closed by EndSubreport after the last section.
            g.PrintingSystem.BeginSubreport(new PointF(0f, 0f));

            // Sort by address
            var indoorUnitsSpecialComparerAvoidSolenoids = new IndoorUnitsSpecialComparerAvoidSolenoids();
            // Sorting reorders each system's DrawingObjects list in place before any section is
            // printed. The comparer puts solenoids first and orders indoor units by unitNumber
            // case-insensitively. Any other object type reaching the comparer throws
            // ArgumentException.
            foreach (var systemViewModelBase in _systems)
            {
                ((TSystem) systemViewModelBase).DrawingObjects.Sort(indoorUnitsSpecialComparerAvoidSolenoids);
            }


            if (this.PrintOptions.CoverPage == true)
            {
                this.printCoverPage(e);
                this.pageBreak(e);
            }

            // Drawings get the full client width and 50 units less than the client height; the
            // non-mounting wiring page reserves a further 40 units for the controllers legend.
            SizeF sz = g.ClientPageSize;

            foreach (var systemViewModelBase in _systems)
            {
                var system = (TSystem) systemViewModelBase;

                // Only the first drawing of each system is used. If a system has no drawings,
                // vrfDrawing is null and isMounting is false.
                var vrfDrawing = system.GetDrawings().FirstOrDefault();
                var isMounting = vrfDrawing is MountingDrawing;

                // Mounting systems can print both the raw piping and wiring drawings here and
                // again through the Piping and Wiring options below, each on its own page.
                if (this.PrintOptions.MountingPiping &&
                    isMounting)
                {
                    PrintDrawing(vrfDrawing, ActiveSchema.Piping, e, new SizeF(sz.Width, sz.Height - 50));
                    this.pageBreak(e);
                }

                if (this.PrintOptions.MountingWiring &&
                    isMounting)
                {
                    var drawingSize = new SizeF(sz.Width, sz.Height - 50);
                    
                    PrintDrawing(vrfDrawing, ActiveSchema.Wiring, e, drawingSize);
                    pageBreak(e);
                }

                if (this.PrintOptions.Piping)
                {
                    // For mounting systems, coordinates are recalculated for the requested schema
                    // before the dedicated printer runs, because the same system is laid out
                    // differently for piping and wiring.
                    if (isMounting)
                    {
                        system.CalculateCoordinates(ActiveSchema.Piping);
                        this.printPipework(e, system);
                    }
                    else
                    {
                        PrintDrawing(vrfDrawing, ActiveSchema.Piping, e, new SizeF(sz.Width, sz.Height - 50));
                    }
                    this.pageBreak(e);
                }
                if (this.PrintOptions.Wiring)
                {
                   
                    if (isMounting)
                    {
                        system.CalculateCoordinates(ActiveSchema.Wiring);
                        printWiringDiagram(e, system);
                    }
                    else
                    {
                        // The legend is given drawingSize.Height as its vertical position, which
                        // places it just below the drawing area.
                        var drawingSize = new SizeF(sz.Width, sz.Height - 50 - 40);

                        PrintDrawing(vrfDrawing, ActiveSchema.Wiring, e, drawingSize);
                        PrintControllersLegend(e, system, drawingSize.Height, drawingSize.Width);    
                    }
                    this.pageBreak(e);
                }

                if (this.PrintOptions.Power)
                {
                    // Power always uses printWiringDiagram with the flag set to true; only
                    // mounting systems have their wiring coordinates recalculated first.
                    if (isMounting)
                    {
                        system.CalculateCoordinates(ActiveSchema.Wiring);
                    }
                    this.printWiringDiagram(e, system, true);
                    this.pageBreak(e);
                }
            }

            if (this.PrintOptions.ProjectWiring)
            {
                this.printProjectWiringTreeView(e);
                this.pageBreak(e);
            }


            // The model list is built once and shared by the equipment list, calculation results
            // and price list sections.
            var vrfSystems = new List<SystemModel>(_systems.Select(viewModel=>viewModel.Model)); 
            
            if (this.PrintOptions.EquipmentList)
            {
                this.PrintEquipmentList(e, vrfSystems, _currentProject, TfrmControlsTreeView.controlsTreeView);
                this.pageBreak(e);
            }
            if (this.PrintOptions.CalculationResults)
            {
                this.printIDUList(e, vrfSystems);
                this.pageBreak(e);
            }
            if (this.PrintOptions.PriceList)
            {
                this.PrintPriceList(e, vrfSystems, _currentProject, TfrmControlsTreeView.controlsTreeView);
                this.pageBreak(e);
            }
            g.PrintingSystem.EndSubreport();

            // had to do this otherwise printing the same drawing file causes system to lock
            TDeclarations.FlushMemory();
            // Cleared once the first full build finishes; later rebuilds, such as after page
            // settings change, see it as false.
            this.firstPass = false;
        }

        /// <summary>
        /// Prints a two-band table with one row per system that has warnings. Rows are "name=value"
        /// pairs joined by "|", with names matching the column names "system" and "warnings".
        /// Entries that are not TSystem, and systems with null or empty Warnings, add no row.
        /// </summary>
        private void PrintSystemsWarnings(CreateAreaEventArgs e, ArrayList inputSystems)
        {
            BrickGraphics g = this.GetGraphics(e);

            TPrintTable table = new TPrintTable();
            table.cellPadding = 2.5F;
            table.showBandHeader = true;

            // Band titles come from translator entries 16 and 809, and override the blank column
            // titles.
            TPrintTableBand tableBand = table.addBand(_sa.translateString(16));
            tableBand.bandTitleAlignment = "C";
            tableBand.bandTitleVAlignment = "C";
            tableBand.overwriteColumnTitle = true;

            var tableBand2 = table.addBand(_sa.translateString(809));
            tableBand2.bandTitleAlignment = "C";
            tableBand2.bandTitleVAlignment = "C";
            tableBand2.overwriteColumnTitle = true;

           tableBand.addColumn("", "system", 1, 0.5F);
           
           tableBand2.addColumn("", "warnings", 1, 2.6F).columnTitleAlignment = "C";


           for (int i = 0; i < inputSystems.Count; i++)
           {
               var system = inputSystems[i] as TSystem;
               if (system != null && system.Warnings != null && system.Warnings.Count > 0)
               {
                   string formatedWarnings = GetSystemFormattedWarnings(system);
                   // Each warning is already followed by a newline, and one more is appended to
                   // end the row text.
                   string warningsRow = string.Format("system={0}|warnings={1}{2}", system.SystemName, formatedWarnings, Environment.NewLine);
                   table.addDataRowLEVEL1(warningsRow);

               }
           }

           // The first two arguments are both 0.5% of the page width, and the third is 99% of it.
           table.Print(g.ClientPageSize.Width * 0.005F, g.ClientPageSize.Width * 0.005F, g.ClientPageSize.Width * 0.99F, e);
        }

        /// <summary>
        /// Joins the warning descriptions with AppendLine, one per line with a trailing newline
        /// each. An empty Warnings list gives an empty string.
        /// </summary>
        private string GetSystemFormattedWarnings(TSystem inputSystem)
        {
            StringBuilder res = new StringBuilder();

            foreach (TWarnings warning in inputSystem.Warnings)
            {
                res.AppendLine(warning.warningDescrition);
            }
            return res.ToString();
        }

        /// <summary>
        /// Returns true at the first TSystem whose Warnings is non-null and non-empty. An empty
        /// list, or one holding no such system, returns false.
        /// </summary>
        private bool IsSystemsHasWarnings(ArrayList inputSystems)
        {
            bool isExist = false;
            for (int i = 0; i < inputSystems.Count; i++)
            {
                var system = inputSystems[i] as TSystem;
                if (system != null && system.Warnings != null && system.Warnings.Count > 0)
                {
                    isExist = true;
                    break;
                }
            }

            return isExist;
        }

        /// <summary>
        /// A page-settings change resets link2's margins to 50 and rebuilds the document, which
        /// runs link2_CreateDetailArea again, and that handler sets the PageSettings margins to 30.
        /// </summary>
        private void ps_PageSettingsChanged(object sender, EventArgs e)
        {
            this.link2.Margins.Left = 50;
            this.link2.Margins.Right = 50;
            this.link2.Margins.Top = 50;
            this.link2.Margins.Bottom = 50;
            this.link2.CreateDocument();
        }
        /// <summary>
        /// Same as the full overload, with a white background.
        /// </summary>
        public void printImage(CreateAreaEventArgs e, Bitmap img, float x, float y, float displayWidth, bool VCentre = false)
        {
            this.printImage(e, img, x, y, displayWidth, VCentre, Color.White);
        }
        /// <summary>
        /// Scales the image to displayWidth and keeps proportions. For a 200x100 image and
        /// displayWidth 50, the height is 50 * 0.5 = 25. With VCentre the top becomes y - 12.5, so
        /// y marks the image's vertical middle instead of its top.
        /// </summary>
        public void printImage(CreateAreaEventArgs e, Bitmap img, float x, float y, float displayWidth, bool VCentre, Color bgColor)
        {
            BrickGraphics g = this.GetGraphics(e);

            float aspectRatio = Convert.ToSingle(img.Height) / Convert.ToSingle(img.Width);

            if (VCentre == true)
            {
                g.DrawImage(img, new RectangleF(x, y - displayWidth * aspectRatio * 0.5f, displayWidth, displayWidth * aspectRatio), BorderSide.None, bgColor);
            }
            else
            {
                g.DrawImage(img, new RectangleF(x, y, displayWidth, displayWidth * aspectRatio), BorderSide.None, bgColor);
            }
        }
        /// <summary>
        /// Black-line overload of the arc drawer.
        /// </summary>
        public void DrawArc(CreateAreaEventArgs e, double centreX, double centreY, double radius, double startAngle, double endAngle)
        {
            this.DrawArc(e, centreX, centreY, radius, startAngle, endAngle, Color.Black);
        }
        /// <summary>
        /// Approximates an arc with 15 straight segments through 16 points, with angles in radians.
        /// Segments go to g.DrawLine directly, so this method does not apply DrawLine's
        /// negative-coordinate clamping.
        /// </summary>
        public void DrawArc(CreateAreaEventArgs e, double centreX, double centreY, double radius, double startAngle, double endAngle, Color lineColour)
        {
            BrickGraphics g = this.GetGraphics(e);

            double angleInc;
            double currentAngle;

            double newX;
            double newY;

            double lastX = 0;
            double lastY = 0;

            int angleIncCount = 15;
           
            int i;

            // When start exceeds end, the sweep wraps through a full turn (the constant is close
            // to 2π). For example, start 4.712 and end 1.571 give a span of about 3.142 and a step
            // of about 0.209. Start 0 and end 1.571 give a step of about 0.105.
            if (startAngle > endAngle)
            {
                angleInc = (Math.Abs(6.283185253783088 - startAngle + endAngle) / angleIncCount);
            }
            else
            {
                angleInc = (Math.Abs(endAngle - startAngle) / angleIncCount);
            }

            currentAngle = startAngle;

            // There is one more iteration than segments; the first iteration only records the
            // starting point, and each later one draws from the previous point.
            for (i = 1; i <= angleIncCount + 1; i++)
            {
                // draw line between this and last point
                newX = centreX + radius * Math.Cos(currentAngle);
                // Page coordinates grow downward, so subtracting the sine turns increasing angles
                // counter-clockwise as seen on the page.
                newY = centreY - radius * Math.Sin(currentAngle);      // I don't know why but it needs to be minus!?

                if (i > 1)
                {
                    g.DrawLine(new PointF(Convert.ToSingle(lastX), Convert.ToSingle(lastY)), new PointF(Convert.ToSingle(newX), Convert.ToSingle(newY)), lineColour, 0.5F);
                }

                lastX = newX;
                lastY = newY;

                currentAngle = currentAngle + angleInc;
            }

            return;
        }

        /// <summary>
        /// When the form closes, the printing system's generated pages are cleared before memory is
        /// flushed.
        /// </summary>
        void TfrmPrintPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // clear content
            ps.ClearContent();
            // had to do this otherwise printing the same drawing file causes system to lock

            TDeclarations.FlushMemory();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Supplies preview UI text from numbered entries in PLoc_translator, which must be
        /// assigned before any mapped ID is requested. IDs not listed return an empty string rather
        /// than the default text. Scroll items in the file menu reuse the menu-item entries 139,
        /// 140, 141, 142 and 96.
        /// </summary>
        public class TALVATOPrintLocalizer : PreviewLocalizer
        {
            public TTranslator PLoc_translator;

            public override string GetLocalizedString(DevExpress.XtraPrinting.Localization.PreviewStringId id)
            {

                switch (id)
                {
                    case PreviewStringId.MenuItem_LastPage:
                        return PLoc_translator.getString(134); // Last _page
                    case PreviewStringId.MenuItem_FirstPage:
                        return PLoc_translator.getString(135); // "&First page"
                    case PreviewStringId.MenuItem_NextPage:
                        return PLoc_translator.getString(136); // "&Next page"
                    case PreviewStringId.MenuItem_PreviousPage:
                        return PLoc_translator.getString(137); // "&Previous page"
                    case PreviewStringId.MenuItem_NextLine:
                        return PLoc_translator.getString(15); // "&Next line"
                    case PreviewStringId.MenuItem_PreviousLine:
                        return PLoc_translator.getString(138); // "&Previous line"
                    case PreviewStringId.MenuItem_ScrollDown:
                        return PLoc_translator.getString(139); // "Scroll &down"
                    case PreviewStringId.MenuItem_ScrollDown_Accel:
                        return PLoc_translator.getString(140); //"PageDown"
                    case PreviewStringId.MenuItem_ScrollLeft:
                        return PLoc_translator.getString(141); // "Scroll &left"
                    case PreviewStringId.MenuItem_ScrollLeft_Accel:
                        return PLoc_translator.getString(96);
                    case PreviewStringId.MenuItem_ScrollRight:
                        return PLoc_translator.getString(142); // "Scroll &right"
                    case PreviewStringId.MenuItem_ScrollUp:
                        return PLoc_translator.getString(143); // scroll up
                    case PreviewStringId.MenuItem_ScrollUp_Accel:
                        return PLoc_translator.getString(144); // page up
                    case PreviewStringId.MenuItem_ScrollRight_Accel:
                        return PLoc_translator.getString(145);

                    case PreviewStringId.BarItem_SaveToolbar:
                        return PLoc_translator.getString(146); // Save

                    case PreviewStringId.Menu_File_ScrollRight:
                        return PLoc_translator.getString(142);// scroll right
                    case PreviewStringId.Menu_File_ScrollDown:
                        return PLoc_translator.getString(139);// scroll down
                    case PreviewStringId.MenuItem_Zoom:
                        return PLoc_translator.getString(147); // zoom
                    case PreviewStringId.Menu_File_Zoom_In:
                        return PLoc_translator.getString(12); // zoom in
                    case PreviewStringId.Menu_File_Zoom_Out:
                        return PLoc_translator.getString(13); // zoom out
                    case PreviewStringId.Menu_View_BestZoom:
                        return PLoc_translator.getString(148); // best zoom
                    case PreviewStringId.MenuItem_1Page:
                        return PLoc_translator.getString(149); // page 1
                    case PreviewStringId.MenuItem_TwoPages:
                        return PLoc_translator.getString(150); // page 2
                    case PreviewStringId.MenuItem_FourPages:
                        return PLoc_translator.getString(151); // page 4
                    case PreviewStringId.MenuItem_EightPages:
                        return PLoc_translator.getString(152); // page 8
                    case PreviewStringId.MenuItem_CustomPageNumber:
                        return PLoc_translator.getString(153); // custom
                    case PreviewStringId.MenuItem_ZoomFactor:
                        return PLoc_translator.getString(154); // zoom factor
                    case PreviewStringId.Menu_View_WholePage:
                        return PLoc_translator.getString(155);
                    case PreviewStringId.Menu_File_ScrollLeft_Accel:
                        return PLoc_translator.getString(96);
                    case PreviewStringId.Menu_File_ScrollLeft:
                        return PLoc_translator.getString(141);// scroll left
                    case PreviewStringId.Menu_File_ScrollDown_Accel:
                        return PLoc_translator.getString(140);// page down

                    case PreviewStringId.Toolbar_Strings_ZoomFactorEdit:
                        return PLoc_translator.getString(156);// zoom (edit box)
                    case PreviewStringId.Toolbar_Strings_ZoomFactorCombo:
                        return PLoc_translator.getString(157);// zoom factor (combo box)
                    case PreviewStringId.Toolbar_Strings_CurrentPage:
                        return PLoc_translator.getString(158);
                    case PreviewStringId.Toolbar_Strings_TotalPages:
                        return PLoc_translator.getString(159);
                    case PreviewStringId.PageOfTotalItem:
                        // The page-count texts are built from entry 146 with bracketed "#"
                        // placeholders. The format-string variant also adds entries 160 and 161.
                        return "[" + PLoc_translator.getString(146) + " #]";// Page _# of #
                    case PreviewStringId.PageOfTotalItemFormatString:
                        return "[" + PLoc_translator.getString(146) + " # " + PLoc_translator.getString(160) + " " + PLoc_translator.getString(161) + "#]";// Page _# of {0}
                    case PreviewStringId.ExportTo_SelectFormat:
                        return "[" + PLoc_translator.getString(162) + "]";// Export To ...
                    case PreviewStringId.Menu_File_ExportTo:
                        return "[" + PLoc_translator.getString(163) + "]";// Export To ...
                    case PreviewStringId.Toolbar_Strings_ExportTo:
                        return "[" + PLoc_translator.getString(164) + "]";// Export To ...
                }
                return String.Empty;
            }
        }




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the components container also disposes ps and link2, because both are
            // created with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmPrintPreview));
            this.ps = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.link2 = new DevExpress.XtraPrinting.Link(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ps)).BeginInit();
            this.SuspendLayout();
            // 
            // ps
            // 
            this.ps.Links.AddRange(new object[] {
            this.link2});
            this.ps.PageSettingsChanged += new System.EventHandler(this.ps_PageSettingsChanged);
            // 
            // link2
            // 
            this.link2.Landscape = true;
            this.link2.PrintingSystem = this.ps;
            this.link2.CreateDetailHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(this.link2_CreateDetailHeaderArea);
            this.link2.CreateDetailArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(this.link2_CreateDetailArea);
            // 
            // TfrmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 449);
            this.Name = "TfrmPrintPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TfrmPrintPreview";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TfrmPrintPreview_FormClosed);
            this.Shown += new System.EventHandler(this.TfrmPrintPreview_Shown);
            this.Load += new System.EventHandler(this.TfrmPrintPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ps)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Private classes

        /// <summary>
        /// Sort order for a system's drawing objects: any solenoid ranks before any non-solenoid,
        /// and two solenoids compare equal. Two indoor units compare by unitNumber, ignoring case,
        /// so "a2" and "A2" are equal. Any other pairing throws ArgumentException.
        /// </summary>
        private class IndoorUnitsSpecialComparerAvoidSolenoids : IComparer
        {
            int IComparer.Compare(object obj1, object obj2)
            {
                TSolenoid solenoid1 = obj1 as TSolenoid;
                TSolenoid solenoid2 = obj2 as TSolenoid;

                if (solenoid1 == null && solenoid2 != null)
                {
                    return 1;
                }

                if (solenoid1 != null && solenoid2 == null)
                {
                    return -1;
                }

                if (solenoid1 != null && solenoid2 != null)
                {
                    return 0;
                }

                TIndoor indoor1 = obj1 as TIndoor;
                TIndoor indoor2 = obj2 as TIndoor;
                
                if (indoor1 != null && indoor2 != null)
                {
                    return new CaseInsensitiveComparer().Compare(indoor1.unitNumber, indoor2.unitNumber);
                }
                
                throw new ArgumentException(String.Format("Objects has wrong types: {0}, {1}", obj1.GetType(), obj2.GetType()));
            }
        }


        /// <summary>
        /// Quantity, description and model for a group of controllers.
        /// </summary>
        public class TSystemControllerGroup
        {
            public int qty { get; set; }
            public string desc { get; set; }
            public string model { get; set; }

            /// <summary>
            /// The default state is qty 0, with "?" as both the description and the model.
            /// </summary>
            public TSystemControllerGroup()
                : this(0, "?", "?")
            { }

            /// <summary>
            /// Takes the description and model from the node data's partDesc and partModel.
            /// </summary>
            public TSystemControllerGroup(int pQty, ValnoVo.TCCData pNodeData)
                : this(pQty, pNodeData.partDesc, pNodeData.partModel)
            { }

            public TSystemControllerGroup(int pQty, string pDesc, string pModel)
            {
                qty = pQty;
                desc = pDesc;
                model = pModel;
            }
        }

        /// <summary>
        /// Pairs an equipment item with its quantity and the bitmap used to print it.
        /// </summary>
        private struct PrintListFormat
        {
            public TImageObject equipItem;
            public int qty;
            public Bitmap itemImage;
        }

        #endregion
    }
}
