/*
 * Runs the editing canvas for one system drawing. It keeps an undo/redo history of whole-system
 * snapshots and handles zoom. It places indoor units and headers and refuses drops onto occupied
 * squares. It joins new pipelines to outdoor units with vertical drop lines, and it assigns wiring
 * groups to the indoor units fed through each TSolenoid. Most members read and write the shared
 * `this.System` collections. The snapshot members share `systemSnapshots` and
 * `currentSnapshotIndex`. The zoom members share `ZoomIndex`, `Zoom` and the font fields, and they
 * convert pixels to grid squares through the static grid spacing on TImageObject.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanriDor;
using DevExpress.XtraPrinting;
using VrfPrintExtension;
using DevExpress.XtraGrid;
using LanriDor.Components;

namespace LanriDor
{
    public partial class TCanvas : CanvasBase
    {
        /// <summary>
        /// The history holds up to snapshotsLimit + 1 entries, so 51 with this value: the newest
        /// state plus 50 states to undo back to.
        /// </summary>
        public const int snapshotsLimit = 50;
        const int MOUSE_PROPPER_DRAG_PIXELS = 10;
        bool _DrawingWire;
        public int currentInternalSnapshotIndex;

        /// <summary>
        /// Position in systemSnapshots.snapshots of the state now shown. Index 0 is the newest
        /// snapshot and higher indexes are older, so Undo raises it and Redo lowers it.
        /// </summary>
        public int currentSnapshotIndex;
        public bool InCopyOperation;
        int oldCol;
        int oldRow;
        public bool MultiSelectUnits;
        public int MAX_X;
        public int MAX_Y;
        public float currYPos;
        public float currXPos;
        Point panStart = new Point();
        Point SelectedBox;
        bool _DrawGrid;
        bool _DrawMiniGrid;

        TImageObject SelectedImage;
        int _miniGridSpaceX = 3;
        int _miniGridSpaceY = 3;
        bool _DrawingPipeWork;
        TPipe currPipe;

        static public Keys Modifierys;
        TPipeLine LastPipeLine;
        bool DrawHighlightLine;

        MouseEventArgs currMousePos;

        System.ComponentModel.IContainer components = null;
        ContextMenuStrip mnuRightClick;
        ToolStripMenuItem mnuDelete;
        ContextMenuStrip mnuValves;
        ToolStripMenuItem mnuBallValve;
        ToolStripMenuItem mnuRapValve;
        public TPipe SelectedPipe;
        public TWiringBlock SelectedWiringBlock;
        ToolStripSeparator toolStripSeparator1;
        ToolStripMenuItem mnuDeletePipe;
        PointF LastClickPoint;
        PointF LastWirePoint;
        TControlWire LastControlWire;
        TPipeLine pipeClickOn;
        DevExpress.Utils.ToolTipController ttHover;

        ToolStripMenuItem mnuCopyObject;
        ToolStripMenuItem mnuPasteObject;

        TImageObject CopyObject;
        TControlWire PickWire;

        public TArrow arrow;

        TSelectArea currentHotspot;
        ImageList imageList1;

        ContextMenuStrip mnuMulti;
        ToolStripMenuItem mnuCopy;
        ToolStripMenuItem mnuCopyIndoorsWithPipes;
        ToolStripSeparator toolStripSeparator3;
        ToolStripMenuItem mnuDeleteMulti;
        ToolStripMenuItem mnuSetRoom;
        ImageList imageList2;
        ToolStripMenuItem mnuGroup;

        /// <summary>
        /// Gets / Sets the Grid Space X
        /// </summary>
        [Category("Display"),
        Description("Gets / Sets the Grid Space X")]
        public float GridSpaceX
        {
            // The spacing is a static field on TImageObject, so every canvas and every image
            // object reads the same value.
            get { return TImageObject.GRID_SPACE_X; }
            set
            {
                // The canvas is redrawn only when the spacing really changes, so assigning the
                // current value costs nothing.
                if (value != TImageObject.GRID_SPACE_X)
                {
                    TImageObject.GRID_SPACE_X = value;
                    PreDraw();
                }
            }
        }

        /// <summary>
        /// Gets / Sets the Grid Space Y
        /// </summary>
        [Category("Display"),
        Description("Gets / Sets the Grid Space Y")]
        public float GridSpaceY
        {
            get { return TImageObject.GRID_SPACE_Y; }
            set
            {
                if (value != TImageObject.GRID_SPACE_Y)
                {
                    TImageObject.GRID_SPACE_Y = value;
                    PreDraw();
                }
            }
        }

        /// <summary>
        /// Gets / Sets weather to draw the grid
        /// </summary>
        [Category("Display"),
        Description("Gets / Sets weather to draw the grid")]
        public bool DrawGrid
        {
            get { return _DrawGrid; }
            set
            {
                // Unlike the grid spacing setters, this redraws even when the value is unchanged.
                _DrawGrid = value;
                PreDraw();
            }
        }

        /// <summary>
        /// Gets / Sets weather to draw the mini grid
        /// </summary>
        [Category("Display"),
        Description("Gets / Sets weather to draw the mini grid")]
        public bool DrawMiniGrid
        {
            get { return _DrawMiniGrid; }
            set
            {
                _DrawMiniGrid = value;
                PreDraw();
            }
        }

        /// <summary>
        /// Gets / Sets the colour to draw the grid
        /// </summary>
        [Category("Display"),
        Description("Gets / Sets the colour to draw the grid")]
        public Color GridColour
        {
            get { return GridPen.Color; }
            // Only the pen colour is changed and no redraw is requested, so the new colour shows
            // at the next paint.
            set { GridPen.Color = value; }
        }

        /// <summary>
        /// Gets / Sets the colour to highlight a grid square
        /// </summary>
        [Category("Display"),
        Description("Gets / Sets the colour to highlight a grid square")]
        public Color HighlightColour
        {
            get { return HighLightPen.Color; }
            // Like GridColour, this changes the pen in place without calling PreDraw.
            set { HighLightPen.Color = value; }
        }

        public TImageObject CurrentComponent
        {
            get { return SelectedImage; }
        }

        /// <summary>
        /// Gets / Sets the font used in the grid area
        /// </summary>
        [Category("Display"), Description("Gets / Sets the font used in the grid area")]
        public Font GridFont
        {
            get
            {
                return MainGridFont;
            }
            set { MainGridFont = value; }
        }

        public bool inPipingMode
        {
            get { return _DrawingPipeWork; }
            set { _DrawingPipeWork = value; }
        }

        protected override bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        ContextMenuStrip cmControlWire;
        ToolStripMenuItem mnuDeleteWire;

        /// <summary>Sets redraw status of control </summary>
        /// <param name="hWnd"> Control handle for which redraw status is to be changed</param>
        /// <param name="Msg">Message to be passed to control</param>
        /// <param name="wParam">parameter to be passed to control</param>
        /// <param name="lParam">parameter to be passed to control</param>
        /// <returns>status of change ? Pass:Failed</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, UInt32 Msg, int wParam, int lParam);

        /// <summary>
        /// Win32 message number for WM_SETREDRAW, passed to SendMessage by ControlRedrawLock.
        /// </summary>
        public static UInt32 WM_SETREDRAW = 11;

        /// <summary>
        /// Scroll offset worked out by ZoomIn and ZoomOut so the grid point under the mouse lands
        /// under the cursor again at the new zoom.
        /// </summary>
        Point AutoScrollPoint = new Point();

        Control _control;
        bool _invalidate;
        bool _disabledRedraw = false;
        ContextMenuStrip cmRightClikWiring;
        ToolStripMenuItem mnuAddToGroup;
        ToolStripMenuItem mnuRemoveFromGroup;
        ToolStripMenuItem mnuRemoveController;
        ToolStripMenuItem mnuCopyWire;
        ToolStripSeparator toolStripSeparator4;
        ToolStripMenuItem mnuRemoveGroup;
        ToolStripMenuItem mnuSetMaster;
        ToolStripLabel lbGroupStatus;
        ToolStripSeparator toolStripSeparator5;
        ToolStripSeparator toolStripSeparator6;
        ToolStripMenuItem mnuT10;
        ToolStripMenuItem mnuInterfaceAdaptorForFsm;
        ToolStripMenuItem mnuRemoteSensor;
        ToolStripMenuItem mnuSchedTimer;
        ContextMenuStrip cmRightClickBranch;
        ToolStripMenuItem mnuPrintFromBranch;
        ToolStripMenuItem mnuSingleCopyRight;
        ContextMenuStrip cmBallValve;
        ToolStripMenuItem mnuDeleteBallValve;
        float difference = 0.0f;
        ContextMenuStrip cmDeleteController;
        ToolStripMenuItem mnuDeleteController;
        ToolStripMenuItem mnuRemoveScheduleTimer;
        bool Debug1IsActive;
        int predrawHotspotCount = 0;

        bool mouseWasDragged = false;
        bool IsMultiCopyTriggered = false;
        ToolStripMenuItem mnuConvertHeader;
        ToolStripMenuItem mnuChangeHeader;
        TImageObject prevObjectInSquare;

        /// <summary>
        /// Steps one snapshot older. The check against Count - 1 stops at the oldest entry.
        /// Example: with 3 snapshots the index goes 0 → 1 → 2, and the next call returns false with
        /// nothing changed.
        /// </summary>
        public override bool Undo()
        {
            // undo to snapshot
            if (systemSnapshots.snapshots.Count > 0 && currentSnapshotIndex < systemSnapshots.snapshots.Count && currentSnapshotIndex < systemSnapshots.snapshots.Count - 1)
            {
                currentSnapshotIndex++;
                ApplySnapshot(currentSnapshotIndex);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Steps one snapshot newer, toward index 0, which is the state captured last. Returns
        /// false once the newest state is already shown.
        /// </summary>
        public override bool Redo()
        {
            // redo to snapshot
            if (currentSnapshotIndex > 0)
            {
                currentSnapshotIndex--;
                ApplySnapshot(currentSnapshotIndex);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces the system's contents with the state stored at index. The index is not
        /// range-checked here; Undo and Redo keep it inside the list before calling.
        /// </summary>
        private void ApplySnapshot(int index)
        {
            if (systemSnapshots.snapshots.Count > 0)
            {
                // Retrieve the systemSnapshot
                TSystemSnapshot systemSnapshot = systemSnapshots.snapshots[index];

                // Update the system from the snapshot
                this.System.ControlWires.Clear();
                // Every collection is emptied first, so the system ends up holding only what the
                // snapshot held.
                this.System.DrawingObjects.Clear();
                this.System.Branches.Clear();
                this.System.PipeLines.Clear();
                this.System.OutdoorUnits.Clear();
                this.System.textItems.Clear();
                this.System.BallValves.Clear();
                this.System.WiringGroups.Clear();

                currInputMode = systemSnapshot.CurrInputMode;
                for (int i = 0; i < systemSnapshot.ControlWires.Count; i++)
                {
                    // Each stored item goes through Clone() before it is added, so the objects
                    // kept in the snapshot are not the ones placed in the system.
                    this.System.ControlWires.Add(((TControlWire)systemSnapshot.ControlWires[i]).Clone());
                }
                for (int i = 0; i < systemSnapshot.Branches.Count; i++)
                {
                    this.System.Branches.Add(((TBranchImageLocation)systemSnapshot.Branches[i]).Clone());
                }
                for (int i = 0; i < systemSnapshot.OutdoorUnits.Count; i++)
                {
                    this.System.OutdoorUnits.Add(((TOutdoor)systemSnapshot.OutdoorUnits[i]).Clone());
                }
                for (int i = 0; i < systemSnapshot.Pipelines.Count; i++)
                {
                    this.System.PipeLines.Add(((TPipeLine)systemSnapshot.Pipelines[i]).Clone());
                }
                for (int i = 0; i < systemSnapshot.WiringGroups.Count; i++)
                {
                    this.System.WiringGroups.Add(systemSnapshot.WiringGroups[i].Clone());
                }

                for (int i = 0; i < systemSnapshot.DrawObjects.Count; i++)
                {
                    // Drawing objects are rebuilt through RetrieveDrawingObject with the live
                    // system passed in, not with a plain Clone() as the other collections use.
                    TImageObject imageObject = systemSnapshot.RetrieveDrawingObject(this.System, (TImageObject)systemSnapshot.DrawObjects[i]);
                    this.System.DrawingObjects.Add(imageObject);
                }

                for (int i = 0; i < systemSnapshot.TextItems.Count; i++)
                {
                    this.System.textItems.Add(((TImageObject)systemSnapshot.TextItems[i]).Clone());
                }
                for (int i = 0; i < systemSnapshot.BallValves.Count; i++)
                {
                    this.System.BallValves.Add(((TImageObject)systemSnapshot.BallValves[i]).Clone());
                }

                this.System.SystemName = systemSnapshot.system.SystemName;
                this.System.threePipe = systemSnapshot.system.threePipe;

                // Check if the systemControllers also need to be restored.
                if (TSApplication.Instance.ActiveProject != null)
                {
                    // First remove the projectControllers that are related to the current systems
                    TSApplication.Instance.ActiveProject.RemovedSystemRelatedControllers(this.System);

                    foreach (TSystemController systemController in systemSnapshot.SystemControllers)
                    {
                        // Controllers belong to the project, not the system. This system's
                        // controllers are removed just above, then the snapshot's controllers are
                        // added back as clones.
                        TSApplication.Instance.ActiveProject.projectControllers.Add(systemController.Clone());
                    }
                }

                // Refresh all branches
                refreshBranches();
                // Branches and control wires are refreshed only after every collection is rebuilt,
                // and then the main form is updated to match.
                refreshControWires();

                TfrmMain.Current.UpdateAllControlsOnMain();
            }
        }

        /// <summary>
        /// Records the current system as the newest entry in the undo history, labelled with
        /// Action.
        /// </summary>
        public override void CreateSnapshot(string Action)
        {
            // Check if there are snapshots form which we did a few undo's and now going the other way again...
            if (currentSnapshotIndex > 0)
            {
                // After some undos the entries in front of the current index are redo states. A
                // new edit discards them. Example: with currentSnapshotIndex at 2, entries 0 and 1
                // are removed and the old entry 2 becomes index 0.
                systemSnapshots.snapshots.RemoveRange(0, currentSnapshotIndex);
                currentSnapshotIndex = 0;
            }

            TSystemSnapshot snapshot = new TSystemSnapshot(this.System, currInputMode);
            // Inserting at 0 keeps the list ordered newest-first, which Undo and Redo depend on.
            systemSnapshots.snapshots.Insert(0, snapshot);
            snapshot.Action = Action;

            // Keep all snapshots until we have a limited amount....
            if (systemSnapshots.snapshots.Count > snapshotsLimit + 1)
            {
                // Trims the oldest entries beyond the limit. Example: with 53 entries, the 2
                // entries from index 51 onward are removed, leaving 51.
                systemSnapshots.snapshots.RemoveRange(snapshotsLimit + 1, systemSnapshots.snapshots.Count - (snapshotsLimit + 1));
            }
        }

        /// <summary>
        /// Finds the next pipe whose length is still zero and opens it for editing. It scans the
        /// pipe list circularly from NextZeroLengthPipeID, so repeated calls step through such
        /// pipes one by one.
        /// </summary>
        public override void SelectNextZeroLengthPipe()
        {
            if (this.System.Pipes.Count > 0)
            {
                // calulcate the starting point
                if (this.System.NextZeroLengthPipeID > this.System.Pipes.Count - 1)
                {
                    // Resets the saved start position if the pipe list has shrunk below it.
                    this.System.NextZeroLengthPipeID = 0;
                }

                int i = this.System.NextZeroLengthPipeID;
                int tries = 0;

                while (i < this.System.Pipes.Count)
                {
                    TPipe aPipe = this.System.Pipes[i] as TPipe;

                    // List entries that are not TPipe become null through the as cast and are
                    // skipped.
                    if (aPipe != null && aPipe.pipeLength == 0)
                    {
                        // Do not allow zero length pipes on the small side of the header
                        if ((aPipe.isDownstreamOfHeader == false) || (aPipe.downStreamOfSVK))
                        {
                            // Saves the position after this pipe, so the next call resumes the
                            // scan past it.
                            this.System.NextZeroLengthPipeID = i + 1;
                            EditLengthForSelectedPipe(aPipe);
                            return;
                        }
                    }

                    i++;

                    // restart to the first item in the list
                    if (i > this.System.Pipes.Count - 1)
                    {
                        // Wraps to the start of the list, so pipes before the saved start position
                        // are checked too.
                        i = 0;
                    }

                    // stop after the loop is done.
                    tries++;
                    // Ends the scan after Pipes.Count checks. Example: with 5 pipes and a start of
                    // 3, pipes 3, 4, 0, 1 and 2 are checked. If none matches, the start resets to
                    // 0 and the information dialog is shown.
                    if (tries >= this.System.Pipes.Count)
                    {
                        this.System.NextZeroLengthPipeID = 0;
                        sa.translator.translateDialog(791, 778, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
        }

        public void AddComponent(float x, float y, TImageObject type)
        {
            // A group ID of -1 is passed through when no indoor group is chosen.
            AddComponent(x, y, type, -1);
        }

        /// <summary>
        /// Turns painting of a control off or back on with the WM_SETREDRAW message. A true
        /// invalidate sends wParam 1, which re-enables redraw; false sends 0, which suspends it.
        /// The control is kept in _control, and any exception is swallowed, so callers never see a
        /// failure.
        /// </summary>
        public void ControlRedrawLock(Control control, bool invalidate)
        {
            try
            {
                _control = control;
                if (IsValidControl())
                {
                    if (invalidate == true)
                    {
                        SendMessage(_control.Handle, WM_SETREDRAW, 1, 0);
                    }
                    else
                    {
                        SendMessage(_control.Handle, WM_SETREDRAW, 0, 0);
                    }
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Checking IsHandleCreated first matters because reading Control.Handle on a control
        /// without a handle would create one.
        /// </summary>
        private bool IsValidControl()
        {
            return ((_control != null) && (_control.IsHandleCreated));
        }

        /// <summary>
        /// Creates and places a new object of the same kind as type. Only TIndoor and THeader are
        /// handled; any other type adds nothing and returns null. Only the indoor unit is assigned
        /// to NewComponent, so a header is added to the drawing but null is returned.
        /// </summary>
        public TImageObject AddComponent(float x, float y, TImageObject type, int indoorGroupID)
        {
            TImageObject NewComponent = null;
            TSystem CurSys = this.System;
            // check what type of component this is... and set up table accordingly...
            if (type is TIndoor)
            {
                TIndoor newIndoor = new TIndoor();
                NewComponent = newIndoor;

                newIndoor.unitNumber = this.System.GetNextAvalibleIDUNumber();
                // Coordinates are rounded to whole grid squares. Example: x = 4.6 gives XPos 5.
                newIndoor.XPos = (float)Math.Round(x, 0);
                newIndoor.YPos = (float)Math.Round(y, 0);

                // The unit takes the first indoor data entry for the group. With the default group
                // ID of -1 the result may be null, and that case is guarded just below.
                newIndoor.IndoorDataObject = sa.TALVATOData.getFirstIndoorInGroup(indoorGroupID, 3, this.System.splitSystem);

                if (newIndoor.IndoorDataObject != null)
                {
                    newIndoor.offCoilTemperatureControl = newIndoor.IndoorDataObject.OffCoilTemperatureControl;
                    if (newIndoor.IndoorDataObject.OffCoilTemperatureControl == true)
                    {
                        // When the data entry enables off-coil temperature control, the unit
                        // starts with an off-coil temperature of 12.
                        newIndoor.offCoilTemperature = 12;
                    }
                }

                CurSys.DrawingObjects.Add(newIndoor);
                // The connectivity check runs only after the unit is in DrawingObjects.
                CheckIndoorUnitConnectivityAfterDrop(newIndoor);
            }
            if (type is THeader)
            {
                THeader newHeader = new THeader();
                // The header is placed half a square to the right of the rounded column. Example:
                // x = 2.2 gives XPos 2.5.
                newHeader.XPos = (float)Math.Round(x, 0) + 0.5f;
                newHeader.YPos = (float)Math.Round(y, 0);
                newHeader.Type = "HEADER";
                newHeader.ImageNumber = "6";

                // The four pipe exits are set 10 apart along X, at 10, 20, 30 and 40, all at Y 12.
                newHeader.PipeExit[0].X = 10;
                newHeader.PipeExit[0].Y = 12;

                newHeader.PipeExit[1].X = 20;
                newHeader.PipeExit[1].Y = 12;

                newHeader.PipeExit[2].X = 30;
                newHeader.PipeExit[2].Y = 12;

                newHeader.PipeExit[3].X = 40;
                newHeader.PipeExit[3].Y = 12;

                CurSys.DrawingObjects.Add(newHeader);
            }
            return NewComponent;
        }

        /// <summary>
        /// Converts a client pixel position into fractional grid coordinates without rounding. The
        /// scroll offset is added and the margin subtracted, then each axis is divided by the grid
        /// spacing times Zoom.Zoom. Example: X = 150, scroll 50 and margin 20 give 180 pixels; if
        /// spacing times zoom is 60, the result X is 3.0. When dragging is true, the point is first
        /// passed through PointToClient.
        /// </summary>
        PointF GridTopLeftAtXYNoTruncate(int X, int Y, bool dragging)
        {
            Point TRUE = new Point(
                X + this.HorizontalScroll.Value - MarginBuffer,
                Y + this.VerticalScroll.Value - MarginBuffer);

            if (dragging)
            {
                TRUE = this.PointToClient(TRUE);
            }

           // GRID_SPACE_X is a float, so the division keeps the fraction of a square instead of
           // truncating.
           PointF SquareID = new PointF(TRUE.X / (TImageObject.GRID_SPACE_X * this.Zoom.Zoom), TRUE.Y / (TImageObject.GRID_SPACE_Y * this.Zoom.Zoom));

            return SquareID;
        }

        /// <summary>
        /// Zooms In the Canvas
        /// </summary>
        public override void ZoomIn()
        {
            // increment the index to the zoom value
            if (ZoomIndex + 1 < ZoomLevels.Count)
            {
                ZoomIndex++;
            }

            // Font size is ZoomIndex × 2 + 1 points. Example: index 3 gives 7-point fonts.
            BranchFont = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);
            IUModel = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);
            IUModelItalic = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Italic);
            MainGridFont = new Font("Arial", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);

            PointF oldXY = new PointF();
            Point pos = this.PointToClient(MousePosition);
            Rectangle oldMapBounds = GridAtXY(pos.X, pos.Y, false);
            // The grid point under the mouse must be read before Zoom is reassigned below, because
            // the conversion divides by the current zoom.
            PointF oldMapTL = GridTopLeftAtXYNoTruncate(pos.X, pos.Y, false);

            oldXY.X = oldMapTL.X;
            oldXY.Y = oldMapTL.Y;

            Zoom = (TZoom)ZoomLevels[ZoomIndex];
            Point newPos = new Point(
                        Convert.ToInt32(oldXY.X * (TImageObject.GRID_SPACE_X * Zoom.Zoom)) + MarginBuffer,
                        Convert.ToInt32(oldXY.Y * (TImageObject.GRID_SPACE_Y * Zoom.Zoom)) + MarginBuffer);

            // The new pixel position of that grid point minus the mouse position gives the scroll
            // offset that keeps the point under the cursor.
            AutoScrollPoint = new Point(
                Convert.ToInt32(newPos.X - pos.X),
                Convert.ToInt32(newPos.Y - pos.Y));

            // Update tracker bar
            TfrmMain.Current.UpdateZoomTracker(ZoomIndex);
            PreDraw();
        }

        /// <summary>
        /// Updates the zoom factor to the appropriate level
        /// </summary>
        /// <param name="tmpZoomIndex"></param>
        public override void UpdateZoom(int tmpZoomIndex)
        {
            // The index is used without a range check and the scroll position is not adjusted,
            // unlike ZoomIn and ZoomOut.
            Zoom = (TZoom)ZoomLevels[tmpZoomIndex];

            ZoomIndex = tmpZoomIndex;

            BranchFont = new Font("Ariel", Convert.ToSingle((tmpZoomIndex * 2) + 1), FontStyle.Regular);
            IUModel = new Font("Ariel", Convert.ToSingle((tmpZoomIndex * 2) + 1), FontStyle.Regular);
            IUModelItalic = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Italic);
            MainGridFont = new Font("Arial", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);

            PreDraw();
        }

        /// <summary>
        /// Zoom the Canvas to 100%
        /// </summary>
        public override void ZoomTo100()
        {
            // The 100% level is built here directly, not read from ZoomLevels, and the index is
            // set to 3 to match. The fonts therefore come out at 3 × 2 + 1 = 7 points.
            TZoom Z = new TZoom();
            Z.Multiplier = 1.0f;
            Z.Zoom = 100;

            Zoom = Z;
            ZoomIndex = 3;

            BranchFont = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);
            IUModel = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);
            IUModelItalic = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Italic);
            MainGridFont = new Font("Arial", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);

            // Update zoom tracker
            TfrmMain.Current.UpdateZoomTracker(ZoomIndex);
            PreDraw();
        }

        /// <summary>
        /// Zooms Out the Canvas
        /// </summary>
        public override void ZoomOut()
        {
            // decrement the index to the zoom value
            if (ZoomIndex - 1 > 0)
                ZoomIndex--;

            BranchFont = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);
            IUModel = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);
            IUModelItalic = new Font("Ariel", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Italic);
            MainGridFont = new Font("Arial", Convert.ToSingle((ZoomIndex * 2) + 1), FontStyle.Regular);

            PointF oldXY = new PointF();
            Point pos = this.PointToClient(MousePosition);
            Rectangle oldMapBounds = GridAtXY(pos.X, pos.Y, false);
            PointF oldMapTL = GridTopLeftAtXYNoTruncate(pos.X, pos.Y, false);

            oldXY.X = oldMapTL.X;
            oldXY.Y = oldMapTL.Y;

            Zoom = (TZoom)ZoomLevels[ZoomIndex];
            Point newPos = new Point(
                        Convert.ToInt32(oldXY.X * (TImageObject.GRID_SPACE_X * Zoom.Zoom)) + MarginBuffer,
                        Convert.ToInt32(oldXY.Y * (TImageObject.GRID_SPACE_Y * Zoom.Zoom)) + MarginBuffer);

            AutoScrollPoint = new Point(
                Convert.ToInt32(newPos.X - pos.X),
                Convert.ToInt32(newPos.Y - pos.Y));

            // Update tracker bar
            TfrmMain.Current.UpdateZoomTracker(ZoomIndex);
            PreDraw();
        }

        /// <summary>
        /// With no previous pipeline, any line is accepted. Otherwise the line must be horizontal
        /// or vertical and have nonzero length. Example: (2,3)-(2,7) passes, while (2,3)-(4,5) and
        /// (2,3)-(2,3) fail.
        /// </summary>
        bool isNewLineLegal(TPipeLine line)
        {
            if (LastPipeLine != null)
            {
                if (
                    (line.PipeEnd.X == line.PipeStart.X && line.PipeEnd.Y != line.PipeStart.Y) ||
                    (line.PipeEnd.Y == line.PipeStart.Y && line.PipeEnd.X != line.PipeStart.X)
                    )
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the same rule as isNewLineLegal to control wires, keyed on LastControlWire.
        /// </summary>
        bool isNewWireLegal(TControlWire line)
        {
            if (LastControlWire != null)
            {
                if (
                    (line.wireEnd.X == line.wireStart.X && line.wireEnd.Y != line.wireStart.Y) ||
                    (line.wireEnd.Y == line.wireStart.Y && line.wireEnd.X != line.wireStart.X)
                    )
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the drop must be refused because another object sits on the target
        /// square, and shows an error dialog in that case.
        /// </summary>
        private bool checkForObjectsOnDrop(float xpos, float ypos, TImageObject objectDropped)
        {
            // text is allowed to overlap and locks should be allowed to be anywhere too
            if (objectDropped is TTextItem)
            {
                return false;
            }

            // Check for IDU's
            bool overlaps = false;
            // Controller list items, solenoids, ball valves and system controllers with SCtype 3
            // skip the overlap check entirely, so they may share a square.
            if (!(objectDropped is TControllerListItem) && !(objectDropped is TSolenoid) && !(objectDropped is TBallValve))
            {
				var tmpControler = objectDropped as TSystemController;
				if (tmpControler == null || tmpControler.SCtype != 3)
				{
					for (int i = 0; i < this.System.DrawingObjects.Count; i++)
					{
						if (this.System.DrawingObjects[i] is TIndoor)
						{
							var indoor = (TIndoor)this.System.DrawingObjects[i];
							// Positions are compared with exact float equality, which works
							// because placement rounds positions to grid values.
							if (indoor.XPos == xpos && indoor.YPos == ypos)
							{
								overlaps = true;
								break;
							}
						}
					}

					if (overlaps == false)
					{
						for (int i = 0; i < this.System.OutdoorUnits.Count; i++)
						{
							var outdoor = (TOutdoor)this.System.OutdoorUnits[i];
							// Outdoor unit X is compared after subtracting 0.5, so an outdoor unit
							// at 3.5 blocks a drop at 3.
							if (outdoor.XPos - 0.5f == xpos && outdoor.YPos == ypos)
							{
								overlaps = true;
								break;
							}
						}
					}

					if (overlaps == false)
					{
					    for (int i = 0; i < this.System.project.projectControllers.Count; i++)
					    {
					        var systemController = (TSystemController)this.System.project.projectControllers[i];
					        // Only controllers tied to this system are checked, even though the
					        // list covers the whole project.
					        if ((systemController.systemRef == this.System) && systemController.x == xpos && systemController.y == ypos)
					        {
					            overlaps = true;
					            break;
					        }
					    }
					}

					if (overlaps == true)
					{
						sa.translator.translateDialog(517, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
            }

            return overlaps;
        }

        /// <summary>
        /// Adds a vertical drop line from each outdoor unit down to a newly drawn pipeline that
        /// runs under it. Branches are refreshed in the finally block, so that step happens even if
        /// the scan throws.
        /// </summary>
        private void checkForOutdoorUnitConnectivity(TPipeLine pipeline)
        {
            try
            {
                for (int i = 0; i < this.System.OutdoorUnits.Count; i++)
                {
                    bool fitsHoriz = false;
                    var om = (TOutdoor)this.System.OutdoorUnits[i];

                    // The pipeline's end Y and the outdoor row are compared as one-decimal
                    // strings, which avoids float rounding mismatches. Example: an outdoor unit at
                    // YPos 4 matches a pipeline ending at Y 4.9. Only PipeEnd.Y is tested.
                    if ((pipeline.PipeEnd.Y.ToString("0.0")) == ((om.YPos + 0.9).ToString("0.0")))
                    {
                        // The outdoor X must lie within the pipeline's X span, in either direction
                        // of drawing.
                        if ((om.XPos >= pipeline.PipeStart.X && om.XPos <= pipeline.PipeEnd.X) || (om.XPos >= pipeline.PipeEnd.X && om.XPos <= pipeline.PipeStart.X))
                        {
                            fitsHoriz = true;
                        }

                        if (fitsHoriz == true)
                        {
                            bool overlapObjects = false;
                            TPipeLine newPipeLine = new TPipeLine();
                            // The drop runs at the outdoor's X from YPos + 0.6 down to the
                            // pipeline. Example: YPos 4 gives a line from 4.6 to 4.9.
                            newPipeLine.PipeStart = new PointF(om.XPos, om.YPos + 0.6f);
                            newPipeLine.PipeEnd = new PointF(om.XPos, pipeline.PipeEnd.Y);

                            for (int j = 0; j < this.System.PipeLines.Count; j++)
                            {
                                // The drop is skipped if it crosses or overlaps any existing
                                // pipeline, or if it duplicates one.
                                if ((this.System.linesOverLapOrCross(newPipeLine, this.System.PipeLines[j] as TPipeLine)) || (this.System.linesAreSame(newPipeLine, pipeline)) || (this.System.linesAreSame(newPipeLine, this.System.PipeLines[j] as TPipeLine)))
                                {
                                    overlapObjects = true;
                                    break;
                                }
                            }

                            if (overlapObjects == false)
                            {
                                this.addPipeLine(newPipeLine);
                            }
                        }
                    }
                }
            }
            finally
            {
                refreshBranches();
            }
        }



        /// <summary>
        /// Checks the group's connectivity.
        /// A controller can only have 2 indoor units, each in it's own group or only 1 indoor unit.
        /// A group needs to preserve a master controller.
        /// Each Indoor unit needs to be in a group of it's own also
        /// </summary>
        /// <param name="IDUs"></param>
        /// <returns></returns>
        private bool isGroupValid(ArrayList IDUs)
        {
            bool invalid = false;
            bool missingMaster = false;
            bool invalidGroupMembership = false;

            TWiringGroup theGroup = null;
            int theGroupID = -1;

            if (IDUs.Count > 1)
            {
                // get the first group
                for (int i = 0; i < IDUs.Count; i++)
                {
                    TIndoor inIDU = (TIndoor)IDUs[i];

                    // Every unit after the first must carry a group with the same ID as the first.
                    // A missing group also makes the set invalid.
                    if (i > 0)
                    {
                        if (inIDU.group != null)
                        {
                            if (inIDU.group.groupID == theGroupID)
                            {
                                continue;
                            }
                            else
                            {
                                invalid = true;
                                break;
                            }
                        }
                        else
                        {
                            invalid = true;
                            break;
                        }
                    }
                    else
                    {
                        if (inIDU.group != null)
                        {
                            theGroupID = inIDU.group.groupID;
                        }
                        else
                        {
                            invalid = true;
                            break;
                        }
                    }
                }
            }
            else if (IDUs.Count > 0)
            {
                TIndoor theIDU = (TIndoor)IDUs[0];

                // A single unit counts as invalid when it is grouped or when its mainController is
                // 0.
                if (theIDU.group != null || theIDU.mainController == 0)
                {
                    invalid = true;
                }
            }

            // run the check again on the whole system
            for (int i = 0; i < this.System.DrawingObjects.Count; i++)
            {
                if (this.System.DrawingObjects[i] is TIndoor)
                {
                    TIndoor aIDU = (TIndoor)this.System.DrawingObjects[i];

                    // Units outside the list that share the list's group ID make the group
                    // invalid. A group must hold exactly the units fed by this controller.
                    if (!IDUs.Contains(aIDU))
                    {
                        if (aIDU.group != null)
                        {
                            if (aIDU.group.groupID == theGroupID)
                            {
                                invalid = true;
                                break;
                            }
                        }
                    }
                }
            }

            if (theGroup != null)
            {
                if (theGroup.masterIndoor == null)
                {
                    missingMaster = true;
                }
            }


            if (theGroup != null)
            {
                int countIDU = this.System.CountIDUInSelection(IDUs);

                if (countIDU > 2)
                {
                    invalidGroupMembership = true;
                }

            }
            return !invalid && !invalidGroupMembership && !missingMaster;
        }

        /// <summary>
        /// Make sure each controller points to a valid group or no group.
        /// This method should always run befor rendering so products can load the controller number in their tests.
        /// </summary>
        private void AutoGroupControl()
        {
            for (int i = 0; i < this.System.DrawingObjects.Count; i++)
            {
                if (this.System.DrawingObjects[i] is TSolenoid)
                {
                    TSolenoid aController = (TSolenoid)this.System.DrawingObjects[i];

                    ArrayList IDUs = new ArrayList();
                    GetDownstreamIDU(aController, IDUs);

                    if (!isGroupValid(IDUs))
                    {
                        if (IDUs.Count > 1)
                        {
                            // A new group is made only if at least one unit is already marked as a
                            // main controller. Otherwise the units are left as they are.
                            int countMasters = 0;
                            for (int j = 0; j < IDUs.Count; j++)
                            {
                                TIndoor inIDU = (TIndoor)IDUs[j];
                                if (inIDU.mainController > 0)
                                {
                                    countMasters++;
                                }
                            }

                            // Only update attributes of the valve assembly that we need to for
                            // it to successfully translate to T3
                            // If we don't do a check here then any foreign valve assembly
                            // is going to automatically show the T3 Upgrade wiring button
                            if (countMasters > 0)
                            {
                                TWiringGroup theGroup = new TWiringGroup();
                                // The new group's ID is one more than the number of existing
                                // groups, taken just before it is added.
                                theGroup.groupID = this.System.WiringGroups.Count + 1;
                                this.System.WiringGroups.Add(theGroup);
                                for (int j = 0; j < IDUs.Count; j++)
                                {
                                    TIndoor inIDU = (TIndoor)IDUs[j];

                                    // The first unit collected becomes master with mainController
                                    // at least 1, and all others get 0. Example: units A
                                    // (mainController 0) and B (mainController 2) pass the master
                                    // count through B. Then A becomes master with 1, B is set to
                                    // 0, and both join the group.
                                    if (j == 0)
                                    {
                                        theGroup.masterIndoor = inIDU;
                                        if (inIDU.mainController <= 0)
                                        {
                                            inIDU.mainController = 1;
                                        }
                                    }
                                    else
                                    {
                                        inIDU.mainController = 0;
                                    }

                                    inIDU.group = theGroup;
                                }
                            }
                        }
                        else if (IDUs.Count > 0)
                        {
                            TIndoor theIDU = (TIndoor)IDUs[0];

                            // A single unit leaves any group. A positive mainController is set to
                            // 1, and 0 is kept.
                            if (theIDU.mainController > 0)
                            {
                                theIDU.mainController = 1;
                            }

                            theIDU.group = null;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Depth-first collection of the indoor units fed from currObject. For each pipe whose
        /// parent is currObject, it adds the indoor units attached to that pipe. It then recurses
        /// through any solenoids and branches attached to the same pipe. Units are appended in
        /// pipe-list order, then drawing order, and that order decides which unit AutoGroupControl
        /// makes master.
        /// </summary>
        private void GetDownstreamIDU(TImageObject currObject, ArrayList IndoorUnits)
        {
            for (int k = 0; k < this.System.Pipes.Count; k++)
            {
                var pp = (TPipe)this.System.Pipes[k];

                if (pp.parentObject == currObject)
                {
                    for (int i = 0; i < this.System.DrawingObjects.Count; i++)
                    {
                        if (this.System.DrawingObjects[i] is TIndoor)
                        {
                            var indoor = (TIndoor)this.System.DrawingObjects[i];
                            if (indoor.parentObject == pp)
                            {
                                IndoorUnits.Add(indoor);
                            }
                        }
                        else if (this.System.DrawingObjects[i] is TSolenoid)
                        {
                            TSolenoid solenoid = (TSolenoid)this.System.DrawingObjects[i];
                            if (solenoid.parentObject == pp)
                            {
                                // The recursion passes through the downstream solenoid, so units
                                // behind it are counted for the outer controller as well.
                                GetDownstreamIDU(solenoid, IndoorUnits);
                            }
                        }
                    }

                    for (int i = 0; i < this.System.Branches.Count; i++)
                    {
                        TBranchImageLocation branch = (TBranchImageLocation)this.System.Branches[i];
                        if (branch.parentObject == pp)
                        {
                            // Branches are kept in a separate collection from drawing objects, so
                            // they are searched in their own loop.
                            GetDownstreamIDU(branch, IndoorUnits);
                        }
                    }
                }
            }
        }
    }
}
