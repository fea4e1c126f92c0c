/*
 * Describes a text style record of the STYLE table, read member by member from the groups named in
 * its attributes; a new record has a width factor of 1.
 */
using System.ComponentModel;
using Vrf.Dxf.Entities;

namespace Vrf.Dxf.Tables
{
    [DxfItem("STYLE"), SubclassMarker("AcDbTextStyleTableRecord")]
    public sealed class StyleRecord : DxfTableRecord
    {
        public StyleRecord()
        {
            WidthFactor = 1.0;
        }

        [DxfMember(2)]
        public string StyleName { get; set; }

        [DxfMember(70)]
        public TableDependents Dependents { get; set; }

        /// <summary>
        /// 0 when the height is not fixed.
        /// </summary>
        [DxfMember(40)]
        public double FixedTextHeight { get; set; }

        [DxfMember(41)]
        public double WidthFactor { get; set; }

        [DxfMember(50)]
        public double ObliqueAngle { get; set; }

        /// <summary>
        /// Same flags as TEXT group 71: 2 is backward, 4 is upside down, and 6 is both.
        /// </summary>
        [DxfMember(71)]
        public TextGeneration TextGeneration { get; set; }

        [DxfMember(42)]
        public double LastHeightUsed { get; set; }

        [DxfMember(3)]
        public string PrimaryFontFileName { get; set; }

        [DxfMember(4), DefaultValue(null)]
        public string BigfontFileName { get; set; }
    }
}
