/*
 * Draws one outdoor unit onto a DevExpress print-preview page at grid position (x, y): its bitmap,
 * its model name, an optional terminal block, and a dotted outline for extension units. Grid units
 * are multiplied by zoomx/zoomy and then shifted by xMargin/yMargin to get page coordinates. There
 * are three layouts: plain, wiring (a control terminal block) and power (a supply terminal block
 * that depends on whether the model is three-phase). Each terminal-block branch overwrites
 * extOffsetX/extOffsetY, which the extension outline reads at the end, so the outline's position
 * depends on which branch ran. Model electrical data comes from _sa.TALVATOData, and supply
 * voltages come from TIndicationSettings.
 */
namespace LanriDor
{
    using DevExpress.XtraPrinting;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using Vrf.Core;

    public partial class TfrmPrintPreview : Form
    {
        /// <summary>
        /// Power takes precedence over wiring. When both flags are set, the image width and the
        /// left shift follow power, and only the power block is drawn, but image and label
        /// placement still add the wiring offset. e supplies the brick graphics and is passed to
        /// every drawing helper. x and y are grid coordinates, so every drawn position is (grid
        /// value) * zoom + margin.
        /// </summary>
        private void printOutdoorUnit(float x, float y, CreateAreaEventArgs e, float scale, float zoomx, float zoomy, TOutdoor outdoor, bool wiring, bool power, float xMargin, float yMargin, TSystem system)
        {
            // This one BrickGraphics object measures all the text, so every MeasureString width
            // and height below is in the same page units that positions are computed in.
            BrickGraphics graphics = this.GetGraphics(e);
            // These offsets move the dotted extension outline drawn at the end. The power branches
            // set them to 0.1 and -0.6, and the wiring branch sets them to 0.1 and -0.68. The
            // defaults apply only in plain layout.
            float extOffsetX = 0f;
            float extOffsetY = -0.78f;
            // The image is a quarter of a grid cell wide and is narrowed for the diagrams. With
            // zoomx 100 it is 25 wide, 15 with power and 20 with wiring only.
            float width = (0.25f * zoomx);
            if (power)
            {
                width *= 0.6f;
            }
            else if (wiring)
            {
                width *= 0.8f;
            }
            if (power)
            {
                // Power mode moves the whole unit 0.18 grid units left. Every later x expression
                // uses this shifted x, including the extension outline.
                x -= 0.18f;
            }
            double bmpScale = 1.0;
            // getOutdoorBMP can change bmpScale through the ref argument. A null bitmap is handled
            // below by skipping the image and using zero height.
            Bitmap outdoorBMP = TDXFPrinter.getOutdoorBMP(outdoor.Model, this._sa.TALVATOData, ref bmpScale);
            if (wiring | power)
            {
                // The wiring and power diagrams discard the per-model scale, so their images are
                // passed exactly width wide.
                bmpScale = 1.0;
            }
            // The height keeps the bitmap's aspect ratio at the unscaled width: a 200×100 bitmap
            // at width 25 gives 12.5. It is not multiplied by bmpScale, so the label position
            // below does not follow the per-model scale.
            float imageHeight = (outdoorBMP != null) ? width * (Convert.ToSingle(outdoorBMP.Height) / Convert.ToSingle(outdoorBMP.Width)) : 0f;
            // The image is horizontally centred on x+0.5 grid units. Its top is passed as the y
            // line minus imageHeight, so with that height the image rests on the y line.
            if (outdoorBMP != null)
            {
                if (wiring)
                {
                    // In wiring mode the image moves 0.1 grid units right, the same shift the
                    // label gets at 53.
                    printImage(e, outdoorBMP, (((x + 0.5f) * zoomx) - (width / 2f)) + (0.1f * zoomx) + xMargin, (((y * zoomy) + yMargin) - imageHeight), width * ((float)bmpScale), false);
                }
                else
                {
                    printImage(e, outdoorBMP, (((x + 0.5f) * zoomx) - (width / 2f)) + xMargin, (((y * zoomy) + yMargin) - imageHeight), width * ((float)bmpScale), false);
                }
            }
            // The font must be set before any label is measured, because every text box below is
            // sized from MeasureString results.
            graphics.Font = this.MainPrintFont;
            // badArea is the model label's box, sized to the measured model text.
            RectangleF badArea;
            if (wiring)
            {
                // The label is centred on the same point as the image and raised 1.25 text heights
                // above the image top: with a 10-unit text height it starts 12.5 above. With no
                // bitmap, imageHeight is 0, so the label sits 1.25 heights above the y line.
                float labelX = ((((x + 0.5f) * zoomx) + (0.1f * zoomx)) + xMargin) - (graphics.MeasureString(outdoor.Model).Width / 2f);
                float labelY = ((((y * zoomy) + yMargin) - imageHeight) - (graphics.MeasureString(outdoor.Model).Height * 1.25f));
                badArea = new RectangleF(labelX, labelY, graphics.MeasureString(outdoor.Model).Width, graphics.MeasureString(outdoor.Model).Height);
            }
            else
            {
                float labelX = (((x + 0.5f) * zoomx) + xMargin) - (graphics.MeasureString(outdoor.Model).Width / 2f);
                float labelY = ((((y * zoomy) + yMargin) - imageHeight) - (graphics.MeasureString(outdoor.Model).Height * 1.25f));
                badArea = new RectangleF(labelX, labelY, graphics.MeasureString(outdoor.Model).Width, graphics.MeasureString(outdoor.Model).Height);
            }
            // The model name is drawn through the form's DrawString helper with no border, in both
            // wiring and plain modes.
            this.DrawString(e, outdoor.Model, Color.Black, badArea, BorderSide.None);
            // isOutdoor3Phase selects between two blocks. One is a five-cell L1/L2/L3/N block with
            // three phase wires. The other is a two-terminal L/N block with a fuse image on L.
            if (power)
            {
                if (this._sa.TALVATOData.isOutdoor3Phase(system, outdoor.Model))
                {
                    // This block is 1.5 times the wiring block width, 0.5625*zoomx. boxOffsetX and
                    // boxOffsetY here are grid units, but powerOffsetY is already scaled to page
                    // units and lifts the wire drawing by 0.6 grid rows.
                    float boxWidth = ((0.375f * zoomx) * 1.5f);
                    float boxOffsetY = 0.06f;
                    float boxOffsetX = 0.18f;
                    float powerOffsetY = -0.6f * zoomy;
                    extOffsetY = -0.6f;
                    extOffsetX = 0.1f;
                    // The added and subtracted half widths cancel, so boxCenterX is (x+0.53)*zoomx
                    // with no margin. xMargin is added separately wherever boxCenterX is used.
                    float boxCenterX = ((((x + 0.35f) + boxOffsetX) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f);
                    // Each label starts one sixteenth of the box width right of its cell's left
                    // edge. The cells begin at center-bw/2, center-bw/4, center and center+bw/4,
                    // and (bw/2)/8 is also bw/16. With bw 56.25, L1 starts about 3.5 units into
                    // the first cell.
                    float textX = ((boxCenterX - (boxWidth / 2f)) + ((boxWidth / 2f) / 8f)) + xMargin;
                    // All four labels share the box's top line, (y+0.06)*zoomy+yMargin, and each
                    // box is sized to its own measured text.
                    this.DrawString(e, "L1", Color.Black, new RectangleF(textX, ((y + boxOffsetY) * zoomy) + yMargin, graphics.MeasureString("L1").Width, graphics.MeasureString("L1").Height), BorderSide.None);
                    textX = ((boxCenterX - (boxWidth / 4f)) + (boxWidth / 16f)) + xMargin;
                    this.DrawString(e, "L2", Color.Black, new RectangleF(textX, ((y + boxOffsetY) * zoomy) + yMargin, graphics.MeasureString("L2").Width, graphics.MeasureString("L2").Height), BorderSide.None);
                    textX = (boxCenterX + (boxWidth / 16f)) + xMargin;
                    this.DrawString(e, "L3", Color.Black, new RectangleF(textX, ((y + boxOffsetY) * zoomy) + yMargin, graphics.MeasureString("L3").Width, graphics.MeasureString("L3").Height), BorderSide.None);
                    textX = ((boxCenterX + (boxWidth / 4f)) + (boxWidth / 16f)) + xMargin;
                    this.DrawString(e, "N", Color.Black, new RectangleF(textX, ((y + boxOffsetY) * zoomy) + yMargin, graphics.MeasureString("N").Width, graphics.MeasureString("N").Height), BorderSide.None);
                    // The fifth cell starts at center+bw/2. Its symbol is drawn directly on
                    // graphics: a short vertical stroke above three horizontal bars with
                    // half-widths of 0.03, 0.02 and 0.01 zoomx.
                    textX = (((boxCenterX + (boxWidth / 4f)) + (boxWidth / 4f)) + (boxWidth / 16f)) + xMargin;
                    graphics.DrawLine(new PointF((textX + (0.0325f * zoomx)), (((y + boxOffsetY) * zoomy) + yMargin) + (0.01f * zoomy)), new PointF((textX + (0.0325f * zoomx)), (((y + boxOffsetY) * zoomy) + yMargin) + (0.03f * zoomy)), Color.Black, 0.5f);
                    graphics.DrawLine(new PointF((textX + (0.0325f * zoomx)) - (0.03f * zoomx), (((y + boxOffsetY) * zoomy) + yMargin) + (0.03f * zoomy)), new PointF((textX + (0.0325f * zoomx)) + (0.03f * zoomx), (((y + boxOffsetY) * zoomy) + yMargin) + (0.03f * zoomy)), Color.Black, 0.5f);
                    graphics.DrawLine(new PointF((textX + (0.0325f * zoomx)) - (0.02f * zoomx), (((y + boxOffsetY) * zoomy) + yMargin) + (0.04f * zoomy)), new PointF((textX + (0.0325f * zoomx)) + (0.02f * zoomx), (((y + boxOffsetY) * zoomy) + yMargin) + (0.04f * zoomy)), Color.Black, 0.5f);
                    graphics.DrawLine(new PointF((textX + (0.0325f * zoomx)) - (0.01f * zoomx), (((y + boxOffsetY) * zoomy) + yMargin) + (0.05f * zoomy)), new PointF((textX + (0.0325f * zoomx)) + (0.01f * zoomx), (((y + boxOffsetY) * zoomy) + yMargin) + (0.05f * zoomy)), Color.Black, 0.5f);
                    // The frame runs from center-bw/2 to center+3bw/4, which is 1.25 box widths
                    // and so holds five quarter-width cells. Its height is one text line, measured
                    // with "XXXXXX".
                    graphics.DrawRect(new RectangleF(((((x + 0.35f) + boxOffsetX) * zoomx) - (boxWidth / 2f)) + xMargin, ((y + boxOffsetY) * zoomy) + yMargin, boxWidth + (boxWidth / 4f), graphics.MeasureString("XXXXXX").Height), BorderSide.All, Color.Transparent, Color.Black);
                    // The dividers at the center, at center±bw/4 and at center+bw/2 split the
                    // frame into the five cells used above.
                    this.DrawLine(e, new PointF(boxCenterX + xMargin, ((y + boxOffsetY) * zoomy) + yMargin), new PointF(boxCenterX + xMargin, (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF((boxCenterX + (boxWidth / 4f)) + xMargin, ((y + boxOffsetY) * zoomy) + yMargin), new PointF((boxCenterX + (boxWidth / 4f)) + xMargin, (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF((boxCenterX - (boxWidth / 4f)) + xMargin, ((y + boxOffsetY) * zoomy) + yMargin), new PointF((boxCenterX - (boxWidth / 4f)) + xMargin, (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(((boxCenterX + (boxWidth / 4f)) + (boxWidth / 4f)) + xMargin, ((y + boxOffsetY) * zoomy) + yMargin), new PointF(((boxCenterX + (boxWidth / 4f)) + (boxWidth / 4f)) + xMargin, (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    // Four wires drop from the box bottom, in label order, at lineX-0.2, -0.065,
                    // +0.065 and +0.2 zoomx, so the one at +0.2 sits under N. They end at
                    // powerOffsetY plus row y+0.78, which is row y+0.18 plus one text height.
                    float lineX = boxCenterX + xMargin;
                    this.DrawLine(e, new PointF(lineX - (0.2f * zoomx), (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), new PointF(lineX - (0.2f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(lineX - (0.065f * zoomx), (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), new PointF(lineX - (0.065f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(lineX + (0.065f * zoomx), (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), new PointF(lineX + (0.065f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(lineX + (0.2f * zoomx), (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), new PointF(lineX + (0.2f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    // Four dotted segments form a rectangle from lineX-0.25 to lineX+0.25 zoomx,
                    // between row levels 0.78 and 1.0 (before powerOffsetY). pX and pY are passed
                    // as zero for every segment.
                    float pX = 0f;
                    float pY = 0f;
                    float dotX = (lineX - (0.2f * zoomx)) - (0.05f * zoomx);
                    float dotY = ((powerOffsetY + (((y + 0.7f) + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin;
                    this.printDottedLine(pX, pY, dotX, dotY, (lineX + (0.2f * zoomx)) + (0.05f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin, e, 1f, Color.Black, false);
                    pX = 0f;
                    pY = 0f;
                    dotX = (lineX - (0.2f * zoomx)) - (0.05f * zoomx);
                    dotY = ((powerOffsetY + (((y + 0.7f) + 0.3f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin;
                    this.printDottedLine(pX, pY, dotX, dotY, (lineX + (0.2f * zoomx)) + (0.05f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin, e, 1f, Color.Black, false);
                    pX = 0f;
                    pY = 0f;
                    dotX = (lineX - (0.2f * zoomx)) - (0.05f * zoomx);
                    dotY = ((powerOffsetY + (((y + 0.7f) + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin;
                    this.printDottedLine(pX, pY, dotX, dotY, (lineX - (0.2f * zoomx)) - (0.05f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin, e, 1f, Color.Black, false);
                    pX = 0f;
                    pY = 0f;
                    dotX = (lineX + (0.2f * zoomx)) + (0.05f * zoomx);
                    dotY = ((powerOffsetY + (((y + 0.7f) + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin;
                    this.printDottedLine(pX, pY, dotX, dotY, (lineX + (0.2f * zoomx)) + (0.05f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin, e, 1f, Color.Black, false);
                    // N runs solid straight through the dotted rectangle. The three phase wires
                    // get their shape in the loop below.
                    this.DrawLine(e, new PointF(lineX + (0.2f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), new PointF(lineX + (0.2f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    // i selects the three phase wire positions: -0.2 (the initial value, used for
                    // i 1), -0.065 and +0.065 zoomx. Each wire runs down to level 0.21. It then
                    // gets circles of radius 0.0045*zoomx at 0.21 and 0.255, and a stroke from the
                    // lower circle 0.02 left and 0.04 up. Finally it continues from 0.255 through
                    // 0.3 to 0.4.
                    for (int i = 1; i <= 3; i++)
                    {
                        float wireX = lineX - (0.2f * zoomx);
                        if (i == 2)
                        {
                            wireX = lineX - (0.065f * zoomx);
                        }
                        else if (i == 3)
                        {
                            wireX = lineX + (0.065f * zoomx);
                        }
                        this.DrawLine(e, new PointF(wireX, ((powerOffsetY + ((y + 0.7f + 0.08f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), new PointF(wireX, ((powerOffsetY + (((y + 0.7f) + 0.21f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                        this.DrawArc(e, wireX, ((powerOffsetY + ((y + 0.7f + 0.21f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin, (double) (0.0045f * zoomx), 0.0, 6.2830107009140298);
                        this.DrawArc(e, wireX, ((powerOffsetY + ((y + 0.7f + 0.255f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin, (double) (0.0045f * zoomx), 0.0, 6.2830107009140298);
                        this.DrawLine(e, new PointF(wireX, ((powerOffsetY + ((y + 0.7f + 0.255f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), new PointF(wireX - (0.02f * zoomx), ((powerOffsetY + (((y + 0.7f + 0.255f) - 0.04f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                        this.DrawLine(e, new PointF(wireX, ((powerOffsetY + ((y + 0.7f + 0.255f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), new PointF(wireX, ((powerOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                        this.DrawLine(e, new PointF(wireX, ((powerOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), new PointF(wireX, ((powerOffsetY + ((y + 0.7f + 0.4f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    }
                    // N also continues from the 0.3 level to 0.4, so all four wires end at the
                    // same row.
                    this.DrawLine(e, new PointF(lineX + (0.2f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), new PointF(lineX + (0.2f * zoomx), ((powerOffsetY + ((y + 0.7f + 0.4f) * zoomy)) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    // Every text row in this branch subtracts 0.6*zoomy, the same lift as
                    // powerOffsetY, plus a further 0.275*zoomy, so the text moves with the wires
                    // if that lift changes.
                    graphics.DrawString(PP_translator.getString(0x24a), Color.Black, new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.15f) * zoomx) + xMargin, ((((y + 0.7f) + 0.08f) + 0.3f) * zoomy) + graphics.MeasureString("X").Height + yMargin - (0.275f * zoomy) - (0.6f * zoomy), graphics.MeasureString(PP_translator.getString(0x249)).Width, graphics.MeasureString(PP_translator.getString(0x24a)).Height), BorderSide.None);
                    // The printed voltage is whatever TIndicationSettings.threePhase holds,
                    // followed by fixed text.
                    graphics.DrawString(Convert.ToString(TIndicationSettings.threePhase) + " V 3N ~ 50 Hz", Color.Black, new RectangleF(((x + 0.14f) + boxOffsetX) * zoomx + xMargin, (((y + 0.7f + (0.08f) + 0.325f) + 0.3f) * zoomy) + graphics.MeasureString("X").Height + yMargin - (0.275f * zoomy) - (0.6f * zoomy), graphics.MeasureString(Convert.ToString(TIndicationSettings.threePhase) + " V 3N ~ 50 Hz").Width, graphics.MeasureString(Convert.ToString(TIndicationSettings.threePhase) + " V 3N ~ 50 Hz").Height), BorderSide.None);
                    // The lookups use 0x19f by default and are repeated only when threePhase is
                    // exactly 380 or 400. Any other setting keeps the default values, while the
                    // voltage line still prints the setting.
                    float runningCurrent = this._sa.TALVATOData.getOutdoorRunningCurrent(outdoor.Model, 0x19f);
                    float inputPower = this._sa.TALVATOData.getOutdoorInputPower(outdoor.Model, 0x19f);
                    if (TIndicationSettings.threePhase == 380)
                    {
                        runningCurrent = this._sa.TALVATOData.getOutdoorRunningCurrent(outdoor.Model, 380);
                        inputPower = this._sa.TALVATOData.getOutdoorInputPower(outdoor.Model, 380);
                    }
                    else if (TIndicationSettings.threePhase == 400)
                    {
                        runningCurrent = this._sa.TALVATOData.getOutdoorRunningCurrent(outdoor.Model, 400);
                        inputPower = this._sa.TALVATOData.getOutdoorInputPower(outdoor.Model, 400);
                    }
                    // The three value rows are moved four text heights down and 0.16 grid units
                    // left from their base position.
                    float textOffsetY = graphics.MeasureString("X").Height * 4f;
                    float textOffsetX = -0.16f * zoomx;
                    // Rows are spaced by adding measured heights. Row one is one X height below
                    // the base, row two adds its own string height, and row three adds two X
                    // heights plus its own height. When the heights match, the rows are one text
                    // height apart.
                    graphics.DrawString(PP_translator.getString(0x24b) + " : " + Convert.ToString(runningCurrent) + " A", Color.Black, new RectangleF((((((x + 0.35f) + 0.05f) + boxOffsetX) + 0.22f) * zoomx) + xMargin + textOffsetX, (((y + 0.3f) * zoomy) + graphics.MeasureString("X").Height + yMargin) - (0.275f * zoomy) - (0.6f * zoomy) + textOffsetY, graphics.MeasureString(PP_translator.getString(0x24b) + " : " + Convert.ToString(runningCurrent) + " A").Width, graphics.MeasureString(PP_translator.getString(0x24b) + " : " + Convert.ToString(runningCurrent) + " A").Height), BorderSide.None);
                    graphics.DrawString(PP_translator.getString(0x24c) + " : " + Convert.ToString(inputPower) + " kW", Color.Black, new RectangleF((((((x + 0.35f) + 0.05f) + boxOffsetX) + 0.22f) * zoomx) + xMargin + textOffsetX, ((((((y + 0.3f) * zoomy) + graphics.MeasureString("X").Height) + yMargin) - (0.275f * zoomy)) + graphics.MeasureString(PP_translator.getString(0x24c) + " : " + Convert.ToString(inputPower) + " kW").Height) - (0.6f * zoomy) + textOffsetY, graphics.MeasureString(PP_translator.getString(0x24c) + " : " + Convert.ToString(inputPower) + " kW").Width, graphics.MeasureString(PP_translator.getString(0x24c) + " : " + Convert.ToString(inputPower) + " kW").Height), BorderSide.None);
                    // The fuse text is fetched from getOutdoorFuse again for the string and for
                    // each measurement, so all three calls must return the same text for the box
                    // to fit.
                    graphics.DrawString(PP_translator.getString(0x250) + " : " + this._sa.TALVATOData.getOutdoorFuse(outdoor.Model), Color.Black, new RectangleF((((((x + 0.35f) + 0.05f) + boxOffsetX) + 0.22f) * zoomx) + xMargin + textOffsetX, (((((((y + 0.3f) * zoomy) + (graphics.MeasureString("X").Height * 2f)) + yMargin) - (0.275f * zoomy)) + graphics.MeasureString(PP_translator.getString(0x250) + " : " + this._sa.TALVATOData.getOutdoorFuse(outdoor.Model)).Height) - (0.6f * zoomy)) + textOffsetY, graphics.MeasureString(PP_translator.getString(0x250) + " : " + this._sa.TALVATOData.getOutdoorFuse(outdoor.Model)).Width, graphics.MeasureString(PP_translator.getString(0x250) + " : " + this._sa.TALVATOData.getOutdoorFuse(outdoor.Model)).Height), BorderSide.None);
                }
                else
                {
                    // Unlike the three-phase branch, boxOffsetY here is already in page units
                    // (-0.6*zoomy) and is added after y is scaled. That puts the box top at row
                    // y+0.1. boxOffsetX is zero.
                    float boxOffsetX = 0f;
                    float boxOffsetY = ((-0.24f * zoomy) - (0.36f * zoomy));
                    extOffsetY = -0.6f;
                    extOffsetX = 0.1f;
                    // The box is as wide as "XXXXXX" in the main font, so it scales with the font
                    // and not with zoomx. It is centred on (x+0.5)*zoomx.
                    float boxWidth = graphics.MeasureString("XXXXXX").Width;
                    // L and N are positioned inside the box only by the spaces in this string and
                    // by the font. No code aligns them with the wires at ±0.06 zoomx.
                    this.DrawString(e, "   L    N ", Color.Black, new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) * zoomx) - (boxWidth / 2f)) + xMargin, (boxOffsetY + ((y + 0.7f) * zoomy)) + yMargin, graphics.MeasureString("XXXXXX").Width, graphics.MeasureString("XXXXXX").Height), BorderSide.None);
                    graphics.DrawRect(new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) * zoomx) - (boxWidth / 2f)) + xMargin, (boxOffsetY + ((y + 0.7f) * zoomy)) + yMargin, boxWidth, graphics.MeasureString("XXXXXX").Height), BorderSide.All, Color.Transparent, Color.Black);
                    // The single divider sits at the box centre, because the added and subtracted
                    // half widths cancel.
                    this.DrawLine(e, new PointF((((((x + 0.35f) + 0.15f) + boxOffsetX) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f) * zoomy)) + yMargin), new PointF((((((x + 0.35f) + 0.15f) + boxOffsetX) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    // The L and N wires leave the box bottom at 0.06 zoomx either side of the
                    // centre and drop 0.08 rows to the dotted rectangle.
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.08f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.08f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    float pX = 0f;
                    float pY = 0f;
                    // This dotted rectangle spans the centre ±0.13 zoomx, between rows 0.78 and
                    // 1.0, offset from y by boxOffsetY. pX and pY are again passed as zero.
                    float dotX = ((((x + 0.35f + 0.15f + boxOffsetX) - 0.13f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin;
                    float dotY = (boxOffsetY + ((y + 0.7f + (0.08f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin;
                    this.printDottedLine(pX, pY, dotX, dotY, ((((x + 0.35f + 0.15f + boxOffsetX) + 0.13f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.08f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin, e, 1f, Color.Black, false);
                    pX = 0f;
                    pY = 0f;
                    dotX = ((((x + 0.35f + 0.15f + boxOffsetX) - 0.13f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin;
                    dotY = (boxOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height + yMargin;
                    this.printDottedLine(pX, pY, dotX, dotY, ((((x + 0.35f + 0.15f + boxOffsetX) + 0.13f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height + yMargin, e, 1f, Color.Black, false);
                    pX = 0f;
                    pY = 0f;
                    dotX = ((((x + 0.35f + 0.15f + boxOffsetX) - 0.13f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin;
                    dotY = (boxOffsetY + ((y + 0.7f + (0.08f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin;
                    this.printDottedLine(pX, pY, dotX, dotY, ((((x + 0.35f + 0.15f + boxOffsetX) - 0.13f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height + yMargin, e, 1f, Color.Black, false);
                    pX = 0f;
                    pY = 0f;
                    dotX = ((((x + 0.35f + 0.15f + boxOffsetX) + 0.13f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin;
                    dotY = (boxOffsetY + ((y + 0.7f + (0.08f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin;
                    this.printDottedLine(pX, pY, dotX, dotY, ((((x + 0.35f + 0.15f + boxOffsetX) + 0.13f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height + yMargin, e, 1f, Color.Black, false);
                    // N runs solid through the rectangle, from row 0.78 to 1.0.
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.08f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    // The fuse image is 0.02*zoomx wide, centred on the L wire and placed at row
                    // 0.8. The L wire stops at 0.8 above it and resumes at 0.8675, leaving a
                    // 0.0675-row gap for the image.
                    float fuseWidth = 0.02f * zoomx;
                    printImage(e, TImages.FUSE, (((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin) - (fuseWidth / 2f), (boxOffsetY + ((y + 0.7f + (0.1f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin, fuseWidth, false);
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.08f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.1f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.1675f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.21f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    // Below the fuse, L gets the same two circles and slanted stroke as the
                    // three-phase wires, at rows 0.91 and 0.955, and then continues down to 1.05.
                    this.DrawArc(e, (((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.21f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin, (double) (0.0045f * zoomx), 0.0, 6.2830107009140298);
                    this.DrawArc(e, (((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.255f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin, (double) (0.0045f * zoomx), 0.0, 6.2830107009140298);
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.255f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f - (0.02f)) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + 0.255f - (0.04f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.255f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.35f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    // These segments take L and N from row 1.0 down to 1.05, so both wires leave
                    // the dotted rectangle by the same length.
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) - 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.35f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + 0.3f) * zoomy)) + graphics.MeasureString("X").Height + yMargin), new PointF(((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.06f) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f) + xMargin, (boxOffsetY + ((y + 0.7f + (0.35f)) * zoomy)) + graphics.MeasureString("X").Height + yMargin), Color.Black, 0.5f);
                    // Here the text is lifted by 0.275 and 0.35 rows, not by the three-phase
                    // branch's 0.6. The translated heading and the fuse value form two rows, the
                    // second lower by its own measured height.
                    graphics.DrawString(PP_translator.getString(0x249), Color.Black, new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.15f) * zoomx) + xMargin, (((y + 0.7f) + (0.08f)) * zoomy) + graphics.MeasureString("X").Height + yMargin - (0.275f * zoomy) - (0.35f * zoomy), graphics.MeasureString(PP_translator.getString(0x249)).Width, graphics.MeasureString(PP_translator.getString(0x249)).Height), BorderSide.None);
                    graphics.DrawString(this._sa.TALVATOData.getOutdoorFuse(outdoor.Model), Color.Black, new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.15f) * zoomx) + xMargin, ((((((y + 0.7f) + (0.08f)) * zoomy) + graphics.MeasureString("X").Height) + yMargin) + graphics.MeasureString(this._sa.TALVATOData.getOutdoorFuse(outdoor.Model)).Height) - (0.275f * zoomy) - (0.35f * zoomy), graphics.MeasureString(this._sa.TALVATOData.getOutdoorFuse(outdoor.Model)).Width, graphics.MeasureString(this._sa.TALVATOData.getOutdoorFuse(outdoor.Model)).Height), BorderSide.None);
                    // The printed voltage is whatever TIndicationSettings.singlePhase holds.
                    graphics.DrawString(Convert.ToString(TIndicationSettings.singlePhase) + " V ~ 50 Hz", Color.Black, new RectangleF(((x + 0.35f) + boxOffsetX) * zoomx + xMargin, (((((y + 0.7f) + (0.08f) + 0.325f) - 0.025f) * zoomy) + graphics.MeasureString("X").Height) + yMargin - (0.275f * zoomy) - (0.35f * zoomy), graphics.MeasureString(Convert.ToString(TIndicationSettings.singlePhase) + " V ~ 50 Hz").Width, graphics.MeasureString(Convert.ToString(TIndicationSettings.singlePhase) + " V  ~ 50 Hz").Height), BorderSide.None);
                    // The lookups use 0xf0 by default and are redone only for singlePhase 220 or
                    // 230. Other settings keep the default values.
                    float runningCurrent = this._sa.TALVATOData.getOutdoorRunningCurrent(outdoor.Model, 0xf0);
                    float inputPower = this._sa.TALVATOData.getOutdoorInputPower(outdoor.Model, 0xf0);
                    if (TIndicationSettings.singlePhase == 220)
                    {
                        runningCurrent = this._sa.TALVATOData.getOutdoorRunningCurrent(outdoor.Model, 220);
                        inputPower = this._sa.TALVATOData.getOutdoorInputPower(outdoor.Model, 220);
                    }
                    else if (TIndicationSettings.singlePhase == 230)
                    {
                        runningCurrent = this._sa.TALVATOData.getOutdoorRunningCurrent(outdoor.Model, 230);
                        inputPower = this._sa.TALVATOData.getOutdoorInputPower(outdoor.Model, 230);
                    }
                    // Labels and values are separate strings in four rows: current label, current
                    // value, power label, power value. They sit one to four text heights below the
                    // base, which is row y+0.25 lifted by 0.475 rows, 0.22 grid units right of the
                    // box.
                    graphics.DrawString(PP_translator.getString(0x24b) + " : ", Color.Black, new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.22f) * zoomx) + xMargin, ((y + 0.25f) * zoomy) + graphics.MeasureString("X").Height + yMargin - (0.275f * zoomy) - (0.2f * zoomy), graphics.MeasureString(PP_translator.getString(0x24b) + " : ").Width, graphics.MeasureString(PP_translator.getString(0x24b) + " : ").Height), BorderSide.None);
                    graphics.DrawString(Convert.ToString(runningCurrent) + " A", Color.Black, new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.22f) * zoomx) + xMargin, (((((y + 0.25f) * zoomy) + graphics.MeasureString("X").Height) + graphics.MeasureString("X").Height) + yMargin) - (0.275f * zoomy) - (0.2f * zoomy), graphics.MeasureString(Convert.ToString(runningCurrent) + " A").Width, graphics.MeasureString(Convert.ToString(runningCurrent) + " A").Height), BorderSide.None);
                    graphics.DrawString(PP_translator.getString(0x24c) + " : ", Color.Black, new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.22f) * zoomx) + xMargin, ((((((y + 0.25f) * zoomy) + (graphics.MeasureString("X").Height * 2f)) + yMargin) - (0.275f * zoomy)) + graphics.MeasureString(PP_translator.getString(0x24c) + " : ").Height) - (0.2f * zoomy), graphics.MeasureString(PP_translator.getString(0x24c) + " : ").Width, graphics.MeasureString(PP_translator.getString(0x24c) + " : ").Height), BorderSide.None);
                    graphics.DrawString(Convert.ToString(inputPower) + " kW", Color.Black, new RectangleF((((((x + 0.35f) + 0.15f) + boxOffsetX) + 0.22f) * zoomx) + xMargin, ((((((y + 0.25f) * zoomy) + (graphics.MeasureString("X").Height * 3f)) + yMargin) - (0.275f * zoomy)) + graphics.MeasureString(Convert.ToString(inputPower) + " kW").Height) - (0.2f * zoomy), graphics.MeasureString(Convert.ToString(inputPower) + " kW").Width, graphics.MeasureString(Convert.ToString(inputPower) + " kW").Height), BorderSide.None);
                }
            }
            else if (wiring)
            {
                // The wiring block is 0.375*zoomx wide and centred at (x+0.595)*zoomx with no
                // margin. Its top is 0.035 rows below y. The extension outline moves to 0.1 and
                // -0.68.
                float boxOffsetX = 0.245f;
                float boxOffsetY = 0.035f;
                float boxWidth = 0.375f * zoomx;
                extOffsetX = 0.1f;
                extOffsetY = -0.68f;
                float boxCenterX = ((((x + 0.35f) + boxOffsetX) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f);
                float textX = ((boxCenterX - (boxWidth / 2f)) + ((boxWidth / 2f) / 8f)) + xMargin;
                // fsMulti selects the terminal layout. When fsMulti is false, four numbered cells
                // are placed like L1 to N, with extra dividers at ±bw/4. When it is true, only U1
                // and U2 are drawn, each centred in its half of the box.
                if (!system.fsMulti)
                {
                    this.DrawString(e, "1", Color.Black, new RectangleF(textX, ((y + boxOffsetY) * zoomy) + yMargin, graphics.MeasureString("1").Width, graphics.MeasureString("1").Height), BorderSide.None);
                    textX = ((boxCenterX - (boxWidth / 4f)) + (boxWidth / 16f)) + xMargin;
                    this.DrawString(e, "2", Color.Black, new RectangleF(textX, ((y + boxOffsetY) * zoomy) + yMargin, graphics.MeasureString("2").Width, graphics.MeasureString("2").Height), BorderSide.None);
                    textX = (boxCenterX + (boxWidth / 16f)) + xMargin;
                    this.DrawString(e, "3", Color.Black, new RectangleF(textX, ((y + boxOffsetY) * zoomy) + yMargin, graphics.MeasureString("3").Width, graphics.MeasureString("3").Height), BorderSide.None);
                    textX = ((boxCenterX + (boxWidth / 4f)) + (boxWidth / 16f)) + xMargin;
                    this.DrawString(e, "4", Color.Black, new RectangleF(textX, ((y + boxOffsetY) * zoomy) + yMargin, graphics.MeasureString("4").Width, graphics.MeasureString("4").Height), BorderSide.None);
                    this.DrawLine(e, new PointF(boxCenterX + (boxWidth / 4f) + xMargin, ((y + boxOffsetY) * zoomy) + yMargin), new PointF(boxCenterX + (boxWidth / 4f) + xMargin, (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                    this.DrawLine(e, new PointF(boxCenterX - (boxWidth / 4f) + xMargin, ((y + boxOffsetY) * zoomy) + yMargin), new PointF(boxCenterX - (boxWidth / 4f) + xMargin, (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
                }
                else
                {
                    // U1 and U2 are centred by subtracting half of their measured widths from
                    // center∓bw/4.
                    float u1Width = graphics.MeasureString("U1").Width;
                    float u2Width = graphics.MeasureString("U2").Width;
                    this.DrawString(e, "U1", Color.Black, new RectangleF((x + 0.35f + boxOffsetX) * zoomx - boxWidth / 4f + xMargin - u1Width / 2f, (y + boxOffsetY) * zoomy + yMargin, u1Width, graphics.MeasureString("U1").Height), BorderSide.None);
                    this.DrawString(e, "U2", Color.Black, new RectangleF((x + 0.35f + boxOffsetX) * zoomx + boxWidth / 4f + xMargin - u2Width / 2f, (y + boxOffsetY) * zoomy + yMargin, u2Width, graphics.MeasureString("U2").Height), BorderSide.None);
                }
                // The frame and the centre divider are shared by both layouts. The numbered case
                // therefore shows three dividers, and the U1/U2 case shows one.
                graphics.DrawRect(new RectangleF(((((x + 0.35f) + boxOffsetX) * zoomx) - (boxWidth / 2f)) + xMargin, ((y + boxOffsetY) * zoomy) + yMargin, boxWidth, graphics.MeasureString("XXXXXX").Height), BorderSide.All, Color.Transparent, Color.Black);
                this.DrawLine(e, new PointF((((((x + 0.35f) + boxOffsetX) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f)) + xMargin, ((y + boxOffsetY) * zoomy) + yMargin), new PointF((((((x + 0.35f) + boxOffsetX) * zoomx) + (boxWidth / 2f)) - (boxWidth / 2f)) + xMargin, (((y + boxOffsetY) * zoomy) + graphics.MeasureString("X").Height) + yMargin), Color.Black, 0.5f);
            }
            // An extension unit gets a dotted square 0.7 grid units per side, from +0.15 to +0.85
            // of the offset origin. With the defaults it spans rows y-0.63 to y+0.07. In power
            // mode it spans x+0.25 to x+0.95 and rows y-0.45 to y+0.25, with x already moved 0.18
            // left.
            if (outdoor.IsExtension())
            {
                float left = ((x + extOffsetX) + 0.15f) * zoomx + xMargin;
                float top = ((y + extOffsetY) + 0.15f) * zoomy + yMargin;
                float right = ((x + extOffsetX) + 0.85f) * zoomx + xMargin;
                float bottom = ((y + extOffsetY) + 0.85f) * zoomy + yMargin;
                // The square is drawn as four separate dotted lines, in the order top, left,
                // right, bottom, with pX and pY passed as zero.
                this.printDottedLine(0f, 0f, left, top, right, top, e, 1f, Color.Black, false);
                this.printDottedLine(0f, 0f, left, top, left, bottom, e, 1f, Color.Black, false);
                this.printDottedLine(0f, 0f, right, top, right, bottom, e, 1f, Color.Black, false);
                this.printDottedLine(0f, 0f, left, bottom, right, bottom, e, 1f, Color.Black, false);
            }
        }
    }
}
