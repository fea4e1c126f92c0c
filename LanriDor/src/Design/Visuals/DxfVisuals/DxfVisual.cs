/*
 * Base for visuals that each draw one DXF entity: subclasses supply DoRender, and Render wraps it
 * so certain GDI+ failures stay inside one entity. Helpers resolve the entity's colour, line type
 * and transparency from its own values, the layer record passed in and the block style, following
 * DXF's by-layer and by-block codes. The pen built from these is cached. Activate subscribes to
 * the drawing's background image opacity, and a change clears the cache so the pen is rebuilt with
 * the new alpha; Deactivate removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vrf;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal abstract class DxfVisual<TEntity> : Visual, IDxfVisual<TEntity> where TEntity : Entity
    {
        #region Fields
        private readonly TEntity _model;
        /// <summary>
        /// Built lazily by GetPen and kept until OnOpacityChanged clears it.
        /// </summary>
        private Pen _pen;
        #endregion

        #region c'tor
        protected DxfVisual(MountingDrawing drawing, DxfLayer layer, TEntity model)
            : base(drawing, layer)
        {
            _model = model;
        }
        #endregion

        #region Methods
        protected abstract void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle);

        /// <summary>
        /// Drawn alone, outside its layer's pass, the entity gets its own layer record and the
        /// style the layer passes to top-level entities.
        /// </summary>
        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            var blockStyle = new DxfStyle
            {
                Color = Color.White,
                LineType = new LineType(DashStyle.Solid, null),
                Transparency = 0
            };
            Render(g, viewport, Layer.DxfDocument.GetOrAddLayerByName(LayerName), blockStyle);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Casts the base drawing, and a null drawing stays null, which Activate, Deactivate and
        /// GetTransparency check.
        /// </summary>
        protected new MountingDrawing Drawing
        {
            get
            {
                return (MountingDrawing)base.Drawing;
            }
        }

        protected new DxfLayer Layer
        {
            get
            {
                return (DxfLayer)base.Layer;
            }
        }

        public TEntity Model
        {
            get
            {
                return _model;
            }
        }

        public string LayerName
        {
            get
            {
                return Model.LayerName;
            }
        }

        public virtual bool IsVisible
        {
            get { return true; }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// The opacity feeds GetTransparency, so the cached pen has to be dropped whenever it
        /// changes. Deactivate has to remove this same subscription.
        /// </summary>
        public override void Activate()
        {
            if (Drawing != null)
            {
                NotifyPropertyChanged.Subscribe(Drawing.SystemPart, "BackgroundImageOpacity", OnBackgroundOpacityChanged);
            }
            base.Activate();
        }

        public override void Deactivate()
        {
            if (Drawing != null)
            {
                NotifyPropertyChanged.Unsubscribe(Drawing.SystemPart, "BackgroundImageOpacity", OnBackgroundOpacityChanged);
            }
            base.Deactivate();
        }

        /// <summary>
        /// ExternalException, OutOfMemoryException and OverflowException are swallowed. GDI+
        /// reports several invalid-argument cases as the first two, so one bad entity leaves its
        /// own drawing incomplete instead of aborting the whole pass.
        /// </summary>
        public void Render(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {
            try
            {
                DoRender(g, viewport, layer, blockStyle);
            }
            catch (ExternalException)
            {
            }
            catch (OutOfMemoryException)
            {
            }
            catch (OverflowException)
            {
            }
        }

        protected double GetSweepAngle(double startAngle, double endAngle, bool? counterclockwiseAngles = null)
        {
            // A null direction falls back to the document's angle setting.
            return GetSweepAngle(startAngle, endAngle, counterclockwiseAngles ?? Layer.DxfDocument.IsCounterclockwiseAngles);
        }

        /// <summary>
        /// Returns the arc's two end points plus each point at a multiple of 90 degrees strictly
        /// inside the arc, which together contain its extent. A negative sweep is handled by
        /// swapping, so the start is always below the end.
        /// </summary>
        protected static IEnumerable<Point2D> GetBoundsOfArc(double startAngle, double sweepAngle, Point2D center, double radius)
        {
            var bounds = new List<Point2D>();

            double startRVAngle = startAngle.ToRadians();
            double endRVAngle = (startAngle + sweepAngle).ToRadians();

            double tmp = startRVAngle;
            if (startRVAngle > endRVAngle)
            {
                tmp = startRVAngle;
                startRVAngle = endRVAngle;
                endRVAngle = tmp;
            }

            // Steps the start back by its remainder modulo 90 degrees, so the loop lands on axis
            // directions. For start 45 and sweep 90, the loop starts at 0, adds the point at 90
            // and stops at 180; the end points at 45 and 135 follow.
            if (!MathUtils.Equals(startRVAngle % ((90.0).ToRadians()), 0.0))
            {
                tmp = startRVAngle - (startRVAngle % ((90.0).ToRadians()));
            }
            else
            {
                tmp = startRVAngle;
            }
            while (tmp < endRVAngle)
            {
                // The strict bounds keep the end points out of the loop, because they are added
                // after it.
                if (tmp > startRVAngle && tmp < endRVAngle)
                {
                    bounds.Add(new PointF((float)(center.X + Math.Cos(tmp) * radius), (float)(center.Y + Math.Sin(tmp) * radius)));
                }
                tmp = tmp + (90.0).ToRadians();
            }

            bounds.AddRange(new[]
            {
                new Point2D(center.X + Math.Cos(startRVAngle) * radius, center.Y + Math.Sin(startRVAngle) * radius),
                new Point2D(center.X + Math.Cos(endRVAngle) * radius, center.Y + Math.Sin(endRVAngle) * radius)
            });

            return bounds;
        }

        /// <summary>
        /// The pen is built from the first call's layer record and block style, and later calls get
        /// the same pen whatever they pass, until OnOpacityChanged clears it.
        /// </summary>
        protected Pen GetPen(LayerRecord layerRecord, DxfStyle blockStyle, bool isSlowRenderMode = false)
        {
            if (_pen == null)
            {
                var color = GetColor(layerRecord, blockStyle);
                color = Color.FromArgb(GetTransparency(layerRecord, blockStyle), color);
                var lineType = GetLineType(layerRecord, blockStyle);
                _pen = new Pen(color, 1)
                {
                    DashStyle = lineType.DashStyle
                };

                if (_pen.DashStyle == DashStyle.Custom)
                {
                    _pen.DashPattern = lineType.DashPattern;
                }
            }
            // Slow render mode turns a custom dash into a solid line on the cached pen itself, so
            // later calls also get the solid pen.
            if (isSlowRenderMode & _pen.DashStyle == DashStyle.Custom)
            {
                _pen.DashStyle = DashStyle.Solid;
            }

            return _pen;
        }

        /// <summary>
        /// Unlike the pen, a new brush is made on every call and not kept, so the caller holds the
        /// only reference.
        /// </summary>
        protected Brush GetSolidBrush(LayerRecord layerRecord, DxfStyle blockStyle)
        {
            var color = GetColor(layerRecord, blockStyle);
            color = Color.FromArgb(GetTransparency(layerRecord, blockStyle), color);
            return new SolidBrush(color);
        }

        protected Font GetFont(string styleName, double textHeight, double widthFactor)
        {
            StyleRecord style = Layer.DxfDocument.GetStyleByName(styleName);

            double size;
            // A zero text height means the style's fixed height is used, and either height is
            // scaled by widthFactor.
            if (!MathUtils.Equals(textHeight, 0.0))
            {
                size = textHeight * widthFactor;
            }
            else
            {
                size = (float)style.FixedTextHeight * widthFactor;
            }

            var font = new Font(
                !string.IsNullOrEmpty(style.PrimaryFontFileName) ? style.PrimaryFontFileName : "Arial",
                (float)size,
                MathUtils.Equals(style.ObliqueAngle, 0.0) ? FontStyle.Regular : FontStyle.Italic);

            // GDI+ substitutes a family it cannot find, and OriginalFontName keeps the requested
            // name. A mismatch therefore means the font was unavailable, and Arial is used instead
            // with the same size and style.
            if (!string.Equals(font.Name, font.OriginalFontName, StringComparison.OrdinalIgnoreCase))
            {
                font = new Font(
                    "Arial",
                    (float)size,
                    MathUtils.Equals(style.ObliqueAngle, 0.0) ? FontStyle.Regular : FontStyle.Italic);
            }

            return font;
        }

        protected Color GetColor(LayerRecord layerRecord, DxfStyle blockStyle)
        {
            return GetColor(layerRecord, blockStyle, Model.ColorNumber);
        }

        protected Color GetColor(LayerRecord layerRecord, DxfStyle blockStyle, Int16 colorNumber)
        {
            // In DXF, colour number 0 means by block and 256 means by layer; any other value is an
            // ACI index mapped directly.
            if (colorNumber == 0)
            {
                return blockStyle.Color;
            }
            if (colorNumber == 256)
            {
                // The passed record's colour applies when it is the entity's own layer or when the
                // entity sits on layer 0. Otherwise the entity's own layer is fetched by name.
                if (layerRecord.LayerName == Model.LayerName || Model.LayerName == "0")
                {
                    return DxfColor.FromACI(layerRecord.ColorNumber);
                }
                return DxfColor.FromACI(Layer.DxfDocument.GetOrAddLayerByName(Model.LayerName).ColorNumber);
            }
            return DxfColor.FromACI(colorNumber);
        }

        protected LineType GetLineType(LayerRecord layerRecord, DxfStyle blockStyle)
        {
            return GetLineType(layerRecord, blockStyle, Model.LinetypeName);
        }

        protected LineType GetLineType(LayerRecord layerRecord, DxfStyle blockStyle, String name)
        {
            // Names are compared case-insensitively through ToUpper, and by-layer resolution
            // mirrors GetColor.
            if (name.ToUpper() == "BYBLOCK")
            {
                return blockStyle.LineType;
            }

            if (name.ToUpper() == "BYLAYER")
            {
                if (layerRecord.LayerName == Model.LayerName || Model.LayerName == "0")
                {
                    return LineType.Create(Layer.DxfDocument.GetOrAddLineTypeByName(layerRecord.LinetypeName));
                }
                var lr = Layer.DxfDocument.GetOrAddLayerByName(Model.LayerName);
                return LineType.Create(Layer.DxfDocument.GetOrAddLineTypeByName(lr.LinetypeName));
            }

            return LineType.Create(Layer.DxfDocument.GetOrAddLineTypeByName(name));
        }

        protected int GetTransparency(LayerRecord layerRecord, DxfStyle blockStyle)
        {
            int transparency = Model.Transparency ?? 0;
            // The high byte selects the mode: 1 takes the block style's value, 2 uses the low byte
            // as alpha, and anything else, including a missing value, means opaque 255. For
            // example, 0x020000B4 gives 180.
            switch (transparency >> 24)
            {
                case 1:
                    transparency = blockStyle.Transparency;
                    break;
                case 2:
                    transparency = transparency & 0x000000ff;
                    break;
                default:
                    transparency = 255;
                    break;
            }
            if (Drawing != null)
            {
                // Scales by the background image opacity, so an opacity of 0.5 turns 180 into 90.
                // This scaling is why an opacity change has to clear the cached pen.
                return (int)(Drawing.SystemPart.BackgroundImageOpacity * transparency);
            }

            return transparency;
        }

        protected static double GetAngle(double angle, bool counterclockwiseAngles)
        {
            if (counterclockwiseAngles)
            {
                return angle;
            }
            // Mirrors a clockwise angle into counterclockwise form, so 30 becomes 330.
            return 360.0 - angle;
        }

        protected static double GetSweepAngle(double startAngle, double endAngle, bool counterclockwiseAngles)
        {
            // Counterclockwise sweeps are positive and wrap through 0: start 350 and end 10 give
            // 20. Clockwise sweeps are the negated difference: start 10 and end 40 give −30.
            if (counterclockwiseAngles)
            {
                if (startAngle > endAngle)
                {
                    return 360.0 - (startAngle - endAngle);
                }
                return endAngle - startAngle;
            }
            return -(endAngle - startAngle);
        }

        protected virtual void OnOpacityChanged()
        {
            // Clearing the pen makes the next GetPen call rebuild it with the current
            // transparency.
            _pen = null;
        }
        #endregion

        #region Event handlers
        private void OnBackgroundOpacityChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            OnOpacityChanged();
        }
        #endregion
    }
}
