/*
 * Draws one indoor unit into a DevExpress print area in one of three layouts, chosen by the wiring
 * and power flags: a piping view, a control-wiring view with terminal blocks and accessories, or a
 * power-supply view with an isolator sketch. Every position is a grid coordinate x or y plus a
 * fractional offset within the unit's cell, multiplied by zoomx or zoomy and moved by the page
 * margins. Text is placed by measuring it with the area's BrickGraphics and then centering or
 * stacking on those sizes, so the font set at the start governs every measurement. Drawing goes
 * through the form's DrawString, DrawLine, DrawArc, printImage and printDottedLine helpers.
 * Temporary BackColor changes on the shared graphics are restored after each inverted label.
 */
namespace LanriDor
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraBars;
  using Vrf.Core;
  using Vrf.Presentation.ViewModels;
  using LanriDor.Classes;

  /// <summary>
  /// Print Preview window.
  /// </summary>
  public partial class TfrmPrintPreview : Form
  {
    #region Auxiliary Private Functions
    /// <summary>
    /// Renders the unit's bitmap and its model and room labels, then the content for the chosen
    /// view, and finally a dotted frame for extension units. Power takes precedence over wiring:
    /// when both flags are set, only the power layout is drawn and the labels sit in the upper
    /// rows, while the image keeps the wiring size. system supplies the view-model display flags
    /// and the threePipe and fsMulti settings.
    /// </summary>
    private void printIndoorUnit(float x, float y, DevExpress.XtraPrinting.CreateAreaEventArgs e, float scale, float zoomx, float zoomy, TIndoor indoor,
      bool wiring, bool power, float xMargin, float yMargin, TSystem system)
    {
      // This one graphics object measures every string, and it holds the font and back colour that
      // later draw calls use.
      DevExpress.XtraPrinting.BrickGraphics g = this.GetGraphics(e);

      // In the wiring and power views every element moves 0.18 cell to the left. The offset is
      // added to each x before zooming, so with zoomx 100 items move 18 units.
      float shiftedIndoorTransformation = 0;
      if (wiring || power)
      {
        shiftedIndoorTransformation = -0.18f;
      }

      // Width factor for the small rectangles below. It stays 1 for the capacity-text geometry and
      // is recalculated only for the expansion valve image.
      float xRatio = 1f;

      // Set before any MeasureString call so that every measured width and height matches the font
      // the text is printed in.
      g.Font = this.MainPrintFont;
      TPipe tPipe = indoor.parentObject;
      bool pipeAboveIndoor = indoor.pipeAboveIndoor;
      // Both values are formatted with two decimals. For example, cooling 3.456 and sensible 2.1
      // give "3.46 kW / 2.10 kW " with a trailing space.
      string stringCorrectedCooling = string.Format("{0} kW / {1} kW ", indoor.distributedCooling.ToString("0.00"), indoor.distributedSensible.ToString("0.00"));
      string stringCorrectedHeating = string.Format("{0} kW", indoor.distributedHeating.ToString("0.00"));


      double ratio = 1; //ratio can be 2
      // getIndoorBMP receives ratio by reference and may change it, which scales the printed
      // image. The returned bitmap is null-checked before printing.
      Bitmap iu_bitmap = TDXFPrinter.getIndoorBMP(indoor.IndoorDataObject.model, _sa.TALVATOData, ref ratio);

      if (wiring || power)
      {
        // The wiring and power views ignore the bitmap's ratio, so the icon size stays fixed at
        // imageSize.
        ratio = 1;
      }

      // Image width as a fraction of a cell: with zoomx 100 it is 30 units, or 22.5 in the wiring
      // view. In the piping view a ratio of 2 doubles it to 60.
      float imageSize = (float)0.3 * zoomx;  //Found the sweet spot that seems to look good.
      if (wiring)
      {
        imageSize = (float)0.225 * zoomx;//Found the sweet spot that seems to look good.
      }

      if (iu_bitmap != null)
      {
        // The image is centered horizontally on the shifted cell center, and its top sits at
        // mid-cell. For example, x 2, zoomx 100, wiring and xMargin 10 give (2 + 0.5 - 0.18) * 100
        // - 11.25 + 10 = 230.75.
        this.printImage(e, iu_bitmap, (x + 0.5f + shiftedIndoorTransformation) * zoomx - imageSize / 2 + xMargin, (y + 0.5f) * zoomy + yMargin, (float)(imageSize * ratio), true);
      }

      // Supplies the PaintRoomNames and Show... flags that decide which text is printed.
      SystemViewModelBase systemModel = system.GetSystemViewModel();

      // Label rows depend on the view. Wiring puts the model at y + 0.575, a pipe above the unit
      // puts it at y + 0.625, and the power view or a pipe below puts it at y + 0.25. The room
      // name always sits 0.05 cell lower.
      if ((wiring || pipeAboveIndoor) && !power)
      {
        if (wiring)
        {
          // Each label is centered by subtracting half its measured width from the shifted cell
          // center, and its rectangle is exactly the measured text size.
          this.DrawString(e,indoor.IndoorDataObject.model,Color.Black, new RectangleF((x + 0.5f + shiftedIndoorTransformation) * zoomx - g.MeasureString(indoor.IndoorDataObject.model).Width / 2 + xMargin, (y + 0.575f) * zoomy + yMargin, g.MeasureString(indoor.IndoorDataObject.model).Width, g.MeasureString(indoor.IndoorDataObject.model).Height), DevExpress.XtraPrinting.BorderSide.None);

          // Room names print only when the view model enables them and the unit has room info; a
          // null roomInfo skips the line.
          if (systemModel.PaintRoomNames && indoor.roomInfo != null)
          {
            this.DrawString(e,indoor.roomInfo.RoomName,Color.Black, new RectangleF((x + 0.5f + shiftedIndoorTransformation) * zoomx - g.MeasureString(indoor.roomInfo.RoomName).Width / 2 + xMargin, (y + 0.625f) * zoomy + yMargin, g.MeasureString(indoor.roomInfo.RoomName).Width, g.MeasureString(indoor.roomInfo.RoomName).Height), DevExpress.XtraPrinting.BorderSide.None);
          }
        }
        else
        {
          this.DrawString(e,indoor.IndoorDataObject.model,Color.Black, new RectangleF((x + 0.5f + shiftedIndoorTransformation) * zoomx - g.MeasureString(indoor.IndoorDataObject.model).Width / 2 + xMargin, (y + 0.625f) * zoomy + yMargin, g.MeasureString(indoor.IndoorDataObject.model).Width, g.MeasureString(indoor.IndoorDataObject.model).Height), DevExpress.XtraPrinting.BorderSide.None);
          if (!wiring && systemModel.PaintRoomNames && indoor.roomInfo != null)
          {
            this.DrawString(e,indoor.roomInfo.RoomName,Color.Black, new RectangleF((x + 0.5f + shiftedIndoorTransformation) * zoomx - g.MeasureString(indoor.roomInfo.RoomName).Width / 2 + xMargin, (y + 0.675f) * zoomy + yMargin, g.MeasureString(indoor.roomInfo.RoomName).Width, g.MeasureString(indoor.roomInfo.RoomName).Height), DevExpress.XtraPrinting.BorderSide.None);
          }
        }
      }
      else
      {
        // This branch also serves the power view, which keeps the labels at the top of the cell,
        // above the terminal drawing.
        this.DrawString(e,indoor.IndoorDataObject.model,Color.Black, new RectangleF((x + 0.5f + shiftedIndoorTransformation) * zoomx - g.MeasureString(indoor.IndoorDataObject.model).Width / 2 + xMargin, (y + 0.25f) * zoomy + yMargin, g.MeasureString(indoor.IndoorDataObject.model).Width, g.MeasureString(indoor.IndoorDataObject.model).Height), DevExpress.XtraPrinting.BorderSide.None);
        if (systemModel.PaintRoomNames && indoor.roomInfo != null)
        {
          this.DrawString(e, indoor.roomInfo.RoomName,Color.Black, new RectangleF((x + 0.5f + shiftedIndoorTransformation) * zoomx - g.MeasureString(indoor.roomInfo.RoomName).Width / 2 + xMargin, (y + 0.3f) * zoomy + yMargin, g.MeasureString(indoor.roomInfo.RoomName).Width, g.MeasureString(indoor.roomInfo.RoomName).Height), DevExpress.XtraPrinting.BorderSide.None);
        }
      }

      // When the pipe enters from below, the capacity-text geometry sits above the bitmap
      // rectangle; when the pipe is above, it sits below. It is worked out only outside the wiring
      // view.
      if (!pipeAboveIndoor)
      {
        // Square box 0.2 cell wide, starting 0.085 cell right of the cell's left edge and 0.1 cell
        // above its top. With xRatio 1, width equals height.
        RectangleF outdoorBMpPrintRect = new RectangleF((x + 0.085f) * zoomx + xMargin, y * zoomy - 0.1f * zoomy + yMargin, 0.2f * zoomx * xRatio, 0.2f * zoomx);

        float xString = outdoorBMpPrintRect.Left - outdoorBMpPrintRect.Width / 3 + xMargin;
        // The model text row sits directly above the box, one text height up.
        float yString = outdoorBMpPrintRect.Top - g.MeasureString(indoor.IndoorDataObject.model).Height;
        RectangleF modelRect = new RectangleF(xString, yString, g.MeasureString(indoor.IndoorDataObject.model).Width, g.MeasureString(indoor.IndoorDataObject.model).Height);

        if (!wiring)
        {
          // Only the first enabled flag counts, checked in this order: distributed cooling,
          // distributed heating, corrected cooling, corrected heating.
          if (systemModel.ShowDistributedCoolingValues)
          {
            // Cooling text is centered on a point one third of the way across the box and given
            // twice its measured width. It sits one text height above the model row.
            float stringCorXPos = outdoorBMpPrintRect.Left + outdoorBMpPrintRect.Width / 3 - g.MeasureString(stringCorrectedCooling).Width / 2;
            float stringCorYPos = modelRect.Top - g.MeasureString(stringCorrectedCooling).Height;
            RectangleF stringCorRect = new RectangleF(stringCorXPos, stringCorYPos, g.MeasureString(stringCorrectedCooling).Width * 2, g.MeasureString(stringCorrectedCooling).Height);
          }
          else if (systemModel.ShowDistributedHeatingValues)
          {
            // Heating text is centered on the middle of the box instead.
            float stringCorHXPos = outdoorBMpPrintRect.Left + outdoorBMpPrintRect.Width / 2 - g.MeasureString(stringCorrectedHeating).Width / 2;
            float stringCorHYPos = modelRect.Top - g.MeasureString(stringCorrectedHeating).Height;
            RectangleF stringCorHRect = new RectangleF(stringCorHXPos, stringCorHYPos, g.MeasureString(stringCorrectedHeating).Width, g.MeasureString(stringCorrectedHeating).Height);
          }
          else if (systemModel.ShowCorrectedCoolingValues)
          {
            float stringCorXPos = outdoorBMpPrintRect.Left + outdoorBMpPrintRect.Width / 3 - g.MeasureString(stringCorrectedCooling).Width / 2;
            float stringCorYPos = modelRect.Top - g.MeasureString(stringCorrectedCooling).Height;
            RectangleF stringCorRect = new RectangleF(stringCorXPos, stringCorYPos, g.MeasureString(stringCorrectedCooling).Width * 2, g.MeasureString(stringCorrectedCooling).Height);
          }
          else if (systemModel.ShowCorrectedHeatingValues)
          {
            float stringCorHXPos = outdoorBMpPrintRect.Left + outdoorBMpPrintRect.Width / 2 - g.MeasureString(stringCorrectedHeating).Width / 2;
            float stringCorHYPos = modelRect.Top - g.MeasureString(stringCorrectedHeating).Height;
            RectangleF stringCorHRect = new RectangleF(stringCorHXPos, stringCorHYPos, g.MeasureString(stringCorrectedHeating).Width, g.MeasureString(stringCorrectedHeating).Height);
          }
        }
      }
      else
      {
        // With the pipe above, the box starts at the cell's top edge, and the model row follows
        // directly below the box's bottom.
        RectangleF outdoorBMpPrintRect = new RectangleF((x + 0.085f) * zoomx + xMargin, y * zoomy + yMargin, 0.2f * zoomx * xRatio, 0.2f * zoomx);
        RectangleF modelRect = new RectangleF(outdoorBMpPrintRect.Left - outdoorBMpPrintRect.Width / 3, outdoorBMpPrintRect.Bottom, g.MeasureString(indoor.IndoorDataObject.model).Width, g.MeasureString(indoor.IndoorDataObject.model).Height);

        if (!wiring)
        {
          // Here only the distributed-cooling flag is checked. Any other setting takes the heating
          // geometry, placed just under the model row.
          if (systemModel.ShowDistributedCoolingValues)
          {
            float stringCorXPos = outdoorBMpPrintRect.Left + outdoorBMpPrintRect.Width / 3 - g.MeasureString(stringCorrectedCooling).Width / 2;
            RectangleF stringCorRect = new RectangleF(stringCorXPos, modelRect.Bottom, g.MeasureString(stringCorrectedCooling).Width * 2, g.MeasureString(stringCorrectedCooling).Height);
          }
          else
          {
            float stringCorHXPos = outdoorBMpPrintRect.Left + outdoorBMpPrintRect.Width / 2 - g.MeasureString(stringCorrectedHeating).Width / 2;
            RectangleF stringCorHRect = new RectangleF(stringCorHXPos, modelRect.Bottom, g.MeasureString(stringCorrectedHeating).Width, g.MeasureString(stringCorrectedHeating).Height);
          }
        }
      }

      // Power view: an L/N terminal block centered at x + 0.5 cell, with a sketch below it. The
      // sketch is built from offsets measured downward from y + 0.7 plus one text height.
      if (power) {
        // The width of six X characters sizes the block so the label fits. Half of it centers the
        // block on the shifted point.
        float espaceLblW = g.MeasureString("XXXXXX").Width;

        this.DrawString(e,"   L    N ",Color.Black, new RectangleF((x + 0.35f + 0.15f + shiftedIndoorTransformation) * zoomx - espaceLblW / 2 + xMargin, (y + 0.7f) * zoomy + yMargin, g.MeasureString("XXXXXX").Width, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.None);

        g.DrawRect(new RectangleF((x + 0.35f + 0.15f + shiftedIndoorTransformation) * zoomx - espaceLblW / 2 + xMargin, (y + 0.7f) * zoomy + yMargin, espaceLblW, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.All, Color.Transparent, Color.Black);

        // The terms + espaceLblW / 2 - espaceLblW / 2 cancel, so this divider falls on the block's
        // center, between the L and N labels.
        this.DrawLine(e, new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f) * zoomy + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
        // Two leads drop 0.08 cell from the block's bottom, at 0.06 cell left (L) and 0.06 cell
        // right (N) of the center.
        this.DrawLine(e,new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
        this.DrawLine(e,new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);

        // Four dotted lines form a frame 0.26 cell wide, reaching from 0.08 to 0.3 cell below the
        // block.
        printDottedLine(0, 0, (x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.13f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin, (x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.13f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin, e, 1f, Color.Black, false);
        printDottedLine(0, 0, (x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.13f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.3f) * zoomy + g.MeasureString("X").Height + yMargin, (x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.13f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.3f) * zoomy + g.MeasureString("X").Height + yMargin, e, 1f, Color.Black, false);
        printDottedLine(0, 0, (x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.13f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin, (x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.13f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.3f) * zoomy + g.MeasureString("X").Height + yMargin, e, 1f, Color.Black, false);
        printDottedLine(0, 0, (x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.13f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin, (x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.13f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.3f) * zoomy + g.MeasureString("X").Height + yMargin, e, 1f, Color.Black, false);

        // The N lead runs straight down through the frame.
        this.DrawLine(e, new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.3f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
        // The fuse is 0.02 of a cell wide, e.g. 2 units at zoomx 100. It is centered on the L
        // lead, 0.1 cell below the block.
        float fuseSize = (float)0.02 * zoomx; //sweetspot found
        this.printImage(e,LanriDor.TImages.FUSE, (x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin - fuseSize / 2, (y + 0.7f + 0.1f) * zoomy + g.MeasureString("X").Height + yMargin, fuseSize, false);
        // The L lead is broken into pieces: a stub above the fuse, a segment below it from 0.1675
        // to 0.21, two small arcs at 0.21 and 0.255, a slanted stroke from the lower arc, and a
        // final run down to 0.35.
        this.DrawLine(e,new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.1f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
        this.DrawLine(e, new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.1675f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.21f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
        // The arc size is 0.0045 of the cell width, so both circles scale with the zoom.
        this.DrawArc(e,(x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.21f) * zoomy + g.MeasureString("X").Height + yMargin, (float)0.0045 * zoomx, 0.0 , 6.283010700914025 );
        this.DrawArc(e,(x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.255f) * zoomy + g.MeasureString("X").Height + yMargin, (float)0.0045 * zoomx, 0.0 , 6.283010700914025 );

        this.DrawLine(e,new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.255f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f - 0.02f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.255f - 0.04f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);

        // Both leads end 0.35 cell below the block: the L lead from the lower circle, the N lead
        // from the frame's bottom.
        this.DrawLine(e, new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.255f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation - 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.35f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
        this.DrawLine(e, new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.3f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.06f) * zoomx + espaceLblW / 2 - espaceLblW / 2 + xMargin, (y + 0.7f + 0.35f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);

        // "0.##" drops trailing zeros, so 1.5 prints "1.5 A" and 2 prints "2 A". CurrentCulture
        // picks the decimal separator.
        string RunningCurrentStr = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:0.##} A", indoor.RunningCurrent);
        string InputPowerStr = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:0.##} W", indoor.InputPower);

        // The fused isolator text comes from the unit. It is printed one text height under the
        // translated caption, to the right of the frame.
        string FusedIsolator1Str = indoor.FusedIsolator;

        g.DrawString(PP_translator.getString(585), Color.Black, new RectangleF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.15f) * zoomx + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin, g.MeasureString(PP_translator.getString(585)).Width, g.MeasureString(PP_translator.getString(585)).Height), DevExpress.XtraPrinting.BorderSide.None);
        g.DrawString(FusedIsolator1Str, Color.Black, new RectangleF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.15f) * zoomx + xMargin, (y + 0.7f + 0.08f) * zoomy + g.MeasureString("X").Height + yMargin + g.MeasureString(FusedIsolator1Str).Height, g.MeasureString(FusedIsolator1Str).Width, g.MeasureString(FusedIsolator1Str).Height), DevExpress.XtraPrinting.BorderSide.None);
        // The supply line is built from TIndicationSettings.singlePhase and printed 0.355 cell
        // below the block's row start, 0.15 cell left of the block center.
        g.DrawString(TIndicationSettings.singlePhase.ToString() + " V ~ 50 Hz", Color.Black, new RectangleF((x + 0.35f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.7f + 0.08f + 0.325f - 0.05f) * zoomy + g.MeasureString("X").Height + yMargin, g.MeasureString(TIndicationSettings.singlePhase.ToString() + " V ~ 50 Hz").Width, g.MeasureString(TIndicationSettings.singlePhase.ToString() + " V ~ 50 Hz").Height), DevExpress.XtraPrinting.BorderSide.None);

        // Caption/value pairs stack downward from y + 0.25, 0.72 cell right of x. Because each row
        // adds one measured height, the first caption sits at one text height, its value at two,
        // the second caption at about three and its value at four.
        g.DrawString(PP_translator.getString(583) + " : ", Color.Black, new RectangleF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.22f) * zoomx + xMargin, (y + 0.25f) * zoomy + g.MeasureString("X").Height + yMargin, g.MeasureString(PP_translator.getString(583) + " : ").Width, g.MeasureString(PP_translator.getString(583) + " : ").Height), DevExpress.XtraPrinting.BorderSide.None);
        g.DrawString(RunningCurrentStr, Color.Black, new RectangleF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.22f) * zoomx + xMargin, (y + 0.25f) * zoomy + g.MeasureString("X").Height + g.MeasureString("X").Height + yMargin, g.MeasureString(RunningCurrentStr).Width, g.MeasureString(RunningCurrentStr).Height), DevExpress.XtraPrinting.BorderSide.None);

        g.DrawString(PP_translator.getString(584) + " : ", Color.Black, new RectangleF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.22f) * zoomx + xMargin, (y + 0.25f) * zoomy + g.MeasureString("X").Height * 2 + yMargin + g.MeasureString(PP_translator.getString(584) + " : ").Height, g.MeasureString(PP_translator.getString(584) + " : ").Width, g.MeasureString(PP_translator.getString(584) + " : ").Height), DevExpress.XtraPrinting.BorderSide.None);
        g.DrawString(InputPowerStr, Color.Black, new RectangleF((x + 0.35f + 0.15f + shiftedIndoorTransformation + 0.22f) * zoomx + xMargin, (y + 0.25f) * zoomy + g.MeasureString("X").Height * 3 + yMargin + g.MeasureString(InputPowerStr).Height, g.MeasureString(InputPowerStr).Width, g.MeasureString(InputPowerStr).Height), DevExpress.XtraPrinting.BorderSide.None);
      }
      else if (wiring)
      {
        // Wiring view: terminal boxes are six X characters wide and centered on x + 0.35 and x +
        // 0.68.
        float espaceLblW = g.MeasureString("XXXXXX").Width;
        // The T10 box appears only when the system is not fsMulti. It is filled black with white
        // text when the unit has T10, and only outlined otherwise.
        if (!system.fsMulti)
        {
          if (indoor.T10) {
            // BackColor belongs to the shared graphics, so it is saved and restored; otherwise
            // every later label would also get a black fill.
            Color cb = g.BackColor;
            g.BackColor = Color.Black;
            this.DrawString(e,"    T10",Color.White, new RectangleF((x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW / 2 + xMargin, (y + 0.3f) * zoomy + yMargin, espaceLblW, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.All);
            g.BackColor = cb;
          }
          else {
            this.DrawString(e,"    T10",Color.Black, new RectangleF((x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW / 2 + xMargin, (y + 0.3f) * zoomy + yMargin, espaceLblW, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.None);
            g.DrawRect(new RectangleF((x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW / 2 + xMargin, (y + 0.3f) * zoomy + yMargin, espaceLblW, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.All, Color.Transparent, Color.Black);
          }
        }
        // The IA tag uses the same rectangle as the T10 box and is drawn after it, so it covers
        // that box when both apply.
        if (indoor.InterfaceAdaptorForFSM)
        {
          Color cb = g.BackColor;
          g.BackColor = Color.Black;
          this.DrawString(e,"      IA",Color.White, new RectangleF((x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW / 2 + xMargin, (y + 0.3f) * zoomy + yMargin, espaceLblW, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.All);
          g.BackColor = cb;
        }
        var espaceLblW2 = g.MeasureString("XXXXXX").Width;
        // The U1/U2 box sits at the upper right. Its divider lands at the box center because the
        // half-width terms cancel.
        this.DrawString(e,"  U1   U2 ",Color.Black, new RectangleF((x + 0.68f + shiftedIndoorTransformation) * zoomx - espaceLblW2 / 2 + xMargin, (y + 0.3f) * zoomy + yMargin, g.MeasureString("XXXXXX").Width, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.None);
        g.DrawRect(new RectangleF((x + 0.68f + shiftedIndoorTransformation) * zoomx - espaceLblW2 / 2 + xMargin, (y + 0.3f) * zoomy + yMargin, espaceLblW2, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.All, Color.Transparent, Color.Black);
        this.DrawLine(e,new PointF((x + 0.68f + shiftedIndoorTransformation) * zoomx + espaceLblW2 / 2 - espaceLblW2 / 2 + xMargin, (y + 0.3f) * zoomy + yMargin), new PointF((x + 0.68f + shiftedIndoorTransformation) * zoomx + espaceLblW2 / 2 - espaceLblW2 / 2 + xMargin, (y + 0.3f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);

        var espaceLblW3 = g.MeasureString("XXXXXX").Width;
        // fsMulti systems label the lower box A and B; all others use R1 and R2.
        var terminalLabels = system.fsMulti ? "  A      B " : "  R1   R2 ";
        this.DrawString(e, terminalLabels, Color.Black, new RectangleF((x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW3 / 2 + xMargin, (y + 0.7f) * zoomy + yMargin, g.MeasureString("XXXXXX").Width, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.None);
        g.DrawRect(new RectangleF((x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW3 / 2 + xMargin, (y + 0.7f) * zoomy + yMargin, espaceLblW3, g.MeasureString("XXXXXX").Height), DevExpress.XtraPrinting.BorderSide.All, Color.Transparent, Color.Black);
        this.DrawLine(e,new PointF((x + 0.35f + shiftedIndoorTransformation) * zoomx + espaceLblW3 / 2 - espaceLblW3 / 2 + xMargin, (y + 0.7f) * zoomy + yMargin), new PointF((x + 0.35f + shiftedIndoorTransformation) * zoomx + espaceLblW3 / 2 - espaceLblW3 / 2 + xMargin, (y + 0.7f) * zoomy + g.MeasureString("X").Height + yMargin), Color.Black, 0.5f);

        // Remote sensor: a dotted lead runs 0.075 cell right from the lower box's right edge at
        // half the box height. It then drops to 0.05 cell below the box and ends at an inverted RS
        // tag centered on the lead.
        if (indoor.RemoteSensor) {
          this.printDottedLine(0,0,(x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW3 / 2 + espaceLblW3 + xMargin, (y + 0.7f) * zoomy + g.MeasureString("XXXXXX").Height / 2 + yMargin,(x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW3 / 2 + espaceLblW3 + 0.075f * zoomx + xMargin, (y + 0.7f) * zoomy + g.MeasureString("XXXXXX").Height / 2 + yMargin,e, 1.0f, Color.Black, true);
          this.printDottedLine(0, 0, (x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW3 / 2 + espaceLblW3 + 0.075f * zoomx + xMargin, (y + 0.7f) * zoomy + g.MeasureString("XXXXXX").Height / 2 + yMargin, (x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW3 / 2 + espaceLblW3 + 0.075f * zoomx + xMargin, (y + 0.7f) * zoomy + g.MeasureString("XXXXXX").Height + 0.05f * zoomy + yMargin, e, 1.0f, Color.Black, true);
          Color cb = g.BackColor;
          g.BackColor = Color.Black;
          this.DrawString(e, "RS",Color.White, new RectangleF((x + 0.35f + shiftedIndoorTransformation) * zoomx - espaceLblW3 / 2 + espaceLblW3 + 0.075f * zoomx - g.MeasureString("RS").Width / 2 + xMargin, (y + 0.7f) * zoomy + g.MeasureString("XXXXXX").Height + 0.05f * zoomy + yMargin, g.MeasureString("RS!").Width, g.MeasureString("RS").Height), DevExpress.XtraPrinting.BorderSide.All);
          g.BackColor = cb;
        }

        // The timer icon is three X characters wide, centered at x + 0.52 and y + 0.13. The dotted
        // path rises from the T10 box at x + 0.35 to y + 0.2, breaks between x + 0.45 and x + 0.59
        // around the icon, and slants down to the U1/U2 box top near x + 0.676.
        if (indoor.scheduleTimer)
        {
          float centerClockWidth = g.MeasureString("XXX").Width;
          float centerClockX = (x + 0.52f + shiftedIndoorTransformation) * zoomx - centerClockWidth / 2 + xMargin;
          float centerClockY = (y + 0.13f) * zoomy + yMargin;
          printImage(e, TDXFPrinter.SCH_CON, centerClockX, centerClockY, centerClockWidth, false);
          printDottedLine(0, 0, (x + 0.35f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.3f) * zoomy + yMargin, (x + 0.35f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.2f) * zoomy + yMargin, e, 1, Color.Black, false);
          printDottedLine(0, 0, (x + 0.35f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.2f) * zoomy + yMargin, (x + 0.45f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.2f) * zoomy + yMargin, e, 1, Color.Black, false);
          printDottedLine(0, 0, (x + 0.59f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.2f) * zoomy + yMargin, (x + 0.65f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.2f) * zoomy + yMargin, e, 1, Color.Black, false);
          printDottedLine(0, 0, (x + 0.65f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.2f) * zoomy + yMargin, (x + 0.676f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.3f) * zoomy + yMargin, e, 1, Color.Black, false);
          this.DrawString(e,"12V",Color.Black, new RectangleF((x + 0.22f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.17f) * zoomy + yMargin, g.MeasureString("12V").Width, g.MeasureString("12V").Height), DevExpress.XtraPrinting.BorderSide.None);
        }

        // Counts how many of mainController and subController equal 8, giving 0, 1 or 2.
        int itemCount = ((indoor.mainController == 8 ? 1 : 0) + (indoor.subController == 8 ? 1 : 0));
        // A dotted bracket at x + 0.15 reaches from the SP tag up to the upper terminal row (y +
        // 0.33) and down to the lower row (y + 0.74). Each arm ends 0.08 cell to the right.
        if (itemCount > 0) {
          printDottedLine(0, 0, (x + 0.15f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.47f) * zoomy + yMargin,
            (x + 0.15f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.33f) * zoomy + yMargin, e, 1, Color.Black, false);
          printDottedLine(0, 0, (x + 0.15f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.33f) * zoomy + yMargin,
            (x + 0.23f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.33f) * zoomy + yMargin, e, 1, Color.Black, false);
          printDottedLine(0, 0, (x + 0.15f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.53f) * zoomy + yMargin,
            (x + 0.15f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.74f) * zoomy + yMargin, e, 1, Color.Black, false);
          printDottedLine(0, 0, (x + 0.15f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.74f) * zoomy + yMargin,
            (x + 0.23f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.74f) * zoomy + yMargin, e, 1, Color.Black, false);

          Color cb = g.BackColor;
          g.BackColor = Color.Black;
          DrawString(e, "SP",Color.White, new RectangleF((x + 0.10f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.47f) * zoomy + yMargin, g.MeasureString("SP").Width * 1.2f, g.MeasureString("SP").Height),DevExpress.XtraPrinting.BorderSide.All);
          // When both controllers match, an "x2" note is printed beside the tag on a white
          // background, and then the saved colour is restored.
          if (itemCount == 2) {
            g.BackColor = Color.White;
            this.DrawString(e, "x2", Color.Black, new RectangleF((x + 0.23f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.47f) * zoomy + yMargin, g.MeasureString("x2").Width * 1.1f, g.MeasureString("x2").Height), DevExpress.XtraPrinting.BorderSide.None);
          }
          g.BackColor = cb;
        }

        // The V.S. box is four X characters wide and three high, on the lower row below U1/U2.
        // Like the T10 box, it is skipped for fsMulti systems.
        if (!system.fsMulti)
        {
          var espaceLblW4 = g.MeasureString("XXXX").Width;
          this.DrawString(e,"  V.S.", Color.Black, new RectangleF((x + 0.68f + shiftedIndoorTransformation) * zoomx - espaceLblW4 / 2 + xMargin, (y + 0.7f) * zoomy + yMargin, espaceLblW4, g.MeasureString("XXX").Height), DevExpress.XtraPrinting.BorderSide.None);
          g.DrawRect(new RectangleF((x + 0.68f + shiftedIndoorTransformation) * zoomx - espaceLblW4 / 2 + xMargin, (y + 0.7f) * zoomy + yMargin, espaceLblW4, g.MeasureString("XXX").Height), DevExpress.XtraPrinting.BorderSide.All, Color.Transparent, Color.Black);
        }

        // In three-pipe systems the solenoid is looked up only for ungrouped units or the master
        // of a group, so other group members draw none. A null parent also skips the search.
        bool threePipeAutoSetState = false;
        TSolenoid tSolenoid = null;
        if (system.threePipe)
        {          
          if (indoor.group == null)
          {
            if (indoor.parentObject != null)
            {              
              // Searches upstream from the unit's parent pipe. A null result leaves the flag
              // false, and nothing is drawn.
              tSolenoid = this.findSolnoidUpstreamRecursive(indoor.parentObject, system);
              if (tSolenoid != null)
                threePipeAutoSetState = true;
            }
          }
          else if (indoor.group.masterIndoor == indoor)
          {
            if (indoor.parentObject != null)
            {
              tSolenoid = this.findSolnoidUpstreamRecursive(indoor.parentObject, system);
              if (tSolenoid != null)
                threePipeAutoSetState = true;
            }
          }
        }
        if(threePipeAutoSetState)
        {
          //Solenoid Image
          float solenoidPrintSize = (float)0.2 * zoomx; //sweetspot found
          // The image is 0.2 cell wide, centered on x + 0.615 plus half the width of four X
          // characters, with its top at y + 0.9.
          float xPic = xMargin + (x + 0.615f + shiftedIndoorTransformation) * zoomx + g.MeasureString("XXXX").Width / 2 - solenoidPrintSize / 2;
          float yPic = yMargin + (y + 0.9f) * zoomy;
          // A white rectangle slightly wider than the image is filled first, so lines already
          // drawn there do not show through.
          g.DrawRect(new RectangleF(xPic -solenoidPrintSize * 0.1f, yPic, solenoidPrintSize * 1.2f, solenoidPrintSize * 0.75f), DevExpress.XtraPrinting.BorderSide.None, Color.White, Color.White);
          // Composite solenoid data selects the second bitmap.
          if(tSolenoid.DataObject.IsComposite)
          {
            this.printImage(e, LanriDor.TDXFPrinter.SVK_2_BMP, xPic, yPic, solenoidPrintSize, false);
          }
          else
          {
            this.printImage(e, LanriDor.TDXFPrinter.SVK_BMP, xPic, yPic, solenoidPrintSize, false);
          }
          //Lines from indoor to solenoid
          float lineBottomY = yMargin + (y + 0.7f) * zoomy + g.MeasureString("X").Height;
          // Midpoint between the lower terminal row's bottom and the image top. For example, zoomy
          // 100, y 0, text height 10 and no margin give bottom 80, top 90, midpoint 85.
          float lineTopY = lineBottomY + ((y + 0.9f) * zoomy - ((y + 0.7f) * zoomy + g.MeasureString("X").Height)) / 2;
          // Arc size and half-gap: 0.025 of the cell width, i.e. 2.5 units at zoomx 100.
          float verticalLineHeight = (float)0.025 * zoomx;

          // The vertical lead stops one of these lengths above the midpoint and resumes one below
          // it, and this arc spans the gap.
          this.DrawArc(e, (x + 0.615f + shiftedIndoorTransformation) * zoomx + g.MeasureString("XXXX").Width / 2 + xMargin, lineTopY, verticalLineHeight, 4.712388943880796 , 1.5707963146269321 );

          this.DrawLine(e,new PointF((x + 0.615f + shiftedIndoorTransformation) * zoomx + g.MeasureString("XXXX").Width / 2 + xMargin, (y + 0.7f) * zoomy + g.MeasureString("X").Height + yMargin), new PointF((x + 0.615f + shiftedIndoorTransformation) * zoomx + g.MeasureString("XXXX").Width / 2 + xMargin, lineTopY - verticalLineHeight), Color.Black, 0.5f);
          this.DrawLine(e,new PointF((x + 0.615f + shiftedIndoorTransformation) * zoomx + g.MeasureString("XXXX").Width / 2 + xMargin, lineTopY + verticalLineHeight), new PointF((x + 0.615f + shiftedIndoorTransformation) * zoomx + g.MeasureString("XXXX").Width / 2 + xMargin, (y + 0.9f) * zoomy + yMargin), Color.Black, 0.5f);
        }

      }
      else
      {
        // Piping view: the expansion valve icon is 0.075 cell high, with its width scaled by the
        // image's aspect ratio. For example, a 60x30 bitmap gives xRatio 2 and a width of 0.15
        // cell.
        if (indoor.HasExpansionValve)
        {
          Bitmap img_ev = LanriDor.TImages.externalExpansionValve;

          xRatio = System.Convert.ToSingle(img_ev.Width) / System.Convert.ToSingle(img_ev.Height);

          RectangleF outdoorBMpPrintRect = new RectangleF((x + 0.65f + shiftedIndoorTransformation) * zoomx + xMargin, (y + 0.45f) * zoomy + yMargin, 0.075f * zoomx * xRatio, 0.075f * zoomx);

          g.DrawImage(img_ev, outdoorBMpPrintRect, DevExpress.XtraPrinting.BorderSide.None, System.Drawing.Color.Transparent);

          // The valve code is printed just right of the icon, 3 units below its top.
          SizeF modelSize = g.MeasureString(indoor.ExpansionValve.Code.ToString());

          g.Font = this.MainPrintFont;
          RectangleF modelPrintRect = new RectangleF(outdoorBMpPrintRect.X + outdoorBMpPrintRect.Width, outdoorBMpPrintRect.Y + 3, modelSize.Width, modelSize.Height);

          this.DrawString(e,indoor.ExpansionValve.Code.ToString(),Color.Black, modelPrintRect, DevExpress.XtraPrinting.BorderSide.None);
        }

        // Three-pipe units whose parent pipe is not flagged downStreamOfSVK get a translated note;
        // a null parent skips it.
        if (tPipe != null &&  !tPipe.downStreamOfSVK && system.threePipe)
        {
          // Every space becomes a line break, so each word prints on its own line, and the
          // measured size covers all the lines.
          string note = TSApplication.Instance.translator.getString(961).Replace(" ", Environment.NewLine);

          SizeF noteSize = g.MeasureString(note);

          g.Font = this.MainPrintFont;
          // The note's left edge is x + 0.23 less half the model label's width, and its top is at
          // y + 0.425.
          RectangleF notePrintRect = new RectangleF((x + 0.23f + shiftedIndoorTransformation) * zoomx - g.MeasureString(indoor.IndoorDataObject.model).Width / 2 + xMargin, (y + 0.425f) * zoomy + yMargin, noteSize.Width, noteSize.Height);

          this.DrawString(e,note,Color.Black, notePrintRect, DevExpress.XtraPrinting.BorderSide.None);
        }
      }

      // Extension units get a dotted frame inset 0.15 cell from each side of the shifted cell,
      // running from x + 0.15 to x + 0.85 and y + 0.15 to y + 0.85. It is drawn in every view,
      // after everything else.
      if (indoor.IsExtension())
      {
        float box_x1 = (x + shiftedIndoorTransformation + 0.15f) * zoomx + xMargin;
        float box_y1 = (y + 0.15f) * zoomy + yMargin;
        float box_x2 = (x + shiftedIndoorTransformation + 0.85f) * zoomx + xMargin;
        float box_y2 = (y + 0.85f) * zoomy + yMargin;

        printDottedLine(0, 0, box_x1, box_y1, box_x2, box_y1, e, 1f, Color.Black, false);
        printDottedLine(0, 0, box_x1, box_y1, box_x1, box_y2, e, 1f, Color.Black, false);
        printDottedLine(0, 0, box_x2, box_y1, box_x2, box_y2, e, 1f, Color.Black, false);
        printDottedLine(0, 0, box_x1, box_y2, box_x2, box_y2, e, 1f, Color.Black, false);
      }
    }
    #endregion
  } // End Class
} //End Namespace
