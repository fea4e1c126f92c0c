/*
 * Inserts a point into a communication's point list as an undoable step, with removal as the undo.
 * PointAction holds the shared state: the communication, the point, the point it goes before
 * (NextPoint), and the system part and schema that were active at construction. DeletePoint
 * records which point followed the removed one, so that a later InsertPoint puts it back in the
 * same place. Break points also lock their id on insert and release it on delete. After each
 * direction, InsertPointAction recalculates the model and switches back to the captured system
 * part.
 */
using Vrf.Actions;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
    public abstract class PointAction : ActionBase
    {
        protected readonly CommunicationViewModel CommunicationVisual;
        protected readonly CommunicationPointViewModel CommunicationPoint;
        /// <summary>
        /// This field is not readonly because DeletePoint rewrites it; null means the point is
        /// appended at the end.
        /// </summary>
        protected CommunicationPointViewModel NextPoint;
        protected readonly SystemViewModel.SystemPart _currentSystemPart;
        protected readonly ActiveSchema _activeSchema;

        protected PointAction(CommunicationViewModel communicationVisual, CommunicationPointViewModel communicationPoint)
        {
            CommunicationVisual = communicationVisual;
            CommunicationPoint = communicationPoint;
            // Captured once, so every undo and redo switches back to the part and schema that were
            // active when the action was created.
            _currentSystemPart = communicationPoint.System.ActiveSystemPart;
            _activeSchema = _currentSystemPart.SystemViewModel.ActiveSchema;
        }

        protected void InsertPoint()
        {
            var breakPoint = CommunicationPoint as BreakPointViewModel;
            if (breakPoint != null)
            {
                // Only break points carry an id that must be locked; other points skip this.
                CommunicationVisual.System.LockId(breakPoint.GetType(), breakPoint.Id);
            }

            if (NextPoint != null)
            {
                CommunicationVisual.InsertPointBefore(CommunicationPoint, NextPoint);
            }
            else
            {
                CommunicationVisual.AddPointLast(CommunicationPoint);
            }
        }

        protected void DeletePoint()
        {
            // The index is taken before removal; afterwards the point that followed sits at this
            // same index. Example: removing B from A,B,C at index 1 leaves A,C, so NextPoint
            // becomes C; removing C at index 2 leaves a count of 2, so NextPoint is null and a
            // redo appends.
            int pointIndex = CommunicationVisual.Points.IndexOf(CommunicationPoint);
            // If the point is not in the list, nothing is removed or released and NextPoint is
            // cleared.
            if (pointIndex != -1)
            {
                var breakPoint = CommunicationPoint as BreakPointViewModel;
                if (breakPoint != null)
                {
                    CommunicationVisual.System.ReleaseId(breakPoint.GetType(), breakPoint.Id);
                }
                CommunicationVisual.RemovePoint(CommunicationPoint);
                if (pointIndex < CommunicationVisual.Points.Count)
                    NextPoint = CommunicationVisual.Points[pointIndex];
                else
                    NextPoint = null;
            }
            else
                NextPoint = null;
        }
    }

    /// <summary>
    /// Action for insertion points to communications.
    /// </summary>
    public sealed class InsertPointAction : PointAction
    {
        public InsertPointAction(CommunicationViewModel visual, CommunicationPointViewModel point, CommunicationPointViewModel nextPoint)
            : base(visual, point)
        {
            // The caller's nextPoint decides where the first Do inserts the point; null appends
            // it.
            NextPoint = nextPoint;
        }

        #region Overrides of ActionBase

        /// <summary>
        /// Do action.
        /// </summary>
        protected override void DoCore()
        {
            InsertPoint();
            CommunicationVisual.System.Model.PerformCalculations();
            CommunicationVisual.System.SwitchActiveSystemIfNeeded(_currentSystemPart, _activeSchema);
        }

        /// <summary>
        /// Undo action.
        /// </summary>
        protected override void UndoCore()
        {
            DeletePoint();
            CommunicationVisual.System.Model.PerformCalculations();
            CommunicationVisual.System.SwitchActiveSystemIfNeeded(_currentSystemPart, _activeSchema);
        }
        #endregion
    }
}
