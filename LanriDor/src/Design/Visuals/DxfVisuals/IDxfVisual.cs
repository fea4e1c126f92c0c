/*
 * Contract for a DXF visual that exposes its entity, layer name and visibility, and renders with a
 * layer record and block style; covariant in its entity type.
 */
using System.Drawing;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
	interface IDxfVisual<out TEntity>
		where TEntity : Entity
	{
		TEntity Model { get; }
		string LayerName { get; }
        bool IsVisible { get; }

		void Render(Graphics g, Vrf.IViewport viewport, LayerRecord layer, DxfStyle blockStyle);
	}
}
