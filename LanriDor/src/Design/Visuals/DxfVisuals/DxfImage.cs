/*
 * Shows a raster image referenced by a DXF entity. The constructor sizes the world rectangle from
 * the U and V vectors, collects the clip boundary, finds the image definition in the OBJECTS
 * section and prepares a bitmap. Preparation bakes brightness, contrast, fade, drawing opacity and
 * clipping into a new bitmap, which is drawn rotated by the U vector's angle. Without a bitmap but
 * with a known file name, a placeholder showing the name is drawn instead.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Objects;
using Vrf.Dxf.Sections;
using Vrf.Dxf.Tables;
using Image = System.Drawing.Image;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.DxfVisuals
{
  internal sealed class DxfImage : DxfVisual<Vrf.Dxf.Entities.Image>
  {
    private Rectangle _imageBounds;
    
    private Image _content;
    private readonly List<Point2D> _clipBoundsPoints;

    private readonly double _angle;
    private readonly string _imagePath;
    private readonly ImageDef _imageDef;
    
    public DxfImage(MountingDrawing drawing, DxfLayer layer, Vrf.Dxf.Entities.Image model) :
      base(drawing, layer, model)
    {
      // Pixel counts are scaled by the vector lengths: a 400 × 300 image with lengths 0.05 covers
      // 20 × 15 units from the insertion point.
      _imageBounds = new Rectangle(model.InsertionPoint.X, model.InsertionPoint.Y, 
          model.UVector.Lenght*model.Size.Width, model.VVector.Lenght*model.Size.Height);

      _clipBoundsPoints = new List<Point2D>(model.ClipBoundaryVertex.Select(point => point.Add(0.5)));//dxf parsing issue

      DxfSectionBase<DxfItem> objectSection = (DxfSectionBase<DxfItem>)layer.DxfDocument["OBJECTS"];
      // The definition is matched by handle. When none matches, both the bitmap and the file name
      // stay null, and nothing is drawn.
      _imageDef = objectSection.FirstOrDefault(obj => string.Equals(obj.Handle, model.ImagedefReference)) as ImageDef;
      if(_imageDef != null)
      {
        _imagePath = _imageDef.ImageFileName.ToUnicode();
      }
      PrepareImage();
      _angle = new Vector2D(model.UVector.X, model.UVector.Y).Angle;
    }

    public Rectangle ImageBounds
    {
      get
      {
        return _imageBounds;
      }
    }

    /// <summary>
    /// For bounds (100, 200, 50, 30), vector lengths 0.1 and vertex (10, 20), the clip vertex maps
    /// to (101, 228): the y axis, which grows downward in pixels, is flipped from the top edge.
    /// </summary>
    public override IEnumerable<Point2D> GetBoundingPoints()
    {
      if (_content == null || Model.ClippingState == ClippingState.Off ||
          (Model.ClipMode.HasValue && Model.ClipMode.Value))
      {
        return MathUtils.RotateRectangle(_imageBounds.Location, _imageBounds, _angle);
      }
      
      return MathUtils.RotatePoints(_clipBoundsPoints.Select(point => new Point2D(point.X * Model.UVector.Lenght + _imageBounds.X, -point.Y * Model.VVector.Lenght + _imageBounds.Y + _imageBounds.Height)).ToArray(), _angle);
    }

    protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
    {
      if (_content != null)
      {
        viewport.DrawImage(g, _content, _imageBounds, _angle);
      }
      else if(_imagePath != null)
      {
        Pen pen = GetPen(layer, blockStyle);
        Brush brush = GetSolidBrush(layer, blockStyle);

        if (!_clipBoundsPoints.Any())//if we render text or rectangle around is not defined
        {
          viewport.DrawRectangle(g, pen, _imageBounds, _angle);
        }
        viewport.DrawString(g, _imagePath, brush, _imageBounds, _angle, new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center});
      }
    }

    /// <summary>
    /// Opacity is baked into the bitmap's color matrix, so the bitmap is rebuilt before the base
    /// class reacts.
    /// </summary>
    protected override void OnOpacityChanged()
    {
        PrepareImage();
        base.OnOpacityChanged();
    }

    /// <summary>
    /// Without both a definition and a background reference, any existing bitmap is kept. The old
    /// bitmap is disposed only after the new one has been assigned.
    /// </summary>
    private void PrepareImage()
    {
        if(_imageDef != null && Drawing.SystemPart.BackgroundRef != null)
        {
            Image oldContent = _content;
            _content = SetImageProperties(Vrf.Presentation.BackgroundManager.GetImageForDxf(Drawing.SystemPart.BackgroundRef, _imageDef));
            if (oldContent != null)
            {
                oldContent.Dispose();
            }
        }        
    }
    
    private Image SetImageProperties(Image image)
    {
      Bitmap newImage = null;
      if(image != null)
      {        
        newImage = new Bitmap(image.Width, image.Height);
        using(Graphics graphics = Graphics.FromImage(newImage))
        {
          ColorMatrix colorMatrix = GetColorMatrix(Model.Brightness, Model.Contrast, Model.Fade, Drawing.SystemPart.BackgroundImageOpacity);
          
          using(ImageAttributes imgAttrib = new ImageAttributes())
          {
            imgAttrib.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);            
            DrawImage(graphics, image, newImage, imgAttrib);
          }
        } 
      }
      return newImage;
    }
    
    private void DrawImage(Graphics g, Image image, Bitmap bmp, ImageAttributes imgAttrib)
    {
      // A state other than Off or Active draws nothing into the new bitmap.
      switch (Model.ClippingState)
      {
        case ClippingState.Off:
          g.DrawImage(image, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttrib);
          break;
        
        case ClippingState.Active:
          using(GraphicsPath path = new GraphicsPath())
          {
            // With ClipMode set, the full-image rectangle is added as well. Under the path's
            // default alternate fill mode, the area inside the boundary then drops out, leaving
            // only the outside visible.
            if (Model.ClipMode.HasValue && Model.ClipMode.Value)
            {
              path.AddRectangle(new RectangleF(0, 0, image.Width, image.Height));
            }

            if (Model.ClippingBoundaryType == ClippingBoundaryType.Polygonal)
            {
              path.AddPolygon(_clipBoundsPoints.Select(point => (PointF) point).ToArray());
            }
            else if (Model.ClippingBoundaryType == ClippingBoundaryType.Rectangular)
            {
              // The two vertices are opposite corners: (10, 10) and (60, 40) give a 50 × 30
              // rectangle.
              path.AddRectangle(new RectangleF((PointF)_clipBoundsPoints[0], new SizeF((PointF)_clipBoundsPoints[1].Subtract(_clipBoundsPoints[0]))));
            }

            g.SetClip(path);
            g.DrawImage(image, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttrib);
          }
          break;
      }
    }

    /// <summary>
    /// The diagonal scales RGB by c and alpha by f, and the last row adds b to each color.
    /// Brightness 50 gives b = 0, contrast 50 gives c = 1, and fade 20 with opacity 0.5 gives f =
    /// 0.4.
    /// </summary>
    private static ColorMatrix GetColorMatrix(short brightness, short contrast, short fade, double layerOpacity)
    {
      float b = ((float)brightness - 50.0f) / 100.0f * 2.0f;
      float c = (float)contrast / 100.0f * 2.0f;
      float f = (float)System.Math.Max(System.Math.Min((1.0f - (float)fade / 100.0f) * layerOpacity, 1.0), 0.0);
      
      return new ColorMatrix(
        new float[][] 
        {
            new float[] {c, 0.0f, 0.0f, 0.0f, 0.0f},
            new float[] {0.0f, c, 0.0f, 0.0f, 0.0f},
            new float[] {0.0f, 0.0f, c, 0.0f, 0.0f},
            new float[] {0.0f, 0.0f, 0.0f, f, 0.0f},
            new float[] {b , b , b, 0.0f, 1.0f}                    
        }
      );      
    }
  }
}
