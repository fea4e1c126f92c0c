using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraPrinting;
using VrfPrintExtension;
using VrfPrintExtension.Adapters.DataSystem;
using Xunit;

namespace Tests.VrfPrintExtension
{
    /// <summary>A diagram printed on its own printing system, handed on as one picture.</summary>
    public class ExportTests
    {
        [Fact]
        public void DiagramDrawnOnAPrintingSystemExportsAsOnePicture()
        {
            var diagram = new PrintDagramWraper(null, new Margins(10, 10, 10, 10));
            diagram.PrintPiping = (e, system) => e.Graph.DrawString("Pipes", Color.Black, new RectangleF(0, 0, 300, 600), BorderSide.All);

            Image picture;
            using (var stream = new MemoryStream())
            {
                diagram.GetPrintSystem().ExportToMetafile(stream);
                stream.Position = 0;
                picture = Image.FromStream(stream);
            }

            // Document units (1/300 inch) on the picture: 600 high is 2 inches.
            Assert.Equal(2.0, picture.Height / picture.VerticalResolution, 1);
        }
    }
}
