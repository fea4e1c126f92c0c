/*
 * Converts DXF drawing text into black line drawings on white bitmaps and keeps the results as
 * static pictures for equipment and controllers. LoadImages reads a fixed list of files under the
 * program folder's AC directory once per process and stores each converted bitmap in its own
 * static field, while MappedImages converts and caches further files by path on first request.
 * Both DXFtoBMP overloads walk the text as group-code and value lines, using the previous line to
 * know which code a value belongs to, and collect TDXFLine segments through addDXFLine and
 * ArcToLines. They then take the bounding box of those segments and stroke each one twice with the
 * shared pen onto a 502-pixel-wide image. Unit pictures by model take another path: getOutdoorBMP
 * and getIndoorBMP ask the image store held by a TSData and fall back to TImages.Error.
 */
using System;
using System.Collections;

using System.IO;

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace LanriDor
{
    /// <summary>
    /// Turns DXF drawing text into bitmaps by reading group-code/value line pairs, collecting line
    /// segments in drawing units scaled by 0.05 with Y negated, then fitting them to a
    /// 500-pixel-wide white image.
    /// </summary>
    public class TDXFPrinter
    {
        /// <summary>
        /// Shared by every render, so all drawings are stroked 5 pixels wide whatever thickness
        /// each TDXFLine carries.
        /// </summary>
        static Pen px = new Pen(Color.Black, 5f);

        /// <summary>
        /// Public, so other code can read it; setting it back to false makes the next LoadImages
        /// call read every listed file again and replace the fields it assigns.
        /// </summary>
        public static bool imagesLoaded = false;

        /// <summary>
        /// Each of these fields stays null until LoadImages reaches its step. It can also stay null
        /// afterwards, because DXFtoBMP returns null for a drawing with no segments or no extent in
        /// X or Y.
        /// </summary>
        public static Bitmap OU5N_BMP;
        public static Bitmap SYS_CON;
        public static Bitmap ON_OFF;
        public static Bitmap INT_ADAPT;
        /// <summary>
        /// The one picture here that is loaded from a raster file as it is, rather than converted
        /// from DXF, so its size is the file's own and not the 502-pixel width of the others.
        /// </summary>
        public static Bitmap INT_ADAPTbmp;
        public static Bitmap SCH_CON;
        public static Bitmap INT_CON;
        public static Bitmap AMY;
        public static Bitmap LONWORKS;
        public static Bitmap COOL_HEAT;
        public static Bitmap SVK_BMP;
        public static Bitmap SVK_2_BMP;
        public static Bitmap WIRELESS;

        /// <summary>
        /// Symbols of the controllers the catalogue describes, by their path under the program
        /// folder ("\\AC\\" + DxfImage); each is converted on first use, and a missing file throws.
        /// </summary>
        public static readonly MappedImages DBMappedControllersImages = new MappedImages();

        /// <summary>
        /// Cache of converted symbols keyed by relative path. Entries are only ever added, never
        /// removed, so each converted bitmap stays referenced for as long as the cache does.
        /// </summary>
        public sealed class MappedImages
        {
            /// <summary>
            /// OrdinalIgnoreCase makes paths that differ only in letter case share one entry, so
            /// "\\AC\\X.DXF" and "\\ac\\x.dxf" are converted once between them.
            /// </summary>
            private readonly System.Collections.Generic.Dictionary<string, Bitmap> _images = new System.Collections.Generic.Dictionary<string, Bitmap>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// The key is appended to BaseDirectory exactly as written, not joined with
            /// Path.Combine, so it carries its own leading separator, as in "\\AC\\" + DxfImage.
            /// </summary>
            public Bitmap this[string path]
            {
                get
                {
                    Bitmap image;
                    // A miss reads and converts the file, then stores the result. A null from
                    // DXFtoBMP is stored as well, so later lookups for that path return null
                    // without reading the file again.
                    if (!_images.TryGetValue(path, out image))
                    {
                        // If reading or converting throws, nothing is added to the dictionary, so
                        // the next lookup for the same path tries the whole read and conversion
                        // again.
                        image = DXFtoBMP(System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + path));
                        _images.Add(path, image);
                    }
                    return image;
                }
            }
        }

        /// <summary>
        /// Loads every symbol once per process, guarded by imagesLoaded. A missing or unreadable
        /// file throws out of here before imagesLoaded is set, so the next call retries the whole
        /// set.
        /// </summary>
        public static void LoadImages()
        {
            // Without this guard every call would read and convert all the files again; with it,
            // calls after a successful load return at once.
            if (!imagesLoaded)
            {
                // One local holds each file's text in turn; it is overwritten before every
                // conversion and emptied in the finally block below.
                string DXFText = "";
                try
                {
                    // Files load in a fixed order. If one throws, the fields already assigned keep
                    // their new bitmaps, the later ones keep whatever they held before, and
                    // imagesLoaded stays false.
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\OU5N.DXF");
                    OU5N_BMP = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\SYS_CON.DXF");
                    SYS_CON = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\ON_OFF.DXF");
                    ON_OFF = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\INT_ADAPT.DXF");
                    // The bitmap is loaded from its file before the DXF is converted; INT_ADAPTbmp
                    // is only assigned after INT_ADAPT succeeds.
                    Bitmap INT_ADAPTbmp_Temp = new Bitmap(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "AC", "CZ-CAPC2.bmp"));
                    INT_ADAPT = DXFtoBMP(DXFText);
                    INT_ADAPTbmp = INT_ADAPTbmp_Temp;
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\SCH_CON.DXF");
                    SCH_CON = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\INT_CON.DXF");
                    INT_CON = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\AMY.DXF");
                    AMY = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\LONWORKS.DXF");
                    LONWORKS = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\SVK.DXF");
                    SVK_BMP = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\SVK_2.DXF");
                    SVK_2_BMP = DXFtoBMP(DXFText);
                    DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\WIRELESS.DXF");
                    WIRELESS = DXFtoBMP(DXFText);

                    // COOL_HEAT is only loaded when this flag is set; otherwise it stays null.
                    if (CompanyRelatedConstants.IsLorvolin)
                    {
                        // This file alone depends on the flag; a read failure here still aborts
                        // the whole load, because it sits inside the same try block as the others.
                        DXFText = System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "\\AC\\cool_heat_selector.DXF");
                        COOL_HEAT = DXFtoBMP(DXFText);
                    }
                }
                finally
                {
                    // The finally block only empties the local and catches nothing; an exception
                    // from the try still leaves the method once this has run.
                    DXFText = "";
                }
                // Set only after the try block finishes without an exception.
                imagesLoaded = true;
            }
        }

        /// <summary>
        /// Outdoor and indoor lookups share one path through the store in the TSData passed in;
        /// pScale is passed through by reference to getBitmap.
        /// </summary>
        public static Bitmap getOutdoorBMP(string model, TSData talvatoData, ref double pScale)
        {
            return getUnitImageBMPByModel(model, talvatoData, ref pScale);
        }

        public static Bitmap getIndoorBMP(string model, TSData sd, ref double pScale)
        {
            return getUnitImageBMPByModel(model, sd, ref pScale);
        }

        /// <summary>
        /// Never returns null: a model the store cannot supply yields TImages.Error instead.
        /// </summary>
        private static Bitmap getUnitImageBMPByModel(string pModel, TSData sd, ref double pScale)
        {
            
            // getBitmap receives pScale by reference, so any value it writes there reaches the
            // caller of getOutdoorBMP or getIndoorBMP, even when it returns null and the error
            // picture is used instead.
            Bitmap bmp = sd.imageStoreExport.getBitmap(pModel, ref pScale);

            if (bmp == null)
            {
                // Only a null result is replaced; a bitmap the store does supply is returned
                // unchanged.
                bmp = TImages.Error;
            }
            return bmp;
        }



        /// <summary>
        /// Parses a DXF number written with '.' by swapping in the current culture's decimal
        /// separator, so "1.5" reads as 1.5 under a comma-decimal culture too. Anything that does
        /// not parse gives 0 rather than throwing.
        /// </summary>
        public static float Val(string s)
        {
            // The result starts at 0, so an empty string, a blank line or text such as "ABC" reads
            // as 0 without an exception, and callers cannot tell a real 0 from an unreadable
            // value.
            float val = 0;
            // Every '.' is replaced, not only the first. Under a '.'-decimal culture this changes
            // nothing, and under a ',' culture "12.5" becomes "12,5".
            s = s.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            float i;
            // float.TryParse and Convert.ToSingle both read with the current culture, so once this
            // check succeeds the second parse yields the same value.
            if (float.TryParse(s, out i))
            {
                val = Convert.ToSingle(s);
            }
            return val;
        }

        /// <summary>
        /// Appends one segment to the list; colour and thickness are stored on the line, but the
        /// renderer below ignores them.
        /// </summary>
        public static void addDXFLine(ArrayList lines, double x1, double y1, double x2, double y2, Color c, float lineThickness)
        {
            // Each call allocates a new TDXFLine, so segments share no state. Every caller in this
            // class passes coordinates that the parser has already scaled by cScale and Y-negated.
            TDXFLine newLine = new TDXFLine();

            newLine.x1 = x1;
            newLine.y1 = y1;
            newLine.x2 = x2;
            newLine.y2 = y2;
            newLine.thickness = lineThickness;
            newLine.col = c;
            // Every stroke is drawn in the same black pen, so the order of segments in the list
            // does not change the finished picture.
            lines.Add(newLine);
        }

        /// <summary>
        /// Same parser as the string overload, but each array element must already be one line of
        /// the DXF (no '\r' handling), and polyline vertices here always join with straight lines
        /// because bulge is read but never used.
        /// </summary>
        public static Bitmap DXFtoBMP(string[] addLines)
        {
            // Stays null unless the drawing step below runs, so a drawing with no area returns
            // null instead of throwing.
            Bitmap DXFBmp = null;
            // Applied uniformly to every coordinate and radius. Because the image is later fitted
            // to 500 pixels wide, the factor cancels out of pixel positions: X values 0 and 200
            // become 0 and 10 and still map to pixels 0 and 500.
            float cScale = .05f;

            double x1 = 0;
            double x2 = 0;
            double y1 = 0;
            double y2 = 0;
            // Holds an ARC's code 40 until its code 51 arrives, because the arc can only be drawn
            // once both the radius and the end angle are known.
            double radius = 0;

            // Entity flags are set when their keyword line appears and cleared once the entity's
            // closing group code has been consumed, so the group codes that follow are read
            // against the most recent keyword.
            bool ARC = false;
            // Stays on from its keyword until code 21 completes the segment and clears it.
            bool LINE = false;
            bool pLINE = false;
            // On from POLYLINE until the first vertex's code 30 has been handled.
            bool pLWPOLYLINE = false;
            bool VERTEX = false;
            // While on, it also stops code 21 from producing a LINE segment, and it sends code 40
            // to the circle branch instead of the plain radius branch.
            bool CIRCLE = false;

            // The previous polyline vertex, used as the start of the next vertex's segment and by
            // SEQEND as the end of the closing segment.
            double lastX = 0;
            double lastY = 0;
            double bulge = 0;
            // The previous input line. Since DXF alternates code lines and value lines, this holds
            // the group code whenever the current line is a value.
            string lastValue = "";
            // Set by an odd code 70 on a polyline and consumed at SEQEND to decide whether the
            // closing segment is drawn.
            bool filled = false;

            // First vertex of the current polyline, kept only for that closing segment.
            double firstX = 0;
            double firstY = 0;

            // Held in radians once converted; a circle sets them to 0 and about 2π itself.
            double startAngle = 0;
            double endAngle = 0;
            double centreX = 0;
            double centreY = 0;

            // Filled by addDXFLine and ArcToLines, then read twice: once for the bounding box and
            // once for drawing.
            ArrayList lines = new ArrayList();

            try
            {
                filled = false;
                ARC = false;
                LINE = false;
                pLINE = false;
                pLWPOLYLINE = false;
                VERTEX = false;
                CIRCLE = false;
                // Elements are compared exactly, so a keyword line must hold nothing but the
                // keyword. A trailing '\r' or space stops it from matching, unlike in the string
                // overload, which drops every '\r'.
                foreach (string addLine in addLines)
                {
                    // Each keyword line sets its flag itself; the group codes that follow are then
                    // interpreted while the flag is on.
                    if (addLine == "ARC") { ARC = true; }
                    if (addLine == "CIRCLE") { CIRCLE = true; }
                    // LINE marks a LINE entity; a line segment is only emitted for code 21 while
                    // this is set.
                    if (addLine == "LINE") { LINE = true; }
                    // pLWPOLYLINE marks that the next vertex is the first one, whose point is
                    // remembered for closing rather than drawn.
                    if (addLine == "POLYLINE") { pLINE = true; pLWPOLYLINE = true; }
                    // Stays set across all vertices of one polyline until SEQEND clears it, so
                    // every vertex in between goes through the VERTEX branch.
                    if (addLine == "VERTEX") { VERTEX = true; }
                    // End of a polyline: if flag 70 marked it closed (odd value), a final segment
                    // joins the last vertex back to the first.
                    if (addLine == "SEQEND")
                    {
                        // SEQEND acts only when both a polyline and at least one vertex have been
                        // seen; otherwise the flags are left as they are.
                        if (pLINE)
                        {
                            if (VERTEX)
                            {
                                if (filled)
                                {
                                    // For example, a closed square with vertices A, B, C and D
                                    // gets sides A-B, B-C and C-D as those vertices arrive, and
                                    // D-A is added here.
                                    addDXFLine(lines, lastX, lastY, firstX, firstY, Color.Black, 0.5f);
                                }
                                // Clearing these ends the polyline, so the next POLYLINE starts
                                // again with a first vertex that is stored rather than drawn.
                                filled = false;
                                pLINE = false;
                                VERTEX = false;
                                pLWPOLYLINE = false;
                            }
                        }
                    }
                    // Group code values are compared with their leading space as they appear in
                    // the file, e.g. " 70"; a code without the space is not recognised.
                    if (pLINE && lastValue == " 70")
                    {
                        // Val accepts the padding DXF puts before numbers, so "     1" reads as 1.
                        // Text that fails to parse counts as 0, which leaves the polyline open.
                        int remainder;
                        // Only bit 1 of the flag is tested: 1, 3 or 5 all count as closed, 0 or 2
                        // do not.
                        Math.DivRem(Convert.ToInt32(Val(addLine)), 2, out remainder);
                        if (remainder == 1)
                        {
                            filled = true;
                        }
                    }
                    // While VERTEX is on, this branch takes precedence, so codes 11, 21, 40, 50
                    // and 51 are not acted on until SEQEND clears it.
                    if (VERTEX)
                    {

                        if (lastValue == " 10")
                        {
                            // Coordinates are scaled by 0.05 and Y is negated so that DXF's upward
                            // Y becomes the bitmap's downward Y; e.g. 200 becomes -10.
                            x1 = Val(addLine) * cScale;
                        }
                        else if (lastValue == " 20")
                        {
                            y1 = (-1 * Val(addLine)) * cScale;
                        }
                        else if (lastValue == " 42")
                        {
                            bulge = Val(addLine);
                        }
                        // Code 30 (the Z value) is the trigger that a vertex is complete, so X and
                        // Y must arrive before it.
                        if (lastValue == " 30")
                        {
                            if (pLWPOLYLINE)
                            {
                                // Kept until SEQEND, where a closed polyline draws its last vertex
                                // back to this point.
                                firstX = x1;
                                firstY = y1;
                            }
                            else
                            {
                                // Joins the previous vertex to this one; the first vertex of a
                                // polyline skips this because lastX/lastY would be stale.
                                addDXFLine(lines, lastX, lastY, x1, y1, Color.Black, 0.5f);
                            }
                            // The point just reached becomes the start of the next vertex's
                            // segment. Vertices (0,0) and then (1,-2) produce the segment
                            // (0,0)-(1,-2), after which lastX is 1 and lastY is -2.
                            lastX = x1;
                            lastY = y1;
                            // Reset so a vertex missing code 10 or 20 falls back to 0 rather than
                            // the previous point.
                            x1 = 0;
                            y1 = 0;
                            bulge = 0;
                            // Cleared once the first vertex is complete, so every later vertex in
                            // the polyline draws a segment.
                            pLWPOLYLINE = false;
                        }
                    }
                    else
                    {
                        // Outside polylines, codes 10 and 20 give a LINE's start or an ARC's or
                        // CIRCLE's centre, and codes 11 and 21 give a LINE's end.
                        if (lastValue == " 10")
                        {
                            x1 = Val(addLine) * cScale;
                        }
                        else if (lastValue == " 20")
                        {
                            y1 = (-1 * Val(addLine)) * cScale;
                        }
                        else if (lastValue == " 11")
                        {
                            x2 = Val(addLine) * cScale;
                        }
                        else if (lastValue == " 21")
                        {
                            y2 = (-1 * Val(addLine)) * cScale;

                            // Code 21 ends a LINE entity; an ARC never reaches here because arcs
                            // have no code 11/21.
                            if (!ARC)
                            {
                                if (LINE && !CIRCLE)
                                {
                                    // A LINE's codes are expected in the order 10, 20, 11, 21. If
                                    // 21 comes early, the segment uses whatever x1, y1 and x2 held
                                    // at that moment, such as the -1 values left by the previous
                                    // entity.
                                    addDXFLine(lines, x1, y1, x2, y2, Color.Black, 0.5f);
                                    // -1 marks the fields as consumed; they are always overwritten
                                    // by the next entity's codes before use.
                                    x1 = -1;
                                    y1 = -1;
                                    x2 = -1;
                                    y2 = -1;
                                    radius = -1;
                                    ARC = false;
                                    CIRCLE = false;
                                    LINE = false;
                                    pLINE = false;
                                    VERTEX = false;
                                }
                            }
                        }
                        else if (CIRCLE && lastValue == " 40")
                        {
                            // A CIRCLE is finished by its code 40, so its centre codes 10 and 20
                            // must come before it; x1 and y1 still hold that centre at this point.
                            radius = Val(addLine) * cScale;
                            startAngle = 0;
                            // Approximately 2π, so ArcToLines walks a full turn.
                            endAngle = 6.283185233837193;
                            centreX = x1;
                            centreY = y1;
                            x2 = (centreX) + (Math.Cos(startAngle) * (radius));
                            y2 = (centreY) + (Math.Sin(startAngle) * (radius));
                            x1 = (centreX) + (Math.Cos(endAngle) * (radius));
                            y1 = (centreY) + (Math.Sin(endAngle) * (radius));
                            // A radius of 100 drawing units becomes 5 here, and ArcToLines lays 15
                            // chords of about 0.419 radians (2π/15) each around the centre.
                            ArcToLines(lines, centreX, centreY, radius, startAngle, endAngle, false);
                            x1 = -1;
                            y1 = -1;
                            x2 = -1;
                            y2 = -1;
                            radius = -1;
                            ARC = false;
                            CIRCLE = false;
                            LINE = false;
                            pLINE = false;
                            VERTEX = false;
                        }
                        else if (lastValue == " 40")
                        {
                            // Outside a CIRCLE, code 40 is an ARC's radius and is only stored; the
                            // arc itself waits for code 51.
                            radius = Val(addLine) * cScale;
                        }
                        else if (lastValue == " 50")
                        {
                            // DXF angles are in degrees; dividing by 57.29578 (180/π) gives
                            // radians, e.g. 90 becomes about 1.5708.
                            startAngle = (Val(addLine) / 57.29578F);
                        }
                        else if (ARC && lastValue == " 51")
                        {
                            // An ARC is drawn when its code 51 arrives, so codes 10, 20, 40 and 50
                            // must come first. For example, 50 = 0 and 51 = 90 sweep from 0 to
                            // about 1.5708 radians in 15 steps of about 0.105.
                            endAngle = (Val(addLine) / 57.29578F);
                            centreX = x1;
                            centreY = y1;
                            x2 = (centreX) + (Math.Cos(startAngle) * (radius));
                            y2 = (centreY) + (Math.Sin(startAngle) * (radius));
                            x1 = (centreX) + (Math.Cos(endAngle) * (radius));
                            y1 = (centreY) + (Math.Sin(endAngle) * (radius));
                            // Passing flipHorizon as false matches the Y negation. A DXF point at
                            // cy + r·sin(a) becomes centreY − r·sin(a) once negated, which is
                            // exactly what ArcToLines computes, so the sweep keeps the file's
                            // direction.
                            ArcToLines(lines, centreX, centreY, radius, startAngle, endAngle, false);
                            x1 = -1;
                            y1 = -1;
                            x2 = -1;
                            y2 = -1;
                            radius = -1;
                            ARC = false;
                            CIRCLE = false;
                            LINE = false;
                            pLINE = false;
                            VERTEX = false;
                        }
                    }
                    // Updated after every check, so each line is judged against the line before it
                    // and then becomes the reference for the line after it.
                    lastValue = addLine;
                }

                // The bounding box of all segments, started from the first line's endpoints so 0
                // is never taken as a bound.
                double dbMinX = 0;
                double dbMinY = 0;
                double dbMaxX = 0;
                double dbMaxY = 0;

                // The four flags let the first segment seed each bound separately; after that a
                // bound only moves outward.
                bool bxSet = false;
                bool bySet = false;
                bool bxSet2 = false;
                bool bySet2 = false;

                //'FIND MAX AND MIN X & Y
                for (int i = 0; i < lines.Count; i++)
                {
                    // The list only ever receives TDXFLine objects from addDXFLine, so this cast
                    // holds. Each segment's smaller end is tested for the minima and its larger
                    // end for the maxima: segments (0,0)-(10,-5) and (4,-8)-(2,1) give X from 0 to
                    // 10 and Y from -8 to 1.
                    TDXFLine dbLine = (TDXFLine)lines[i];

                    if (bxSet)
                    {
                        if (dbLine.x1 < dbLine.x2)
                        {
                            if (dbLine.x1 < dbMinX)
                            {
                                dbMinX = dbLine.x1;
                            }
                        }
                        else if (dbLine.x2 < dbMinX)
                        {
                            dbMinX = dbLine.x2;
                        }
                    }
                    else
                    {
                        bxSet = true;
                        if (dbLine.x1 < dbLine.x2)
                        {
                            dbMinX = dbLine.x1;
                        }
                        else
                        {
                            dbMinX = dbLine.x2;
                        }
                    }

                    if (bySet)
                    {
                        if (dbLine.y1 < dbLine.y2)
                        {
                            if (dbLine.y1 < dbMinY)
                            {
                                dbMinY = dbLine.y1;
                            }
                        }
                        else if (dbLine.y2 < dbMinY)
                        {
                            dbMinY = dbLine.y2;
                        }
                    }
                    else
                    {
                        bySet = true;
                        if (dbLine.y1 < dbLine.y2)
                        {
                            dbMinY = dbLine.y1;
                        }
                        else
                        {
                            dbMinY = dbLine.y2;
                        }
                    }

                    if (bxSet2)
                    {
                        if (dbLine.x1 > dbLine.x2)
                        {
                            if (dbLine.x1 > dbMaxX)
                            {
                                dbMaxX = dbLine.x1;
                            }
                        }
                        else if (dbLine.x2 > dbMaxX)
                        {
                            dbMaxX = dbLine.x2;
                        }
                    }
                    else
                    {
                        bxSet2 = true;
                        if (dbLine.x1 > dbLine.x2)
                        {
                            dbMaxX = dbLine.x1;
                        }
                        else
                        {
                            dbMaxX = dbLine.x2;
                        }
                    }
                    if (bySet2)
                    {
                        if (dbLine.y1 > dbLine.y2)
                        {
                            if (dbLine.y1 > dbMaxY)
                            {
                                dbMaxY = dbLine.y1;
                            }
                        }
                        else if (dbLine.y2 > dbMaxY)
                        {
                            dbMaxY = dbLine.y2;
                        }
                    }
                    else
                    {
                        bySet2 = true;
                        if (dbLine.y1 > dbLine.y2)
                        {
                            dbMaxY = dbLine.y1;
                        }
                        else
                        {
                            dbMaxY = dbLine.y2;
                        }
                    }
                }

                // Sizes are in scaled drawing units; the bounds X 0 to 10 and Y -8 to 1 give 10 by
                // 9.
                double dbSizeX = dbMaxX - dbMinX;
                // When dbSizeX is 0, the ratio computed next is infinity or NaN rather than an
                // exception, and the area test below keeps it from being used.
                double dbSizeY = dbMaxY - dbMinY;
                // Height/width ratio sets the bitmap height; e.g. a 40 by 20 drawing gives 0.5 and
                // a 502 by 252 image.
                double dbAspectRatio = dbSizeY / dbSizeX;

                // A drawing with no segments, or one that is flat in either direction, yields a
                // zero area here and the method returns null.
                if ((dbSizeX * dbSizeY) != 0)
                {
                    // Fixed output width shared by both axes; a drawing 10 units wide gives 50
                    // pixels per unit.
                    double dbScaled = 500;
                    // One factor for both axes keeps the proportions; the width always maps to 500
                    // pixels.
                    double dbScaleXY = dbScaled / dbSizeX;

                    //'DRAW GRAPHIC
                    Bitmap bmp = new Bitmap(((int)dbScaled) + 2, Convert.ToInt32(dbScaled * dbAspectRatio) + 2, PixelFormat.Format24bppRgb);
                    // The bitmap above is 2 pixels larger than the drawing in each direction, to
                    // make room for the offset stroke. Convert.ToInt32 rounds to nearest with ties
                    // to even, so 500 × 0.45 = 225 gives 227 rows. This Graphics is disposed
                    // together with bmp in the finally block.
                    Graphics g = Graphics.FromImage(bmp);
                    try
                    {
                        // The 24-bit format has no alpha channel, so the cleared background is
                        // opaque white.
                        g.Clear(Color.White);
                        for (int i = 0; i < lines.Count; i++)
                        {
                            TDXFLine line = (TDXFLine)lines[i];
                            // Each point maps as (value − min) × scale, so the smallest X lands at
                            // pixel 0 and the largest at 500; with minX 2 and 50 pixels per unit,
                            // X 4 maps to 100. Because Y was negated, the highest DXF point has
                            // the smallest Y and lands on the top row.
                            g.DrawLine(px, new Point(Convert.ToInt32((line.x1 - dbMinX) * dbScaleXY), Convert.ToInt32((line.y1 - dbMinY) * dbScaleXY)), new Point(Convert.ToInt32((line.x2 - dbMinX) * dbScaleXY), Convert.ToInt32((line.y2 - dbMinY) * dbScaleXY)));
                            // A second stroke offset by 2 pixels thickens every line.
                            g.DrawLine(px, new Point(Convert.ToInt32((line.x1 - dbMinX) * dbScaleXY) + 2, Convert.ToInt32((line.y1 - dbMinY) * dbScaleXY) + 2), new Point(Convert.ToInt32((line.x2 - dbMinX) * dbScaleXY) + 2, Convert.ToInt32((line.y2 - dbMinY) * dbScaleXY) + 2));
                        }
                        // A copy is returned so the original bitmap and its Graphics can be
                        // disposed here.
                        DXFBmp = new Bitmap(bmp);
                    }
                    finally
                    {
                        // Runs even if drawing throws, so both GDI+ objects are released before
                        // any exception leaves the method.
                        g.Dispose();
                        bmp.Dispose();
                    }
                }
            }
            finally
            {
                // Emptied whether or not the conversion succeeded; the segments are no longer
                // needed once they are drawn.
                lines.Clear();
            }
            // Runs after every conversion, including ones that returned null.
            TDeclarations.FlushMemory();
            return DXFBmp;
        }

        /// <summary>
        /// Takes the whole DXF file as one string and splits it into lines itself: '\r' is dropped
        /// and each '\n' ends a value, so both CRLF and LF files parse the same way.
        /// </summary>
        public static Bitmap DXFtoBMP(string addText)
        {
            // Holds the same parser state as the array overload, plus thisValue for the line
            // currently being assembled one character at a time.
            Bitmap DXFBmp = null;
            
            float cScale = 0.05f;

            double x1 = 0;
            double x2 = 0;
            double y1 = 0;
            double y2 = 0;
            double radius = 0;

            bool ARC = false;
            bool LINE = false;
            bool pLINE = false;
            bool pLWPOLYLINE = false;
            bool VERTEX = false;
            bool CIRCLE = false;
            
            double lastX = 0;
            double lastY = 0;
            double bulge = 0;
            // Collects the characters of the current line until its '\n'; the line is then handled
            // like one array element and emptied.
            string thisValue = "";
            string lastValue = "";
            bool filled = false;

            double firstX = 0;
            double firstY = 0;

            double startAngle = 0;
            double endAngle = 0;
            double centreX = 0;
            double centreY = 0;

            ArrayList lines = new ArrayList();

            
            try
            {
                filled = false;
                ARC = false;
                LINE = false;
                pLINE = false;
                pLWPOLYLINE = false;
                VERTEX = false;
                CIRCLE = false;
                
                
                // thisValue accumulates the current line; it is interpreted only when its '\n'
                // arrives, with lastValue holding the group code line just before it.
                for (int i = 0; i < addText.Length; i++)
                {
                    // Every '\r' is skipped, not only one that comes before '\n'. For example, "
                    // 0\r\nLINE\r\n" yields the lines "  0" and "LINE".
                    if (addText[i] != '\r')
                    {
                        if (addText[i] == '\n')
                        {
                            
                            // Keyword tests run only when a line is complete, so a keyword is
                            // matched against the whole line, not against part of it.
                            if (thisValue == "ARC") {ARC = true;}
                            if (thisValue == "CIRCLE") {CIRCLE = true;}
                            if (thisValue == "LINE") {LINE = true;}
                            if (thisValue == "POLYLINE") {pLINE = true; pLWPOLYLINE = true;}
                            if (thisValue == "VERTEX") {VERTEX = true;}

                            if (thisValue == "SEQEND")
                            {
                                if (pLINE)
                                {
                                    if (VERTEX)
                                    {
                                        if (filled)
                                        {
                                            addDXFLine(lines, lastX, lastY, firstX, firstY, Color.Black, 0.5f);
                                        }
                                        filled = false;
                                        pLINE = false;
                                        VERTEX = false;
                                        pLWPOLYLINE = false;
                                    }
                                }
                            }
                            // Code 70 counts only while a polyline is open, so the same code on
                            // other entities does not mark anything as closed.
                            if (pLINE && lastValue == " 70")
                            {
                                int remainder;
                                Math.DivRem(Convert.ToInt32(Val(thisValue)), 2, out remainder);
                                if (remainder == 1)
                                {
                                    filled = true;
                                }
                            }
                            // As in the array overload, vertex codes take over while VERTEX is on,
                            // but here a non-zero bulge draws an arc between the two vertices
                            // instead of a straight segment.
                            if (VERTEX)
                            {
                                if (lastValue == " 10")
                                {
                                    x1 = Val(thisValue) * cScale;
                                }
                                else if (lastValue == " 20")
                                {
                                    y1 = (-1 * Val(thisValue)) * cScale;
                                }
                                else if (lastValue == " 42")
                                {
                                    bulge = Val(thisValue);
                                }
                                if (lastValue == " 30")
                                {
                                    if (pLWPOLYLINE)
                                    {
                                        firstX = x1;
                                        firstY = y1;
                                    }
                                    else if (bulge == 0)
                                    {
                                        // A zero bulge, which is also the value after every vertex
                                        // reset, gives a straight segment from the previous
                                        // vertex.
                                        addDXFLine(lines, lastX, lastY, x1, y1, Color.Black, 0.5f);
                                    }
                                    else
                                    {
                                        // The bulge is the tangent of a quarter of the included
                                        // angle, so theta is the full included angle; e.g. bulge 1
                                        // gives π, a semicircle.
                                        double theta = 4 * Math.Atan(bulge);
                                        // baseLen and l are the chord's X and Y components from
                                        // the previous vertex to this one, and baseDir below is
                                        // the chord's length.
                                        double baseLen = x1 - lastX;
                                        double l = y1 - lastY;
                                        double baseDir = Math.Sqrt(baseLen * baseLen + l * l);
                                        // Radius from chord and included angle: r =
                                        // (chord/2)/sin(theta/2); e.g. a chord of 10 with bulge 1
                                        // gives r = 5. Abs keeps it positive for negative bulges.
                                        double r = Math.Abs(baseDir / 2 / Math.Sin(theta / 2));
                                        // Angle between the chord and the radius at an end of the
                                        // arc. With bulge 1 the chord is a diameter, so the ratio
                                        // is 1 and this angle is 0.
                                        double dxdr = Math.Acos((baseDir / 2) / r);
                                        // When l or baseLen is 0, the division gives ±infinity
                                        // rather than throwing, and Atan turns that into ±π/2.
                                        double dxda = Math.Atan(baseLen / l);
                                        double dxda2 = Math.Atan(l / baseLen);
                                        // s and s1 combine those angles into directions whose
                                        // cosines, scaled by r, give tempX and tempX2, the offsets
                                        // used to place the centre.
                                        double s = 3.141592654 - dxdr - dxda;
                                        double s1 = 3.141592654 - dxdr - dxda2;
                                        double tempX = r * Math.Cos(s);
                                        double tempX2 = r * Math.Cos(s1);
                                        // The centre's X is measured from the previous vertex and
                                        // its Y from the current one.
                                        centreX = lastX + tempX2;
                                        centreY = y1 + tempX;
                                        if (bulge > 0)
                                        {
                                            // The centre above is that of a clockwise arc; a counter-clockwise
                                            // arc mirrors across the chord, so its centre does too.
                                            centreX = x1 + lastX - centreX;
                                            centreY = y1 + lastY - centreY;
                                        }
                                        // Holds the chord from the point at angle 0 (the centre
                                        // plus r along X) to each end of the arc in turn.
                                        double pTempRadius = 0;
                                        // Each end's angle is recovered from its chord distance to
                                        // the point at angle 0 (centre plus r along X), picking
                                        // the lower or upper half by comparing Y with the centre.
                                        if (lastY >= centreY)
                                        {
                                            // For an end on or below the centre on screen, the
                                            // angle is taken the other way round as 2π −
                                            // 2·asin(...), so it falls between π and 2π.
                                            pTempRadius = Math.Sqrt(Math.Pow(lastY - centreY, 2) + Math.Pow(r - (lastX - centreX), 2));
                                            endAngle = 3.141592654 + (3.141592654 - 2 * Math.Asin(pTempRadius / 2 / r));
                                        }
                                        else
                                        {
                                            // For example, with r = 5 and an end 5 units above the
                                            // centre on screen (Y smaller by 5), the chord to the
                                            // angle-0 point is about 7.07, and 2·asin(7.07/10)
                                            // gives π/2.
                                            pTempRadius = Math.Sqrt(Math.Pow(centreY - lastY, 2) + Math.Pow(r - (lastX - centreX), 2));
                                            endAngle = 2 * Math.Asin(pTempRadius / 2 / r);
                                        }
                                        // The same recovery is applied to the current vertex. Here
                                        // endAngle belongs to the previous vertex and startAngle
                                        // to this one.
                                        if (y1 >= centreY)
                                        {
                                            pTempRadius = Math.Sqrt(Math.Pow(y1 - centreY, 2) + Math.Pow(r - (x1 - centreX), 2));
                                            startAngle = 3.141592654 + (3.141592654 - 2 * Math.Asin(pTempRadius / 2 / r));
                                        }
                                        else
                                        {
                                            pTempRadius = Math.Sqrt(Math.Pow(centreY - y1, 2) + Math.Pow(r - (x1 - centreX), 2));
                                            startAngle = 2 * Math.Asin(pTempRadius / 2 / r);
                                        }
                                        // A positive bulge sweeps from the previous vertex's angle
                                        // to this one's, and a negative bulge from this one's back
                                        // to the previous. Both orders suit ArcToLines, which only
                                        // steps the angle upward.
                                        if (bulge > 0)
                                        {
                                            ArcToLines(lines, centreX, centreY, r, endAngle, startAngle, false);
                                        }
                                        else
                                        {
                                            ArcToLines(lines, centreX, centreY, r, startAngle, endAngle, false);
                                        }

                                    }
                                    lastX = x1;
                                    lastY = y1;
                                    x1 = 0;
                                    y1 = 0;
                                    bulge = 0;
                                    pLWPOLYLINE = false;
                                }
                            }
                            else
                            {
                                if (lastValue == " 10")
                                {
                                    x1 = Val(thisValue) * cScale;
                                }
                                else if (lastValue == " 20")
                                {
                                    y1 = (-1 * Val(thisValue)) * cScale;
                                }
                                else if (lastValue == " 11")
                                {
                                    x2 = Val(thisValue) * cScale;
                                }
                                else if (lastValue == " 21")
                                {
                                    y2 = (-1 * Val(thisValue)) * cScale;

                                    if (!ARC)
                                    {
                                        if (LINE && !CIRCLE)
                                        {
                                            addDXFLine(lines, x1, y1, x2, y2, Color.Black, 0.5f);
                                            x1 = -1;
                                            y1 = -1;
                                            x2 = -1;
                                            y2 = -1;
                                            radius = -1;
                                            ARC = false;
                                            CIRCLE = false;
                                            LINE = false;
                                            pLINE = false;
                                            VERTEX = false;
                                        }
                                    }
                                }
                                else if (CIRCLE && lastValue == " 40")
                                {
                                    radius = Val(thisValue) * cScale;
                                    startAngle = 0;
                                    endAngle = 6.283185233837193;
                                    centreX = x1;
                                    centreY = y1;
                                    x2 = (centreX) + (Math.Cos(startAngle) * (radius));
                                    y2 = (centreY) + (Math.Sin(startAngle) * (radius));
                                    x1 = (centreX) + (Math.Cos(endAngle) * (radius));
                                    y1 = (centreY) + (Math.Sin(endAngle) * (radius));
                                    ArcToLines(lines, centreX, centreY, radius, startAngle, endAngle, false);
                                    x1 = -1;
                                    y1 = -1;
                                    x2 = -1;
                                    y2 = -1;
                                    radius = -1;
                                    ARC = false;
                                    CIRCLE = false;
                                    LINE = false;
                                    pLINE = false;
                                    VERTEX = false;
                                }
                                else if (lastValue == " 40")
                                {
                                    radius = Val(thisValue) * cScale;
                                }
                                else if (lastValue == " 50")
                                {
                                    startAngle = (Val(thisValue) / 57.29578F);
                                }
                                else if (ARC && lastValue == " 51")
                                {
                                    endAngle = (Val(thisValue) / 57.29578F);
                                    centreX = x1;
                                    centreY = y1;
                                    x2 = (centreX) + (Math.Cos(startAngle) * (radius));
                                    y2 = (centreY) + (Math.Sin(startAngle) * (radius));
                                    x1 = (centreX) + (Math.Cos(endAngle) * (radius));
                                    y1 = (centreY) + (Math.Sin(endAngle) * (radius));
                                    ArcToLines(lines, centreX, centreY, radius, startAngle, endAngle, false);
                                    x1 = -1;
                                    y1 = -1;
                                    x2 = -1;
                                    y2 = -1;
                                    radius = -1;
                                    CIRCLE = false;
                                    ARC = false;
                                    LINE = false;
                                    pLINE = false;
                                    VERTEX = false;
                                }
                            }
                            lastValue = thisValue;
                            thisValue = "";
                        }
                        else
                        {
                            thisValue += addText[i];
                        }
                    }
                }
                // The file may not end in a newline, so the last value is processed here with the
                // same rules as in the loop.
                if (thisValue != "")
                {
                    // Only the vertex and plain-entity rules are repeated for the last value. The
                    // keyword tests, SEQEND handling and the code 70 check are not repeated, so a
                    // final keyword line without a newline has no effect.
                    if (VERTEX)
                    {
                        if (lastValue == " 10")
                        {
                            x1 = Val(thisValue) * cScale;
                        }
                        else if (lastValue == " 20")
                        {
                            y1 = (-1 * Val(thisValue)) * cScale;
                        }
                        else if (lastValue == " 42")
                        {
                            bulge = Val(thisValue);
                        }
                        if (lastValue == " 30")
                        {
                            if (pLWPOLYLINE)
                            {
                                firstX = x1;
                                firstY = y1;
                            }
                            else if (bulge == 0)
                            {
                                addDXFLine(lines, lastX, lastY, x1, y1, Color.Black, 0.5f);
                            }
                            else
                            {
                                double theta = 4 * Math.Atan(bulge);
                                double baseLen = x1 - lastX;
                                double l = y1 - lastY;
                                double baseDir = Math.Sqrt(baseLen * baseLen + l * l);
                                double r = baseDir / 2 / Math.Sin(theta / 2);
                                double dxdr = Math.Acos((baseDir / 2) / r);
                                double dxda = Math.Atan(baseLen / l);
                                double dxda2 = Math.Atan(l / baseLen);
                                double s = 3.141592654 - dxdr - dxda;
                                double s1 = 3.141592654 - dxdr - dxda2;
                                double tempX = r * Math.Cos(s);
                                double tempX2 = r * Math.Cos(s1);
                                centreX = lastX - tempX2;
                                centreY = y1 - tempX;
                                // In this trailing branch the arc's centre and angles are computed
                                // but no segments are added.
                                startAngle = Math.Asin((lastY - centreY) / r);
                                endAngle = Math.Asin((y1 - centreY) / r);
                            }
                            lastX = x1;
                            lastY = y1;
                            x1 = 0;
                            y1 = 0;
                            bulge = 0;
                            pLWPOLYLINE = false;
                        }
                    }
                    else
                    {
                        if (lastValue == " 10")
                        {
                            x1 = Val(thisValue) * cScale;
                        }
                        else if (lastValue == " 20")
                        {
                            y1 = (-1 * Val(thisValue)) * cScale;
                        }
                        else if (lastValue == " 11")
                        {
                            x2 = Val(thisValue) * cScale;
                        }
                        else if (lastValue == " 21")
                        {
                            y2 = (-1 * Val(thisValue)) * cScale;

                            if (!ARC)
                            {
                                if (LINE && !CIRCLE)
                                {
                                    addDXFLine(lines, x1, y1, x2, y2, Color.Black, 0.5f);
                                    x1 = -1;
                                    y1 = -1;
                                    x2 = -1;
                                    y2 = -1;
                                    radius = -1;
                                    ARC = false;
                                    CIRCLE = false;
                                    LINE = false;
                                    pLINE = false;
                                    VERTEX = false;
                                }
                            }
                        }
                        else if (CIRCLE && lastValue == " 40")
                        {
                            radius = Val(thisValue) * cScale;
                            startAngle = 0;
                            endAngle = 6.283185233837193;
                            centreX = x1;
                            centreY = y1;
                            x2 = (centreX) + (Math.Cos(startAngle) * (radius));
                            y2 = (centreY) + (Math.Sin(startAngle) * (radius));
                            x1 = (centreX) + (Math.Cos(endAngle) * (radius));
                            y1 = (centreY) + (Math.Sin(endAngle) * (radius));
                            ArcToLines(lines, centreX, centreY, radius, startAngle, endAngle, false);
                            x1 = -1;
                            y1 = -1;
                            x2 = -1;
                            y2 = -1;
                            radius = -1;
                            ARC = false;
                            CIRCLE = false;
                            LINE = false;
                            pLINE = false;
                            VERTEX = false;
                        }
                        else if (lastValue == " 40")
                        {
                            radius = Val(thisValue) * cScale;
                        }
                        else if (lastValue == " 50")
                        {
                            startAngle = (Val(thisValue) / 57.29578F);
                        }
                        else if (ARC && lastValue == " 51")
                        {
                            endAngle = (Val(thisValue) / 57.29578F);
                            centreX = x1;
                            centreY = y1;
                            x2 = (centreX) + (Math.Cos(startAngle) * (radius));
                            y2 = (centreY) + (Math.Sin(startAngle) * (radius));
                            x1 = (centreX) + (Math.Cos(endAngle) * (radius));
                            y1 = (centreY) + (Math.Sin(endAngle) * (radius));
                            ArcToLines(lines, centreX, centreY, radius, startAngle, endAngle, false);
                            x1 = -1;
                            y1 = -1;
                            x2 = -1;
                            y2 = -1;
                            radius = -1;
                            ARC = false;
                            CIRCLE = false;
                            LINE = false;
                            pLINE = false;
                            VERTEX = false;
                        }
                    }

                }

                // This bounding-box pass works exactly like the one in the array overload: the
                // first segment seeds each bound, and later segments only move it outward.
                double dbMinX = 0;
                double dbMinY = 0;
                double dbMaxX = 0;
                double dbMaxY = 0;

                bool bxSet = false;
                bool bySet = false;
                bool bxSet2 = false;
                bool bySet2 = false;

                //'FIND MAX AND MIN X & Y
                for (int i = 0; i < lines.Count; i++)
                {
                    TDXFLine dbLine = (TDXFLine)lines[i];

                    if (bxSet)
                    {
                        if (dbLine.x1 < dbLine.x2)
                        {
                            if (dbLine.x1 < dbMinX)
                            {
                                dbMinX = dbLine.x1;
                            }
                        }
                        else if (dbLine.x2 < dbMinX)
                        {
                            dbMinX = dbLine.x2;
                        }
                    }
                    else
                    {
                        bxSet = true;
                        if (dbLine.x1 < dbLine.x2)
                        {
                            dbMinX = dbLine.x1;
                        }
                        else
                        {
                            dbMinX = dbLine.x2;
                        }
                    }

                    if (bySet)
                    {
                        if (dbLine.y1 < dbLine.y2)
                        {
                            if (dbLine.y1 < dbMinY)
                            {
                                dbMinY = dbLine.y1;
                            }
                        }
                        else if (dbLine.y2 < dbMinY)
                        {
                            dbMinY = dbLine.y2;
                        }
                    }
                    else
                    {
                        bySet = true;
                        if (dbLine.y1 < dbLine.y2)
                        {
                            dbMinY = dbLine.y1;
                        }
                        else
                        {
                            dbMinY = dbLine.y2;
                        }
                    }

                    if (bxSet2)
                    {
                        if (dbLine.x1 > dbLine.x2)
                        {
                            if (dbLine.x1 > dbMaxX)
                            {
                                dbMaxX = dbLine.x1;
                            }
                        }
                        else if (dbLine.x2 > dbMaxX)
                        {
                            dbMaxX = dbLine.x2;
                        }
                    }
                    else
                    {
                        bxSet2 = true;
                        if (dbLine.x1 > dbLine.x2)
                        {
                            dbMaxX = dbLine.x1;
                        }
                        else
                        {
                            dbMaxX = dbLine.x2;
                        }
                    }
                    if (bySet2)
                    {
                        if (dbLine.y1 > dbLine.y2)
                        {
                            if (dbLine.y1 > dbMaxY)
                            {
                                dbMaxY = dbLine.y1;
                            }
                        }
                        else if (dbLine.y2 > dbMaxY)
                        {
                            dbMaxY = dbLine.y2;
                        }
                    }
                    else
                    {
                        bySet2 = true;
                        if (dbLine.y1 > dbLine.y2)
                        {
                            dbMaxY = dbLine.y1;
                        }
                        else
                        {
                            dbMaxY = dbLine.y2;
                        }
                    }
                }

                // Bounding box and rendering follow the same rules as the array overload: null for
                // empty or flat drawings, width fixed at 500 pixels.
                double dbSizeX = dbMaxX - dbMinX;
                double dbSizeY = dbMaxY - dbMinY;
                double dbAspectRatio = dbSizeY / dbSizeX;

                if ((dbSizeX * dbSizeY) != 0)
                {
                    double dbScaled = 500;
                    double dbScaleXY = dbScaled / dbSizeX;

                    //'DRAW GRAPHIC
                    Bitmap bmp = new Bitmap(((int)dbScaled) + 2, Convert.ToInt32(dbScaled * dbAspectRatio) + 2, PixelFormat.Format24bppRgb);
                    Graphics g = Graphics.FromImage(bmp);
                    try
                    {
                        g.Clear(Color.White);
                        for (int i = 0; i < lines.Count; i++)
                        {
                            TDXFLine line = (TDXFLine)lines[i];
                            g.DrawLine(px, new Point(Convert.ToInt32((line.x1 - dbMinX) * dbScaleXY), Convert.ToInt32((line.y1 - dbMinY) * dbScaleXY)), new Point(Convert.ToInt32((line.x2 - dbMinX) * dbScaleXY), Convert.ToInt32((line.y2 - dbMinY) * dbScaleXY)));
                            g.DrawLine(px, new Point(Convert.ToInt32((line.x1 - dbMinX) * dbScaleXY) + 2, Convert.ToInt32((line.y1 - dbMinY) * dbScaleXY) + 2), new Point(Convert.ToInt32((line.x2 - dbMinX) * dbScaleXY) + 2, Convert.ToInt32((line.y2 - dbMinY) * dbScaleXY) + 2));
                        }
                        DXFBmp = new Bitmap(bmp);
                    }
                    finally
                    {
                        g.Dispose();
                        bmp.Dispose();
                    }
                }
            }
            finally
            {
                lines.Clear();
            }
            TDeclarations.FlushMemory();
            return DXFBmp;
        }

        /// <summary>
        /// Approximates an arc with 15 equal straight segments from startAngle towards endAngle in
        /// radians. With flipHorizon false, Y is subtracted, so positive angles go upward on
        /// screen.
        /// </summary>
        public static void ArcToLines(ArrayList dxflines, double centreX, double centreY, double radius, double startAngle, double endAngle, Boolean flipHorizon)
        {
            // These lastX and lastY are locals that chain this arc's own points; they are separate
            // from the parser's variables of the same name.
            double lastX = 0, lastY = 0, y, x, angToGo;
            // The segment count is fixed, so a small circle and a large one get the same 15
            // chords; a full circle gets chords of 24 degrees each.
            int i, numSeg = 15;

            // When the start is past the end the arc wraps through zero; e.g. start 5.5 and end
            // 0.5 sweep about 1.28 radians rather than going backwards.
            if (startAngle > endAngle)
            {
                angToGo = (Math.Abs(6.283185233837193 - startAngle + endAngle) / numSeg);
            }
            else
            {
                // For example, start 0 and end π/2 give steps of about 0.1047 radians. Equal start
                // and end give a step of 0, so all 15 segments collapse onto one point.
                angToGo = (Math.Abs(endAngle - startAngle) / numSeg);
            }
            // The angle starts at startAngle and only ever increases by the fixed step.
            double ang = startAngle;

            // numSeg + 1 points give numSeg segments; the first point only seeds lastX/lastY.
            for (i = 1; i <= numSeg + 1; i++)
            {
                x = centreX + (radius * Math.Cos(ang));
                // Every call in this class passes false. Passing true would add the sine instead,
                // which reverses the vertical direction of the sweep.
                if (flipHorizon == true)
                {
                    y = centreY + (radius * Math.Sin(ang));
                }
                else
                {
                    y = centreY - (radius * Math.Sin(ang));
                }
                if (i > 1)
                {
                    // Each point after the first joins the one before it, so 16 points give 15
                    // segments.
                    addDXFLine(dxflines, lastX, lastY, x, y, Color.Black, 0.5f);
                }
                lastX = x;
                lastY = y;
                // The last point drawn uses 15 steps and so lands on the end angle; start 0 with
                // step 0.1047 ends at about 1.5708. The sixteenth advance happens after that point
                // and is not drawn.
                ang = ang + angToGo;
            }
        }

    }

}
