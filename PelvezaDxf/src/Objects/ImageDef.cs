using System.ComponentModel;

namespace Vrf.Dxf.Objects
{
    /// <summary>
    /// This class is a raster image definition object.
    /// </summary>
    /// <remarks>
    /// Codes 1, 4, and 280 are "filename" entries; the file overrides the current name
    /// when the DXF file is loaded. If the old filename differs from the new filename,
    /// it is marked as unloaded, and is then reloaded from the new location.
    /// 
    /// For raster image to be visible, it must be loaded. In the standard reference
    /// DXF implementation, this is accomplished by the IMAGE command.
    /// 
    /// AutoCAD stores the file name in 1 and the relative file name in 4. If the
    /// filename entry 1 is changed before the file is loaded, the image will be
    /// loaded from the corresponding new filename. Once the filename is successfully
    /// loaded, AutoCAD updates the 1 and 4 values to be identical. The 280 entry
    /// indicates whether the file has been loaded or not. Entry code 280 is set
    /// to 1 when AutoCAD loads this image. If the filename is subsequently changed,
    /// causing a successful reload, AutoCAD resets this value back to 1.
    /// 
    /// If multiple images are referencing the same image definition, the image
    /// with the newest filename or path is selected and the image def is updated
    /// accordingly. All images referencing the same image definition will be
    /// updated to the new name and/or path. The modification in filename or path
    /// will not update the actual IMAGEDEF section.
    ///
    /// Note: Using the ATTACH command, the user can specify a new path or file
    /// name for a given raster image. If the new name or path isn't valid, or
    /// the image file can't be loaded, the path is displayed as "Not found" or "
    /// Unloaded" in the External References palette.
    /// </remarks>
    [DxfItem("IMAGEDEF")]
    [SubclassMarker("AcDbRasterImageDef")]
    public sealed class ImageDef : DxfItem
    {
        /// <summary>
        /// Class version: 0 = AutoCAD 2000; 1 = AutoCAD 2008 and later.
        /// </summary>
        [DxfMember(90)]
        [DefaultValue(0)]
        public int ClassVersion { get; set; }

        /// <summary>
        /// Name of the image file.
        /// </summary>
        /// <remarks>This is the file must be located at the path specified by this string.</remarks>
        [DxfMember(1)]
        public string ImageFileName { get; set; }

        /// <summary>
        /// Image size in pixels.
        /// Note: X and Y values are the actual width and height (in pixels) of the image.
        /// </summary>
        [DxfMember(10, 20)]
        public Size2D ImageSize { get; set; }

        /// <summary>
        /// Default size of one pixel.
        /// Note: X and Y values is the horizontal and vertical size of a pixel,
        /// not its unit. AutoCAD uses this information (with a value of 0 for
        /// code 281) to compute the resolution -> 1 pixel = 0.01 drawing units.
        /// </summary>
        [DxfMember(11, 21)]
        public Size2D DefaultSizeOfOnePixel { get; set; }

        /// <summary>
        /// Image is loaded (1) or unloaded (0 - default).
        /// </summary>
        [DxfMember(280)]
        public ImageLoaded Loaded { get; set; }

        /// <summary>
        /// Resolution units (0 = No units - default; 2 = Centimeter; 5 = Inch).
        /// </summary>
        [DxfMember(281)]
        public ResolutionUnits ResolutionUnit { get; set; }

        /// <summary>
        /// Stored under code 280 in the ImageDef, where 1 means loaded and 0 means not loaded.
        /// </summary>
        public enum ImageLoaded : short
        {
            Unloaded = 0,
            Loaded = 1
        }

        /// <summary>
        /// Stored under code 281; the values 2 and 5 are kept as given, with no 1, 3 or 4.
        /// </summary>
        public enum ResolutionUnits : short
        {
            NoUnits = 0,
            Centimeters = 2,
            Inch = 5
        }

    }
}
