/*
 * Draws a mesh as a wireframe: the vertices are converted to 2D points once, and the edge list is
 * read as pairs of vertex indexes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
	internal sealed class DxfMesh : DxfVisual<Mesh>
	{
		private readonly Point2D[] _vertices;
		private readonly int[] _indexes;

		public DxfMesh(MountingDrawing drawing, DxfLayer layer, Mesh model)
			: base(drawing, layer, model)
		{
			_vertices = model.Vertices.ConvertAll<Point2D>(point3D => (Point2D)point3D).ToArray();
			_indexes = model.VertexIndexOfEachEdge.ToArray();
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			return _vertices;
		}

		protected override void DoRender(Graphics g, IViewport viewport, LayerRecord layer, DxfStyle blockStyle)
		{
			Pen pen = GetPen(layer, blockStyle, false);
			// Steps by two because each pair is one edge, so [0,1,1,2] draws 0-1 and 1-2. The
			// Length - 1 bound skips an odd trailing index.
			for (int i = 0; i < _indexes.Length - 1; i += 2)
			{
				viewport.DrawLine(g, pen, _vertices[_indexes[i]], _vertices[_indexes[i + 1]]);
			}
		}
	}
}
