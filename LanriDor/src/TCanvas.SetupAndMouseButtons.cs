/*
 * Sets up the drawing canvas and handles its mouse presses and releases. The constructor styles
 * the pens, builds the zoom levels, adds hidden pipe and text editors and swaps in indoor images.
 * SetMaxX moves a bottom-right marker label past the furthest unit or controller, so the
 * auto-scroll area covers the layout. OnMouseDown records the press and, outside multi-select
 * mode, puts the clicked indoor unit into MultiSelectionList and chooses a Moving or
 * ExpandOutdoors operation. OnMouseUp then keeps the moved unit or puts it back according to the
 * allowCopy flag that checkForLegalCopyManouver sets by testing for occupied cells, and then
 * resets the operation.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using LanriDor.Classes;
using LanriDor.Classes.enums;
using LanriDor.Persistence;

namespace LanriDor
{
    public partial class TCanvas : Components.CanvasBase
    {
        private ArrayList paintObjects = new ArrayList();
        public TSnapshots systemSnapshots = new TSnapshots();
        /// <summary>
        /// Pixel margin added to the X range in checkForHotSpot and to the marker position in
        /// SetMaxX; it starts at the drag threshold constant.
        /// </summary>
        int MarginBuffer = MOUSE_PROPPER_DRAG_PIXELS;

        /// <summary>
        /// Holds TMultiSelectionObject entries, each an indoor unit plus the grid position it had
        /// when the mouse was pressed; OnMouseUp reads only the first entry.
        /// </summary>
        public ArrayList MultiSelectionList = new ArrayList();
        ArrayList originalMulitSelect = new ArrayList();
        public Label lbBottomRightMarker = new Label();
        /// <summary>
        /// Size of one grid unit before zoom. Positions in grid units become pixels as pos *
        /// GRID_SPACE * Zoom.Zoom, so at Zoom.Zoom 100 one unit is 180 pixels.
        /// </summary>
        float GRID_SPACE_X = 1.8f;
        float GRID_SPACE_Y = 1.8f;
        /// <summary>
        /// Dash styles, widths and caps beyond these colours are applied once in SetupPens.
        /// </summary>
        System.Drawing.Pen extensionPen = new Pen(Brushes.Black);
        System.Drawing.Pen GridPen = new Pen(Color.Red);
        System.Drawing.Pen MiniGridPen = new Pen(Color.FromArgb(220, 220, 220));
        System.Drawing.Pen HighLightPen = new Pen(Color.Fuchsia);
        System.Drawing.Pen ExitPen = new Pen(Color.Red);
        System.Drawing.Pen EntryPen = new Pen(Color.Blue);
        System.Drawing.Pen PipePen = new Pen(Color.Navy);
        System.Drawing.Pen OverLayPen = new Pen(Color.Lime);
        System.Drawing.Pen mulitSelectPen = new Pen(Color.Orange);
        System.Drawing.Pen ArrowPen = new Pen(Color.DarkGreen);
        System.Drawing.Pen wireHighlightPen = new Pen(Color.Magenta);
        System.Drawing.Pen controlGroupPen = new Pen(Color.Red);
        System.Drawing.Font MainGridFont = new Font("Arial",8.0f,FontStyle.Regular);
        System.Drawing.Pen SystemControllerPen = new Pen(Color.DarkGreen);
        bool _GreenOverlay = true;
        /// <summary>
        /// TSelectArea regions that checkForHotSpot searches in list order.
        /// </summary>
        public System.Collections.ArrayList SelectHotspots = new System.Collections.ArrayList();
        private System.Windows.Forms.ContextMenuStrip cmDrawLine = new ContextMenuStrip();
        private System.Drawing.Font IUModel = new Font("Arial", 7.0f, FontStyle.Regular);
        private System.Drawing.Font IUModelItalic = new Font("Arial", 7.0f, FontStyle.Italic);
        System.Drawing.Pen PickPipeHighlightPen = new Pen(Color.Fuchsia);
        TPipeLine PickPipe = new TPipeLine();
        System.Drawing.Font BranchFont = new System.Drawing.Font("Arial", 7.0f,FontStyle.Regular);
        /// <summary>
        /// Inline editors that the constructor adds as hidden child controls.
        /// </summary>
        public TPipeInput pipeInput = new TPipeInput(null, null);
        public TTextInput textInput = new TTextInput(null, null);
        System.Windows.Forms.ToolTip toll = new ToolTip();


        System.Drawing.Pen WirePen = new Pen(Color.DarkTurquoise);
        System.Drawing.Pen WirePen_Solid = new Pen(Color.Red);

        TfrmDebug debug = new TfrmDebug();

        System.Drawing.Pen c_wirePen = new Pen(Color.DarkBlue);
        System.Drawing.Pen c_wirePenPass2 = new Pen(Color.LightBlue);
        System.Drawing.Pen ou_wirePen = new Pen(Color.DarkBlue);
        System.Drawing.Pen ou_wirePenPass2 = new Pen(Color.Purple);
        System.Drawing.Pen pensize = new Pen(Color.Navy);

        /// <summary>
        /// Current drag mode: OnMouseDown sets Moving or ExpandOutdoors, and OnMouseUp acts on it
        /// and returns it to Idle.
        /// </summary>
        MultiSelectOperation MultiOperation = MultiSelectOperation.Idle;
        /// <summary>
        /// Pending copies; a non-empty list makes a left press trigger a click in OnMouseDown, and
        /// CreateNewGroupsForCopiedObjects regroups the units it holds.
        /// </summary>
        System.Collections.ArrayList MultiSelectionCopyList = new ArrayList();
        Pen WhitePen = new Pen(Color.White);

        private void ReplaceNecessaryImagesForIndoorPopups() 
        {
            // global:: is needed in these expressions because inside this class System names the
            // TSystem member, not the namespace. Files come from Images\ImagesBar under the
            // application base directory.
            string path = global::System.IO.Path.Combine(
                global::System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images"),
                "ImagesBar");

            // Assigning by index overwrites existing slots, so the list must already hold at least
            // 15 images; an absent file makes Image.FromFile throw out of the constructor.
            imageList1.Images[6] =
                Image.FromFile(global::System.IO.Path.Combine(path, "concealed_duct_24_updated.bmp"));

            imageList1.Images[14] =
                Image.FromFile(global::System.IO.Path.Combine(path, "concealed_duct_slim_24.bmp"));

            // Further images are appended after the existing ones, with their file names as keys.
            imageList1.Images.Add("4way_24.bmp", 
                Image.FromFile(global::System.IO.Path.Combine(path,"4way_24.bmp")));
            imageList1.Images.Add("FSM_wall.bmp", 
                Image.FromFile(global::System.IO.Path.Combine(path, "FSM_wall.bmp")));
            
            imageList1.Images.Add("FSM_wall_s.bmp",
                Image.FromFile(global::System.IO.Path.Combine(path, "FSM_wall_s.bmp")));
            imageList1.Images.Add("4way_24.bmp",
                Image.FromFile(global::System.IO.Path.Combine(path, "4way_24.bmp")));
            imageList1.Images.Add("4way_24.bmp",
                Image.FromFile(global::System.IO.Path.Combine(path, "4way_24.bmp")));
            imageList1.Images.Add("FSM_low_duct.bmp",
                Image.FromFile(global::System.IO.Path.Combine(path, "FSM_low_duct.bmp")));
            imageList1.Images.Add("FSM_mid_duct.bmp",
                Image.FromFile(global::System.IO.Path.Combine(path, "FSM_mid_duct.bmp")));
        }

        /// <summary>
        /// Builds the canvas in select mode with a white, double-buffered, auto-scrolling surface
        /// at 100% zoom.
        /// </summary>
        public TCanvas() : base()
        {
            InitializeComponent();
            this.currInputMode = InputMode.Select;
            loopDetector = new TLoopDetector();
            this.BackColor = Color.White;
            // Pens are styled once here; painting code reads these fields.
            SetupPens();
            lbBottomRightMarker.Text = " ";
            lbBottomRightMarker.BackColor = Color.Transparent;
            // With AutoScroll on, WinForms extends the scroll range to cover child controls, so
            // where SetMaxX places this label decides how far the canvas scrolls.
            this.Controls.Add(this.lbBottomRightMarker);
            this.lbBottomRightMarker.AutoSize = true;
            this.DoubleBuffered = true;
            this.AutoScroll = true;

            // The pipe editor keeps a back-reference to this canvas; both editors stay hidden
            // until needed.
            pipeInput.canvas = this;
            this.Controls.Add(pipeInput);
            this.Controls.Add(textInput);
            this.pipeInput.Hide();
            this.textInput.Hide();

            // BuildZoom sets ZoomIndex to 4 for the 100% level. It is then set to 3 here, which is
            // that level's list position if BuildZoom added the first entries.
            BuildZoom();
            Zoom.Zoom = 100.0f;
            Zoom.Multiplier = 1f;
            ZoomIndex = 3;
            // These three styles send all painting through OnPaint into an off-screen buffer and
            // skip the separate background erase, which avoids flicker; UpdateStyles applies them.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); 
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
            // A snapshot is taken only when a model is already attached.
            if (SystemModel != null)
                CreateSnapshot(string.Empty);

            ReplaceNecessaryImagesForIndoorPopups();
           
            Invalidate ();
        }

        private void SetupPens()
        {
            // An exception is logged with its stack trace, and the pen settings after the failing
            // line are skipped.
            try
            {
                GridPen.DashStyle = DashStyle.Solid;
                MiniGridPen.Color = Color.FromArgb(240, 240, 240);
                HighLightPen.DashStyle = DashStyle.Solid;
                HighLightPen.Width = 2f;
                PickPipeHighlightPen.DashStyle = DashStyle.Dash;
                extensionPen.DashStyle = DashStyle.Dash;
                wireHighlightPen.DashStyle = DashStyle.Custom;
                // Dash pattern values are multiples of the pen width, so at width 2 this draws
                // 6-pixel dashes with 6-pixel gaps.
                wireHighlightPen.DashPattern = new float[] { 3f, 3f, 3f, 3f };
                wireHighlightPen.Width = 2f;
                WirePen.DashStyle = DashStyle.Custom;
                WirePen.DashPattern = new float[] { 3f, 3f, 3f, 3f };
                WirePen.Width = 2f;
                controlGroupPen.DashStyle = DashStyle.Custom;
                controlGroupPen.DashPattern = new float[] { 3f, 3f, 3f, 3f };
                c_wirePenPass2.DashStyle = DashStyle.Dash;
                c_wirePenPass2.Color = Color.LightBlue;
                c_wirePenPass2.Width = 2f;
                ou_wirePenPass2.DashStyle = DashStyle.Dash;
                ou_wirePenPass2.DashPattern = new float[] { 3f, 3f, 3f, 3f };
                ou_wirePenPass2.Width = 2f;
                // The arrow cap's 3 by 3 size is also scaled by the pen width, here 1.
                AdjustableArrowCap arrowCap = new AdjustableArrowCap(3f, 3f);
                ArrowPen.Width = 1f;
                ArrowPen.CustomEndCap = arrowCap;
                WhitePen.Width = 5f;
                SystemControllerPen.Width = 2f;
                SystemControllerPen.DashStyle = DashStyle.Dot;
            }
            catch (Exception ex)
            {
                TLog.WriteReportLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void mnuRemove_Click(object sender, EventArgs e)
        {
            try
            {

                // mnuRightClick.Tag holds the right-clicked object. It is matched by reference in
                // the list for its type, and only the first match is removed.
                if (mnuRightClick.Tag is TIndoor)
                {
                    for (int i = 0; i < System.DrawingObjects.Count; i++)
                    {
                        if (System.DrawingObjects[i] == (TImageObject)mnuRightClick.Tag)
                        {
                            // Removing an indoor unit also removes its parentObject from the
                            // system's pipe list.
                            System.Pipes.Remove( ((TIndoor)System.DrawingObjects[i]).parentObject);
                            System.DrawingObjects.RemoveAt(i);
                            break;
                        }
                    }
                }
                else if (mnuRightClick.Tag is TTextItem)
                {
                    for (int i = 0; i < System.textItems.Count; i++)
                    {
                        if ((TTextItem)System.textItems[i] == (TTextItem)mnuRightClick.Tag)
                        {
                            System.textItems.RemoveAt(i);
                            break;
                        }
                    }
                }
                else if (mnuRightClick.Tag is TOutdoor)
                {
                    for (int i = 0; i < System.OutdoorUnits.Count; i++)
                    {
                        if (System.OutdoorUnits[i] == (TOutdoor)mnuRightClick.Tag)
                        {
                            System.OutdoorUnits.RemoveAt(i);
                            break;
                        }
                    }
                }
                else if (mnuRightClick.Tag is TSolenoid)
                {
                    TSystem sys = System;
                    for (int i = 0; i < sys.DrawingObjects.Count; i++)
                    {
                        if (sys.DrawingObjects[i] == (TImageObject)mnuRightClick.Tag)
                        {
                            sys.DrawingObjects.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Runs whether or not anything was removed and even after a swallowed exception:
                // it records an undo snapshot, recomputes the canvas extent, cancels any pipe
                // being drawn and rebuilds the branches.
                CreateSnapshot ( LanriDor.Classes.Language.TLanguage.translateString("Moved the nodes") );
                SetMaxX();
                _DrawingPipeWork = false;
                LastPipeLine = null;
                refreshBranches();
            }
        }

        /// <summary>
        /// Adds nine levels from 25% to 225% in 25% steps, each with Multiplier = Zoom / 100. For i
        /// = 4 the level is 100% with Multiplier 1, and ZoomIndex is set to 4.
        /// </summary>
        private void BuildZoom()
        {
            for (int i = 1; i < 10; i++)
            {
                TZoom level = new TZoom();
                level.Zoom = i * 25;
                level.Multiplier = i * 0.25f;
                level.Description = Convert.ToString(i * 25) + "%";
                if (level.Zoom == 100.0f)
                    ZoomIndex = i;
                ZoomLevels.Add(level);
            }
        }

        /// <summary>
        /// Finds the furthest pixel extent of this system's units and controllers at the current
        /// zoom, pads it and moves the marker label there. Example at Zoom.Zoom 100: an indoor unit
        /// at XPos 10 gives 10 * 1.8 * 100 = 1800, padding makes 1890, and Left becomes 1890 minus
        /// the horizontal scroll plus MarginBuffer plus 180.
        /// </summary>
        public void SetMaxX()
        {
            if (System != null)
            {
                // Among drawing objects only TIndoor entries count; the maxima start from the
                // current MAX_X and MAX_Y.
                for (int i = 0; i < System.DrawingObjects.Count; i++)
                {
                    TImageObject obj = (TImageObject)System.DrawingObjects[i];
                    if (obj is TIndoor)
                    {
                        if (obj.XPos * GRID_SPACE_X * Zoom.Zoom > MAX_X)
                            MAX_X = Convert.ToInt32(obj.XPos * GRID_SPACE_X * Zoom.Zoom);
                        if (obj.YPos * GRID_SPACE_Y * Zoom.Zoom > MAX_Y)
                            MAX_Y = Convert.ToInt32(obj.YPos * GRID_SPACE_Y * Zoom.Zoom);
                    }
                }

                for (int i = 0; i < System.OutdoorUnits.Count; i++)
                {
                    TOutdoor outdoor = (TOutdoor)System.OutdoorUnits[i];
                    if (outdoor.XPos * GRID_SPACE_X * Zoom.Zoom > MAX_X)
                        MAX_X = Convert.ToInt32(outdoor.XPos * GRID_SPACE_X * Zoom.Zoom);
                    if (outdoor.YPos * GRID_SPACE_Y * Zoom.Zoom > MAX_Y)
                        MAX_Y = Convert.ToInt32(outdoor.YPos * GRID_SPACE_Y * Zoom.Zoom);
                }

                // Controllers belong to the project, so only those whose systemRef is this system
                // are counted.
                for (int i = 0; i < System.project.projectControllers.Count; i++)
                {
                    TSystemController ctrl = (TSystemController)System.project.projectControllers[i];
                    if (ctrl.systemRef != null && ctrl.systemRef == System)
                    {
                        if (ctrl.x * (GRID_SPACE_X * Zoom.Zoom) > MAX_X)
                            MAX_X = Convert.ToInt32(ctrl.x * (GRID_SPACE_X * Zoom.Zoom));
                        if (ctrl.y * (GRID_SPACE_Y * Zoom.Zoom) > MAX_Y)
                            MAX_Y = Convert.ToInt32(ctrl.y * (GRID_SPACE_Y * Zoom.Zoom));
                    }
                }

                // Half a grid cell of padding keeps the marker past the right and bottom edges of
                // the last object.
                MAX_X += Convert.ToInt32(GRID_SPACE_X / 2.0f * Zoom.Zoom);
                MAX_Y += Convert.ToInt32(GRID_SPACE_Y / 2.0f * Zoom.Zoom);
                // Subtracting the scroll values turns the content position into client
                // coordinates, which is how child controls are placed.
                lbBottomRightMarker.Left = MAX_X - HorizontalScroll.Value + MarginBuffer + Convert.ToInt32(GRID_SPACE_X * Zoom.Zoom);
                lbBottomRightMarker.Top = MAX_Y - VerticalScroll.Value + MarginBuffer + Convert.ToInt32(GRID_SPACE_Y * Zoom.Zoom);
            }
            // Both maxima are zeroed on every exit, also when System is null, so the next SetMaxX
            // call measures from zero.
            MAX_X = 0;
            MAX_Y = 0;
        }

        /// <summary>
        /// Grows MAX_X and MAX_Y over every drawing object, whatever its type, to the far edge of
        /// its cell (position plus one grid unit) and returns MAX_X. It does not reset the maxima
        /// and needs System to be non-null.
        /// </summary>
        public int GetMaxX()
        {
            for (int i = 0; i < System.DrawingObjects.Count; i++)
            {
                TImageObject obj = (TImageObject)System.DrawingObjects[i];
                MAX_X = Math.Max(MAX_X, Convert.ToInt32(obj.XPos * (GRID_SPACE_X * Zoom.Zoom) + GRID_SPACE_X * Zoom.Zoom));
                MAX_Y = Math.Max(MAX_Y, Convert.ToInt32(obj.YPos * (GRID_SPACE_Y * Zoom.Zoom) + GRID_SPACE_Y * Zoom.Zoom));
            }
            return MAX_X;
        }

        /// <summary>
        /// Acts only when the press was followed by a drag and OnMouseDown chose an operation; a
        /// plain click falls straight through to the resets.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                if (mouseWasDragged && MultiOperation == MultiSelectOperation.Moving)
                {
                    bool didWeMakeChanges = false;

                    #region if only one unit is being moved around
                    if (MultiSelectionList.Count > 0)
                    {
                        
                        // Only the first entry is examined: the single indoor unit that
                        // OnMouseDown put there.
                        TMultiSelectionObject obj = (TMultiSelectionObject)MultiSelectionList[0];
                        if (obj != null)
                        {
                            TIndoor obj2 = obj.indoorObject;

                            if (obj2 != null)
                            {
                                // A snapshot is taken when the unit ends up away from where the
                                // press started.
                                if (obj2.XPos != obj.originalX || obj2.YPos != obj.originalY)
                                {
                                    CreateSnapshot(TLanguage.translateString("Indoor Moved"));
                                    didWeMakeChanges = true;
                                }
                                // allowCopy false means checkForLegalCopyManouver found the cell
                                // occupied, so the unit is put back at its original position.
                                if (!obj.allowCopy)
                                {
                                    MultiOperation = MultiSelectOperation.Idle;
                                    obj2.XPos = obj.originalX;
                                    obj2.YPos = obj.originalY;
                                    Invalidate();
                                }
                                else
                                {
                                    MultiOperation = MultiSelectOperation.Idle;
                                    Invalidate();
                                    didWeMakeChanges = true;
                                }
                            }
                        }

                        // Connectivity is checked for the dropped unit whether it stayed or was
                        // put back.
                        if (obj != null)
                            CheckIndoorUnitConnectivityAfterDrop(obj.indoorObject);

                        // Branch and control-wire layouts are rebuilt only when something changed.
                        if (didWeMakeChanges)
                        {
                            refreshBranches();
                            refreshControWires();
                        }
                    }
                    #endregion
                }
                else if ((mouseWasDragged && MultiOperation == MultiSelectOperation.ExpandOutdoors))
                {                    
                    #region Expand Collapse outdoors
                    // Ends an expand or collapse drag: the selection is cleared, and the result is
                    // snapshotted and redrawn.
                    MultiOperation = MultiSelectOperation.Idle;
                    MultiSelectionList.Clear();
                    CreateSnapshot(TLanguage.translateString("Index Expanded Collapsed With Node Change"));
                    refreshBranches();
                    refreshControWires();
                    Invalidate();
                    #endregion
                }
            }
            finally
            {
                // The operation returns to Idle unless a multi-copy is in progress, in which case
                // it carries over to the next press.
                if (!IsMultiCopyTriggered)
                    MultiOperation = MultiSelectOperation.Idle;
            }
            // -1 means no press is in progress; these resets run only when the try block ends
            // without an exception.
            mouseDownAtX = -1;
            mouseDownAtY = -1;
            mouseWasDragged = false;
        }
        int mouseDownAtX = -1;
        int mouseDownAtY = -1;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus lets the canvas receive keyboard input after a click.
            this.Focus();
            mouseDownAtX = e.X;
            mouseDownAtY = e.Y;
            mouseWasDragged = false;
            #region MULTI-SELECTION LOGIC
            // Outside multi-select mode, a selection of exactly one unit is replaced on every left
            // press, while larger selections are kept. A press on an indoor unit adds it, with its
            // current grid position as the origin OnMouseUp may restore.
            if (e.Button == MouseButtons.Left && !MultiSelectUnits)
            {
                if (MultiSelectionList.Count == 1)
                    MultiSelectionList.Clear();
                 TImageObject o = componentAtXY(e.X, e.Y); 
                if (o is TIndoor && o != null)
                {
                    TMultiSelectionObject newObj = new TMultiSelectionObject();
                    newObj.originalX = o.XPos;
                    newObj.originalY = o.YPos;
                    newObj.indoorObject = (TIndoor)o;
                    MultiSelectionList.Add(newObj);
                }
            }
            #endregion

            // The middle button starts a pan from this point.
            if (e.Button == MouseButtons.Middle)
            {
                panStart = new Point(e.X, e.Y);
                Cursor.Current = TImages.mouseWheelDown;
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks < 2)// prevent double click from triggering action
                {
                    bool triggerClick = false;
                    #region Check if it has to be multiple selection
                    if (!MultiSelectUnits)
                    {
                        #region if multiple units are being moved around already
                        // The list was just updated, so a press on an indoor unit with no earlier
                        // selection leaves exactly one entry and starts a move.
                        if (MultiSelectionList.Count == 1)
                        {
                            MultiOperation = MultiSelectOperation.Moving;
                            triggerClick = true;
                        }
                        else if (MultiSelectionCopyList.Count > 0)
                        {
                            triggerClick = true;
                        }
                        #endregion
                        #region else 
                        else if (MultiSelectionList.Count > 1)
                        {
                            // For a multi-unit selection the hit area is a row one grid cell high.
                            // It starts at the selection's smallest X and Y and is one cell wide
                            // per selected unit, and points on its border do not count.
                            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
                            System.Drawing.Rectangle rect = new Rectangle( 
                                Convert.ToInt32(getSmmalestIndoorCopyX(MultiSelectionList) * GRID_SPACE_X * Zoom.Zoom),
                                Convert.ToInt32(getSmmalestIndoorCopyY(MultiSelectionList) * GRID_SPACE_Y * Zoom.Zoom),
                                Convert.ToInt32(MultiSelectionList.Count*(GRID_SPACE_X*Zoom.Zoom)),
                                Convert.ToInt32(1*(GRID_SPACE_Y*Zoom.Zoom)));
                           
                            if (p.X > rect.X && p.X < rect.Right && p.Y > rect.Y && p.Y < rect.Bottom)
                            {
                                MultiOperation = MultiSelectOperation.ExpandOutdoors;
                                float smallest = getSmmalestIndoorCopyX(MultiSelectionList);
                                smallest *= GRID_SPACE_X * Zoom.Zoom;
                                // difference is the cell index of the press within that row. At
                                // Zoom.Zoom 100 with smallest X 2, the left edge is 360 pixels, so
                                // a press at X 700 gives floor(340 / 180) = 1.
                                difference = (float)(p.X - smallest);
                                difference = (float)Math.Floor(difference / (GRID_SPACE_X * Zoom.Zoom));
                                triggerClick = true;
                            }
                        }
                        #endregion
                    }
                    #endregion
                    if (triggerClick)
                    {
                        if (e.X - Control.MousePosition.X > 20 || e.Y - Control.MousePosition.Y > 20)
                        {
                            CreateSnapshot(TLanguage.translateString("Indoor Moved"));
                            LastClickPoint = new PointF();
                            LastPipeLine = null;
                        }
                    }
                }
               
            }
        }

        /// <summary>
        /// Returns the first hotspot in list order that contains the point, or null; hidden areas
        /// count only when includeHidden is set. The X range is shifted right by MarginBuffer and
        /// the Y range is not: with XPos 100 and Width 20, X accepts 99 + MarginBuffer through 120
        /// + MarginBuffer, and Y accepts YPos through YPos + Height.
        /// </summary>
        private TSelectArea checkForHotSpot(int x, int y, bool includeHidden)
        {
            for (int i = 0; i < SelectHotspots.Count; i++)
            {
                TSelectArea area = (TSelectArea)SelectHotspots[i];
                if (includeHidden || area.visible)
                {
                    if (x+1 >= area.XPos + MarginBuffer && x <= area.XPos + MarginBuffer + area.Width && 
                        y+1 > area.YPos && y <= area.YPos + area.Height)
                    {
                        return area;
                    }
                }
                if (i == SelectHotspots.Count - 1 && Debug1IsActive)
                    i++;
            }
            return null;
        }

        /// <summary>
        /// Reports whether the row or column differs from the stored value and stores the new one.
        /// A changed row returns before the column is compared, so a move that changes both returns
        /// true on this call and again on the next.
        /// </summary>
        bool HasMouseChangedGridSquare(int row, int col)
        {
            if (row != oldRow)
            {
                oldRow = row;
                return true;
            }
            if (col != oldCol)
            {
                oldCol = col;
                return true;
            }
            return false;
        }

        #region multiple selection copy check
        /// <param name="copyList">TMultiSelectionObject</param>
        private bool checkForLegalCopyManouver(ArrayList copyList)
        {
            // Sets each entry's allowCopy and returns false if any entry's indoor unit shares its
            // cell with another indoor unit, a controller of this system or an outdoor unit. Each
            // entry is first reset to allowed, so flags from earlier checks do not linger.
            bool allowCopy = true;
            // The break statements leave only the inner loops, so every entry goes through all
            // three checks.
            for (int copyIndex = 0; copyIndex < copyList.Count; copyIndex++)
            {
                TMultiSelectionObject copyItem = (TMultiSelectionObject)copyList[copyIndex];
                copyItem.allowCopy = true;
                // Other indoor units are matched by exact position; the entry's own unit is
                // skipped by reference.
                for (int sys = 0; sys < System.DrawingObjects.Count; sys++)
                {
                    if (System.DrawingObjects[sys] is TIndoor && System.DrawingObjects[sys] != copyItem.indoorObject)
                    {
                        if (copyItem.indoorObject.XPos == ((TIndoor)System.DrawingObjects[sys]).XPos &&
                            copyItem.indoorObject.YPos == ((TIndoor)System.DrawingObjects[sys]).YPos)
                        {
                            allowCopy = false;
                            copyItem.allowCopy = false;
                            break;
                        }
                    }
                }

                // Check for controllers that may be sitting here.
                for (int projController = 0; projController < System.project.projectControllers.Count; projController++)
                {
                    TSystemController ctrl = (TSystemController)System.project.projectControllers[projController];
                    if(ctrl.systemRef != null)
                    {
                        if (ctrl.systemRef == System)
                        {
                            if (copyItem.indoorObject.XPos == ctrl.x &&
                                copyItem.indoorObject.YPos == ctrl.y)
                            {
                                allowCopy = false;
                                copyItem.allowCopy = false;
                                break;
                            }
                        }
                    }
                }


                for (int outdoorLoop = 0; outdoorLoop < System.OutdoorUnits.Count; outdoorLoop++)
                {
                    TOutdoor outdoor = (TOutdoor)System.OutdoorUnits[outdoorLoop];

                    // An outdoor unit counts as occupying the cell half a grid unit to its left:
                    // an indoor unit at (4, 2) is blocked by an outdoor unit at (4.5, 2).
                    if (copyItem.indoorObject.XPos + 0.5f == outdoor.XPos &&
                            copyItem.indoorObject.YPos == outdoor.YPos)
                    {
                        allowCopy = false;
                        copyItem.allowCopy = false;
                        break;
                    }
                }
            }
            return allowCopy;
        }
        #endregion

        /// <summary>
        /// True when any drawing object of any type, including a unit being moved, sits exactly at
        /// (x, y); positions are compared with float equality.
        /// </summary>
        public bool isThereAnObjectAtThisPosition(float x, float y)
        {
            for (int i = 0; i < System.DrawingObjects.Count; i++)
            {
                TImageObject obj = (TImageObject)System.DrawingObjects[i];
                if (obj.XPos == x && obj.YPos == y)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Gives copied units wiring groups separate from their sources. It first collects the
        /// distinct groups used in MultiSelectionCopyList, matched by groupID, then creates one new
        /// group for each and moves every copied unit from the old group to the new one. Units with
        /// no group are left alone.
        /// </summary>
        private void CreateNewGroupsForCopiedObjects()
        {          
            // get a list of the wiring groups used in the copy list
            ArrayList list = new ArrayList();
            for (int i = 0; i < MultiSelectionCopyList.Count; i++)
            {
                TMultiSelectionObject obj = (TMultiSelectionObject)MultiSelectionCopyList[i];
                if (obj.indoorObject.group != null)
                {
                    bool insert = true;
                    for (int j = 0; j < list.Count; j++)
                    {
                        TWiringGroup cg = (TWiringGroup)list[j];
                        if (obj.indoorObject.group.groupID == cg.groupID)
                        {
                            insert = false;
                            break;
                        }
                    }
                    if (insert)
                    {
                        list.Add(obj.indoorObject.group);
                    }
                }
            }

            for (int i = 0; i < list.Count; i++)
            {
                TWiringGroup cg = (TWiringGroup)list[i];
                TWiringGroup newCG = new TWiringGroup();
                // New IDs follow the current count: with three groups in the system, two distinct
                // source groups get IDs 4 and 5.
                newCG.groupID = (System.WiringGroups.Count + 1);
                System.WiringGroups.Add(newCG);
                
                for (int j = 0; j < MultiSelectionCopyList.Count; j++)
                {
                    TMultiSelectionObject obj = (TMultiSelectionObject)MultiSelectionCopyList[j];
                    if (obj.indoorObject.group != null)
                    {
                        if (obj.indoorObject.group.groupID == cg.groupID)
                        {
                            obj.indoorObject.group = newCG;
                        }
                    }
                }
            }
     
        }

    }
}
