/*
 * Carries the paste position for a drawing-panel command, together with the panel held by the base
 * parameter.
 */
using Vrf;
using LanriDor.Components;

namespace LanriDor.Commands
{
    public sealed class PasteParam : DrawingPanelParam  
    {
        public PasteParam(DrawingPanel drawingPanel, Point2D worldLocation)
            : base(drawingPanel)
        {
            _location = worldLocation;
        }

        /// <summary>
        /// Set once in the constructor and never changed.
        /// </summary>
        public Point2D WorldLocation
        {
            get { return _location; }
        }

        private readonly Point2D _location;
    }
}
