/*
 * Draws pipe overlays onto the canvas and traces connected pipe lines into logical pipes and
 * branches. Each paint routine converts grid coordinates to screen pixels the same way: it scales
 * by grid spacing and zoom, subtracts the scroll offset and adds the margin. The labeller places a
 * size code and length beside the last segment of each labelled pipe. ClearCanvas empties every
 * system collection and removes the project controllers bound to the system. processLine walks
 * outward from one line and recurses through neighbours found at bends, T-junctions and side
 * connections. As it goes it builds pipes and branches, and links indoor and outdoor units whose
 * hotspot sits on a traced endpoint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using LanriDor.Components;

namespace LanriDor {
    /// <summary>
    /// Contains the Painting engine that draws the Ladder Diagrams to the Canvas
    /// </summary>
    public partial class TCanvas : CanvasBase {
        #region Paint Methods
        /// <summary>
        /// This Function Paints the Multicopied PipeLines into the Canvas
        /// </summary>
        /// <param name="e"></param>
        private void PaintUnitsMultiCopiedPipeLines(Graphics e) {
            // p is only an alias for ppDash, so every copied line is drawn with the same width-2
            // dashed pen.
            Pen p;
            Pen ppDash = new Pen(Color.Black, 2);
            ppDash.DashStyle = DashStyle.Dash;
            // Each entry is cast straight to TMultiSelectionObject, so any other type in
            // MultiSelectionCopyList throws InvalidCastException.
            foreach (object o in MultiSelectionCopyList) {
                TMultiSelectionObject listObj = (TMultiSelectionObject)o;
                List<TPipeLine> copiedLines = listObj.GetCopiedPipeLinesCollection(false);
                foreach (TPipeLine PL in copiedLines) {
                    // Grid to screen conversion. For example, with GRID_SPACE_X * Zoom.Zoom at 20,
                    // a horizontal scroll of 10 and a margin of 5, grid X 3 maps to 3*20-10+5 = 55
                    // pixels.
                    float l = PL.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom) - Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                    float t = PL.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom) - Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                    float r = PL.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom) - Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                    float b = PL.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) - Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                    p = ppDash;
                    // The shared pen's colour is overwritten for each line, so it must be set
                    // before every DrawLine and the last colour stays on the pen afterwards.
                    p.Color = PL.PaintColour;
                    e.DrawLine(p, l, t, r, b);
                }
            }
        }

        /// <summary>
        /// This Function Paints the Pipe Code and Pipe Length into the Canvas
        /// </summary>
        /// <param name="e"></param>
        private void PaintPipeWorkLabels(Graphics e) {
            // Both flags are set outside the per-pipe scope and never reset. Once any header pipe
            // has been seen, every later pipe in System.Pipes gets the header adjustment.
            // singleBranch reflects the most recent header pipe, so label placement depends on the
            // order of the list.
            bool headerDrawn = false;
            bool singleBranch = false;
            debug.frmDebugPaintPipes(System.Pipes);
            foreach (TPipe pipe in System.Pipes) {
                if (pipe.parentObject is TBranchImageLocation) {
                    TBranchImageLocation branchThing = (TBranchImageLocation)pipe.parentObject;
                    if (branchThing.isHeader) {
                        headerDrawn = true;
                        // A header whose pipe has exactly one line later moves vertical labels 4
                        // pixels below the ball position instead of to the line's upper end.
                        singleBranch = pipe.PipeLines.Count == 1;
                        Console.WriteLine("Count = " + pipe.PipeLines.Count);
                    }
                }

                // Pipes flagged as downstream of a header get no labels unless downStreamOfSVK is
                // also set.
                if (!pipe.isDownstreamOfHeader || pipe.downStreamOfSVK) {
                    for (int i = 0; i < pipe.PipeLines.Count; i++) {
                        TPipeLine currentLine = ((TPipeLine)pipe.PipeLines[i]);
                        float pipeStartXPos = currentLine.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom) - Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                        float pipeStartYPos = currentLine.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom) - Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;
                        float pipeEndXPos = currentLine.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom) - Convert.ToSingle(HorizontalScroll.Value) + MarginBuffer;
                        float pipeEndYPos = currentLine.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom) - Convert.ToSingle(VerticalScroll.Value) + MarginBuffer;

                        int imgXPos = 0;
                        int imgYPos = 0;
                        int imgYPosAlt = 0;

                        // Equal screen X means a vertical segment. The ball bitmaps are used only
                        // for their height, to centre the label anchor on the segment.
                        if (pipeStartXPos == pipeEndXPos) {
                            Bitmap ball = TImages.ball_diag_thumb;
                            if (pipeEndYPos > pipeStartYPos) {
                                // The anchor is the upper end plus half the span, minus half the
                                // ball height. For ends at 100 and 160, (60 / 2) gives 100 + 30 -
                                // h/2. The halving is integer division, so a span of 61 also gives
                                // 30. imgYPosAlt keeps the upper end plus one for the header case.
                                imgYPos = Convert.ToInt32(pipeEndYPos - pipeStartYPos);
                                imgYPos = Convert.ToInt32(pipeStartYPos + (imgYPos / 2) - ball.Height / 2);
                                imgYPosAlt = (int)(pipeStartYPos + 1);
                            } else {
                                imgYPos = Convert.ToInt32(pipeStartYPos - pipeEndYPos);
                                imgYPos = Convert.ToInt32(pipeEndYPos + (imgYPos / 2) - ball.Height / 2);
                                imgYPosAlt = (int)(pipeEndYPos + 1);
                            }
                            imgXPos = Convert.ToInt32(pipeStartXPos);
                        } else {
                            // Horizontal segments anchor one quarter of the way from the left end.
                            // For ends at 200 and 100, the span is 100 and imgXPos = 100 + 25 =
                            // 125. The Y anchor is centred on the line using the horizontal ball's
                            // height.
                            if (pipeEndXPos > pipeStartXPos) {
                                imgXPos = Convert.ToInt32(pipeEndXPos - pipeStartXPos);
                                imgXPos = Convert.ToInt32(pipeStartXPos + (imgXPos / 4));
                            } else {
                                imgXPos = Convert.ToInt32(pipeStartXPos - pipeEndXPos);
                                imgXPos = Convert.ToInt32(pipeEndXPos + (imgXPos / 4));
                            }
                            Bitmap ball = TImages.ball_diag_thumb_horz;
                            imgYPos = Convert.ToInt32(pipeStartYPos - ball.Height / 2);
                        }

                        // Upsize notes go only on a pipe's first segment, and the size and length
                        // labels only on its last. A one-line pipe gets both on the same segment.
                        if (i == 0) {
                            string painttext = string.Empty;
                            if (pipe.liquidUpsized) {
                                painttext = painttext + ((String)sa.translator.getString(755));
                            }
                            // The second note is always prefixed with a space, even when the first
                            // note was not added.
                            if (pipe.suctionDischargeUpsized) {
                                painttext = painttext + " " + ((String)sa.translator.getString(756));
                            }

                            if (painttext != string.Empty) {
                                // This test compares grid coordinates, not screen ones. Vertical
                                // segments put the note 12 right and 5 down, and horizontal ones 8
                                // below the anchor, each scaled by Zoom.Multiplier.
                                if (currentLine.PipeStart.X == currentLine.PipeEnd.X) {
                                    e.DrawString(painttext, IUModel, Brushes.Purple, new PointF(imgXPos + (12 * Zoom.Multiplier), imgYPos + (5 * Zoom.Multiplier)));
                                } else {
                                    e.DrawString(painttext, IUModel, Brushes.Purple, new PointF(imgXPos, imgYPos + (8 * Zoom.Multiplier)));
                                }
                            }
                        }

                        if (i == pipe.PipeLines.Count - 1) {
                            // A null size lookup suppresses both the code and the length label for
                            // this pipe.
                            TSPipeSize ps = sa.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, System.isPipe3Way(pipe));

                            if (ps != null) {
                                SizeF szfPipeCodeSize = e.MeasureString(ps.code, IUModel);

                                if (isLineHorizontal(currentLine)) {
                                    if (System.paintPipeCodes) {
                                        // On horizontal segments the code sits with its vertical
                                        // centre on the anchor and the length 7 units lower, both
                                        // 5 units right of the anchor.
                                        paintPipeText(ps.code, e, new PointF(imgXPos + (5 * Zoom.Multiplier), imgYPos - (szfPipeCodeSize.Height / 2)));
                                    }

                                    if (System.paintPipeLengths) {
                                        paintPipeText(pipe.pipeLength.ToString("0.0"), e, new PointF(imgXPos + (5 * Zoom.Multiplier), imgYPos + (7 * Zoom.Multiplier)));
                                    }
                                } else {
                                    // A grid start X of 0 marks a vertical pipe at the left edge.
                                    // Its labels are drawn without a white backing.
                                    if (currentLine.PipeStart.X == 0) {
                                        //Vertical Pipe near an Outdoor
                                        if (System.paintPipeCodes) {
                                            paintPipeText(ps.code, e, new PointF(imgXPos + (2 * Zoom.Multiplier), imgYPos + (5 * Zoom.Multiplier)));
                                        }

                                        if (System.paintPipeLengths) {
                                            paintPipeText(pipe.pipeLength.ToString("0.0"), e, new PointF(imgXPos + (3 * Zoom.Multiplier), imgYPos - (5 * Zoom.Multiplier)));

                                        }
                                    } else {
                                        //Vertical Pipe not near the outdoors
                                        if (headerDrawn) {
                                            // These offsets are plain pixels and are not scaled by
                                            // zoom. Without a single branch the label moves to the
                                            // segment's upper end plus 2 pixels.
                                            imgYPos = singleBranch ? imgYPos + 4 : imgYPosAlt + 1;
                                        }

                                        if (System.paintPipeCodes) {
                                            paintPipeTextOnWhite(ps.code, e, new PointF(imgXPos + (3 * Zoom.Multiplier), imgYPos));
                                        }

                                        if (System.paintPipeLengths) {
                                            string s = pipe.pipeLength.ToString("0.0");
                                            // The length is right-aligned to the left of the line.
                                            // Its measured width is subtracted so that its right
                                            // edge ends 3 scaled units left of the anchor.
                                            paintPipeTextOnWhite(s, e, new PointF(imgXPos - ((3 * Zoom.Multiplier) + e.MeasureString(s, IUModel).Width), imgYPos));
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
        /// Variant that blanks a white rectangle behind the text so it stays readable over drawn
        /// lines.
        /// </summary>
        private void paintPipeTextOnWhite(string s, Graphics e, PointF p) {
            paintPipeText(s, e, p, true);
        }
        private void paintPipeText(string s, Graphics e, PointF p) {
            paintPipeText(s, e, p, false);
        }
        /// <summary>
        /// The text is measured first so that the optional white fill and the layout rectangle are
        /// exactly the string's size in IUModel, with the top-left corner at p.
        /// </summary>
        private void paintPipeText(string s, Graphics e, PointF p, bool pIsOnWhite) {
            SizeF sz = e.MeasureString(s, IUModel);
            RectangleF rec = new RectangleF(p.X, p.Y, sz.Width, sz.Height);

            if (pIsOnWhite) {
                SolidBrush brush = new SolidBrush(Color.White);
                e.FillRectangle(brush, p.X, p.Y, sz.Width, sz.Height);
            }

            e.DrawString(s, IUModel, Brushes.Black, rec);
        }
        #endregion

        #region Accessor Methods

        /// <summary>
        /// Linear search over every line of every pipe. It returns the first pipe containing a line
        /// that System.linesAreSame matches, or null when none does.
        /// </summary>
        public TPipe GetParentFromLine(TPipeLine pipeLine) {
            for (int i = 0; i < System.Pipes.Count; i++) {
                TPipe headPipe = ((TPipe)System.Pipes[i]);
                for (int j = 0; j < headPipe.PipeLines.Count; j++) {
                    if (System.linesAreSame(((TPipeLine)headPipe.PipeLines[j]), pipeLine)) {
                        return headPipe;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Offsets shrink by 2 per order step, so order 2 gives co + 14. Orders outside 0–3,
        /// including negatives, return co unchanged.
        /// </summary>
        private float AdjustHeaderPipesForOrder(int order, float co) {
            switch (order) {
                case 0: return co + 18;
                case 1: return co + 16;
                case 2: return co + 14;
                case 3: return co + 12;
                default: return co;
            }
        }

        /// <summary>
        /// Only orders 0 and 1 are shifted, by 12 and 10. Every other order returns co.
        /// </summary>
        private float AdjustBranchPipesForOrder(int order, float co) {
            switch (order) {
                case 0: return co + 12;
                case 1: return co + 10;
                default: return co;
            }
        }

        /// <summary>
        /// Unlike the paint code, this conversion applies no scroll offset or margin. additional is
        /// added to both axes.
        /// </summary>
        private PointF TranslateXY(TImageObject image, float additional) {
            return new PointF(image.XPos * (GRID_SPACE_X * Zoom.Zoom) + additional, image.YPos * (GRID_SPACE_Y * Zoom.Zoom) + additional);
        }

        /// <summary>
        /// Same scaling as the image overload, for raw grid coordinates with no offset.
        /// </summary>
        private PointF TranslateXY(float x, float y) {
            return new PointF(x * (GRID_SPACE_X * Zoom.Zoom), y * (GRID_SPACE_Y * Zoom.Zoom));
        }


        /// <summary>
        /// Empties all of the system's drawing, piping and selection collections, then removes the
        /// project controllers tied to this system. The branch and control wire refresh runs last
        /// so it works on the emptied state.
        /// </summary>
        public override void ClearCanvas() {
            System.PipeLines.Clear();
            System.Branches.Clear();
            System.DrawingObjects.Clear();
            System.OutdoorUnits.Clear();
            System.PipingObjects.Clear();
            System.Pipes.Clear();
            System.ControlWires.Clear();
            System.Warnings.Clear();
            System.BallValves.Clear();
            SelectHotspots.Clear();
            MultiSelectionList.Clear();
            MultiSelectionCopyList.Clear();
            // Shrinks the hotspot list's capacity after clearing so its storage is released as
            // well as its entries.
            SelectHotspots.TrimToSize();

            //Reset the system boundry when we are clearing the canvas.
            System._SystemBoundry = new RectangleF(0, 0, 0, 0);
            // Runs after the collections are cleared but before the refreshes. It touches only the
            // project's controller list, not the system's own collections.
            ClearAllProjectControllersRelatedToSystem(System);

            refreshBranches();
            refreshControWires();
        }

        /// <summary>
        /// Removes the system controllers of the project that refer to the given system.
        /// </summary>
        /// <param name="inputSystem"></param>
        private void ClearAllProjectControllersRelatedToSystem(TSystem inputSystem) {
            // Keeping a list to be removed later.
            ArrayList projControlsMarkForRemoval = new ArrayList();

            // Removal is done in a second pass because deleting inside the first foreach would
            // change projectControllers while it is being enumerated.
            TSystemController jproj;
            foreach (object o in inputSystem.project.projectControllers) {
                jproj = o as TSystemController;
                // Checking whether ProjectController is
                // of type System Controller.
                if (jproj != null &&
                    (jproj.SCtype == (int)TSystemController.EnumSYSTEMTYPE.SYSTEM &&
                    object.ReferenceEquals(jproj.systemRef, inputSystem))) {
                    // A controller matches only when its type is SYSTEM and it refers to this
                    // exact system instance. Reference comparison is used, so an equal but
                    // distinct system object does not match.
                    projControlsMarkForRemoval.Add(o);
                }
            }
            // Removing the marked project controllers.
            foreach (object o in projControlsMarkForRemoval) {
                // Each marked object is removed from the project's list by the collection's own
                // Remove.
                inputSystem.project.projectControllers.Remove(o);
            }
        }

        #endregion

        #region Method Painting and Route Finding Methods

        /// <summary>
        /// Recursively traces one line toward the endpoint chosen by processCurrentStart. It
        /// collects neighbouring lines as bends, T-junctions or side streets, then recurses into
        /// them in that grouped order: side streets, T-junctions, bends. linesAlreadyProcessed and
        /// newAndRetainedBranches are shared across the whole recursion. selectionLines is the
        /// caller's list and is modified in place. A line that ends with no bend or T-junction
        /// closes the pipe and links units at its endpoint.
        /// </summary>
        public void processLine(ArrayList allLines, TPipeLine currentLine, bool processCurrentStart, ArrayList linesAlreadyProcessed, ArrayList newAndRetainedBranches, object parentObject, ArrayList selectionLines, float prevSelectionX, float prevSelectionY) {
            // Marks the line as consumed by the trace before any neighbour is examined.
            currentLine.addedToPipe = true;

            float tempX = 0;
            float tempY = 0;
            // tempX and tempY are the end being traced toward. The trace entered at prevSelectionX
            // and prevSelectionY.
            if (processCurrentStart) {
                tempX = currentLine.PipeStart.X;
                tempY = currentLine.PipeStart.Y;
            } else {
                tempX = currentLine.PipeEnd.X;
                tempY = currentLine.PipeEnd.Y;
            }

            ArrayList continuations = new ArrayList();
            for (int i = 0; i < allLines.Count; i++) {
                TPipeLine innerLoopLine = (TPipeLine)allLines[i];
                // Skips the line itself, lines that do not touch it and lines already consumed, so
                // shared points cannot loop the recursion.
                if (innerLoopLine != currentLine && System.linesIntersect(currentLine, innerLoopLine) && !linesAlreadyProcessed.Contains(innerLoopLine)) {
                    // A neighbour starting at the traced point is a bend. continueFromStartPoint
                    // false makes the recursive call trace it toward its PipeEnd.
                    if (innerLoopLine.PipeStart.X == tempX && innerLoopLine.PipeStart.Y == tempY) {
                        continuations.Add(new TLineContinuation {
                            line = innerLoopLine, continueFromStartPoint = false, parentObject = parentObject,
                            prevSelectionX = tempX, prevSelectionY = tempY, bend = true, retainSelection = true });
                    } else if (innerLoopLine.PipeEnd.X == tempX && innerLoopLine.PipeEnd.Y == tempY) {
                        continuations.Add(new TLineContinuation {
                            line = innerLoopLine, continueFromStartPoint = true, parentObject = parentObject,
                            prevSelectionX = tempX, prevSelectionY = tempY, bend = true, retainSelection = true });
                    } else {
                        //Create Temp Line with Intersectios Points
                        TPipeLine tempPL = new TPipeLine();
                        if (processCurrentStart) {
                            tempPL.PipeStart.X = currentLine.PipeStart.X;
                            tempPL.PipeStart.Y = currentLine.PipeStart.Y;
                            tempPL.PipeEnd.X = currentLine.PipeStart.X;
                            tempPL.PipeEnd.Y = currentLine.PipeStart.Y;
                        } else {
                            tempPL.PipeStart.X = currentLine.PipeEnd.X;
                            tempPL.PipeStart.Y = currentLine.PipeEnd.Y;
                            tempPL.PipeEnd.X = currentLine.PipeEnd.X;
                            tempPL.PipeEnd.Y = currentLine.PipeEnd.Y;
                        }

                        // The traced point lies inside the neighbour, so the neighbour is split at
                        // the point into two T-junction halves. For example, a current line ending
                        // at (4,2) and a neighbour from (4,0) to (4,6) give (4,0)-(4,2), traced to
                        // (4,0), and (4,2)-(4,6), traced to (4,6).
                        if (System.linesIntersect(tempPL, innerLoopLine)) {
                            //Triple Branch
                            innerLoopLine.addedToPipe = true;
                            TPipeLine EListPL = new TPipeLine();
                            EListPL.PipeStart.X = innerLoopLine.PipeStart.X;
                            EListPL.PipeStart.Y = innerLoopLine.PipeStart.Y;
                            EListPL.PipeEnd.X = tempX;
                            EListPL.PipeEnd.Y = tempY;
                            continuations.Add(new TLineContinuation {
                                line = EListPL, continueFromStartPoint = true,
                                prevSelectionX = tempX, prevSelectionY = tempY, TJunction = true, retainSelection = false });

                            TPipeLine EList1PL = new TPipeLine();
                            EList1PL.PipeStart.X = tempX;
                            EList1PL.PipeStart.Y = tempY;
                            EList1PL.PipeEnd.X = innerLoopLine.PipeEnd.X;
                            EList1PL.PipeEnd.Y = innerLoopLine.PipeEnd.Y;
                            continuations.Add(new TLineContinuation {
                                line = EList1PL, continueFromStartPoint = false,
                                prevSelectionX = tempX, prevSelectionY = tempY, TJunction = true, retainSelection = false });
                            // The original neighbour is marked processed so that only its two
                            // halves are traced from here on.
                            linesAlreadyProcessed.Add(innerLoopLine);
                        } else {
                            // Otherwise one of the neighbour's ends may lie on the current line.
                            // endA and endB are zero-length points at those ends, used to test
                            // which one touches it.
                            TPipeLine endA = new TPipeLine();
                            endA.PipeStart.X = innerLoopLine.PipeStart.X;
                            endA.PipeStart.Y = innerLoopLine.PipeStart.Y;
                            endA.PipeEnd.X = innerLoopLine.PipeStart.X;
                            endA.PipeEnd.Y = innerLoopLine.PipeStart.Y;

                            TPipeLine endB = new TPipeLine();
                            endB.PipeStart.X = innerLoopLine.PipeEnd.X;
                            endB.PipeStart.Y = innerLoopLine.PipeEnd.Y;
                            endB.PipeEnd.X = innerLoopLine.PipeEnd.X;
                            endB.PipeEnd.Y = innerLoopLine.PipeEnd.Y;
                            if (System.linesIntersect(endA, currentLine)) {
                                // The touching end must differ from both ends of the current line.
                                // Endpoint contacts are already handled as bends.
                                if (endA.PipeStart.X != currentLine.PipeStart.X || endA.PipeStart.Y != currentLine.PipeStart.Y) {
                                    if (endA.PipeStart.X != currentLine.PipeEnd.X || endA.PipeStart.Y != currentLine.PipeEnd.Y) {
                                        float distanceX = 0;
                                        float distanceY = 0;
                                        // The distance is measured from the end the trace entered
                                        // by. For example, for a current line (0,5)-(10,5) traced
                                        // to (10,5) and a neighbour starting at (3,5), dx = 3 and
                                        // dy = 0, giving a distance of 3.
                                        if (processCurrentStart) {
                                            distanceX = innerLoopLine.PipeStart.X - currentLine.PipeEnd.X;
                                            distanceY = innerLoopLine.PipeStart.Y - currentLine.PipeEnd.Y;
                                        } else {
                                            distanceX = innerLoopLine.PipeStart.X - currentLine.PipeStart.X;
                                            distanceY = innerLoopLine.PipeStart.Y - currentLine.PipeStart.Y;
                                        }

                                        TLineContinuation sideStreet = new TLineContinuation {
                                            line = innerLoopLine, continueFromStartPoint = false,
                                            prevSelectionX = innerLoopLine.PipeStart.X, prevSelectionY = innerLoopLine.PipeStart.Y,
                                            sideStreet = true, retainSelection = false };
                                        // Axis-aligned offsets use the absolute difference
                                        // directly. Only diagonal ones take the square root, so dx
                                        // 3 and dy 4 give 5.
                                        float distance = distanceX * distanceX + distanceY * distanceY;
                                        if (distance > 0) {
                                            if (distanceX == 0) {
                                                sideStreet.distance = Math.Abs(distanceY);
                                            } else if (distanceY == 0) {
                                                sideStreet.distance = Math.Abs(distanceX);
                                            } else {
                                                sideStreet.distance = Convert.ToSingle(Math.Sqrt(distance));
                                            }
                                        } else {
                                            sideStreet.distance = 0;
                                        }

                                        continuations.Add(sideStreet);
                                    }
                                }
                            } else if (System.linesIntersect(endB, currentLine)) {
                                // Mirror of the endA case for the neighbour's far end. This
                                // continuation traces back toward the neighbour's PipeStart.
                                if (endB.PipeStart.X != currentLine.PipeStart.X || endB.PipeStart.Y != currentLine.PipeStart.Y) {
                                    if (endB.PipeStart.X != currentLine.PipeEnd.X || endB.PipeStart.Y != currentLine.PipeEnd.Y) {
                                        float distanceX = 0;
                                        float distanceY = 0;
                                        if (processCurrentStart) {
                                            distanceX = innerLoopLine.PipeEnd.X - currentLine.PipeEnd.X;
                                            distanceY = innerLoopLine.PipeEnd.Y - currentLine.PipeEnd.Y;
                                        } else {
                                            distanceX = innerLoopLine.PipeEnd.X - currentLine.PipeStart.X;
                                            distanceY = innerLoopLine.PipeEnd.Y - currentLine.PipeStart.Y;
                                        }

                                        TLineContinuation sideStreet = new TLineContinuation {
                                            line = innerLoopLine, continueFromStartPoint = true,
                                            prevSelectionX = innerLoopLine.PipeEnd.X, prevSelectionY = innerLoopLine.PipeEnd.Y,
                                            sideStreet = true, retainSelection = false };
                                        float distance = distanceX * distanceX + distanceY * distanceY;
                                        if (distance > 0) {
                                            if (distanceX == 0) {
                                                sideStreet.distance = Math.Abs(distanceY);
                                            } else if (distanceY == 0) {
                                                sideStreet.distance = Math.Abs(distanceX);
                                            } else {
                                                sideStreet.distance = Convert.ToSingle(Math.Sqrt(distance));
                                            }
                                        } else {
                                            sideStreet.distance = 0;
                                        }

                                        continuations.Add(sideStreet);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The current line is marked processed only after the scan, so recursive calls below
            // cannot pick it up again as a neighbour.
            linesAlreadyProcessed.Add(currentLine);

            bool sideStreetProcessed = false;
            // The split point starts where the trace entered. Each side street then advances it
            // along the current line.
            float sideStreetX = prevSelectionX;
            float sideStreetY = prevSelectionY;
            // namedAList snapshots the incoming selection for the straight-run case at the end.
            ArrayList namedAList = (ArrayList)selectionLines.Clone();
            if (continuations.Count > 0) {
                ArrayList S = new ArrayList();
                for (int k = 0; k < continuations.Count; k++) {
                    TLineContinuation temPLT = ((TLineContinuation)continuations[k]);
                    if (temPLT.sideStreet) {
                        sideStreetProcessed = true;
                        // Only side streets go into the sort, keyed by their distance. TSorter
                        // fixes the order in which they are split off.
                        S.Add(new TSortItem { value = temPLT.distance, objectRef = temPLT });
                    }

                }
                TSorter.sort(S);
                for (int p = 0; p < S.Count; p++) {
                    TSortItem SItem = (TSortItem)S[p];
                    TLineContinuation temPLT = (TLineContinuation)SItem.objectRef;

                    // The first side street extends the incoming selection into its pipe. Each
                    // later one starts a fresh pipe from the previous split point.
                    if (p != 0) {
                          selectionLines.Clear();
                    }

                    // The segment runs from the last split point to this junction. For example,
                    // entering at (0,5) with junctions at 3 and 7 gives pipes (0,5)-(3,5) and then
                    // (3,5)-(7,5).
                    TPipeLine sLine = new TPipeLine();
                    sLine.PipeStart.X = sideStreetX;
                    sLine.PipeStart.Y = sideStreetY;
                    sLine.PipeEnd.X = temPLT.prevSelectionX;
                    sLine.PipeEnd.Y = temPLT.prevSelectionY;

                    selectionLines.Add(sLine);
                    sideStreetX = sLine.PipeEnd.X;
                    sideStreetY = sLine.PipeEnd.Y;
                    TPipe tPipe = this.addLogicalPipe(parentObject, selectionLines);
                    string selectedOUTOrientation = System.getOUTPieceOrientation(temPLT.line, temPLT.continueFromStartPoint);
                    // The branch created at the junction becomes parentObject. The next
                    // side-street pipe, the recursive trace and all later pipes in this call hang
                    // from it.
                    parentObject = System.processBranch(newAndRetainedBranches, sideStreetX, sideStreetY, System.getBranchOrientation(currentLine, processCurrentStart), selectedOUTOrientation, tPipe);

                    // The side line starts a new pipe, so it receives an empty selection and
                    // begins at its own junction point.
                    processLine(allLines, temPLT.line, temPLT.continueFromStartPoint, linesAlreadyProcessed, newAndRetainedBranches, parentObject, new ArrayList(), temPLT.prevSelectionX, temPLT.prevSelectionY);
                    // Cleared so that the final straight run contains only the segment after the
                    // last side street.
                    namedAList.Clear();
                }

                // Each T-junction pipe is parented to the object current before this loop.
                // parentObject is replaced by each new branch and passed into that branch's
                // recursion.
                object tempParentObject = parentObject;
                bool firstTime = true;
                for (int i = 0; i < continuations.Count; i++) {
                    TLineContinuation jLPoints = ((TLineContinuation)continuations[i]);
                    if (jLPoints.TJunction) {
                        ArrayList stillAnotherList = (ArrayList)selectionLines.Clone();
                        TPipeLine endPoint = new TPipeLine();
                        endPoint.PipeStart.X = sideStreetX;
                        endPoint.PipeStart.Y = sideStreetY;
                        if (processCurrentStart) {
                            endPoint.PipeEnd.X = currentLine.PipeStart.X;
                            endPoint.PipeEnd.Y = currentLine.PipeStart.Y;
                        } else {
                            endPoint.PipeEnd.X = currentLine.PipeEnd.X;
                            endPoint.PipeEnd.Y = currentLine.PipeEnd.Y;
                        }
                        // The closing segment up to the junction is added once. The second T half
                        // reuses the selection that already contains it.
                        if (firstTime) {
                            selectionLines.Add(endPoint);
                            firstTime = false;
                        }
                        ArrayList anotherList = (ArrayList)selectionLines.Clone();
                        TPipe tPipe = this.addLogicalPipe(tempParentObject, anotherList);
                        string selectedOUTOrientation = System.getOUTPieceOrientation(currentLine, !processCurrentStart);
                        parentObject = System.processBranch(newAndRetainedBranches, endPoint.PipeEnd.X, endPoint.PipeEnd.Y, System.getBranchOrientation(currentLine, processCurrentStart), selectedOUTOrientation, tPipe);

                        // The T-junction half is traced with an empty selection, so it starts a
                        // new pipe.
                        stillAnotherList.Clear();
                        processLine(allLines, jLPoints.line, jLPoints.continueFromStartPoint, linesAlreadyProcessed, newAndRetainedBranches, parentObject, stillAnotherList, jLPoints.prevSelectionX, jLPoints.prevSelectionY);
                    }
                }
                for (int i = 0; i < continuations.Count; i++) {
                    TLineContinuation jLPointsSecond = ((TLineContinuation)continuations[i]);
                    if (jLPointsSecond.bend) {
                        ArrayList two = (ArrayList)selectionLines.Clone();
                        TPipeLine endb = new TPipeLine();
                        endb.PipeStart.X = sideStreetX;
                        endb.PipeStart.Y = sideStreetY;
                        if (processCurrentStart) {
                            endb.PipeEnd.X = currentLine.PipeStart.X;
                            endb.PipeEnd.Y = currentLine.PipeStart.Y;
                        } else {
                            endb.PipeEnd.X = currentLine.PipeEnd.X;
                            endb.PipeEnd.Y = currentLine.PipeEnd.Y;
                        }
                        two.Add(endb);
                        // After a T-junction the branch becomes a triple and the bend starts a new
                        // pipe. Without one, the selection plus the segment to the corner is
                        // carried into the bend, so the pipe continues around it with no new
                        // branch.
                        if (!firstTime) {
                            if (parentObject is TBranchImageLocation) {
                                ((TBranchImageLocation)parentObject).triple = true;
                            }
                            processLine(allLines, jLPointsSecond.line, jLPointsSecond.continueFromStartPoint, linesAlreadyProcessed, newAndRetainedBranches, parentObject, new ArrayList(), jLPointsSecond.prevSelectionX, jLPointsSecond.prevSelectionY);
                        } else {
                            processLine(allLines, jLPointsSecond.line, jLPointsSecond.continueFromStartPoint, linesAlreadyProcessed, newAndRetainedBranches, parentObject, two, jLPointsSecond.prevSelectionX, jLPointsSecond.prevSelectionY);
                        }
                    }
                }
            }
            // basicContinous stays true when no bend or T-junction was found, for example a line
            // with only side streets or none at all. The trace ends here.
            bool basicContinous = true;
            for (int i = 0; i < continuations.Count; i++) {
                if (((TLineContinuation)continuations[i]).bend || ((TLineContinuation)continuations[i]).TJunction) {
                    basicContinous = false;
                    break;
                }
            }
            if (basicContinous) {
                //Process current Line
                TPipeLine currentProcessLine = new TPipeLine();
                // The final segment starts at the last side-street split point, or at the entry
                // point when there were none, and ends at the traced endpoint.
                if (sideStreetProcessed) {
                    currentProcessLine.PipeStart.X = sideStreetX;
                    currentProcessLine.PipeStart.Y = sideStreetY;
                } else {
                    currentProcessLine.PipeStart.X = prevSelectionX;
                    currentProcessLine.PipeStart.Y = prevSelectionY;
                }
                currentProcessLine.PipeEnd.X = tempX;
                currentProcessLine.PipeEnd.Y = tempY;
                namedAList.Add(currentProcessLine);
                TPipe tPipe = this.addLogicalPipe(parentObject, namedAList);

                #region Hotspot Linking Block

                int inds;
                TIndoor ind;
                // Each indoor unit is tested against the traced endpoint for parenting to the
                // closing pipe.
                for (inds = 0; inds < System.DrawingObjects.Count; inds++) {
                    if (System.DrawingObjects[inds] is TIndoor) {
                        ind = (TIndoor)System.DrawingObjects[inds];
                        // The unit and the endpoint must share the same truncated grid cell.
                        if (Math.Truncate((double)ind.XPos) == Math.Truncate((double)tempX) &&
                           Math.Truncate((double)ind.YPos) == Math.Truncate((double)tempY)) {
                            // The endpoint must also sit at the cell's middle: cell + 0.5 on both
                            // axes, compared as one-decimal strings. For example, XPos 3.2 and
                            // YPos 7.9 match an endpoint (3.5, 7.5), and 3.4999 formats as "3.5"
                            // too.
                            if (tempX.ToString("0.0") == (Math.Truncate((double)ind.XPos) + 0.5).ToString("0.0")) {
                                if (tempY.ToString("0.0") == (Math.Truncate((double)ind.YPos) + 0.5).ToString("0.0")) {
                                    ind.parentObject = tPipe;
                                }
                            }
                        }
                    }
                }

                int outds;
                TOutdoor outd;
                for (outds = 0; outds < System.OutdoorUnits.Count; outds++) {
                    outd = (TOutdoor)System.OutdoorUnits[outds];
                    if (Math.Truncate((double)outd.XPos) == Math.Truncate((double)tempX) &&
                       Math.Truncate((double)outd.YPos) == Math.Truncate((double)tempY)) {
                        if (tempX.ToString("0.0") == (Math.Truncate((double)outd.XPos) + 0.5).ToString("0.0")) {
                            // Outdoor units use a Y offset of 0.6 instead of 0.5, so an outdoor
                            // unit in row 7 links only to an endpoint whose Y formats as "7.6".
                            if (tempY.ToString("0.0") == (Math.Truncate((double)outd.YPos) + 0.6f).ToString("0.0")) {
                                outd.parentObject = tPipe;
                            }
                        }
                    }
                }

                #endregion Hotspot Linking Block
            }
        }
        #endregion


    }
}
