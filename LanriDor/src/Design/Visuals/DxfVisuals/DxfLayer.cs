/*
 * Shows the entities of a loaded DXF document as a drawing layer that is kept locked. Assigning
 * DxfDocument clears the layer and, through LoadDxfVisuals, turns the ENTITIES section into
 * visuals in draw order. That order comes from the model space ACAD_SORTENTS table, which
 * GetSortEntitiesTable finds through the TABLES and OBJECTS sections. When drawing, DoRender may
 * clip to ClipRect, and RenderVisuals takes visuals from either the spatial index or the full
 * list, skipping any whose DXF layer is marked invisible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Design;
using Layer = Vrf.Design.Drawing.Layer;
using Rectangle = Vrf.Rectangle;
using Entity = Vrf.Dxf.Entities.Entity;
using DxfDocument = Vrf.Dxf.DxfDocument;
using DxfItem = Vrf.Dxf.DxfItem;
using DxfSectionBase = Vrf.Dxf.Sections.DxfSectionBase<Vrf.Dxf.DxfItem>;
using DxfTable = Vrf.Dxf.Tables.DxfTable;
using LayerRecord = Vrf.Dxf.Tables.LayerRecord;
using NamedItemsSection = Vrf.Dxf.Sections.NamedItemsSection<Vrf.Dxf.Tables.DxfTable>;
using SortEntitiesTable = Vrf.Dxf.Objects.SortEntitiesTable;
using DxfDictionary = Vrf.Dxf.Objects.DxfDictionary;
using BlockRecord = Vrf.Dxf.Tables.BlockRecord;
using DxfTableRecord = Vrf.Dxf.Tables.DxfTableRecord;

namespace LanriDor.Design.Visuals.DxfVisuals
{
    internal sealed class DxfLayer : Layer
    {
        private DxfDocument _dxfDocument;

        internal DxfLayer(MountingDrawing drawing)
            : base(drawing)
        {
        }

        public MountingDrawing Drawing
        {
            get { return (MountingDrawing)base.Drawing; }
        }

        /// <summary>
        /// Treats two sort items as the same when their Handle values are equal, so Union in
        /// LoadDxfVisuals keeps one item per entity handle; a null handle hashes to 0.
        /// </summary>
        private class SortItemEqualityComparer : IEqualityComparer<Vrf.Dxf.Objects.SortEntitiesTable.Item>
        {
            public bool Equals (SortEntitiesTable.Item item1, SortEntitiesTable.Item item2)
            {
                if (ReferenceEquals (item1, item2))
                    return true;

                if (item1 == null || item2 == null)
                    return false;

                return object.Equals (item1.Handle, item2.Handle);
            }

            public int GetHashCode (SortEntitiesTable.Item item)
            {
                return item.Handle != null ? item.Handle.GetHashCode () : 0;
            }
        }

        internal DxfDocument DxfDocument
        {
            get { return _dxfDocument; }

            // Assigning the same instance again does nothing, so the visuals are not rebuilt; any
            // other value, including null, empties the layer first.
            set
            {
                if (ReferenceEquals (_dxfDocument, value))
                    return;

                // The layer is unlocked only while visuals are cleared and added, and the finally
                // block relocks it even if loading throws.
                Locked = false;

                try
                {
                    Clear ();

                    _dxfDocument = value;

                    if (_dxfDocument != null)
                        LoadDxfVisuals (_dxfDocument);
                }
                finally
                {
                    Locked = true;
                }
            }
        }

        public Rectangle? ClipRect { get; set; }

        public override Rectangle? BoundingBox
        {
            // When ClipRect is set it replaces the extent computed from the visuals, so only the
            // clipped area counts as this layer's bounds.
            get { return ClipRect.HasValue ? ClipRect : base.BoundingBox; }
        }

        /// <summary>
        /// When true, RenderVisuals draws every visual in reverse list order instead of querying
        /// the spatial index for the visible area.
        /// </summary>
        internal bool IgnoreSpatialIndex { get; set; }

        public override Visual VisualFromPoint (Point2D worldPoint, IViewport viewport)
        {
            // Not supported
            return null;
        }

        protected override void DoRender (Graphics g, IViewport viewport)
        {
            if (Drawing != null && MathUtils.IsWithinEpsilon (Drawing.SystemPart.BackgroundImageOpacity))
                // Prevent rendering of DxfLayers, because the background image have to
                // be shown on a EVERY mountingtype!
                return;

            // Default style handed to every visual and used by them when resolving block-dependent
            // colour, line type and transparency.
            var backgroundStyle = new DxfStyle {
                Color = Color.White,
                LineType = new Vrf.Dxf.LineType (DashStyle.Solid, null),
                Transparency = 0
            };

            // Clipping is pushed into the Graphics state and restored in finally, so later layers
            // are not clipped by this rectangle.
            if (ClipRect != null) // Slopes might contain some building footprints
            {
                var state = g.Save ();
                try
                {
                    // Create a region from the boundary of the visual and intersect it
                    // with the current clipping region of g.
                    using (var path = new GraphicsPath (
                        viewport.ToScreen (ClipRect.Value.GetCorners ()).Select (p => (PointF)p).ToArray (),
                        new byte [] { 0, 1, 1, 129 })) // last point: line | close subpath
                    using (var region = new Region (path))
                        g.IntersectClip (region);

                    // The screen bounds are mapped back to world coordinates so the spatial search
                    // covers only what is both visible and inside ClipRect.
                    var mapBounds = viewport.ToWorld (viewport.Bounds.GetCorners ()).GetBounds ();

                    RenderVisuals (g, viewport, backgroundStyle, Rectangle.Intersect (mapBounds, ClipRect.Value));
                }
                finally
                {
                    g.Restore (state);
                }
            }
            else
            {
                var mapBounds = viewport.ToWorld (viewport.Bounds.GetCorners ()).GetBounds ();
                RenderVisuals (g, viewport, backgroundStyle, mapBounds);
            }
        }

        private void RenderVisuals (Graphics g, IViewport viewport, DxfStyle defaultBlockStyle, Rectangle visibleRect)
        {
            // The spatial search limits drawing to visuals overlapping visibleRect; the reversed
            // full list ignores visibility altogether.
            var visuals = IgnoreSpatialIndex
                ? Visuals.Reverse ()
                : SpatialIndex.Search (visibleRect, false);

            foreach (IDxfVisual<Entity> dxfVisual in visuals.Cast<IDxfVisual<Entity>> ())
            {
                // Resolves the visual's layer by name so colour and style come from the layer
                // record; a visual whose layer name is in InvisibleLayers is skipped.
                var layer = _dxfDocument.GetOrAddLayerByName (dxfVisual.LayerName);
                if (!_dxfDocument.InvisibleLayers.Contains (layer.LayerName))
                    dxfVisual.Render (g, viewport, layer, defaultBlockStyle);
            }
        }

        private void LoadDxfVisuals (DxfDocument dxfDocument)
        {
            // Entities keep file order unless a non-empty sort table is found, in which case they
            // are reordered below.
            var entities = (IEnumerable<Entity>)dxfDocument ["ENTITIES"];

            var sortEntitiesTable = GetSortEntitiesTable (dxfDocument);
            if (sortEntitiesTable != null && sortEntitiesTable.Items != null && sortEntitiesTable.Items.Count > 0)
            {
                // Every entity gets a default item whose sort key is its own handle, so entities
                // missing from the table still get a place.
                var items = entities.Select (e => new SortEntitiesTable.Item {
                    Handle = e.Handle,
                    SortHandle = e.Handle // Default sorting
                });

                // Union yields the table's items first and drops any default item with the same
                // handle, so table keys win. OrderBy then parses the hex keys; for entities 1A and
                // 2B with a table entry 1A to 30, 2B sorts at 43 and 1A at 48, so 2B draws first.
                items = sortEntitiesTable.Items.Union ( // try union first to preserve order
                    items, // Second gets overridden if duplication is found
                    new SortItemEqualityComparer ())
                    .OrderBy (r => Convert.ToUInt64 (r.SortHandle, 16)); // The SortHandle is a hex number.

                // ToDictionary requires the entity handles to be distinct, or it throws.
                var hashedEntities = entities.ToDictionary (e => e.Handle, e => e);

                var sortedEntities = new List<Entity> ();

                foreach (SortEntitiesTable.Item sortItem in items)
                {
                    Entity entity;
                    if (hashedEntities.TryGetValue (sortItem.Handle, out entity))
                    {
                        // Removing a matched handle lets each entity appear only once, and sort
                        // items naming no loaded entity are skipped.
                        hashedEntities.Remove (sortItem.Handle);
                        sortedEntities.Add (entity);
                    }
                }

                entities = sortedEntities;
            }

            foreach (IDxfVisual<Entity> visual in DxfVisualsFactory.Create (entities, this, null))
                AddVisual ((Visual)visual);
        }

        private SortEntitiesTable GetSortEntitiesTable (DxfDocument dxfDocument)
        {
            // Follows the chain from the model space block record to its extension dictionary,
            // then to the ACAD_SORTENTS entry, then to the object with that handle; any missing
            // link gives null.
            var entitiesSection = (NamedItemsSection)dxfDocument ["TABLES"];

            if (entitiesSection != null)
            {
                var blockTable = entitiesSection ["BLOCK_RECORD"];

                if (blockTable != null)
                {
                    // *Model_Space is predefined
                    string dictionaryId = blockTable.Single (
                        rec => string.Equals (((BlockRecord)rec).BlockName, "*Model_Space", StringComparison.OrdinalIgnoreCase)).XDictionaryId;

                    if (!String.IsNullOrEmpty (dictionaryId))
                    {
                        DxfSectionBase objectsSection = (DxfSectionBase)dxfDocument["OBJECTS"];

                        if (objectsSection != null)
                        {
                            DxfDictionary dict = (DxfDictionary)objectsSection.SingleOrDefault(
                                obj => obj.Handle == dictionaryId);

                            if (dict != null && dict.Entries != null)
                            {
                                DxfDictionary.DictionaryEntry dictEntry = dict.Entries.SingleOrDefault(
                                    de => de.Name == "ACAD_SORTENTS");

                                if (dictEntry != null)
                                {
                                    // The dictionary entry holds only a handle, so the sort table
                                    // is looked up again among the OBJECTS items.
                                    return (SortEntitiesTable)objectsSection.SingleOrDefault(
                                        obj => obj.Handle == dictEntry.Handle);
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }
    }
}
