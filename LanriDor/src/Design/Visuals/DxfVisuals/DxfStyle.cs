/*
 * Colour, line type and transparency that by-block entity settings inherit.
 */
using System.Drawing;
using Vrf.Dxf;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal struct DxfStyle
    {
        public Color Color { get; set; }

        public LineType LineType { get; set; }

        public int Transparency { get; set; }
    }
}
