using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Commands;
using LanriDor.Design;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Principle;
using Point2D = Vrf.Point2D;
using ToolEventArgs = LanriDor.Design.Tools.ToolEventArgs;

namespace LanriDor.Components
{
	/// <summary>
	/// Manual drawing of the principle (schematic) diagram of a whole system on its grid. The tool
	/// that walks the pipes or wires of zero length asks here for each length, in a box beside
	/// the communication.
	/// </summary>
	public class PrinciplePanel : DrawingPanel
	{
		/// <summary>
		/// Snapping reaches this many screen pixels around the mouse, whatever the zoom.
		/// </summary>
		private const double SnapDistanceInPixels = 10;

		private EnterLengthControl _enterLengthControl;

		public PrinciplePanel(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage, SystemViewModel systemViewModel)
			: base(drawingStorage, systemViewModel, systemViewModel)
		{
			_enterLengthControl = new EnterLengthControl { Visible = false };
			Controls.Add(_enterLengthControl);
		}

		public new SystemViewModel SystemViewModel
		{
			get { return (SystemViewModel) base.SystemViewModel; }
		}

		internal new PrincipleDrawing Drawing
		{
			get { return (PrincipleDrawing) base.Drawing; }
		}

		/// <summary>
		/// True while a length is being entered; copy and paste wait until it is closed.
		/// </summary>
		public bool EnterLengthControlVisible
		{
			get { return _enterLengthControl != null && _enterLengthControl.Visible; }
		}

		public override double SnapDistance
		{
			get { return SnapDistanceInPixels / CoordinateSystem.Zoom; }
		}

		protected internal override Type PipeCreateToolType
		{
			get { return typeof(LanriDor.Design.Tools.Principle.PipeCreateTool); }
		}

		protected internal override Type ControlWireCreateToolType
		{
			get { return typeof(LanriDor.Design.Tools.Principle.ControlWireCreateTool); }
		}

		#region Drawing

		internal override void AcceptDrawing(VrfDrawing vrfDrawing)
		{
			base.AcceptDrawing(vrfDrawing);
			vrfDrawing.Subscribe(typeof(FindZeroLengthPipeTool), FindZeroLengthToolActivated, FindZeroLengthToolDeactivated);
			vrfDrawing.Subscribe(typeof(FindZeroLengthWireTool), FindZeroLengthToolActivated, FindZeroLengthToolDeactivated);
		}

		internal override void ReleaseDrawing(VrfDrawing vrfDrawing)
		{
			base.ReleaseDrawing(vrfDrawing);
			if (vrfDrawing == null)
				return;

			vrfDrawing.Unsubscribe(typeof(FindZeroLengthPipeTool), FindZeroLengthToolActivated, FindZeroLengthToolDeactivated);
			vrfDrawing.Unsubscribe(typeof(FindZeroLengthWireTool), FindZeroLengthToolActivated, FindZeroLengthToolDeactivated);
		}

		private void FindZeroLengthToolActivated(object sender, ToolEventArgs e)
		{
			var tool = e.Tool as FindZeroLengthTool;
			if (tool != null)
			{
				tool.NeedEnterLength += FindZeroLengthToolOnNeedEnterLength;
				tool.EndEntering += FindZeroLengthToolOnEndEntering;
				_enterLengthControl.DataEntered += tool.EnterLengthControlOnLengthEntered;
			}
		}

		private void FindZeroLengthToolDeactivated(object sender, ToolEventArgs e)
		{
			var tool = e.Tool as FindZeroLengthTool;
			if (tool != null)
			{
				tool.NeedEnterLength -= FindZeroLengthToolOnNeedEnterLength;
				tool.EndEntering -= FindZeroLengthToolOnEndEntering;
				_enterLengthControl.DataEntered -= tool.EnterLengthControlOnLengthEntered;
			}
		}

