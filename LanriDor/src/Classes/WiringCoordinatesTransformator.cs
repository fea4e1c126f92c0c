/*
 * Finds vertical control wires whose end lands on an indoor unit's position and reroutes their
 * last stretch through a small loop. CorrectBottomConnectedWires pairs each wiring block with the
 * indoors naming it as parent and picks the matching wires. It pulls each wire's end back and
 * appends the four segments from GetAroundWire to that wire's own block.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using LanriDor;

namespace LanriDor.Classes
{
    internal static class WiringCoordinatesTransformator
    {
        /// <summary>
        /// Chains four unhighlighted segments end to start: +0.28 in X, −0.6 in Y, −0.28 in X, then
        /// +0.06 in Y, so the chain ends 0.54 below startPoint in Y. From (5, 10.54) it visits
        /// (5.28, 10.54), (5.28, 9.94) and (5, 9.94), and ends at (5, 10.0).
        /// </summary>
        public static List<TControlWire> GetAroundWire(PointF startPoint)
        {
            var wires = new List<TControlWire>();

            TControlWire wiringWire1 = new TControlWire();
            wiringWire1.Vwire = false;
            wiringWire1.wireStart.X = startPoint.X;
            wiringWire1.wireStart.Y = startPoint.Y;
            wiringWire1.wireEnd.X = wiringWire1.wireStart.X + 0.28f;
            wiringWire1.wireEnd.Y = startPoint.Y;
            wiringWire1.highlight = false;

            TControlWire wiringWire2 = new TControlWire();
            wiringWire2.Vwire = false;
            wiringWire2.wireStart.X = wiringWire1.wireEnd.X;
            wiringWire2.wireStart.Y = wiringWire1.wireEnd.Y;
            wiringWire2.wireEnd.X = wiringWire2.wireStart.X;
            wiringWire2.wireEnd.Y = wiringWire2.wireStart.Y - 0.6f;
            wiringWire2.highlight = false;

            TControlWire wiringWire3 = new TControlWire();
            wiringWire3.Vwire = false;
            wiringWire3.wireStart.X = wiringWire2.wireEnd.X;
            wiringWire3.wireStart.Y = wiringWire2.wireEnd.Y;
            wiringWire3.wireEnd.X = wiringWire3.wireStart.X - 0.28f;
            wiringWire3.wireEnd.Y = wiringWire3.wireStart.Y;
            wiringWire3.highlight = false;

            TControlWire wiringWire4 = new TControlWire();
            wiringWire4.Vwire = false;
            wiringWire4.wireStart.X = wiringWire3.wireEnd.X;
            wiringWire4.wireStart.Y = wiringWire3.wireEnd.Y;
            wiringWire4.wireEnd.X = wiringWire4.wireStart.X;
            wiringWire4.wireEnd.Y = wiringWire4.wireStart.Y + 0.06f;
            wiringWire4.highlight = false;

            wires.Add(wiringWire1);
            wires.Add(wiringWire2);
            wires.Add(wiringWire3);
            wires.Add(wiringWire4);

            return wires;
        }

        public static void CorrectBottomConnectedWires(TSystem system)
        {
            var correctWires = new List<TControlWire>();
            var blocks = from block in system.WiringBlocks.OfType<TWiringBlock>() select block;
            var indoors = system.DrawingObjects.OfType<TIndoor>();
            // A wire qualifies when its X is constant and its start Y exceeds its end Y. Its end,
            // truncated to int, must also equal the indoor's XPos and YPos truncated to int.
            // AddRange runs the query now, so the list is fixed before the loop adds wires to the
            // same blocks.
            correctWires.AddRange(from a in blocks.Join(indoors, block => block, indoor => indoor.parentWiringBlock, (block, indoor) => new { block, indoor})
                               from cw in a.block.PRINTControlWires.Cast<TControlWire>()
                               where  cw.wireStart.X == cw.wireEnd.X  &&
                                      cw.wireStart.Y > cw.wireEnd.Y &&
                                      (int)cw.wireEnd.X == (int)((TImageObject)a.indoor).XPos &&
                                      (int)cw.wireEnd.Y == (int)((TImageObject)a.indoor).YPos
                               select cw);

            TWiringBlock blockWhereWireBelongs;
            foreach (var wire in correctWires)
            {
                // Single re-runs the deferred block query and throws unless exactly one block
                // holds the wire.
                blockWhereWireBelongs =
                      blocks.Single(b => b.PRINTControlWires.Contains(wire));
                // The detour's net −0.54 in Y undoes this shift, so the appended segments finish
                // on the wire's original end point.
                wire.wireEnd.Y += 0.54f;
                blockWhereWireBelongs.PRINTControlWires.AddRange(GetAroundWire(wire.wireEnd));
            }
        }

    }
}
