/*
 * Pins down single rules of the DXF reader, writer, composer and document, each test feeding a
 * short hand-written group sequence or a composed drawing. LoadEntities wraps entity groups in an
 * ENTITIES section behind a 2004 header. Compose runs the shared template through a DxfComposer
 * and returns the text with uniform line ends, so expected output can be written with plain
 * newlines. Later tests cover line type patterns, ACI colours and text escapes. CanceledListener
 * is a progress listener that reports cancellation from the start.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Vrf;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Header;
using Vrf.Dxf.Objects;
using Vrf.Dxf.Tables;
using Xunit;
using static Tests.PelvezaDxf.DxfRoundTripTests;

namespace Tests.PelvezaDxf
{
    [Collection("Dxf")]
    public class DxfRulesTests
    {
        /// <summary>
        /// Carries only the version variable, AC1018; the version test swaps in AC1009 through the
        /// header parameter.
        /// </summary>
        private const string Header2004 = "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1018\n0\nENDSEC\n";

        /// <summary>
        /// No other sections are written, so the document must load from a header and an ENTITIES
        /// section alone.
        /// </summary>
        private static DxfDocument LoadEntities(string entities, string header = Header2004)
        {
            return DxfDocument.Load(Ascii(header + "0\nSECTION\n2\nENTITIES\n" + entities + "0\nENDSEC\n0\nEOF\n"), null, null);
        }

        /// <summary>
        /// A LINE with handle 2A, owner 1F, both subclass markers and layer 0 but no coordinates.
        /// Each test appends the points it needs, or leaves the end point out to make the entity
        /// incomplete.
        /// </summary>
        private const string Line = "0\nLINE\n5\n2A\n330\n1F\n100\nAcDbEntity\n8\n0\n100\nAcDbLine\n";

        [Fact]
        public void AsciiReaderTakesAnyLineEndAndSkipsComments()
        {
            // Line ends mix CRLF, a lone CR and LF. The first pair is a 999 comment that must be
            // skipped, and the last value has no line end at all.
            using (var reader = DxfReader.Create(Ascii("999\r\nmade by hand\r0\rSECTION\n2\r\nHEADER")))
            {
                Assert.Equal(new DxfGroup(0, "SECTION"), reader.Read(0));
                Assert.Equal(new DxfGroup(2, "HEADER"), reader.Read(2));
                // At the end of input Read returns null rather than throwing.
                Assert.Null(reader.Read());
            }
        }

        [Fact]
        public void ReaderRejectsAnotherCodeThanExpected()
        {
            // The next code is 0, not the 2 that was asked for.
            using (var reader = DxfReader.Create(Ascii("0\nEOF\n")))
                Assert.Throws<InvalidDataException>(() => reader.Read(2));
        }

        [Theory]
        [InlineData("SECTION\n0\n")]
        [InlineData("1072\n5\n")]
        public void ReaderRejectsABadOrUnknownGroupCode(string text)
        {
            // The first case has a code that is not a number; the second has a numeric code the
            // reader does not accept.
            using (var reader = DxfReader.Create(Ascii(text)))
                Assert.Throws<InvalidDataException>(() => reader.Read());
        }

        [Fact]
        public void AsciiValuesDoNotDependOnTheCulture()
        {
            // A real, a boolean and a binary chunk: the three value kinds whose text form depends
            // on how the writer formats them.
            var groups = new[] { new DxfGroup(40, 2.5), new DxfGroup(290, true), new DxfGroup(310, new byte[] { 0x0A, 0xFF }) };
            var culture = Thread.CurrentThread.CurrentCulture;
            var output = new MemoryStream();
            try
            {
                // German formatting uses a comma as the decimal separator, so a writer bound to
                // the culture would emit 2,5.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                using (var writer = new DxfAsciiWriter(output, Encoding.ASCII))
                    foreach (var group in groups)
                        writer.Write(group);
            }
            finally
            {
                // Restored in finally, so a failed write still hands the thread back with its own
                // culture for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            var text = Encoding.ASCII.GetString(output.ToArray());
            // The expected form has 2.5 with a dot, true as 1 and the bytes as uppercase hex, each
            // value followed by Environment.NewLine.
            Assert.Equal(string.Join(Environment.NewLine, "40", "2.5", "290", "1", "310", "0AFF", ""), text);
            using (var reader = DxfReader.Create(Ascii(text)))
                Assert.Equal(groups, new[] { reader.Read().Value, reader.Read().Value, reader.Read().Value });
        }

        [Fact]
        public void BinaryReaderTakesExtendedGroupCodesAndChunks()
        {
            var output = new MemoryStream();
            // The same sentinel as in the round-trip test, written before the writer starts.
            var sentinel = Encoding.ASCII.GetBytes("AutoCAD Binary DXF\r\n\u001A\0");
            output.Write(sentinel, 0, sentinel.Length);
            var chunk = new DxfGroup(310, new byte[] { 1, 2, 255 });
            using (var writer = new DxfBinaryWriter(output))
            {
                writer.Write(chunk, true);
                // 70000 does not fit in 16 bits, so code 1071 has to carry a 32-bit integer in
                // binary form.
                writer.Write(new DxfGroup(1071, 70000));
            }

            using (var reader = DxfReader.Create(new MemoryStream(output.ToArray())))
            {
                Assert.Equal(chunk, reader.Read().Value);
                Assert.Equal(new DxfGroup(1071, 70000), reader.Read().Value);
            }
        }

        private static string Compose(Action<DxfComposer> add)
        {
            var output = new MemoryStream();
            using (var writer = new DxfAsciiWriter(output, Encoding.ASCII))
            using (var composer = new DxfComposer(DxfReader.Create(Ascii(Template)), writer, () => "99"))
                add(composer);
            // ToArray works on a MemoryStream even after it has been closed, so the text is taken
            // once the writer is disposed. The replace makes the text independent of the platform
            // line end.
            return Encoding.ASCII.GetString(output.ToArray()).Replace(Environment.NewLine, "\n");
        }

        [Fact]
        public void WriterLeavesDefaultsOutAndNeedsRequiredValues()
        {
            var text = Compose(composer => composer.AddItem(new Line { Handle = "2A", OwnerId = "1F", LayerName = "0", LinetypeName = "DASHED", End = new Point3D(1, 0, 0) }));

            // The whole ENTITIES section is this one line. DASHED is written under code 6, and the
            // start point is written even though it is at the origin.
            Assert.Contains("2\nENTITIES\n0\nLINE\n5\n2A\n330\n1F\n100\nAcDbEntity\n8\n0\n6\nDASHED\n100\nAcDbLine\n10\n0\n20\n0\n30\n0\n11\n1\n21\n0\n31\n0\n0\nENDSEC\n", text);
            // A line given only a handle and an owner lacks required values, and the composer
            // throws instead of writing it.
            Assert.Throws<InvalidDataException>(() => Compose(composer => composer.AddItem(new Line { Handle = "2A", OwnerId = "1F" })));
        }

        [Fact]
        public void ComposerReplacesAVariableAndAddsAMissingOneAtTheEndOfTheHeader()
        {
            var text = Compose(composer =>
            {
                composer.AddVariable(new DxfVariable("$HANDSEED", "FF"));
                composer.AddVariable(new DxfVariable("$INSUNITS", (short)4));
                composer.AddVariable(new DxfVariable("$NOSUCHVARIABLE", (short)1));
            });

            // $HANDSEED keeps its place with the new value FF. $INSUNITS is appended just before
            // ENDSEC as a code 70 integer. $NOSUCHVARIABLE is not written at all, since the header
            // ends right after $INSUNITS.
            Assert.StartsWith("0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1018\n9\n$HANDSEED\n5\nFF\n9\n$INSUNITS\n70\n4\n0\nENDSEC\n", text);
        }

        [Fact]
        public void ComposerPutsARecordIntoItsExistingTable()
        {
            var text = Compose(composer =>
            {
                composer.AddItem(new LayerRecord { Handle = "2A", OwnerId = "0", LayerName = "A" });
                composer.AddItem(new LayerRecord { Handle = "2B", OwnerId = "0", LayerName = "B" });
            });

            // Splitting on the start of a TABLE leaves exactly one piece after the first, so both
            // layers went into one table.
            Assert.Single(text.Split(new[] { "0\nTABLE\n" }, StringSplitOptions.None).Skip(1));
            // B closes the table and is written with colour 7 and linetype Continuous, although
            // neither was set.
            Assert.Contains("2\nB\n62\n7\n6\nContinuous\n0\nENDTAB\n", text);
            // Records keep the order in which they were added.
            Assert.True(text.IndexOf("2\nA\n", StringComparison.Ordinal) < text.IndexOf("2\nB\n", StringComparison.Ordinal));
        }

        [Fact]
        public void MultilineStyleIsListedInTheDictionaryOfStyles()
        {
            // The composer draws its handles from this queue. Dequeue throws on an empty queue, so
            // more than two requests would fail the test.
            var handles = new Queue<string>(new[] { "30", "31" });
            var output = new MemoryStream();
            using (var writer = new DxfAsciiWriter(output, Encoding.ASCII))
            using (var composer = new DxfComposer(DxfReader.Create(Ascii(Template)), writer, handles.Dequeue))
                composer.AddItem(new MlineStyle { Handle = "2A", OwnerId = "31", Name = "PIPE", StyleData = new DxfList<MlineStyle.Data>() });

            var objects = ((IEnumerable<DxfItem>)DxfDocument.Load(new MemoryStream(output.ToArray()), null, null)["OBJECTS"]).ToList();
            // The root dictionary is expected at handle C, and the style dictionary at 30, the
            // first handle dequeued.
            var root = (DxfDictionary)objects.Single(o => o.Handle == "C");
            var styles = (DxfDictionary)objects.Single(o => o.Handle == "30");
            // The root lists the style dictionary under ACAD_MLINESTYLE, and that dictionary in
            // turn lists the style under its name.
            Assert.Equal("30", root.Entries.Single(e => e.Name == "ACAD_MLINESTYLE").Handle);
            Assert.Equal("2A", styles.Entries.Single(e => e.Name == "PIPE").Handle);
            Assert.IsType<MlineStyle>(objects.Single(o => o.Handle == "2A"));
        }

        [Fact]
        public void HatchEdgesReadBackAsTheirEdgeType()
        {
            var square = new DxfList<PolylineBoundaryVertex>();
            foreach (var point in new[] { new Point2D(0, 0), new Point2D(1, 0), new Point2D(1, 1), new Point2D(0, 1) })
                square.Add(new PolylineBoundaryVertex { Location = point });
            // One path is a closed polyline square with four vertices; the other is built from a
            // line edge and a half-circle arc edge. This way both boundary forms are written and
            // read.
            var hatch = new Hatch
            {
                Handle = "2A", OwnerId = "1F", LayerName = "0", PatternName = "SOLID", FillFlag = FillFlag.SolidFill,
                SeedPoints = new DxfList<Point2D>(), BoundaryPath = new DxfList<BoundaryPath>
                {
                    new BoundaryPath { Type = BoundaryPathType.Polyline | BoundaryPathType.External, PolylineBoundaryData = new PolylineBoundary { IsClosedFlag = 1, Vertices = square } },
                    new BoundaryPath
                    {
                        Type = BoundaryPathType.Default,
                        Edges = new DxfList<Edge> { new LineEdge { Start = new Point2D(2, 0), End = new Point2D(3, 0) }, new CircularArcEdge { Center = new Point2D(2, 0), Radius = 1, EndAngle = 180, IsCounterclockwise = 1 } }
                    }
                }
            };
            var text = Compose(composer => composer.AddItem(hatch));

            var read = (Hatch)Assert.Single((IEnumerable<Entity>)DxfDocument.Load(Ascii(text), null, null)["ENTITIES"]);
            Assert.Equal(4, read.BoundaryPath[0].PolylineBoundaryData.Vertices.Count);
            // Edges come back as their own edge types and in order, not as a common base type.
            Assert.Equal(new[] { typeof(LineEdge), typeof(CircularArcEdge) }, read.BoundaryPath[1].Edges.Select(e => e.GetType()));
            Assert.Equal(180, ((CircularArcEdge)read.BoundaryPath[1].Edges[1]).EndAngle);
        }

        [Fact]
        public void EntityAfterAnInsertWithoutAttributesIsStillRead()
        {
            // An INSERT with no attributes, and so no SEQEND, followed directly by a LINE.
            var insert = "0\nINSERT\n5\n2B\n330\n1F\n100\nAcDbEntity\n8\n0\n100\nAcDbBlockReference\n2\nValve\n10\n1\n20\n2\n30\n0\n";
            var document = LoadEntities(insert + Line + "10\n0\n20\n0\n30\n0\n11\n1\n21\n1\n31\n0\n");

            var entities = ((IEnumerable<Entity>)document["ENTITIES"]).ToList();
            Assert.Equal(new[] { typeof(Insert), typeof(Line) }, entities.Select(e => e.GetType()));
            // The insert holds no attributes, and it did not swallow the line that follows it.
            Assert.Empty((Insert)entities[0]);
        }

        [Fact]
        public void UnknownEntitiesAreSkipped()
        {
            // WIPEOUT is not a type the reader builds, so it is passed over and the LINE after it
            // is still read.
            var document = LoadEntities("0\nWIPEOUT\n5\n2C\n100\nAcDbEntity\n" + Line + "10\n0\n20\n0\n30\n0\n11\n1\n21\n1\n31\n0\n");

            Assert.IsType<Line>(Assert.Single((IEnumerable<Entity>)document["ENTITIES"]));
        }

        [Theory]
        [InlineData(Line + "10\n0\n20\n0\n30\n0\n")]
        [InlineData("0\nLINE\n5\n2A\n330\n1F\n100\nAcDbLine\n10\n0\n20\n0\n30\n0\n11\n1\n21\n1\n31\n0\n")]
        public void EntityMissingARequiredValueOrMarkerIsRejected(string entity)
        {
            // The first case lacks the end point; the second lacks the AcDbEntity marker and the
            // layer.
            Assert.Throws<InvalidDataException>(() => LoadEntities(entity));
        }

        [Fact]
        public void DrawingsOlderThan2004AreRejected()
        {
            // Only the version differs from Header2004, and the ENTITIES section is empty, so the
            // version alone causes the rejection.
            Assert.Throws<InvalidDxfVersionException>(() => LoadEntities("", "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1009\n0\nENDSEC\n"));
        }

        [Fact]
        public void DocumentAddsAMissingLayerOnceAndHandsOutNewHandles()
        {
            var document = DxfDocument.Load(Ascii(Template), null, null);

            var layer = document.GetOrAddLayerByName("Walls");
            // The lookup ignores case: WALLS finds the layer added as Walls, and no second layer
            // is created.
            Assert.Same(layer, document.GetOrAddLayerByName("WALLS"));
            // A layer added this way gets colour 7.
            Assert.Equal((short)7, layer.ColorNumber);
            Assert.Single(document.Layers);
            // Handles start at the template's seed 1A and count up in hex; afterwards the seed
            // points at the next free handle, 1C.
            Assert.Equal(new[] { "1A", "1B" }, new[] { document.GetAvailableHandle(), document.GetAvailableHandle() });
            Assert.Equal("1C", document.HandleSeed);
        }

        private sealed class CanceledListener : IProgressListener
        {
            public string Title { get; set; }
            public string Line1 { get; set; }
            public string Line2 { get; set; }
            public string Line3 { get; set; }
            /// <summary>
            /// Cancellation is reported from the very first check.
            /// </summary>
            public bool IsCanceled { get { return true; } }
            public bool IsIndefinite { get; set; }
            public bool IsParentDisposed { get { return false; } }
            public uint UnitsCompleted { get; private set; }
            public void Start(uint unitsTotal) { }
            /// <summary>
            /// Keeps the last units reported, so the test can see where loading stopped.
            /// </summary>
            public void Progress(uint units) { UnitsCompleted = units; }
            public void Stop() { }
            public void Dispose() { }
        }

        [Fact]
        public void CanceledLoadStopsAfterTheSectionBeingRead()
        {
            var listener = new CanceledListener();

            Assert.Throws<OperationCanceledException>(() => DxfDocument.Load(Ascii(Template), null, listener));
            // Progress is counted as a stream position. The template is ASCII, so the character
            // offset where the TABLES section begins, right after HEADER ends, equals the byte
            // count reached when loading stopped.
            Assert.Equal((uint)Template.IndexOf("0\nSECTION\n2\nTABLES", StringComparison.Ordinal), listener.UnitsCompleted);
        }

        [Fact]
        public void InvisibleLayersReportTheirChanges()
        {
            var document = DxfDocument.Load(Ascii(Template), null, null);
            int changes = 0;
            document.InvisibleLayersChanged += (sender, e) => changes++;

            document.AddInvisibleLayer("Walls");
            // Doors was never added, so removing it raises no event.
            document.RemoveInvisibleLayer("Doors");
            Assert.Contains("Walls", document.InvisibleLayers);
            document.RemoveInvisibleLayer("Walls");

            Assert.Empty(document.InvisibleLayers);
            // One event for adding Walls and one for removing it.
            Assert.Equal(2, changes);
        }

        [Fact]
        public void LineTypeJoinsDashesAndGapsIntoAPattern()
        {
            var record = new LineTypeRecord { Elements = new DxfList<LineTypeRecord.Element>() };
            // A leading gap, a dash, a gap, a zero-length dot and a gap; negative lengths are
            // gaps.
            foreach (var length in new[] { -0.1, 0.5, -0.25, 0, -0.25 })
                record.Elements.Add(new LineTypeRecord.Element { DashOrDotOrSpaceLength = length });

            var lineType = LineType.Create(record);

            Assert.Equal(System.Drawing.Drawing2D.DashStyle.Custom, lineType.DashStyle);
            // The expected pattern holds the absolute lengths, with the dot as 1 and no entry for
            // the leading gap.
            Assert.Equal(new[] { 0.5f, 0.25f, 1f, 0.25f }, lineType.DashPattern);
            // A record with no elements is drawn solid.
            Assert.Equal(System.Drawing.Drawing2D.DashStyle.Solid, LineType.Create(new LineTypeRecord()).DashStyle);
        }

        [Fact]
        public void LineTypeOfGapsOnlyIsDrawnSolid()
        {
            var record = new LineTypeRecord { Elements = new DxfList<LineTypeRecord.Element>() };
            foreach (var length in new[] { -0.25, -0.5 })
                record.Elements.Add(new LineTypeRecord.Element { DashOrDotOrSpaceLength = length });

            // Gaps alone give no dash to draw, so the line type falls back to solid.
            Assert.Equal(System.Drawing.Drawing2D.DashStyle.Solid, LineType.Create(record).DashStyle);
        }

        [Fact]
        public void ColorNumbersFollowTheAciPalette()
        {
            // Black maps to 7 and white to 255.
            Assert.Equal(new short[] { 1, 5, 7, 255 }, new[] { System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.Black, System.Drawing.Color.White }.Select(DxfColor.ToACI));
            Assert.Equal(System.Drawing.Color.FromArgb(204, 0, 0).ToArgb(), DxfColor.FromACI(12).ToArgb());
            Assert.Equal(System.Drawing.Color.FromArgb(223, 255, 127).ToArgb(), DxfColor.FromACI(61).ToArgb());
            // A negative number gives the same colour as its absolute value.
            Assert.Equal(DxfColor.FromACI(5), DxfColor.FromACI(-5));
        }

        [Fact]
        public void EscapesBecomeUnicode()
        {
            // %%C becomes U+00D8 and \U+00B0 becomes the degree sign; the text between them is
            // kept as it is.
            Assert.Equal("\u00D820 \u00B0C", @"%%C20 \U+00B0C".ToUnicode());
        }
    }
}
