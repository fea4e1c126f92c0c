using System;
using System.Collections.Generic;
using System.Collections;
using Vrf.Persistence;
using LanriDor.Components;
using System.Windows.Forms;
using LanriDor.Classes;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using LanriDor.Classes.enums;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System.Diagnostics.Contracts;
using Vrf;
using Vrf.Design;

namespace LanriDor
{
    public partial class TCanvas : CanvasBase
    {
        /// <summary>
        /// Marks V branches. A branch qualifies when its X fraction is .5, its Y fraction is .1,
        /// and its cell holds an indoor unit or a controller bound to this system; it then gets V =
        /// true. Vleft and Vright record whether a wire touches 0.1 to the left or right of it.
        /// Wires in the branch's own parent block are tagged upstreamVBranch, and wires in blocks
        /// hanging from the branch are tagged downstreamVBranch. CopyWireArrayList reads these tags
        /// later.
        /// </summary>
        private void processControlWireVs(TSystem system)
        {
            for (int V_B_Index = 0; V_B_Index < system.WiringBranches.Count; V_B_Index++)
            {
                TWiringBranch VBranch = (TWiringBranch)system.WiringBranches[V_B_Index];
                // Fractional parts of the branch position. For example, a branch at (3.5, 2.1)
                // gives 0.5 and roughly 0.1, because 2.1f minus 2 is not exactly 0.1 in floating
                // point.
                float remainderX = VBranch.x - (float)Math.Truncate(VBranch.x);
                float remainderY = VBranch.y - (float)Math.Truncate(VBranch.y);
                // Fractions are compared after formatting to one decimal, so a value like
                // 0.0999999 still reads as "0.1". Only branches at the horizontal centre of a
                // cell's top row go further.
                if (remainderX.ToString("0.0") == (0.5f).ToString("0.0"))
                {
                    if (remainderY.ToString("0.0") == (0.1f).ToString("0.0"))
                    {
                        for (int o = 0; o < system.DrawingObjects.Count; o++)
                        {
                            // Only indoor units are checked in this loop. The branch's truncated
                            // cell must equal the unit's XPos and YPos exactly; for example,
                            // branch (3.5, 2.1) matches a unit at (3, 2).
                            if (system.DrawingObjects[o] is TIndoor)
                            {
                                TIndoor IDU = (TIndoor)system.DrawingObjects[o];
                                if (IDU.XPos == (int)Math.Truncate(VBranch.x) && IDU.YPos == (int)Math.Truncate(VBranch.y))
                                {
                                    VBranch.V = true;
                                    bool Vleft = false;
                                    bool Vright = false;
                                    // Two zero-length probe wires sit 0.1 left and right of the
                                    // branch point, at (XPos+0.4, YPos+0.1) and (XPos+0.6,
                                    // YPos+0.1). Testing wiresIntersect against each probe finds
                                    // the wire leaving the branch on that side.
                                    TControlWire wire1 = new TControlWire();
                                    wire1.wireStart.X = (float)(IDU.XPos + .4);
                                    wire1.wireStart.Y = (float)(IDU.YPos + .1);
                                    wire1.wireEnd.X = wire1.wireStart.X;
                                    wire1.wireEnd.Y = (float)(IDU.YPos + .1);
                                    TControlWire wire2 = new TControlWire();
                                    wire2.wireStart.X = (float)(IDU.XPos + .6);
                                    wire2.wireStart.Y = (float)(IDU.YPos + .1);
                                    wire2.wireEnd.X = wire2.wireStart.X;
                                    wire2.wireEnd.Y = (float)(IDU.YPos + .1);

                                    // parentObject is cast to TWiringBlock, so it must be one; any
                                    // other type makes the cast throw. Wires in this block feed
                                    // the branch and are tagged upstream.
                                    TWiringBlock wringBlock = (TWiringBlock)VBranch.parentObject;

                                    for (int wq = 0; wq < wringBlock.controlWireLines.Count; wq++)
                                    {
                                        TControlWire wire = (TControlWire)wringBlock.controlWireLines[wq];

                                        // Each side is claimed by the first wire that touches its
                                        // probe. Later wires touching the same probe are not
                                        // tagged.
                                        if (!Vleft)
                                        {
                                            if (system.wiresIntersect(wire, wire1))
                                            {
                                                Vleft = true;
                                                wire.Vwire = true;
                                                wire.upstreamVBranch = VBranch;
                                            }
                                        }

                                        if (!Vright)
                                        {
                                            if (system.wiresIntersect(wire, wire2))
                                            {
                                                Vright = true;
                                                wire.Vwire = true;
                                                wire.upstreamVBranch = VBranch;
                                            }
                                        }
                                        // Stops scanning this block once both sides have a wire.
                                        if (Vleft && Vright) break;

                                    }

                                    // Blocks whose parentObject is this branch hang below it, and
                                    // their touching wires are tagged downstream. Vleft and Vright
                                    // carry over from the upstream scan, so a side already matched
                                    // there is not searched again here.
                                    for (int i = 0; i < system.WiringBlocks.Count; i++)
                                    {
                                        TWiringBlock block = (TWiringBlock)system.WiringBlocks[i];
                                        if (block.parentObject == VBranch)
                                        {
                                            for (int q = 0; q < block.controlWireLines.Count; q++)
                                            {
                                                TControlWire wire = (TControlWire)block.controlWireLines[q];

                                                if (!Vleft)
                                                {
                                                    if (system.wiresIntersect(wire, wire1))
                                                    {
                                                        Vleft = true;
                                                        wire.Vwire = true;
                                                        wire.downstreamVBranch = VBranch;
                                                    }
                                                }

                                                if (!Vright)
                                                {
                                                    if (system.wiresIntersect(wire, wire2))
                                                    {
                                                        Vright = true;
                                                        wire.Vwire = true;
                                                        wire.downstreamVBranch = VBranch;
                                                    }
                                                }
                                                if (Vleft && Vright)
                                                {
                                                    break;
                                                }

                                            }
                                        }
                                    }

                                    // A side that no wire touched stays false. slopeWiring uses
                                    // these flags to decide which side gets sloped.
                                    VBranch.Vleft = Vleft;
                                    VBranch.Vright = Vright;
                                }
                            }
                        }

                        // Repeats the same probing for system controllers whose systemRef is this
                        // system and whose x, y match the branch's cell. This runs for every
                        // branch at a .5/.1 position whether or not an indoor unit matched. If a
                        // unit and a controller both match, the controller pass overwrites Vleft
                        // and Vright, while wire tags from both passes remain.
                        for (int m = 0; m < system.project.projectControllers.Count; m++)
                        {
                            if (system.project.projectControllers[m] is TSystemController)
                            {
                                TSystemController con = (TSystemController)system.project.projectControllers[m];
                                if (con.systemRef != null)
                                {
                                    if (con.systemRef == system)
                                    {
                                        // Controllers are matched on their integer x and y against
                                        // the truncated branch position, the same cell test used
                                        // for indoor units.
                                        if (con.x == (int)Math.Truncate(VBranch.x) && con.y == (int)Math.Truncate(VBranch.y))
                                        {
                                            VBranch.V = true;
                                            bool Vleft = false;
                                            bool Vright = false;
                                            TControlWire wire1 = new TControlWire();
                                            // Same two probe points, 0.1 either side of the
                                            // branch, built from the controller's cell.
                                            wire1.wireStart.X = (float)(con.x + .4);
                                            wire1.wireStart.Y = (float)(con.y + .1);
                                            wire1.wireEnd.X = wire1.wireStart.X;
                                            wire1.wireEnd.Y = (float)(con.y + .1);
                                            TControlWire wire2 = new TControlWire();
                                            wire2.wireStart.X = (float)(con.x + .6);
                                            wire2.wireStart.Y = (float)(con.y + .1);
                                            wire2.wireEnd.X = wire2.wireStart.X;
                                            wire2.wireEnd.Y = (float)(con.y + .1);

                                            // Same cast requirement and the same
                                            // upstream/downstream split as for indoor units.
                                            TWiringBlock wringBlock = (TWiringBlock)VBranch.parentObject;

                                            for (int wq = 0; wq < wringBlock.controlWireLines.Count; wq++)
                                            {
                                                TControlWire wire = (TControlWire)wringBlock.controlWireLines[wq];

                                                if (!Vleft)
                                                {
                                                    if (system.wiresIntersect(wire, wire1))
                                                    {
                                                        Vleft = true;
                                                        wire.Vwire = true;
                                                        wire.upstreamVBranch = VBranch;
                                                    }
                                                }

                                                if (!Vright)
                                                {
                                                    if (system.wiresIntersect(wire, wire2))
                                                    {
                                                        Vright = true;
                                                        wire.Vwire = true;
                                                        wire.upstreamVBranch = VBranch;
                                                    }
                                                }
                                                if (Vleft && Vright) break;

                                            }

                                            for (int i = 0; i < system.WiringBlocks.Count; i++)
                                            {
                                                TWiringBlock block = (TWiringBlock)system.WiringBlocks[i];
                                                // Blocks hanging from this branch supply the
                                                // downstream wires, exactly as in the indoor-unit
                                                // case.
                                                if (block.parentObject == VBranch)
                                                {
                                                    for (int q = 0; q < block.controlWireLines.Count; q++)
                                                    {
                                                        TControlWire wire = (TControlWire)block.controlWireLines[q];

                                                        if (!Vleft)
                                                        {
                                                            if (system.wiresIntersect(wire, wire1))
                                                            {
                                                                Vleft = true;
                                                                wire.Vwire = true;
                                                                wire.downstreamVBranch = VBranch;
                                                            }
                                                        }

                                                        if (!Vright)
                                                        {
                                                            if (system.wiresIntersect(wire, wire2))
                                                            {
                                                                Vright = true;
                                                                wire.Vwire = true;
                                                                wire.downstreamVBranch = VBranch;
                                                            }
                                                        }
                                                        if (Vleft && Vright) break;

                                                    }
                                                }
                                            }

                                            VBranch.Vleft = Vleft;
                                            VBranch.Vright = Vright;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Offsets one end of the copied wire newWire sideways from branch VBranch and adds a
        /// slanted segment to block.paintControlWires, returning true when it does so. It acts only
        /// when wire has an endpoint exactly on the branch and runs toward a side marked by Vleft
        /// or Vright. wire itself is only read, never changed.
        /// </summary>
        private bool slopeWiring(TWiringBranch VBranch, TControlWire wire, TControlWire newWire,TWiringBlock block)
        {
            bool return_ = false;
            bool left = false;
            bool right = false;
            // With both sides marked, only the right side is treated as sloping. With one side
            // marked, that side alone is used. With neither marked, both flags stay false and
            // nothing is changed.
            if (VBranch.Vleft && VBranch.Vright)
            {
                    right = true;
            }
            else
            {
                left = VBranch.Vleft;
                right = VBranch.Vright;
            }
            // Exact float equality, so the wire's endpoint must have been placed on the branch
            // point itself.
            if (wire.wireStart.X == VBranch.x && wire.wireStart.Y == VBranch.y)
            {
                bool valid = false;
                float x = wire.wireStart.X;
                // The wire's other end must lie on the chosen side. For left it needs a smaller X
                // than the branch; for right, a larger X.
                if (left && wire.wireEnd.X< VBranch.x)
                {
                    valid = true;
                    // The sideways offset is 0.15 of a cell when OU_V is set and 0.11 otherwise.
                    if (VBranch.OU_V)
                    {
                        x = x - .15f;
                    }
                    else
                    {
                        x = x - .11f;
                    }
                }
                else if (right && wire.wireEnd.X > VBranch.x)
                {
                    valid = true;
                    if (VBranch.OU_V)
                    {
                        x = x + .15f;
                    }
                    else
                    {
                        x = x + .11f;
                    }
                }

                // Worked case: branch at (3.5, 2.1), OU_V false, right side marked, wire from
                // (3.5, 2.1) to (6.5, 2.1). x becomes 3.61, newWire now starts at (3.61, 2.1), and
                // slop runs from (3.61, 2.1) back to (3.5, 2.5).
                if (valid)
                {
                    return_ = true;
                    newWire.wireStart.X = x;
                    newWire.highlight = wire.highlight;
                    newWire.Vwire = wire.Vwire;
                    TControlWire slop = new TControlWire();
                    slop.Vwire = wire.Vwire;
                    slop.wireStart.X = x;
                    slop.wireStart.Y = wire.wireStart.Y;
                    slop.wireEnd.X = wire.wireStart.X;
                    // With OU_V set the slant ends 0.4 toward smaller Y; otherwise 0.4 toward
                    // larger Y. Either way it ends at the branch's X.
                    if (VBranch.OU_V)
                    {
                        slop.wireEnd.Y = wire.wireStart.Y - .4f;
                    }
                    else
                    {
                        slop.wireEnd.Y = wire.wireStart.Y + .4f;
                    }
                    slop.highlight = wire.highlight;
                    block.paintControlWires.Add(slop);
                }
            }
            else if (wire.wireEnd.X == VBranch.x && wire.wireEnd.Y == VBranch.y)
            {
                bool valid = false;
                float x = wire.wireEnd.X;
                if (left && wire.wireStart.X < VBranch.x)
                {
                    valid = true;
                    if (VBranch.OU_V)
                    {
                        x = x - .15f;
                    }
                    else
                    {
                        x = x - .11f;
                    }
                }
                else if (right && wire.wireStart.X > VBranch.x)
                {
                    valid = true;
                    if (VBranch.OU_V)
                    {
                        x = x + .15f;
                    }
                    else
                    {
                        x = x + .11f;
                    }
                }

                if (valid)
                {
                    return_ = true;
                    newWire.wireEnd.X = x;
                    newWire.highlight = wire.highlight;
                    newWire.Vwire = wire.Vwire;
                    TControlWire slop = new TControlWire();
                    slop.Vwire = wire.Vwire;
                    slop.wireStart.X = x;
                    slop.wireStart.Y = wire.wireEnd.Y;
                    slop.wireEnd.X = wire.wireEnd.X;
                    if (VBranch.OU_V)
                    {
                        slop.wireEnd.Y = wire.wireEnd.Y - .4f;
                    }
                    else
                    {
                        slop.wireEnd.Y = wire.wireEnd.Y + .4f;
                    }
                    slop.highlight = wire.highlight;
                    block.paintControlWires.Add(slop);
                }
            }
            return return_;

        }

        /// <summary>
        /// Rebuilds each block's paintControlWires from its controlWireLines in two passes. First
        /// every wire is copied, with V wires shifted and sloped by slopeWiring. Then short
        /// vertical drops beside units are turned into slanted lines. It appends without clearing
        /// paintControlWires, and it reads the Vwire and branch tags that processControlWireVs
        /// sets.
        /// </summary>
        private void CopyWireArrayList()
        {
            // copy the original wires to a new ArrayList so we do not modify the originals in the ARraylist
            // if we did modify the originals the wire structure would try and remake itself
            for (int ii = 0; ii < this.System.WiringBlocks.Count; ii++)
            {
                TWiringBlock block = (TWiringBlock)this.System.WiringBlocks[ii];
                for (int i = 0; i < block.controlWireLines.Count; i++)
                {
                    TControlWire wire = (TControlWire)block.controlWireLines[i];
                    TControlWire newWire = new TControlWire();

                    newWire.Vwire = wire.Vwire;
                    newWire.wireStart.X = wire.wireStart.X;
                    newWire.wireStart.Y = wire.wireStart.Y;
                    newWire.wireEnd.X = wire.wireEnd.X;
                    newWire.wireEnd.Y = wire.wireEnd.Y;
                    newWire.highlight = wire.highlight;

                    // A wire can carry both an upstream and a downstream branch. Both calls then
                    // edit the same newWire, usually at opposite ends, and each may append its own
                    // slant.
                    if (wire.Vwire)
                    {
                        if (wire.upstreamVBranch != null)
                        {
                            slopeWiring(wire.upstreamVBranch, wire, newWire, block);
                        }
                        if (wire.downstreamVBranch != null)
                        {
                            slopeWiring(wire.downstreamVBranch, wire, newWire, block);
                        }
                    }

                    // The copy goes into paintControlWires after any slants slopeWiring already
                    // appended for it.
                    block.paintControlWires.Add(newWire);
                }

                // move the slpoe wires around a bit more

            }
            // Second pass over each block's painted wires. Clones are collected in newWires and
            // appended only after the scan, so the loop never examines them.
            for (int xx = 0; xx < this.System.WiringBlocks.Count; xx++)
            {
                ArrayList newWires = new ArrayList();
                TWiringBlock block = (TWiringBlock)this.System.WiringBlocks[xx];
                for (int m = 0; m < block.paintControlWires.Count; m++)
                {
                    TControlWire wire = (TControlWire)block.paintControlWires[m];

                    // A candidate is a vertical wire (equal X) whose two ends fall in the same
                    // integer row, that is, a short drop inside one cell.
                    if (wire.wireStart.X == wire.wireEnd.X && Math.Truncate(wire.wireStart.Y) == Math.Truncate(wire.wireEnd.Y))
                    {
                        float remainderXVStart = wire.wireStart.X - (float)Math.Truncate(wire.wireStart.X);
                        float remainderYVStart = wire.wireStart.Y - (float)Math.Truncate(wire.wireStart.Y);
                        float remainderYVEnd = wire.wireEnd.Y - (float)Math.Truncate(wire.wireEnd.Y);
                        // Only drops at the cell's horizontal centre are handled. The Y fractions
                        // of the ends pick the shape: .1 to .5 sets slopedDown; .5 to .1 sets
                        // neither flag; .9 to .6 sets downToUp; .6 to .9 sets both. Any of these
                        // four sets findPoint.
                        if (remainderXVStart.ToString("0.0") == (0.5f).ToString("0.0"))
                        {
                            bool findPoint = false;
                            bool slopedDown = false;
                            bool downToUp = false;
                            if (remainderYVStart.ToString("0.0") == (.1f).ToString("0.0"))
                            {
                                if (remainderYVEnd.ToString("0.0") == (.5f).ToString("0.0"))
                                {
                                    slopedDown = true;
                                    findPoint = true;
                                }

                            }
                            if (remainderYVEnd.ToString("0.0") == (.1f).ToString("0.0"))
                            {
                                if (remainderYVStart.ToString("0.0") == (.5f).ToString("0.0"))
                                {
                                    findPoint = true;
                                }
                            }

                            if (remainderYVStart.ToString("0.0") == (.9f).ToString("0.0"))
                            {
                                if (remainderYVEnd.ToString("0.0") == (.6f).ToString("0.0"))
                                {
                                    downToUp = true;
                                    findPoint = true;
                                }
                            }

                            if (remainderYVEnd.ToString("0.0") == (.9f).ToString("0.0"))
                            {
                                if (remainderYVStart.ToString("0.0") == (.6f).ToString("0.0"))
                                {
                                    slopedDown = true;
                                    downToUp = true;
                                    findPoint = true;
                                }

                            }

                            // Searches for a horizontal painted wire that meets the drop and runs
                            // to the right. grab is slopedDown XOR downToUp: when true the
                            // horizontal must touch the drop's start, otherwise its end. For
                            // example, the .1 to .5 drop needs a horizontal starting or ending at
                            // the drop's start, with its other end at a larger X.
                            if (findPoint)
                            {
                                bool validSlope = false;
                                TControlWire horz = null;
                                for (int j = 0; j < block.paintControlWires.Count; j++)
                                {
                                    TControlWire wire1 = (TControlWire)block.paintControlWires[j];
                                    if (wire1.wireStart.Y == wire1.wireEnd.Y)
                                    {
                                        bool grab = slopedDown;
                                        if (downToUp)
                                        {
                                            grab = !grab;
                                        }
                                        if (grab)
                                        {
                                            // Either end of the horizontal may be the one on the
                                            // drop; its opposite end must have the larger X.
                                            if (wire1.wireStart.X == wire.wireStart.X && wire1.wireStart.Y == wire.wireStart.Y)
                                            {
                                                if (wire1.wireEnd.X > wire.wireStart.X)
                                                {
                                                    validSlope = true;
                                                    horz = wire1;
                                                    break;
                                                }
                                            }
                                            else if (wire1.wireEnd.X == wire.wireStart.X && wire1.wireEnd.Y == wire.wireStart.Y)
                                            {
                                                if (wire1.wireStart.X > wire.wireStart.X)
                                                {
                                                    validSlope = true;
                                                    horz = wire1;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (wire1.wireStart.X == wire.wireEnd.X && wire1.wireStart.Y == wire.wireEnd.Y)
                                            {
                                                if (wire1.wireEnd.X > wire.wireEnd.X)
                                                {
                                                    validSlope = true;
                                                    horz = wire1;
                                                    break;
                                                }
                                            }
                                            else if (wire1.wireEnd.X == wire.wireEnd.X && wire1.wireEnd.Y == wire.wireEnd.Y)
                                            {
                                                if (wire1.wireStart.X > wire.wireEnd.X)
                                                {
                                                    validSlope = true;
                                                    horz = wire1;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                // The drop's cell must hold a unit: an outdoor unit for downToUp
                                // shapes, an indoor unit otherwise. Cells are matched on truncated
                                // coordinates compared as one-decimal strings.
                                if (validSlope)
                                {
                                    bool foundAnoudoor = false;
                                    if (downToUp)
                                    {
                                        for (int yy = 0; yy < this.System.OutdoorUnits.Count; yy++)
                                        {
                                            TOutdoor ou = (TOutdoor)this.System.OutdoorUnits[yy];
                                            float outX = (float)Math.Truncate(ou.XPos);
                                            if (outX.ToString("0.0") == ((float)Math.Truncate(wire.wireStart.X)).ToString("0.0"))
                                            {
                                                float outY = (float)Math.Truncate(ou.YPos);
                                                if (outY.ToString("0.0") == ((float)Math.Truncate(wire.wireStart.Y)).ToString("0.0"))
                                                {
                                                    foundAnoudoor = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int yy = 0; yy < this.System.DrawingObjects.Count; yy++)
                                        {
                                            if (this.System.DrawingObjects[yy] is TIndoor)
                                            {
                                                TIndoor ou = (TIndoor)this.System.DrawingObjects[yy];
                                                float outX = (float)Math.Truncate(ou.XPos);
                                                if (outX.ToString("0.0") == ((float)Math.Truncate(wire.wireStart.X)).ToString("0.0"))
                                                {
                                                    float outY = (float)Math.Truncate(ou.YPos);
                                                    if (outY.ToString("0.0") == ((float)Math.Truncate(wire.wireStart.Y)).ToString("0.0"))
                                                    {
                                                        foundAnoudoor = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (foundAnoudoor)
                                    {
                                        // If a wiring branch sits on the drop the drop is left
                                        // unchanged. The branch is checked at the drop's start for
                                        // slopedDown and at its end otherwise, using exact
                                        // equality with XPos and YPos.
                                        bool contect = false;
                                        for (int j = 0; j < this.System.WiringBranches.Count; j++)
                                        {
                                            TWiringBranch other = (TWiringBranch)this.System.WiringBranches[j];
                                            if (other.XPos == wire.wireStart.X)
                                            {
                                                if (slopedDown)
                                                {
                                                    if (other.YPos == wire.wireStart.Y)
                                                    {
                                                        contect = true;
                                                        break;
                                                    }
                                                }
                                                else if (other.YPos == wire.wireEnd.Y)
                                                {
                                                    contect = true;
                                                    break;
                                                }
                                            }

                                        }

                                        if (!contect)
                                        {
                                            // Zero-length probe 0.1 left of the drop, at the Y
                                            // where the horizontal wire attaches. If any painted
                                            // wire in the block touches it, the left side is
                                            // occupied and nothing is reshaped.
                                            TControlWire testWire = new TControlWire();
                                            testWire.wireStart.X = wire.wireStart.X - .1f;
                                            if (slopedDown)
                                            {
                                                if (downToUp)
                                                {
                                                    testWire.wireStart.Y = wire.wireEnd.Y;
                                                }
                                                else
                                                {

                                                    testWire.wireStart.Y = wire.wireStart.Y;
                                                }

                                            }
                                            else if (downToUp)
                                            {

                                                testWire.wireStart.Y = wire.wireStart.Y;
                                            }
                                            else
                                            {
                                                testWire.wireStart.Y = wire.wireEnd.Y;
                                            }
                                            testWire.wireEnd.X = testWire.wireStart.X;
                                            testWire.wireEnd.Y = testWire.wireStart.Y;
                                            bool legal = true;
                                            for (int t = 0; t < block.paintControlWires.Count; t++)
                                            {
                                                TControlWire other = (TControlWire)block.paintControlWires[t];
                                                if (this.System.wiresIntersect(testWire, other))
                                                {
                                                    legal = false;
                                                    break;
                                                }
                                            }
                                            if (legal)
                                            {
                                                // Moves the horizontal's attached end right by 0.15
                                                // for downToUp shapes and 0.11 otherwise, so it
                                                // meets the slanted drop. Which end is attached is
                                                // found by comparing its X with the drop's X.
                                                if (horz.wireStart.X == wire.wireStart.X)
                                                {
                                                    if (downToUp)
                                                    {
                                                        horz.wireStart.X = horz.wireStart.X + .15f;
                                                    }
                                                    else
                                                    {
                                                        horz.wireStart.X = horz.wireStart.X + .11f;
                                                    }

                                                }
                                                else
                                                {
                                                    if (downToUp)
                                                    {
                                                        horz.wireEnd.X = horz.wireEnd.X + .15f;
                                                    }
                                                    else
                                                    {
                                                        horz.wireEnd.X = horz.wireEnd.X + .11f;
                                                    }
                                                }

                                                // The clone preserves the original vertical drop,
                                                // and the original is then reshaped into the slant.
                                                // Worked case: drop (3.5, 2.1) to (3.5, 2.5),
                                                // slopedDown only. The horizontal from (3.5, 2.1)
                                                // now starts at 3.61, and the drop becomes (3.61,
                                                // 2.1) to (3.5, 2.5).
                                                TControlWire newWire = (TControlWire)wire.Clone();
                                                newWires.Add(newWire);

                                                if (slopedDown)
                                                {
                                                    // The .6 to .9 drop has both flags set. For example,
                                                    // (3.5, 2.6) to (3.5, 2.9) becomes (3.5, 2.5) to
                                                    // (3.65, 2.9): it is extended 0.1 toward smaller Y
                                                    // and slanted 0.15 right at the horizontal's end.
                                                    if (downToUp)
                                                    {
                                                        wire.wireEnd.X = wire.wireEnd.X + .15f;
                                                        wire.wireStart.Y = wire.wireStart.Y - .1f;
                                                    }
                                                    else
                                                    {
                                                        wire.wireStart.X = wire.wireStart.X + .11f;
                                                    }

                                                }
                                                else if (downToUp)
                                                {
                                                    wire.wireStart.X = wire.wireStart.X + .15f;
                                                    wire.wireEnd.Y = wire.wireEnd.Y - .1f;
                                                }
                                                else
                                                {
                                                    wire.wireEnd.X = wire.wireEnd.X + .11f;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Adds this block's clones now that the scan over paintControlWires is finished.
                for (int x = 0; x < newWires.Count; x++)
                {
                    TControlWire wire = (TControlWire)newWires[x];
                    block.paintControlWires.Add(wire);
                }
            }
        }
        /// <summary>
        /// Handles canvas clicks in a fixed order. It closes open editors, hands right clicks to
        /// canvasRightClick, completes a pending paste, updates the indoor-unit selection for left
        /// clicks, and finally passes left clicks to canvasLeftClick.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // If the pipe value editor validates, its edit is ended through HandlePipeValueEsc and
            // the current arrow is cleared.
            if (this.pipeInput.ValidateChildren())
            {
                this.pipeInput.HandlePipeValueEsc();
                this.arrow = null;
            }
            if (this.textInput.Visible)
            {
                this.textInput.Hide();
                this.Invalidate();
            }
            // Right clicks return here, so they never paste or change the selection.
            if (e.Button == MouseButtons.Right)
            {
                this.canvasRightClick(e);
                return;
            }
            // Paste is attempted whenever there is no multi-select operation or a paste is active.
            // The helper reports whether anything was pasted; only then is a snapshot taken and
            // branches refreshed.
            if (this.MultiOperation == MultiSelectOperation.None || this.MultiOperation == MultiSelectOperation.Paste)
            {
                try
                {
                    bool pasted = MultiSelectionCopyHelper.PasteMultiSelectionCopiedObjects(this.System, this.MultiSelectionCopyList, this.MultiOperation);
                    if (pasted)
                    {
                        this.CreateSnapshot(sa.translateString(613));
                        this.refreshBranches();
                    }
                    IsMultiCopyTriggered = false;
                }
                finally
                {
                    // The copy list is emptied even when pasting throws, so the copied objects are
                    // pasted by at most one click.
                    this.MultiSelectionCopyList.Clear();
                    this.Invalidate();
                }
            }

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // With MultiSelectUnits on, clicking an indoor unit toggles it. If absent, it
                    // is added with its current position stored as originalX and originalY; if
                    // already listed, it is removed. Other objects are ignored.
                    if (this.MultiSelectUnits)
                    {
                        TImageObject temp = this.componentAtXY(e.X, e.Y);
                        if (temp != null)
                        {
                            if (temp is TIndoor)
                            {
                                // The correction factors window is updated for the clicked unit on
                                // each such click, whether the unit is being added or removed.
                                TfrmMain.Current.correctionFactorsWindow.update(this.System, (TIndoor)temp);
                                TMultiSelectionObject obj = new TMultiSelectionObject();
                                obj.originalX = temp.XPos;
                                obj.originalY = temp.YPos;
                                obj.indoorObject = (TIndoor)temp;
                                bool found = false;
                                TMultiSelectionObject mutli = null;
                                for (int i = 0; i < this.MultiSelectionList.Count; i++)
                                {
                                    mutli = (TMultiSelectionObject)this.MultiSelectionList[i];
                                    if (temp == mutli.indoorObject)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (!found)
                                {
                                    this.MultiSelectionList.Add(obj);
                                }
                                else
                                {
                                    this.MultiSelectionList.Remove(mutli);
                                }
                            }

                        }
                    }
                    else
                    {
                        if (!this.MultiSelectUnits)
                        {
                            // Single-select: the list is emptied on each left click and refilled
                            // only when the click lands on an indoor unit, so clicking empty space
                            // clears the selection.
                            this.MultiSelectionList.Clear();
                            TImageObject temp = this.componentAtXY(e.X, e.Y);
                            if (temp != null)
                            {
                                if (temp is TIndoor)
                                {
                                    TfrmMain.Current.correctionFactorsWindow.update(this.System, (TIndoor)temp);
                                    TMultiSelectionObject obj = new TMultiSelectionObject();
                                    obj.originalX = temp.XPos;
                                    obj.originalY = temp.YPos;
                                    obj.indoorObject = (TIndoor)temp;
                                    this.MultiSelectionList.Add(obj);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Once the selection step has run, exactly one selected unit switches the
                // operation to Move, whichever non-right button was pressed.
                if (this.MultiSelectionList.Count == 1)
                {
                    MultiOperation = MultiSelectOperation.Move;
                }
                this.Invalidate();
            }

            // canvasLeftClick runs after the selection and paste handling above.
            if (e.Button == MouseButtons.Left)
            {
                this.canvasLeftClick(e);
            }
        }

        /// <summary>
        /// Returns true when pipe is vertical on an indoor unit's centre column (XPos + 0.5) and
        /// passes strictly across its centre Y. For a unit at (2, 4), a pipe from (2.5, 3.9) to
        /// (2.5, 5.1) crosses 4.5 and returns true. A pipe ending exactly at (2.5, 4.5) returns
        /// false, and a horizontal pipe never matches.
        /// </summary>
        private bool doesPipeGoThroughIndoorObjects(TPipeLine pipe)
        {
            for (int i = 0; i < this.System.DrawingObjects.Count; i++)
            {
                if (this.System.DrawingObjects[i] is TIndoor)
                {
                    TIndoor IDU = (TIndoor)this.System.DrawingObjects[i];

                    float x = ((float)IDU.XPos) + .5f;
                    float y = ((float)IDU.YPos) + .5f;
                    if (x == pipe.PipeStart.X && x == pipe.PipeEnd.X)
                    {
                        if ((y > pipe.PipeStart.Y && y < pipe.PipeEnd.Y) || (y > pipe.PipeEnd.Y && y < pipe.PipeStart.Y))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Called when drawing pipe lines
        /// </summary>
        /// <param name="e"></param>
        /// <param name="area"></param>
        private void pipingLeftClickHotSpot(MouseEventArgs e, TSelectArea area)
        {
            // Pipe drawing does nothing for systems that isPAC reports true for, given
            // sa.TALVATOData.
            if (!this.System.isPAC(sa.TALVATOData))
            {
                this._DrawingPipeWork = true;
                TPipeLine newLine = new TPipeLine();
                // The object under the cursor. It is saved into prevObjectInSquare at the end, so
                // the next click knows which unit the segment started at.
                TImageObject image = this.componentAtXY(e.X, e.Y);
                this.currentHotspot = null;
                // currentHotspot is cleared on each click and set again only for partial tiles.
                if (area.AreaType == TSelectArea.Type.PartialTile)
                {
                    this.currentHotspot = area;
                }
                // The first click (no LastPipeLine) only records a zero-length anchor line. Later
                // clicks draw from LastClickPoint to the clicked point.
                if (this.LastPipeLine != null)
                {
                    newLine.PipeStart = this.LastClickPoint;
                    newLine.PipeEnd = new PointF(area.realX, area.realY);
                    // The anchor moves to the new point before any check, so even a rejected
                    // segment becomes the start of the next one.
                    this.LastPipeLine = newLine;
                    this.LastClickPoint = new PointF(area.realX, area.realY);

                    // Integer row of the end point. If both ends sit at fraction .6 of that row
                    // they are in the same square and no pipe is drawn; for example, end Y 3.6 and
                    // start Y 3.6 both give "0.6".
                    float remainderYPipeEnd = (float)Math.Truncate(newLine.PipeEnd.Y);
                    float diff = (newLine.PipeEnd.Y - remainderYPipeEnd);
                    if (diff.ToString("0.0") == "0.6")
                    {
                        if (((newLine.PipeStart.Y - remainderYPipeEnd)).ToString("0.0") == "0.6")
                        {
                            //they are in the same glass square
                            this.prevObjectInSquare = image;
                            return;
                        }
                    }
                    if (doesPipeGoThroughIndoorObjects(newLine))
                    {
                        this.prevObjectInSquare = image;
                        return;
                    }
                    // A pipe may not end on a unit at a point where an existing pipe already
                    // starts or ends. This return leaves prevObjectInSquare unchanged, unlike the
                    // other early returns.
                    if (image is TIndoor || image is TOutdoor)
                    {
                        for (int i = 0; i < this.System.PipeLines.Count; i++)
                        {
                            TPipeLine pi = (TPipeLine)this.System.PipeLines[i];
                            if ((pi.PipeStart.X == newLine.PipeEnd.X && pi.PipeStart.Y == newLine.PipeEnd.Y) ||
                                    (pi.PipeEnd.X == newLine.PipeEnd.X && pi.PipeEnd.Y == newLine.PipeEnd.Y))
                            {
                                //this is not valid
                                return;
                            }
                        }
                    }

                    // Entry and exit hotspots reject horizontal segments. Accepted ones get a new
                    // TIndoor as their ConnectedObject.
                    if (area.AreaType == TSelectArea.Type.PipeEntry || area.AreaType == TSelectArea.Type.PipeExit)
                    {
                        if (newLine.PipeEnd.Y == newLine.PipeStart.Y)
                        {
                            //thie is not valid
                            prevObjectInSquare = image;
                            return;
                        }
                        newLine.ConnectedObject = new TIndoor();
                    }

                    // Checks in order: isNewLineLegal, then no overlap, crossing or duplicate with
                    // any existing pipe, then checkForCross at the start and at the end. The pipe
                    // is added only if all of them pass.
                    if (isNewLineLegal(newLine))
                    {

                        bool found = false;
                        for (int i = 0; i < this.System.PipeLines.Count; i++)
                        {
                            TPipeLine other = (TPipeLine)this.System.PipeLines[i];
                            if (this.System.linesOverLapOrCross(newLine, other) || this.System.linesAreSame(newLine, other))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            if (!this.checkForCross(newLine.PipeStart.X, newLine.PipeStart.Y, newLine))
                            {

                                if (!this.checkForCross(newLine.PipeEnd.X, newLine.PipeEnd.Y, newLine))
                                {
                                    // Adds the pipe, updates outdoor and indoor connectivity, and
                                    // records a snapshot, all before any solenoid is placed.
                                    this.addPipeLine(newLine);
                                    this.checkForOutdoorUnitConnectivity(newLine);
                                    this.CheckIndoorUnitConnectivity(newLine);
                                    this.CreateSnapshot(sa.translateString(609));

                                    // In three-pipe systems a solenoid is added when none is found
                                    // upstream of the new line's parent and the segment ends at,
                                    // or started from, an indoor unit. The unit under the cursor
                                    // takes precedence over the previous one.
                                    if (this.System.threePipe)
                                    {
                                        if (image != null || prevObjectInSquare != null)
                                        {
                                            TSolenoid solenoid = this.findSolnoidUpstreamRecursive(this.GetParentFromLine(newLine));
                                            if (solenoid == null)
                                            {
                                                if (image is TIndoor)
                                                {
                                                    //its connecting at an IDU so make a solenoid upstream
                                                    bool upwards = newLine.isUpwards();
                                                    // upwards is isUpwards XNOR GreenGrid. An upward
                                                    // line on a green grid spot, or a downward line
                                                    // elsewhere, puts the solenoid at YPos + 0.1; the
                                                    // other two cases put it at YPos + 0.9. Its X is the
                                                    // unit's centre, XPos + 0.5.
                                                    upwards = (upwards == (area.AreaType == TSelectArea.Type.GreenGrid)); //allow ul
                                                    TSolenoid solenoidObject = new TSolenoid();
                                                    solenoidObject.XPos = image.XPos + 0.5f;
                                                    solenoidObject.YPos = image.YPos + (upwards ? 0.1f : 0.9f);
                                                    this.System.DrawingObjects.Add(solenoidObject);
                                                    // Indoor connectivity is checked again after the
                                                    // solenoid joins DrawingObjects.
                                                    this.CheckIndoorUnitConnectivity(newLine);
                                                }
                                                else if (prevObjectInSquare is TIndoor)
                                                {
                                                    //its connecting at an IDU so make a solenoid upstream
                                                    bool upwards = newLine.isUpwards();
                                                    upwards = (upwards == (area.AreaType == TSelectArea.Type.GreenGrid)); //allow ul
                                                    TSolenoid solenoidObject = new TSolenoid();
                                                    solenoidObject.XPos = prevObjectInSquare.XPos + 0.5f;
                                                    solenoidObject.YPos = prevObjectInSquare.YPos + (upwards ? 0.1f : 0.9f);
                                                    this.System.DrawingObjects.Add(solenoidObject);
                                                    this.CheckIndoorUnitConnectivity(newLine);
                                                }
                                            }

                                        }
                                    }
                                    // Branches are refreshed only after a pipe was actually added.
                                    this.refreshBranches();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // First point: the start and end both sit on the clicked spot.
                    newLine.PipeStart = new PointF(area.realX, area.realY);
                    newLine.PipeEnd = newLine.PipeStart;
                    this.LastPipeLine = newLine;
                    this.LastClickPoint = new PointF(area.realX, area.realY);
                }
                prevObjectInSquare = image;
            }
        }

        /// <summary>
        /// Used to draw wiring between units
        /// </summary>
        /// <param name="e"></param>
        /// <param name="area"></param>
        private void controlsLeftClickHotSpot(MouseEventArgs e, TSelectArea area)
        {
            // Sets the wire drawing flag and the wire cursor on each call.
            this._DrawingWire = true;
            Cursor.Current = TImages.drawing_wirework;
            TControlWire newLine = new TControlWire();
            TImageObject image = this.componentAtXY(e.X, e.Y);
            bool isNewWireValid = false;
            try
            {
                if (this.LastControlWire != null)
                {
                    // The new wire starts at the previous wire's end; PointF is a struct, so the
                    // point is copied.
                    newLine.wireStart = this.LastControlWire.wireEnd;

                    newLine.wireEnd = new PointF(area.realX, area.realY);

                    // Integer row of the end point. If both ends are at fraction .6 of it they
                    // count as the same square and the click is ignored.
                    float remainderYWireEnd = (float)Math.Truncate(newLine.wireEnd.Y);
                    float diff = (newLine.wireEnd.Y - remainderYWireEnd);
                    if (diff.ToString("0.0") == "0.6")
                    {
                        diff = (newLine.wireStart.Y - remainderYWireEnd);
                        if (diff.ToString("0.0") == "0.6")
                        {
                            // These early returns leave LastControlWire unchanged, so the next
                            // click still starts from the old point; the finally block still
                            // refreshes.
                            return;
                        }
                    }
                    diff = (newLine.wireEnd.Y - remainderYWireEnd);
                    // Both ends at fraction .5 of the end's row: the wire is refused if an object
                    // occupies the start cell or the end cell. For example, start (2.5, 3.5) and
                    // end (5.5, 3.5) are rejected if ObjectAtXY finds something at (2, 3) or (5,
                    // 3).
                    if (diff.ToString("0.0") == "0.5")
                    {
                        if (((newLine.wireStart.Y - remainderYWireEnd)).ToString("0.0") == "0.5")
                        {
                            float remainderYStart = (float)Math.Truncate(newLine.wireStart.Y);
                            float remainderXStart = (float)Math.Truncate(newLine.wireStart.X);
                            TImageObject temp = this.ObjectAtXY(remainderXStart, remainderYStart);
                            if (temp != null)
                            {
                                return;
                            }
                            remainderYStart = (float)Math.Truncate(newLine.wireEnd.Y);
                            remainderXStart = (float)Math.Truncate(newLine.wireEnd.X);
                            temp = this.ObjectAtXY(remainderXStart, remainderYStart);
                            if (temp != null)
                            {
                                return; 
                            }
                        }
                    }

                    this.currentHotspot = area;

                    // Entry and exit hotspots refuse horizontal wires, as they do for pipes.
                    if (area.AreaType == TSelectArea.Type.PipeEntry || area.AreaType == TSelectArea.Type.PipeExit)
                    {
                        if (newLine.wireEnd.Y == newLine.wireStart.Y)
                        {
                            //thie is not valid
                            return;
                        }
                    }
                    isNewWireValid = true;

                    // Checks in order: isNewWireLegal, then no overlap, crossing or duplicate with
                    // any existing control wire, then checkForCross at each end, then
                    // checkWireIsLegal.
                    if (this.isNewWireLegal(newLine))
                    {
                        if (isNewWireValid)
                        {
                            for (int i = 0; i < this.System.ControlWires.Count; i++)
                            {
                                TControlWire other = (TControlWire)this.System.ControlWires[i];
                                if (this.System.wiresOverLapOrCross(other, newLine) || this.System.wiresAreSame(other, newLine))
                                {
                                    isNewWireValid = false;
                                }
                            }

                            if (isNewWireValid)
                            {
                                if (!this.checkForCross(newLine.wireStart.X, newLine.wireStart.Y, newLine))
                                {
                                    isNewWireValid = !this.checkForCross(newLine.wireEnd.X, newLine.wireEnd.Y, newLine);
                                }
                                else
                                {
                                    isNewWireValid = false;
                                }
                            }

                            if (isNewWireValid)
                            {
                                if (this.checkWireIsLegal(newLine))
                                {
                                    // The wire is added before loop detection so checkLoops sees
                                    // it, and it is removed again if it closes a loop.
                                    // Connectivity, the snapshot and the refresh run in both
                                    // cases.
                                    this.System.ControlWires.Add(newLine);
                                    if (this.loopDetector.checkLoops(this.System.ControlWires, currInputMode))
                                    {
                                        this.System.ControlWires.Remove(newLine);

                                    }
                                    this.CheckForControlWireConnectivity(newLine);
                                    this.CreateSnapshot(sa.translateString(611));
                                    this.refreshControWires();
                                }
                            }
                        }
                    }
                    // Once past the early checks, the anchor moves to the clicked point whether or
                    // not the wire was added.
                    this.LastControlWire = newLine;
                    this.LastWirePoint = new PointF(area.realX, area.realY);
                }
                else
                {
                    // First point: a zero-length wire at the clicked spot becomes the anchor.
                    newLine.wireStart = new PointF(area.realX, area.realY);
                    newLine.wireEnd = newLine.wireStart;
                    this.LastControlWire = newLine;
                    this.LastWirePoint = new PointF(area.realX, area.realY);
                }
            }
            finally
            {
                // Runs on every path, including early returns, so the painted wires and the canvas
                // are redrawn after each click.
                this.refreshControWires();
                this.PreDraw();
                this.Invalidate();
            }
        }
    }
}
