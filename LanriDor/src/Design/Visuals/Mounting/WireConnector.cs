/*
 * Colours a wire connector by how many end points its view model reports and whether a single end
 * point lies in this drawing's system part. The colours are held in two fields and exposed through
 * ForeColor and BackColor. The elevation colour is derived from the foreground colour.
 */
using System.Drawing;
using System.Linq;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using LanriDor.Design.Tools;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Tools.Mounting;

namespace LanriDor.Design.Visuals.Mounting
{
    [ToolAttribute(typeof(CommunicationConnectorTool))]
    [SplitTool(typeof(CommunicationConnectorTool))]
    sealed class WireConnector : CommunicationConnector
    {
        /// <summary>
        /// Both colours start red, and the constructor recomputes them through RefreshColors.
        /// </summary>
        private Color _foreColor = Color.Red;
        private Color _backColor = Color.Red;
        public WireConnector(MountingDrawing drawing, Layer layer, WireConnectorViewModel viewModel)
            : base(drawing, layer, viewModel)
        {
            RefreshColors();
        }

        public override string Identifier
        {
            get { return "W"; }
        }

        public override Color ForeColor
        {
            get { return _foreColor; }
        }

        public override Color BackColor
        {
            get { return _backColor; }
        }

        protected override Color ElevationColor
        {
            get
            {
                // A lime-green foreground gets a darker green elevation colour; any other
                // foreground keeps the base colour.
                if (_foreColor == Color.LimeGreen)
                {
                    return Color.Green;
                }
                else
                {
                    return base.ElevationColor;
                }
            }
        }

        protected override void RefreshColors()
        {
            var list = ViewModel.GetEndPoints().ToList();
            // Two end points give green on both sides. One end point gives green on the side where
            // the endpoint's communication belongs to this drawing's system part, and red on the
            // other. Any other count, including zero, gives red on both sides.
            if (list.Count == 2)
            {
                _foreColor = Color.LimeGreen;
                _backColor = Color.LimeGreen;
            }
            else if (list.Count == 1)
            {
                if (list.First().Communication.SystemPart == Drawing.SystemPart)
                {
                    _foreColor = Color.LimeGreen;
                    _backColor = Color.Red;
                }
                else
                {
                    _foreColor = Color.Red;
                    _backColor = Color.LimeGreen;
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
