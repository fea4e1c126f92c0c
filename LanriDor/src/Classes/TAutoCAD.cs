/*
 * Builds an ASCII DXF drawing in memory. Each entity method appends code/value line pairs to one
 * buffer, records the layer it uses and widens the running extents. addToDXF measures a symbol's
 * lines with testminmax, then copies its entities, moved so that the chosen origin lands on the
 * given point. endDXF comes after all drawing: it frames the extents, adds a title line and wraps
 * the buffer in header, layer and style tables, and WriteDxfToSream then writes that text. The
 * second testminmax and its helpers find where a segment crosses a placed symbol.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace LanriDor
{
    /// <summary>
    /// The DXF drawing that TAutoCADExporter writes (an ASCII R12 file): lines, arcs, solids and texts
    /// on named layers, and unit and controller symbols copied from their own DXF files (the lines of
    /// AC\*.DXF, as TImageStore reads them), scaled and placed by an origin letter.
    /// </summary>
    internal class TAutoCAD
    {
        /// <summary>
        /// Each symbol is read once, when the type is initialised, as the file's raw lines. A file
        /// absent at that moment stays an empty array for the life of the program.
        /// </summary>
        public static readonly string[] AMY = LoadSymbol("AMY.DXF");
        public static readonly string[] INT = LoadSymbol("INT_CON.DXF");
        public static readonly string[] SCH_TIMER = LoadSymbol("SCH_CON.DXF");
        public static readonly string[] LONWORKS = LoadSymbol("LONWORKS.DXF");
        public static readonly string[] SVK = LoadSymbol("SVK.DXF");
        public static readonly string[] DOUBLE_SVK = LoadSymbol("SVK_2.DXF");
        public static readonly string[] WIRELESS = LoadSymbol("WIRELESS.DXF");
        public static readonly string[] COOL_HEAT = LoadSymbol("cool_heat_selector.DXF");
        public static readonly string[] INT_ADAPT = LoadSymbol("INT_ADAPT.DXF");
        public static readonly string[] STANDARD = LoadSymbol("STANDARD.DXF");
        public static readonly string[] SIMPLIFIED = LoadSymbol("SIMPLIFIED.DXF");
        public static readonly string[] COMMS = LoadSymbol("COMMS.DXF");
        public static readonly string[] FUSE = LoadSymbol("FUSE.DXF");

        /// <summary>
        /// Symbols of the controllers the catalogue describes, by their DxfImage file name; each is
        /// read on first use.
        /// </summary>
        public static readonly SymbolFiles DBMappedControllersImages = new SymbolFiles();

        public float TextHeight = 1f;
        /// <summary>
        /// endDXF draws the title line at four times this height.
        /// </summary>
        public float TextHeightOriginal = 1f;
        /// <summary>
        /// getIndoorScaleFactor multiplies the catalogue's drawing scale by this value, e.g. a
        /// catalogue scale of 2 gives 0.07.
        /// </summary>
        public float indoor_scaleCorrection = 0.035f;
        public float outdoor_scaleCorrection = 0.035f;

        /// <summary>
        /// Entity groups accumulate here in drawing order; endDXF places them inside the ENTITIES
        /// section.
        /// </summary>
        private readonly StringBuilder _entities = new StringBuilder();
        /// <summary>
        /// Layer names in first-use order, without duplicates; endDXF writes one LAYER table entry
        /// for each.
        /// </summary>
        private readonly List<string> _layers = new List<string>();
        /// <summary>
        /// Stays null until endDXF runs, so WriteDxfToSream writes nothing before then.
        /// </summary>
        private string _content;
        /// <summary>
        /// The extents start inverted so that the first Extend sets all four; a minimum above its
        /// maximum means nothing has been drawn yet.
        /// </summary>
        private double _minX = double.MaxValue, _minY = double.MaxValue, _maxX = double.MinValue, _maxY = double.MinValue;

        internal sealed class SymbolFiles
        {
            /// <summary>
            /// Keys ignore case, so "fuse.dxf" and "FUSE.DXF" share one entry. A missing file is
            /// cached as an empty array and is not looked for again.
            /// </summary>
            private readonly Dictionary<string, string[]> _symbols = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

            public string[] this[string fileName]
            {
                get
                {
                    string[] symbol;
                    if (!_symbols.TryGetValue(fileName, out symbol))
                    {
                        symbol = LoadSymbol(fileName);
                        _symbols.Add(fileName, symbol);
                    }
                    return symbol;
                }
            }
        }

        /// <summary>
        /// A missing file gives an empty symbol, which draws nothing.
        /// </summary>
        private static string[] LoadSymbol(string fileName)
        {
            // The folder is the application base directory's AC subfolder, joined with a
            // backslash.
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\AC\\" + fileName;
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        public string[] getIndoorDXF(string model, TSData talvatoData)
        {
            // The lookup is by model alone, and whatever the catalogue returns is passed on
            // unchanged.
            return talvatoData.imageStoreExport.getDxf(model);
        }

        public string[] getOutdoorDXF(string model, TSData talvatoData)
        {
            return talvatoData.imageStoreExport.getDxf(model);
        }

        /// <summary>
        /// The catalogue's own interface adaptor drawing, or the AC\INT_ADAPT.DXF symbol.
        /// </summary>
        public string[] GetInterfaceAdapterDXF(TSData talvatoData)
        {
            // Only a null result falls back to the file symbol; an empty array from the catalogue
            // is returned as it is.
            return talvatoData.imageStoreExport.getDxf("INT_ADAPT") ?? INT_ADAPT;
        }

        /// <summary>
        /// The indoor scale correction times the scale the catalogue gives the unit's drawing.
        /// </summary>
        public float getIndoorScaleFactor(string model)
        {
            // The scale starts at 1, and the lookup may overwrite it through ref; the drawing
            // lines it returns are ignored.
            double scale = 1d;
            TSApplication.Instance.TALVATOData.imageStoreExport.getDxf(model, ref scale);
            return indoor_scaleCorrection * (float)scale;
        }

        #region Entities

        public void addPolyLineToDXF(float x1, float y1, float x2, float y2, float width, string layer)
        {
            // Group 66 = 1 says that VERTEX entities follow up to SEQEND. The base point 10/20/30
            // is zero, and 40/41 give the same start and end width.
            StartEntity("POLYLINE", layer);
            Group(66, "1");
            Group(10, 0); Group(20, 0); Group(30, 0);
            Group(40, width); Group(41, width);
            foreach (var point in new[] { new[] { x1, y1 }, new[] { x2, y2 } })
            {
                StartEntity("VERTEX", layer);
                Group(10, point[0]); Group(20, point[1]); Group(30, 0);
                // Only the two vertices widen the extents; the line width is not counted.
                Extend(point[0], point[1]);
            }
            StartEntity("SEQEND", layer);
        }

        public void addArcToDXF(float centreX, float centreY, float radius, float startAngle, float endAngle, string layer)
        {
            StartEntity("ARC", layer);
            Group(10, centreX); Group(20, centreY); Group(30, 0);
            Group(40, radius);
            Group(50, startAngle); Group(51, endAngle);
            // The extents take the whole circle's square whatever the angles, so a short arc can
            // widen the frame beyond what is drawn.
            Extend(centreX - radius, centreY - radius);
            Extend(centreX + radius, centreY + radius);
        }

        public void addSOLIDToDXF(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4, string layer)
        {
            StartEntity("SOLID", layer);
            float[] xs = { x1, x2, x3, x4 };
            float[] ys = { y1, y2, y3, y4 };
            for (int i = 0; i < 4; i++)
            {
                // Corner i goes in codes 10+i, 20+i and 30+i, so the four corners use 10–13, 20–23
                // and 30–33.
                Group(10 + i, xs[i]); Group(20 + i, ys[i]); Group(30 + i, 0);
                Extend(xs[i], ys[i]);
            }
        }

        /// <summary>
        /// The text starts at (x, y) for "L", is centred on it for "C" and ends at it for "R".
        /// </summary>
        public void addTextToDXF(float x, float y, float height, string layer, string style, string text, string horizontalAlign)
        {
            StartEntity("TEXT", layer);
            Group(10, x); Group(20, y); Group(30, 0);
            Group(40, height);
            Group(1, text ?? string.Empty);
            Group(7, style);
            // Any value other than "C" or "R", null included, gives left justification (0), and
            // then no alignment point is written.
            int justification = horizontalAlign == "C" ? 1 : horizontalAlign == "R" ? 2 : 0;
            if (justification != 0)
            {
                Group(72, justification.ToString(CultureInfo.InvariantCulture));
                // With a non-zero group 72, DXF places the text by this second point, so it
                // repeats the first point's coordinates.
                Group(11, x); Group(21, y); Group(31, 0);
            }
            Extend(x, y);
            // The extents take only the start point and the height above it; the text's width is
            // not measured.
            Extend(x, y + height);
        }

        /// <summary>
        /// Copies the symbol's entities onto the layer, scaled, so that the corner its origin letters
        /// name (L/C/R across, T/C/B up) lands on (x, y). A null symbol draws nothing.
        /// </summary>
        public void addToDXF(string[] dxfText, float x, float y, float scale, string layer, string horizontalOrigin, string verticalOrigin)
        {
            if (dxfText == null)
                return;
            double minX = 0, minY = 0, maxX = 0, maxY = 0;
            // testminmax overwrites the four values with the symbol's extents at this scale, or
            // with 0 for a symbol that has no points.
            testminmax(dxfText, scale, ref minX, ref minY, ref maxX, ref maxY);
            // Moving by (x - minX, y - minY) brings the lower-left corner to (x, y); "R"/"C" and
            // "T"/"C" then shift back by the whole or half size. E.g. extents 2..12 across, x =
            // 100 and "R" give offsetX = 98 - 10 = 88, so the right edge 12 + 88 lands on 100. Any
            // other letter keeps the lower-left corner.
            double offsetX = x - minX;
            double offsetY = y - minY;
            if (horizontalOrigin == "R")
                offsetX -= maxX - minX;
            else if (horizontalOrigin == "C")
                offsetX -= (maxX - minX) / 2;
            if (verticalOrigin == "T")
                offsetY -= maxY - minY;
            else if (verticalOrigin == "C")
                offsetY -= (maxY - minY) / 2;

            // The name from the latest code-0 pair decides how the pairs after it are rewritten.
            string entity = null;
            foreach (var pair in ReadEntities(dxfText))
            {
                int code = pair.Key;
                string value = pair.Value;
                // Every layer group (8) becomes the target layer, a polyline header's included. A
                // POLYLINE header's other groups are copied unchanged, while its VERTEX points are
                // moved. Codes 10–18 and 20–28 are scaled and moved, 40 (radius, height or width)
                // is only scaled, and all other groups, z included, are copied as they stand.
                if (code == 0)
                    entity = value;
                else if (code == 8)
                    value = layer;
                else if (entity == "POLYLINE")
                {
                }
                else if (code >= 10 && code <= 18)
                    value = Format(Parse(value) * scale + offsetX);
                else if (code >= 20 && code <= 28)
                    value = Format(Parse(value) * scale + offsetY);
                else if (code == 40)
                    value = Format(Parse(value) * scale);
                Group(code, value);
            }
            // Group registers no layer, so the target layer is added here. This and the Extend
            // calls also run for an empty symbol, which widens the extents to (x, y) without
            // drawing anything.
            AddLayer(layer);
            Extend(minX + offsetX, minY + offsetY);
            Extend(maxX + offsetX, maxY + offsetY);
        }

        #endregion

        #region Symbol extents

        /// <summary>
        /// The extents of the symbol's points at that scale (circles and arcs by their radius).
        /// </summary>
        public void testminmax(string[] dxfText, float scale, ref double minX, ref double minY, ref double maxX, ref double maxY)
        {
            // The values passed in are ignored; the scan starts from inverted extents.
            minX = minY = double.MaxValue;
            maxX = maxY = double.MinValue;
            string entity = null;
            double x = 0, y = 0;
            foreach (var pair in ReadEntities(dxfText))
            {
                int code = pair.Key;
                if (code == 0)
                    entity = pair.Value;
                else if (entity == "POLYLINE")
                    continue;
                else if (code >= 10 && code <= 13)
                    x = Parse(pair.Value) * scale;
                else if (code >= 20 && code <= 23)
                {
                    y = Parse(pair.Value) * scale;
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                }
                else if (code == 40 && (entity == "CIRCLE" || entity == "ARC"))
                {
                    double radius = Parse(pair.Value) * scale;
                    minX = Math.Min(minX, x - radius); maxX = Math.Max(maxX, x + radius);
                    minY = Math.Min(minY, y - radius); maxY = Math.Max(maxY, y + radius);
                }
            }
            // When no point was found, min stays above max and all four become 0.
            if (minX > maxX)
                minX = minY = maxX = maxY = 0;
        }

        /// <summary>
        /// Places the symbol with its lowest corner at (dxfXPos, dxfYPos) and tells whether the
        /// segment from point 1 to point 2 crosses one of its lines; the crossing returned is the
        /// one furthest in the direction given (U, D, L or R).
        /// </summary>
        public bool testminmax(string[] dxfText, float scale, ref double minX, ref double minY, ref double maxX, ref double maxY,
            double testPoint1X, double testPoint1Y, double testPoint2X, double testPoint2Y,
            out double intersectPointX, out double intersectPointY, string direction, float dxfXPos, float dxfYPos)
        {
            intersectPointX = 0;
            intersectPointY = 0;
            testminmax(dxfText, scale, ref minX, ref minY, ref maxX, ref maxY);
            // The position is added to the symbol's own coordinates as it is, so the symbol's
            // origin lands on (dxfXPos, dxfYPos). The returned extents are moved the same way.
            double offsetX = dxfXPos, offsetY = dxfYPos;
            minX += offsetX; maxX += offsetX; minY += offsetY; maxY += offsetY;

            bool found = false;
            foreach (var segment in Segments(dxfText, scale, offsetX, offsetY))
            {
                double ix, iy;
                if (!Intersect(testPoint1X, testPoint1Y, testPoint2X, testPoint2Y, segment[0], segment[1], segment[2], segment[3], out ix, out iy))
                    continue;
                // The first crossing is taken. A later one replaces it only when it is lower for
                // "D", higher for "U", further left for "L" or further right for "R"; e.g. for
                // "D", crossings at y = 5 and then y = 2 keep 2. Any other direction keeps the
                // first crossing found.
                bool better = !found
                    || direction == "D" && iy < intersectPointY
                    || direction == "U" && iy > intersectPointY
                    || direction == "L" && ix < intersectPointX
                    || direction == "R" && ix > intersectPointX;
                if (better)
                {
                    intersectPointX = ix;
                    intersectPointY = iy;
                    found = true;
                }
            }
            // When it returns false, both crossing values stay 0.
            return found;
        }

        /// <summary>
        /// The symbol's LINE entities and its polyline edges, placed.
        /// </summary>
        private static IEnumerable<double[]> Segments(string[] dxfText, float scale, double offsetX, double offsetY)
        {
            string entity = null;
            double x = 0, y = 0, x2 = 0;
            double? lastX = null, lastY = null;
            foreach (var pair in ReadEntities(dxfText))
            {
                switch (pair.Key)
                {
                    case 0:
                        // Any entity but VERTEX or SEQEND forgets the last point, so edges never
                        // join two separate polylines.
                        if (pair.Value != "VERTEX" && pair.Value != "SEQEND")
                            lastX = lastY = null;
                        entity = pair.Value;
                        break;
                    case 10:
                        x = Parse(pair.Value) * scale + offsetX;
                        break;
                    case 11:
                        x2 = Parse(pair.Value) * scale + offsetX;
                        break;
                    case 20:
                        y = Parse(pair.Value) * scale + offsetY;
                        // A vertex's point ends an edge that starts at the previous vertex; the
                        // first vertex only records its point. LWPOLYLINE points, all under one
                        // code-0 entry, chain the same way.
                        if (entity == "VERTEX" || entity == "LWPOLYLINE")
                        {
                            if (lastX.HasValue)
                                yield return new[] { lastX.Value, lastY.Value, x, y };
                            lastX = x;
                            lastY = y;
                        }
                        break;
                    case 21:
                        if (entity == "LINE")
                            yield return new[] { x, y, x2, Parse(pair.Value) * scale + offsetY };
                        break;
                }
            }
        }

        private static bool Intersect(double ax, double ay, double bx, double by, double cx, double cy, double dx, double dy, out double ix, out double iy)
        {
            ix = iy = 0;
            // This is the cross product of the two directions. Near 0 the segments are parallel or
            // collinear and count as not crossing.
            double denominator = (bx - ax) * (dy - cy) - (by - ay) * (dx - cx);
            if (Math.Abs(denominator) < 1e-12)
                return false;
            // t is the position along AB and u the position along CD; each must be within 0..1,
            // ends included. E.g. A(0,0), B(2,2), C(0,2), D(2,0) give denominator -8, t = u = 0.5
            // and the crossing (1, 1).
            double t = ((cx - ax) * (dy - cy) - (cy - ay) * (dx - cx)) / denominator;
            double u = ((cx - ax) * (by - ay) - (cy - ay) * (bx - ax)) / denominator;
            if (t < 0 || t > 1 || u < 0 || u > 1)
                return false;
            ix = ax + t * (bx - ax);
            iy = ay + t * (by - ay);
            return true;
        }

        /// <summary>
        /// The code/value pairs of the symbol's ENTITIES section (the whole text when it has no
        /// sections), with the codes' padding removed.
        /// </summary>
        private static IEnumerable<KeyValuePair<int, string>> ReadEntities(string[] dxfText)
        {
            // Any line that reads SECTION marks a full file; a bare list of entities is read
            // whole.
            bool hasSections = Array.Exists(dxfText, line => line.Trim() == "SECTION");
            bool inEntities = !hasSections;
            // Lines go in pairs, code then value. An unpaired last line is ignored, and a code
            // line that is not an integer ends the reading.
            for (int i = 0; i + 1 < dxfText.Length; i += 2)
            {
                int code;
                if (!int.TryParse(dxfText[i].Trim(), out code))
                    yield break;
                string value = dxfText[i + 1].Trim();
                // A code-2 value right after a SECTION marker names the section. Only ENTITIES
                // turns output on, and the name itself is not yielded.
                if (hasSections && code == 2 && i >= 2 && dxfText[i - 1].Trim() == "SECTION")
                {
                    inEntities = value == "ENTITIES";
                    continue;
                }
                // Section markers and EOF are dropped, so callers see only entity groups.
                if (code == 0 && (value == "SECTION" || value == "ENDSEC" || value == "EOF"))
                    continue;
                if (inEntities)
                    yield return new KeyValuePair<int, string>(code, value);
            }
        }

        #endregion

        /// <summary>
        /// Frames everything drawn, writes the title line under the frame (project, designer, and
        /// for a system power drawing the system's name, with the date) and closes the file.
        /// </summary>
        public void endDXF(TSApplication application, TTranslator translator, bool isSystemPower, string projectName, TSystem system, string designer)
        {
            // With nothing drawn, the frame is built around the origin.
            if (_minX > _maxX)
                _minX = _minY = _maxX = _maxY = 0;
            // The frame lies 10 units outside the extents. Its own polylines and the title then
            // widen the extents, so the header written below includes them.
            float margin = 10;
            float left = (float)_minX - margin, right = (float)_maxX + margin;
            float bottom = (float)_minY - margin, top = (float)_maxY + margin;
            addPolyLineToDXF(left, bottom, right, bottom, 0, "FRAME");
            addPolyLineToDXF(right, bottom, right, top, 0, "FRAME");
            addPolyLineToDXF(right, top, left, top, 0, "FRAME");
            addPolyLineToDXF(left, top, left, bottom, 0, "FRAME");

            var title = new List<string> { projectName, designer };
            if (isSystemPower && system != null)
                title.Add(system.SystemName);
            // The date uses the current culture's short format.
            title.Add(DateTime.Now.ToShortDateString());
            // Null or empty parts are left out and the rest are joined by three spaces. The line
            // sits one margin below the frame, e.g. 4 units high for the default
            // TextHeightOriginal of 1.
            addTextToDXF(left, bottom - margin, TextHeightOriginal * 4, "FRAME", "STANDARD",
                string.Join("   ", title.FindAll(s => !string.IsNullOrEmpty(s)).ToArray()), "L");

            var dxf = new StringBuilder();
            // AC1009 marks the file as R12 format.
            dxf.Append("0\r\nSECTION\r\n2\r\nHEADER\r\n9\r\n$ACADVER\r\n1\r\nAC1009\r\n");
            dxf.Append("9\r\n$EXTMIN\r\n10\r\n").Append(Format(_minX)).Append("\r\n20\r\n").Append(Format(_minY)).Append("\r\n");
            dxf.Append("9\r\n$EXTMAX\r\n10\r\n").Append(Format(_maxX)).Append("\r\n20\r\n").Append(Format(_maxY)).Append("\r\n");
            dxf.Append("0\r\nENDSEC\r\n0\r\nSECTION\r\n2\r\nTABLES\r\n");
            // The count (70) is the number of layers used; each layer gets colour 7 and the
            // CONTINUOUS line type.
            dxf.Append("0\r\nTABLE\r\n2\r\nLAYER\r\n70\r\n").Append(_layers.Count).Append("\r\n");
            foreach (string layer in _layers)
                dxf.Append("0\r\nLAYER\r\n2\r\n").Append(layer).Append("\r\n70\r\n0\r\n62\r\n7\r\n6\r\nCONTINUOUS\r\n");
            dxf.Append("0\r\nENDTAB\r\n");
            // A single STANDARD text style, the one the title names, with the font file txt.
            dxf.Append("0\r\nTABLE\r\n2\r\nSTYLE\r\n70\r\n1\r\n0\r\nSTYLE\r\n2\r\nSTANDARD\r\n70\r\n0\r\n40\r\n0\r\n41\r\n1\r\n50\r\n0\r\n71\r\n0\r\n42\r\n1\r\n3\r\ntxt\r\n4\r\n\r\n0\r\nENDTAB\r\n");
            dxf.Append("0\r\nENDSEC\r\n0\r\nSECTION\r\n2\r\nENTITIES\r\n");
            dxf.Append(_entities);
            dxf.Append("0\r\nENDSEC\r\n0\r\nEOF\r\n");
            // A second call would frame the drawing again, since the frame and title go into the
            // same entity buffer.
            _content = dxf.ToString();
        }

        /// <summary>
        /// Writes the file closed by endDXF; the stream stays open.
        /// </summary>
        public void WriteDxfToSream(Stream stream)
        {
            // Encoding.Default turns the text into bytes, so characters beyond ASCII follow that
            // encoding.
            byte[] bytes = Encoding.Default.GetBytes(_content ?? string.Empty);
            stream.Write(bytes, 0, bytes.Length);
        }

        private void StartEntity(string name, string layer)
        {
            // Every entity opens with its name (code 0) and layer (code 8), and the layer is
            // recorded for the LAYER table.
            _entities.Append("0\r\n").Append(name).Append("\r\n8\r\n").Append(layer).Append("\r\n");
            AddLayer(layer);
        }

        private void AddLayer(string layer)
        {
            if (!_layers.Contains(layer))
                _layers.Add(layer);
        }

        private void Group(int code, double value)
        {
            Group(code, Format(value));
        }

        private void Group(int code, string value)
        {
            _entities.Append(code.ToString(CultureInfo.InvariantCulture)).Append("\r\n").Append(value).Append("\r\n");
        }

        private void Extend(double x, double y)
        {
            _minX = Math.Min(_minX, x); _maxX = Math.Max(_maxX, x);
            _minY = Math.Min(_minY, y); _maxY = Math.Max(_maxY, y);
        }

        private static double Parse(string value)
        {
            double result;
            // A value that does not parse leaves 0, so a bad coordinate becomes 0 instead of
            // failing.
            double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
            return result;
        }

        private static string Format(double value)
        {
            // Up to six decimals with trailing zeros dropped and a point as the separator, e.g.
            // 1.23456789 gives "1.234568" and 2 gives "2".
            return value.ToString("0.######", CultureInfo.InvariantCulture);
        }
    }
}
