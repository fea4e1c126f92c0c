/*
 * Paints valves, wiring branches, selection highlights, the system boundary and link stubs onto
 * the canvas, and checks pipe and wire routes against indoor unit centres. Most painters map a
 * grid position to pixels as position times grid spacing times zoom, minus the scroll offset, plus
 * MarginBuffer. PaintSNet leaves out MarginBuffer. Shared pens such as HighLightPen and OverLayPen
 * are set again in each painter before use, so one painter's colour or width does not carry into
 * the next. The wheel handler changes zoom and then moves the pipe input control to match the new
 * scale.
 */
namespace LanriDor {
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Printing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using System.Collections.Generic;
	using LanriDor.Components;
	using DevExpress.XtraEditors;
	using global::Vrf.Design.Components;
	using global::Vrf.Dxf;
	using global::Vrf.Dxf.Controls;
	using global::Vrf.Dxf.Presenters;
	using global::Vrf.Design;
	using global::Vrf.Dxf.Renderers;

	public partial class TCanvas : CanvasBase {
		/// <summary>
		/// Returns 8 when the solenoid sits where exactly two pipe lines meet and at least one of
		/// them is horizontal; otherwise 0. b1 implies b2, so the test is the same as b2 alone. A
		/// line counts when its start or end matches the solenoid position exactly. The search
		/// stops once two lines are found. If Pipes is null or empty, or fewer than two lines touch
		/// the point, the result is 0.
		/// </summary>
		private int GetSVKModelIDOffset(TSolenoid solenoid) {
			int offsetY = 0;
			List<TPipeLine> linesConnectedToCurrentID = new List<TPipeLine>();

			if ((System.Pipes != null) && (System.Pipes.Count > 0)) {
				foreach (object o in System.Pipes) {
					TPipe pipe = o as TPipe;

					if ((pipe != null) && (pipe.PipeLines != null) && (pipe.PipeLines.Count > 0)) {
						foreach (object ob in pipe.PipeLines) {
							TPipeLine pipeline = ob as TPipeLine;

							if (pipeline != null) {
								if (((pipeline.PipeStart.X == solenoid.XPos) && (pipeline.PipeStart.Y == solenoid.YPos)) || ((pipeline.PipeEnd.X == solenoid.XPos) && (pipeline.PipeEnd.Y == solenoid.YPos))) {
									linesConnectedToCurrentID.Add(pipeline);
								}
							}

							// Checked after every pipeline, including null ones, so the inner loop
							// ends as soon as a second match is found.
							if (linesConnectedToCurrentID.Count == 2) {
								break;
							}
						}
					}

					if (linesConnectedToCurrentID.Count == 2) {
						break;
					}
				}

				if (linesConnectedToCurrentID.Count == 2) {
					bool b1 = (linesConnectedToCurrentID[0].PipeStart.Y == linesConnectedToCurrentID[0].PipeEnd.Y) && (linesConnectedToCurrentID[1].PipeStart.Y == linesConnectedToCurrentID[1].PipeEnd.Y);
					bool b2 = (linesConnectedToCurrentID[0].PipeStart.Y == linesConnectedToCurrentID[0].PipeEnd.Y) || (linesConnectedToCurrentID[1].PipeStart.Y == linesConnectedToCurrentID[1].PipeEnd.Y);

					if (b1 || b2) {
						offsetY = 8;
					}
				}
			}

			return offsetY;
		}

		private void PaintBallValves(Graphics e) {
			System.analyseBallValves();

			// Both branches use the same rectangle: it is centred by half the horizontal thumbnail
			// size and sized by ball_diag_thumb. Only the image differs. For example, with grid
			// spacing 20, zoom 1.5, XPos 4 and scroll 10, the centre is at 4*30-10 = 110 before
			// the half-width (integer division) is taken off and MarginBuffer is added.
			for (int i = 0; i < System.BallValves.Count; i++) {
				TBallValve ballvalve = (TBallValve)System.BallValves[i];

				if (ballvalve.horzAlignment) {
					e.DrawImage(
						TImages.ball_diag_thumb_horz,
						new RectangleF(
								ballvalve.XPos * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value - TImages.ball_diag_thumb_horz.Width / 2 + MarginBuffer,
								ballvalve.YPos * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value - TImages.ball_diag_thumb_horz.Height / 2 + MarginBuffer,
								TImages.ball_diag_thumb.Width,
								TImages.ball_diag_thumb.Height));
				} else {
					e.DrawImage(
						TImages.ball_diag_thumb,
						new RectangleF(
								ballvalve.XPos * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value - TImages.ball_diag_thumb_horz.Width / 2 + MarginBuffer,
								ballvalve.YPos * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value - TImages.ball_diag_thumb_horz.Height / 2 + MarginBuffer,
								TImages.ball_diag_thumb.Width,
								TImages.ball_diag_thumb.Height));
				}
			}

		}

