using Vrf.Actions;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.Actions.Principle
{
    /// <summary>
    /// Represents a base class for creation and deletion of point of the <see cref="CommunicationViewModel"/>.
    /// </summary>
    public abstract class PointAction : ActionBase
    {
        /// <summary>
        /// <see cref="CommunicationViewModel" /> to which to add or remove a point.
        /// </summary>
        protected readonly CommunicationViewModel CommunicationVisual;

        /// <summary>
        ///  Created or deleted point
        /// </summary>
        protected readonly CommunicationPointViewModel CommunicationPoint;

        /// <summary>
        /// Point from <see cref="CommunicationVisual"/> which currently follows 
        /// after <see cref="CommunicationPoint"/>. If last only created
        /// or removed point will point in the last position null is used instead.
        /// The nearest next point to <see cref="CommunicationPoint"/> is used.
        /// </summary>
        protected CommunicationPointViewModel NextPoint;

        /// <summary>
        /// The system part is always null here, so only the schema is passed when the view is
        /// restored.
        /// </summary>
        protected readonly ActiveSchema _activeSchema;
        protected readonly Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart _activeSystemPart;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointAction"/> class.
        /// </summary>
        /// <param name="communicationVisual"><see cref="CommunicationViewModel" /> to which to add or remove a point.</param>
        /// <param name="communicationPoint">Created or deleted point</param>
        protected PointAction(CommunicationViewModel communicationVisual, CommunicationPointViewModel communicationPoint)
        {
            CommunicationVisual = communicationVisual;
            CommunicationPoint = communicationPoint;
            _activeSchema = communicationVisual.System.ActiveSchema;
            _activeSystemPart = null;

        }

        /// <summary>
        /// Inserts a <see cref="CommunicationPoint"/> into <see cref="CommunicationVisual" />.
        /// </summary>
        protected void InsertPoint()
        {
            // A null NextPoint means the point is appended at the end of the communication.
            if (NextPoint != null)
            {
                CommunicationVisual.InsertPointBefore(CommunicationPoint, NextPoint);
            }
            else
            {
                CommunicationVisual.AddPointLast(CommunicationPoint);
            }

        }

        /// <summary>
        /// Removes a <see cref="CommunicationPoint"/> from <see cref="CommunicationVisual" />.
        /// </summary>
        protected void DeletePoint()
        {
            // The point that slides into the removed point's index becomes NextPoint, so
            // InsertPoint can later put the point back at the same position.
            var index = CommunicationVisual.Points.IndexOf(CommunicationPoint);
            if (index != -1)
            {
                CommunicationVisual.RemovePoint(CommunicationPoint);
                // If the removed point was the last one, or was not found, NextPoint becomes null,
                // and reinsertion appends at the end.
                if (index < CommunicationVisual.Points.Count)
                {
                    NextPoint = CommunicationVisual.Points[index];
                    return;
                }
            }
            NextPoint = null;
        }
    }

    /// <summary>
    /// Represents an action for creation of a point in the <see cref="CommunicationViewModel "/>.
    /// </summary>
    public sealed class InsertPointAction : PointAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InsertPointAction"/> class.
        /// </summary>
        /// <param name="visual"><see cref="CommunicationViewModel" /> to which to add a point.</param>
        /// <param name="point">Created point.</param>
        /// <param name="nextPoint">
        /// Point from <see cref="CommunicationVisual"/> which currently follows after <see cref="CommunicationPoint"/>.
        /// If last only created point will point in the last position null is used instead.
        /// The nearest next point to <see cref="CommunicationPoint"/> is used.
        /// </param>
        public InsertPointAction(CommunicationViewModel visual, CommunicationPointViewModel point, CommunicationPointViewModel nextPoint)
            : base(visual, point)
        {
            // Must be a point of the same communication, or null to append.
            NextPoint = nextPoint;
        }

        /// <summary>
        /// Inserts a <see cref="CommunicationPoint"/> into <see cref="CommunicationVisual" />.
        /// </summary>
        protected override void DoCore()
        {
            InsertPoint();
            // Calculations run directly after the point changes; this action does not suspend
            // them.
            CommunicationVisual.System.Model.PerformCalculations();
            CommunicationVisual.System.SwitchActiveSystemIfNeeded(_activeSystemPart, _activeSchema);
        }

        /// <summary>
        /// Removes a <see cref="CommunicationPoint"/> from <see cref="CommunicationVisual" />.
        /// </summary>
        protected override void UndoCore()
        {
            // Undo relies on DeletePoint recording the following point, so a redo reinserts the
            // point in the same place.
            DeletePoint();
            CommunicationVisual.System.Model.PerformCalculations();
            CommunicationVisual.System.SwitchActiveSystemIfNeeded(_activeSystemPart, _activeSchema);
        }
    }
}
