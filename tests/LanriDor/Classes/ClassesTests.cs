/*
 * Unit checks for LanriDor helper classes. Each builds its input in memory, in a DataTable or in a
 * form, then asserts on the result. The areas covered are DXF output (template composing and the
 * TAutoCAD symbol writer), naming and pricing lookups, row value and cell error checks, summary
 * totals, and the behaviour of dialogs, buttons and wiring wires. Square is the only shared data:
 * a symbol given as DXF text lines, read by the two TAutoCAD checks. Nothing else carries over
 * between tests.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using LanriDor;
using LanriDor.Classes;
using Vrf;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Header;
using Vrf.Dxf.Tables;
using Xunit;

namespace Tests.LanriDor.Classes
{
    public class ClassesTests
    {
        private static Stream Template(string name)
        {
            // Templates are embedded resources of the LanriDor assembly under the
            // LanriDor.Resources prefix; a name that does not exist gives a null stream.
            return typeof(NameGenerator).Assembly.GetManifestResourceStream("LanriDor.Resources." + name);
        }

        [Theory]
        [InlineData("DxfTemplate.dxf")]
        [InlineData("DxfPrincipleTemplate.dxf")]
        public void TheExportersFillTheDxfTemplate(string name)
        {
            // As ExportHelper does: the template is loaded once for its handles, read again into the composer.
            DxfDocument template;
            // The first load supplies free handle numbers and the handle seed, while the composer
            // reads a second, separate stream of the same resource.
            using (var stream = Template(name))
                template = DxfDocument.Load(stream, null, null);
            var output = new MemoryStream();
            using (var writer = new DxfAsciiWriter(output, new UTF8Encoding(false)))
            using (var composer = new DxfComposer(DxfReader.Create(Template(name)), writer, template.GetAvailableHandle))
            {
                // Both new items take their handles from the loaded template, so they cannot reuse
                // a handle already present in it.
                composer.AddItem(new LayerRecord { Handle = template.GetAvailableHandle(), OwnerId = "0", LayerName = "Pipes", ColorNumber = 3, LinetypeName = "Continuous" });
                composer.AddItem(new Line { Handle = template.GetAvailableHandle(), OwnerId = "0", LayerName = "Pipes", Start = new Point3D(0, 0, 0), End = new Point3D(10, 5, 0) });
                // The seed is written as a header variable, so the output keeps the template's
                // seed, as the last assertion checks.
                composer.AddVariable(new DxfVariable(DxfVariable.HandSeedVariable, template.HandleSeed));
            }

            // The written bytes are parsed again as a whole document, which shows the output is
            // readable DXF.
            var document = DxfDocument.Load(new MemoryStream(output.ToArray()), null, null);
            Assert.NotNull(document.TryGetLayerByName("Pipes"));
            // Assert.Single requires the added line to be the only entity in the output's ENTITIES
            // section.
            var line = Assert.IsType<Line>(Assert.Single((System.Collections.Generic.IEnumerable<Entity>)document["ENTITIES"]));
            Assert.Equal(new Point3D(10, 5, 0), line.End);
            Assert.Equal(template.HandleSeed, document.HandleSeed);
        }

        [Fact]
        public void ANewUnitNameCountsOnFromTheLastLiveRow()
        {
            var table = new DataTable();
            table.Columns.Add("UnitName");
            table.Rows.Add("AC 1");
            table.Rows.Add("AC 2");
            table.AcceptChanges();
            // A row that was added and then deleted before any AcceptChanges leaves the table at
            // once, so AC 7 does not count. The next name continues from AC 2 as AC 3.
            table.Rows.Add("AC 7").Delete();

            Assert.Equal("AC 3", NameGenerator.GenerateUniqueName(table.Rows, "UnitName", "Unit"));
            // With a list of names and a base already ending in digits, the number is raised and
            // its width kept: Unit007 gives Unit008.
            Assert.Equal("Unit008", NameGenerator.GenerateUniqueName(new[] { "Unit007" }, "Unit007"));
            // With nothing to compare against, numbering starts at 1 after a space.
            Assert.Equal("Hall 1", NameGenerator.GenerateUniqueName(new string[0], "Hall"));
        }

        [Fact]
        public void APipePriceMatchesWhateverTheUnitsAndQuotesAreWritten()
        {
            var prices = new SavedPriceList { discount = 10 };
            prices.PriseRowsList.Add(new PriceRow { modelName = "Pipe 9.52 x 15.88", price = "200" });

            // The stored name has bare numbers and a lowercase x, the query has mm, a capital X
            // and an inch quote, yet they match. The price 200 less the 10 discount as a
            // percentage gives 180.
            Assert.Equal(180f, prices.GetPriceForPipeUnit("Pipe 9.52mm X 15.88\""));
            // The plain unit lookup finds no price for the same text and gives 0.
            Assert.Equal(0f, prices.GetPriceForUnit("Pipe 9.52mm X 15.88\""));
        }

        [Fact]
        public void AnEmptyCellPassesThePositiveChecksButIsNoNumber()
        {
            var table = new DataTable();
            table.Columns.Add("Value");
            var row = table.Rows.Add(System.DBNull.Value);

            // A DBNull cell passes the positive check but fails the float check, so a positive
            // check alone does not prove a value is there.
            Assert.True(row.IsValuePositiveSingle("Value"));
            Assert.False(row.IsValueFloatNumber("Value"));
            row["Value"] = "-1";
            Assert.False(row.IsValuePositiveInt("Value"));
        }
        /// <summary>
        /// A 100 by 100 square as DXF code and value lines, four LINE entities on layer 0, where
        /// codes 10 and 20 give the start X and Y and codes 11 and 21 the end.
        /// </summary>
        private static readonly string[] Square =
        {
            "  0", "SECTION", "  2", "ENTITIES",
            "  0", "LINE", "  8", "0", " 10", "0.0", " 20", "0.0", " 11", "100.0", " 21", "0.0",
            "  0", "LINE", "  8", "0", " 10", "100.0", " 20", "0.0", " 11", "100.0", " 21", "100.0",
            "  0", "LINE", "  8", "0", " 10", "100.0", " 20", "100.0", " 11", "0.0", " 21", "100.0",
            "  0", "LINE", "  8", "0", " 10", "0.0", " 20", "100.0", " 11", "0.0", " 21", "0.0",
            "  0", "ENDSEC", "  0", "EOF"
        };

        [Fact]
        public void AWiringSymbolIsScaledAndCentredOnItsPlaceInTheWrittenDrawing()
        {
            var autoCAD = new TAutoCAD();
            // Placed at (50, 20) with factor 0.1, the square shrinks to 10 by 10 centred there.
            // Its first side then runs from (45, 15) to (55, 15), as asserted below.
            autoCAD.addToDXF(Square, 50, 20, 0.1f, "INDOOR", "C", "C");
            autoCAD.addTextToDXF(50, 10, autoCAD.TextHeight * 4, "PROJECT_CONTROLS", "STANDARD", "RC-1", "C");
            // endDXF finishes the drawing; the project name Office and the designer end up in its
            // written text.
            autoCAD.endDXF(null, null, false, "Office", null, "Designer");
            var stream = new MemoryStream();
            autoCAD.WriteDxfToSream(stream);

            // The output is decoded in the system default encoding and split on CRLF. The last
            // element is empty after the final line break, so EOF sits second from the end.
            var lines = Encoding.Default.GetString(stream.ToArray()).Split(new[] { "\r\n" }, System.StringSplitOptions.None);
            int firstLine = System.Array.IndexOf(lines, "LINE");
            // Right after the LINE keyword come the layer, now INDOOR, and the first side's
            // coordinates, written as whole numbers.
            Assert.Equal(new[] { "8", "INDOOR", "10", "45", "20", "15", "11", "55", "21", "15" }, lines.Skip(firstLine + 1).Take(10));
            Assert.Contains("RC-1", lines);
            Assert.Contains("Office   Designer", string.Join("\n", lines));
            Assert.Equal("EOF", lines[lines.Length - 2]);
        }

        [Fact]
        public void TheOilBalanceStubStopsAtTheLowestEdgeOfTheOutdoorSymbol()
        {
            var autoCAD = new TAutoCAD();
            double minX = 0, minY = 0, maxX = 0, maxY = 0, x, y;

            // The min and max refs are shared by both calls. The first call returns true with the
            // stop point (50, 15); the second, with other stub coordinates, returns false.
            Assert.True(autoCAD.testminmax(Square, 0.1f, ref minX, ref minY, ref maxX, ref maxY, 50, 0, 50, 30, out x, out y, "D", 45, 15));
            Assert.Equal(new[] { 50d, 15d }, new[] { x, y });
            Assert.False(autoCAD.testminmax(Square, 0.1f, ref minX, ref minY, ref maxX, ref maxY, 0, 0, 10, 0, out x, out y, "D", 45, 15));
        }
        [Fact]
        public void ACellErrorIsCountedOnceAndClearedWithItsRow()
        {
            using (var errors = new ErrorHandler())
            {
                var table = new DataTable();
                table.Columns.Add("Model");
                table.Columns.Add("Quantity");
                var row = table.Rows.Add("RAV-1", "x");

                // The first two calls name the same cell in different case and the third names no
                // column, yet the count stays 1, so case is ignored, a repeat does not add, and an
                // unknown column is skipped.
                errors.SetCellError(row, "quantity", "Not a number");
                errors.SetCellError(row, "Quantity", "Still not a number");
                errors.SetCellError(row, "Unknown", "Ignored");
                Assert.Equal(1, errors.ErrorsCount);
                Assert.True(row.HasErrors);

                errors.ClearAllGridRowPossibleErrors(row);
                Assert.False(errors.HasErrors);
                Assert.False(row.HasErrors);
            }
        }

        [Fact]
        public void TheControlsTreeTotalsAddEveryCount()
        {
            var first = new ValnoVo.statsSummary();
            var second = new ValnoVo.statsSummary();
            // Every public int field is set by reflection, so the + operator must sum each of
            // them: 1 + 2 = 3.
            var fields = typeof(ValnoVo.statsSummary).GetFields().Where(field => field.FieldType == typeof(int)).ToList();
            foreach (var field in fields)
            {
                field.SetValue(first, 1);
                field.SetValue(second, 2);
            }

            var sum = first + second;
            Assert.All(fields, field => Assert.Equal(3, field.GetValue(sum)));
        }
        [Fact]
        public void AModalProgressDialogDisablesItsWindowUntilItStops()
        {
            using (var window = new System.Windows.Forms.Form())
            {
                // CreateControl and reading Handle give the form a real window before the dialog
                // takes it as owner.
                window.CreateControl();
                var handle = window.Handle;
                // Start leaves the window disabled; once the dialog is stopped and disposed, the
                // window must be enabled again.
                using (var progress = new ProgressDialog(window, true, false))
                {
                    progress.Start(10);
                    Assert.False(window.Enabled);
                    progress.Stop();
                }
                Assert.True(window.Enabled);
            }
        }
        [Fact]
        public void AButtonRunsItsCommandWithTheCurrentParameterWhileTheCommandAllowsIt()
        {
            var parameters = new System.Collections.Generic.List<object>();
            bool allowed = true;
            // CanExecute reads the local flag, so after the flag changes, only
            // RaiseCanExecuteChanged brings the button's Enabled state up to date.
            var command = new Vrf.Actions.Input.DelegateCommand(parameters.Add, parameter => allowed);
            using (var window = new System.Windows.Forms.Form())
            {
                var button = new System.Windows.Forms.Button();
                window.Controls.Add(button);
                window.Show();
                var presenter = new global::LanriDor.Presenters.ButtonItemPresenter(command, () => "system 1", button);

                // The first click runs the command with the presenter's current parameter, system
                // 1.
                button.PerformClick();
                allowed = false;
                command.RaiseCanExecuteChanged();
                Assert.False(button.Enabled);
                allowed = true;
                command.RaiseCanExecuteChanged();
                // After Dispose the presenter no longer acts on clicks, so the last click adds
                // nothing; the button keeps the enabled state set just before.
                presenter.Dispose();
                button.PerformClick();

                Assert.Equal(new object[] { "system 1" }, parameters);
                Assert.True(button.Enabled);
            }
        }
        [Fact]
        public void AWireComingDownOntoAnIndoorGoesAroundItAndStillEndsWhereItDid()
        {
            Vrf.Core.ExtraData.Initialize();
            var system = new TSystem();
            var block = new TWiringBlock();
            system.WiringBlocks.Add(block);
            system.DrawingObjects.Add(new TIndoor { XPos = 2, YPos = 3, parentWiringBlock = block });
            // Both wires end at the same point near the indoor; only the one starting at the
            // larger Y is expected to change.
            var down = new TControlWire { wireStart = new System.Drawing.PointF(2.5f, 5f), wireEnd = new System.Drawing.PointF(2.5f, 3.2f) };
            var up = new TControlWire { wireStart = new System.Drawing.PointF(2.5f, 1f), wireEnd = new System.Drawing.PointF(2.5f, 3.2f) };
            block.PRINTControlWires.Add(down);
            block.PRINTControlWires.Add(up);

            WiringCoordinatesTransformator.CorrectBottomConnectedWires(system);

            // Its end moves to 3.74, and four detour segments are appended to the block: the first
            // starts at the new end and the last finishes at the old end (2.5, 3.2).
            Assert.Equal(3.74f, down.wireEnd.Y, 4);
            Assert.Equal(3.2f, up.wireEnd.Y);
            var detour = block.PRINTControlWires.Cast<TControlWire>().Skip(2).ToList();
            Assert.Equal(4, detour.Count);
            Assert.Equal(down.wireEnd, detour[0].wireStart);
            Assert.Equal(2.5f, detour[3].wireEnd.X, 4);
            Assert.Equal(3.2f, detour[3].wireEnd.Y, 4);
        }
    }
}
