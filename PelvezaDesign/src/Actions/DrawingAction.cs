/*
 * Abstract base for undoable actions tied to one drawing, which subclasses read through the
 * protected property.
 */
using Vrf.Actions;

namespace Vrf.Design.Actions
{
    public abstract class DrawingAction : ActionBase
    {
        private readonly Drawing _drawing;

        protected DrawingAction(Drawing drawing)
        {
            _drawing = drawing;
        }

        protected Drawing Drawing { get { return _drawing; } }
    }
}
