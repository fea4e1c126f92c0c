/*
 * Draws a group wire as a 3-pixel dark slate-gray line, or in the highlight colour, with optional
 * labels on its segments. RenderVisual draws the base visual and the segments first. Then, when
 * pipe lengths are enabled and the scale is non-zero, it draws one label for each entry of the
 * view model's segment lengths. FormatSegmentInfo builds each label from two system flags: one
 * adds the group id and one adds the length in metres. Branches cannot be created on this wire.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Point = System.Drawing.Point;

namespace LanriDor.Design.Visuals.Mounting
{
    [Tool(typeof (GroupWireEditTool))]
    [SplitTool(typeof (GroupWireEditTool))]
    internal sealed class GroupWire : MountingCommunication
    {
        public GroupWire(MountingDrawing drawing, Drawing.Layer layer, GroupWireViewModel model)
            : base(drawing, layer, model)
        {
        }

        public override Color TextColor
        {
            get { return Color.DarkSlateGray; }
        }

        private GroupWireViewModel ViewModel
        {
            get { return (GroupWireViewModel) base.ViewModel; }
        }

        public override Color Color
        {
            get
            {
                if (Highlighted)
                {
                    return HighlightedColor;
                }

                return Color.DarkSlateGray;
            }
        }

        /// <summary>
        /// With both flags on, group 7 and length 12.345, this gives the translated caption, then
        /// "7; 12.35 m". With only codes on there is no separator, and with only lengths on it
        /// gives "12.35 m". With neither flag on, or with codes on but no group, the result is
        /// empty.
        /// </summary>
        public override string FormatSegmentInfo(double length)
        {
            var sb = new System.Text.StringBuilder();
            if (Drawing.System.PaintPipeCodes && ViewModel.Group != null)
            {
                string format = Drawing.System.PaintPipeLengths ? "{0} {1}; " : "{0} {1}";
                sb.AppendFormat(format, TSApplication.Instance.translateString(241), ViewModel.Group.Id);
            }
            if(Drawing.System.PaintPipeLengths)
            {
                sb.AppendFormat("{0:N2} m", length);
            }
            return sb.ToString();
        }


        protected override float PenSize
        {
            get { return 3; }
        }

        protected override Pen GetMainPen()
        {
            return new Pen(Color, PenSize) { DashStyle = DashStyle };
        }

        /// <summary>
        /// Hit tolerance is 4.5 px when selected and 3 px otherwise, converted to world units so it
        /// stays the same on screen at any zoom.
        /// </summary>
        protected override double GetHitTestWidth(IViewport viewport)
        {            
            return viewport.ToWorld(ViewModel.Selected ? 4.5f : 3);
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            base.RenderVisual(g, viewport);
            RenderSegments(g, viewport, ViewModel.Points, null);

            // Labels are skipped when the scale is zero, which would make the division below fail,
            // or when lengths are off. A group-code-only label is therefore never drawn here.
            if (!(MathUtils.Equals(Drawing.SystemPart.Scale, 0) || !Drawing.System.PaintPipeLengths))
            {
                // The field distance shrinks as the scale grows: 0.1/scale, so a scale of 0.5
                // gives 0.2.
                double fieldDistance = 0.1/Drawing.SystemPart.Scale;
                Brush backgroundBrush = new SolidBrush(Color.FromArgb(127, 255, 255, 255));
                StringFormat format = new StringFormat
                {
                    Alignment = System.Drawing.StringAlignment.Near,
                    LineAlignment = System.Drawing.StringAlignment.Near,
                };

                foreach (var t in ViewModel.PipeSegmentLengths)
                {
                    GraphicsExtensions.DrawText(viewport, g, t.Key, FormatSegmentInfo(t.Value),
                        new SolidBrush(TextColor),
                        fieldDistance, format, backgroundBrush, 9, 36);
                }
            }
        }

        /// <summary>
        /// Returning null means no branch view model can be created on a group wire.
        /// </summary>
        internal override ItemViewModelBase CreateBranchViewModelInstance(Point2D location)
        {
            return null;
        }
    }
}
