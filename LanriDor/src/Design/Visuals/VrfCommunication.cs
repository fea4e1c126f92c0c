/*
 * Abstract base for communication line visuals, with black as the default color. Subclasses supply
 * pen size, hit-test width and branch view model creation. Activate replaces SystemVisual's with
 * an empty body, so no warning subscription or icon is set up. Deactivate still runs the base
 * cleanup and then clears all adorners.
 */
using System.Drawing;
using Vrf;
using Vrf.Design;
using Vrf.Design.Adorners;
using Vrf.Presentation.ViewModels;
using LanriDor.Design.Adorners;

namespace LanriDor.Design.Visuals
{
	internal abstract class VrfCommunication : SystemVisual
	{
		protected UnconnectedPoint UnconnectedStartPoint;
		protected UnconnectedPoint UnconnectedEndPoint;

		protected VrfCommunication(VrfDrawing drawing, Drawing.Layer layer, CommunicationViewModelBase viewModel)
			: base(drawing, layer, viewModel)
		{
		}

		public virtual Color Color
		{
			get { return Color.Black; }
		}

		protected abstract float PenSize
		{
			get;
		}

		internal CommunicationViewModelBase ViewModel
		{
			get { return (CommunicationViewModelBase) base.ViewModel; }
		}

		public override void Activate()
		{
		}

		public override void Deactivate()
		{
			base.Deactivate();
			AdornersManager.ClearAdorners(this);
		}

		protected abstract double GetHitTestWidth(IViewport viewport);

		protected virtual Pen GetMainPen()
		{
			return null;
		}

		protected virtual Pen GetSecondaryPen()
		{
			return null;
		}

		internal abstract ItemViewModelBase CreateBranchViewModelInstance(Point2D location);

		/// <summary>
		/// Two decimals and a metre suffix: 12.345 gives "12.35 m", using the current culture's
		/// separators.
		/// </summary>
		public virtual string FormatSegmentInfo(double length)
		{
			return string.Format("{0:N2} m", length);
		}
	}
}
