using Vrf.Actions;

namespace Vrf.Design.Actions
{
    /// <summary>
    /// Представляет класс, определяющий действие по изменению масштаба отображения.
    /// </summary>
    public sealed class OriginZoomAction : DrawingAction
    {
        /// <summary>
        /// Zoom and origin are applied together as one undoable step. Mergeable, so consecutive
        /// changes collapse into one entry.
        /// </summary>
        private readonly CoordinateSystem _coordinateSystem;
        private Point2D _oldOrigin;
        /// <summary>
        /// Set in DoCore before the first change. Later merges never overwrite it, so undo returns
        /// to the state before the whole merged sequence.
        /// </summary>
        private double _oldZoom;
        
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="OriginZoomAction"/>.
        /// </summary>
        /// <param name="drawing">
        /// Чертеж, для которого инициализируется новый экземпляр класса <see cref="OriginZoomAction"/>.
        /// </param>
        /// <param name="coordinateSystem">
        /// Система координат, масштабируемая действием.
        /// </param>
        /// <param name="origin">
        /// Точка начала координат созданного масштаба отображения.
        /// </param>
        public OriginZoomAction(Drawing drawing, CoordinateSystem coordinateSystem, Point2D origin) :
            this(drawing, coordinateSystem, origin, coordinateSystem.Zoom)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="OriginZoomAction"/>.
        /// </summary>
        /// <param name="drawing">
        /// Чертеж, для которого инициализируется новый экземпляр класса <see cref="OriginZoomAction"/>.
        /// </param>
        /// <param name="coordinateSystem">
        /// Система координат, масштабируемая действием.
        /// </param>
        /// <param name="zoom">
        /// Масштаб отображения.
        /// </param>
        public OriginZoomAction(Drawing drawing, CoordinateSystem coordinateSystem, double zoom) :
            this(drawing, coordinateSystem, coordinateSystem.Origin, zoom)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="OriginZoomAction"/>.
        /// </summary>
        /// <param name="drawing">
        /// Чертеж, для которого инициализируется новый экземпляр класса <see cref="OriginZoomAction"/>.
        /// </param>
        /// <param name="coordinateSystem">
        /// Система координат, масштабируемая действием.
        /// </param>
        /// <param name="origin">
        /// Точка начала координат созданного масштаба отображения.
        /// </param>
        /// <param name="zoom">
        /// Масштаб отображения.
        /// </param>
        public OriginZoomAction(Drawing drawing, CoordinateSystem coordinateSystem, Point2D origin, double zoom)
            : base(drawing)
        {
            // Every zoom action can absorb the following one. A series of wheel zooms therefore
            // undoes as a single step.
            Mergeable = true;
            _coordinateSystem = coordinateSystem;
            Zoom = zoom;
            Origin = origin;
        }

        public override bool Merge(IAction nextAction)
        {
            var otherAction = nextAction as OriginZoomAction;

            // Only actions on the same drawing and the same coordinate system instance are merged.
            if (otherAction != null && ReferenceEquals(Drawing, otherAction.Drawing) &&
                ReferenceEquals(CoordinateSystem, otherAction.CoordinateSystem))
            {
                // The next action's target values replace this action's values and are applied
                // here. The saved old values stay unchanged.
                Origin = otherAction.Origin;
                Zoom = otherAction.Zoom;
                ApplyOriginZoom();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Осуществляет метод действия.
        /// </summary>
        protected override void DoCore()
        {
            // The current state must be captured before it is applied, or undo would restore the
            // new values.
            _oldZoom = CoordinateSystem.Zoom;
            _oldOrigin = CoordinateSystem.Origin;
            
            ApplyOriginZoom();
        }

        /// <summary>
        /// Осуществляет метод возвращения действия.
        /// </summary>
        protected override void UndoCore()
        {
            CoordinateSystem.Zoom = _oldZoom;
            CoordinateSystem.Origin = _oldOrigin;
        }

        private void ApplyOriginZoom()
        {
            // Refresh is suspended so that setting the origin and then the zoom triggers one
            // redraw instead of two. The finally block resumes it even if a setter throws.
            Drawing.SuspendRefresh();
            
            try
            {
                CoordinateSystem.Origin = Origin;
                CoordinateSystem.Zoom = Zoom;
            }
            finally
            {
                Drawing.ResumeRefresh();
            }
        }

        private CoordinateSystem CoordinateSystem
        {
            get { return _coordinateSystem; }
        }

        private Point2D Origin { get; set; }

        private double Zoom { get; set; }
    }
}
