/*
 * Shows a floating tooltip-style box with a diagonal white-to-grey gradient, a rounded border,
 * optional image and one line of text. Show sets the image and, if the box is hidden, sizes it
 * from the measured text and scaled image, clips it to a rounded region and brings it to front.
 * OnPaint draws the border, image and text from the fields Show and the CurrentImage setter leave
 * behind. Animated images repaint on each frame through ImageAnimator.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanriDor.Components
{
  /// <summary>
  /// Summary description for TToolTip.
  /// </summary>
  public class TToolTip : UserControl
  {
    /// <summary>
    /// Used both to measure text in Show and to draw it in OnPaint, so the measured size matches
    /// the drawn text.
    /// </summary>
    readonly Font _font = new Font("Arial", 8, FontStyle.Regular);

    private Bitmap _image;
    /// <summary>
    /// Scaled image size from RefreshImageSize, used for layout and drawing; both are zero when
    /// there is no image.
    /// </summary>
    private int _imageWidth;
    private int _imageHeight;
    private string _text;
    private LinearGradientBrush _lgb;

    /// <summary>
    /// Half of the 20-pixel corner arcs in OnPaint, the left text margin, and how much the window
    /// region is shrunk in Show.
    /// </summary>
    private const int Radius = 10;
    /// <summary>
    /// Created once before InitializeComponent and used only for MeasureString in Show.
    /// </summary>
    private readonly Graphics _graphics;

    readonly GraphicsPath _graphicsPath = new GraphicsPath();

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
    private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect, // x-coordinate of upper-left corner
            int nTopRect, // y-coordinate of upper-left corner
            int nRightRect, // x-coordinate of lower-right corner
            int nBottomRect, // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse

        );

    public TToolTip()
    {
      _graphics = CreateGraphics();
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      TDeclarations.FlushMemory();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // Without the reset, every paint would add another outline to the shared path.
      _graphicsPath.Reset();

      try
      {
        // The 12-pixel inset keeps the border inside the window region, which is only 10 pixels
        // smaller than the control.
        var w1 = Width - 12;
        var h1 = Height - 12;

        // Each straight edge stops 10 pixels from a corner, where a 20-pixel arc joins it.
        _graphicsPath.AddLine(Radius, 0, 0 + w1 - 20, 0);
        _graphicsPath.AddArc(0 + w1 - 20, 0, 20, 20, 270, 90);
        _graphicsPath.AddLine(0 + w1, Radius, 0 + w1, 0 + h1 - 20);
        _graphicsPath.AddArc(0 + w1 - 20, 0 + h1 - 20, 20, 20, 0, 90);
        _graphicsPath.AddLine(0 + w1 - 20, 0 + h1, Radius, 0 + h1);
        _graphicsPath.AddArc(0, 0 + h1 - 20, 20, 20, 90, 90);
        _graphicsPath.AddLine(0, 0 + h1 - 20, 0, Radius);
        _graphicsPath.AddArc(0, 0, 20, 20, 180, 90);
        _graphicsPath.CloseFigure();

        _lgb = new LinearGradientBrush(ClientRectangle
                                      , Color.White
                                      , Color.LightGray
                                      , LinearGradientMode.ForwardDiagonal);

        e.Graphics.FillRectangle(_lgb, DisplayRectangle);
        e.Graphics.DrawPath(Pens.DarkGray, _graphicsPath);

        if (CurrentImage != null)
        {
          // Moves an animated image to its current frame before drawing.
          ImageAnimator.UpdateFrames(CurrentImage);
          e.Graphics.DrawImage(CurrentImage
                              , 5, 5
                              , _imageWidth, _imageHeight);

          // The image sits at x 5, so text starts 5 pixels right of it.
          TextRenderer.DrawText(e.Graphics, _text, _font
                               , new Point(_imageWidth + Radius, 5)
                               , Color.Black);
        }
        else
        {
          TextRenderer.DrawText(e.Graphics, _text, _font
                               , new Point(Radius, 5)
                               , Color.Black);
        }
 
      }
      catch
      {
      }

      // Any exception while drawing is dropped, so this call still runs.
      base.OnPaint(e);
    }

    /// <summary>
    /// Without gdi32 (Mono) the same rounded rectangle, corners of 15 pixels, is built as a path.
    /// </summary>
    private static Region CreateRoundRegion(int width, int height)
    {
      try
      {
        return Region.FromHrgn(CreateRoundRectRgn(0, 0, width, height, 15, 15));
      }
      catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
      {
        using (var path = new GraphicsPath())
        {
          path.AddArc(0, 0, 15, 15, 180, 90);
          path.AddArc(width - 15, 0, 15, 15, 270, 90);
          path.AddArc(width - 15, height - 15, 15, 15, 0, 90);
          path.AddArc(0, height - 15, 15, 15, 90, 90);
          path.CloseFigure();
          return new Region(path);
        }
      }
    }

    public void Show(string text, Bitmap image)
    {
      CurrentImage = image;

      if (!Visible)
      {
        _text = text;
        // For text 80 pixels wide and a 100-pixel image, Width is 210.
        Width = Convert.ToInt32(_graphics.MeasureString(_text, _font).Width + _imageWidth + 30);

        // The taller of image and text, plus 25 pixels, becomes the height.
        if (_imageHeight > _graphics.MeasureString(_text, _font).Height)
        {
          Height = _imageHeight + 25;
        }
        else
        {
          Height = Convert.ToInt32(_graphics.MeasureString(_text, _font).Height + 25);
        }

        Region = CreateRoundRegion(Width - Radius, Height - Radius);

        Show();
        BringToFront();
        return;
      }

      // When already visible, text and size stay as they are and only a repaint is requested.
      Invalidate();
    }

    private Bitmap CurrentImage
    {
      get { return _image; }
      set
      {
        // Reassigning the same image neither stops nor restarts its animation.
        if (!ReferenceEquals(_image, value))
        {
          if (_image != null)
          {
            // Stop animating the old image.
            ImageAnimator.StopAnimate(_image, CurrentImageOnFrameChanged);
          }

          _image = value;
          // Must run after the field is set, since it reads CurrentImage.
          RefreshImageSize();

          if (_image != null)
          {
            ImageAnimator.Animate(_image, CurrentImageOnFrameChanged);
          }
        }
      }
    }

    private void CurrentImageOnFrameChanged(object sender, EventArgs e)
    {
      Invalidate();
    }

    private void RefreshImageSize()
    {
      if (CurrentImage == null)
      {
        _imageWidth = 0;
        _imageHeight = 0;
        return;
      }

      var h = CurrentImage.Height;
      var w = CurrentImage.Width;

      // For 200 by 150, p is 100*(200-100)/200 = 50 and height becomes 150 - 75 = 75; width is
      // checked before height.
      if (w > 100)
      {
        var p = GetFitPercentOfImage(w, 100);

        _imageWidth = 100;
        _imageHeight = h - (h * p / 100);

        return;
      }

      if (h > 100)
      {
        var p = GetFitPercentOfImage(h, 100);

        _imageWidth = w - (w * p / 100);
        _imageHeight = 100;

        return;
      }

      _imageWidth = w;
      _imageHeight = h;
    }

    private int GetFitPercentOfImage(int side, int size)
    {
      // Percentage by which side exceeds size, truncated by integer division; side 150 with size
      // 100 gives 33.
      return (100 * (side - size)) / side;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      SuspendLayout();
      AutoScaleDimensions = new SizeF(6, 13);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(223, 84);
      DoubleBuffered = true;
      Name = "TfrmTooltip";
      ResumeLayout(false);
    }

    #endregion
  }
}
