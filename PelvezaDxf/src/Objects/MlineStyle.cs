using System.ComponentModel;
using System.Drawing;

namespace Vrf.Dxf.Objects
{
    /// <summary>
    /// A multiline style object describes the appearance and capabilities of multilines.
    /// Such style objects are saved in a file with a .mln extension. Multiline styles can
    /// then be stored in the MLINESTYLE dictionary of the drawing. New multilines are then
    /// created using a specified style. Each multiline style supports a maximum of 16 lines.
    /// 
    /// All measurements are in the current units of the drawing. The line definitions
    /// specify the face color, line type, and offset of each individual line making up
    /// the multiline.
    /// </summary>
    /// <remarks>
    /// The cap and end angles are in degrees. The default angle is 90 degrees.
    /// </remarks>
    [DxfItem("MLINESTYLE")]
    [SubclassMarker("AcDbMlineStyle")]
    public sealed class MlineStyle : DxfItem, IDxfNamedItem
    {
        /// <summary>
        /// The constructor sets the same values as the DefaultValue attributes: fill color 256 and
        /// both cap angles 90 degrees.
        /// </summary>
        public MlineStyle()
        {
            // 256 matches DefaultValue((short)256) on FillColor.
            FillColor = 256;
            StartAngle = EndAngle = 90;
        }

        /// <summary>
        /// Item name.
        /// </summary>
        /// <remarks>This should to be a unique item identifier.</remarks>
        [DxfMember(2)]
        public string Name { get; set; }

        /// <summary>
        /// Style flags.
        /// </summary>
        [DxfMember(70)]
        public StyleType Type { get; set; }

        /// <summary>
        /// Description of the style.
        /// </summary>
        [DxfMember(3)]
        [DefaultValue(null)]
        public string StyleDescription { get; set; }

        /// <summary>
        /// Fill color.
        /// </summary>
        [DxfMember(62)]
        [DefaultValue((short)256)]
        public short FillColor { get; set; }

        /// <summary>
        /// Start angle in degrees - i.e. angle of start cap line (in degrees).
        /// </summary>
        [DxfMember(51)]
        [DefaultValue(90.0)]
        public double StartAngle { get; set; }

        /// <summary>
        /// End angle in degrees - i.e. angle of end cap line (applies to all lines in style).
        /// </summary>
        [DxfMember(52)]
        [DefaultValue(90.0)]
        public double EndAngle { get; set; }

        /// <summary>
        /// List of lines in a style.
        /// </summary>
        [DxfList(71)]
        public DxfList<Data> StyleData { get; set; }

        /// <summary>
        /// Data for a specified line in a list of lines in a style.
        /// </summary>
        public class Data
        {
            /// <summary>
            /// The default linetype is "BYLAYER", matching the DefaultValue on the Linetype
            /// property.
            /// </summary>
            public Data()
            {
                Linetype = "BYLAYER";
            }

            /// <summary>
            /// Offset (code 49 follows each instance of linetype).
            /// Offset of this line from origin of multiline.
            /// Positive value is above, negative is below.
            /// </summary>
            [DxfMember(49)]
            public double Offset { get; set; }

            /// <summary>
            /// Color for this line
            /// </summary>
            [DxfMember(62)]
            [DefaultValue((short)0)]
            public short Color { get; set; }

            /// <summary>
            /// Linetype for this line (explicit string containing name of linetype for this line).
            /// </summary>
            [DxfMember(6)]
            [DefaultValue("BYLAYER")]
            public string Linetype { get; set; }
        }
    }
}
