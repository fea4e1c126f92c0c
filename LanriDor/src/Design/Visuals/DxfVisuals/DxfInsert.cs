/*
 * Renders a block reference by building a child visual for each entity of the named block and
 * drawing them through its own transform. The insert is both the viewport and the coordinate
 * system its children see. Before each render, AssignBaseViewport chains it onto the caller's
 * coordinate system and caches the caller's visible bounds, so nested inserts compose their
 * transforms. A spatial index over the children limits rendering to the visible area and snapping
 * to the search box. Here ToWorld maps outer coordinates into block coordinates, and ToLocal maps
 * them back.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;
using Vrf.Design.Indexing;
using Vrf.Design.Snaps;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.DxfVisuals
{
	internal sealed class DxfInsert : DxfVisual<Insert>, IViewport, ICoordinateSystem
	{
		/// <summary>
		/// Insertion point minus block base point. With unit scale and no rotation this puts the
		/// block's base point on the insertion point: insertion (100,50) and base (10,10) give
		/// origin (90,40), and ToLocal maps (10,10) to (100,50).
		/// </summary>
		private readonly Point2D _origin;
		private readonly double _scaleX;
		private readonly double _scaleY;
		private readonly double _rotation;

		/// <summary>
		/// Keeps factory order, so DoRender can walk the children in reverse when the layer ignores
		/// the spatial index.
		/// </summary>
		private readonly LinkedList<IDxfVisual<Entity>> _visuals;
		private readonly SpatialIndex _spatialIndex;
		private readonly CompositeCoordinateSystem _coordinateSystem;

		private Rectangle _viewportBounds;
		private bool _isRunningSlowly;

		public DxfInsert(MountingDrawing drawing, DxfLayer layer, Insert model)
			: base(drawing, layer, model)
		{
			// The base system stays null until AssignBaseViewport runs during rendering.
			_coordinateSystem = new CompositeCoordinateSystem(this, null);
			_spatialIndex = new SpatialIndex(new RList());
			Block block = Layer.DxfDocument.GetBlockByName(Model.BlockName);
			var list = DxfVisualsFactory.Create(block, layer, null);
			_visuals = new LinkedList<IDxfVisual<Entity>>();
			foreach (IDxfVisual<Entity> visual in list)
			{
				_visuals.AddLast(visual);
				_spatialIndex.Insert((ISpatialObject)visual);
			}
			_rotation = Model.RotationAngle;
			_origin = (Point2D)Model.InsertionPoint.Subtract(block.BasePoint);
			_scaleX = Model.ScaleX;
			_scaleY = Model.ScaleY;
		}

		public override bool IsVisible { get { return _visuals.Count > 0; } }

		public override void Activate()
		{
			base.Activate();
			// Children are activated after the base and deactivated before it, so the two orders
			// mirror each other.
			foreach(IDxfVisual<Entity> visual in _visuals)
				((Visual)visual).Activate();
		}

		public override void Deactivate()
		{
			foreach (IDxfVisual<Entity> visual in _visuals)
				((Visual)visual).Deactivate();
			base.Deactivate();
		}

		protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine,
		                                                    double snapDistance)
		{
			// Moves the query into block coordinates, where the children's geometry and the
			// spatial index live.
			Point2D ownWorldPoint = ((ICoordinateSystem)this).ToWorld(worldPoint);
			if (worldLine.HasValue)
				worldLine = new Pair<Point2D>(((ICoordinateSystem)this).ToWorld(worldLine.Value.First), ((ICoordinateSystem)this).ToWorld(worldLine.Value.Second));
			// The search box half-size is the snap distance divided by each scale: distance 4 at
			// scale 2 gives a 4 by 4 box, and the Offset below centres it on the point.
			double width = snapDistance / this.ScaleX;
			double height = snapDistance / this.ScaleY;
			var rectangle = new Rectangle(ownWorldPoint, new Size2D(width * 2, height * 2));
			rectangle.Offset(-width, -height);
			IEnumerable<ObjectSnapPoint> snapPoints = _spatialIndex.Search(rectangle, false)
			                                                       .Cast<Visual>()
			                                                       .Select(
			                                                       	visual =>
			                                                       	visual.GetSnapPoint(ownWorldPoint, worldLine, snapDistance/this.ScaleX))
			                                                       .Where(snapPoint => snapPoint != null)
			                                                       .Select(snapPoint =>
			                                                       	{
			                                                       		// Each hit is mapped back to outer coordinates
			                                                       		// before the nearest one is chosen against the
			                                                       		// original worldPoint.
			                                                       		snapPoint.Location = ((ICoordinateSystem)this).ToLocal(snapPoint.Location);
			                                                       		return snapPoint;
			                                                       	});
			return SnapPoint.SelectNearestSnapPoint(worldPoint, snapPoints);
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			// An insert without children reports only Origin, so it still has a position for
			// bounds.
			return (_visuals.Count != 0)
			         ? _visuals.Cast<Visual>().SelectMany(visual => visual.GetBoundingPoints().Select(((ICoordinateSystem)this).ToLocal))
			         : new[] { Origin };
		}

		protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
		{
			// Must run first, because it sets the base system and the bounds that the next line
			// converts into block coordinates for the index query.
			AssignBaseViewport(viewport);
			Rectangle bounds = ((ICoordinateSystem)this).ToWorld(((IViewport)this).Bounds.GetCorners()).GetBounds();
			var visuals = Layer.IgnoreSpatialIndex ? _visuals.Reverse() : _spatialIndex.Search(bounds, false).Cast<IDxfVisual<Entity>>();
			foreach(var visual in visuals)
			{
				var currentStyle = new DxfStyle
				                   	{
										Color = GetColor(layer, blockStyle),
										LineType = GetLineType(layer, blockStyle),
										Transparency = GetTransparency(layer, blockStyle),
				                   	};
				// The child gets this insert as its viewport, so the child draws through this
				// transform.
				visual.Render(g, this, layer, currentStyle);
			}
		}

		private Point2D Origin { get { return _origin; } }

		private double ScaleX { get { return _scaleX; } }

		private double ScaleY { get { return _scaleY; } }

		private double Rotation { get { return _rotation; } }

		private void AssignBaseViewport(IViewport viewport)
		{
			_coordinateSystem.BaseCoordinateSystem = viewport.CoordinateSystem;
			// When the caller is itself an insert, its own transform converts its bounds, so each
			// nesting level hands its children bounds in their outer coordinates.
			_viewportBounds = (viewport as ICoordinateSystem ?? viewport.CoordinateSystem)
				.ToWorld(viewport.Bounds.GetCorners())
				.GetBounds();
			_isRunningSlowly = viewport.IsRunningSlowly;
		}

		#region IViewport Members

		ICoordinateSystem IViewport.CoordinateSystem { get { return _coordinateSystem; } }

		Rectangle IViewport.Bounds { get { return _viewportBounds; } }

		double IViewport.SnapDistance { get { return 0; } }

		bool IViewport.IsRunningSlowly { get { return _isRunningSlowly; } }

		bool IViewport.IsSlowRenderMode { get; set; }

		void IViewport.MoveToPoint(Point2D worldLocation, Point2D? screenPoint)
		{
			// An insert cannot be moved as a viewport, so any call throws.
			throw new System.InvalidOperationException();
		}

		#endregion

		#region ICoordinateSystem Members

		Size2D ICoordinateSystem.ToWorld(Size2D screenSize)
		{
			screenSize.Width /= _scaleX;
			screenSize.Height /= _scaleY;
			return screenSize;
		}

		Vector2D ICoordinateSystem.ToWorld(Vector2D screenVector)
		{
			var result = (Point2D)screenVector;
			if (!MathUtils.IsWithinEpsilon(_rotation))
				result = MathUtils.RotatePoint(result, -_rotation);
			result.X /= _scaleX;
			result.Y /= _scaleY;
			return (Vector2D)result;
		}

		Point2D ICoordinateSystem.ToWorld(Point2D screenPoint)
		{
			// Undoes ToLocal in reverse order: it removes the rotation about Origin, then
			// subtracts Origin and divides by scale. With origin (10,0), scale 2 and no rotation,
			// (12,2) becomes (1,1).
			if (!MathUtils.IsWithinEpsilon(_rotation))
				screenPoint = MathUtils.RotatePoint(Origin, screenPoint, -_rotation);
			screenPoint.X = (screenPoint.X - Origin.X) / _scaleX;
			screenPoint.Y = (screenPoint.Y - Origin.Y) / _scaleY;
			return screenPoint;
		}

		Size2D ICoordinateSystem.ToLocal(Size2D worldSize)
		{
			worldSize.Width *= _scaleX;
			worldSize.Height *= _scaleY;
			return worldSize;
		}

		Vector2D ICoordinateSystem.ToLocal(Vector2D worldVector)
		{
			var result = new Point2D(worldVector.X * _scaleX, worldVector.Y * _scaleY);
			if (!MathUtils.IsWithinEpsilon(_rotation))
				result = MathUtils.RotatePoint(result, _rotation);
			return (Vector2D)result;
		}

		Point2D ICoordinateSystem.ToLocal(Point2D worldPoint)
		{
			// Scales, adds Origin, then rotates about Origin: with origin (10,0), scale 2 and no
			// rotation, (1,1) becomes (12,2). Vectors instead rotate about zero, and sizes are
			// only scaled.
			worldPoint.X = Origin.X + worldPoint.X * _scaleX;
			worldPoint.Y = Origin.Y + worldPoint.Y * _scaleY;
			if (!MathUtils.IsWithinEpsilon(_rotation))
				worldPoint = MathUtils.RotatePoint(Origin, worldPoint, _rotation);
			return worldPoint;
		}

		#endregion
	}
}
