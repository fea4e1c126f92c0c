/*
 * Draws a control wire in the mounting drawing, with its colour taken from the highlight flag and
 * the view model's direction state. The base class renders first, then the segments come from the
 * view model's points. Segment length labels are added only when the system turns pipe lengths on
 * and the scale is non-zero. A branch created on the wire gets a new WireBranchViewModel at the
 * given location.
 */
namespace LanriDor.Design.Visuals.Mounting
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using Vrf;
	using Vrf.Core;
	using Vrf.Design;
	using static Vrf.Design.Drawing;
	using Vrf.Presentation.ViewModels;
	using Vrf.Presentation.ViewModels.Mounting;
	using LanriDor.Design.Tools;

	[Tool(typeof(Design.Tools.Mounting.ControlWireEditTool))]
	[SplitTool(typeof(Design.Tools.Mounting.ControlWireEditTool))]
	internal sealed class ControlWire : MountingCommunication
	{
		public ControlWire(
			MountingDrawing drawing,
			Layer layer,
			ControlWireViewModel viewModel)
			: base(drawing, layer, viewModel)
		{
		}

		public override Color TextColor
		{
			get
			{
				return Color.Green;
			}
		}

		public new ControlWireViewModel ViewModel
		{
			get
			{
				return (ControlWireViewModel)base.ViewModel;
			}
		}

		/// <summary>
		/// Highlight wins over direction. Incoming gives red, Outgoing gives orange, and any other
		/// state gives lime green. WireBranch.GetColor uses the same mapping for its outgoing wire.
		/// </summary>
		public override Color Color
		{
			get
			{
				if (this.Highlighted)
				{
					return this.HighlightedColor;
				}

				if (this.ViewModel.State == DirectionState.Incoming)
				{
					return Color.Red;
				}

				if (this.ViewModel.State == DirectionState.Outgoing)
				{
					return Color.Orange;
				}

				return System.Drawing.Color.LimeGreen;
			}
		}

		protected override System.Drawing.Pen GetMainPen()
		{
			return new System.Drawing.Pen(this.Color, this.PenSize) { DashStyle = this.DashStyle };
		}

		protected override void RenderVisual(System.Drawing.Graphics g, IViewport viewport)
		{
			base.RenderVisual(g, viewport);

			this.RenderSegments(g, viewport, this.ViewModel.Points, null);

			// The zero-scale check protects the division on the next line, and when the scale is
			// zero no labels are drawn at all.
			if (!MathUtils.Equals(this.Drawing.SystemPart.Scale, 0d)
				&& this.Drawing.System.PaintPipeLengths)
			{
				// The font size is a world size that shrinks as the scale grows. A scale of 0.5
				// gives 0.2 and a scale of 2 gives 0.05.
				var fontSize = 0.1 / this.Drawing.SystemPart.Scale;
				Brush backgroundBrush = new SolidBrush(Color.FromArgb(127, 255, 255, 255));
				var textFormat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near };

				// Each entry pairs a label position (Key) with a value formatted by
				// FormatSegmentInfo. The label is drawn in TextColor over half-transparent white.
				foreach (var l in this.ViewModel.PipeSegmentLengths)
				{
					viewport.DrawText(
						g,
						l.Key,
						this.FormatSegmentInfo(l.Value),
						new SolidBrush(this.TextColor),
						fontSize,
						textFormat,
						backgroundBrush);
				}
			}
		}

		internal override ItemViewModelBase CreateBranchViewModelInstance(Point2D location)
		{
			var branchViewModel = new WireBranchViewModel();
			branchViewModel.Location = location;

			return branchViewModel;
		}
	}
}