		/// <summary>
		/// Draws a rounded one-cell highlight at a grid position. The type picks the fill: 1 to 3
		/// are diagonal gradients from the top-left to the bottom-right corner, and 4 is a
		/// transparent fill with a thicker pale green border.
		/// </summary>
		private void PaintSelectionBox(Graphics e, PointF selection, int type) {

			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			// Resets the shared pen on every call, because type 4 changes it to green width 2 and
			// that would otherwise persist into later highlights.
			HighLightPen.Color = global::System.Drawing.Color.FromArgb(153, 222, 253);
			HighLightPen.Width = 1;

			// Convert.ToInt32 rounds to the nearest integer, so the corner and size land on whole
			// pixels. For example, selection.X 2.5 at spacing 20 and zoom 1 gives 50 plus the
			// margin, minus the scroll.
			int x = Convert.ToInt32(selection.X * GRID_SPACE_X * Zoom.Zoom + MarginBuffer - HorizontalScroll.Value);
			int y = Convert.ToInt32(selection.Y * GRID_SPACE_Y * Zoom.Zoom + MarginBuffer - VerticalScroll.Value);
			int width = Convert.ToInt32(1 * GRID_SPACE_X * Zoom.Zoom);
			int height = Convert.ToInt32(1 * GRID_SPACE_Y * Zoom.Zoom);
			int c = 6; // radius of the rounded corner.

			System.Drawing.Drawing2D.LinearGradientBrush linGrBrush = null;

			if (type == 1) {
				linGrBrush = new LinearGradientBrush(new System.Drawing.Point(x, y), new System.Drawing.Point(x + width, y + height), global::System.Drawing.Color.FromArgb(239, 248, 253), global::System.Drawing.Color.FromArgb(213, 239, 252));
			} else if (type == 2) {
				linGrBrush = new LinearGradientBrush(new System.Drawing.Point(x, y), new System.Drawing.Point(x + width, y + height), global::System.Drawing.Color.FromArgb(239, 248, 253), global::System.Drawing.Color.LightSalmon);
			} else if (type == 3) {
				linGrBrush = new LinearGradientBrush(new System.Drawing.Point(x, y), new System.Drawing.Point(x + width, y + height), global::System.Drawing.Color.White, global::System.Drawing.Color.LightGray);
			} else if (type == 4) {
				Rectangle boundry = new Rectangle(new System.Drawing.Point(x, y), new Size(width, height));

				linGrBrush = new LinearGradientBrush(boundry, global::System.Drawing.Color.Transparent, global::System.Drawing.Color.Transparent, LinearGradientMode.Horizontal);
				HighLightPen.Color = global::System.Drawing.Color.PaleGreen;
				HighLightPen.Width = 2;
			}

			// Builds the outline clockwise from the top edge, with four quarter arcs of diameter
			// 2c (12 px) at the corners. CloseFigure joins the last arc back to the first line.
			path.AddLine(x + c, y, x + width - c * 2, y);
			path.AddArc(x + width - c * 2, y, c * 2, c * 2, 270, 90);
			path.AddLine(x + width, y + c, x + width, y + height - c * 2);
			path.AddArc(x + width - c * 2, y + height - c * 2, c * 2, c * 2, 0, 90);
			path.AddLine(x + width - c * 2, y + height, x + c, y + height);
			path.AddArc(x, y + height - c * 2, c * 2, c * 2, 90, 90);
			path.AddLine(x, y + height - c * 2, x, y + c);
			path.AddArc(x, y, c * 2, c * 2, 180, 90);
			path.CloseFigure();

			// The outline is drawn before the fill, so the fill covers the inner half of the
			// stroke. For type 4 the transparent fill leaves the whole border visible.
			e.DrawPath(HighLightPen, path);
			e.FillPath(linGrBrush, path);
			// The brush and path are created on each call, so they are released here.
			linGrBrush.Dispose();
			path.Dispose();
		}

		#region MouseEvents
		protected override void OnMouseWheel(MouseEventArgs e) {
			// Wheel deltas are normally multiples of 120, so any notch up zooms in and any notch
			// down zooms out. A delta of exactly 1 does neither.
			if (e.Delta > 1) {
				this.ZoomIn();

			} else if (e.Delta < 1) {
				this.ZoomOut();

			}

			// The pipe input control is positioned in zoomed canvas coordinates, so it is moved
			// and repainted after the zoom, but only while it is editing a piping object.
			if (pipeInput.PipingObject != null) {
				pipeInput.UpdateLocation();
				pipeInput.Refresh();
			}
		}
		#endregion

