/*
 * Holds one segment from (x1, y1) to (x2, y2) with thickness and colour.
 */
using System.Drawing;

namespace LanriDor
{
    public class TDXFLine
    {
        public double x1, y1, x2, y2;
        public float thickness;
        public System.Drawing.Color col;
    }
}
