 /*
  * Handles mouse movement over the piping and wiring canvas, and rebuilds the canvas's derived
  * state before it is painted. OnMouseMove first serves any active multi-selection operation,
  * which moves or previews grouped indoor units cell by cell. Only when none of these handles the
  * move does it fall back to middle-button panning, cursor changes and hover hints for units,
  * valves, pipes and wiring items. Ctrl toggles MultiSelectUnits, and Escape can cancel a
  * copy-paste after a yes/no dialog, which clears the selection lists and calls PreDraw. PreDraw
  * refreshes form buttons, images and the grid of clickable hotspots inside a redraw lock; its
  * finally block releases the lock and queues a repaint.
  */
 using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using LanriDor.Components;
using LanriDor.Classes;
using Vrf.Design;
using LanriDor.Classes.enums;

namespace LanriDor
{
    public partial class TCanvas : CanvasBase
    {
        /// <summary>
        /// Runs on every mouse move. The multi-select modes are checked first. MultiMove returns
        /// early, while MultiPaste and the copy-paste modes set flag so that the pan, cursor and
        /// hover handling at the end does not also run for the same event.
        /// </summary>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            bool flag = false;
            // On PAC systems the multi-selection branches are bypassed entirely, so every move
            // falls through to the pan and hover handling below.
            if (!this.System.isPAC(this.sa.TALVATOData))
            {
                // MultiMove repositions only the first entry of MultiSelectionList; other selected
                // entries are not moved here.
                if (MultiOperation == MultiSelectOperation.MultiMove)
                {
                    flag = true;
                    if (MultiSelectionList.Count > 0)
                    {
                        TMultiSelectionObject mso;
                        TIndoor indoor;

                        mso = (TMultiSelectionObject)MultiSelectionList[0];
                        if (mso != null)
                        {
                            indoor = mso.indoorObject;

                            if (indoor != null)
                            {
                                // Resets the pipe-drawing state, with no last pipe line and a
                                // click point at the origin, while a unit is being dragged.
                                LastPipeLine = null;
                                LastClickPoint = new PointF(0, 0);

                                // The position is read from Control.MousePosition and converted to
                                // client coordinates, then to grid coordinates, instead of being
                                // taken from e.
                                Point mouseLoc = this.PointToClient(Control.MousePosition);
                                float[] pos;

                                pos = this.ConvertPointToGridCoordinated(new PointF((float)mouseLoc.X, (float)mouseLoc.Y));
                                // The unit moves only onto a cell where neither an image object
                                // nor a controller is found, so dragging across an occupied cell
                                // leaves it in its last free cell. Example: grid position (4.7,
                                // 2.2) floors to cell (4, 2), and both hit tests use that same
                                // cell.
                                TImageObject imO = ObjectAtXY((int)Math.Floor(pos[0]), (int)Math.Floor(pos[1]));
                                TSystemController controller = controllerAtXY((int)Math.Floor(pos[0]), (int)Math.Floor(pos[1]));
                                if (imO == null && controller == null)
                                {
                                    indoor.XPos = (int)Math.Floor(pos[0]);
                                    indoor.YPos = (int)Math.Floor(pos[1]);
                                }


                                // check for prop up selection filter
                                if ((mouseDownAtX > 0 && mouseDownAtY > 0))
                                {
                                    // The move counts as a drag only when a mouse-down position
                                    // above zero on both axes was recorded, and the pointer has
                                    // since travelled at least MOUSE_PROPPER_DRAG_PIXELS on either
                                    // axis.
                                    if (Math.Abs(e.X - mouseDownAtX) >= MOUSE_PROPPER_DRAG_PIXELS || Math.Abs(e.Y - mouseDownAtY) >= MOUSE_PROPPER_DRAG_PIXELS)
                                    {
                                        mouseWasDragged = true;
                                    }
                                }
                            }
                            // The write-back and repaint happen whenever the first entry is
                            // non-null, even when its indoor object is null, so the canvas is
                            // invalidated on every move in this mode.
                            mso.indoorObject = indoor;
                            this.Invalidate();
                        }
                    }
                    // Returning here skips the MultiPaste and copy-paste checks, the flag test and
                    // the green-overlay check.
                    return;
                }
                if (MultiOperation == MultiSelectOperation.MultiPaste)
                {
                    flag = true;
                    // MultiPaste only repositions anything when more than one object is selected;
                    // with one or none, the move is consumed without effect.
                    if (MultiSelectionList.Count > 1)
                    {
                        Point mouseLoc = this.PointToClient(Control.MousePosition);
                        TIndoor primIndoor;
                        int primY, primX;
                        float primSrcX, primScrY;

                        float[] pos = this.ConvertPointToGridCoordinated(new PointF((float)mouseLoc.X, (float)mouseLoc.Y));
                        LastPipeLine = null;
                        LastClickPoint = new PointF(0, 0);

                        primY = 0;
                        primX = 0;
                        // Each selected indoor is placed at its original position, shifted by the
                        // distance from the group's smallest original X/Y to the cursor cell, so
                        // the group keeps its shape with its top-left corner following the mouse.
                        // Example: originals (3,5) and (6,7) with cursor cell (10,12) give a
                        // smallest corner of (3,5) and an offset of (7,7), so the units land at
                        // (10,12) and (13,14), before difference is subtracted from X.
                        for (int i = 0; i < MultiSelectionList.Count; i++)
                        {
                            TMultiSelectionObject mso = (TMultiSelectionObject)MultiSelectionList[i];
                            TIndoor indoor = mso.indoorObject;
                            // The cursor cell is the same for every item. After the loop, primY
                            // and primX still hold it for the HasMouseChangedGridSquare call.
                            primY = Convert.ToInt32(Math.Floor(pos[1]));
                            primX = Convert.ToInt32(Math.Floor(pos[0]));

                            primSrcX = mso.originalX;
                            primScrY = mso.originalY;

                            // Only the X coordinate subtracts the difference field; Y uses the
                            // plain offset.
                            indoor.XPos = primSrcX - difference + (primX - this.getSmmalestIndoorCopyX(MultiSelectionList));
                            indoor.YPos = primScrY + (primY - this.getSmmalestIndoorCopyY(MultiSelectionList));
                            ((TMultiSelectionObject)MultiSelectionList[i]).indoorObject = indoor;
                        }

                        // If the moved layout is not a legal copy placement, every selected unit
                        // is put back at its original coordinates, so the group is never left
                        // partly shifted.
                        if (this.checkForLegalCopyManouver(MultiSelectionList))
                        {
                            // The drag flag and the repaint both depend on
                            // HasMouseChangedGridSquare for the cursor cell, which is passed as
                            // row first and then column.
                            if(HasMouseChangedGridSquare(primY, primX))
                            {
                                // check for prop up selection filter
                                mouseWasDragged = true;

                                this.Invalidate();
                            }
                        }
                        else
                        {
                            /* Restore the state of the MSL */
                            for (int i = 0; i < MultiSelectionList.Count; i++)
                            {
                                TMultiSelectionObject mso = (TMultiSelectionObject)MultiSelectionList[i];

                                mso.indoorObject.XPos = mso.originalX;
                                mso.indoorObject.YPos = mso.originalY;
                            }
                        }
                    }
                }
                else if (MultiOperation == MultiSelectOperation.MultiCopyPaste || MultiOperation == MultiSelectOperation.MultiSequentialCopyPaste)
                {
                    flag = true;
                    int prinY = 0;
                    int prinX = 0;
                    float srcX, scrY;

                    Point mouseLoc = this.PointToClient(Control.MousePosition);
                    float[] pos = this.ConvertPointToGridCoordinated(new PointF((float)mouseLoc.X, (float)mouseLoc.Y));
                    LastPipeLine = null;
                    LastClickPoint = new PointF(0, 0);

                    for (int i = 0; i < MultiSelectionCopyList.Count; i++)
                    {
                        TMultiSelectionObject mso = (TMultiSelectionObject)MultiSelectionCopyList[i];
                        TIndoor indoor = mso.indoorObject;
                        prinY = Convert.ToInt32(Math.Floor(pos[1]));
                        prinX = Convert.ToInt32(Math.Floor(pos[0]));

                        srcX = mso.originalX;
                        scrY = mso.originalY;

                        // The target cell, original plus cursor offset, is converted to pixels
                        // with the zoomed grid spacing for componentAtXY. If something already
                        // occupies that spot, this copy is held at its original position while the
                        // other copies may still move, so the group can split.
                        TImageObject imObject2 = this.componentAtXY(Convert.ToInt32((srcX + prinX - this.getSmmalestIndoorCopyX(MultiSelectionCopyList)) * (GRID_SPACE_X * this.Zoom.Zoom)), Convert.ToInt32((scrY + prinY - this.getSmmalestIndoorCopyY(MultiSelectionCopyList)) * (GRID_SPACE_Y * this.Zoom.Zoom)));
                        if (imObject2 != null)
                        {
                            indoor.XPos = mso.originalX;
                            indoor.YPos = mso.originalY;
                        }
                        else
                        {
                            // The offset is kept in locals so that exactly the same shift goes to
                            // the unit and, in sequential mode, to its pipe-line data.
                            float offsetX = prinX - this.getSmmalestIndoorCopyX(MultiSelectionCopyList);
                            float offsetY = prinY - this.getSmmalestIndoorCopyY(MultiSelectionCopyList);
                            indoor.XPos = srcX + offsetX;
                            indoor.YPos = scrY + offsetY;

                            if (MultiOperation == MultiSelectOperation.MultiSequentialCopyPaste)
                            {
                                // Sequential copy-paste also moves the object's pipe-line data by
                                // the same grid offset, through the helper, so the pipes follow
                                // their unit.
                                MultiSelectionCopyHelper.ApplyPipeLineOffsets(mso, offsetX, offsetY);
                            }
                            ((TMultiSelectionObject)MultiSelectionCopyList[i]).indoorObject = indoor;
                        }
                    }

                    // The highlighting of disallowed copies is refreshed on every move, after all
                    // positions are updated, whether or not the cursor changed cell.
                    MultiSelectionCopyHelper.HighlightDisallowedCopiedObject(this.System, MultiSelectionCopyList);

                    // With an empty copy list, prinY and prinX stay 0, so the cell check then sees
                    // cell (0, 0).
                    if(HasMouseChangedGridSquare(prinY,prinX))
                    {
                        // check for prop up selection filter
                        mouseWasDragged = true;

                        this.Invalidate();
                    }

                }
            }
            // Reached only when no multi-selection mode handled the move, which includes every
            // move on a PAC system.
            if (!flag)
            {
                int num2;
                int num3;
                // A middle-button drag pans. The mouse delta since panStart is negated, and
                // because AutoScrollPosition reads back as negative values, the current values are
                // negated again when assigned. Example: scroll (-100, -50) and the mouse 10 px
                // right of panStart give num2 = -10 and a new X of -1 × (-100 + 10) = 90.
                if (e.Button == MouseButtons.Middle)
                {
                    num2 = (e.X - this.panStart.X) * -1;
                    num3 = (e.Y - this.panStart.Y) * -1;
                    this.AutoScrollPosition = new Point(-1 * (this.AutoScrollPosition.X - num2), -1 * (this.AutoScrollPosition.Y - num3));
                    // Capture keeps move events arriving while the pan continues outside the
                    // control. Resetting panStart makes the next move apply only the new
                    // increment.
                    this.Capture = true;
                    this.panStart.X = e.X;
                    this.panStart.Y = e.Y;
                    this.Invalidate();
                    return;
                }
                TfrmMain current = TfrmMain.Current;

                this.DrawHighlightLine = false;
                this.currMousePos = e;
                Point clientMouseLocation = this.PointToClient(Control.MousePosition);

                // The hit tests subtract MarginBuffer from the event position; only the pipe test
                // also adds the scrollbar values, while the component and valve tests do not.
                TImageObject imageObject = this.componentAtXY(e.X - this.MarginBuffer, e.Y - this.MarginBuffer);
                TPipe pipe = this.CheckForPipeAtXY2(((e.X - this.MarginBuffer) + this.HorizontalScroll.Value), ((e.Y - this.MarginBuffer) + this.VerticalScroll.Value));
                TRapValve rapValve = this.RAPAtXY((e.X - this.MarginBuffer), (e.Y - this.MarginBuffer));
                // In plumbing mode the checks go in order: component, then RAP valve, then pipe,
                // and the first hit wins. Hints are hidden only when nothing at all is under the
                // cursor.
                if (this.currInputMode == InputMode.Plumbing)
                {
                    // Display tool-tip if cursor is at outdoor unit or indoor unit or solenoid
                    if (imageObject != null)
                    {
                        if (imageObject is TIndoor)
                        {
                            try
                            {
                                TIndoor indoor;

                                if (this.currInputMode == InputMode.Plumbing)
                                {
                                    // IF CURRENT INPUT MODE IS WIRING, DO NOT CHANGE THE CURSOR

                                    Cursor.Current = TImages.indoor_cursor;
                                }
                                indoor = (TIndoor)imageObject;
                                // The hint lists the model, the pipe size (N/A when the unit has
                                // no parent object), the cooling value at the unit's current fan
                                // speed to two decimals, and HP. Each value is labelled with a
                                // translated string.
                                if (indoor.IndoorDataObject != null)
                                {
                                    string text = this.sa.translator.getString(57) + ": " + indoor.IndoorDataObject.model;
                                    if (imageObject.parentObject != null)
                                    {
                                        text = text + "\r\n" + this.sa.translator.getString(504) + ": " + this.sa.TALVATOData.getPipeSizeCode(Convert.ToInt32(imageObject.parentObject.pipeSizeID), false);
                                    }
                                    else
                                    {
                                        text = text + "\r\n" + this.sa.translator.getString(504) + ": N/A";
                                    }
                                    string str2 = text + "\r\n" + this.sa.translator.getString(202) + ": "
                                            + this.sa.TALVATOData.GetCoolingWithFanSpeed(indoor, indoor.FanSpeed, this.System).ToString("0.00")
                                            + "\r\n" + this.sa.translator.getString(110) + ": " + indoor.IndoorDataObject.HP;
                                    // The same text goes to the hover tooltip, offset 0x20 pixels
                                    // right of and below the cursor, and to the main form's tool
                                    // panel together with a group image.
                                    this.ttHover.ShowHint(str2, this.PointToScreen(new Point(e.X + 0x20, e.Y + 0x20)));

                                    // The image index is the division group id minus one; any id
                                    // whose index falls outside the image list's range uses index
                                    // 9 instead.
                                    int imageIndex = indoor.IndoorDataObject.division.group.id - 1;
                                    if (imageIndex < 0 || imageIndex >= imageList1.Images.Count)
                                    {
                                        imageIndex = 9;
                                    }

                                    Bitmap image = (Bitmap)imageList1.Images[imageIndex];
                                    current.tool.Show(str2, image);
                                }
                            }
                            catch (Exception exception)
                            {
                                // Any failure while building the hint is logged twice and
                                // swallowed, so the green-overlay check and the early return still
                                // follow.
                                TLog.WriteReportLine(exception.Message + "\r\n" + exception.StackTrace);
                                Logger.Log(exception);
                            }
                            // Indoor and outdoor hits return early, so each repeats the
                            // green-overlay check that otherwise runs at the end of the method.
                            if (this._GreenOverlay)
                            {
                                this.CheckGreenOverlay(e);
                            }
                            return;
                        }
                        if (imageObject is TOutdoor)
                        {
                            Cursor.Current = TImages.outdoor_cursor;
                            if (this.PickPipe != null)
                            {
                                // While a pipe is being picked, its end snaps to the outdoor
                                // unit's position whenever the mouse passes over that unit.
                                this.PickPipe.PipeEnd = new PointF(imageObject.XPos, imageObject.YPos);
                                this.Invalidate();
                            }
                            if (this._GreenOverlay)
                            {
                                this.CheckGreenOverlay(e);
                            }
                            return;
                        }
                        if (imageObject is TSolenoid)
                        {
                            TSolenoid solenoid = (TSolenoid)imageObject;
                            // Only double-SVK solenoids get a hint. It has three lines, giving the
                            // upstream branch, downstream branch and SVK model ids, each followed
                            // by a tab and the looked-up model name.
                            if (solenoid.doubleSVK)
                            {
                                string double_svk = string.Empty;
                                double_svk += solenoid.upstreamDoubleBranchModelID + "\t" + this.sa.TALVATOData.getBranchModelFromID(solenoid.upstreamDoubleBranchModelID);
                                double_svk += "\r\n" + solenoid.downstreamDoubleBranchModelID + "\t" + this.sa.TALVATOData.getBranchModelFromID(solenoid.downstreamDoubleBranchModelID);
                                double_svk += "\r\n" + solenoid.SVKModelID + "\t" + this.sa.TALVATOData.getSVKModelFromID(solenoid.SVKModelID);
                                this.ttHover.ShowHint(double_svk, this.PointToScreen(new Point(e.X + 0x7d, e.Y + 0x7d)));
                            }
                        }
                        // Any other component returns without hiding earlier hints and without the
                        // green-overlay check.
                        return;
                    }
                    if (rapValve != null)
                    {
                        string text2 = string.Empty;
                        // Branch-type and SVK-type valves get hint text. Any other type leaves
                        // text2 empty, but a diagram, if one is found, is still shown with that
                        // empty text.
                        switch (rapValve.Type)
                        {
                            case RapValveTypes.BranchType:
                                text2 = string.Format("{0} : 2 x {1}\r\n{2} : 2 x " + CompanyRelatedConstants.rboxATK_RX160AGB, new object[] { this.sa.translateString(0xae), this.sa.TALVATOData.getBranchModelFromID(rapValve.branchModelID), this.sa.translateString(HVACProdUnitModel.Raygent_BOX) });
                                break;

                            case RapValveTypes.SVKType:
                                text2 = string.Format("{0} : 1 x " + CompanyRelatedConstants.rboxATK_RX160AGB, this.sa.translateString(HVACProdUnitModel.Raygent_BOX));
                                break;

                            default:
                                break;

                        }
                        Bitmap raPDiagram = this.GetRAPDiagram(rapValve);
                        // The hint and the tool panel are shown only when GetRAPDiagram returns an
                        // image; otherwise nothing is shown or hidden for this valve.
                        if (raPDiagram != null)
                        {
                            this.ttHover.ShowHint(text2, this.PointToScreen(new Point(e.X + 0x7d, e.Y + 0x7d)));
                            current.tool.Show(text2, raPDiagram);
                        }
                    }
                    else if (pipe != null)
                    {
                        if (this.currInputMode == InputMode.Plumbing)
                        {
                            // IF CURRENT INPUT MODE IS PLUMBING, ONLY THEN CHANGE THE CURSOR
                            Cursor.Current = TImages.pipe_cursor;
                            // The pipe hint is delegated to ShowPopUpForVisual at the raw event
                            // position.
                            this.ShowPopUpForVisual(pipe, new Point(e.X, e.Y));
                        }
                    }
                    else
                    {
                        this.ttHover.HideHint();
                        current.tool.Hide();
                    }
                }
                else if (this.currInputMode == InputMode.Wiring)
                {
                    // In wiring mode an indoor hit only changes the cursor and returns, leaving
                    // any earlier hint visible; outdoor and all other components hide the hints.
                    if (imageObject != null)
                    {
                        if (imageObject is TIndoor)
                        {
                            Cursor.Current = TImages.indoor_cursor;
                            return;
                        }
                        if (imageObject is TOutdoor)
                        {
                            Cursor.Current = TImages.outdoor_cursor;
                            this.ttHover.HideHint();
                            current.tool.Hide();
                            return;
                        }
                        Cursor.Current = TImages.drawing_wirework;
                        this.ttHover.HideHint();
                        current.tool.Hide();
                    }
                    else
                    {
                        // With no component under the cursor, wiring branches and blocks are
                        // tested. Hints are hidden when neither is hit, or when the branch is
                        // invisible or has V or OU_V set; a block hit leaves the hints as they
                        // are.
                        TWiringBranch branch = this.wiringBranchAtXY(e.X - this.MarginBuffer, e.Y - this.MarginBuffer);
                        TWiringBlock block = this.CheckForWiringBlockAtXY2(e.X - this.MarginBuffer, e.Y - this.MarginBuffer);
                        if (block == null && branch == null)
                        {
                            this.ttHover.HideHint();
                            current.tool.Hide();
                        }
                        else if (branch != null)
                        {
                            if ((!branch.visible || branch.V) || branch.OU_V)
                            {
                                this.ttHover.HideHint();
                                current.tool.Hide();
                            }
                        }

                    }
                }
                // Plumbing misses, pipe and valve hits, and every wiring case that did not return
                // all reach this check.
                if (this._GreenOverlay)
                {
                    this.CheckGreenOverlay(e);
                }
            }
        }

