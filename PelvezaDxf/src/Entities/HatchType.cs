namespace Vrf.Dxf.Entities {
    /// <summary>
    /// Gradient fill settings of a hatch. The name at code 470 starts as "LINEAR" so a new gradient
    /// always has a name.
    /// </summary>
    public sealed class HatchType {
        public HatchType() {
            // Gives a new gradient a name for code 470, since that member has no DefaultValue.
            HatchString = "LINEAR";
        }

        /// <summary>
        /// Solid Hatch Gradient.
        /// </summary>
        [DxfMember(450)]
        public HatchGradient SolidHatchGradient { get; set; }

        /// <summary>
        /// Reserved for future use.
        /// </summary>
        [DxfMember(451)]
        public int Reserved { get; set; }

        /// <summary>
        /// The rotation angle in radians for gradients.
        /// </summary>
        [DxfMember(460)]
        public double RotationAngleForGradients { get; set; }

        /// <summary>
        /// Gradient definition(see comment for dxf code 470)
        /// </summary>
        [DxfMember(461)]
        public double GradientDefinition { get; set; }

        /// <summary>
        /// Written under code 452.
        /// </summary>
        [DxfMember(452)]
        public DefinedColors DefinedColors { get; set; }

        /// <summary>
        /// Tint value for the gradient color.
        /// </summary>
        [DxfMember(462)]
        public double TintColor { get; set; }

        /// <summary>
        /// number of color nodes
        /// </summary>
        [DxfList(453)]
        public DxfList<HatchGradientColor> GradientColors { get; set; }

        /// <summary>
        /// Gradient Name
        /// </summary>
        [DxfMember(470)]
        public string HatchString { get; set; }
    }
}
