/*
 * Writes a small drawing through the template, once as ASCII and once as binary, and loads it back
 * to check that each item survives the trip. WriteDrawing streams the template through a
 * DxfComposer and adds a layer, a block, four entities and a new handle seed. A separate document
 * loaded from the same template hands out the handles. The theory then reads the bytes with
 * DxfDocument.Load and compares types, values and order. Template and Ascii are internal so the
 * rules tests can reuse them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Vrf;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Header;
using Vrf.Dxf.Tables;
using Xunit;

namespace Tests.PelvezaDxf
{
    /// <summary>
    /// Shares the Dxf collection with the rules tests, so xUnit does not run the two classes in
    /// parallel.
    /// </summary>
    [Collection("Dxf")]
    public class DxfRoundTripTests
    {
        /// <summary>
        /// Group codes and values sit on alternate lines. The header carries version AC1018 and
        /// handle seed 1A, and every other section is empty, so anything found there after a load
        /// came from the composer.
        /// </summary>
        internal const string Template =
            "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1018\n9\n$HANDSEED\n5\n1A\n0\nENDSEC\n" +
            "0\nSECTION\n2\nTABLES\n0\nENDSEC\n" +
            "0\nSECTION\n2\nBLOCKS\n0\nENDSEC\n" +
            "0\nSECTION\n2\nENTITIES\n0\nENDSEC\n" +
            "0\nSECTION\n2\nOBJECTS\n0\nENDSEC\n" +
            "0\nEOF\n";

        internal static Stream Ascii(string text)
        {
            return new MemoryStream(Encoding.ASCII.GetBytes(text));
        }

        private static byte[] WriteDrawing(bool binary)
        {
            var output = new MemoryStream();
            DxfWriter writer;
            if (binary)
            {
                // The binary form is marked by this sentinel, written here before the writer takes
                // the stream so that it comes ahead of every group.
                var sentinel = Encoding.ASCII.GetBytes("AutoCAD Binary DXF\r\n\u001A\0");
                output.Write(sentinel, 0, sentinel.Length);
                writer = new DxfBinaryWriter(output);
            }
            else
            {
                // UTF8Encoding(false) emits no byte order mark, so the text starts directly with
                // the first group code.
                writer = new DxfAsciiWriter(output, new UTF8Encoding(false));
            }

            // This document only hands out handles; the composer reads its own copy of the
            // template through templateReader.
            var template = DxfDocument.Load(Ascii(Template), null, null);
            using (writer)
            using (var templateReader = DxfReader.Create(Ascii(Template)))
            using (var composer = new DxfComposer(templateReader, writer, template.GetAvailableHandle))
            {
                Func<string> handle = template.GetAvailableHandle;
                composer.AddItem(new LayerRecord { Handle = handle(), OwnerId = "0", LayerName = "Pipes", ColorNumber = 3, LinetypeName = "Continuous" });

                var block = new Block { Handle = handle(), OwnerId = "0", LayerName = "0", Name = "Valve", AdditionalName = "Valve", XrefPathName = "" };
                block.Add(new Circle { Handle = handle(), OwnerId = "0", LayerName = "0", Center = new Point3D(1, 2, 0), Radius = 0.5 });
                block.SequenceEnd = new BlockEnd { Handle = handle(), OwnerId = "0", LayerName = "0" };
                composer.AddItem(block);

                composer.AddItem(new Line { Handle = handle(), OwnerId = "0", LayerName = "Pipes", Start = new Point3D(0, 0, 0), End = new Point3D(10, 5, 0) });

                var polyline = new Polyline2D { Handle = handle(), OwnerId = "0", LayerName = "Pipes", Type = PolylineType.Closed };
                foreach (var point in new[] { new Point3D(0, 0, 0), new Point3D(4, 0, 0), new Point3D(4, 3, 0) })
                    polyline.Add((IVertex)new Vertex2D { Handle = handle(), OwnerId = "0", LayerName = "Pipes", Location = point });
                polyline.SequenceEnd = new Entity { Handle = handle(), OwnerId = "0", LayerName = "Pipes" };
                composer.AddItem(polyline);

                composer.AddItem(new SText
                {
                    Handle = handle(), OwnerId = "0", LayerName = "Pipes", FirstAligmentPoint = new Point3D(2, 2, 0),
                    SecondAligmentPoint = new Point3D(2, 2, 0), Height = 2.5, DefaultValue = "R410A 9.52",
                    HorizontalJustification = HorizontalAlignment.Center, VerticalJustification = VerticalAlignment.Middle
                });

                composer.AddItem(new Insert { Handle = handle(), OwnerId = "0", LayerName = "Pipes", BlockName = "Valve", InsertionPoint = new Point3D(7, 8, 0), RotationAngle = 90 });
                // This comes after every handle has been drawn, so the seed written into the
                // header lies past all of them.
                composer.AddVariable(new DxfVariable(DxfVariable.HandSeedVariable, template.HandleSeed));
            }
            return output.ToArray();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DrawingWrittenThroughTheTemplateReadsBack(bool binary)
        {
            var document = DxfDocument.Load(new MemoryStream(WriteDrawing(binary)), null, null);

            // The layer is written as Pipes and looked up as PIPES, so the lookup must ignore
            // case.
            var layer = document.TryGetLayerByName("PIPES");
            Assert.NotNull(layer);
            Assert.Equal((short)3, layer.ColorNumber);
            // The twelve handles drawn above would leave the seed at 26; the expected 27 allows
            // for one more handle drawn through the delegate given to the composer.
            Assert.Equal("27", document.HandleSeed);

            var entities = ((IEnumerable<Entity>)document["ENTITIES"]).ToList();
            // Only the four entities added outside the block appear, in the order they were added.
            // The vertices and sequence end stay inside the polyline, and the circle stays inside
            // the block.
            Assert.Equal(new[] { typeof(Line), typeof(Polyline2D), typeof(SText), typeof(Insert) }, entities.Select(e => e.GetType()));

            var line = (Line)entities[0];
            Assert.Equal(new Point3D(10, 5, 0), line.End);
            Assert.Equal("Pipes", line.LayerName);

            var polyline = (Polyline2D)entities[1];
            Assert.Equal(PolylineType.Closed, polyline.Type);
            Assert.Equal(new[] { 0d, 4d, 4d }, polyline.Select(v => v.Location.X));
            Assert.NotNull(polyline.SequenceEnd);

            var text = (SText)entities[2];
            Assert.Equal("R410A 9.52", text.DefaultValue);
            Assert.Equal(HorizontalAlignment.Center, text.HorizontalJustification);
            Assert.Equal(VerticalAlignment.Middle, text.VerticalJustification);
            Assert.Equal(2.5, text.Height);

            var insert = (Insert)entities[3];
            Assert.Equal(90, insert.RotationAngle);
            var block = document.GetBlockByName(insert.BlockName);
            var circle = Assert.IsType<Circle>(Assert.Single(block));
            Assert.Equal(0.5, circle.Radius);
            Assert.IsType<BlockEnd>(block.SequenceEnd);
        }
    }
}
