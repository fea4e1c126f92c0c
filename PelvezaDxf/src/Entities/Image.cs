using System.ComponentModel;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// IMAGE record. Brightness and Contrast start at 50 to match their DefaultValue, so a new
    /// image needs no 281/282 codes.
    /// </summary>
    [DxfItem("IMAGE"), SubclassMarker("AcDbRasterImage")]
    public class Image : Entity {
        /// <summary>
        /// Kept in step with the DefaultValue of 50; without this a new image would write 0 for
        /// both.
        /// </summary>
        public Image() {
            // 50 is both the starting value and the declared default for code 281.
            Brightness = 50;
            // 50 is both the starting value and the declared default for code 282.
            Contrast = 50;
        }

        /// <summary>
        /// Class version
        /// </summary>
        [DxfMember(90)]
        public int ClassVersion { get; set; }
        /// <summary>
        /// Insertion point for the image (in WCS)
        /// </summary>
        [DxfMember(10, 20, 30)]
        public Point3D InsertionPoint { get; set; }
        /// <summary>
        /// U-vector of a single pixel, points along visual bottom of displayed image (in WCS)
        /// </summary>
        [DxfMember(11, 21, 31)]
        public Vector3D UVector { get; set; }
        /// <summary>
        /// V-vector of a single pixel, points along visual left of displayed image (in WCS)
        /// </summary>
        [DxfMember(12, 22, 32)]
        public Vector3D VVector { get; set; }

        /// <summary>
        /// Image size in pixels
        /// </summary>
        [DxfMember(13, 23)]
        public Size2D Size { get; set; }

        /// <summary>
        /// Hard reference to imagedef object
        /// </summary>
        [DxfMember(340)]
        public string ImagedefReference { get; set; }

        /// <summary>
        /// Image display properties
        /// </summary>
        [DxfMember(70)]
        public ImageDisplayProperty DisplayProperty { get; set; }

        /// <summary>
        /// Clipping state: 0 = off; 1 = on
        /// </summary>
        [DxfMember(280)]
        public ClippingState ClippingState { get; set; }

        /// <summary>
        /// Brightness value (default = 50)
        /// </summary>
        [DxfMember(281), DefaultValue((short)50)]
        public short Brightness { get; set; }

        /// <summary>
        /// Contrast value (default = 50)
        /// </summary>
        [DxfMember(282), DefaultValue((short)50)]
        public short Contrast { get; set; }

        /// <summary>
        /// Fade value (default = 0)
        /// </summary>
        [DxfMember(283), DefaultValue((short)0)]
        public short Fade { get; set; }

        /// <summary>
        /// Hard reference to the IMAGEDEF_REACTOR object
        /// </summary>
        [DxfMember(360)]
        public string ImagedefReactorReference { get; set; }

        /// <summary>
        /// Clipping boundary type
        /// </summary>
        [DxfMember(71)]
        public ClippingBoundaryType ClippingBoundaryType { get; set; }

        /// <summary>
        /// Clipping boundary vertex in pixel
        /// </summary>
        [DxfMember(14, 24), DxfList(91)]
        public DxfList<Point2D> ClipBoundaryVertex { get; set; }

        /// <summary>
        /// Clip mode (optional)
        /// </summary>
        [DxfMember(290), DefaultValue(null)]
        public bool? ClipMode { get; set; }
    }
}
