/*
 * Draws a pipe connector on a mounting drawing and colours it by how many end points its view
 * model reports and whether it is an extension. RefreshColors writes two shared colour fields. The
 * constructor and every ForeColor or BackColor read call it first, so the colours follow the
 * current view model state.
 */
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;

using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Vrf;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Mounting;

using Cursor = System.Windows.Forms.Cursor;

namespace LanriDor.Design.Visuals.Mounting
{
    [ToolAttribute(typeof (CommunicationConnectorTool))]
    [SplitTool(typeof(CommunicationConnectorTool))]
    internal sealed class PipeConnector : CommunicationConnector
    {
        public PipeConnector(MountingDrawing drawing, Layer layer, PipeConnectorViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
            // Colours are computed once here so the fields hold a derived value before the first
            // read.
            RefreshColors();
        }

        public override string Identifier
        {
            get { return "P"; }
        }

        private Color _foreColor = Color.Red;
        public override Color ForeColor
        {
            get
            {
                // Recomputed on each read rather than cached, so a change in end points shows
                // without a separate refresh call; BackColor does the same.
                RefreshColors();
                return _foreColor;
            }
        }

        private Color _backColor = Color.Red;
        public override Color BackColor
        {
            get
            {
                RefreshColors();
                return _backColor;
            }
        }

        protected override Color ElevationColor
        {
            get
            {
                return Drawing.System.ThreePipe ? Color.DarkOrchid : Color.Blue;
            }
        }

        /// <summary>
        /// Example: one end point in this drawing's system part, not an extension, gives a Blue
        /// fore colour and a Red back colour; if that end point belongs to another system part, the
        /// two colours swap.
        /// </summary>
        protected override void RefreshColors()
        {
            var endPoints = ViewModel.GetEndPoints().ToList();
            if (endPoints.Count == 2)
            {
                // With two end points both sides share one colour, grey for an extension; zero or
                // more than two end points fall through to the all-red branch.
                _foreColor = _backColor = ViewModel.IsExtension() ? Color.DarkGray : Color.Blue;
            }
            else if (endPoints.Count == 1)
            {
                if (endPoints.First().Communication.SystemPart == Drawing.SystemPart)
                {
                    _foreColor = ViewModel.IsExtension() ? Color.DarkGray : Color.Blue;
                    _backColor = Color.Red;
                }
                else
                {
                    _foreColor = Color.Red;
                    _backColor = ViewModel.IsExtension() ? Color.DarkGray : Color.Blue;
                }
            }
            else
            {
                _foreColor = Color.Red;
                _backColor = Color.Red;
            }
        }
    }
}
