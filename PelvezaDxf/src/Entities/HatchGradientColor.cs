using System.ComponentModel;

namespace Vrf.Dxf.Entities {

    /// <summary>
    /// One gradient color node. TrueColor and RalColor default to null so they are left out unless
    /// set.
    /// </summary>
    public sealed class HatchGradientColor {
        /// <summary>
        /// Gradient color value (multiple entries; one per gradient color node).
        /// </summary>
        [DxfMember(463)]
        public double Offset { get; set; }

        /// <summary>
        /// Gradient color node's color value (multiple entries; one per gradient color node).
        /// </summary>
        [DxfMember(63)]
        public short Color { get; set; }

        /// <summary>
        /// If doube color, then used instead ACI color
        /// </summary>
        [DefaultValue(null), DxfMember(421)]
        public int? TrueColor { get; set; }

        /// <summary>
        /// If doube color, then used instead ACI color
        /// </summary>
        [DefaultValue(null), DxfMember(431)]
        public string RalColor { get; set; }
    }
}
