/*
 * Lets the user edit a BackgroundCrop rectangle, either by dragging corner and edge handles or by
 * dragging out a new rectangle with the left button. Handle drags go to the base tool first. Only
 * when it declines does a left drag start a rubber band, which is tracked in _drawMode, _corner1
 * and _corner2, drawn by DoRender and written to the target when the drag ends. Escape, a
 * cancelled drag or a left click away from the handles ends the rubber band or leaves the tool and
 * clears the selection.
 */
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
	public sealed class BackgroundCropTool : VrfTool<BackgroundCrop>
	{
		public BackgroundCropTool(Drawing drawing, BackgroundCrop target)
			: base(drawing, target)
		{
		}

		private VrfDrawing Drawing
		{
			get { return (VrfDrawing) base.Drawing; }
		}

		/// <summary>
		/// Adds eight handles to the base list: four that each read and write one corner, then four
		/// edge midpoints. Corner1 and Corner3 share a Y edge, as do Corner2 and Corner4, while
		/// Corner2 and Corner3 share an X edge, as do Corner1 and Corner4.
		/// </summary>
		protected override System.Collections.Generic.IList<ControlPoint> InitializeControlPoints()
		{
			var controlPoints = base.InitializeControlPoints();

			controlPoints.Add(
				new ControlPoint(
					this,
					viewPort => Target.Corner1,
					(oldValue, newValue, viewPort) => Target.Corner1 = newValue));

			controlPoints.Add(
				new ControlPoint(
					this,
					viewPort => Target.Corner2,
					(oldValue, newValue, viewPort) => Target.Corner2 = newValue));

			controlPoints.Add(
				new ControlPoint(
					this,
					viewPort => Target.Corner3,
					(oldValue, newValue, viewPort) => Target.Corner3 = newValue));

			controlPoints.Add(
				new ControlPoint(
					this,
					viewPort => Target.Corner4,
					(oldValue, newValue, viewPort) => Target.Corner4 = newValue));

			// An edge handle moves only its edge's shared coordinate and ignores the other axis of
			// the drag; for example, dragging this midpoint to (5, 40) sets both Corner1.Y and
			// Corner3.Y to 40 and keeps their X values.
			controlPoints.Add(
				new ControlPoint(
					this,
					viewPort => MathUtils.GetMidpoint(Target.Corner1, Target.Corner3),
					(oldValue, newValue, viewPort) =>
						{
							Target.Corner1 = new Point2D(Target.Corner1.X, newValue.Y);
							Target.Corner3 = new Point2D(Target.Corner3.X, newValue.Y);
						}));

			controlPoints.Add(
				new ControlPoint(
					this,
					viewPort => MathUtils.GetMidpoint(Target.Corner2, Target.Corner4),
					(oldValue, newValue, viewPort) =>
						{
							Target.Corner2 = new Point2D(Target.Corner2.X, newValue.Y);
							Target.Corner4 = new Point2D(Target.Corner4.X, newValue.Y);
						}));

			controlPoints.Add(
				new ControlPoint(
					this,
					viewPort => MathUtils.GetMidpoint(Target.Corner2, Target.Corner3),
					(oldValue, newValue, viewPort) =>
						{
							Target.Corner2 = new Point2D(newValue.X, Target.Corner2.Y);
							Target.Corner3 = new Point2D(newValue.X, Target.Corner3.Y);
						}));

			controlPoints.Add(
				new ControlPoint(
					this,
					viewPort => MathUtils.GetMidpoint(Target.Corner1, Target.Corner4),
					(oldValue, newValue, viewPort) =>
						{
							Target.Corner1 = new Point2D(newValue.X, Target.Corner1.Y);
							Target.Corner4 = new Point2D(newValue.X, Target.Corner4.Y);
						}));

			return controlPoints;
		}

		/// <summary>
		/// Rubber-band state: _drawMode is true from the first left drag step until the drag ends,
		/// is cancelled or Escape is pressed, and the two points hold the drag's start and current
		/// world positions.
		/// </summary>
		private bool _drawMode;
		private Point2D _corner1;
		private Point2D _corner2;

		/// <summary>
		/// The rubber band is drawn after the base rendering as a dashed white outline of the box
		/// bounding the two points, so it comes out right whichever way the user drags.
		/// </summary>
		protected override void DoRender(System.Drawing.Graphics g, IViewport viewport)
		{
			base.DoRender(g, viewport);

			if (_drawMode)
			{
				using (var pen = new System.Drawing.Pen(System.Drawing.Color.White, 1)) { pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					viewport.DrawRectangle(g, pen, new[] { _corner1, _corner2 }.GetBounds());
				}
			}
		}

		/// <summary>
		/// Reports a hit everywhere, while MouseClick calls base.HitTest to tell handle hits apart
		/// from clicks elsewhere.
		/// </summary>
		public override bool HitTest(Point2D worldPoint, IViewport viewport)
		{
			return true;
		}

		public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
		{
			// A left press is reported as handled even when no handle takes it.
			return base.MouseDown(mouseArgs, viewport) || mouseArgs.Button == MouseButtons.Left;
		}

		public override bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
		{
			if (base.MouseClick(mouseArgs, viewport))
			{
				return true;
			}

			// A left click that the base did not handle and that misses the base hit test leaves
			// the tool and clears the selection, yet still returns false.
			if (mouseArgs.Button == MouseButtons.Left && !base.HitTest(mouseArgs.Location, viewport))
			{
				Drawing.SetTool(null);
				Drawing.ViewModelContainer.ClearSelectedItems();
			}

			return false;
		}

		public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
		{
			if (base.MouseDrag(mouseArgs, viewport))
			{
				return true;
			}

			if (mouseArgs.Button != MouseButtons.Left)
			{
				return false;
			}

			if (mouseArgs.InitialDrag)
			{
				_drawMode = true;
				_corner1 = mouseArgs.InitialLocation;
				_corner2 = mouseArgs.Location;
			}
			else
			{
				_corner2 = mouseArgs.Location;
			}

			Drawing.Refresh();

			return true;
		}

		public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
		{
			if (base.MouseEndDrag(mouseArgs, viewport))
			{
				Drawing.ClearSnapPoints();
				return true;
			}

			if (mouseArgs.Button != MouseButtons.Left)
			{
				return false;
			}

			// A left drag that never entered draw mode is still reported as handled.
			if (!_drawMode) return true;

			_corner2 = mouseArgs.Location;
			_drawMode = false;

			// The rubber band's start point and the end event's location become Corner1 and
			// Corner2.
			Target.Corner1 = _corner1;
			Target.Corner2 = _corner2;

			Drawing.Refresh();

			return true;
		}

		public override bool MouseDragCanceled(MouseButtons mouseButton)
		{
			if (base.MouseDragCanceled(mouseButton))
			{
				return true;
			}

			_drawMode = false;
			Drawing.Refresh();
			return true;
		}

		public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
		{
			if (base.KeyDown(keyEventArgs, viewport))
			{
				return true;
			}

			// Escape first cancels an active rubber band without touching the target; pressed with
			// no rubber band, it leaves the tool and clears the selection but returns false.
			if (keyEventArgs.KeyData == Keys.Escape)
			{
				if (_drawMode)
				{
					_drawMode = false;
					Drawing.Refresh();
					return true;
				}

				Drawing.SetTool(null);
				Drawing.ViewModelContainer.ClearSelectedItems();
			}

			return false;
		}
	}
}
