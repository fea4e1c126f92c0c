/*
 * Fills TableBase's Data with one fixed two-column page pairing keys with factors.
 */
using System.Linq;

namespace Vrf.Core.DataTables
{
    internal class OUHeatingCorrectionByFrosting456810HP : TableBase
    {
        public OUHeatingCorrectionByFrosting456810HP()
            : base()
        {
            this.Comment = "comes from clients";
            // Below the {0, 0} first row, keys rise from -15 to 6; factors fall to a low of .85 at
            // key 0 and climb back to 1 at key 6, so the curve dips rather than moving one way.
            this.Data = (float?[, ,])new float?[,,]
                        {
                            {
                                {0f, 0f},//TempTable zero degree is a bit bigger than zero
                                {-15, .94f},
                                {-10, .93f},
                                {-8, .92f},
                                {-6, .92f},
                                {-4, .88f},
                                {-2, .86f},
                                {0, .85f},
                                {1, .90f},
                                {2, .93f},
                                {4, .96f},
                                {6, 1f}
                            }
                        };
        }
    }
}
