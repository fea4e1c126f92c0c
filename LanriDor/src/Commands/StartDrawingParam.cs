/*
 * Passes the snap point where drawing begins, together with the drawing panel kept by the base
 * parameter.
 */
using Vrf.Design.Snaps;
using LanriDor.Components;

namespace LanriDor.Commands
{
    public sealed class StartDrawingParam : DrawingPanelParam  
    {
        public StartDrawingParam(DrawingPanel drawingPanel, ObjectSnapPoint startSnapPoint)
            : base(drawingPanel)
        {
            _startSnapPoint = startSnapPoint;
        }

        /// <summary>
        /// This may be null, because the constructor stores it without a check.
        /// </summary>
        public ObjectSnapPoint StartSnapPoint
        {
            get { return _startSnapPoint; }
        }

        private readonly ObjectSnapPoint _startSnapPoint;
    }
}
