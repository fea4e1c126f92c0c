/*
 * Turns DXF entities into drawable visuals for one layer. Create walks the entities lazily and
 * keeps only those whose SpaceMode and Visibility are both zero. It then drops any entity that
 * fails the layer-table check or the 2D direction check. Each surviving entity's exact runtime
 * type is looked up in a static map, and the mapped visual type is built by reflection. A visual
 * that reports itself not visible is dropped as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    using VisualMap = Dictionary<Type, Type>;

    internal class DxfVisualsFactory
    {
        public static IEnumerable<IDxfVisual<Entity>> Create(IEnumerable<Entity> entities, DxfLayer layer,
            Vrf.IProgressListener progressListener = null)
        {
            // Nothing is filtered or built until the caller enumerates the result, so errors from
            // later steps only appear during enumeration.
            foreach (var entity in entities.Where(e => e.SpaceMode == 0 && e.Visibility == 0))
            {
                if (!VisualLayerIsVisible(entity, layer) || !Verify2DDirection(entity))
                {
                    continue;
                }
                Type type;
                // The lookup uses the exact runtime type, so a subclass of a mapped entity type is
                // skipped unless it has its own entry.
                if (!DxfVisualTypeMap.TryGetValue(entity.GetType(), out type))
                {
                    continue;
                }
                // Every mapped visual type needs a public constructor taking (drawing, layer,
                // entity) in this order; otherwise Activator throws while the caller is
                // enumerating.
                var visual = (IDxfVisual<Entity>) Activator.CreateInstance(type, layer.Drawing, layer, entity);
                if (!visual.IsVisible)
                {
                    continue;
                }
                yield return visual;
            }
        }

        private static bool VisualLayerIsVisible(Entity entity, DxfLayer layer)
        {
            LayerRecord tableLayer = layer.DxfDocument.GetOrAddLayerByName(entity.LayerName);
            // Requires a non-negative entity colour and a strictly positive table-layer colour.
            // For example, a layer colour of -7 gives false, so the entity is hidden. A frozen
            // layer hides the entity whatever its colour.
            return entity.ColorNumber >= 0 && tableLayer.ColorNumber> 0 && (tableLayer.State & LayerStates.Frozen) != LayerStates.Frozen;
        }

        private static bool Verify2DDirection(Entity entity)
        {
            var dxfEntity = entity as I2DEntity;
            if (dxfEntity!=null)
            {
                Vrf.Vector3D direction = dxfEntity.Direction;
                // A planar entity passes only if its direction has X and Y equal to zero within
                // MathUtils tolerance and a positive Z. So (0,0,1) passes and (0,0,-1) is
                // rejected. Entities that are not I2DEntity always pass.
                return Vrf.MathUtils.Equals(direction.X, 0) && Vrf.MathUtils.Equals(direction.Y, 0) && direction.Z > 0;
            }

            return true;
        }

        private static readonly VisualMap DxfVisualTypeMap = new VisualMap
        {
            {typeof (Arc), typeof (DxfArc)},
            {typeof (Circle), typeof (DxfCircle)},
            {typeof (Ellipse), typeof (DxfEllipse)},
            {typeof (Line), typeof (DxfLine)},
            {typeof (Insert), typeof (DxfInsert)},
            {typeof (Point), typeof (DxfPoint)},
            {typeof (SText), typeof (DxfSText)},
            {typeof (Image), typeof (DxfImage)},
            {typeof (LwPolyline), typeof (DxfLWPolyline)},
            {typeof (MText), typeof (DxfMText)},
            {typeof (Hatch), typeof (DxfHatch)},
            {typeof (Spline), typeof (DxfSpline)},
            {typeof (Polyline2D), typeof (DxfPolyline<Polyline2D>)},
            {typeof (Polyline3D), typeof (DxfPolyline<Polyline3D>)},
            {typeof (PolygonMesh), typeof (DxfPolygonMesh)},
            {typeof (PolyfaceMesh), typeof (DxfPolyfaceMesh)},
            {typeof (Mesh), typeof (DxfMesh)},
            {typeof(MLine), typeof(DxfMultiline)}

        };
    }
}