		/// <summary>
		/// The box opens at the centre of the communication, kept inside the panel, showing the
		/// communication's present length.
		/// </summary>
		private void FindZeroLengthToolOnNeedEnterLength(object sender, NeedEnterLengthEventArgs e)
		{
			var location = Point.Empty;
			var visual = Drawing.GetViewFromViewModel(e.CommunicationModel);
			if (visual != null)
			{
				var points = visual.GetBoundingPoints().ToList();
				if (points.Count > 0)
				{
					var center = this.ToScreen(new Point2D(points.Average(p => p.X), points.Average(p => p.Y)));
					location = new Point((int) center.X, (int) center.Y);
				}
			}

			_enterLengthControl.CanvasWidth = ClientSize.Width;
			_enterLengthControl.CanvasHeight = ClientSize.Height;
			_enterLengthControl.Location = new Point(
				Math.Max(0, Math.Min(location.X, ClientSize.Width - _enterLengthControl.Width)),
				Math.Max(0, Math.Min(location.Y, ClientSize.Height - _enterLengthControl.Height)));
			_enterLengthControl.Show(sender, new EnterLengthEventArgs(e.CommunicationModel.Length));
		}

		private void FindZeroLengthToolOnEndEntering(object sender, EventArgs e)
		{
			_enterLengthControl.Hide();
			Focus();
		}

		#endregion

		#region Abstract members

		protected override bool CanDropCommunicationPointToVrfCommunication(ObjectSnapPoint objectSnapPoint, PointType pointType)
		{
			return objectSnapPoint != null && IsPipe(objectSnapPoint.Owner);
		}

		protected override ItemViewModelBase CreateIndoor(TIndoor tIndoor, Point2D location, out IndoorModel indoorModel)
		{
			return Drawing.CreateIndoor(tIndoor, location, out indoorModel);
		}

		protected override ItemViewModelBase CreateOutdoor(TOutdoor tOutdoor, Point2D location)
		{
			return new OutdoorViewModel(new OutdoorModel(tOutdoor)) { Location = (Point) location };
		}

		protected override ItemViewModelBase CreateInterfaceAdaptor(TSystemController legacyModel, Point2D location)
		{
			return new InterfaceAdaptorViewModel(new InterfaceAdaptorModel(legacyModel)) { Location = (Point) location };
		}

		/// <summary>
		/// The outdoors of a combination are put in a row from the drop point, one major grid step
		/// apart, each on the first free place of the major grid.
		/// </summary>
		protected override void HandleOutdoorsLocation(IEnumerable<IOutdoorViewModel> outdoorViewModels, Point2D location)
		{
			Point next = Drawing.SnapToMajorGrid(location);
			foreach (var outdoor in outdoorViewModels.OfType<OutdoorViewModel>())
			{
				while (!Drawing.CanDropUnit(outdoor.Model.LegacyModel, next, this))
				{
					next.X += SystemViewModel.MajorGridStep;
					next = Drawing.SnapToMajorGrid(next);
				}

				outdoor.Location = next;
				next.X += SystemViewModel.MajorGridStep;
			}
		}

		protected override IEnumerable<Resolver> GetResolvers(WarningId warningId)
		{
			return Resolver.GetResolvers(warningId, ResolverType.Principle);
		}

		/// <summary>
		/// Fits the whole diagram in the panel; an empty diagram gives no zoom.
		/// </summary>
		protected override bool TryGetZoomTo100Params(out double zoom, out Point2D origin)
		{
			return TryFitBounds(Drawing.BoundingBox, out zoom, out origin);
		}

		protected override StartDrawingParam GetStartDrawingParam()
		{
			var worldPoint = this.ToWorld((Point2D) PointToClient(DefaultContextMenu.Location));
			var snapPoint = Drawing.GetSnapPoint(worldPoint, SnapDistance, null) as ObjectSnapPoint;
			return new StartDrawingParam(this, snapPoint);
		}

		protected override SystemViewModelBase CreateViewModel()
		{
			return new SystemViewModel();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && _enterLengthControl != null)
			{
				_enterLengthControl.Dispose();
				_enterLengthControl = null;
			}
			base.Dispose(disposing);
		}
	}
}
