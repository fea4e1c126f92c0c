/*
 * Draws a solenoid on a principle drawing as a row of square slots, one per SlotsQty, laid out to
 * the right of the location. Each slot square is white when free for an indoor-side pipe and gray
 * otherwise, and holds a small blue and red diagonal icon. Snapping offers only free slot centres,
 * and the occupied grid points list every slot centre. Bounds changes come from Location changes,
 * subscribed in Activate and removed in Deactivate, and from the model's ModelChanged event hooked
 * in the constructor. The drawn width depends on SlotsQty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using LanriDor.Design.Tools;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Tools.Principle;
using PipeBranchViewModel = Vrf.Presentation.ViewModels.Principle.PipeBranchViewModel;
using SolenoidViewModel = Vrf.Presentation.ViewModels.Principle.SolenoidViewModel;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Principle
{
	[Tool(typeof(VrfItemTool<Solenoid, SolenoidViewModel>))]
	internal class Solenoid : SystemVisual, IGridObject, IWarningsOwner, IPrincipleCircleVisual
	{
		readonly int _radius;

		public Solenoid(PrincipleDrawing drawing, Layer layer, SolenoidViewModel viewModel) :
			base(drawing, layer, viewModel)
		{
			_radius = Drawing.System.MinorGridStep / 2;
			ViewModel.Model.ModelChanged += (o, e) => OnBoundsChanged();
		}

		public new PrincipleDrawing Drawing
		{
			get { return (PrincipleDrawing)base.Drawing; }
		}

		public int Radius
		{
			get { return _radius; }
		}

		public Point2D[] SlotPoints
		{
			// Slot i is centred at Location.X + i*2*Radius on the same Y. With radius 10 and three
			// slots, the centres are X, X+20 and X+40.
			get { return Enumerable.Range(0, ViewModel.Model.DataObject.SlotsQty).Select(i => new Point2D(ViewModel.Location.X + (i * 2 * Radius), ViewModel.Location.Y)).ToArray(); }
		}

		public override void Activate()
		{
			base.Activate();
			ViewModel.Subscribe("Location", ViewModelOnLocationChanged);
		}

		public override void Deactivate()
		{
			base.Deactivate();
			ViewModel.Unsubscribe("Location", ViewModelOnLocationChanged);
		}

		public Point2D GetWarningLocation(IViewport viewport)
		{
			return ViewModel.Location;
		}

		protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
		{
			for (int i = 0; i < ViewModel.DataObject.SlotsQty; i++)
			{
				// This spacing uses MinorGridStep, which equals 2*Radius only when the step is
				// even, because Radius comes from integer division.
				Point pos = ViewModel.Location.Add(i * Drawing.System.MinorGridStep, 0);
				// The first slot within snapDistance that is free is returned. Occupied slots are
				// skipped, so a click near them falls through to the base snap points.
				if (worldPoint.Distance((Point2D) pos) <= snapDistance
				    && ViewModel.IsSlotFreeForIndoorSidePipe(ViewModel.GetSlotNo(pos.X, pos.Y)))
				{
					return new ObjectSnapPoint(Drawing, (Point2D) pos, this, GetType().GetProperty("Location"));
				}
			}
			return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
		}

		public override bool HitTest(Point2D worldPoint, IViewport viewport)
		{
			// The hit test uses the whole bounding box, so gaps between slot icons still count as
			// hits.
			return BoundingBox.Contains(worldPoint);
		}

		public IEnumerable<Point> GetOccupiedPoints()
		{
			for (int i = 0; i < ViewModel.DataObject.SlotsQty; i++)
			{
				yield return new Point(ViewModel.Location.X + (i * Drawing.System.MinorGridStep), ViewModel.Location.Y);
			}
		}

		public override IEnumerable<Point2D> GetBoundingPoints()
		{
			var model = ViewModel.Model;
			// The box runs from one radius above and left of the first centre to one radius right
			// of and below the last centre. With radius 10 and three slots, the right edge is
			// X+50.
			return new Point2D[]
				{
					ViewModel.Location.Subtract(Radius),
					ViewModel.Location.Add((model.DataObject.SlotsQty * Radius * 2) - Radius, Radius),
				};
		}

		protected override void RenderVisual(Graphics g, IViewport viewport)
		{
			var totalCount = ViewModel.DataObject.SlotsQty;
			var color = GetColor();
			var rad = Radius;
			var pen = new Pen(color, ViewModel.Selected ? 3 : 1);
			for (int i = 0; i < totalCount; i++)
			{
				// A composite solenoid shades every square by slot 0's state, while other
				// solenoids shade each square by its own slot.
				var brush = ViewModel.DataObject.IsComposite
					? new SolidBrush(ViewModel.IsSlotFreeForIndoorSidePipe(0)
						? Color.White
						: Color.Gray)
					: new SolidBrush(ViewModel.IsSlotFreeForIndoorSidePipe(i)
						? Color.White
						: Color.Gray);
				var rectangle = new Rectangle(
					ViewModel.Location.X + ((i * 2) * Radius) - rad,
					ViewModel.Location.Y - rad,
					rad * 2,
					rad * 2);
				viewport.DrawRectangle(g, pen, brush, rectangle);
				// The inner rectangle has a half-side of rad/1.875 and a side of rad/0.9375, which
				// is twice that. So it stays centred on the slot, and with radius 10 it is about
				// 10.67 wide.
				rectangle = new Rectangle(
					ViewModel.Location.X + ((i * 2) * Radius) - (rad / 1.875),
					ViewModel.Location.Y - (rad / 1.875),
					rad / 0.9375,
					rad / 0.9375);
				RenderSolenoidRect(g, viewport, rectangle);
			}

			if (Drawing.System.ShowBranchModels)
			{
				// The code is always drawn when branch models are shown, formatted with the
				// invariant culture so the text does not vary with locale.
				string optionId = ViewModel.DataObject.Code.ToString(CultureInfo.InvariantCulture);
				var shadowBrush = new SolidBrush(Color.FromArgb((int) (0.5*255), 255, 255, 255));
				var shadowColor = new SolidBrush(Color.Black);
				// With radius 10 the label is offset 22.5 right and 18.75 down from the location.
				var pos = new Point2D(ViewModel.Location.X + (Radius * 2.25), ViewModel.Location.Y + (Radius * 1.875));
				var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
				viewport.DrawText(g, pos, optionId, shadowColor, 10, format, shadowBrush);
			}
			base.RenderVisual(g, viewport);
		}

		protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
		{
			// The selection corners come from the bounds of the two bounding points, so they match
			// the hit-test box.
			return GetBoundingPoints().GetBounds().Corners;
		}

		#region ViewModel specific

		internal new SolenoidViewModel ViewModel
		{
			get { return (SolenoidViewModel)base.ViewModel; }
		}

		internal Color GetColor()
		{
			// Highlight wins over the extension gray, and black is the default.
			if (Highlighted)
				return HighlightedColor;
			else if (ViewModel.IsExtension())
				return Color.DarkGray;
			else
				return Color.Black;
		}

		private void RenderSolenoidRect(Graphics g, IViewport viewport, Rectangle rect)
		{
			// The rectangle is split along its top-left to bottom-right diagonal: blue below it,
			// red above it. Both triangles are then outlined in black, so the diagonal is stroked
			// twice.
			viewport.FillPolygon(g, Brushes.Blue, new[] { new Point2D(rect.Left, rect.Top), new Point2D(rect.Left, rect.Bottom), new Point2D(rect.Right, rect.Bottom) });
			viewport.FillPolygon(g, Brushes.Red, new[] { new Point2D(rect.Left, rect.Top), new Point2D(rect.Right, rect.Bottom), new Point2D(rect.Right, rect.Top) });

			viewport.DrawLine(g, Pens.Black, rect.Left, rect.Top, rect.Left, rect.Bottom);
			viewport.DrawLine(g, Pens.Black, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
			viewport.DrawLine(g, Pens.Black, rect.Right, rect.Bottom, rect.Left, rect.Top);

			viewport.DrawLine(g, Pens.Black, rect.Left, rect.Top, rect.Right, rect.Bottom);
			viewport.DrawLine(g, Pens.Black, rect.Right, rect.Bottom, rect.Right, rect.Top);
			viewport.DrawLine(g, Pens.Black, rect.Right, rect.Top, rect.Left, rect.Top);
		}

		#endregion

		#region EventHandlers

		private void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
		{
			OnBoundsChanged();
		}
		#endregion

		#region Utility

		private bool CanConnectToSlot(int slotId)
		{
			// Only pipes whose communication exists, is not 3-way and has a defined direction
			// state are considered.
			var points = ViewModel.GetEndPoints<PipeViewModel>().Where(p => (p.Communication != null) && !p.Communication.Is3Way && p.Communication.State != DirectionState.Undefined).ToList();

			// A pipe is matched to slot slotId when its communication point lies within 8 units in
			// X of that slot's centre. The second lookup does the same for the previous slot.
			var leftPoint = points.FirstOrDefault(p => (Math.Abs(((CommunicationPointViewModel) p.CommunicationPoint).Location.X - (ViewModel.Location.X + (slotId * 2 * Radius))) < 8));
			var sourcePoint = slotId > 0
				? points.FirstOrDefault(p => (Math.Abs(((CommunicationPointViewModel) p.CommunicationPoint).Location.X - ((ViewModel.Location.X + ((slotId - 1) * 2 * Radius)))) < 8))
				: null;
			// The slot is connectable only if no pipe sits on it, and any pipe on the previous
			// slot has a downstream capacity of at most 16. Slot 0 has no previous slot, so only
			// the first condition applies.
			return leftPoint == null && (sourcePoint == null || sourcePoint.Communication.Model.LegacyModel.downstreamCapacity <= 16);
		}

		#endregion
	}
}
