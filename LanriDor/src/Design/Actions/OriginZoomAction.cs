/*
 * Undoable action that sets a coordinate system's origin and zoom: DoCore saves the current pair
 * and applies the target, and UndoCore restores the saved pair. A later action on the same drawing
 * and coordinate system merges into this one, so a run of pan or zoom steps undoes in one step.
 */
using Vrf;
using Vrf.Actions;
using Vrf.Design;

namespace LanriDor.Design.Actions
{
	internal sealed class OriginZoomAction : DrawingAction
	{
		private readonly CoordinateSystem _coordinateSystem;
		private Point2D _oldOrigin;
		private double _oldZoom;

		/// <summary>
		/// The zoom is read when the action is built, not when DoCore runs.
		/// </summary>
		public OriginZoomAction(Drawing drawing, CoordinateSystem coordinateSystem, Point2D origin)
			: this(drawing, coordinateSystem, origin, coordinateSystem.Zoom)
		{
		}

		public OriginZoomAction(Drawing drawing, CoordinateSystem coordinateSystem, double zoom)
			: this(drawing, coordinateSystem, coordinateSystem.Origin, zoom)
		{
		}

		public OriginZoomAction(Drawing drawing, CoordinateSystem coordinateSystem, Point2D origin, double zoom)
			: base(drawing)
		{
			this.Mergeable = true;
			this._coordinateSystem = coordinateSystem;
			this.Zoom = zoom;
			this.Origin = origin;
		}

		/// <summary>
		/// Only the target values are taken over. The pair saved by the first DoCore stays, so undo
		/// returns to the state before the whole merged run.
		/// </summary>
		public override bool Merge(IAction nextAction)
		{
			OriginZoomAction originZoomAction = nextAction as OriginZoomAction;
			if (originZoomAction != null && this.Drawing == originZoomAction.Drawing && this.CoordinateSystem == originZoomAction.CoordinateSystem)
			{
				this.Origin = originZoomAction.Origin;
				this.Zoom = originZoomAction.Zoom;
				this.ApplyOriginZoom();
				return true;
			}
			else
			{
				return false;
			}
		}

		protected override void DoCore()
		{
			// UndoCore restores these values, so DoCore must run first.
			this._oldZoom = this.CoordinateSystem.Zoom;
			this._oldOrigin = this.CoordinateSystem.Origin;
			this.ApplyOriginZoom();
		}

		protected override void UndoCore()
		{
			this.CoordinateSystem.Zoom = this._oldZoom;
			this.CoordinateSystem.Origin = this._oldOrigin;
		}

		private void ApplyOriginZoom()
		{
			// Refresh is suspended while both values change, and finally resumes it even if a
			// setter throws.
			this.Drawing.SuspendRefresh();

			try
			{
				this.CoordinateSystem.Origin = this.Origin;
				this.CoordinateSystem.Zoom = this.Zoom;
			}
			finally
			{
				this.Drawing.ResumeRefresh();
			}
		}

		private CoordinateSystem CoordinateSystem
		{
			get { return this._coordinateSystem; }
		}

		private Point2D Origin
		{
			get;
			set;
		}

		private double Zoom
		{
			get;
			set;
		}
	}
}
