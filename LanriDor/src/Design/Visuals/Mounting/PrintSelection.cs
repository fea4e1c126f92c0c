/*
 * Holds a four-corner selection area on a mounting drawing and draws it as a dashed closed
 * outline, with an optional label at its first corner. SelectArea fills the corners from a
 * reference drawing's bounds or a custom area, moving them from the reference viewport's world
 * space into this viewport's. GetSelectedArea maps the corners back the other way. Changing
 * corners raises no event by itself, so callers use RaiseSelectionChangedEven to tell listeners
 * the selection changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Presentation;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Classes.structs;

namespace LanriDor.Design.Visuals.Mounting
{
    [Tool(typeof(PrintSelectionTool))]
    sealed class PrintSelection : Visual, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A struct updated in place through the Point properties, so each setter writes this
        /// field's copy.
        /// </summary>
        private SelectionArea _selection;
        /// <summary>
        /// Optional label text; null or empty means only the outline is drawn.
        /// </summary>
        private readonly string _systemPartName;
        
        public PrintSelection(MountingDrawing drawing, Vrf.Design.Drawing.Layer layer,string systemPartName = null)
            : base(drawing, layer)
        {
            _systemPartName = systemPartName;
            Color = Color.LightGray;
        }

        /// <summary>
        /// Only settable from outside; it is read when rendering the outline and label, and
        /// defaults to light gray.
        /// </summary>
        public Color Color { private get; set; }

        public Point2D Point1
        {
            get { return _selection.Point1; }
            set { _selection.Point1 = value; }
        }

        public Point2D Point2
        {
            get { return _selection.Point2; }
            set { _selection.Point2 = value; }
        }

        public Point2D Point3
        {
            get { return _selection.Point3; }
            set { _selection.Point3 = value; }
        }

        public Point2D Point4
        {
            get { return _selection.Point4; }
            set { _selection.Point4 = value; }
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return new[]
                       {
                           Point1,
                           Point2,
                           Point3,
                           Point4
                       };
        }

        /// <summary>
        /// Returns true for every point, so the visual counts as hit wherever the pointer is.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return true;
        }

        internal void RaiseSelectionChangedEven()
        {
            var handler = PropertyChanged;
            // The event always names "Selection", whichever corner changed.
            if (handler != null) handler(this, new PropertyChangedEventArgs("Selection"));
        }

        internal SelectionArea GetSelectedArea(IViewport referenceViewport, IViewport viewport)
        {
            // Corners go from this viewport's world space to screen, then into the reference
            // viewport's world space, which is the inverse of SelectArea.
            var selectionPoints = (Point2D[])_selection;
            var p = referenceViewport.ToWorld(viewport.ToScreen(selectionPoints));
            return new SelectionArea(p.ToArray());
        }

        internal void SelectArea(IViewport referenceViewport, IViewport viewport, SelectionInfo selectionInfo,
                                 MountingDrawing referenceDrawing)
        {
            // Stays null for any fit option other than the three handled, which leaves the current
            // corners unchanged.
            SelectionArea? areaToSelect=null;
            switch (selectionInfo.FitOption)
            {
                case Vrf.Presentation.FitOptions.All:
                    areaToSelect = new SelectionArea(referenceDrawing.GetBoundsForAllSystems());
                    break;
                case Vrf.Presentation.FitOptions.Custom:
                    areaToSelect = selectionInfo.CustomArea;
                    break;
                case Vrf.Presentation.FitOptions.SystemElements:
                    areaToSelect = new SelectionArea(referenceDrawing.GetBoundsForSystemItems());
                    break;
            }

            if (areaToSelect.HasValue)
            {
                // Each corner keeps its screen position: reference world to screen, then screen to
                // this viewport's world.
                Point1 = viewport.ToWorld(referenceViewport.ToScreen(areaToSelect.Value.Point1));
                Point2 = viewport.ToWorld(referenceViewport.ToScreen(areaToSelect.Value.Point2));
                Point3 = viewport.ToWorld(referenceViewport.ToScreen(areaToSelect.Value.Point3));
                Point4 = viewport.ToWorld(referenceViewport.ToScreen(areaToSelect.Value.Point4));
            }
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            // Restored in finally, so changes to the Graphics state cannot leak even if drawing
            // throws.
            var state = g.Save();
            try
            {
                var points = (Point2D[])_selection;
                using (var pen = new Pen(Color) {DashStyle = DashStyle.Dash})
                {
                    viewport.DrawClosedLines(g, pen, points);
                }
                if (!String.IsNullOrEmpty(_systemPartName))
                {
                    using (var br = new SolidBrush(Color))
                    {
                        // The label sits at the first corner, offset on y by the world length of
                        // 10 screen units, so its gap stays the same at any zoom.
                        viewport.DrawString(g, _systemPartName, new Font("Arial", 10), br, points[0].Subtract(0,viewport.ToWorld(10)));
                    }
                }
            }
            finally
            {
                g.Restore(state);
            }
        }
    }
}
