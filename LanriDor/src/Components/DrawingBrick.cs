/*
 * Renders a drawing as one printing brick and acts as its own IViewport, so the drawing's Print
 * call maps world coordinates through a coordinate system the brick sets up. Draw converts the
 * brick rectangle to device units and shrinks it into viewport bounds. It fits the drawing's
 * bounds into those bounds to get zoom and origin, swaps in the print schema, and prints under a
 * clip. It then restores the schema and draws page frames over the result. PDF and RTF export hand
 * over an image from GetBrickImage instead, and the DPI fields written during conversion set the
 * PDF image size.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;

using Vrf;
using Vrf.Design;
using Vrf.Presentation;

using LanriDor.Design;
using LanriDor.Design.Visuals.Mounting;


using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export;
using DevExpress.XtraPrinting.Export.Pdf;
using DevExpress.XtraPrinting.Export.Rtf;
using DevExpress.XtraPrinting.Native;

  
using DrawingColor = System.Drawing.Color;
using DrawingFont = System.Drawing.Font;
using DrawingRectangle = System.Drawing.Rectangle;
using DrawingRectangleF = System.Drawing.RectangleF;
using DrawingGraphics = System.Drawing.Graphics;
using DrawingImage = System.Drawing.Image;
using DrawingPen = System.Drawing.Pen;
using DrawingSize = System.Drawing.Size;
using DrawingSizeF = System.Drawing.SizeF;
using DrawingPoint = System.Drawing.Point;
using DrawingPointF = System.Drawing.PointF;
using DrawingDashStyle = System.Drawing.Drawing2D.DashStyle;
using DrawingSmoothingMode = System.Drawing.Drawing2D.SmoothingMode;
using DrawingMatrix = System.Drawing.Drawing2D.Matrix;
using DrawingGraphicsContainer = System.Drawing.Drawing2D.GraphicsContainer;

namespace LanriDor.Components
{
	/// <summary>
	/// Everything except _viewportBounds, _dpiX and _dpiY is fixed at construction; the coordinate
	/// system object is kept but its Origin and Zoom are rewritten on every Draw.
	/// </summary>
	internal sealed class DrawingBrick : CustomBrick, IViewport
	{
		private readonly CoordinateSystem _coordinateSystem;
		private readonly VrfDrawing _drawing;
		private readonly ActiveSchema _printSchema;
		/// <summary>
		/// Assigned only inside Draw, so IViewport.Bounds returns the default rectangle until the
		/// first draw has run.
		/// </summary>
		private Rectangle _viewportBounds;
		private readonly DrawingSizeF _paperSize;
		private readonly int _verticalPagesCount;
		private readonly int _horizontalPagesCount;
		private readonly string _localizedPageString;
		private readonly string _diagramName;
		/// <summary>
		/// Written by the rectangle overload of DocumentToDevice and used by DrawPdf as divisors;
		/// zero means no conversion has happened yet.
		/// </summary>
		private double _dpiX;
		private double _dpiY;

		internal DrawingBrick(VrfDrawing drawing, ActiveSchema printSchema, DrawingSizeF paperSize, int verticalPagesCount, int horizontalPagesCount, string diagramName, string localizedPageString)
		{
			_coordinateSystem = new CoordinateSystem();

			_drawing = drawing;
			_printSchema = printSchema;
			_paperSize = paperSize;
			_verticalPagesCount = verticalPagesCount;
			_horizontalPagesCount = horizontalPagesCount;
			_localizedPageString = localizedPageString;
			_diagramName = diagramName;
		}

		#region IViewport Members

		ICoordinateSystem IViewport.CoordinateSystem
		{
			get { return _coordinateSystem; }
		}

		Rectangle IViewport.Bounds
		{
			get { return _viewportBounds; }
		}

		double IViewport.SnapDistance
		{
			get { return 0; }
		}

		bool IViewport.IsRunningSlowly
		{
			get { return false; }
		}

		bool IViewport.IsSlowRenderMode { get; set; }

		/// <summary>
		/// The print viewport never moves: its placement comes only from Draw, snapping distance is
		/// 0, and any attempt to pan it throws.
		/// </summary>
		void IViewport.MoveToPoint(Point2D worldPoint, Point2D? screenPoint)
		{
			throw new InvalidOperationException();
		}

		#endregion

		[DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", ExactSpelling = true)]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		#region private methods

		/// <summary>
		/// Falls back to an empty rectangle when the drawing has no print bounds; for example, a
		/// principle drawing with a minor grid step of 10 gets 50 added on every side, so its width
		/// and height each grow by 100.
		/// </summary>
		public static Rectangle GetDrawingBounds(VrfDrawing drawing)
		{
			var bounds = drawing.PrintBounds ?? Rectangle.Empty;
			var principleDrawing = drawing as PrincipleDrawing;
			if(principleDrawing != null)
			{
				var grid = principleDrawing.System.MinorGridStep * 5;
				bounds.Inflate(grid, grid);
			}
			return bounds;
		}

		/// <summary>
		/// Unlike InflateRectangle, this grows the screen-space drawing bounds for mounting
		/// drawings, widening the clip by the same margin the viewport was shrunk by.
		/// </summary>
		private DrawingRectangle InflateClipRect(Rectangle drawingBounds,DrawingGraphics g)
		{
			var clipRect = (DrawingRectangle)((IViewport)this).ToScreen(drawingBounds);
		    if(_drawing is MountingDrawing)
		    {
                var inflateSize = GetInflateSize(g);
                clipRect.Inflate((int)inflateSize.Width, (int)inflateSize.Height);
            }
			
			return clipRect;
		}

		/// <summary>
		/// Shrinks by 15 on every side, so a 1000×800 area becomes 970×770 at offset 15; mounting
		/// drawings lose the GetInflateSize margin on top of that.
		/// </summary>
		private Rectangle InflateRectangle(DrawingRectangleF worldRect,DrawingGraphics g)
		{
			var drawingBounds = (Rectangle)worldRect;
			drawingBounds.Inflate(-15, -15);
            if(_drawing is MountingDrawing)
			{
				var inflateSize = GetInflateSize(g);
				drawingBounds.Inflate(-inflateSize.Width, -inflateSize.Height);
			}
			return drawingBounds;
		}

		/// <summary>
		/// Worked for a non-monitor device: 118.11024 scaled by 1/3 is about 39.37, divided by 2.54
		/// gives 15.5, so width is (int)31 = 31 and height is (int)23.25 = 23.
		/// </summary>
		private DrawingSizeF GetInflateSize(DrawingGraphics g)
		{
			var printBorderIndent = new DrawingRectangleF(0, 0, 118.11024f, 118.11024f);
			printBorderIndent = DocumentToDevice(g, printBorderIndent);
			var width = (int)((printBorderIndent.Width / 2.54f) * 2);
			var height = (int)((printBorderIndent.Height / 2.54f) * 1.5f);
			return new DrawingSizeF(width, height);
		}

		#endregion

		#region overriden

		public override void Draw(DrawingGraphics gr, DrawingRectangleF rect)
		{
			base.Draw(gr, rect);

			if (_drawing == null)
			{
				return;
			}

			// Besides converting units, this call stores the current DPI that DrawPdf needs later.
			var printRect = DocumentToDevice(gr, rect);
			var graphicsContainer = gr.BeginContainer();
			try
			{
				gr.SmoothingMode = DrawingSmoothingMode.AntiAlias;
				var activeSchema = _drawing.System.ActiveSchema;
				var backgroundColor = _drawing.BackgroundColor;
				try
				{
					var bounds = GetDrawingBounds(_drawing);
					// The converted height and width are placed swapped in a rectangle at the
					// origin, and both the viewport and the page-frame offset below are taken from
					// this swapped rectangle.
					printRect = new DrawingRectangleF(0, 0, printRect.Height, printRect.Width);

					_viewportBounds = InflateRectangle(printRect,gr);

					double scaleFactor;
					// FitToRect returns the fitted area and the scale; with bounds.X = 100, a
					// scale of 2 and a fitted X of 20, the origin X becomes 20 − 200 = −180, and
					// the origin Y is taken from the fitted bottom plus bounds.Y times the scale.
					var rectangleFactor = (DrawingRectangleF)bounds.FitToRect(_viewportBounds, out scaleFactor);
					_coordinateSystem.Origin = new Point2D(rectangleFactor.X - bounds.X * scaleFactor, rectangleFactor.Bottom + bounds.Y * scaleFactor);
					_coordinateSystem.Zoom = scaleFactor;

					// The print schema is active only while printing; the outer finally puts back
					// the schema read at the start, even if printing throws.
					_drawing.System.ActiveSchema = _printSchema;
					var clipRect = InflateClipRect(bounds,gr);
					gr.Clear(DrawingColor.White);

					// The clip is set inside a saved state, so the page frames drawn after Restore
					// are not cut by it.
					var graphicsState = gr.Save();
					try
					{
						gr.SetClip(clipRect);

						// This container scopes the rotation transform, so the dotted border below
						// is drawn unrotated but still under the clip.
						var drawContainer = gr.BeginContainer();
						try
						{
							var mountingDrawing = _drawing as MountingDrawing;

							if (mountingDrawing != null)
							{
								mountingDrawing.SystemPart.BackgroundColor = DrawingColor.White;

								var rotation = mountingDrawing.SystemPart.Rotation;

								// A non-zero rotation turns the graphics around the system part's
								// origin, converted to screen coordinates through this viewport.
								if (!MathUtils.IsWithinEpsilon(rotation))
								{
									using (var matrix = new DrawingMatrix())
									{
										matrix.RotateAt((float)rotation, (DrawingPointF)((IViewport)this).ToScreen(mountingDrawing.SystemPart.Origin));
										gr.Transform = matrix;
									}
								}

							    // While printing, the drawing is refreshed with a snap equal to 15
							    // screen units in world terms, and the solenoid's previous snap is
							    // reapplied afterwards.
							    var solenoid = _drawing.PipesLayer.Visuals.OfType<Solenoid>().FirstOrDefault();
                                if ( solenoid != null )
                                {
                                    var currentSnap = solenoid.CurrentSnap;                                   
                                    _drawing.RefreshWithSnap(((IViewport)this).ToWorld(15d));
                                    _drawing.Print(gr,this);
                                    _drawing.RefreshWithSnap(currentSnap);
                                }
                                else
                                {
                                    _drawing.Print(gr, this);
                                }                               							
							}
							else
							{
								_drawing.Print(gr, this);
							}
						}
						finally
						{
							gr.EndContainer(drawContainer);
						}

						if (_drawing.PrintBorder)
						{
							gr.DrawRectangle(new DrawingPen(DrawingColor.Black, 2) { DashStyle = DrawingDashStyle.Dot }, clipRect);
						}
					}
					finally
					{
						gr.Restore(graphicsState);
					}
					// The size overload scales by DPI/100 on a monitor and leaves printer sizes
					// unchanged, unlike the rectangle overload's 1/300 factors.
					var paperSize = DocumentToDevice(gr,_paperSize);

					PageBordersHelper.DrawPageBordersForBreakedPages(gr, paperSize, _verticalPagesCount,
						_horizontalPagesCount, _diagramName, _localizedPageString,_drawing.System.SystemName,printRect.Location);
				}
				finally
				{
					_drawing.System.ActiveSchema = activeSchema;
					var mountingDrawing = _drawing as MountingDrawing;
					if (mountingDrawing != null)
					{
						// Restores the system part's color to the drawing background read before
						// white was forced.
						mountingDrawing.SystemPart.BackgroundColor = backgroundColor;
					}
				}
			}
			finally
			{
				gr.EndContainer(graphicsContainer);
			}
		}

      protected override void DrawPdf(PdfGraphics gr, DrawingRectangleF rect)
      {
         // Zero or negative areas draw nothing.
         if (rect.Width <= 0 || rect.Height <= 0) return;

         // If either DPI field is still zero, an image is produced first so that the fields are
         // set before they are used as divisors below.
         if (MathUtils.Equals(_dpiX, 0d) || MathUtils.Equals(_dpiY, 0d))GetBrickImage((Rectangle)rect);

         // The image is sized to the whole page grid: with paper width 827, 2 pages across and 100
         // DPI, the width is 827 × 2 × 300 / 100 = 4962.
         rect = new DrawingRectangleF(rect.Location, new DrawingSizeF((float) (_paperSize.Width*
            _horizontalPagesCount*300d/_dpiX),
            (float) (_paperSize.Height*_verticalPagesCount*300d/_dpiY)));

         gr.DrawImage(GetBrickImage((Rectangle)rect), rect);
      }

		protected override BrickViewData[] GetRtfData(DrawingRectangleF rect, RtfExportHelper rtfExportHelper)
		{
			var viewData = new BrickViewData(rect);
			// The image comes from the brick's own Rect, while the reported size comes from the
			// rect passed in.
			viewData[BrickViewDataKind.Content] = GetBrickImage((Rectangle)Rect);
			viewData[BrickViewDataKind.Size] = DrawingSize.Round(rect.Size);
			return new[] { viewData };
		}

		#endregion

		#region convert

		/// <summary>
		/// Monitors scale by DPI/300 (at 96 DPI, 300 becomes 96); other devices always scale by
		/// 1/3.
		/// </summary>
		private DrawingRectangleF DocumentToDevice(DrawingGraphics gr, DrawingRectangleF rect)
		{
			_dpiX = gr.DpiX;
			_dpiY = gr.DpiY;

			var isMonitor = IsMonitor(gr);
			var scaleRateX = isMonitor ? (gr.DpiX / 300) : 100f / 300;
			var scaleRateY = isMonitor ? (gr.DpiY / 300) : 100f / 300;

			return new DrawingRectangleF(rect.X * scaleRateX, rect.Y * scaleRateY, rect.Width * scaleRateX, rect.Height * scaleRateY);
		}

		private DrawingSizeF DocumentToDevice(DrawingGraphics gr, DrawingSizeF size)
		{
			var isMonitor = IsMonitor(gr);
			var scaleRateX = isMonitor ? (gr.DpiX / 100) : 1f;
			var scaleRateY = isMonitor ? (gr.DpiY / 100) : 1f;

			return new DrawingSizeF(size.Width * scaleRateX, size.Height * scaleRateY);
		}

		#endregion

		private DrawingImage GetBrickImage(Rectangle rect)
		{
			return PSBrickPaint.GetBrickImage(this, (DrawingRectangleF)rect, PrintingSystem.Graph.PageBackColor);
		}

	    /// <summary>
	    /// The device behind the graphics handle is treated as a screen when the queried capability
	    /// equals 1; the handle is released in finally because the Graphics object cannot be used
	    /// while an HDC is held.
	    /// </summary>
	    private static bool IsMonitor(DrawingGraphics gr)
        {
	        var hdc = gr.GetHdc();

            try
            {
                return GetDeviceCaps(hdc, 2) == 1;
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // Without gdi32 (Mono) the bricks are drawn only in the on-screen preview.
                return true;
            }
            finally
            {
                gr.ReleaseHdc(hdc);
            }
        }
	}
}
