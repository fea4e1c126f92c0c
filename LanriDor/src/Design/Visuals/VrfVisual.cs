/*
 * Base visual that pairs a drawing element view model with a Visual and exposes the drawing
 * through a cast to VrfDrawing.
 */
using Vrf.Design;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Design.Visuals
{
	public abstract class VrfVisual : Visual
	{
		private readonly DrawingElementViewModel _viewModel;

		protected VrfVisual(VrfDrawing drawing, Drawing.Layer layer, DrawingElementViewModel viewModel)
			: base(drawing, layer)
		{
			this._viewModel = viewModel;
		}

		public new VrfDrawing Drawing
		{
			get { return (VrfDrawing) base.Drawing; }
		}

		internal DrawingElementViewModel ViewModel
		{
			get { return this._viewModel; }
		}
	}
}
