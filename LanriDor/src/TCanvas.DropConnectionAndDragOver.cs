/*
 * Handles two parts of dropping items onto the piping canvas. After an indoor unit is placed, it
 * connects the unit to any existing pipe line that runs past its top or bottom mark. While an item
 * is dragged, it sets the allowed drop effect and the highlighted cell. The connectivity check
 * walks the system's PipeLines list; for each line whose y matches a mark row and whose x span
 * covers the unit's center column, it builds a short vertical stub from the unit center to that
 * line. The stub is added through addPipeLine only when it neither duplicates, overlaps nor
 * crosses existing lines, and in three-pipe mode a solenoid is placed on it too. Drag-over
 * feedback reads a TListItem from the drag data and writes SelectedBox, either as a grid cell or
 * as (-1, -1).
 */
#region Using

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Vrf.Dxf;

using VrfPrintExtension;
using LanriDor.Components;
using LanriDor.Dxf;
using LanriDor.Properties;
#endregion Using

namespace LanriDor
{
    /// <summary>
    /// This class implements a control that enables drag and drop for child
    /// controls that derive from Control class
    /// </summary>
    public partial class TCanvas : CanvasBase
    {
		#region functions

        /// <summary>
        /// Tries to attach the just-placed indoor unit to neighbouring pipe lines. Stubs sit on the
        /// center column XPos + 0.5 and start at YPos + 0.5, all in the same grid units as XPos and
        /// YPos. In three-pipe mode the marks are YPos - 0.1 above and YPos + 1.1 below; otherwise
        /// they are YPos + 0.1 and YPos + 0.9.
        /// </summary>
        void CheckIndoorUnitConnectivityAfterDrop(TIndoor addedIndoor)
        {
            Console.WriteLine("    CheckIndoorUnitConnectivityAfterDrop({0})", addedIndoor);
            #region check three pipe
            // s and System are the same object; s is used for the pipe list and the geometry
            // helpers.
            TSystem s = System;
            if (System.threePipe)
            {

                // Count is read again on every pass, and the loop ends early only through the
                // return statements below.
                for (int index = 0; index < s.PipeLines.Count; index++)
                {
                    bool checkConn = false;
                    TPipeLine TempPl = (TPipeLine)s.PipeLines[index];
                    // Y values are compared after formatting to one decimal, so float noise such
                    // as 1.8999999 against 1.9 still matches, and either end of the pipe may lie
                    // on the row. Example: YPos = 2 gives a top mark of "1.9", which matches a
                    // pipe from (1, 1.9) to (5, 1.9).
                    if (((addedIndoor.YPos - 0.1f).ToString("0.0") == TempPl.PipeStart.Y.ToString("0.0")) || ((addedIndoor.YPos - 0.1f).ToString("0.0") == TempPl.PipeEnd.Y.ToString("0.0")))//check for top
                    {
                        // The center column must fall inside the pipe's x range, ends included;
                        // both orderings are tested because PipeStart may lie right of PipeEnd. In
                        // the example, XPos = 3 gives 3.5, inside 1..5.
                        if (((addedIndoor.XPos + 0.5f >= TempPl.PipeStart.X) && (addedIndoor.XPos + 0.5f <= TempPl.PipeEnd.X)) || ((addedIndoor.XPos + 0.5f >= TempPl.PipeEnd.X) && (addedIndoor.XPos + 0.5f <= TempPl.PipeStart.X)))
                        {
                            checkConn = true;
                        }

                        // A hidden header pipe at the join point cancels the connection even when
                        // the span matches.
                        if (headerHiddenPipeAtXY(addedIndoor.XPos + 0.5f, addedIndoor.YPos - 0.1f))
                        {
                            checkConn = false;
                        }

                        if (checkConn)
                        {
                            TPipeLine newPipeLine = new TPipeLine();
                            // The stub runs vertically from the unit center, (3.5, 2.5) in the
                            // example, up to the mark on the found line at (3.5, 1.9).
                            newPipeLine.PipeStart = new PointF(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 0.5f);
                            newPipeLine.PipeEnd = new PointF(addedIndoor.XPos + 0.5f, addedIndoor.YPos - 0.1f);
                            // flag2 rejects a stub that already exists exactly; flag is set below
                            // when the stub overlaps or crosses any line, or equals TempPl or
                            // another line.
                            bool flag = false, flag2 = identicalPipeLineExists(newPipeLine);
                            for (int i = 0; i < s.PipeLines.Count; i++)
                            {
                                if (s.linesOverLapOrCross(newPipeLine, s.PipeLines[i] as TPipeLine)
                                    || s.linesAreSame(TempPl, newPipeLine) || s.linesAreSame(newPipeLine, s.PipeLines[i] as TPipeLine))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            // A crossing at either end of the stub ends the whole method, so pipe
                            // lines later in the list are not examined for this drop.
                            if (checkForCross(newPipeLine.PipeStart.X, newPipeLine.PipeStart.Y, newPipeLine) || checkForCross(newPipeLine.PipeEnd.X, newPipeLine.PipeEnd.Y, newPipeLine))
                            {
                                flag = true;
                                return;
                            }
                            if (!flag && !flag2)
                            {
                                // Three-pipe connections get a solenoid on the stub, at the center
                                // column and YPos + 0.1 (2.1 in the example); it is added to
                                // DrawingObjects before the pipe itself.
                                TSolenoid movedObj = new TSolenoid();
                                movedObj.XPos = newPipeLine.PipeStart.X;
                                movedObj.YPos = addedIndoor.YPos + 0.1f;
                                TImageObject sol = movedObj;

                                System.DrawingObjects.Add(sol);
                                addPipeLine(newPipeLine);
                            }
                        }
                    }//end check top
                    else if (((addedIndoor.YPos + 1.1f).ToString("0.0") == TempPl.PipeStart.Y.ToString("0.0")) || ((addedIndoor.YPos + 1.1f).ToString("0.0") == TempPl.PipeEnd.Y.ToString("0.0")))//check for bottom
                    {
                        // Reached only when the top mark did not match this pipe line. The bottom
                        // mark is YPos + 1.1, for example "3.1" for YPos = 2, and the same
                        // inclusive x-span test applies.
                        if (((addedIndoor.XPos + 0.5f >= TempPl.PipeStart.X) && (addedIndoor.XPos + 0.5f <= TempPl.PipeEnd.X)) || ((addedIndoor.XPos + 0.5f >= TempPl.PipeEnd.X) && (addedIndoor.XPos + 0.5f <= TempPl.PipeStart.X)))
                        {
                            checkConn = true;
                        }

                        if (headerHiddenPipeAtXY(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 1.1f))
                        {
                            checkConn = false;
                        }

                        if (checkConn)
                        {
                            TPipeLine newPipeLine = new TPipeLine();
                            newPipeLine.PipeStart = new PointF(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 0.5f);
                            // The bottom stub runs downward from the unit center to the line at
                            // YPos + 1.1.
                            newPipeLine.PipeEnd = new PointF(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 1.1f);
                            bool flag = false, flag2 = identicalPipeLineExists(newPipeLine);
                            for (int i = 0; i < s.PipeLines.Count; i++)
                            {
                                if (s.linesOverLapOrCross(newPipeLine, s.PipeLines[i] as TPipeLine)
                                    || s.linesAreSame(TempPl, newPipeLine) || s.linesAreSame(newPipeLine, s.PipeLines[i] as TPipeLine))
                                {
                                    flag = true;
                                    break;
                                }
                            }

                            // As at the top, a crossing at either stub end stops the whole method.
                            if (checkForCross(newPipeLine.PipeStart.X, newPipeLine.PipeStart.Y, newPipeLine) || checkForCross(newPipeLine.PipeEnd.X, newPipeLine.PipeEnd.Y, newPipeLine))
                            {
                                flag = true;
                                return;
                            }
                            if (!flag && !flag2)
                            {
                                TSolenoid movedObj = new TSolenoid();
                                movedObj.XPos = newPipeLine.PipeStart.X;
                                // The bottom solenoid sits at YPos + 0.9, between the unit center
                                // and the bottom mark.
                                movedObj.YPos = addedIndoor.YPos + 0.9f;
                                TImageObject sol = movedObj;

                                System.DrawingObjects.Add(sol);
                                addPipeLine(newPipeLine);
                            }
                        }
                    }                   //end check bottom
                }
            }//end threePipe true
            #endregion
            else  //three pipe false
            {
                #region check for top mark
                // Without three pipes the marks are YPos + 0.1 and YPos + 0.9, and no solenoid is
                // placed; otherwise the checks match the three-pipe branch. Example: YPos = 2
                // looks for lines at "2.1" or "2.9".
                for (int index = 0; index < s.PipeLines.Count; index++)
                {
                    bool checkConn = false;
                    TPipeLine TempPl = (TPipeLine)s.PipeLines[index];
                    //check for top
                    if (((addedIndoor.YPos + 0.1f).ToString("0.0") == TempPl.PipeStart.Y.ToString("0.0")) || ((addedIndoor.YPos + 0.1f).ToString("0.0") == TempPl.PipeEnd.Y.ToString("0.0")))
                    {
                        if (((addedIndoor.XPos + 0.5f >= TempPl.PipeStart.X) && (addedIndoor.XPos + 0.5f <= TempPl.PipeEnd.X)) || ((addedIndoor.XPos + 0.5f >= TempPl.PipeEnd.X) && (addedIndoor.XPos + 0.5f <= TempPl.PipeStart.X)))
                        {
                            checkConn = true;
                        }

                        if (headerHiddenPipeAtXY(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 0.1f))
                        {
                            checkConn = false;
                        }

                        if (checkConn)
                        {
                            TPipeLine newPipeLine = new TPipeLine();
                            newPipeLine.PipeStart = new PointF(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 0.5f);
                            newPipeLine.PipeEnd = new PointF(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 0.1f);
                            bool flag = false, flag2 = identicalPipeLineExists(newPipeLine);
                            for (int i = 0; i < s.PipeLines.Count; i++)
                            {
                                if (s.linesOverLapOrCross(newPipeLine, s.PipeLines[i] as TPipeLine)
                                    || s.linesAreSame(TempPl, newPipeLine) || s.linesAreSame(newPipeLine, s.PipeLines[i] as TPipeLine))
                                {
                                    flag = true;
                                    break;
                                }
                            }

                            // A crossing at either end returns at once, leaving the remaining pipe
                            // lines unchecked.
                            if (checkForCross(newPipeLine.PipeStart.X, newPipeLine.PipeStart.Y, newPipeLine) || checkForCross(newPipeLine.PipeEnd.X, newPipeLine.PipeEnd.Y, newPipeLine))
                            {
                                flag = true;
                                return;
                            }
                            if (!flag && !flag2)
                            {
                                // Only the pipe stub is added in this mode.
                                addPipeLine(newPipeLine);
                            }
                        }
                    }//end check top
                    else if (((addedIndoor.YPos + 0.9f).ToString("0.0") == TempPl.PipeStart.Y.ToString("0.0")) || ((addedIndoor.YPos + 0.9f).ToString("0.0") == TempPl.PipeEnd.Y.ToString("0.0")))//check bottom
                    {
                        // Reached only when the top mark missed this line; the bottom mark YPos +
                        // 0.9 must lie on the pipe, and the center column inside its x range.
                        if (((addedIndoor.XPos + 0.5f >= TempPl.PipeStart.X) && (addedIndoor.XPos + 0.5f <= TempPl.PipeEnd.X)) || ((addedIndoor.XPos + 0.5f >= TempPl.PipeEnd.X) && (addedIndoor.XPos + 0.5f <= TempPl.PipeStart.X)))
                        {
                            checkConn = true;
                        }

                        if (headerHiddenPipeAtXY(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 0.9f))
                        {
                            checkConn = false;
                        }

                        if (checkConn)
                        {
                            TPipeLine newPipeLine = new TPipeLine();
                            newPipeLine.PipeStart = new PointF(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 0.5f);
                            newPipeLine.PipeEnd = new PointF(addedIndoor.XPos + 0.5f, addedIndoor.YPos + 0.9f);
                            bool flag = false, flag2 = identicalPipeLineExists(newPipeLine);
                            for (int i = 0; i < s.PipeLines.Count; i++)
                            {
                                if (s.linesOverLapOrCross(newPipeLine, s.PipeLines[i] as TPipeLine)
                                    || s.linesAreSame(TempPl, newPipeLine) || s.linesAreSame(newPipeLine, s.PipeLines[i] as TPipeLine))
                                {
                                    flag = true;
                                    break;
                                }
                            }

                            // Same early exit as the top case.
                            if (checkForCross(newPipeLine.PipeStart.X, newPipeLine.PipeStart.Y, newPipeLine) || checkForCross(newPipeLine.PipeEnd.X, newPipeLine.PipeEnd.Y, newPipeLine))
                            {
                                flag = true;
                                return;
                            }
                            if (!flag && !flag2)
                            {
                                addPipeLine(newPipeLine);
                            }
                        }
                    }//end check bottom
                }
                #endregion
            }
        }

        /// <summary>
        /// Drag feedback runs as the pointer moves over the canvas: it decides whether the dragged
        /// item may drop and which cell to highlight.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // Only TListItem payloads are accepted; any other drag data shows no drop effect.
            TListItem item = drgevent.Data.GetData(typeof(TListItem)) as TListItem;
            if (item == null)
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }
            // Items other than solenoids may always move; the highlighted box follows the grid
            // cell under the event coordinates, which are passed to GridTopLeftAtXY as they are,
            // with true.
            if (!(item.pipingObject is TSolenoid))
            {
                drgevent.Effect = DragDropEffects.Move;
                Point p = GridTopLeftAtXY(drgevent.X, drgevent.Y, true);
                // SelectedBox is written only when the cell under the pointer changes.
                if (SelectedBox != p)
                {
                    SelectedBox = p;
                }
            }
            else
            {
                // Solenoids can be dropped only in three-pipe mode; in other modes the effect is
                // None.
                if (System.threePipe)
                {
                    drgevent.Effect = DragDropEffects.Move;
                    // DragEventArgs X and Y are screen coordinates, so they are converted to
                    // client coordinates before hit testing.
                    Point temp2 = new Point(drgevent.X, drgevent.Y);
                    temp2 = PointToClient(temp2);

                    // The hot-spot search works in content coordinates: the margin and the current
                    // scroll offsets are added so the point matches positions on the scrolled
                    // canvas.
                    TSelectArea area = checkForHotSpot(temp2.X + MarginBuffer + HorizontalScroll.Value,
                        temp2.Y + VerticalScroll.Value, false);
                    if (area != null)
                    {
                        if (area.AreaType == TSelectArea.TSelectAreaType.pipeLine)
                        {
                            Rectangle r = new global::System.Drawing.Rectangle(
                                Convert.ToInt32(area.XPos) - MarginBuffer,
                                Convert.ToInt32(area.YPos) - MarginBuffer,
                                8, 8);
                        }
                    }
                    else
                    {
                        // Away from any hot spot the highlight is cleared with (-1, -1).
                        SelectedBox = new Point(-1, -1);
                    }
                }
                else
                {
                    drgevent.Effect = DragDropEffects.None;
                }
            }
        }
		#endregion functions
    }
}
