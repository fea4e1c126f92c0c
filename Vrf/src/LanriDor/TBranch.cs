/*
 * Branch image object that adds a two-element array of pipe exit points.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor
{
    public class TBranch : TImageObject
    {
        public PointF[] PipeExit = new PointF[2];

        public TBranch()
        {
        }
    }
}
