/*
 * Draws a scaled-down overview of the drawing shown by an attached DrawingPanel, with a red frame
 * around the area that panel currently shows, and lets mouse clicks, drags and wheel turns on it
 * recenter and zoom that panel. Assigning DrawingPanel hooks the panel's Paint event, so every
 * repaint there reruns UpdateViewport and repaints here. UpdateViewport computes the world area to
 * cover and the fit factor _zoom. OnPaint scales the Graphics by _zoom and renders the layers
 * through this panel, which acts as their IViewport. A DXF or image background is rendered once
 * into a cached bitmap, keyed by BackgroundToken, and is rebuilt only when the token changes or a
 * resize or layer-visibility change drops it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Presentation;
using Vrf.Design;
using LanriDor.Design;
using Rectangle = Vrf.Rectangle;


namespace LanriDor.Components
{
	/// <summary>
	/// Implements IViewport so layers can render with this panel's own coordinate system, and
	/// IInputHandler so its down and drag callbacks can move the main view.
	/// </summary>
	internal sealed class ThumbnailPanel : Panel, IViewport, IInputHandler
	{
		#region BackgroundToken struct

		/// <summary>
		/// Identifies what the cached background bitmap was made from: the source object, the layer
		/// bounds and the opacity. Equal tokens mean the bitmap can be reused.
		/// </summary>
		private struct BackgroundToken
		{
			private readonly object _background;
			private readonly Rectangle _bounds;
			private readonly double _opacity;

			public static bool operator ==(BackgroundToken token1, BackgroundToken token2)
			{
				return token1.Equals(token2);
			}

			public static bool operator !=(BackgroundToken token1, BackgroundToken token2)
			{
				return !(token1 == token2);
			}

			private BackgroundToken(object background, Rectangle bounds, double opacity)
			{
				_background = background;
				_bounds		= bounds;
				_opacity	= opacity;
			}

			/// <summary>
			/// Prefers the DXF layer over the background image. Each needs a visible layer, a
			/// non-null source and a bounding box with positive width and height. A non-mounting
			/// drawing, or one where neither qualifies, yields null and a null layer.
			/// </summary>
			public static BackgroundToken? Create(VrfDrawing drawing, out Vrf.Design.Drawing.Layer backgroundLayer)
			{
				var mountingDrawing = drawing as MountingDrawing;

				if (mountingDrawing != null)
				{
					if (mountingDrawing.DxfLayer.Visible && mountingDrawing.DxfLayer.DxfDocument != null && ValidateBoundingBox(mountingDrawing.DxfLayer))
					{
						backgroundLayer	= mountingDrawing.DxfLayer;
						return new BackgroundToken(mountingDrawing.DxfLayer.DxfDocument, mountingDrawing.DxfLayer.BoundingBox.Value, mountingDrawing.SystemPart.BackgroundImageOpacity);
					}
					
					if (mountingDrawing.BackgroundLayer.Visible && mountingDrawing.BackgroundImage != null && ValidateBoundingBox(mountingDrawing.BackgroundLayer))
					{
						backgroundLayer	= mountingDrawing.BackgroundLayer;
						return new BackgroundToken(mountingDrawing.BackgroundImage, mountingDrawing.BackgroundLayer.BoundingBox.Value, mountingDrawing.SystemPart.BackgroundImageOpacity);
					}
				}

				backgroundLayer = null;
				return null;
			}

			public override bool Equals(object obj)
			{
				if (obj == null)
				{
					return false;
				}

				return obj is BackgroundToken && Equals((BackgroundToken)obj);
			}

			public override int GetHashCode()
			{
				unchecked
				{
					return (((_background != null ? _background.GetHashCode() : 0) * 397) ^ _bounds.GetHashCode()) * 397 ^ _opacity.GetHashCode();
				}
			}

			#region Private Interface

			private bool Equals(BackgroundToken other)
			{
				// The source is compared by reference, so a replaced document or image counts as a
				// new background even when its content is the same.
				return ReferenceEquals(_background, other._background) && _bounds == other._bounds && MathUtils.Equals(_opacity, other._opacity);
			}

			private static bool ValidateBoundingBox(Vrf.Design.Drawing.Layer layer)
			{
				var boundingBox = layer.BoundingBox;

				// Rejects missing or degenerate boxes, so RefreshBackground can read
				// BoundingBox.Value and fit it without a zero-size extent.
				if (boundingBox.HasValue && boundingBox.Value.Width > 0.0 && boundingBox.Value.Height > 0.0)
				{
					return true;
				}

				return false;
			}

			#endregion
		}

		#endregion

		#region Fields

		/// <summary>
		/// Key of the bitmap in _background, or null when there is none. The next two fields hold
		/// the world bounds and the pixels-per-world-unit the bitmap was rendered at.
		/// </summary>
		private BackgroundToken? _backgroundToken;
		private Image _background;
		private Rectangle _backgroundBounds;
		private double _backgroundZoom;

		private DrawingPanel _activeDrawingPanel;
		private readonly CoordinateSystem _coordinateSystem;

		private Rectangle _viewportBounds;

		/// <summary>
		/// World area the main panel shows. The union of this area and the drawing's box is stored
		/// in _thumbnailWorldBounds, so the red frame always lies inside the overview.
		/// </summary>
		private Rectangle _visibleRectangle;
		private Rectangle _thumbnailWorldBounds;
		/// <summary>
		/// Pixel rectangle inside ThumbnailRectangle where _thumbnailWorldBounds is drawn. _zoom
		/// converts this viewport's unscaled pixels into thumbnail pixels.
		/// </summary>
		private RectangleF _thumbnailBounds;
		private double _zoom;

		private readonly InputManager _inputManager;

		#endregion

		/// <summary>
		/// Clearing the token as well as the bitmap makes the next UpdateBackground see a mismatch,
		/// even when the source, bounds and opacity are unchanged.
		/// </summary>
		private void InvalidateBackground()
		{
			if (_background != null)
			{
				_background.Dispose();
				_background = null;
			}
			_backgroundToken = null;
		}

		private void UpdateBackground(VrfDrawing drawing)
		{
			Vrf.Design.Drawing.Layer backgroundLayer;
			var backgroundToken = BackgroundToken.Create(drawing, out backgroundLayer);

			// A null token equals a null token, so a drawing with no background causes no work on
			// each paint.
			if (backgroundToken == _backgroundToken)
			{
				return;
			}

			if (_background != null)
			{
				_background.Dispose();
			}

			if (backgroundLayer != null)
			{
				RefreshBackground(backgroundLayer);
			}
			else
			{
				_background = null;
			}

			_backgroundToken = backgroundToken;
		}

		private void RefreshBackground(Vrf.Design.Drawing.Layer backgroundLayer)
		{
			var bounds = backgroundLayer.BoundingBox.Value;

			double zoom;
			// The layer bounds are fitted into the thumbnail area. The bitmap is at least 1x1,
			// because Bitmap rejects a zero width or height.
			Rectangle fittedBounds = bounds.FitToRect((Rectangle)ThumbnailRectangle, out zoom);

			Bitmap background = new Bitmap(Math.Max(1, (int)Math.Round(fittedBounds.Width)), Math.Max(1, (int)Math.Round(fittedBounds.Height)));

			using (Graphics graphics = Graphics.FromImage(background))
			{
				// The origin is offset by the bounds' Left and Bottom, scaled by zoom, which is
				// the same pattern UpdateViewport uses. This makes the layer bounds fill the
				// bitmap.
				SimpleViewport simpleViewport = new SimpleViewport
				{
					Bounds = new Rectangle(Point2D.Empty, new Size2D(background.Width, background.Height)),
					CoordinateSystem = { Origin = new Point2D(-bounds.Left * zoom, bounds.Bottom * zoom), Zoom = zoom }
				};

				backgroundLayer.Render(graphics, simpleViewport);	//Render to Bitmap
			}

			// Kept so RenderBackground can place the bitmap and rescale it when the current
			// thumbnail zoom differs from the zoom it was rendered at.
			_backgroundBounds	= bounds;
			_backgroundZoom		= zoom;

			_background			= background;
		}

		public ThumbnailPanel()
		{
			_coordinateSystem	= new CoordinateSystem();

			_viewportBounds		= Rectangle.Empty;

			_inputManager		= new InputManager(this);

			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		internal DrawingPanel DrawingPanel
		{
			get
			{
				return _activeDrawingPanel;
			}

			// Assigning the same panel does nothing. Otherwise the old panel's Paint and DXF
			// notifications are removed before the new panel's are added, and the mapping is
			// recomputed.
			set
			{
				if (_activeDrawingPanel != value)
				{
					if (_activeDrawingPanel != null)
					{
						_activeDrawingPanel.Paint -= ActiveDrawingPanelOnPaint;

						var mountingDrawing = _activeDrawingPanel.Drawing as MountingDrawing;
						if (mountingDrawing != null)
						{
							NotifyPropertyChanged.Unsubscribe(mountingDrawing.SystemPart, "DxfDocument", new PropertyChangedEventHandler(DxfDocumentChanged));
							if (mountingDrawing.SystemPart.DxfDocument != null)
							{
								mountingDrawing.SystemPart.DxfDocument.InvisibleLayersChanged -= RefreshBackgroundOnDxfLayersChanged;
							}

						}
					}

					_activeDrawingPanel = value;

					if (_activeDrawingPanel != null)
					{
						_activeDrawingPanel.Paint += ActiveDrawingPanelOnPaint;

						var mountingDrawing = _activeDrawingPanel.Drawing as MountingDrawing;
						if (mountingDrawing != null)
						{
							NotifyPropertyChanged.Subscribe(mountingDrawing.SystemPart, "DxfDocument", new PropertyChangedEventHandler(DxfDocumentChanged));
							if (mountingDrawing.SystemPart.DxfDocument != null)
							{
								mountingDrawing.SystemPart.DxfDocument.InvisibleLayersChanged += RefreshBackgroundOnDxfLayersChanged;


							}
						}
					}
					
					UpdateViewport();
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Scrolling or zooming the main panel repaints it, and that repaint moves the red frame
		/// here.
		/// </summary>
		private void ActiveDrawingPanelOnPaint(object sender, PaintEventArgs paintEventArgs)
		{
			UpdateViewport();
			Invalidate();
		}
		/// <summary>
		/// Attaches the layer-visibility handler to the SystemPart's current DxfDocument after that
		/// property changes.
		/// </summary>
		private void DxfDocumentChanged(object sender, EventArgs paintEventArgs)
		{
			var mountingDrawing = DrawingPanel.Drawing as MountingDrawing;
			if (mountingDrawing != null)
			{
				if (mountingDrawing.SystemPart.DxfDocument != null)
				{
					mountingDrawing.SystemPart.DxfDocument.InvisibleLayersChanged += RefreshBackgroundOnDxfLayersChanged;
				}
			}
		}
		/// <summary>
		/// A visibility change leaves the token's source, bounds and opacity unchanged, so the
		/// cached bitmap is dropped explicitly to force a re-render.
		/// </summary>
		private void RefreshBackgroundOnDxfLayersChanged(object sender, EventArgs paintEventArgs)
		{
			var mountingDrawing = _activeDrawingPanel.Drawing as MountingDrawing;
			if (mountingDrawing != null)
			{
				if (mountingDrawing.SystemPart.DxfDocument != null)
				{
					InvalidateBackground();
					Invalidate();
				}
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// _zoom stays 0 until UpdateViewport has run with a valid drawing, so nothing is drawn
			// before that.
			if (!IsDrawingValid() || _zoom == 0.0)
			{
				return;
			}

			Graphics graphics	= e.Graphics;
			VrfDrawing drawing	= DrawingPanel.Drawing;

			float zoom	= (float)_zoom;

			graphics.Clear(drawing.BackgroundColor);
			RenderBackground(drawing, graphics);
			// Passing this panel as the viewport makes the layers map world coordinates through
			// this panel's coordinate system. The Graphics then scales them by _zoom.
			RenderScheme(drawing, graphics, this);

			// The frame uses the same transform that RenderScheme applies through the Graphics:
			// convert to unscaled viewport pixels, multiply by _zoom, then shift by the thumbnail
			// offset.
			RectangleF visibleScreenRect = (RectangleF)Vrf.ViewportExtensions.ToScreen(this, _visibleRectangle);

			using (Pen pen = new Pen(Color.Red, 2.0f))
			{
				graphics.DrawRectangle(pen, visibleScreenRect.X * zoom + _thumbnailBounds.X, visibleScreenRect.Y * zoom + _thumbnailBounds.Y, visibleScreenRect.Width * zoom, visibleScreenRect.Height * zoom);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// A new size changes ThumbnailRectangle, so a bitmap fitted to the old size is
			// discarded.
			InvalidateBackground();
			UpdateViewport();
			Invalidate();
		}

		private CoordinateSystem CoordinateSystem
		{
			get
			{
				return _coordinateSystem;
			}
		}

		private System.Drawing.Rectangle ThumbnailRectangle
		{
			get
			{
				// Leaves an 8-pixel margin on each side. For example, a 200x150 client area gives
				// 184x134 at (8,8).
				return System.Drawing.Rectangle.Inflate(ClientRectangle, -8, -8);
			}
		}

		private void RenderBackground(VrfDrawing drawing, Graphics graphics)
		{
			UpdateBackground(drawing);

			if (_background == null)
			{
				return;
			}

			GraphicsContainer graphicsContainer = graphics.BeginContainer();

			try
			{
				// Screen pixels per world unit equal _zoom times the coordinate system's zoom.
				// Dividing by _backgroundZoom resamples the bitmap: one rendered at 0.5 and now
				// shown at 0.25 is scaled by 0.5.
				double zoom = (_zoom * _coordinateSystem.Zoom);
				float scale = (float)(zoom / _backgroundZoom);

				graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
				graphics.TranslateTransform(_thumbnailBounds.X, _thumbnailBounds.Y);
				// Moves the bitmap by how far the background bounds sit from the overview bounds,
				// horizontally from Left and vertically from Bottom, in screen pixels.
				graphics.TranslateTransform((float)((_backgroundBounds.X - _thumbnailWorldBounds.X) * zoom), (float)((_thumbnailWorldBounds.Bottom - _backgroundBounds.Bottom) * zoom));
				graphics.ScaleTransform(scale, scale);
				graphics.DrawImage(_background, 0.0f, 0.0f);
			}
			finally
			{
				graphics.EndContainer(graphicsContainer);
			}
		}

		private void RenderScheme(VrfDrawing drawing, Graphics graphics, IViewport viewport)
		{
			GraphicsContainer graphicsContainer = graphics.BeginContainer();

			try
			{
				float zoom = (float)_zoom;
				graphics.TranslateTransform(_thumbnailBounds.X, _thumbnailBounds.Y);
				graphics.ScaleTransform(zoom, zoom);

				// The pipes schema draws only the pipes layer. Otherwise wires are drawn, plus
				// group wires for principle drawings. Text and units are drawn last, on top.
				if (drawing.System.ActiveSchema == ActiveSchema.Pipes)
				{
					drawing.PipesLayer.Render(graphics, viewport);
				}
				else
				{
					drawing.WiresLayer.Render(graphics, viewport);

					var principleDrawing = drawing as PrincipleDrawing;
					if (principleDrawing != null)
					{
						principleDrawing.GroupWireLayer.Render(graphics, viewport);
					}
				}

				drawing.TextLayer.Render(graphics, viewport);
				drawing.UnitsLayer.Render(graphics, viewport);
			}
			finally
			{
				graphics.EndContainer(graphicsContainer);
			}
		}

		private void UpdateViewport()
		{
			if (!IsDrawingValid())
			{
				return;
			}

			DrawingPanel desktopViewport = DrawingPanel;

			VrfDrawing drawing	= desktopViewport.Drawing;
			IViewport viewport	= desktopViewport;

			_visibleRectangle		= viewport.ToWorld(viewport.Bounds);
			_thumbnailWorldBounds	= Rectangle.Union(drawing.BoundingBox.Value, _visibleRectangle);


			var mountingDrawing = drawing as MountingDrawing;
			// For mounting drawings the world is scaled by 50 times SystemPart.Scale, otherwise by
			// 1. _zoom then undoes that factor. For example, a fit zoom of 0.184 with Scale 0.1
			// (savedscale 5) gives _zoom 0.0368, and 5000 unscaled pixels times 0.0368 is 184.
			double savedscale = (mountingDrawing != null) ? 50.0 * mountingDrawing.SystemPart.Scale : 1.0;
			_viewportBounds = new Rectangle(0.0, 0.0, _thumbnailWorldBounds.Width * savedscale, _thumbnailWorldBounds.Height * savedscale);
			_coordinateSystem.Origin = new Point2D(-_thumbnailWorldBounds.Left * savedscale, _thumbnailWorldBounds.Bottom * savedscale);
			_coordinateSystem.Zoom = savedscale;
			double zoom;
			_thumbnailBounds	= (RectangleF)_thumbnailWorldBounds.FitToRect((Rectangle)ThumbnailRectangle, out zoom);
			_zoom			= zoom / savedscale;
		}

		private bool IsDrawingValid()
		{
			DrawingPanel desktopViewport = DrawingPanel;
			// A drawing without a bounding box is treated as absent, so painting, mapping and
			// mouse input are all skipped.
			return desktopViewport != null && desktopViewport.Drawing != null && desktopViewport.Drawing.BoundingBox.HasValue;
		}


		#region IViewport Members

		ICoordinateSystem IViewport.CoordinateSystem
		{
			get
			{
				return CoordinateSystem;
			}
		}

		Rectangle IViewport.Bounds
		{
			get
			{
				return _viewportBounds;
			}
		}

		/// <summary>
		/// The overview never snaps and never reports slow rendering.
		/// </summary>
		double IViewport.SnapDistance
		{
			get
			{
				return 0.0;
			}
		}

		bool IViewport.IsRunningSlowly
		{
			get
			{
				return false;
			}
		}

		public bool IsSlowRenderMode { get; set; }

		/// <summary>
		/// The overview itself is never panned, so moving it through IViewport throws.
		/// </summary>
		void IViewport.MoveToPoint(Point2D worldPoint, Point2D? screenPoint)
		{
			throw new InvalidOperationException();
		}

		#endregion



		#region Panel Members

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// Mouse events count only inside the client area with a valid drawing. The location is
			// first converted to unscaled viewport pixels.
			if (ClientRectangle.Contains(e.Location) && IsDrawingValid())
			{
				e = GetZoomedMouseEventArgs(e);
				_inputManager.ProcessMouseDown(e, this);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (ClientRectangle.Contains(e.Location) && IsDrawingValid())
			{
				e = GetZoomedMouseEventArgs(e);
				_inputManager.ProcessMouseUp(e, this);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (ClientRectangle.Contains(e.Location) && IsDrawingValid())
			{
				e = GetZoomedMouseEventArgs(e);
				_inputManager.ProcessMouseMove(e, this);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			// Recenters the main view on the world point under the cursor, then zooms it in for a
			// positive delta and out for a zero or negative one.
			if (ClientRectangle.Contains(e.Location) && IsDrawingValid())
			{
				Point2D zoomedScreenPoint = GetZoomedScreenPoint(e.Location);
				Point2D worldPoint = Vrf.ViewportExtensions.ToWorld(this, zoomedScreenPoint);
				MoveViewport(worldPoint);

				if (e.Delta > 0)
				{
					DrawingPanel.ZoomIn();
				}
				else
				{
					DrawingPanel.ZoomOut();
				}
			}
		}

		#endregion



		#region IInputHandler Members

		bool IInputHandler.MouseMove(Point2D mouseLocation, IViewport viewport)
		{
			return false;
		}

		/// <summary>
		/// Pressing and dragging both recenter the main view on the pointer. Returning false leaves
		/// the event unhandled.
		/// </summary>
		bool IInputHandler.MouseDown(MouseInputData mouseArgs, IViewport viewport)
		{
			MoveViewport(mouseArgs.Location);
			return false;
		}

		bool IInputHandler.MouseClick(MouseInputData mouseArgs, IViewport viewport)
		{
			return false;
		}

		bool IInputHandler.MouseDrag(MouseDragData mouseArgs, IViewport viewport)
		{
			MoveViewport(mouseArgs.Location);
			return false;
		}

		bool IInputHandler.MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
		{
			return false;
		}

		bool IInputHandler.MouseDragCanceled(MouseButtons mouseButton)
		{
			return false;
		}

		#endregion



		#region Private Interface

		/// <summary>
		/// Centers the visible rectangle on the point. If that rectangle, unioned with the
		/// drawing's box, would reach past the current overview bounds, the point is pulled back by
		/// the overshoot. For example, b.X = 0 and rb.X = -30 adds 30 to X.
		/// </summary>
		private void MoveViewport(Point2D worldPoint)
		{
			VrfDrawing drawing	= DrawingPanel.Drawing;

			var r	= _visibleRectangle;
			var v	= MathExtensions.Subtract(worldPoint, r.Center());

			r.Offset(v);

			var b	= _thumbnailWorldBounds;
			var rb	= Rectangle.Union(drawing.BoundingBox.Value, r);

			if (rb.X < b.X)
			{
				worldPoint.X += b.X - rb.X;
			}

			if (rb.Y < b.Y)
			{
				worldPoint.Y += b.Y - rb.Y;
			}

			if (rb.Right > b.Right)
			{
				worldPoint.X += b.Right - rb.Right;
			}

			if (rb.Bottom > b.Bottom)
			{
				worldPoint.Y += b.Bottom - rb.Bottom;
			}

			Vrf.ViewportExtensions.MoveToPoint(DrawingPanel, worldPoint, null);
		}

		private Point2D GetZoomedScreenPoint(Point screenPoint)
		{
			// Inverse of the paint mapping: subtract the thumbnail offset, then divide by _zoom.
			// For example, (100, 58) with offset (8, 8) and _zoom 0.5 gives (184, 100).
			return new Point2D((screenPoint.X - _thumbnailBounds.X) / _zoom, (screenPoint.Y - _thumbnailBounds.Y) / _zoom);
		}

		private MouseEventArgs GetZoomedMouseEventArgs(MouseEventArgs mouseEventArgs)
		{
			// Converted back to a Point because MouseEventArgs takes integer coordinates.
			var zoomedLocation	= (Point)GetZoomedScreenPoint(mouseEventArgs.Location);

			return new MouseEventArgs(mouseEventArgs.Button, mouseEventArgs.Clicks, zoomedLocation.X, zoomedLocation.Y, mouseEventArgs.Delta);
		}

		

		#endregion
	}

}
