/*
 * Draws the principle schema of a VRF system, turning each item view model into a visual and
 * placing it on a layer. Two lookup tables do this: view model type to visual type, and visual
 * type to layer. The constructor fills the layer table, then builds visuals, then installs the
 * select tool. Rendering paints a minor and a major grid under the base content, then raises
 * Rendered. The group-wire layer is shown only while the active schema is Wires, in wire-snapping
 * connection logic and in the drop-position checks for new units.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Tools.Principle;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Principle;
using Header = LanriDor.Design.Visuals.Principle.Header;
using IndoorModel = Vrf.Core.IndoorModel;
using Indoor = LanriDor.Design.Visuals.Principle.Indoor;
using Outdoor = LanriDor.Design.Visuals.Principle.Outdoor;
using Pipe = LanriDor.Design.Visuals.Principle.Pipe;

namespace LanriDor.Design
{
    internal sealed class PrincipleDrawing : VrfDrawing
    {
        #region Static Fields

        /// <summary>
        ///   Maps VrfModelType to the corresponding VrfVisualType.
        ///   Used in GetVisualType method.
        /// </summary>
        private static readonly Dictionary<Type,Type> VrfModelToVisualTypeMap = new Dictionary < Type, Type>
        {
            {typeof (IndoorViewModel),				typeof (Indoor)},
            {typeof (OutdoorViewModel),				typeof (Outdoor)},
            {typeof (InterfaceAdaptorViewModel),	typeof (InterfaceAdaptor)},
            {typeof (PipeViewModel),				typeof (Pipe)},
            {typeof (PipeBranchViewModel),			typeof (PipeBranch)},
            {typeof (HeaderViewModel),				typeof (Header)},
            {typeof (SolenoidViewModel),			typeof (Solenoid)},
            {typeof (ExtensionBallValveViewModel),	typeof (ExtensionBallValve)},
            {typeof (SimpleBallValveViewModel),		typeof (BallValve)},
            {typeof (ControlWireViewModel),			typeof (ControlWire)},
            {typeof (WireBranchViewModel),			typeof (WireBranch)},
            {typeof (GroupWireViewModel),			typeof (GroupWire)},
            {typeof (TextViewModel),				typeof (Visuals.Text)}
            };

        #endregion

        #region Instance Fields

        /// <summary>
        /// Created in the constructor rather than inline, because the layer table below reads it
        /// through GroupWireLayer while being filled.
        /// </summary>
        private readonly Layer _groupWireLayer;
        /// <summary>
        /// Filled in the constructor before any visual is created, and read only through GetLayer;
        /// an unlisted visual type makes GetLayer throw.
        /// </summary>
        private readonly Dictionary<Type,Layer> _vrfVisualToLayerMap = new Dictionary<Type,Layer>();

        #endregion

        public PrincipleDrawing(SystemViewModel systemModel)
            : base(systemModel, systemModel)
        {
            // Must run before the GroupWire entry is added, otherwise GroupWireLayer would still
            // be null and that null would be stored in the map.
            _groupWireLayer = CreateLayer(0);
            _vrfVisualToLayerMap.Add(typeof(Indoor), UnitsLayer);
            _vrfVisualToLayerMap.Add(typeof(Outdoor), UnitsLayer);
            _vrfVisualToLayerMap.Add(typeof(InterfaceAdaptor), UnitsLayer);
            _vrfVisualToLayerMap.Add(typeof(Pipe), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(PipeBranch), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(Header), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(Solenoid), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(ExtensionBallValve), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(BallValve), PipesLayer);
            _vrfVisualToLayerMap.Add(typeof(ControlWire), WiresLayer);
            _vrfVisualToLayerMap.Add(typeof(WireBranch), WiresLayer);
            _vrfVisualToLayerMap.Add(typeof(GroupWire), GroupWireLayer);
            _vrfVisualToLayerMap.Add(typeof(Visuals.Text), TextLayer);

            // Visuals and drawing elements are created only after both type tables are complete,
            // since GetVisualType and GetLayer depend on them.
            CreateVisuals(System.ViewModels);
            CreateDrawingElements(((SystemViewModelBase) System).DrawingElements);

            DefaultTool = new SelectTool(this);
            CurrentTool = DefaultTool;
            IsEnabledCapturedSnapPoints = false;

            // Same rule as UpdateLayersVisibility, applied once here for the initial state.
            GroupWireLayer.Visible = ((SystemViewModelBase) System).ActiveSchema == ActiveSchema.Wires;
        }

        public Layer GroupWireLayer
        {
            get
            {
                return _groupWireLayer;
            }
        }

        /// <summary>
        /// Hides the base property with a narrower type; the cast holds because the constructor
        /// passes a SystemViewModel to the base.
        /// </summary>
        public new SystemViewModel System
        {
            get
            {
                return (SystemViewModel) base.System;
            }
        }

        #region Override Background

        public override Color BackgroundColor
        {
            get
            {
                return Color.White;
            }
        }

        #endregion

        /// <summary>
        /// Order matters: minor grid, then major grid over it, then the base content over both, so
        /// units and pipes are never hidden by grid lines. Handlers of Rendered run after
        /// everything is painted.
        /// </summary>
        public override void Render(Graphics g, IViewport viewport)
        {
            /* Render minor Grid */
            Pen minorGridPen = new Pen(Color.FromArgb(240, 240, 240));
            // Grid steps are in world units and are converted to pixels for the current zoom.
            float minorGridStep = (float) viewport.ToScreen(System.MinorGridStep);
            RenderGrid(g, viewport, minorGridPen, minorGridStep);

            /* Render major Grid */
            Pen majorGridPen = new Pen(Color.FromArgb(225, 225, 225));
            float majorGridStep = (float) viewport.ToScreen(System.MajorGridStep);
            // The 0.5 offset shifts major lines by half a major step relative to the world origin.
            RenderGrid(g, viewport, majorGridPen, majorGridStep, 0.5f);

            base.Render(g, viewport);

            if(Rendered != null)
            {
                Rendered(this, new EventArgs());
            }
        }

        public event EventHandler Rendered;

        /// <summary>
        /// Tries the indoor's current location, and while CanDropUnit refuses it, moves one major
        /// grid step right and re-snaps to the major grid. Only X advances, so the search stays on
        /// one row. With a major step of 10 and a blocked start at X 20, the next candidate is X 30
        /// after snapping.
        /// </summary>
        public override Vrf.Point2D GetNextUnitLocation(IIndoorViewModel indoorViewModel, IViewport viewport)
        {
            Point location = ((IndoorViewModel) indoorViewModel).Location;
            while (!CanDropUnit(indoorViewModel.Model.LegacyModel, location, viewport))
            {
                location.X += System.MajorGridStep;
                location = SnapToMajorGrid(location);
            }

            return location;
        }

        /// <summary>
        /// Returns the view model and, through the out parameter, the core model it wraps, both
        /// built from the same tIndoor.
        /// </summary>
        public override ItemViewModelBase CreateIndoor(TIndoor tIndoor, Vrf.Point2D location, out IndoorModel indoorModel)
        {
            var model = new IndoorModel(tIndoor);
            indoorModel = model;
            return new IndoorViewModel(model) { Location = (Point) location };
        }

        #region Public Properties : Popup

        public Vrf.Point2D? PopUpLocation { get; set; }

        #endregion

        /// <summary>
        /// In the Wires schema, principle items ignore vrfSnapPoint and search for snap points at
        /// each of the item's two wire ends. Own snap points and points whose end point is already
        /// connected are filtered out. The outdoor side is tried first, then the indoor side, and
        /// each may record its own connect action. Any other case is handled by the base class.
        /// </summary>
        internal override void TryConnectItemToVrfCommunication(VrfSnapPoint vrfSnapPoint, ItemViewModelBase item)
        {
            PrincipleItemViewModel principleItem = item as PrincipleItemViewModel;
            if (System.ActiveSchema == ActiveSchema.Wires && principleItem != null)
            {
                Visual sourceVisual = GetViewFromViewModel(principleItem);
                // Half a minor grid step, e.g. a minor step of 10 gives a search radius of 5 world
                // units.
                double snapTolerance = System.MinorGridStep / 2.0;
                var snapPoint = GetSnapPoint(principleItem.WireConnection.OutdoorSidePoint, snapTolerance, 
                    snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, sourceVisual)) 
                    as VrfSnapPoint;
                // A connection is recorded only if the point accepts connections, still has a free
                // end point, and the item itself accepts that end point.
                if (snapPoint != null && snapPoint.CanConnect && snapPoint.AvailableEndPoint != null && !snapPoint.AvailableEndPoint.IsConnected && principleItem.CanConnect(snapPoint.AvailableEndPoint))
                {
                    System.RecordConnectAction(item, snapPoint.AvailableEndPoint);
                }
                snapPoint =
                    GetSnapPoint(principleItem.WireConnection.IndoorSidePoint, snapTolerance,
                    snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, sourceVisual))
                    as VrfSnapPoint;
                if (snapPoint != null && snapPoint.CanConnect && snapPoint.AvailableEndPoint != null && !snapPoint.AvailableEndPoint.IsConnected && principleItem.CanConnect(snapPoint.AvailableEndPoint))
                {
                    // The snap point is moved to the item's indoor-side point before this second
                    // connection is recorded.
                    snapPoint.Location = principleItem.WireConnection.IndoorSidePoint;
                    System.RecordConnectAction(item, snapPoint.AvailableEndPoint);
                }
            }
            else
            {
                base.TryConnectItemToVrfCommunication(vrfSnapPoint, item);
            }
        }

        /// <summary>
        /// Collects points from every IGridObject visual on visible layers only. Duplicates are not
        /// removed, and the query is lazy, so it is re-evaluated on each enumeration.
        /// </summary>
        internal IEnumerable<Point> GetOccupiedPoints()
        {
            return from layer in Layers
                    where layer.Visible
                    from gridObject in layer.Visuals.OfType<IGridObject>()
                    from point in gridObject.GetOccupiedPoints()
                    select point;
        }

        /// <summary>
        /// Gets Occupied Points by the IGridObjects which satisfy the target condition defined by the func of input parameter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        internal IEnumerable<Point> GetOccupiedPoints(Func<IGridObject, bool> filter)
        {
            // The filter is applied per visual before its points are gathered, so excluded objects
            // contribute no points at all.
            return from layer in Layers
                   where layer.Visible
                   from gridObject in layer.Visuals.OfType<IGridObject>().Where(filter)
                   from point in gridObject.GetOccupiedPoints()
                   select point;
        }
        
        internal Point SnapToMinorGrid(Vrf.Point2D point)
        {
            return point.SnapToGrid(System.MinorGridStep);
        }

        internal Point SnapToMajorGrid(Vrf.Point2D point)
        {
            return point.SnapToGrid(System.MajorGridStep);
        }

        /// <summary>
        /// Hit-tests the units layer first and falls back to the wires layer; an empty spot always
        /// allows the drop. Outside a split system, a hit on a VrfUnit or InterfaceAdaptor refuses
        /// the drop and any other hit allows it.
        /// </summary>
        internal bool CanDropUnit(object droppedUnit, Vrf.Point2D worldPoint, IViewport viewport)
        {
            Visual visual = UnitsLayer.VisualFromPoint(worldPoint, viewport) 
                ?? WiresLayer.VisualFromPoint(worldPoint, viewport);
            if (visual == null)
            {
                return true;
            }

            if(System.SplitSystem || visual is VrfUnit || visual is InterfaceAdaptor)
            {
                // In a split system every hit visual reaches this branch. A TIndoor may not land
                // on an InterfaceAdaptor or Outdoor. Any other dropped object may not land on a
                // VrfUnit or InterfaceAdaptor.
                if (System.SplitSystem)
                {
                    return droppedUnit is TIndoor
                            ? !(visual is InterfaceAdaptor || visual is Outdoor)
                            : !(visual is VrfUnit || visual is InterfaceAdaptor);
                }
                return false;
            }
            return true;
        }

        protected override Type GetVisualType(Type modelType)
        {
            return VrfModelToVisualTypeMap[modelType];
        }

        protected override Layer GetLayer(Type visualType)
        {
            return _vrfVisualToLayerMap[visualType];
        }

        /// <summary>
        /// Reapplied after the base call so the group-wire rule is not overridden by base logic.
        /// </summary>
        protected override void UpdateLayersVisibility()
        {
            base.UpdateLayersVisibility();
            GroupWireLayer.Visible = ((SystemViewModelBase)System).ActiveSchema == ActiveSchema.Wires;
        }

        /// <summary>
        /// Draws horizontal then vertical lines spaced by step pixels across the viewport. A
        /// graphics container confines the SmoothingMode change, and finally restores it even if
        /// drawing throws.
        /// </summary>
        private void RenderGrid(Graphics graphics, IViewport viewport, Pen pen, float step, float offset = 0)
        {
            GraphicsContainer gridGraphicsContainer = graphics.BeginContainer();
            try
            {
                graphics.SmoothingMode = SmoothingMode.HighSpeed;

                // Screen position of the world origin, shifted by step times offset, anchors the
                // grid so lines stay fixed to world coordinates while panning.
                Point2D start = viewport.ToScreen(Point2D.Empty).Add(step * offset);

                // pointF specifies where the first grid lines start on the screen.
                var pointF = new PointF((float)(start.X % step), (float)(start.Y % step));

                RectangleF rectangle = (RectangleF)viewport.Bounds;
                while (pointF.Y <= rectangle.Bottom)
                {
                    graphics.DrawLine(pen, rectangle.X, pointF.Y, rectangle.Right, pointF.Y);
                    pointF.Y += step;
                }

                while (pointF.X <= rectangle.Right)
                {
                    graphics.DrawLine(pen, pointF.X, rectangle.Y, pointF.X, rectangle.Bottom);
                    pointF.X += step;
                }
            } 
            finally
            {
                graphics.EndContainer(gridGraphicsContainer);
            }
        }
    }
}