		private void ShowBalloon(TImageObject imageObject, Point showAt) {
		}

		/// <summary>
		/// Uses exact equality of the Y values, so a zero-length line also counts as horizontal.
		/// </summary>
		private bool isLineHorizontal(TPipeLine pipeLine) {

			bool horizontal = false;

			if (pipeLine.PipeStart.Y == pipeLine.PipeEnd.Y) {
				horizontal = true;
			}
			return horizontal;
		}

		/// <summary>
		/// Sets the shared overlay pen to solid and width 1 before drawing, because other painters
		/// can change it.
		/// </summary>
		private void PaintSystemBoundry(Graphics e) {
			OverLayPen.Width = 1;
			TSystem sys = System;
			OverLayPen.Color = TIndicationSettings.SystemBoundryColour;
			OverLayPen.DashStyle = global::System.Drawing.Drawing2D.DashStyle.Solid;
			if (System.paintSystemBOundry) {
				// _SystemBoundry.Width and Height act as right and bottom edges already in zoomed
				// pixels, and the scaled origin is subtracted from them. For example, X 2 at 30 px
				// per cell and Width 300 give a left edge at 60 and a width of 240, which ends at
				// pixel 300 before scroll and margin are applied.
				e.DrawRectangle(OverLayPen,
								((sys._SystemBoundry.X) * (GRID_SPACE_X * Zoom.Zoom)) - HorizontalScroll.Value + MarginBuffer,
								((sys._SystemBoundry.Y) - 0) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value + MarginBuffer,
								(sys._SystemBoundry.Width) - (sys._SystemBoundry.X * (GRID_SPACE_X * Zoom.Zoom)),
								sys._SystemBoundry.Height - (sys._SystemBoundry.Y * (GRID_SPACE_Y * Zoom.Zoom))
							);
			}
		}

		/// <summary>
		/// Advances y by one row height that alternates: even rows add the grid height plus
		/// _miniGridSpaceY, and odd rows subtract it. With height 20 and mini spacing 4, row 0 adds
		/// 24 and row 1 adds 16, so every pair adds 40. The ref y is updated and also returned. A
		/// negative odd row gives a remainder of -1 and is treated as odd.
		/// </summary>
		private float GetSelecedAreaHeight(int currRow, ref float y) {
			if (currRow % 2 == 0)
				y = y + (GRID_SPACE_Y * Zoom.Zoom + _miniGridSpaceY);
			else
				y = y + (GRID_SPACE_Y * Zoom.Zoom - _miniGridSpaceY);
			return y;
		}

