using System.Data;
using System.IO;
using System.Linq;
using System.Text;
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
            return typeof(NameGenerator).Assembly.GetManifestResourceStream("LanriDor.Resources." + name);
        }

        [Theory]
        [InlineData("DxfTemplate.dxf")]
        [InlineData("DxfPrincipleTemplate.dxf")]
        public void TheExportersFillTheDxfTemplate(string name)
        {
            // As ExportHelper does: the template is loaded once for its handles, read again into the composer.
            DxfDocument template;
            using (var stream = Template(name))
                template = DxfDocument.Load(stream, null, null);
            var output = new MemoryStream();
            using (var writer = new DxfAsciiWriter(output, new UTF8Encoding(false)))
            using (var composer = new DxfComposer(DxfReader.Create(Template(name)), writer, template.GetAvailableHandle))
            {
                composer.AddItem(new LayerRecord { Handle = template.GetAvailableHandle(), OwnerId = "0", LayerName = "Pipes", ColorNumber = 3, LinetypeName = "Continuous" });
                composer.AddItem(new Line { Handle = template.GetAvailableHandle(), OwnerId = "0", LayerName = "Pipes", Start = new Point3D(0, 0, 0), End = new Point3D(10, 5, 0) });
                composer.AddVariable(new DxfVariable(DxfVariable.HandSeedVariable, template.HandleSeed));
            }

            var document = DxfDocument.Load(new MemoryStream(output.ToArray()), null, null);
            Assert.NotNull(document.TryGetLayerByName("Pipes"));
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
            table.Rows.Add("AC 7").Delete();

            Assert.Equal("AC 3", NameGenerator.GenerateUniqueName(table.Rows, "UnitName", "Unit"));
            Assert.Equal("Unit008", NameGenerator.GenerateUniqueName(new[] { "Unit007" }, "Unit007"));
            Assert.Equal("Hall 1", NameGenerator.GenerateUniqueName(new string[0], "Hall"));
        }

        [Fact]
        public void APipePriceMatchesWhateverTheUnitsAndQuotesAreWritten()
        {
            var prices = new SavedPriceList { discount = 10 };
            prices.PriseRowsList.Add(new PriceRow { modelName = "Pipe 9.52 x 15.88", price = "200" });

            Assert.Equal(180f, prices.GetPriceForPipeUnit("Pipe 9.52mm X 15.88\""));
            Assert.Equal(0f, prices.GetPriceForUnit("Pipe 9.52mm X 15.88\""));
        }

        [Fact]
        public void AnEmptyCellPassesThePositiveChecksButIsNoNumber()
        {
            var table = new DataTable();
            table.Columns.Add("Value");
            var row = table.Rows.Add(System.DBNull.Value);

            Assert.True(row.IsValuePositiveSingle("Value"));
            Assert.False(row.IsValueFloatNumber("Value"));
            row["Value"] = "-1";
            Assert.False(row.IsValuePositiveInt("Value"));
        }
    }
}
