/*
 * Presents one system part as a mounting drawing. It maps each view model type to a visual type
 * and each visual type to a layer, then builds the visuals from the part's view models. A
 * background is kept in step with the part through property subscriptions: either a DXF document
 * on a locked layer at index 0, or a picture on a locked background layer. The nested Anchor draws
 * the part's origin and rotation axes, and its Location and Rotation write straight to the part,
 * whose Origin and Rotation subscriptions then refresh the drawing. Bounds, print bounds and snap
 * angles are all worked out in the anchor's frame: points are rotated about Origin by -Rotation,
 * handled axis-aligned, and rotated back where needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Design.Tools;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.DxfVisuals;
using LanriDor.Design.Visuals.Mounting;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design
{
	internal class MountingDrawing : VrfDrawing
	{
		#region Fields

		/// <summary>
		/// Static map from view model type to the visual class built for it. GetVisualType indexes
		/// it directly, so a model type not listed here throws KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<Type, Type>
			_vrfModelToVisualTypeMap = new Dictionary<Type, Type>
			{
				{typeof (IndoorViewModel), typeof (Indoor)},
				{typeof (OutdoorViewModel), typeof (Outdoor)},
				{typeof (PipeViewModel), typeof (Pipe)},
				{typeof (PipeBranchViewModel), typeof (PipeBranch)},
				{typeof (SolenoidViewModel), typeof (Solenoid)},
				{typeof (SimpleBallValveViewModel), typeof(BallValve)},
				{typeof (ExtensionBallValveViewModel), typeof(ExtensionBallValve)},
				{typeof (ControlWireViewModel), typeof (ControlWire)},
				{typeof (GroupWireViewModel), typeof (GroupWire)},
				{typeof (WireBranchViewModel), typeof (WireBranch)},
				{typeof (InterfaceAdaptorViewModel), typeof (InterfaceAdaptor)},
				{typeof (RoomPlanViewModel), typeof (RoomPlan)},
				{typeof (TextViewModel), typeof (Text)},
				{typeof (PipeConnectorViewModel), typeof (PipeConnector)},
				{typeof (WireConnectorViewModel), typeof (WireConnector)},
                {typeof (GroupWireConnectorViewModel), typeof (GroupWireConnector)},
			};

		private readonly SystemViewModel.SystemPart _systemPart;
		/// <summary>
		/// Per-instance map from visual type to layer, since the layers belong to this drawing.
		/// GetLayer indexes it directly, so every visual type in the static map above needs an
		/// entry here; all sixteen currently have one.
		/// </summary>
		private readonly Dictionary<Type, Layer> _vrfVisualToLayerMap = new Dictionary<Type, Layer>();
		private readonly Anchor _anchor;
		private readonly Layer _backgroundLayer;
		private readonly Layer _roomsLayer;
		private readonly DxfLayer _dxfLayer;
		/// <summary>
		/// Handles returned by SystemPart.Subscribe; Dispose(true) disposes each one.
		/// </summary>
		private readonly IEnumerable<IDisposable> _subscriptions;
		/// <summary>
		/// Current image background. It is null when there is no image or after ClearBackgrounds,
		/// and RenderLayers reads it for the opacity overlay.
		/// </summary>
		private Picture _backgroundPicture;

		#endregion

		#region Constructor and destructor

		public MountingDrawing(SystemViewModel.SystemPart systemPart)
			: base(systemPart.SystemViewModel, systemPart)
		{
			_systemPart = systemPart;
			_anchor = new Anchor(this);
			_backgroundLayer = CreateLayer();
			_backgroundLayer.Locked = true;
			_roomsLayer = CreateLayer();

			// Inserted at index 0 so the DXF plan comes first in Layers; it is locked like the
			// background layer.
			_dxfLayer = new DxfLayer(this) {Locked = true};
			AddLayer(0, _dxfLayer);

		    // Filled before CreateVisuals runs below. GetLayer reads only this map.
		    _vrfVisualToLayerMap.Add(typeof(Indoor), UnitsLayer);
            _vrfVisualToLayerMap.Add(typeof(Outdoor), UnitsLayer);
            _vrfVisualToLayerMap.Add(typeof(Pipe), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(PipeBranch), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(Solenoid), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(ExtensionBallValve), PipesLayer);
		    _vrfVisualToLayerMap.Add(typeof (BallValve), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof (PipeConnector), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(ControlWire), WiresLayer);
            _vrfVisualToLayerMap.Add(typeof(GroupWire), WiresLayer);
            _vrfVisualToLayerMap.Add(typeof(WireBranch), WiresLayer);
            _vrfVisualToLayerMap.Add(typeof(WireConnector), WiresLayer);
            _vrfVisualToLayerMap.Add(typeof(GroupWireConnector), WiresLayer);
            _vrfVisualToLayerMap.Add(typeof(InterfaceAdaptor), WiresLayer);
		    _vrfVisualToLayerMap.Add(typeof(RoomPlan), RoomsLayer);
		    _vrfVisualToLayerMap.Add(typeof(Text), TextLayer);

			CreateVisuals(SystemPart.ViewModels);
			CreateDrawingElements(SystemPart.DrawingElements);
			// Loads whichever background the part already holds, once the visuals exist.
			Initialize();

			// The old background is dropped before the part loads a new one.
			SystemPart.LoadingBackground += delegate { ClearBackgrounds(); };

			// Origin, Rotation and Scale only need a Refresh, because the anchor and the scale
			// ruler read them on every render.
			_subscriptions = new List<IDisposable>
			{
				SystemPart.Subscribe("BackgroundImage", SystemOnBackgroundImageChanged),
				SystemPart.Subscribe("BackgroundBounds", SystemOnBackgroundBoundsChanged),
				SystemPart.Subscribe("DxfDocument", SystemOnDxfDocumentChanged),
				SystemPart.Subscribe("BackgroundImageOpacity", SystemOnBackgroundImageOpacityChanged),
				SystemPart.Subscribe("BackgroundColor", BackgroundColorChanged),
				SystemPart.Subscribe("Origin", SystemPartAnchorChanged),
				SystemPart.Subscribe("Rotation", SystemPartAnchorChanged),
				SystemPart.Subscribe("Scale", SystemPartAnchorChanged)
			};

			DefaultTool = new SelectTool(this);
			CurrentTool = DefaultTool;
		}

		#endregion

		#region Public properties

		public new SystemViewModel System
		{
			get { return (SystemViewModel) base.System; }
		}

		public override Color BackgroundColor
		{
			get { return SystemPart.BackgroundColor; }
		}

		public SystemViewModel.SystemPart SystemPart
		{
			get { return _systemPart; }
		}

		public Anchor AnchorPoint
		{
			get { return _anchor; }
		}

		/// <summary>
		/// Marker for the system part's origin and rotation, drawn in screen pixels. It holds no
		/// position of its own, and the Tool attribute ties it to AnchorTool.
		/// </summary>
		[Tool(typeof (AnchorTool))]
		public sealed class Anchor : DrawingObject
		{
			/// <summary>
			/// Both sizes are in screen pixels: the arm length of the axes and the width of the hit
			/// strips.
			/// </summary>
			private const float AxesSize = 50f;
			private const float AxesOffset = 20f;

			public Anchor(MountingDrawing drawing)
				: base(drawing)
			{
			}

			public new MountingDrawing Drawing
			{
				get { return (MountingDrawing) base.Drawing; }
			}

			/// <summary>
			/// Tests a world point against two 20-pixel strips laid over the axes in the unrotated
			/// screen frame. The vertical strip runs 70 pixels up from the origin, starting 10
			/// pixels to its left. The mouse point is rotated about the origin by +Rotation, which
			/// undoes the -Rotation that DoRender applies. The true screen location is used even
			/// when the axes are drawn at the corner fallback.
			/// </summary>
			public override bool HitTest(Point2D worldPoint, IViewport viewport)
			{
				PointF mousePoint = (PointF)viewport.ToScreen(worldPoint);

				PointF location;
				GetScreenLocation(viewport, out location);
				var horzAxesRect = new RectangleF(location.Subtract(10), new SizeF(AxesSize + AxesOffset, AxesOffset));
				var vertAxesRect = new RectangleF(location.Subtract(10, AxesSize + AxesOffset), new SizeF(AxesOffset, AxesSize + AxesOffset));

				// Rotate mouse point so that it can check with axes rect.
				PointF rotatedPoint = (PointF)MathUtils.RotatePoint(location, mousePoint, Rotation);
				return horzAxesRect.Contains(rotatedPoint) || vertAxesRect.Contains(rotatedPoint);
			}

			internal Point2D Location
			{
				get { return SystemPart.Origin; }
				set { SystemPart.Origin = value; }
			}

			internal double Rotation
			{
				get { return SystemPart.Rotation; }
				set { SystemPart.Rotation = value; }
			}

			internal SystemViewModel.SystemPart SystemPart
			{
				get { return Drawing.SystemPart; }
			}

			/// <summary>
			/// True when the origin's screen point lies inside the viewport bounds.
			/// </summary>
			internal bool IsVisible(IViewport viewport)
			{
				bool isVisible;
				GetScreenLocation(viewport, out isVisible);
				return isVisible;
			}

			/// <summary>
			/// Draws in two steps under one rotation about the true screen origin. First come the
			/// long axis lines through the view; then, if the origin is off-screen, the rotation
			/// centre moves to the corner fallback point before the short axes are drawn. The saved
			/// state is restored in finally, so the rotation never reaches the layers or the ruler
			/// drawn after it.
			/// </summary>
			protected override void DoRender(Graphics g, IViewport viewport)
			{
				GraphicsState origState = g.Save();
				try
				{
					using (var transform = new Matrix())
					{
						PointF visibleLocation;
						PointF location = GetScreenLocation(viewport, out visibleLocation);

						transform.RotateAt(-(float) Rotation, location);
						// Assigning Transform replaces whatever transform g already had; the
						// restore in finally brings that transform back.
						g.Transform = transform;

						RenderAxesLines(g, location);

						// The two points are equal only when the origin is on screen, because
						// GetScreenLocation then returns the same point twice.
						if (location != visibleLocation)
						{
							// Transform axes to the visible location.
							location = visibleLocation;
							transform.Reset();
							transform.RotateAt(-(float) Rotation, location);
							g.Transform = transform;
						}
						RenderAxes(g, location);
					}
				}
				finally
				{
					g.Restore(origState);
				}
			}

			private PointF GetScreenLocation(IViewport viewport, out bool isVisible)
			{
				PointF location = (PointF)viewport.ToScreen(Location);
				isVisible = viewport.Bounds.Contains(location);
				return location;
			}

			/// <summary>
			/// When the origin is off-screen, the visible point is built from the bottom-left
			/// corner of the view. The base point is (Left+20, Bottom-20), and it is rotated by
			/// -Rotation about (Left+45, Bottom-45). For example, bounds with Left 0 and Bottom 600
			/// at Rotation 0 give (20, 580). The true location is still returned.
			/// </summary>
			private PointF GetScreenLocation(IViewport viewport, out PointF visibleLocation)
			{
				bool isVisible;
				PointF location = GetScreenLocation(viewport, out isVisible);
				if (isVisible)
				{
					visibleLocation = location;
				}
				else
				{
					RectangleF bounds = (RectangleF)viewport.Bounds;
					var originalLocation = new PointF(bounds.Left, bounds.Bottom);
					PointF originalAxesLocation = originalLocation.Add(AxesOffset + 25, -AxesOffset - 25);
					PointF axesLocation = originalLocation.Add(AxesOffset, -AxesOffset);

					visibleLocation = MathUtils.RotatePoint(originalAxesLocation, axesLocation, (float) -Rotation);
				}

				return location;
			}

			/// <summary>
			/// ClipBounds is read after the rotation has been set, so it is in the rotated frame. A
			/// line is drawn only when the origin lies strictly inside the bounds across that line.
			/// Each axis is solid on its positive side (right, and up the screen) and dotted on the
			/// other side; both are clipped to the bounds.
			/// </summary>
			private void RenderAxesLines(Graphics g, PointF location)
			{
				RectangleF bounds = g.ClipBounds;
				if (location.Y > bounds.Top && location.Y < bounds.Bottom)
				{
					if (location.X < bounds.Right)
					{
						g.DrawLine(Pens.Maroon, Math.Max(bounds.Left, location.X), location.Y,
						           bounds.Right, location.Y);
					}
					if (location.X > bounds.Left)
					{
						using (var pen = new Pen(Color.Maroon) {DashStyle = DashStyle.Dot})
						{
							g.DrawLine(pen, bounds.Left, location.Y, Math.Min(bounds.Right, location.X), location.Y);
						}
					}
				}

				if (location.X > bounds.Left && location.X < bounds.Right)
				{
					if (location.Y > bounds.Top)
					{
						g.DrawLine(Pens.Green, location.X, bounds.Top,
						           location.X, Math.Min(location.Y, bounds.Bottom));
					}
					if (location.Y < bounds.Bottom)
					{
						using (var pen = new Pen(Color.Green) {DashStyle = DashStyle.Dot})
						{
							g.DrawLine(pen, location.X, Math.Max(bounds.Top, location.Y),
							           location.X, bounds.Bottom);
						}
					}
				}
			}

			/// <summary>
			/// Two 50-pixel arms, to the right and up, and a 10x10 square centred on the origin.
			/// They use the inverse of the background colour so they stay visible.
			/// </summary>
			private void RenderAxes(Graphics g, PointF location)
			{
				using (Pen axisPen = new Pen(SystemPart.BackgroundColor.Inverse()))
				{
					g.DrawLine(axisPen, location, location.Add(AxesSize, 0));
					g.DrawLine(axisPen, location, location.Add(0, -AxesSize));
					g.DrawRectangle(axisPen, location.X - 5, location.Y - 5, 10, 10);
				}
			}

		}

		#endregion

		#region Events

		public event EventHandler Rendered;
		#endregion

		#region Public methods

		/// <summary>
		/// The anchor and the ruler are drawn after the base render so they sit on top. Rendered is
		/// raised only after all of it.
		/// </summary>
		public override void Render(Graphics g, IViewport viewport)
		{
			base.Render(g, viewport);
			_anchor.Render(g, viewport);
			RenderScaleRuler(g, viewport);

			if (Rendered != null) Rendered(this, new EventArgs());
		}

		/// <summary>
		/// The flag is switched on only while printing, and finally resets it even if base.Print
		/// throws.
		/// </summary>
		public override void Print(Graphics g, IViewport viewport)
		{
			try
			{
				DxfLayer.IgnoreSpatialIndex = true;
				base.Print(g, viewport);
			}
			finally
			{
				DxfLayer.IgnoreSpatialIndex = false;
			}
		}

		public override void AddIndoorViewModelToSystem(IViewModelContainer viewModelContainer,
		                                                IIndoorViewModel indoorViewModelToAdd,
		                                                IIndoorViewModel indoorForAhuAndWheParameters = null)
		{
			base.AddIndoorViewModelToSystem(viewModelContainer, indoorViewModelToAdd, indoorForAhuAndWheParameters);
			// If the new view model has no VrfUnit visual, nothing more happens; otherwise its
			// bounds are recomputed after it has been added.
			VrfUnit newUnit = GetViewFromViewModel((ItemViewModelBase) indoorViewModelToAdd) as VrfUnit;
			if (newUnit != null)
			{
				newUnit.RefreshBounds();
			}
		}

		/// <summary>
		/// Offsets the given unit's location by 3/Scale world units along the anchor's direction,
		/// turning degrees into radians. At Rotation 0 and Scale 1 the next point is 3 units
		/// further along X; at Rotation 90 the offset goes almost wholly into Y.
		/// </summary>
		public override Point2D GetNextUnitLocation(IIndoorViewModel indoorViewModel, IViewport viewport)
		{
			var previousUnitLocation = ((IndoorViewModel) indoorViewModel).Location;
			previousUnitLocation.X += Math.Cos((SystemPart.Rotation)/180*Math.PI)*(3/SystemPart.Scale);
			previousUnitLocation.Y += Math.Sin((SystemPart.Rotation)/180*Math.PI)*(3/SystemPart.Scale);
			return previousUnitLocation;
		}

		/// <summary>
		/// The new indoor is placed on the part's default floor with the negated part rotation. The
		/// model is handed back through the out parameter alongside the view model.
		/// </summary>
		public override ItemViewModelBase CreateIndoor(TIndoor tIndoor, Point2D location, out IndoorModel indoorModel)
		{
			indoorModel = new IndoorModel(tIndoor);
			var vm = new IndoorViewModel(indoorModel)
			{
				Location = location, 
                Floor = SystemPart.DefaultFloor,
				Rotation = -SystemPart.Rotation,
			};

			return vm;
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Draws the DXF layer first, then the background, then every other visible layer in Layers
		/// order; the two already drawn are skipped in the loop.
		/// </summary>
		protected override void RenderLayers(Graphics g, IViewport viewport)
		{
			if (DxfLayer.Visible) DxfLayer.Render(g, viewport);

			if (BackgroundLayer.Visible)
			{
				BackgroundLayer.Render(g, viewport);

				// The fade overlay is used only for metafile, WMF, EMF or TIFF images with a
				// defined pixel format.
				if (_backgroundPicture != null && _backgroundPicture.Content != null &&
				    _backgroundPicture.Content.PixelFormat != PixelFormat.Undefined &&
				    CanChangeOpacityForImage(_backgroundPicture.Content))
				{
					// Alpha is the part of the image still to hide, clamped to 0..255. Opacity 0.4
					// gives 255-102 = 153, so the background colour is painted at 153 over the
					// picture bounds. Opacity 1 gives 0, and nothing is painted.
					int alphaValue = Math.Min(Math.Max(255 - (int) (255.0*BackgroundImage.Opacity), 0), 255);
					if (alphaValue != 0)
					{
						viewport.FillRectangle(g, new SolidBrush(Color.FromArgb(alphaValue, BackgroundColor)),
						                       _backgroundPicture.Bounds);
					}
				}
			}

			foreach (Layer layer in Layers.Where(layer => layer != DxfLayer && layer != BackgroundLayer && layer.Visible))
			{
				layer.Render(g, viewport);
			}
		}

		#endregion

		#region Other methods

		/// <summary>
		/// Uses every layer, the DXF and background layers included.
		/// </summary>
		internal Point2D[] GetBoundsForAllSystems()
		{
			return GetLayerBoundingPoints(Layers);
		}
		
		/// <summary>
		/// Uses only the pipe, unit and wire layers, leaving out the plan, rooms and text.
		/// </summary>
		internal Point2D[] GetBoundsForSystemItems()
		{
			return GetLayerBoundingPoints(new[] { PipesLayer, UnitsLayer, WiresLayer });
		}

		/// <summary>
		/// Only runs while snapping is on, that is while Ctrl is up. It searches two groups in
		/// turn: the system layers first, then the background, rooms and DXF layers. The nearest
		/// point from the first group wins even when the second group has a closer one. The
		/// selector filters each group separately, and null means no snap.
		/// </summary>
		protected override ObjectSnapPoint GetObjectSnapPoint(Point2D worldPoint,
		                                                      Pair<Point2D>? worldLine, double snapDistance,
		                                                      Func<IEnumerable<ObjectSnapPoint>, IEnumerable<ObjectSnapPoint>> snapPointSelector)
		{
			if (IsEnabledSnapPoint())
			{
			    var layersBlocks = new[] {new [] {UnitsLayer, PipesLayer, WiresLayer}, new [] {_backgroundLayer, _roomsLayer, _dxfLayer}};
                foreach (var layersBlock in layersBlocks)
			    {
                    IEnumerable<ObjectSnapPoint> objectSnapPoints =
                        layersBlock.SelectMany(layer => layer.GetObjectSnapPoints(worldPoint, worldLine, snapDistance));
                    if (snapPointSelector != null) objectSnapPoints = snapPointSelector(objectSnapPoints);

			        ObjectSnapPoint objectSnapPoint = SnapPoint.SelectNearestSnapPoint(worldPoint, objectSnapPoints);
			        if (objectSnapPoint != null) return objectSnapPoint;
			    }
			}

			return null;
		}

		/// <summary>
		/// Holding Ctrl suspends object snapping.
		/// </summary>
		protected override bool IsEnabledSnapPoint()
		{
			return !IsControlDown();
		}

		/// <summary>
		/// Super polar snapping is on only while Shift is held.
		/// </summary>
		protected override bool IsEnabledSuperPolarSnapPoint()
		{
			return IsShiftDown();
		}

		protected override Type GetVisualType(Type modelType)
		{
			return _vrfModelToVisualTypeMap[modelType];
		}

		protected override Layer GetLayer(Type visualType)
		{
			return _vrfVisualToLayerMap[visualType];
		}

		/// <summary>
		/// Snaps in the anchor's frame: the rotation is taken off, the base snaps, and the rotation
		/// is put back. For example, at Rotation 30 an input of 74 becomes 44; if the base snaps
		/// that to 45, the result is 75.
		/// </summary>
		protected override double GetNearestSnapAngle(double angle)
		{
			return base.GetNearestSnapAngle(angle - AnchorPoint.Rotation) +
			       AnchorPoint.Rotation;
		}

		/// <summary>
		/// The IsDisposed guard makes a second call do nothing. Subscriptions are released only on
		/// the disposing path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (IsDisposed)
			{
				return;
			}

			if (disposing)
			{
				foreach (IDisposable subscription in _subscriptions)
				{
					subscription.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Gathers every bounding point and rotates them into the anchor's frame. It takes their
		/// axis-aligned bounds and rotates those four corners back. The result is therefore a box
		/// aligned with the anchor axes, and its corners are reordered to start from the last one.
		/// </summary>
		private Point2D[] GetLayerBoundingPoints(IEnumerable<Layer> layers)
		{
			Point2D[] points = layers.SelectMany(GetBoundingPointsFromLayer).ToArray();
			// Transform bounds, so that they are bounds without anchor rotation, and compute bounds
			points = MathUtils.RotatePoints(SystemPart.Origin, points, -SystemPart.Rotation).GetBounds().Corners;
			// Rotate back as bounds have been
			points = MathUtils.RotatePoints(SystemPart.Origin, points, SystemPart.Rotation);
			return new[] { points[3], points[0], points[1], points[2] };
		}
		
		/// <summary>
		/// For the DXF layer with a clip rectangle, each visual's bounds are cut to the clip. Only
		/// corners of intersections that are not empty are kept, so plan content outside the clip
		/// never widens the bounds. Every other layer contributes all of its visuals' bounding
		/// points.
		/// </summary>
		private IEnumerable<Point2D> GetBoundingPointsFromLayer(Layer layer)
		{
			if (layer == DxfLayer)
			{
				var dxfLayer = (DxfLayer) layer;
				if (dxfLayer.ClipRect.HasValue)
				{
					var points = new List<Point2D>();
					foreach (Visual visual in layer.Visuals)
					{
						Rectangle visualBounds = Rectangle.Intersect(visual.GetBoundingPoints().GetBounds(),
						                                             dxfLayer.ClipRect.Value);
						if (visualBounds != Rectangle.Empty)
						{
							points.AddRange(visualBounds.GetCorners());
						}
					}
					return points;
				}
			}
			return layer.Visuals.Select(visual => visual.GetBoundingPoints()).SelectMany(points => points);
		}

		/// <summary>
		/// Draws a bar of about 100 screen pixels with a round length label in the bottom-right
		/// corner. The container keeps its drawing state out of anything rendered later.
		/// </summary>
		private void RenderScaleRuler(Graphics g, IViewport viewport)
		{
			GraphicsContainer gContainer = g.BeginContainer();
			try
			{
				// Current scale in meters
				double scale = viewport.ToWorld(SystemPart.Scale);

				// calculate ruler length
				double length = Math.Round(100 * scale, 1, MidpointRounding.AwayFromZero);
				// Lengths over 1 m are rounded to whole metres, shorter ones keep one decimal. For
				// example, a scale of 0.037 gives 3.7 and then 4, drawn 4/0.037 ≈ 108 pixels long.
				// A scale of 0.0042 gives 0.4, drawn about 95 pixels long. Below 0.0005 the length
				// rounds to 0 and the bar has no width.
				if (length > 1) length = Math.Round(length, 0, MidpointRounding.AwayFromZero);
				// length in screen units
				var lengthInScreen = (float) (length/scale);

				// The bar is anchored 10 pixels in from the bottom-right corner. The corners draw
				// an open bracket 6 pixels tall, and the label sits in a box 1.5 font heights high
				// above it.
				PointF start = new PointF((float)viewport.Bounds.Right - 10, (float)viewport.Bounds.Bottom - 10);
				var corners = new[]
				              {
				              	new PointF(start.X, start.Y - 6),
				              	new PointF(start.X, start.Y),
				              	new PointF(start.X - lengthInScreen, start.Y),
				              	new PointF(start.X - lengthInScreen, start.Y - 6)
				              };
				Color color = SystemPart.BackgroundColor.Inverse();
				var pen = new Pen(color, 3);
				Font font = SystemFonts.SmallCaptionFont;
				g.DrawLines(pen, corners);
				g.DrawString(string.Format("{0:N2} m", length), font, new SolidBrush(color),
				             new RectangleF(start.X - lengthInScreen, start.Y - font.Height*1.5f,
				                            lengthInScreen, (font.Height*1.5f)));
			}
			finally
			{
				g.EndContainer(gContainer);
			}
		}

		private bool IsControlDown()
		{
			return (Control.ModifierKeys & Keys.Control) == Keys.Control;
		}

		private bool IsShiftDown()
		{
			return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
		}

		#endregion

		#region Working with background

		public Layer BackgroundLayer
		{
			get { return _backgroundLayer; }
		}
		
		public Layer RoomsLayer
		{
			get { return _roomsLayer; }
		}

		public DxfLayer DxfLayer
		{
			get { return _dxfLayer; }
		}

		public Picture BackgroundImage
		{
			get { return _backgroundPicture; }
		}

		/// <summary>
		/// The file of the building plan under the drawing.
		/// </summary>
		public string BackgroundPath
		{
			get { return SystemPart.BackgroundPath; }
			set { SystemPart.BackgroundPath = value; }
		}

		/// <summary>
		/// The bytes of the plan's file as it was imported. The plan is loaded from them when it is
		/// set as an image, or when a DXF document set here was not loaded through the background
		/// manager.
		/// </summary>
		public byte[] RawBackground { get; set; }

		/// <summary>
		/// The DXF plan under the drawing.
		/// </summary>
		public Vrf.Dxf.DxfDocument DxfDocument
		{
			get { return SystemPart.DxfDocument; }
			// With RawBackground null, the fallback throws ArgumentNullException from the
			// MemoryStream constructor.
			set { SystemPart.LoadBackground(BackgroundManager.GetBackground(value) ?? LoadRawBackground()); }
		}

		/// <summary>
		/// Puts the imported plan image (the bytes of its file) under the drawing.
		/// </summary>
		public void SetBackgroundImage(byte[] document)
		{
			// The bytes are stored first because LoadRawBackground reads them from this property.
			RawBackground = document;
			SystemPart.LoadBackground(LoadRawBackground());
		}

		private IBackgroundRef LoadRawBackground()
		{
			// The stream is disposed as soon as GetBackground returns.
			using (var stream = new System.IO.MemoryStream(RawBackground))
			{
				return BackgroundManager.GetBackground(stream, BackgroundPath, null);
			}
		}

		/// <summary>
		/// Clears any image background first. It then gives the DXF layer the part's document and
		/// its bounds as the clip rectangle, and refreshes.
		/// </summary>
		private void LoadDxfDocument()
		{
			ClearBackgrounds();
			_dxfLayer.DxfDocument = SystemPart.DxfDocument;
			_dxfLayer.ClipRect = SystemPart.BackgroundBounds;
			Refresh();
		}

		/// <summary>
		/// Replaces the background layer's content with a new picture built from the part's image,
		/// bounds and opacity. The layer is kept locked, so it is unlocked only for the swap.
		/// </summary>
		private void LoadBackgroundImage()
		{
			Image image = SystemPart.BackgroundImage;
			Rectangle? backgroundBounds = SystemPart.BackgroundBounds;

			_backgroundPicture = new Picture(this, BackgroundLayer, image, backgroundBounds)
			{
				Opacity = SystemPart.BackgroundImageOpacity
			};

			BackgroundLayer.Locked = false;
			BackgroundLayer.Clear();
			BackgroundLayer.AddVisual(_backgroundPicture);
			BackgroundLayer.Locked = true;

			Refresh();
		}

		/// <summary>
		/// True for any Metafile instance, or for an image whose raw format is WMF, EMF or TIFF.
		/// </summary>
		private bool CanChangeOpacityForImage(Image image)
		{
			return image is Metafile ||
			       Equals(image.RawFormat, ImageFormat.Wmf) ||
			       Equals(image.RawFormat, ImageFormat.Emf) ||
			       Equals(image.RawFormat, ImageFormat.Tiff);
		}

		/// <summary>
		/// Drops the image background only; the DXF layer is left as it is.
		/// </summary>
		private void ClearBackgrounds()
		{
			_backgroundPicture = null;
			BackgroundLayer.Locked = false;
			BackgroundLayer.Clear();
			BackgroundLayer.Locked = true;
			Refresh();
		}

		/// <summary>
		/// When the part holds both a DXF document and an image, the DXF document is loaded.
		/// </summary>
		private void Initialize()
		{
			ClearBackgrounds();
			if (SystemPart.DxfDocument != null)
			{
				LoadDxfDocument();
			}
			else if (SystemPart.BackgroundImage != null)
			{
				LoadBackgroundImage();
				if (_backgroundPicture != null)
				{
					_backgroundPicture.Opacity = SystemPart.BackgroundImageOpacity;
				}
			}
		}

		/// <summary>
		/// A border is printed for every fit option except All.
		/// </summary>
		public override bool PrintBorder
		{
			get { return SystemPart.PrintSettings.FitOption != FitOptions.All; }
		}

		/// <summary>
		/// All and SystemElements use the anchor-aligned layer bounds, and Custom uses the stored
		/// area. If no custom area is set, BoundingBox is returned at once. A set of four points is
		/// rotated into the anchor frame and boxed. Anything else, including an unlisted fit
		/// option, falls back to the base bounds.
		/// </summary>
		public override Rectangle? PrintBounds
		{
			get
			{
				Point2D[] printBounds = null;
				switch (SystemPart.PrintSettings.FitOption)
				{
					case FitOptions.All:
						printBounds = GetBoundsForAllSystems();
						break;
					case FitOptions.Custom:
						SelectionArea? selectionArea = SystemPart.PrintSettings.CustomArea;
						if (!selectionArea.HasValue)
						{
							return BoundingBox;
						}
						else
						{
							printBounds = (Point2D[])selectionArea.Value;
						}
						break;
					case FitOptions.SystemElements:
						printBounds = GetBoundsForSystemItems();
						break;
				}

				if (printBounds != null && printBounds.Length == 4)
				{
					printBounds = MathUtils.RotatePoints(SystemPart.Origin, printBounds, -SystemPart.Rotation);
					return printBounds.GetBounds();
				}
				return base.PrintBounds;
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Pushes the new opacity to the picture when there is one; the refresh happens either way.
		/// </summary>
		private void SystemOnBackgroundImageOpacityChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			if (_backgroundPicture != null)
			{
				_backgroundPicture.Opacity = SystemPart.BackgroundImageOpacity;
			}
			Refresh();
		}

		private void SystemOnDxfDocumentChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			LoadDxfDocument();
		}

		private void SystemOnBackgroundImageChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			if (SystemPart.BackgroundImage != null)
			{
				LoadBackgroundImage();
			}
			else
			{
				ClearBackgrounds();
			}
		}

		/// <summary>
		/// The image takes precedence here when both are set. The DXF clip is cleared before the
		/// image is reloaded with the new bounds.
		/// </summary>
		private void SystemOnBackgroundBoundsChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			if (SystemPart.BackgroundImage != null)
			{
				_dxfLayer.ClipRect = null;
				LoadBackgroundImage();
			}
			else if (SystemPart.DxfDocument != null)
			{
				LoadDxfDocument();
			}
		}

		private void BackgroundColorChanged(object sender, PropertyChangedEventArgs e)
		{
			Refresh();
		}

		/// <summary>
		/// The anchor and the ruler read Origin, Rotation and Scale live, so a redraw is enough.
		/// </summary>
		private void SystemPartAnchorChanged(object sender, PropertyChangedEventArgs e)
		{
			Refresh();
		}

		#endregion
	}
}
