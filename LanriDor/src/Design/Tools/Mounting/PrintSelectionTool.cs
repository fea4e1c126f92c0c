/*
 * Lets the user draw and adjust an axis-aligned print area on the target selection. A right-button
 * drag draws a dashed rubber-band rectangle between two opposite corners. Ending the drag writes
 * all four corners to the target. Eight control points (four corners and four edge midpoints) then
 * reshape the area. Each edit raises the target's change event and refreshes the drawing, and
 * Escape or a canceled drag drops an unfinished rectangle.
 */
#region Usings

using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;
using LanriDor.Design.Visuals.Mounting;
using Pen = System.Drawing.Pen;
using Point = System.Drawing.Point;

#endregion


namespace LanriDor.Design.Tools.Mounting
{
	/// <summary>
	/// Provides a print area selection tools for the current viewport.
	/// </summary>
	internal sealed class PrintSelectionTool : VrfTool<PrintSelection>
	{
		#region Fields

		/// <summary>
		/// True only between the start of a right-button drag and its end, cancel or Escape; while
		/// it is true, DoRender draws the rubber band.
		/// </summary>
		private bool _drawMode;
		/// <summary>
		/// Fixed corner where the right drag started.
		/// </summary>
		private Point2D _corner1;
		/// <summary>
		/// Moving corner that follows the mouse; together with _corner1 it spans the rectangle's
		/// diagonal.
		/// </summary>
		private Point2D _corner3;

		#endregion

		#region Constructors

		public PrintSelectionTool(Drawing drawing, PrintSelection target)
			: base(drawing, target)
		{
		}

		#endregion

		/// <summary>
		/// Casts the base Drawing to VrfDrawing to reach Refresh, ClearSnapPoints and
		/// ViewModelContainer; the cast throws if the tool was built with another Drawing type.
		/// </summary>
		private VrfDrawing Drawing => (VrfDrawing)base.Drawing;

		#region Overrides

		protected override IList<ControlPoint> InitializeControlPoints()
		{
			IList<ControlPoint> result = base.InitializeControlPoints();

			// Corner handles keep the rectangle axis-aligned. Point1 shares X with Point2 and Y
			// with Point4, so moving a corner changes the X of one neighbour and the Y of the
			// other, and the opposite corner stays fixed.
			result.Add(new ControlPoint(this, viewPort => Target.Point1, (oldValue, newValue, viewPort) =>
				{
					Target.Point1 = newValue;
					Target.Point2 = new Point2D(newValue.X, Target.Point2.Y);
					Target.Point4 = new Point2D(Target.Point4.X, newValue.Y);
					Target.RaiseSelectionChangedEven();
				}));

			result.Add(new ControlPoint(this, viewPort => Target.Point2, (oldValue, newValue, viewPort) =>
				{
					Target.Point2 = newValue;
					Target.Point3 = new Point2D(Target.Point3.X, newValue.Y);
					Target.Point1 = new Point2D(newValue.X, Target.Point1.Y);
					Target.RaiseSelectionChangedEven();
				}));

			result.Add(new ControlPoint(this, viewPort => Target.Point3, (oldValue, newValue, viewPort) =>
				{
					Target.Point3 = newValue;
					Target.Point4 = new Point2D(newValue.X, Target.Point4.Y);
					Target.Point2 = new Point2D(Target.Point2.X, newValue.Y);
					Target.RaiseSelectionChangedEven();
				}));

			result.Add(new ControlPoint(this, viewPort => Target.Point4, (oldValue, newValue, viewPort) =>
				{
					Target.Point4 = newValue;
					Target.Point1 = new Point2D(Target.Point1.X, newValue.Y);
					Target.Point3 = new Point2D(newValue.X, Target.Point3.Y);
					Target.RaiseSelectionChangedEven();
				}));

			// Edge handles move an edge only across itself. The drag target is projected onto the
			// edge's line, and both endpoints shift by the offset from that projection. Example:
			// edge (0,0)-(0,10) dragged to (3,7) projects to (0,7), giving an offset of (3,0) and
			// a new edge (3,0)-(3,10).
			result.Add(new ControlPoint(this, viewPort => MathUtils.GetMidpoint(Target.Point1, Target.Point2),
				(oldValue, newValue, viewPort) =>
					{
						Point2D proj = MathUtils.GetProjectionOnLine(newValue, new Pair<Point2D>(Target.Point1, Target.Point2));
						Target.Point1 = new Point2D(Target.Point1.X - proj.X + newValue.X, Target.Point1.Y - proj.Y + newValue.Y);
						Target.Point2 = new Point2D(Target.Point2.X - proj.X + newValue.X, Target.Point2.Y - proj.Y + newValue.Y);
						Target.RaiseSelectionChangedEven();
					}));

			result.Add(new ControlPoint(this, viewPort => MathUtils.GetMidpoint(Target.Point2, Target.Point3),
				(oldValue, newValue, viewPort) =>
					{
						Point2D proj = MathUtils.GetProjectionOnLine(newValue, new Pair<Point2D>(Target.Point2, Target.Point3));
						Target.Point2 = new Point2D(Target.Point2.X - proj.X + newValue.X, Target.Point2.Y - proj.Y + newValue.Y);
						Target.Point3 = new Point2D(Target.Point3.X - proj.X + newValue.X, Target.Point3.Y - proj.Y + newValue.Y);
						Target.RaiseSelectionChangedEven();
					}));

			result.Add(new ControlPoint(this, viewPort => MathUtils.GetMidpoint(Target.Point3, Target.Point4),
				(oldValue, newValue, viewPort) =>
					{
						Point2D proj = MathUtils.GetProjectionOnLine(newValue, new Pair<Point2D>(Target.Point3, Target.Point4));
						Target.Point3 = new Point2D(Target.Point3.X - proj.X + newValue.X, Target.Point3.Y - proj.Y + newValue.Y);
						Target.Point4 = new Point2D(Target.Point4.X - proj.X + newValue.X, Target.Point4.Y - proj.Y + newValue.Y);
						Target.RaiseSelectionChangedEven();
					}));

			result.Add(new ControlPoint(this, viewPort => MathUtils.GetMidpoint(Target.Point4, Target.Point1),
				(oldValue, newValue, viewPort) =>
					{
						Point2D proj = MathUtils.GetProjectionOnLine(newValue, new Pair<Point2D>(Target.Point4, Target.Point1));
						Target.Point4 = new Point2D(Target.Point4.X - proj.X + newValue.X, Target.Point4.Y - proj.Y + newValue.Y);
						Target.Point1 = new Point2D(Target.Point1.X - proj.X + newValue.X, Target.Point1.Y - proj.Y + newValue.Y);
						Target.RaiseSelectionChangedEven();
					}));

			return result;
		}

