/*
 * Turns a line type table record into a GDI+ dash style and, for records made only of dashes and
 * gaps, a custom dash pattern. Create returns Solid for a record with no elements or no dash,
 * DashDotDot when any element embeds a shape or text, and otherwise Custom with alternating dash
 * and gap lengths that begin with a dash.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;

using Vrf.Dxf.Tables;

namespace Vrf.Dxf
{
    public sealed class LineType
    {
        private readonly DashStyle _dashStyle;
        private readonly float[] _dashPattern;

        public LineType(DashStyle dashStyle, float[] dashPattern = null)
        {
            _dashStyle = dashStyle;
            _dashPattern = dashPattern;
        }

        public static LineType Create(LineTypeRecord lineTypeRecord)
        {
            if (lineTypeRecord.NumberOfLinetypeElements == 0)
            {
                return new LineType(DashStyle.Solid);
            }

            if (lineTypeRecord.Elements.Any(lineType => lineType.ElementType != LineTypeRecord.ElementType.NoEmbeddedShapeOrText))
            {
                return new LineType(DashStyle.DashDotDot);
            }

            var pattern = new List<float>();
            float value = 0;
            // escapeDash is true while a dash run is being summed; a change of kind flushes the
            // run, so neighbouring elements of one kind merge into a single pattern entry.
            bool escapeDash = true;
            // Elements before the first dash are skipped. A record with no dash is drawn solid.
            int tildaStart = lineTypeRecord.Elements.FindIndex(IsDashElement);
            if (tildaStart < 0)
            {
                return new LineType(DashStyle.Solid);
            }
            for (int id = tildaStart; id < lineTypeRecord.Elements.Count; id++)
            {
                var item = lineTypeRecord.Elements[id];
                if (IsDashElement(item) ^ escapeDash)
                {
                    pattern.Add(value);
                    value = 0;
                    escapeDash = !escapeDash;
                }

                // A zero-length dot counts as 1 and gaps are stored as positive lengths; e.g. 0.5,
                // -0.25, 0, -0.25 gives [0.5, 0.25, 1, 0.25].
                value += Math.Sign(item.DashOrDotOrSpaceLength) == 0
                    ? 1
                    : Math.Abs((float)item.DashOrDotOrSpaceLength);
            }

            // Flushes the last run, which the loop never adds itself.
            pattern.Add(value);
            return new LineType(DashStyle.Custom, pattern.ToArray());
        }

        private static bool IsDashElement(LineTypeRecord.Element element)
        {
            // Zero counts as a dash, so a dot joins the dash run next to it.
            return element.DashOrDotOrSpaceLength >= 0;
        }

        public DashStyle DashStyle { get { return _dashStyle; } }
        public float[] DashPattern { get { return _dashPattern; } }
    }
}
