/*
 * Group wire connector, labelled G. Its two circles show the wiring state of both sides of a pair:
 * the front circle shows this view model's end points, and the back circle shows the opposite
 * item's end points. Colors are recomputed at construction, on connect or disconnect, and whenever
 * OppositeItemViewModel changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;

namespace LanriDor.Design.Visuals.Mounting
{
	[Tool(typeof(CommunicationConnectorTool))]
	[SplitTool(typeof(CommunicationConnectorTool))]
	internal sealed class GroupWireConnector : CommunicationConnector
	{
		private Color _foreColor;
		private Color _backColor;
		/// <summary>
		/// Back color used when no opposite item is assigned.
		/// </summary>
		private readonly Color _emptySlotColor = Color.AntiqueWhite;

		public GroupWireConnector(MountingDrawing drawing, Vrf.Design.Drawing.Layer layer, GroupWireConnectorViewModel viewModel) : base(drawing, layer, viewModel)
		{
			viewModel.Subscribe("OppositeItemViewModel", RefreshColorsOnOppositeItemViewModelChanged);
			// Sets the colors before the first render; the base constructor has already hooked
			// Connected and Disconnected.
			RefreshColors();
		}

		public override string Identifier
		{
			get { return "G"; }
		}

		public override Color ForeColor
		{
			get { return _foreColor; }
		}

		public override Color BackColor
		{
			get { return _backColor; }
		}

		public new GroupWireConnectorViewModel ViewModel
		{
			get { return (GroupWireConnectorViewModel)base.ViewModel; }
		}

		protected override void RefreshColors()
		{
			var endPoints = ViewModel.GetEndPoints().ToList();
			// This side counts as wired with one or more end points.
			_foreColor = endPoints.Count >= 1 ? Color.DarkSlateGray : Color.Red;
			if (ViewModel.OppositeItemViewModel == null)
			{
				_backColor = _emptySlotColor;
				return;
			}
			// The opposite item is assumed to be another GroupWireConnectorViewModel.
			var oppositeEndPoints = ((GroupWireConnectorViewModel)ViewModel.OppositeItemViewModel).GetEndPoints().ToList();
			// The opposite side needs exactly one end point; zero or several end points give red.
			_backColor = oppositeEndPoints.Count == 1 ? Color.DarkSlateGray : Color.Red;
		}
		
		private void RefreshColorsOnOppositeItemViewModelChanged(object sender, PropertyChangedEventArgs e)
		{
			RefreshColors();
		}
	}
}
