/*
 * A small overlay control on a TCanvas that lets the user type pipe lengths for drawing objects
 * one after another. UpdateLocation shows the current object's length, makes that object's parent
 * pipe the canvas's selected pipe, points the shared arrow at that pipe's midpoint and places the
 * input box beside it. Pressing Return validates the text, stores the length, records a canvas
 * snapshot if the value changed, and then GotoNextPipe walks to the next object. The walk goes
 * down through child pipes, climbs back up when a branch is finished, and hides the control when
 * nothing is left. The control's Parent must be a TCanvas and the canvas field must be assigned
 * before use, because the constructor sets neither.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanriDor.Classes;
using System.Collections;

namespace LanriDor
{
    public class TPipeInput : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TextEdit tbPipeLength;
        /// <summary>
        /// The object whose incoming pipe length is being edited: a TIndoor, TSolenoid, TOutdoor or
        /// TBranchImageLocation. GotoNextPipe replaces it as the walk advances, and Escape sets it
        /// to null.
        /// </summary>
        public object PipingObject = null;
        public TSystem ActiveSystem;
        /// <summary>
        /// Set from outside. DrawArrow, updateArrowStart, SetPipeLength and GotoNextPipe all
        /// dereference it, so it must be assigned before the control loads.
        /// </summary>
        public TCanvas canvas;
        /// <summary>
        /// Every object the walk has visited. Entries are only ever added in this class, so an
        /// object visited once is skipped by later walks from the same control. Re-adding an object
        /// during backtracking only creates duplicates, which Contains tolerates.
        /// </summary>
        public ArrayList processedItems = new ArrayList();
        /// <summary>
        /// A single arrow instance, reused for the whole life of the control and handed to
        /// canvas.arrow. X1/Y1 is the end near the pipe and X/Y is the centre of this control.
        /// </summary>
        private TArrow arrow = new TArrow();
        private struct TOverlapItem
        {
            public bool doesOverlap;
            public RectangleF area;
        };
        private ErrorHandler _errorHandler = new ErrorHandler();

        /// <summary>
        /// Only stores the target object and system. Positioning waits for the Load event, because
        /// UpdateLocation needs Parent, which is not yet set here.
        /// </summary>
        public TPipeInput(object pipe, TSystem ActiveSystem)
        {
            this.PipingObject = pipe;
            this.ActiveSystem = ActiveSystem;

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every branch must assign SelectedPipe before setArrowPosition runs, because
        /// setArrowPosition measures the selected pipe. The result is shown with two decimals, so a
        /// length of 3.456 appears as "3.46".
        /// </summary>
        public void UpdateLocation()
        {
            if (PipingObject is TIndoor || PipingObject is TSolenoid)
            {
                int x = Convert.ToInt32(((TImageObject)this.PipingObject).XPos * ((TCanvas)this.Parent).GridSpaceX * ((TCanvas)this.Parent).Zoom.Zoom);
                int xtemp = ((TCanvas)this.Parent).HorizontalScroll.Value;
                int y = Convert.ToInt32(((TImageObject)this.PipingObject).YPos * ((TCanvas)this.Parent).GridSpaceY * ((TCanvas)this.Parent).Zoom.Zoom);
                int ytemp = ((TCanvas)this.Parent).VerticalScroll.Value;

                this.tbPipeLength.Text = ((TImageObject)this.PipingObject).PipeLength.ToString("#0.00");
                ((TCanvas)this.Parent).SelectedPipe = ((TImageObject)this.PipingObject).parentObject;

            }
            else if (PipingObject is TBranchImageLocation)
            {
                int x = Convert.ToInt32(((TBranchImageLocation)this.PipingObject).x * ((TCanvas)this.Parent).GridSpaceX * ((TCanvas)this.Parent).Zoom.Zoom);
                int xtemp = ((TCanvas)this.Parent).HorizontalScroll.Value;
                int y = Convert.ToInt32(((TBranchImageLocation)this.PipingObject).y * ((TCanvas)this.Parent).GridSpaceY * ((TCanvas)this.Parent).Zoom.Zoom);
                int ytemp = ((TCanvas)this.Parent).VerticalScroll.Value;

                this.tbPipeLength.Text = ((TBranchImageLocation)this.PipingObject).pipeLength.ToString("#0.00");
                ((TCanvas)this.Parent).SelectedPipe = ((TBranchImageLocation)this.PipingObject).parentObject as TPipe;
            }
            else if (PipingObject is TOutdoor)
            {
                int x = Convert.ToInt32((((TImageObject)PipingObject as TOutdoor).XPos) * ((TCanvas)Parent).GridSpaceX * ((TCanvas)Parent).Zoom.Zoom);
                int xtemp = ((TCanvas)Parent).HorizontalScroll.Value;
                TOutdoor temp = PipingObject as TOutdoor;
                int y = Convert.ToInt32((((TImageObject)temp).YPos + 0.5f) * ((TCanvas)Parent).GridSpaceY * ((TCanvas)Parent).Zoom.Zoom);
                int ytemp = ((TCanvas)Parent).VerticalScroll.Value;
                this.tbPipeLength.Text =((TImageObject)PipingObject as TOutdoor).PipeLength.ToString("#0.00");
                ((TCanvas)this.Parent).SelectedPipe = ((TImageObject)PipingObject as TOutdoor).parentObject;
            }

            ((TCanvas)this.Parent).refreshBranches();
            setArrowPosition();



            float MaxX = -1;
            float MinX = 10000;
            for (int i = 0; i < ActiveSystem.PipeLines.Count; i++)
            {

                TPipeLine pl = (TPipeLine)ActiveSystem.PipeLines[i];
                if (pl.PipeStart.X > MaxX)
                    MaxX = pl.PipeStart.X;
                if (pl.PipeEnd.X > MaxX)
                    MaxX = pl.PipeEnd.X;
                if (pl.PipeEnd.X < MinX)
                    MinX = pl.PipeEnd.X;
                if (pl.PipeStart.X < MinX)
                    MinX = pl.PipeStart.X;
            }

            float Xcoord = (MaxX - MinX) / 2;
            int xcoord = Convert.ToInt32(Xcoord * ((TCanvas)this.Parent).GridSpaceX * ((TCanvas)this.Parent).Zoom.Zoom);

            int arrowWidth = Convert.ToInt32(1.2 * ((TCanvas)this.Parent).GridSpaceX * ((TCanvas)this.Parent).Zoom.Zoom);

            // Places the box 100 pixels right of and below the arrow's pipe end. This must happen
            // before DrawArrow, which reads Left and Top to anchor the arrow's other end at the
            // box centre.
            this.Location = new Point(arrow.X1 + 100, arrow.Y1 + 100);
            DrawArrow();
            // Focuses the box and selects all of its text, so the next keystrokes replace the old
            // length rather than append to it.
            tbPipeLength.Focus();
            tbPipeLength.SelectAll();
        }

        private TOverlapItem InputOverlap(TPipe selectedPipe, int x, int y)
        {
            TOverlapItem item = new TOverlapItem();

            float SelectedPipeStartX = ((TPipeLine)selectedPipe.PipeLines[0]).PipeStart.X;
            float SelectedPipeStartY = ((TPipeLine)selectedPipe.PipeLines[0]).PipeStart.Y;
            float SelectedPipeEndX = ((TPipeLine)selectedPipe.PipeLines[(selectedPipe.PipeLines.Count) - 1]).PipeEnd.X;
            float SelectedPipeEndY = ((TPipeLine)selectedPipe.PipeLines[(selectedPipe.PipeLines.Count) - 1]).PipeEnd.Y;

            SelectedPipeStartX = SelectedPipeStartX * ((TCanvas)this.Parent).GridSpaceX * ((TCanvas)this.Parent).Zoom.Zoom;
            SelectedPipeStartY = SelectedPipeStartY * ((TCanvas)this.Parent).GridSpaceY * ((TCanvas)this.Parent).Zoom.Zoom;
            SelectedPipeEndX = SelectedPipeEndX * ((TCanvas)this.Parent).GridSpaceX * ((TCanvas)this.Parent).Zoom.Zoom;
            SelectedPipeEndY = SelectedPipeEndY * ((TCanvas)this.Parent).GridSpaceY * ((TCanvas)this.Parent).Zoom.Zoom;

            RectangleF SelectedPipeArea = new RectangleF(SelectedPipeStartX, SelectedPipeStartY, SelectedPipeEndX, SelectedPipeEndY);
            RectangleF inputBoxArea = new RectangleF(this.Location.X, this.Location.Y, this.Size.Width, this.Size.Height);

            if (SelectedPipeArea.IntersectsWith(inputBoxArea))
            {
                item.doesOverlap = true;
                item.area = SelectedPipeArea;
            }



            return item;
        }

        /// <summary>
        /// Aims the arrow at the middle of the selected pipe's first line segment, converting grid
        /// units to pixels with grid spacing times zoom. A vertical segment (equal X ends) gets the
        /// arrow 10 px to its right at its middle height. Any other segment gets the arrow at its
        /// middle X, 10 px below its start Y.
        /// </summary>
        public void setArrowPosition()
        {
            try
            {
                float x = 0;
                //  Get X and Y coordinates of pipe ends.
                float startTemp = ((TPipeLine)((TCanvas)Parent).SelectedPipe.PipeLines[0]).PipeStart.X * ((TCanvas)Parent).GridSpaceX * ((TCanvas)Parent).Zoom.Zoom;
                float endTemp = ((TPipeLine)((TCanvas)Parent).SelectedPipe.PipeLines[0]).PipeEnd.X * ((TCanvas)Parent).GridSpaceX * ((TCanvas)Parent).Zoom.Zoom;
                float startYTemp = ((TPipeLine)((TCanvas)Parent).SelectedPipe.PipeLines[0]).PipeStart.Y * ((TCanvas)Parent).GridSpaceX * ((TCanvas)Parent).Zoom.Zoom;
                float endYTemp = ((TPipeLine)((TCanvas)Parent).SelectedPipe.PipeLines[0]).PipeEnd.Y * ((TCanvas)Parent).GridSpaceX * ((TCanvas)Parent).Zoom.Zoom;

                // Exact float equality decides whether the segment is vertical, so only a segment
                // whose start and end X are identical takes this branch.
                if(endTemp == startTemp)
                {
                    arrow.X1 = Convert.ToInt32(startTemp + 10); 
                    if (startYTemp > endYTemp)
                    {
                        float diff = startYTemp - endYTemp;
                        x = startYTemp - (diff / 2);
                        arrow.Y1 = Convert.ToInt32(x + 10);
                    }
                    else
                    {
                        float diff = endYTemp - startYTemp;
                        x = endYTemp - (diff / 2);
                        arrow.Y1 = Convert.ToInt32(x + 10);
                    }
                }
                else
                {
                    arrow.Y1 = Convert.ToInt32(startYTemp + 10);

                    if (startTemp > endTemp)
                    {
                        // start - diff/2 is the midpoint whichever end is larger. For example,
                        // start 100 and end 40 give diff 60 and x = 70, so X1 = 80 after the 10 px
                        // offset.
                        float diff = startTemp - endTemp;
                        x = startTemp - (diff / 2);
                        arrow.X1 = Convert.ToInt32(x + 10);
                    }
                    else
                    {
                        float diff = endTemp - startTemp;
                        x = endTemp - (diff / 2);
                        arrow.X1 = Convert.ToInt32(x + 10);
                    }
                }          
      
                // Converts canvas content coordinates to visible client coordinates by subtracting
                // the current scroll offsets.
                arrow.X1 = arrow.X1 - ((TCanvas)Parent).HorizontalScroll.Value;
                arrow.Y1 = arrow.Y1 - ((TCanvas)Parent).VerticalScroll.Value;

            }
            catch (Exception ex)
            {
                // Any failure here, such as a missing selected pipe or an empty PipeLines list, is
                // logged and the arrow keeps its previous end point.
                Logger.Log(ex, "setArrowPosition");
            }
        }

        /// <summary>
        /// Recomputes both ends of the arrow after the control has moved. Unlike DrawArrow, it does
        /// not invalidate the canvas, so the caller decides when to repaint.
        /// </summary>
        public void updateArrowStart()
        {
            arrow.X = this.Left + this.Width / 2;
            arrow.Y = this.Top + this.Height / 2;
            setArrowPosition();
            canvas.arrow = arrow;

        }

        /// <summary>
        /// Anchors the arrow tail at the centre of this control. For example, a 73x22 control at
        /// (300, 200) gives a tail at (336, 211). It then repaints the canvas so the new arrow is
        /// drawn.
        /// </summary>
        private void DrawArrow()
        {
            arrow.X = this.Left + this.Width / 2;
            arrow.Y = this.Top + this.Height / 2;

            canvas.arrow = arrow;
            canvas.Invalidate();
        }
        
        private void InitializeComponent()
        {
            this.tbPipeLength = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPipeLength.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPipeLength
            // 
            this.tbPipeLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.tbPipeLength.EnterMoveNextControl = true;
            this.tbPipeLength.Location = new System.Drawing.Point(0, 0);
            this.tbPipeLength.Name = "tbPipeLength";
            this.tbPipeLength.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tbPipeLength.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbPipeLength.Properties.Mask.EditMask = "######0.00";
            this.tbPipeLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.tbPipeLength.Size = new System.Drawing.Size(53, 20);
            this.tbPipeLength.TabIndex = 0;
            this.tbPipeLength.Enter += new System.EventHandler(this.tbPipeLength_Enter);
            this.tbPipeLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPipeLength_KeyDown);            
            this.tbPipeLength.Validating += new System.ComponentModel.CancelEventHandler(this.tbPipeLength_Validating);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tbPipeLength);
            this.Name = "TPipeInput";
            this.Size = new System.Drawing.Size(73, 22);
            this.Load += new System.EventHandler(this.TPipeInput_Load);
            this.VisibleChanged += new System.EventHandler(this.TPipeInput_VisibleChanged);

            ((System.ComponentModel.ISupportInitialize)(this.tbPipeLength.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Reselects the text and refocuses the box without setting e.Cancel, so validation itself
        /// never blocks leaving the box.
        /// </summary>
        private void tbPipeLength_Validating(object sender, CancelEventArgs e)
        {
            this.tbPipeLength.SelectAll();
            
            this.tbPipeLength.Focus();
        }

        /// <summary>
        /// Writes the entered length into the current object's own field.
        /// ActiveSystem.lengthOrHeightChanged is flagged only when the value actually differs,
        /// compared with exact float equality. Typing the same value again therefore creates no
        /// snapshot, but still advances to the next object.
        /// </summary>
        private void SetPipeLength(float pipeLenth)
        {
            bool pipeLengthChanged = false;

            if (PipingObject is TIndoor)
            {
                TIndoor ind = (TIndoor)PipingObject;

                if (ind.PipeLength != pipeLenth)
                {
                    ActiveSystem.lengthOrHeightChanged = true;
                    //	Set pipe length
                    ind.PipeLength = pipeLenth;
                    pipeLengthChanged = true;
                }
            }
            else if (PipingObject is TSolenoid)
            {
                TSolenoid sol = (TSolenoid)PipingObject;

                if (sol.PipeLength != pipeLenth)
                {
                    ActiveSystem.lengthOrHeightChanged = true;
                    //	Set pipe length
                    sol.PipeLength = pipeLenth;
                    pipeLengthChanged = true;
                }
            }
            else if (PipingObject is TBranchImageLocation)
            {
                TBranchImageLocation branch = (TBranchImageLocation)PipingObject;

                if (branch.pipeLength != pipeLenth)
                {
                    ActiveSystem.lengthOrHeightChanged = true;
                    //	Set pipe length
                    branch.pipeLength = pipeLenth;
                    pipeLengthChanged = true;
                }
            }
            else if (PipingObject is TOutdoor)
            {
                TOutdoor outdoor = (TOutdoor)PipingObject;

                if (outdoor.PipeLength != pipeLenth)
                {
                    ActiveSystem.lengthOrHeightChanged = true;
                    //	Set pipe length
                    outdoor.PipeLength = pipeLenth;
                    pipeLengthChanged = true;
                }
            }

            if (pipeLengthChanged)
            {
                // Records a canvas snapshot labelled with a translated string, once per actual
                // change.
                canvas.CreateSnapshot(TSApplication.Instance.translator.getString(608));
            }

            // Advances whether or not the value changed, so Return on an unchanged value acts as
            // "skip to next".
            GotoNextPipe(PipingObject);
        }

        /// <summary>
        /// Finds the next object to edit. It collects the pipes that hang from CurrObject, gathers
        /// the unvisited indoors, solenoids and branches on those pipes, and picks the one nearest
        /// the top (smallest Y). If none remain, it climbs to the object that owns CurrObject's
        /// parent pipe and repeats from there, which produces a depth-first walk of the piping
        /// tree.
        /// </summary>
        private void GotoNextPipe(object CurrObject)
        {
            processedItems.Add(CurrObject);

            ArrayList pipesList = new ArrayList();

            for (int pipeindex = 0; pipeindex < ActiveSystem.Pipes.Count; pipeindex++)
            {
                TPipe p = (TPipe)ActiveSystem.Pipes[pipeindex];

                // A reference comparison: only pipes whose parentObject is this exact instance
                // count as children.
                if (p.parentObject == CurrObject)
                {
                    pipesList.Add(p);
                }
            }


            ArrayList indoorList = new ArrayList();
            ArrayList solenoidList = new ArrayList();
            ArrayList branchList = new ArrayList();

            for (int pipeindex = 0; pipeindex < pipesList.Count; pipeindex++)
            {
                TPipe p = (TPipe)pipesList[pipeindex];

                for (int objindex = 0; objindex < ActiveSystem.DrawingObjects.Count; objindex++)
                {
                    if (ActiveSystem.DrawingObjects[objindex] is TIndoor)
                    {
                        TIndoor ind = (TIndoor)ActiveSystem.DrawingObjects[objindex];
                        if (ind.parentObject == p && !processedItems.Contains(ind))
                        {
                            indoorList.Add(ind);
                        }
                    }
                    else if (ActiveSystem.DrawingObjects[objindex] is TSolenoid)
                    {
                        TSolenoid sol = (TSolenoid)ActiveSystem.DrawingObjects[objindex];
                        if (sol.parentObject == p && !processedItems.Contains(sol))
                        {
                            solenoidList.Add(sol);
                        }
                    }
                }

                for (int index = 0; index < ActiveSystem.Branches.Count; index++)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)ActiveSystem.Branches[index];

                    if (branch.parentObject == p && !processedItems.Contains(branch))
                    {
                        branchList.Add(branch);
                    }
                }
            }

            // Indoors are scanned first, then solenoids, then branches, with a strict "<" test. On
            // equal Y the earlier candidate wins. For example, an indoor at Y 3 beats a branch at
            // Y 3, while a solenoid at Y 2 beats both.
            TImageObject higherlyPositioned = null;
            float lastYPos = 0;

            if (indoorList.Count > 0)
            {
                for (int i = 0; i < indoorList.Count; i++)
                {
                    TIndoor tmp = (TIndoor)indoorList[i];
                    if (higherlyPositioned == null)
                    {
                        higherlyPositioned = tmp;
                        lastYPos = tmp.YPos;
                    }
                    else
                    {
                        if (tmp.YPos < lastYPos)
                        {
                            higherlyPositioned = tmp;
                            lastYPos = tmp.YPos;
                        }
                    }
                }
            }

            if (solenoidList.Count > 0)
            {
                for (int i = 0; i < solenoidList.Count; i++)
                {
                    TSolenoid tmp = (TSolenoid)solenoidList[i];
                    if (higherlyPositioned == null)
                    {
                        higherlyPositioned = tmp;
                        lastYPos = tmp.YPos;
                    }
                    else
                    {
                        if (tmp.YPos < lastYPos)
                        {
                            higherlyPositioned = tmp;
                            lastYPos = tmp.YPos;
                        }
                    }
                }
            }
            if (branchList.Count > 0)
            {
                for (int i = 0; i < branchList.Count; i++)
                {
                    TBranchImageLocation tmp = (TBranchImageLocation)branchList[i];
                    if (higherlyPositioned == null)
                    {
                        higherlyPositioned = tmp;
                        lastYPos = tmp.y;
                    }
                    else
                    {
                        if (tmp.y < lastYPos)
                        {
                            higherlyPositioned = tmp;
                            lastYPos = tmp.y;
                        }
                    }
                }
            }

            // The chosen object becomes the edit target, and UpdateLocation moves the box and
            // arrow to its pipe.
            if (higherlyPositioned != null)
            {
                PipingObject = higherlyPositioned;
                UpdateLocation();
            }
            else
            {
                // Branches are handled separately because TBranchImageLocation is not treated as a
                // TImageObject in this class. Its parentObject is cast to TPipe to find the object
                // upstream.
                if (CurrObject is TBranchImageLocation)
                {
                    if (((TBranchImageLocation)CurrObject).parentObject != null)
                    {
                        TBranchImageLocation branch = (TBranchImageLocation)CurrObject;
                        TPipe pipe = (TPipe)branch.parentObject;
                        if (pipe.parentObject != null)
                        {
                            // Backtracking: the upstream object is marked processed again, and its
                            // remaining unvisited children are tried.
                            GotoNextPipe(pipe.parentObject);
                            return;
                        }
                    }
                }
                else if (((TImageObject)CurrObject).parentObject != null)
                {
                    TPipe pipe = (TPipe)((TImageObject)CurrObject).parentObject;
                    if (pipe.parentObject != null)
                    {
                        GotoNextPipe(pipe.parentObject);
                        return;
                    }
                }
                else
                {
                    this.Hide();
                    canvas.arrow = null;
                    ((TCanvas)Parent).refreshBranches();
                }
            }
        }

        /// <summary>
        /// Return commits and advances. Escape abandons the walk without storing the typed value.
        /// </summary>
        private void tbPipeLength_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                HandlePipeValueSet();
            }

            if (e.KeyCode == (Keys.Escape))
            {
                HandlePipeValueEsc();
            }
        }

        /// <summary>
        /// Public, so the canvas can also cancel input. Clearing PipingObject means any later
        /// SetPipeLength call matches none of its type checks and changes nothing.
        /// </summary>
        public void HandlePipeValueEsc()
        {
            PipingObject = null;
            ((TCanvas)Parent).Invalidate();
            this.Hide();
            _errorHandler.SetControlError(this.tbPipeLength, string.Empty, true);
        }

        /// <summary>
        /// Invalid text leaves the object unchanged and passes a translated message to the error
        /// handler. Valid text passes an empty message after storing the length and moving on.
        /// </summary>
        private void HandlePipeValueSet()
        {
            string errorString = string.Empty;

            if (IsPipeLengthValid(this.tbPipeLength.Text))
            {
                SetPipeLength(Convert.ToSingle(this.tbPipeLength.Text));
            }
            else
            {
                errorString = TSApplication.Instance.translator.getString(816);
            }
            _errorHandler.SetControlError(this.tbPipeLength, errorString, true);
        }

        /// <summary>
        /// Accepts any text that float.TryParse reads under the current culture as a value of zero
        /// or more. For example, "0" and "2.5" pass, while "-1", "abc" and "NaN" fail; NaN parses
        /// but fails the &gt;= 0 test. Convert.ToSingle in the caller then parses with the same
        /// culture.
        /// </summary>
        private bool IsPipeLengthValid(string inputValue)
        {
            bool valid = false;
            float tryPipeValue;
            if (float.TryParse(inputValue, out tryPipeValue))
            {
                if (tryPipeValue >= 0)
                    valid = true;
            }
            return valid;
        }

        /// <summary>
        /// The first positioning happens here, once the control has a Parent, because
        /// UpdateLocation casts Parent to TCanvas.
        /// </summary>
        private void TPipeInput_Load(object sender, EventArgs e)
        {
            //Get pipe  lengths.
            UpdateLocation();
            this.tbPipeLength.Focus();
            tbPipeLength.SelectionStart = 0;
            tbPipeLength.SelectionLength = tbPipeLength.Text.Length;

        }

        /// <summary>
        /// Selecting all the text on entry and on visibility change lets the user overwrite the
        /// shown length directly.
        /// </summary>
        private void tbPipeLength_Enter(object sender, EventArgs e)
        {
            this.tbPipeLength.SelectAll();
        }

        private void TPipeInput_VisibleChanged(object sender, EventArgs e)
        {
            this.tbPipeLength.SelectAll();
        }


    }
}