		protected override void DoRender(Graphics g, IViewport viewport)
		{
			// Nothing is drawn while the selection layer is hidden, not even control points;
			// MouseDrag makes the layer visible when a new drag starts.
			if (!Target.Layer.Visible) return;
			base.DoRender(g, viewport);

			if (_drawMode)
			{
				using (Pen pen = new Pen(Color.White, 1) { DashStyle = DashStyle.Dash })
				{
					// The box is built from the bounds of both corners, so dragging in any
					// direction gives the same rectangle.
					viewport.DrawRectangle(g, pen, MathExtensions.GetBounds(new[] { _corner1, _corner3 }));
				}
			}
		}

		public override bool HitTest(Point2D worldPoint, IViewport viewport)
		{
			// Claims every point, so the tool receives all mouse input in the viewport.
			return true;
		}

		public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
		{
			// Right presses are consumed even when no control point is hit, so the right drag that
			// follows reaches this tool.
			return base.MouseDown(mouseArgs, viewport) || mouseArgs.Button == MouseButtons.Right;
		}

		public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
		{
			if (base.MouseDrag(mouseArgs, viewport)) return true;

			if (mouseArgs.Button != MouseButtons.Right) return false;

			// The first drag event anchors the rectangle at the press location and shows the
			// layer.
			if (mouseArgs.InitialDrag)
			{
				_drawMode = true;
				_corner1 = mouseArgs.InitialLocation;
				_corner3 = mouseArgs.Location;
				Target.Layer.Visible = true;
			}
			else
			{
				_corner3 = mouseArgs.Location;
			}

			Drawing.Refresh();

			return true;
		}

		public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
		{
			// When the base handled the drag, such as a control point move, the snap points
			// gathered for it are cleared.
			if (base.MouseEndDrag(mouseArgs, viewport))
			{
				Drawing.ClearSnapPoints();
				return true;
			}

			if (mouseArgs.Button != MouseButtons.Right) return false;

			// A right release without an active rubber band is still consumed.
			if (!_drawMode) return true;

			_corner3 = mouseArgs.Location;

			_drawMode = false;
			// Corners are stored in order around the rectangle: Point1 at the start, Point3 at the
			// release, and Point2 and Point4 mixing their coordinates.
			Target.Point1 = _corner1;
			Target.Point2 = new Point2D(_corner1.X, _corner3.Y);
			Target.Point3 = _corner3;
			Target.Point4 = new Point2D(_corner3.X, _corner1.Y);
			Target.RaiseSelectionChangedEven();

			Drawing.Refresh();

			return true;
		}

		public override bool MouseDragCanceled(MouseButtons mouseButton)
		{
			if (base.MouseDragCanceled(mouseButton)) return true;

			// Any other canceled drag drops the rubber band and leaves the target unchanged.
			_drawMode = false;
			Drawing.Refresh();
			return true;
		}

		public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
		{
			if (base.KeyDown(keyEventArgs, viewport)) return true;

			if (keyEventArgs.KeyData == Keys.Escape)
			{
				if (_drawMode)
				{
					_drawMode = false;
					Drawing.Refresh();
					return true;
				}

				// Outside draw mode, Escape clears the drawing's selection but returns false, so
				// the key still passes on.
				Drawing.ViewModelContainer.ClearSelectedItems();
			}

			return false;
		}

		#endregion
	}
}
