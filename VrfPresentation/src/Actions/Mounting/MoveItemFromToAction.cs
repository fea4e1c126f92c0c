/*
 * Moves an item to a target location as an undoable step, taking its connections along. Each
 * direction computes its offset from the item's current location instead of replaying a fixed one,
 * so Do lands on _to and Undo lands on _from. Example: an item at (10,5) with _to at (30,5) gets a
 * delta of (20,0).
 */
using System.Collections.Generic;
using Vrf.Actions;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
    internal class MoveItemFromToAction : ActionBase
    {
        private readonly ItemViewModel _target;
        private readonly Point2D _from;
        private readonly Point2D _to;
        private readonly IEnumerable<CommunicationPointViewModel> _points;

        public MoveItemFromToAction(ItemViewModel target, Point2D from, Point2D to, IEnumerable<CommunicationPointViewModel> points = null)
        {
            _target = target;
            _from = from;
            _to = to;
            _points = points;
        }
        
        #region Overrides of ActionBase

        protected override void DoCore()
        {
            var delta = new Size2D(_to.X - _target.Location.X, _to.Y - _target.Location.Y);
            _target.Move(delta);
            // Connections get the same delta; _points, which may be null, is passed to
            // MoveConnections unchanged.
            _target.MoveConnections(delta, _points);
        }

        protected override void UndoCore()
        {
            var delta = new Size2D(_from.X - _target.Location.X, _from.Y - _target.Location.Y);
            _target.Move(delta);
            _target.MoveConnections(delta, _points);
        }

        #endregion
    }
}
