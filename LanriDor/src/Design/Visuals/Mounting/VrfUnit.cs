/*
 * Base for rotatable unit visuals whose world bounds come from the view model's width, depth and
 * connection offset, each divided by the system part scale. Activate subscribes to scale,
 * ModelName and IsRoot changes, fetches a shared DXF image named by the model and adds a root
 * adorner when needed. Deactivate releases the image and removes those subscriptions, so the two
 * calls must be paired. RenderVisual draws the optional installation and maintenance outlines, a
 * fill and a location marker. It then draws either the tinted DXF image with text, or an outline
 * followed by the subclass's RenderUnit.
 */
namespace LanriDor.Design.Visuals.Mounting
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using Vrf;
	using Vrf.Core;
	using Vrf.Design;
	using Vrf.Design.Adorners;
	using static Vrf.Design.Drawing;
	using Vrf.Presentation;
	using Vrf.Presentation.ViewModels.Mounting;
	using static LanriDor.Classes.DrawingProvider;
	using LanriDor.Design.Adorners;
	using Rectangle = Vrf.Rectangle;

	internal abstract class VrfUnit : RotatableItem, IWarningsOwner
	{
		protected VrfUnit(VrfDrawing drawing, Layer layer, UnitViewModel viewModel)
			: base(drawing, layer, viewModel)
		{
			// Bounds are computed here so they are valid before activation; they depend on the
			// system part scale at construction time.
			this.RefreshBounds();
		}

		#region Render
		protected abstract void RenderUnit(
			Graphics graphics,
			IViewport viewport,
			Point2D[] points,
			Point2D[] screenPoints);
		#endregion
		protected MountingDrawing Drawing
		{
			get
			{
				return (MountingDrawing)base.Drawing;
			}
		}

		#region IWorldBounds
		public override Rectangle Bounds
		{
			get
			{
				return this._bounds;
			}
		}
		#endregion

		/// <summary>
		/// Highlight overrides everything. In the pipes schema the colour depends on pipe
		/// connections, otherwise on control wire connections. In both cases an unconnected unit is
		/// red, a connected extension is dark gray and any other connected unit is green.
		/// </summary>
		protected internal override Color Color
		{
			get
			{
				if (this.Highlighted)
				{
					return this.HighlightedColor;
				}

				if (this.Drawing.System.ActiveSchema == ActiveSchema.Pipes)
				{
					if (this.ViewModel.HasPipeConnections)
					{
						if (this.ViewModel.IsExtension())
						{
							return Color.DarkGray;
						}

						return Color.Green;
					}

					return Color.Red;
				}

				if (!this.ViewModel.HasControlWiresConnections)
				{
					return Color.Red;
				}

				if (this.ViewModel.IsExtension())
				{
					return Color.DarkGray;
				}

				return Color.Green;
			}
		}

		public override void Activate()
		{
			base.Activate();

			this.Drawing.SystemPart.ScaleChanged += this.ScaleChanged;
			NotifyPropertyChanged.Subscribe(this.ViewModel, "ModelName", this.ViewModelOnModelNameChanged);
			NotifyPropertyChanged.Subscribe(this.ViewModel, "IsRoot", this.ViewModelOnIsRootChanged);

			if (this.ViewModel.IsRoot)
			{
				this.AddRootUnitAdorner();
			}

			// This must run before ModelName is assigned. ChangeDxfImage treats the _modelName
			// field as the old name and returns early if it already matches, so assigning first
			// would skip loading the image.
			this.ChangeDxfImage();
			this.ModelName = this.ViewModel.ModelName;
		}

		/// <summary>
		/// Clearing _modelName makes the next Activate see a name change, so the image is fetched
		/// again.
		/// </summary>
		public override void Deactivate()
		{
			if (this._dxfImage != null)
			{
				this.ReleaseOldImage();
				this._dxfImage = null;
			}

			this._modelName = null;

			this.Drawing.SystemPart.ScaleChanged -= this.ScaleChanged;
			NotifyPropertyChanged.Unsubscribe(this.ViewModel, "ModelName", this.ViewModelOnModelNameChanged);
			NotifyPropertyChanged.Unsubscribe(this.ViewModel, "IsRoot", this.ViewModelOnIsRootChanged);

			base.Deactivate();
		}

		/// <summary>
		/// Bounds are relative to the view model's Location and are in world units. For example,
		/// Width 800, Depth 400, ConnectionX 200, ConnectionY 100 at scale 100 give location (-2,
		/// -1) and size 8×4.
		/// </summary>
		public void RefreshBounds()
		{
			var scale = this.Drawing.SystemPart.Scale;
			var size = new Size2D(this.ViewModel.Width / scale, this.ViewModel.Depth / scale);
			var connectionPoint = new Point2D(-this.ViewModel.ConnectionX / scale, -this.ViewModel.ConnectionY / scale);
			this._bounds = new Rectangle(connectionPoint, size);
			this.OnBoundsChanged();
		}

		internal new UnitViewModel ViewModel
		{
			get
			{
				return (UnitViewModel)base.ViewModel;
			}
		}

		#region	===== Protected

		protected Point2D TextLocation { get; set; }

		private bool WithDxf
		{
			get
			{
				return this._dxfImage != null;
			}
		}

		/// <summary>
		/// The setter only stores the name. Image switching is done separately by ChangeDxfImage,
		/// which reads this field as the previous name.
		/// </summary>
		protected string ModelName
		{
			get
			{
				return this._modelName;
			}

			set
			{
				if (!string.Equals(value, this._modelName))
				{
					this._modelName = value;
				}
			}
		}

		/// <summary>
		/// The labels stack below the box. The model name is centred at the horizontal middle of
		/// the box's Location-plus-Height edge. If capacities are shown in the pipes schema, the
		/// capacity follows at half font size. TextLocation ends just past the last label drawn.
		/// </summary>
		protected virtual void DisplayText(Graphics g, IViewport viewport, Rectangle boundingBox)
		{
			var fontSize = viewport.ToScreen(0.1 / this.Drawing.SystemPart.Scale);
			Brush backgroundBrush = new SolidBrush(Color.FromArgb(127, 255, 255, 255));
			var modelNameLoc = boundingBox.Location.Add(boundingBox.Width / 2, boundingBox.Height);
			var modelNameTextFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
			var modelNameTextRect = viewport.DrawTextInScreen(
				g,
				modelNameLoc,
				this.ViewModel.ModelName,
				new SolidBrush(this.Color),
				fontSize,
				modelNameTextFormat,
				backgroundBrush);

			this.TextLocation = modelNameLoc.Add(0, modelNameTextRect.Height);

			if (this.Drawing.System.ActiveSchema == ActiveSchema.Pipes && this.Drawing.System.ShowCapacities)
			{
				var capacityText = string.Format("{0:0.00} {1}", this.ViewModel.Capacity, TSApplication.Instance.translateString(929));
				// The capacity is drawn in blue when corrected or distributed cooling values are
				// shown, and in red otherwise.
				Brush brush = this.Drawing.System.ShowCorrectedCoolingValues 
					|| this.Drawing.System.ShowDistributedCoolingValues ? Brushes.Blue : Brushes.Red;
				var capacityTextRect = viewport.DrawTextInScreen(
					g,
					this.TextLocation,
					capacityText,
					brush,
					fontSize / 2,
					modelNameTextFormat,
					backgroundBrush);

				this.TextLocation = this.TextLocation.Add(0, capacityTextRect.Height);
			}
		}

		protected sealed override void RenderVisual(Graphics g, IViewport viewport)
		{
			var point = viewport.ToScreen(this.ViewModel.Location);
			var unitPoints = this.GetScreenPoints(viewport);
			// The unit's screen corners are rotated around its screen location by the view model's
			// rotation.
			var screenPoints = MathUtils.RotatePoints(point, unitPoints, this.ViewModel.Rotation);

			if (this.Drawing.System.ShowInstallationSpace && this.ViewModel.InstallationSpace.HasValue)
			{
				var dashPattern = new[] { 4f, 4f };
				var installationSpace = this.GetDestinationPoints(viewport, this.ViewModel.InstallationSpace.Value);
				RenderPolygon(g, installationSpace, System.Drawing.Color.DarkBlue, System.Drawing.Color.Cyan, dashPattern);
			}

			if (this.Drawing.System.ShowMaintenanceArea && this.ViewModel.MaintenanceArea.HasValue)
			{
				var dashPattern = new[] { 4f, 4f };
				var maintenanceArea = this.GetDestinationPoints(viewport, this.ViewModel.MaintenanceArea.Value);
				RenderPolygon(g, maintenanceArea, System.Drawing.Color.DarkGreen, System.Drawing.Color.Lime, dashPattern);
			}

			using (var pen = new System.Drawing.Pen(this.Color, 2f))
			{
				var pointsArray = screenPoints.Select(point1 => (System.Drawing.PointF)point1).ToArray();

				// Extension units get a hatch fill. DXF-backed units get a gradient of transparent
				// and half-transparent white. All other units get a mostly opaque white fill.
				if (this.ViewModel.IsExtension())
				{
					using (var brush = new System.Drawing.Drawing2D.HatchBrush(
						System.Drawing.Drawing2D.HatchStyle.Percent20,
						System.Drawing.Color.FromArgb(112, System.Drawing.Color.White),
						System.Drawing.Color.FromArgb(64, System.Drawing.Color.Black)))
					{
						g.FillPolygon(brush, pointsArray);
					}
				}
				else
				{
					if (this.WithDxf)
					{
						var colors = new System.Drawing.Drawing2D.ColorBlend(2)
						{
							Colors = new[]
											{
												System.Drawing.Color.Transparent,
												System.Drawing.Color.FromArgb(128, System.Drawing.Color.White),
												System.Drawing.Color.FromArgb(128, System.Drawing.Color.White)
											},
							Positions = new[]
											{
												0f,
												0.3f,
												1.0f
											}
						};

						using (var brush = new System.Drawing.Drawing2D.PathGradientBrush(pointsArray)
						{
							InterpolationColors = colors
						})
						{
							g.FillPolygon(brush, pointsArray);
						}
					}
					else
					{
						using (var brush = new SolidBrush(Color.FromArgb(200, Color.White)))
						{
							g.FillPolygon(brush, pointsArray);
						}
					}
				}

				// The marker is a 5×5 box centred on the screen location. Four 70° arcs that start
				// at 10°, 100°, 190° and 280° leave four 20° gaps.
				var rect = new RectangleF((System.Drawing.PointF)point.Add(-2.5, -2.5), new SizeF(5, 5));
				g.DrawArc(pen, rect, 10, 70);
				g.DrawArc(pen, rect, 100, 70);
				g.DrawArc(pen, rect, 190, 70);
				g.DrawArc(pen, rect, 280, 70);
			}
			
			// When an image exists, the image and its text replace both the outline and
			// RenderUnit.
			if (this.WithDxf)
			{
				this.RenderUnitWithDxf(g, viewport, point);
			}
			else
			{
				// Inset alignment keeps the stroke inside the polygon. Selected units use 2
				// instead of 1.5.
				using (var pen = new System.Drawing.Pen(this.Color, this.ViewModel.Selected ? 2f : 1.5f) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset })
				{
					this.DrawClosedLines(g, pen, screenPoints);
				}

				this.RenderUnit(g, viewport, screenPoints, unitPoints);
			}

			base.RenderVisual(g, viewport);
		}

		/// <summary>
		/// The solid pen draws first and the dashed pen draws over it, so the gaps in the dashes
		/// show the solid colour. The container restores the graphics state even if drawing throws.
		/// </summary>
		private static void RenderPolygon(Graphics g, System.Drawing.PointF[] polygon, System.Drawing.Color solidColor, System.Drawing.Color dashColor, float[] dashPattern)
		{
			var graphicsState = g.BeginContainer();

			try
			{
				using (var solidPen = new System.Drawing.Pen(solidColor))
				using (var pen = new System.Drawing.Pen(dashColor) { DashPattern = dashPattern })
				{
					g.DrawPolygon(solidPen, polygon);
					g.DrawPolygon(pen, polygon);
				}
			}
			finally
			{
				g.EndContainer(graphicsState);
			}
		}

		/// <summary>
		/// Turns a rectangle given in the view model's units, relative to the unit origin, into
		/// rotated screen corners. It starts at the screen location, shifts by the connection
		/// offset, then by the rectangle's X and its Y + Height edge, with the Y terms subtracted.
		/// Finally it rotates the corners around the location.
		/// </summary>
		private System.Drawing.PointF[] GetDestinationPoints(IViewport viewport, Rectangle sourceRect)
		{
			var scale = this.Drawing.SystemPart.Scale;
			var point = viewport.ToScreen(this.ViewModel.Location);
			var pt = point.Subtract(viewport.ToScreen(this.ViewModel.ConnectionX / scale), -viewport.ToScreen(this.ViewModel.ConnectionY / scale))
				.Add(viewport.ToScreen(sourceRect.X / scale), -viewport.ToScreen((sourceRect.Y / scale) + (sourceRect.Height / scale)));
			var rect = new Rectangle(pt.X, pt.Y, viewport.ToScreen(sourceRect.Width / scale), viewport.ToScreen(sourceRect.Height / scale));
			var screenPoints = MathUtils.RotatePoints(point, rect.GetCorners(), this.ViewModel.Rotation);
			return System.Array.ConvertAll(screenPoints, point2D => (System.Drawing.PointF)point2D);
		}

		/// <summary>
		/// The bounds are shifted by Location. When a minimum size is enabled, a 25-unit screen
		/// size converted to world units is passed through ScaleRectProportionally with the unit's
		/// width and height. Growing a side keeps the connection point at the same fraction of that
		/// side. For example, Width 800 and ConnectionX 200 with a minimum width of 12 give X =
		/// Location.X − 3.
		/// </summary>
		protected override Point2D[] GetWorldPoints(IViewport viewport)
		{
			var bounds = this.Bounds;
			bounds.Location = this.ViewModel.Location.Add(bounds.Location);

			if (this.Drawing.System.UnitsMinSizeEnabled)
			{
				var minSize = viewport.ToWorld(25).ScaleRectProportionally(bounds.Width, bounds.Height);

				if (bounds.Width < minSize.Width)
				{
					bounds.Width = minSize.Width;
					bounds.X = this.ViewModel.Location.X - (minSize.Width * (this.ViewModel.ConnectionX / this.ViewModel.Width));
				}

				if (bounds.Height < minSize.Height)
				{
					bounds.Height = minSize.Height;
					bounds.Y = this.ViewModel.Location.Y - (minSize.Height * (this.ViewModel.ConnectionY / this.ViewModel.Depth));
				}
			}

			return bounds.Corners;
		}

		/// <summary>
		/// The image bounds are divided by 1000, converted to world units and clamped to the same
		/// minimum size. The image is placed at the first world corner, shifted by the image
		/// origin, and rotated around the screen location. The three destination points follow the
		/// GDI+ order of upper-left, upper-right and lower-left. The unit's Color tints the image
		/// through a colour matrix.
		/// </summary>
		private void RenderUnitWithDxf(Graphics g, IViewport viewport, Point2D screenLocation)
		{
			var graphicsState = g.BeginContainer();
			try
			{ 
				var units = g.PageUnit;
				var imageBounds = this._dxfImage.GetBounds(ref units);
				var size = new Size2D(imageBounds.Width / 1000d, imageBounds.Height / 1000d);
				size = this.Drawing.SystemPart.ToWorld(size);

				if (this.Drawing.System.UnitsMinSizeEnabled)
				{
					var minSize = viewport.ToWorld(25).ScaleRectProportionally(size.Width, size.Height);

					if (size.Width < minSize.Width)
					{
						size.Width = minSize.Width;
					}

					if (size.Height < minSize.Height)
					{
						size.Height = minSize.Height;
					}
				}

				var shift = new Size2D(imageBounds.Location.X / 1000d, imageBounds.Location.Y / 1000d);
				shift = this.Drawing.SystemPart.ToWorld(shift);
				var points = this.GetWorldPoints(viewport);
				var rect = new Rectangle(points[0].Add(shift.Width, shift.Height), size);
				var screenPoints = MathUtils.RotatePoints(
					(System.Drawing.PointF)screenLocation,
					viewport.ToScreen(rect.GetCorners())
						.Select(p => (System.Drawing.PointF)p)
						.ToArray(),
					(float)this.ViewModel.Rotation);
				var localPoints = new[] { screenPoints[3], screenPoints[2], screenPoints[0] };
				using (var att = new System.Drawing.Imaging.ImageAttributes())
				{
					var colorMatrix = this.Color.GetColorMatrix();
					att.SetColorMatrix(colorMatrix);
					g.DrawImage(this._dxfImage, localPoints, imageBounds, units, att);
				}

				// The text is laid out below the screen bounding box of the image, not the unit's
				// outline.
				this.DisplayText(g, viewport, screenPoints.GetBounds());
			}
			finally
			{
				g.EndContainer(graphicsState);
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Bounds are divided by the scale, so any scale change makes them stale.
		/// </summary>
		private void ScaleChanged(object s, ValueChangedEventArgs<double> e)
		{
			this.RefreshBounds();
			this.OnBoundsChanged();
		}

		private void ViewModelOnModelNameChanged(object sender, PropertyChangedEventArgs e)
		{
			// The image switch runs before the field is updated, for the same reason as in
			// Activate.
			this.ChangeDxfImage();
			this.ModelName = this.ViewModel.ModelName;
			this.RefreshBounds();
		}

		private void ViewModelOnIsRootChanged(object sender, PropertyChangedEventArgs e)
		{
			if (this.ViewModel.IsRoot)
			{
				this.AddRootUnitAdorner();
			}
			else
			{
				AdornersManager.RemoveAdorner(this, AdornerKeys.RootUnit);
			}
		}

		#endregion

		/// <summary>
		/// The anchor is recomputed for each viewport. It is the last world corner moved back by a
		/// quarter of the icon size, then passed through RotatePoint around Location with the
		/// negated rotation.
		/// </summary>
		private void AddRootUnitAdorner()
		{
			Func<IViewport, Point2D> anchorLocationFunction = viewport =>
			{
				var p = this.GetWorldPoints(viewport).Last();
				var size = viewport.ToWorld(new Size2D(RootUnitAdorner.IconSize.Width / 4d, RootUnitAdorner.IconSize.Height / 4d));
				var displacedP = p.Subtract(size.Width, size.Height);
				return this.ViewModel.Location.RotatePoint(displacedP, -this.ViewModel.Rotation);
			};
			var adorner = new RootUnitAdorner(this.Drawing, anchorLocationFunction);
			AdornersManager.AddAdorner(this, adorner, false);
		}

		/// <summary>
		/// Nothing is done when the names match, including when both are null.
		/// </summary>
		protected virtual void ChangeDxfImage()
		{
			var oldModelName = this._modelName;
			var newModelName = this.ViewModel.ModelName;

			if (oldModelName == newModelName)
			{
				return;
			}

			this.ProcessDxfImageSwitching(oldModelName, newModelName);
		}

		protected void ProcessDxfImageSwitching(string oldModelName, string newModelName)
		{
			// Each Get is paired with one Release under the same name; an empty new name leaves
			// no image loaded.
			if (this._dxfImage != null && !string.IsNullOrEmpty(oldModelName))
			{
				UnitsDxf.Release(oldModelName);
				this._dxfImage = null;
			}

			if (!string.IsNullOrEmpty(newModelName))
			{
				this._dxfImage = UnitsDxf.Get(newModelName);
			}
		}

		/// <summary>
		/// Deactivate calls this only while an image is loaded. It releases under the view model's
		/// current ModelName.
		/// </summary>
		protected virtual void ReleaseOldImage()
		{
			UnitsDxf.Release(this.ViewModel.ModelName);
		}

		#region Private Fields

		private Rectangle _bounds;
		/// <summary>
		/// A shared image obtained from UnitsDxf, or null when no model name is set.
		/// </summary>
		private System.Drawing.Image _dxfImage;
		/// <summary>
		/// The name that the current image was fetched for. It is null before the first Activate
		/// and after Deactivate.
		/// </summary>
		private string _modelName;

		#endregion
	}
}
