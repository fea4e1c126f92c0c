/*
 * Base for actions that work on one drawing. The drawing is handed in at construction and read by
 * subclasses through a protected property.
 */
using Vrf.Actions;
using Vrf.Design;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Design.Actions
{
    internal abstract class DrawingAction : ActionBase
    {
        private readonly Drawing _drawing;

        protected DrawingAction(Drawing drawing)
        {
            _drawing = drawing;
        }

        protected Drawing Drawing
        {
            get { return _drawing; }
        }
    }
}
