/*
 * Draws a DXF multiline. Each element line of the MLine is precomputed once into a list of points
 * read in pairs, each pair being one straight piece. ComputePoints walks the segments for each
 * element and offsets each vertex along its miter and direction vectors through
 * ComputeExtremePoint and ComputeSegmentPoints. The constructor also finds the matching MlineStyle
 * in the OBJECTS section. DoRender can fill the bands between neighbouring elements, and it
 * strokes each element with a pen built from that element's style data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Objects;
using Vrf.Dxf.Tables;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal class DxfMultiline : DxfVisual<Vrf.Dxf.Entities.MLine>
    {
        /// <summary>
        /// One list per element, indexed like the segment parameters and Style.StyleData; points 2k
        /// and 2k+1 of a list form one line piece.
        /// </summary>
        private readonly List<Point2D>[] _points;
        private readonly MlineStyle _style;

        public DxfMultiline (
            MountingDrawing drawing, DxfLayer layer, MLine model)
            : base (drawing, layer, model)
        {
            _points = ComputePoints ();

            var objectsSection = (Vrf.Dxf.Sections.DxfSectionBase<Vrf.Dxf.DxfItem>)layer.DxfDocument ["OBJECTS"];
            // First throws if OBJECTS has no MlineStyle whose handle equals the model's StyleId.
            _style = (MlineStyle)objectsSection.First (obj => obj is MlineStyle && obj.Handle == Model.StyleId);
        }

        public List<Point2D> [] Points
        {
            get { return _points; }
        }

        public MlineStyle Style
        {
            get { return _style; }
        }

        public override IEnumerable<Point2D> GetBoundingPoints ()
        {
            foreach (var points in Points)
                foreach (var point in points)
                    yield return point;
        }

        protected override void DoRender (Graphics g, IViewport viewport, Vrf.Dxf.Tables.LayerRecord layer, DxfStyle blockStyle)
        {
            // When the lowest bit of the style type is set, each band between two neighbouring
            // elements is filled before any line is stroked.
            if (((int)Style.Type & 1) == 1)
            {
                var color = GetColor (layer, blockStyle, Style.FillColor);
                var brush = new SolidBrush (color);

                // Aggregate pairs each element with the next one. Matching pieces form the quad
                // p1[i], p1[i+1], p2[i+1], p2[i], so neighbouring lists must have equal counts.
                Points.Aggregate ((points1, points2) => {
                    for (int i = 0; i < points1.Count; i += 2)
                    {
                        GraphicsExtensions.FillPolygon (
                            viewport, g, brush,
                            new [] { points1 [i], points1 [i + 1], points2 [i + 1], points2 [i] });
                    }

                    return points2;
                });
            }

            foreach (int index in Enumerable.Range (0, Points.Length))
            {
                // Each element gets its own pen from the StyleData entry at the same index, so
                // elements can differ in colour and dash.
                var pen = GetPen (layer, blockStyle, Style.StyleData [index]);

                List<Point2D> points = Points [index];

                for (int i = 0; i < points.Count; i += 2)
                    GraphicsExtensions.DrawLine (viewport, g, pen, points [i], points [i + 1]);
            }
        }

        private List<Point2D> [] ComputePoints ()
        {
            var segments = Model.Segments;
            // The element count is read from the first segment, and every segment is assumed to
            // carry the same number of parameters.
            var parametersCount = segments.First ().Parameters.Count;

            var result = new List<Point2D> [parametersCount];

            foreach (int pi in Enumerable.Range (0, parametersCount))
            {
                result [pi] = new List<Point2D> ();

                // Holds the Distances count of the previous segment for this element; an even
                // value means an open piece is waiting for its end point.
                int lastParameters = 0;
                foreach (int si in Enumerable.Range (0, segments.Count))
                {
                    var segment = segments [si];

                    var parameter = segment.Parameters [pi];

                    Vrf.Dxf.Entities.MLine.Parameter nextParameters = null;

                    // Indexing past the last segment throws and leaves nextParameters null, which
                    // marks the final vertex.
                    try
                    {
                        nextParameters = segments [si + 1].Parameters [pi];
                    }
                    catch (ArgumentOutOfRangeException)
                    { }


                    // Last parameters?
                    if (nextParameters == null)
                    {
                        // With two segments whose parameters each have two distances, the first
                        // adds e0 and the last adds e1, giving one piece. A middle segment adds e1
                        // twice, closing one piece and opening the next.
                        var extremePoint = ComputeExtremePoint (segment, parameter); // A ~ G

                        if (parameter.Distances.Count == 3)
                            extremePoint = extremePoint.Add ((Point3D)segment.Direction.Multiply (parameter.Distances [2])); // G ~ H

                        // The end point is added only when the previous parameter count was even,
                        // which keeps the points in pairs.
                        if (lastParameters % 2 == 0)
                            result [pi].Add ((Point2D)(PointF)extremePoint);
                    }
                    else
                    {
                        if (parameter.Distances.Count != 1)
                        {
                            // Closes the piece from the previous vertex before this vertex adds
                            // points that open the next piece.
                            if (lastParameters > 1 && lastParameters % 2 == 0)
                                result [pi].Add ((Point2D)(PointF)ComputeExtremePoint (segment, parameter));

                            result [pi].AddRange (ComputeSegmentPoints (segment, parameter));
                        }

                        lastParameters = parameter.Distances.Count;
                    }
                }
            }

            return result;
        }


        private Point3D ComputeExtremePoint (
            Vrf.Dxf.Entities.MLine.Segment segment,
            Vrf.Dxf.Entities.MLine.Parameter parameter)
        {
            // A parameter with no distances gets [0, 0] stored on it, so this and later calls
            // treat the element as lying on the vertex.
            if (parameter.Distances == null)
                parameter.Distances = new Vrf.Dxf.DxfList<double> (2) { 0.0, 0.0 };

            // Vertex location plus the miter vector scaled by the first distance plus the
            // direction vector scaled by the second; e.g. location (0,0), miter (0,1), direction
            // (1,0), distances [0.5, 0] gives (0, 0.5).
            var result = (Point3D)segment.MiterDirection.Multiply (parameter.Distances.First ());

            if (parameter.Distances.Count > 1)
                result = result.Add ((Point3D)segment.Direction.Multiply (parameter.Distances [1]));

            return segment.Location.Add (result);
        }

        private IEnumerable<Point2D> ComputeSegmentPoints (
            Vrf.Dxf.Entities.MLine.Segment segment,
            Vrf.Dxf.Entities.MLine.Parameter parameter)
        {
            var result = new List<Point2D> ();

            var extremePoint = ComputeExtremePoint (segment, parameter);

            result.Add ((Point2D)(PointF)extremePoint);

            // Each distance from index 2 on adds a point offset along the segment direction from
            // the extreme point; distances [0.5, 0, 2] add (2, 0.5) after (0, 0.5).
            foreach (int i in Enumerable.Range (2, parameter.Distances.Count - 2))
            {
                var meter = (Point3D)segment.Direction.Multiply (parameter.Distances [i]);
                result.Add ((Point2D)extremePoint.Add (meter));
            }

            return result;
        }

        private Pen GetPen (LayerRecord layer, DxfStyle blockStyle, MlineStyle.Data styleData)
        {
            var lineType = GetLineType (layer, blockStyle, styleData.Linetype);

            // Transform color before creating pen
            var color = GetColor (layer, blockStyle, styleData.Color);

            // Transparency becomes the alpha channel of the resolved colour, so the pen's opacity
            // follows the layer and block settings.
            var pen = new Pen (Color.FromArgb (GetTransparency (layer, blockStyle), color)) {
                DashStyle = lineType.DashStyle
            };

            // A custom dash style needs an explicit pattern, which only the line type supplies.
            if (pen.DashStyle == DashStyle.Custom)
                pen.DashPattern = lineType.DashPattern;

            return pen;
        }
    }
}
