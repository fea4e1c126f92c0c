/*
 * Holds two integer coordinate pairs, X/Y and X1/Y1, with no behavior.
 */
using Vrf.Core;
using Vrf.Design;
using Vrf;

namespace LanriDor
{
    public class TArrow
    {
        public int X;
        public int Y;
        public int X1;
        public int Y1;

        public TArrow()
        {

        }
    }
}
