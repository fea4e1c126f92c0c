/*
 * Draws a DXF polygon mesh as a wireframe grid of M rows of N vertices, stored row after row. The
 * constructor copies the vertex locations and pads with empty points until there are N×M entries,
 * so the grid indexing in DoRender finds a point for every slot.
 */
using System.Collections.Generic;
using System.Drawing;
using Vrf;
using Vrf.Design;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal sealed class DxfPolygonMesh : DxfVisual<PolygonMesh>
    {
        #region Fields
        
        private readonly List<Point2D> _vertices;

        #endregion

        #region Constructors

        public DxfPolygonMesh(MountingDrawing drawing, DxfLayer layer, PolygonMesh model) : base(drawing, layer, model)
        {
            _vertices = new List<VertexPolygonMesh>(model).ConvertAll(vertex => (Point2D)vertex.Location);
            for (int i = 0; i < Model.NVertexCount * Model.MVertexCount; i++)
            {
                if (i >= _vertices.Count) _vertices.Add((Point2D)PointF.Empty);
            }
        }

		#endregion

        #region Properties

        public List<Point2D> Vertices
        {
            get { return _vertices; }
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

            int totalVertices = Model.NVertexCount * Model.MVertexCount;

            // With N = 3 and M = 2 the rows are 0-2 and 3-5: index 2 gets no link to 3 because
            // (2+1) % 3 == 0, while 0-3, 1-4 and 2-5 join the rows. If either count is 0 the loop
            // never runs, so the modulo by N is not reached.
            for (int i = 0; i < totalVertices - 1; i++)
            {
                if ((i + 1) % Model.NVertexCount != 0)
                {
                    viewport.DrawLine(g, pen, Vertices[i], Vertices[i + 1]);                    
                }                
                if (i + Model.NVertexCount < Vertices.Count)
                {    
                    viewport.DrawLine(g, pen, Vertices[i], Vertices[i + Model.NVertexCount]);                    
                }

                // Closed joins each column's first-row vertex to its last-row vertex; NotClose
                // joins the first and last vertex of each row.
                if (i < Model.NVertexCount && Model.Type.HasFlag(PolylineType.Closed))
                {
                    viewport.DrawLine(g, pen, Vertices[i], Vertices[totalVertices - Model.NVertexCount + i]);
                }
                if (i % Model.NVertexCount == 0 && Model.Type.HasFlag(PolylineType.NotClose))
                {
                    viewport.DrawLine(g, pen, Vertices[i], Vertices[i + Model.NVertexCount - 1]);
                }
            }
        }

        #endregion
    }
}
