namespace LanriDor.Design.Visuals.Mounting
{
	using System;
	using System.Drawing;
	using Vrf;
	using Vrf.Core;
	using Vrf.Design;
	using static Vrf.Design.Drawing;
	using Vrf.Presentation.ViewModels;
	using Vrf.Presentation.ViewModels.Mounting;
	using LanriDor.Design.Tools;
	using LanriDor.Design.Tools.Mounting;

	/// <summary>
	/// A refrigerant pipe on the mounting plan, coloured by its flow state like the principle pipe,
	/// with its code and length written along each segment.
	/// </summary>
	[Tool(typeof(PipeEditTool))]
	[SplitTool(typeof(SplitPipeEditTool))]
	internal sealed class Pipe : MountingCommunication
	{
		public Pipe(MountingDrawing drawing, Layer layer, PipeViewModel viewModel)
			: base(drawing, layer, viewModel)
		{
		}

		public new PipeViewModel ViewModel
		{
			get { return (PipeViewModel)base.ViewModel; }
		}

		public override Color TextColor
		{
			get { return Color.Blue; }
		}

		public override Color Color
		{
			get
			{
				if (this.Highlighted)
				{
					return this.HighlightedColor;
				}

				switch (this.ViewModel.State)
				{
					case DirectionState.Undefined:
						return Color.Orange;
					case DirectionState.Erroneous:
						return Color.Red;
				}

				return this.ViewModel.Is3Way ? Color.DarkOrchid : Color.Blue;
			}
		}

		public override string FormatSegmentInfo(double length)
		{
			var builder = new System.Text.StringBuilder();

			string code = this.ViewModel.Code;
			if (this.Drawing.System.PaintPipeCodes && !String.IsNullOrEmpty(code))
			{
				builder.AppendFormat(this.Drawing.System.PaintPipeLengths ? "{0}; " : "{0}", code);
			}

			if (this.Drawing.System.PaintPipeLengths)
			{
				builder.AppendFormat("{0:N2} m", length);
			}

			if (builder.Length > 0 && (this.ViewModel.LiquidUpsized || this.ViewModel.SuctionDischargeUpsized))
			{
				builder.Append(";");
			}

			if (this.ViewModel.LiquidUpsized)
			{
				builder.AppendFormat(" {0}", TSApplication.Instance.translator.getString(755));
			}

			if (this.ViewModel.SuctionDischargeUpsized)
			{
				builder.AppendFormat(" {0}", TSApplication.Instance.translator.getString(756));
			}

			return builder.ToString();
		}

		/// <summary>
		/// The ends of the two lines beside the segment from start to end at the given distance:
		/// start and end moved to its left side, then end and start moved to its right side. Null
		/// for a segment of no length, which has no sides.
		/// </summary>
		internal Point2D[] GetPointsForParallelLines(double distance, Point2D start, Point2D end)
		{
			double dx = end.X - start.X;
			double dy = end.Y - start.Y;
			double length = Math.Sqrt(dx * dx + dy * dy);
			if (MathUtils.Equals(length, 0d))
			{
				return null;
			}

			double offsetX = -dy / length * distance;
			double offsetY = dx / length * distance;
			return new[]
			{
				new Point2D(start.X + offsetX, start.Y + offsetY),
				new Point2D(end.X + offsetX, end.Y + offsetY),
				new Point2D(end.X - offsetX, end.Y - offsetY),
				new Point2D(start.X - offsetX, start.Y - offsetY)
			};
		}

		protected override System.Drawing.Pen GetMainPen()
		{
			return new System.Drawing.Pen(this.Color, this.PenSize) { DashStyle = this.DashStyle };
		}

		protected override void RenderVisual(System.Drawing.Graphics g, IViewport viewport)
		{
			base.RenderVisual(g, viewport);

			this.RenderSegments(g, viewport, this.ViewModel.Points, null);

			// Texts are drawn only with a non-zero scale, since the font size divides by it.
			if (!MathUtils.Equals(this.Drawing.SystemPart.Scale, 0d)
				&& (this.Drawing.System.PaintPipeLengths || this.Drawing.System.PaintPipeCodes))
			{
				var fontSize = 0.1 / this.Drawing.SystemPart.Scale;
				Brush backgroundBrush = new SolidBrush(Color.FromArgb(127, 255, 255, 255));
				var textFormat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near };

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

		/// <summary>
		/// Splitting a pipe inserts a pipe branch at the split location.
		/// </summary>
		internal override ItemViewModelBase CreateBranchViewModelInstance(Point2D location)
		{
			return new PipeBranchViewModel { Location = location };
		}
	}
}
