/*
 * Generic base visuals tie a drawing element to a VRF entity model. VrfVisual keeps the model and
 * exposes the owning drawing as a VrfDrawing. VrfItem adds location, moving and point snapping,
 * and turns model Location changes into bounds-change notifications. VrfUnit adds abstract bounds
 * and a status colour. Activate subscribes to the model's PropertyChanged and Deactivate
 * unsubscribes, so calls must come in matching pairs.
 */
using System.ComponentModel;
using System.Drawing;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;

namespace LanriDor.Design.Visuals
{
    internal abstract class VrfVisual<TModel> : Visual
        where TModel : IVrfEntityModel
    {
        private readonly TModel _model;

        protected VrfVisual(VrfDrawing drawing, Layer layer, TModel model)
            : base(drawing, layer)
        {
            _model = model;
        }
        
        public new VrfDrawing Drawing
        {
            // The cast throws if the base drawing is not a VrfDrawing. The constructor only
            // accepts a VrfDrawing, so this normally holds.
            get { return (VrfDrawing) base.Drawing; }
        }

        public TModel Model
        {
            get { return _model; }
        }

        public SystemModel System
        {
            get { return Drawing.System; }
        }

        protected Color HighlightedColor
        {
            get { return Color.Cyan; }
        }
    }

    internal abstract class VrfItem<TModel> : VrfVisual<TModel>, IVrfItem<TModel>
        where TModel : IVrfItemModel
    {
        protected VrfItem(VrfDrawing drawing, Layer layer, TModel model)
            : base(drawing, layer, model) { }

        #region IVrfVisual

        /// <summary>
        /// Explicit interface implementation that returns the inherited Layer through
        /// IVrfVisual&lt;TModel&gt;.
        /// </summary>
        Layer IVrfVisual<TModel>.Layer
        {
            get { return Layer; }
        }

        #endregion

        public virtual bool CanConnectToCommunications
        {
            get { return true; }
        }

        public virtual bool CanBeRomovedByUser
        {
            get { return true; }
        }

        public virtual Point2D Location
        {
            get { return Model.Location; }
            set { Model.Location = value; }
        }

        public virtual Point2D GetWarningLocation(IViewport viewport)
        {
            return Location;
        }

        /// <summary>
        /// The model is moved first, then the OnMove hook runs with the same offset.
        /// </summary>
        public virtual void Move(Size2D offset)
        {
            Model.Move(offset);
            OnMove(offset);
        }

        public override void Activate()
        {
            base.Activate();

            // Deactivate must remove this handler, otherwise the model keeps this visual alive and
            // it keeps raising bounds changes.
            Model.PropertyChanged += ModelOnPropertyChanged;
        }

        public override void Deactivate()
        {
            base.Deactivate();

            Model.PropertyChanged -= ModelOnPropertyChanged;
        }

        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            // The distance check is inclusive. For example, with the location at (0,0), a point at
            // (3,4) and a snap distance of 5, it snaps. The snap point is bound to the Location
            // property by reflection; otherwise the base implementation decides.
            return worldPoint.Distance(Model.Location) <= snapDistance
                ? new ObjectSnapPoint(Drawing, Model.Location, this, GetType().GetProperty("Location"))
                : base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        private void ModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Location changes move the bounds; every other property change is ignored here.
            if (e.PropertyName == "Location")
            {
                OnBoundsChanged();
            }
        }
    }

    internal abstract class VrfUnit<TModel> : VrfItem<TModel>, IVrfUnit<TModel>, IMovable
        where TModel : IVrfUnitModel
    {
        protected VrfUnit(VrfDrawing drawing, Layer layer, TModel model)
            : base(drawing, layer, model) { }

        public abstract Vrf.Rectangle Bounds { get; }

        public Color Color
        {
            // Highlight wins over connection state. Otherwise, on the piping diagram the colour
            // reflects pipe connections, and on any other schema it reflects control-wire
            // connections: green if connected, red if not.
            get
            {
                if (Highlighted)
                {
                    return HighlightedColor;
                }

                if (Drawing.ActiveSchema == SchemaType.PipingDiagram)
                {
                    return Model.HasPipeConnections() ? Color.Green : Color.Red;
                }

                return Model.HasControlWiresConnections() ? Color.Green : Color.Red;
            }
        }

        Layer IVrfVisual<TModel>.Layer
        {
            get { return Layer; }
        }
    }
}