        #region Key Events
        /// <summary>
        /// Holding Ctrl turns MultiSelectUnits on until the matching key-up turns it off; other
        /// keys are ignored here.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                this.MultiSelectUnits = true;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                this.MultiSelectUnits = false;
                return;
            }
            // Escape acts only during a copy-paste. If the translated dialog is answered Yes, the
            // mode, the copy flag, the multi-select flag and all three selection lists are reset,
            // and PreDraw rebuilds the canvas state; No leaves the operation running.
            if (e.KeyCode == Keys.Escape)
            {
                if (MultiOperation == MultiSelectOperation.MultiCopyPaste || MultiOperation == MultiSelectOperation.MultiSequentialCopyPaste)
                {
                    DialogResult result = this.sa.translator.translateDialog(182, 183, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        MultiOperation = MultiSelectOperation.None;
                        this.InCopyOperation = false;
                        this.MultiSelectUnits = false;
                        this.originalMulitSelect.Clear();
                        this.MultiSelectionCopyList.Clear();
                        this.MultiSelectionList.Clear();
                        this.PreDraw();
                    }
                }
            }
        } 
        #endregion

        /// <summary>
        /// Returns the smallest originalX in the list, starting from 1000, so an empty list, or one
        /// whose values are all 1000 or more, yields 1000. Callers subtract the result from the
        /// cursor cell to get the group's shift.
        /// </summary>
        private float getSmmalestIndoorCopyX(ArrayList Islist)
        {
            float value = 1000;
            for (int i = 0; i < Islist.Count; i++)
            {
                TMultiSelectionObject mso = (TMultiSelectionObject)Islist[i];
                if (mso.originalX < value) { value = mso.originalX; }
            }

            return value;
        }

        /// <summary>
        /// Same search as the X version over originalY, with the same starting value of 1000.
        /// </summary>
        private float getSmmalestIndoorCopyY(ArrayList Islist)
        {
            float value = 1000;
            for (int i = 0; i < Islist.Count; i++)
            {
                TMultiSelectionObject mso = (TMultiSelectionObject)Islist[i];
                if (mso.originalY < value) { value = mso.originalY; }
            }

            return value;
        }

        /// <summary>
        /// Rebuilds System.Floors from scratch, with one TFloor per visible floor branch, spanning
        /// the smallest to the largest unit position reached through its pipes, in zoomed pixels
        /// shifted up and left by MarginBuffer. Example: min (2,3), max (5,6), both spacings 40,
        /// zoom 1, margin 10 give a rectangle at (70,110) of size 3 × 40 + 40 = 160 square.
        /// </summary>
        public void returnMaxXYforFloor()
        {
            float[] returnvalue = { 1000, 1000 };
            float[] max = { 0, 0 };
            this.System.Floors.Clear();
            for (int i = 0; i < this.System.Branches.Count; i++)
            {
                TBranchImageLocation tBIL = (TBranchImageLocation)this.System.Branches[i];
                if (tBIL.visible)
                {
                    if (tBIL.isFloorBranch)
                    {
                        TFloor e = new TFloor();
                        // Both arrays are replaced for each branch, so each floor's corners come
                        // only from its own search and not from earlier floors.
                        max = GetMaxXYforFloor(tBIL);
                        returnvalue = GetMinXYforFloor(tBIL);
                        //Top Left now
                        if (tBIL.x < returnvalue[0]) { returnvalue[0] = tBIL.x; }
                        if (tBIL.y < returnvalue[1]) { returnvalue[1] = tBIL.y; }


                        e.FloorBoundry = new Rectangle(Convert.ToInt32(returnvalue[0] * (GRID_SPACE_X * this.Zoom.Zoom)) - MarginBuffer,
                           Convert.ToInt32(returnvalue[1] * GRID_SPACE_Y * this.Zoom.Zoom) - MarginBuffer,
                           Convert.ToInt32((max[0] - returnvalue[0]) * (GRID_SPACE_X * this.Zoom.Zoom) + (GRID_SPACE_X * this.Zoom.Zoom)),
                           Convert.ToInt32((max[1] - returnvalue[1]) * (GRID_SPACE_Y * this.Zoom.Zoom) + (GRID_SPACE_X * this.Zoom.Zoom)));

                        this.System.Floors.Add(e);
                    }

                }
            }

        }

        /// <summary>
        /// Walks down from imageObject. For each pipe whose parent is that object, it recurses into
        /// the first branch hanging off the pipe; if the pipe has no branch, it takes the largest
        /// XPos and YPos among the TIndoor objects on that pipe. X and Y are tracked separately, so
        /// the result can mix coordinates from different units, and (0,0) is returned when nothing
        /// is found.
        /// </summary>
        private float[] GetMaxXYforFloor(TImageObject imageObject)
        {
            float[] returnvalue = { 0, 0 };
            TPipe tP = null;

            for (int i = 0; i < this.System.Pipes.Count; i++)
            {
                TPipe regPipe = (TPipe)this.System.Pipes[i];
                if (regPipe.parentObject == imageObject)
                {
                    tP = regPipe;
                    //Get to Pipe
                    bool foundBranch = false;
                    // Only the first branch whose parent is this pipe is followed; the break skips
                    // any further branches on the same pipe.
                    for (int j = 0; j < this.System.Branches.Count; j++)
                    {
                        if (((TBranchImageLocation)this.System.Branches[j]).parentObject == tP)
                        {
                            foundBranch = true;
                            TBranchImageLocation tBIL = (TBranchImageLocation)this.System.Branches[j];
                            float[] retCheck = GetMaxXYforFloor(tBIL);
                            if (retCheck[0] > returnvalue[0]) { returnvalue[0] = retCheck[0]; }
                            if (retCheck[1] > returnvalue[1]) { returnvalue[1] = retCheck[1]; }
                            break;
                        }
                    }
                    //If no branch is found,meaning no outdoors are connected to this chain.
                    if (!foundBranch)
                    {
                        // Solenoids, and every object that is not a TIndoor, are ignored when
                        // collecting end positions.
                        for (int k = 0; k < this.System.DrawingObjects.Count; k++)
                        {
                            if (((TImageObject)this.System.DrawingObjects[k]).parentObject == tP)
                            {
                               TImageObject tIO = (TImageObject)this.System.DrawingObjects[k];
                               if (!(tIO is TSolenoid))
                                {
                                    if (tIO is TIndoor)
                                    {
                                        float[] retCheck = new float[2] { tIO.XPos, tIO.YPos };
                                        if (retCheck[0] > returnvalue[0]) { returnvalue[0] = retCheck[0]; }
                                        if (retCheck[1] > returnvalue[1]) { returnvalue[1] = retCheck[1]; }

                                    }
                                }
                            }
                        }
                        //Outdoor indoor...xPos ypos. assumes  indoor hvae to be the last inside the floor
                    }

                }
            }

            return returnvalue;
        }

        /// <summary>
        /// Mirror of GetMaxXYforFloor using minima. It starts from (1000,1000), which is the result
        /// when no indoor is reachable.
        /// </summary>
        private float[] GetMinXYforFloor(TImageObject imageObject)
        {
            float[] returnvalue = { 1000, 1000 };
            TPipe tP = null;

            for (int i = 0; i < this.System.Pipes.Count; i++)
            {
                TPipe regPipe = (TPipe)this.System.Pipes[i];
                if (regPipe.parentObject == imageObject)
                {
                    tP = regPipe;
                    //Get to Pipe
                    bool foundBranch = false;
                    for (int j = 0; j < this.System.Branches.Count; j++)
                    {
                        if (((TBranchImageLocation)this.System.Branches[j]).parentObject == tP)
                        {
                            foundBranch = true;
                            TBranchImageLocation tBIL = (TBranchImageLocation)this.System.Branches[j];
                            float[] retCheck = GetMinXYforFloor(tBIL);
                            if (retCheck[0] < returnvalue[0]) { returnvalue[0] = retCheck[0]; }
                            if (retCheck[1] < returnvalue[1]) { returnvalue[1] = retCheck[1]; }
                            break;
                        }
                    }
                    //If no branch is found,meaning no outdoors are connected to this chain.
                    if (!foundBranch)
                    {
                        for (int k = 0; k < this.System.DrawingObjects.Count; k++)
                        {
                            if (((TImageObject)this.System.DrawingObjects[k]).parentObject == tP)
                            {
                                TImageObject tIO = (TImageObject)this.System.DrawingObjects[k];
                                if (!(tIO is TSolenoid))
                                {
                                    if (tIO is TIndoor)
                                    {
                                        float[] retCheck = new float[2] { tIO.XPos, tIO.YPos };
                                        if (retCheck[0] < returnvalue[0]) { returnvalue[0] = retCheck[0]; }
                                        if (retCheck[1] < returnvalue[1]) { returnvalue[1] = retCheck[1]; }

                                    }
                                }
                            }
                        }
                        //Outdoor indoor...xPos ypos. assumes  indoor hvae to be the last inside the floor
                    }

                }
            }

            return returnvalue;
        }

       
        /// <summary>
        /// Half a zoomed grid cell in pixels; PreDraw steps its hotspot columns by this amount,
        /// matching the 0.5 step of numx. Example: spacing 40 at zoom 1.5 gives 30.
        /// </summary>
        private float GetHotSpotX()
        {
            return (((GRID_SPACE_X * Zoom.Zoom) / 2));
        }

        /// <summary>
        /// Recomputes everything derived from System before painting. Redrawing is locked first and
        /// unlocked in finally, so even after an exception the control is unlocked, the scroll is
        /// restored and a repaint is queued. When System is null, only the finally block's work
        /// happens.
        /// </summary>
        public override void PreDraw()
        {
            TImageObject imageObject = null;
            TBranchImageLocation branch = null;		//used for pre draw hotspots
            try
            {
                this.ControlRedrawLock(this, false);
                if (!object.ReferenceEquals(this.System, null))
                {
                    this.System.paintRoomNames = TIndicationSettings.ShowRoomNames;

                    this.UpdateSystemTypeLogo();
                    TfrmSystem systemForm = this.GetSystemForm();
                    TfrmMain current = TfrmMain.Current;

                    // The main form's indoor, other and control lists are refreshed from System on
                    // every pre-draw.
                    current.UpdateIndoorUnitList(this.System);
                    current.UpdateOtherList(this.System);
                    current.UpdateControlList(this.System);

                    if (this.currInputMode == InputMode.Plumbing)
                    {
                        systemForm.chkPipe.Checked = true;
                        systemForm.chkWire.Checked = false;
                        // The buttons follow the input mode. The bin button needs pipe lines in
                        // plumbing mode or control wires in wiring mode, and is always off for
                        // split systems.
                        systemForm.btnNextZeroLengthPipe.Enabled = this.System.Pipes.Count > 0;
                        systemForm.btnBin.Enabled = !this.System.splitSystem && (this.System.PipeLines.Count > 0);
                    }
                    else if (this.currInputMode == InputMode.Wiring)
                    {
                        systemForm.chkPipe.Checked = false;
                        systemForm.chkWire.Checked = true;

                        systemForm.btnNextZeroLengthPipe.Enabled = false;   // we only care about pipes for this button
                        systemForm.btnBin.Enabled = !this.System.splitSystem && (this.System.ControlWires.Count > 0);
                    }

                    // Undo needs an index below Count - 1 and redo an index above 0. Example: with
                    // 3 snapshots and index 1, both buttons are enabled; with index 0, only undo
                    // is.
                    systemForm.btnUndo.Enabled = currentSnapshotIndex < systemSnapshots.snapshots.Count - 1;
                    systemForm.btnRedo.Enabled = currentSnapshotIndex > 0;


                    // The discharge column is 69 pixels wide only for three-pipe, non-split
                    // systems; otherwise it is collapsed to zero.
                    current.chDischarge.Width = (this.System.threePipe && !this.System.splitSystem) ? 69 : 0;
                    TImages.RescaleImages(Zoom);

                    // The mini grid spacing is a tenth of a zoomed cell, rounded, and it insets
                    // hotspots from the cell edges. Example: 40 × 1.0 / 10 = 4.
                    _miniGridSpaceX = Convert.ToInt32((GRID_SPACE_X * Zoom.Zoom) / 10);
                    _miniGridSpaceY = Convert.ToInt32((GRID_SPACE_Y * Zoom.Zoom) / 10);

                    //start of predraw hotspot code
                    SetMaxX();
                    // The boundary must be updated before the loops, because the hotspot grid's
                    // start and end come from System._SystemBoundry.
                    UpdateSystemBoundry();
                    if (this.SelectHotspots != null)
                    {
                        this.SelectHotspots.Clear();
                        this.SelectHotspots.TrimToSize();
                    }
                    float numx = this.System._SystemBoundry.X;
                    float numy = this.System._SystemBoundry.Y;

                    // Columns advance half a cell in pixels while numx advances 0.5 grid units, so
                    // each hotspot holds both a pixel rectangle and a grid coordinate. The X start
                    // adds MarginBuffer, and the end compares against Width plus half a cell.
                    for (float i = (this.System._SystemBoundry.X * (GRID_SPACE_X * Zoom.Zoom)) + MarginBuffer; i < this.System._SystemBoundry.Width + ((GRID_SPACE_X * Zoom.Zoom) / 2); i += GetHotSpotX())
                    {
                        numy = this.System._SystemBoundry.Y;
                        float height = 0.0f;
                        if (currInputMode == InputMode.Plumbing)
                        {
                            height = (GRID_SPACE_Y * Zoom.Zoom);


                            // Plumbing mode adds up to two 8×8 hotspots per cell, one near the top
                            // at realY row + 0.1 and one near the bottom at row + 0.9, each inset
                            // by the mini spacing. Example: j = 50, height 40, mini 4 gives a top
                            // box at y 50 and a bottom box at 50 + 40 - 4 - 4 = 82.
                            for (float j = (this.System._SystemBoundry.Y * (GRID_SPACE_Y * Zoom.Zoom)) + MarginBuffer; j <= this.System._SystemBoundry.Height; j += height)
                            {
                                TSelectArea s = new TSelectArea();
                                RectangleF area = new RectangleF(new PointF(i - 4, j - 4 + _miniGridSpaceY), new SizeF(8, 8));
                                s.realX = numx;
                                s.realY = numy + 0.1f;
                                s.XPos = area.X;
                                s.YPos = area.Y;
                                s.Width = 8;
                                s.Height = 8;
                                s.AreaType = TSelectArea.Type.GreenGrid;

                                imageObject = this.componentAtXY(Convert.ToInt32(i), Convert.ToInt32(j));
                                branch = this.branchAtXY2(numx, (float)(numy + 0.1f));

                                // A hotspot is skipped when a branch sits at that grid position or
                                // a hidden header pipe passes through it.
                                bool addIt = true;
                                if (branch != null) addIt = false;

                                if (addIt && this.headerHiddenPipeAtXY(numx, (float)(numy + 0.1f)))
                                    addIt = false;

                                if (addIt)
                                {
                                    s.visible = true;
                                    this.SelectHotspots.Add(s);
                                }

                                s = new TSelectArea();
                                area = new RectangleF(new PointF(i - 4, j + height - 4 - _miniGridSpaceY), new SizeF(8, 8));
                                s.realX = numx;
                                s.realY = numy + 0.9f;
                                s.Width = 8;
                                s.Height = 8;
                                s.XPos = area.X;
                                s.YPos = area.Y;
                                s.AreaType = TSelectArea.Type.GreenGrid;

                                branch = this.branchAtXY2(numx, (float)(numy + 0.9f));

                                addIt = true;
                                if (branch != null) addIt = false;

                                if (addIt && this.headerHiddenPipeAtXY(numx, (float)(numy + 0.9f)))
                                    addIt = false;

                                if (addIt)
                                {
                                    s.visible = true;
                                    // The bottom hotspot is kept only if its pixel Y is within the
                                    // boundary height; top hotspots are not checked this way.
                                    if (s.YPos <= this.System._SystemBoundry.Height)
                                        this.SelectHotspots.Add(s);
                                }

                                numy++;
                            }
                        }
                        else if (currInputMode == InputMode.Wiring)
                        {
                            height = (GRID_SPACE_Y * Zoom.Zoom);

                            // Wiring rows start at the boundary Y in pixels without MarginBuffer
                            // and stop before Height. Each row gets a top hotspot at row + 0.1, a
                            // bottom one at row + 0.9 if within Height, and a middle one at row +
                            // 0.5 only where no component covers the cell's centre.
                            for (float j = this.System._SystemBoundry.Y * (GRID_SPACE_Y * Zoom.Zoom); j < this.System._SystemBoundry.Height; j += height)
                            {
                                TSelectArea s = new TSelectArea();
                                RectangleF area = new RectangleF(new PointF(i - 4, j + _miniGridSpaceY + 6), new SizeF(8, 8));
                                s.realX = numx;
                                s.realY = numy + 0.1f;
                                s.XPos = area.X;
                                s.YPos = area.Y;
                                s.Width = 8;
                                s.Height = 8;
                                s.AreaType = TSelectArea.Type.GreenGrid;
                                s.visible = true;
                                this.SelectHotspots.Add(s);

                                imageObject = this.componentAtXY(Convert.ToInt32((numx) * GRID_SPACE_X * Zoom.Zoom), Convert.ToInt32((numy + 0.5) * (GRID_SPACE_Y * Zoom.Zoom)));
                                if (imageObject == null)
                                {
                                    s = new TSelectArea();
                                    area = new RectangleF(new PointF(i - 4, j + (height / 2) + 6), new SizeF(8, 8));
                                    s.realX = numx;
                                    s.realY = numy + 0.5f;
                                    s.Width = 8;
                                    s.Height = 8;
                                    s.XPos = area.X;
                                    s.YPos = area.Y;
                                    s.AreaType = TSelectArea.Type.GreenGrid;
                                    s.visible = true;

                                    if (s.YPos <= this.System._SystemBoundry.Height)
                                        this.SelectHotspots.Add(s);
                                }
                                s = new TSelectArea();
                                area = new RectangleF(new PointF(i - 4, j + height - _miniGridSpaceY + 6), new SizeF(8, 8));
                                s.realX = numx;
                                s.realY = numy + 0.9f;
                                s.Width = 8;
                                s.Height = 8;
                                s.XPos = area.X;
                                s.YPos = area.Y;
                                s.AreaType = TSelectArea.Type.GreenGrid;
                                s.visible = true;

                                if (s.YPos <= this.System._SystemBoundry.Height)
                                    this.SelectHotspots.Add(s);

                                numy++;
                            }
                        }

                        // numy is reset for each column and counts whole rows, while numx moves in
                        // half columns, so realX runs boundary X, +0.5, +1 and so on.
                        numx += 0.5f;
                    }
                    //end of predraw hotspot code

                    for (int j = 0; j < this.System.DrawingObjects.Count; j++)
                    {
                        // The indoor thumbnails and outdoor images are regenerated for the current
                        // zoom on every pre-draw.
                        if (this.System.DrawingObjects[j] is TIndoor)
                        {
                            TIndoor tempIndoor = (TIndoor)this.System.DrawingObjects[j];
                            tempIndoor.IndoorDataObject.IndoorImage = TImages.GetIndoorImageThumbnail(this.sa.TALVATOData, tempIndoor.IndoorDataObject.model, this.Zoom);
                        }
                    }

                    for (int j = 0; j < this.System.OutdoorUnits.Count; j++)
                    {
                        TOutdoor unit = (TOutdoor)this.System.OutdoorUnits[j];
                        unit.OutdoorImage = TImages.GetOudoorImageThumbnail(this.Zoom, this.sa.TALVATOData, false, unit.Model);
                    } 

                    // The system list update runs only when the main form has a sysControl.
                    if (!object.ReferenceEquals(TfrmMain.Current.sysControl, null))
                    {
                        TfrmMain.Current.sysControl.doUpdateSystems();
                    }

                    TidyControlGroupNumbers();
                    this.UpdateZoomInfo();
                    this.UpdateDutiesPipingLengthesWarningsTab(this.System, this.sa, systemForm);
                }
            }
            finally
            {
                // AutoScrollPoint is applied only when both coordinates are positive, then reset
                // to (0,0), so each scroll request is used once.
                if (AutoScrollPoint.X > 0 && AutoScrollPoint.Y > 0)
                {
                    this.AutoScrollPosition = AutoScrollPoint;
                }

                this.updateAutoPipingButton();
                TfrmMain.Current.UpdateProjectExplore();
                AutoScrollPoint = new Point(0, 0);
                this.ControlRedrawLock(this, true);
                this.Invalidate();

                // The hotspot count is taken after the grid is rebuilt; when System was null, the
                // list still holds its previous contents.
                predrawHotspotCount = this.SelectHotspots.Count;

                // Garbage Collection
                TDeclarations.FlushMemory();
            }
        }

        public override void HideAllPipeInputs()
        {
            this.pipeInput.Hide();
            this.textInput.Hide();
        }

        /// <summary>
        /// btnTools is disabled for PAC systems, the same test that bypasses multi-selection moves;
        /// when System is null the button is left unchanged.
        /// </summary>
        public void updateAutoPipingButton()
        {

            TfrmSystem systemForm = this.GetSystemForm();

            if (this.System != null)
            {
                systemForm.btnTools.Enabled = (!this.System.isPAC(this.sa.TALVATOData));
            }          

        }
        
        /// <summary>
        /// An indoor is single-or-master when it is the masterIndoor of any wiring group, or when
        /// it is no group's master and has no group at all. A grouped unit that is not a master
        /// returns false.
        /// </summary>
        private bool isSingleOrMaster(TIndoor indoor)
        {
            bool foundMaster = false;
            bool foundSingle = false;

            for (int i = 0; i < this.System.WiringGroups.Count; i++)
            {
                TWiringGroup wg = (TWiringGroup)this.System.WiringGroups[i];
                if (wg.masterIndoor == indoor)
                {
                    foundMaster = true;
                    break;
                }
            }

            if (!foundMaster)
            {
                if (indoor.group == null)
                {
                    foundSingle = true;
                }
            }

            if (foundMaster)
            {
                return true;
            }
            else
            {
                return foundSingle;
            }
        }


    }
} 