		private void PaintSNet(Graphics e, TSystem system) {
			// Picks the outdoor unit with the smallest XPos. The starting value of 10000 means
			// units at 10000 or beyond are never chosen, and on a tie the first unit in the list
			// is kept.
			TOutdoor outdoorToConnect = null;
			float leftMostValue = 10000;

			if (system.OutdoorUnits.Count > 0) {
				for (int i = 0; i < system.OutdoorUnits.Count; i++) {
					TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[i];

					if (outdoor.XPos < leftMostValue) {
						leftMostValue = outdoor.XPos;
						outdoorToConnect = outdoor;
					}
				}

				if (outdoorToConnect != null) {
					// The up stub runs left from the unit at half height, 0.2 cells across, then
					// bends up-left to 0.3 cells across and 0.45 cells down. For XPos 5 it spans x
					// 5 to 4.8 to 4.7.
					if (system.SNet_Up) {
						e.DrawLine(c_wirePen,
							new PointF((outdoorToConnect.XPos) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value),
							new PointF((outdoorToConnect.XPos - 0.2f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));

						e.DrawLine(c_wirePen,
							new PointF((outdoorToConnect.XPos - 0.2f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value),
							new PointF((outdoorToConnect.XPos - 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.45f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));


						// Traces the same two segments again with the second pen, so the stub is
						// drawn in two passes over identical points.
						e.DrawLine(c_wirePenPass2,
							new PointF((outdoorToConnect.XPos) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value),
							new PointF((outdoorToConnect.XPos - 0.2f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));

						e.DrawLine(c_wirePenPass2,
							new PointF((outdoorToConnect.XPos - 0.2f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.5f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value),
							new PointF((outdoorToConnect.XPos - 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.45f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));

						// Centres the label horizontally on the end of the stub and lifts it by
						// the font height so it sits above the end point.
						e.DrawString("Link", IUModel, global::System.Drawing.Brushes.RoyalBlue, new PointF((outdoorToConnect.XPos - 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - e.MeasureString("Link", IUModel).Width / 2 - HorizontalScroll.Value, (outdoorToConnect.YPos + 0.45f) * (GRID_SPACE_Y * Zoom.Zoom) - IUModel.Height - VerticalScroll.Value));
					}

					// Mirrors the up stub slightly lower: it starts at 0.55 and bends down to 0.6.
					if (system.SNet_Down) {
						e.DrawLine(c_wirePen,
							new PointF((outdoorToConnect.XPos) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.55f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value),
							new PointF((outdoorToConnect.XPos - 0.2f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.55f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));

						e.DrawLine(c_wirePen,
							new PointF((outdoorToConnect.XPos - 0.2f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.55f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value),
							new PointF((outdoorToConnect.XPos - 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.6f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));


						e.DrawLine(c_wirePenPass2,
							new PointF((outdoorToConnect.XPos) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.55f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value),
							new PointF((outdoorToConnect.XPos - 0.2f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.55f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));

						e.DrawLine(c_wirePenPass2,
							new PointF((outdoorToConnect.XPos - 0.2f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.55f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value),
							new PointF((outdoorToConnect.XPos - 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - HorizontalScroll.Value,
										(outdoorToConnect.YPos + 0.6f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));

						// Unlike the up label, this one is not lifted by the font height, so it
						// hangs below the end of the stub.
						e.DrawString("Link", IUModel, global::System.Drawing.Brushes.RoyalBlue, new PointF((outdoorToConnect.XPos - 0.3f) * (GRID_SPACE_X * Zoom.Zoom) - e.MeasureString("Link", IUModel).Width / 2 - HorizontalScroll.Value, (outdoorToConnect.YPos + 0.6f) * (GRID_SPACE_Y * Zoom.Zoom) - VerticalScroll.Value));
					}
				}
			}
		}

		private void PaintWiringBranches(Graphics e, TSystem _System) {
			for (int i = 0; i < _System.WiringBranches.Count; i++) {
				TWiringBranch wirebranch = (TWiringBranch)(_System.WiringBranches[i]);

				// A branch is painted only when V is false and visible is true.
				if (!wirebranch.V) {
					if (wirebranch.visible) {

						if (!wirebranch.Warning) {
							// Both images are scaled into the thumbnail's width and height and
							// centred on the branch point, so the full-size image shows at
							// thumbnail size.
							e.DrawImage(
							TImages.Wiring_Branch,
							(wirebranch.x * (GRID_SPACE_X * Zoom.Zoom)) - (TImages.Wiring_Branch_Thumb.Width / 2) - (float)HorizontalScroll.Value + MarginBuffer,
							(wirebranch.y * (GRID_SPACE_Y * Zoom.Zoom)) - (TImages.Wiring_Branch_Thumb.Height / 2) - (float)VerticalScroll.Value + MarginBuffer,
							(float)TImages.Wiring_Branch_Thumb.Width,
							(float)TImages.Wiring_Branch_Thumb.Height);
						} else {
							e.DrawImage(
							TImages.Wiring_Branch_Warning_Thumb,
							(wirebranch.x * (GRID_SPACE_X * Zoom.Zoom)) - (TImages.Wiring_Branch_Thumb.Width / 2) - (float)HorizontalScroll.Value + MarginBuffer,
							(wirebranch.y * (GRID_SPACE_Y * Zoom.Zoom)) - (TImages.Wiring_Branch_Thumb.Height / 2) - (float)VerticalScroll.Value + MarginBuffer,
							(float)TImages.Wiring_Branch_Thumb.Width,
							(float)TImages.Wiring_Branch_Thumb.Height);
						}

						// The label colour shows which side is set: blue for left only, red for
						// right only, and black when both or neither are set. The leading spaces
						// push the text right from the icon's top-left corner.
						if (wirebranch.OU_V) {
							if (wirebranch.Vleft && !wirebranch.Vright) {
								e.DrawString("   OU V", BranchFont, global::System.Drawing.Brushes.Blue, new System.Drawing.PointF(wirebranch.x * (GRID_SPACE_X * Zoom.Zoom) - (TImages.Wiring_Branch_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer, wirebranch.y * (GRID_SPACE_Y * Zoom.Zoom) - (TImages.Wiring_Branch_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer));
							} else if (!wirebranch.Vleft && wirebranch.Vright) {
								e.DrawString("   OU V", BranchFont, global::System.Drawing.Brushes.Red, new System.Drawing.PointF(wirebranch.x * (GRID_SPACE_X * Zoom.Zoom) - (TImages.Wiring_Branch_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer, wirebranch.y * (GRID_SPACE_Y * Zoom.Zoom) - (TImages.Wiring_Branch_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer));
							} else {
								e.DrawString("   OU V", BranchFont, global::System.Drawing.Brushes.Black, new System.Drawing.PointF(wirebranch.x * (GRID_SPACE_X * Zoom.Zoom) - (TImages.Wiring_Branch_Thumb.Width / 2) - HorizontalScroll.Value + MarginBuffer, wirebranch.y * (GRID_SPACE_Y * Zoom.Zoom) - (TImages.Wiring_Branch_Thumb.Height / 2) - VerticalScroll.Value + MarginBuffer));
							}
						}


					}
				}
			}
		}

		/// <summary>
		/// Marks a pipe as illegal when it passes strictly through an indoor unit's centre
		/// (XPos+0.5, YPos+0.5) along its own row or column. Because the comparisons are strict, an
		/// end point exactly on the centre is allowed. Pipes that are neither horizontal nor
		/// vertical are never checked and stay legal.
		/// </summary>
		private bool checkPipeIsLegal(TPipeLine pipe) {
			bool islegal = true;
			if (pipe.PipeStart.Y == pipe.PipeEnd.Y) {
				for (int i = 0; i < System.DrawingObjects.Count; i++) {
					if (System.DrawingObjects[i] is TIndoor) {
						TIndoor temp = (TIndoor)System.DrawingObjects[i];
						float x = temp.XPos + 0.5f;
						float y = temp.YPos + 0.5f;
						// Only units whose centre lies on this pipe's row matter. The two tests
						// cover the pipe running left-to-right and right-to-left, and the first
						// hit ends the scan.
						if (pipe.PipeStart.Y == y) {
							if ((pipe.PipeStart.X < x) && (pipe.PipeEnd.X > x)) {
								islegal = false;
								break;
							}
							if ((pipe.PipeEnd.X < x) && (pipe.PipeStart.X > x)) {
								islegal = false;
								break;
							}
						}
					}
				}
			} else if (pipe.PipeStart.X == pipe.PipeEnd.X) {
				for (int i = 0; i < System.DrawingObjects.Count; i++) {
					if (System.DrawingObjects[i] is TIndoor) {
						TIndoor temp = (TIndoor)System.DrawingObjects[i];
						float x = temp.XPos + 0.5f;
						float y = temp.YPos + 0.5f;
						if (pipe.PipeStart.X == x) {
							if ((pipe.PipeStart.Y < y) && (pipe.PipeEnd.Y > y)) {
								islegal = false;
								break;
							}
							if ((pipe.PipeEnd.Y < y) && (pipe.PipeStart.Y > y)) {
								islegal = false;
								break;
							}
						}
					}
				}
			}
			return islegal;
		}

		/// <summary>
		/// Applies the same rule as checkPipeIsLegal to a control wire, with each direction test
		/// merged into a single condition. For example, a horizontal wire from x 1 to 4 on y 2.5 is
		/// illegal when an indoor unit at (2, 2) puts its centre at (2.5, 2.5).
		/// </summary>
		private bool checkWireIsLegal(TControlWire wire) {
			bool islegal = true;
			if (wire.wireStart.Y == wire.wireEnd.Y) {
				for (int i = 0; i < System.DrawingObjects.Count; i++) {
					if (System.DrawingObjects[i] is TIndoor) {
						TIndoor temp = (TIndoor)System.DrawingObjects[i];
						float x = temp.XPos + 0.5f;
						float y = temp.YPos + 0.5f;
						if (wire.wireStart.Y == y) {
							if (((wire.wireStart.X < x) && (wire.wireEnd.X > x)) || ((wire.wireEnd.X < x) && (wire.wireStart.X > x))) {
								islegal = false;
								break;
							}
						}
					}
				}
			} else if (wire.wireStart.X == wire.wireEnd.X) {
				for (int i = 0; i < System.DrawingObjects.Count; i++) {
					if (System.DrawingObjects[i] is TIndoor) {
						TIndoor temp = (TIndoor)System.DrawingObjects[i];
						float x = temp.XPos + 0.5f;
						float y = temp.YPos + 0.5f;
						// For a vertical wire, only units whose centre shares the wire's X are
						// checked, in either direction along Y.
						if (wire.wireStart.X == x) {
							if (((wire.wireStart.Y < y) && (wire.wireEnd.Y > y)) || ((wire.wireEnd.Y < y) && (wire.wireStart.Y > y))) {
								islegal = false;
								break;
							}
						}
					}
				}
			}
			return islegal;
		}
	}
}
