/*
 * Turns a DXF polyface mesh into a vertex list and one flat chain of 0-based vertex indexes, both
 * built in the constructor from the mesh's child entities. Vertex entities fill the vertex list in
 * order, and face records append their non-zero indexes. Rendering walks that chain and draws a
 * line between every pair of neighbouring indexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal sealed class DxfPolyfaceMesh : DxfVisual<PolyfaceMesh>
    {
        #region Fields

        private readonly List<Point2D> _vertices;
        private readonly List<int> _indexes;

        #endregion

        #region Constructors

        public DxfPolyfaceMesh(MountingDrawing drawing, DxfLayer layer, PolyfaceMesh model) : base(drawing, layer, model)
        {
            _vertices = new List<Point2D>();
            _indexes = new List<int>();

            foreach (Entity entity in model)
            {
                if (entity is VertexFaceMesh)
                {
                    var vertex = (VertexFaceMesh)entity;
                    _vertices.Add((Point2D)(PointF)vertex.Location);
                }
                if (entity is VertexFaceRecord)
                {
                    var vertex = (VertexFaceRecord)entity;
                    // DXF face indexes are 1-based and zero means unused, so zero is skipped and
                    // the rest are shifted to 0-based; a negative index (an invisible edge) counts by
                    // its absolute value.
                    if (vertex.FirstIndex != 0) _indexes.Add(Math.Abs(vertex.FirstIndex) - 1);
                    if (vertex.SecondIndex != 0) _indexes.Add(Math.Abs(vertex.SecondIndex) - 1);
                    if (vertex.ThirdIndex != 0) _indexes.Add(Math.Abs(vertex.ThirdIndex) - 1);
                    if (vertex.FourhtIndex != 0) _indexes.Add(Math.Abs(vertex.FourhtIndex) - 1);
                }
            }
            // Appends the first index again so the chain ends back at its start; on an empty list
            // FirstOrDefault gives 0, which also keeps Aggregate in DoRender from getting an empty
            // sequence, and a single element draws nothing.
            _indexes.Add(_indexes.FirstOrDefault());
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the same list the constructor filled, not a copy.
        /// </summary>
        public List<Point2D> Vertices
        {
            get { return _vertices; }
        }

        public List<int> Indexes
        {
            get { return _indexes; }
        }

        #endregion

        #region Methods

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return Vertices;
        }

        protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
        {
            Pen pen = GetPen(layer, blockStyle, false);

            Indexes.Aggregate((index1, index2) =>
                                    {
                                        viewport.DrawLine(g, pen, Vertices[index1], Vertices[index2]);
                                        return index2;
                                    });
        }

        #endregion
    }
}
