/*
 * Shows a single principle drawing panel for a whole system, picking the split variant for split
 * models, and relays the drawing's tool changes to the base form. Adding or removing an outdoor
 * model refreshes the main form's other list from the legacy model.
 */
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Design.Tools;

namespace LanriDor.Forms
{
	internal sealed class PrincipleSystemControl : TfrmSystem
	{
		private readonly PrinciplePanel _drawingPanel;

		public PrincipleSystemControl(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage,
		                              SystemViewModel systemViewModel)
			: base(systemViewModel)
		{
			_drawingPanel = systemViewModel.Model.IsSplit()
				                ? new SplitPrinciplePanel(drawingStorage, systemViewModel) {sa = TSApplication.Instance}
				                : new PrinciplePanel(drawingStorage, systemViewModel) {sa = TSApplication.Instance};
			_drawingPanel.Dock = DockStyle.Fill;
			_drawingPanel.AutoScrollMargin = new System.Drawing.Size(50, 50);
			DrawPanel.Controls.Add(_drawingPanel);

			Drawing.ToolChanged += PrincipleDrawingOnToolChanged;

			SystemViewModel.Model.ModelAdded += SystemModelOnModelAddedOrRemoved;
			SystemViewModel.Model.ModelRemoved += SystemModelOnModelAddedOrRemoved;
			_drawingPanel.Drawing.Rendered += RenderedForTheFirstTime;
		}

		/// <summary>
		/// Zooms to 100 % on the first render and then unhooks itself, so later renders do not
		/// reset the zoom from here.
		/// </summary>
		private void RenderedForTheFirstTime(object sender, System.EventArgs args)
		{
			_drawingPanel.ZoomTo100(false, false);
			((PrincipleDrawing) ActiveDrawingPanel.Drawing).Rendered -= RenderedForTheFirstTime;
		}

		private void SystemModelOnModelAddedOrRemoved(object sender, ModelEventArgs modelEventArgs)
		{
			// Only outdoor models trigger the refresh; other model types are ignored.
			if (modelEventArgs.Model is OutdoorModel)
			{
				TfrmMain.Current.UpdateOtherList(SystemViewModel.Model.LegacyModel);
			}
		}

		public override DrawingPanel ActiveDrawingPanel
		{
			get { return _drawingPanel; }
		}

		protected override void Dispose(bool disposing)
		{
			// A second Dispose returns here, so the model events are not unhooked and the panel
			// not disposed twice.
			if (IsDisposed) return;

			if (disposing)
			{
				SystemViewModel.Model.ModelAdded -= SystemModelOnModelAddedOrRemoved;
				SystemViewModel.Model.ModelRemoved -= SystemModelOnModelAddedOrRemoved;
				_drawingPanel.Dispose();
			}

			base.Dispose(disposing);
		}

		private void PrincipleDrawingOnToolChanged(object sender, ToolEventArgs args)
		{
			OnToolChanged(args);
		}
	}
}
