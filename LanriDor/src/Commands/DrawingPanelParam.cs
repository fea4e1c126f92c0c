/*
 * Base for command parameters tied to a drawing panel. It rejects a null panel, keeps it, and
 * reads the system view model from that panel on each access.
 */
using System;
using LanriDor.Components;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Commands
{
    public abstract class DrawingPanelParam
    {
        private readonly DrawingPanel _drawingPanel;

        protected DrawingPanelParam(DrawingPanel drawingPanel)
        {
            if (drawingPanel == null)
                throw new ArgumentNullException("drawingPanel");

            _drawingPanel = drawingPanel;
        }

        public DrawingPanel DrawingPanel
        {
            get
            {
                return _drawingPanel;
            }
        }

        public SystemViewModelBase SystemViewModel
        {
            get
            {
                return _drawingPanel.SystemViewModel;
            }
        }
    }
}
