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
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Commands;
using LanriDor.Design;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using LanriDor.Forms;
using Point2D = Vrf.Point2D;
using ToolEventArgs = LanriDor.Design.Tools.ToolEventArgs;
using SystemPart = Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;

namespace LanriDor.Components
{
	/// <summary>
	/// Manual drawing of the mounting plan of one system part, over its building layout. Units are
	/// placed at the part's scale, rotation and default floor; the scale tool asks here for the real
	/// length of the line drawn on the layout; pipes can be split to another system part through a
	/// connector.
	/// </summary>
	public class MountingPanel : DrawingPanel
	{
		/// <summary>
		/// Snapping reaches this many screen pixels around the mouse, whatever the zoom.
		/// </summary>
		private const double SnapDistanceInPixels = 10;

		private readonly GraphicsQualityManager _graphicsQualityManager = new GraphicsQualityManager();
		private ScaleCtrl _scaleCtrl;
		private double _scaleLineLength;
		private bool _isRunningSlowly;

		public MountingPanel(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage, SystemViewModel systemViewModel,
		                     IViewModelContainer viewModelContainer)
			: base(drawingStorage, systemViewModel, viewModelContainer)
		{
			_scaleCtrl = new ScaleCtrl(this) { Visible = false };
			_scaleCtrl.ScaleLineLengthEntered += ScaleCtrlOnScaleLineLengthEntered;
			Controls.Add(_scaleCtrl);
		}

		public new SystemViewModel SystemViewModel
		{
			get { return (SystemViewModel) base.SystemViewModel; }
		}

		internal new MountingDrawing Drawing
		{
			get { return (MountingDrawing) base.Drawing; }
		}

		private SystemPart SystemPart
		{
			get { return (SystemPart) ViewModelContainer; }
		}

		/// <summary>
		/// Lowers the drawing quality while frames render slowly, as large layouts do.
		/// </summary>
		internal GraphicsQualityManager GraphicsQualityManager
		{
			get { return _graphicsQualityManager; }
		}

		public override bool IsRunningSlowly
		{
			get { return _isRunningSlowly; }
		}

		public override double SnapDistance
		{
			get { return SnapDistanceInPixels / CoordinateSystem.Zoom; }
		}

		protected internal override Type PipeCreateToolType
		{
			get { return typeof(LanriDor.Design.Tools.Mounting.PipeCreateTool); }
		}

		protected internal override Type ControlWireCreateToolType
		{
			get { return typeof(LanriDor.Design.Tools.Mounting.ControlWireCreateTool); }
		}

		protected internal override Type GroupWireCreateToolType
		{
			get { return typeof(LanriDor.Design.Tools.Mounting.GroupWireCreateTool); }
		}

		#region Drawing

		/// <summary>
		/// Starts drawing the scale line on the layout; its real length is asked when it is drawn.
		/// </summary>
		internal void StartEditScaleLine()
		{
			Drawing.ViewModelContainer.ClearSelectedItems();
			Drawing.SetTool(new ScaleTool(Drawing));
		}

		protected override void RenderDrawing(Graphics g, VrfDrawing drawing)
		{
			_graphicsQualityManager.BeginRender();
			_graphicsQualityManager.ApplyQualitySettings(g);
			base.RenderDrawing(g, drawing);
			_graphicsQualityManager.EndRender(out _isRunningSlowly);
		}

		/// <summary>
		/// The tools that draw or edit pipes and wires on this part, whose elevation and connector
		/// events the panel answers.
		/// </summary>
		private static readonly Type[] CommunicationToolTypes =
		{
			typeof(LanriDor.Design.Tools.Mounting.PipeCreateTool),
			typeof(LanriDor.Design.Tools.Mounting.PipeEditTool),
			typeof(LanriDor.Design.Tools.Mounting.ControlWireCreateTool),
			typeof(LanriDor.Design.Tools.Mounting.ControlWireEditTool),
			typeof(LanriDor.Design.Tools.Mounting.GroupWireCreateTool),
			typeof(LanriDor.Design.Tools.Mounting.GroupWireEditTool),
		};

		internal override void AcceptDrawing(VrfDrawing vrfDrawing)
		{
			base.AcceptDrawing(vrfDrawing);
			vrfDrawing.Subscribe(typeof(ScaleTool), ScaleToolActivated, ScaleToolDeactivated);
			foreach (var toolType in CommunicationToolTypes)
				vrfDrawing.Subscribe(toolType, CommunicationToolActivated, CommunicationToolDeactivated);
		}

		internal override void ReleaseDrawing(VrfDrawing vrfDrawing)
		{
			base.ReleaseDrawing(vrfDrawing);
			if (vrfDrawing == null)
				return;

			vrfDrawing.Unsubscribe(typeof(ScaleTool), ScaleToolActivated, ScaleToolDeactivated);
			foreach (var toolType in CommunicationToolTypes)
				vrfDrawing.Unsubscribe(toolType, CommunicationToolActivated, CommunicationToolDeactivated);
		}

		private void ScaleToolActivated(object sender, ToolEventArgs e)
		{
			var tool = e.Tool as ScaleTool;
			if (tool != null)
			{
				tool.ScaleLengthEntering += ScaleToolOnScaleLengthEntering;
				tool.EndEntering += ScaleToolOnEndEntering;
			}
		}

		private void ScaleToolDeactivated(object sender, ToolEventArgs e)
		{
			var tool = e.Tool as ScaleTool;
			if (tool != null)
			{
				tool.ScaleLengthEntering -= ScaleToolOnScaleLengthEntering;
				tool.EndEntering -= ScaleToolOnEndEntering;
			}
		}

		private void ScaleToolOnScaleLengthEntering(object sender, ScaleLineEventArgs e)
		{
			_scaleLineLength = e.Length;
			_scaleCtrl.Show(sender, e);
		}

		private void ScaleToolOnEndEntering(object sender, EventArgs e)
		{
			_scaleCtrl.Hide();
		}

		/// <summary>
		/// The entered length is the real length of the scale line, so the part's scale becomes the
		/// real length per drawing unit. The scale tool is left afterwards.
		/// </summary>
		private void ScaleCtrlOnScaleLineLengthEntered(object sender, ScaleLineLengthEnteredEventArgs e)
		{
			if (e.EnteredLineLength.HasValue && !MathUtils.Equals(_scaleLineLength, 0d))
			{
				using (var transaction = Drawing.ActionManager.CreateTransaction())
				{
					SystemViewModel.RecordSetPropertyAction(SystemPart, "Scale", e.EnteredLineLength.Value / _scaleLineLength);
					transaction.Commit();
				}
			}
			Drawing.SetTool(null);
			Focus();
		}

		private void CommunicationToolActivated(object sender, ToolEventArgs e)
		{
			SubscribeCommunicationTool<Pipe>(e.Tool, true);
			SubscribeCommunicationTool<ControlWire>(e.Tool, true);
			SubscribeCommunicationTool<GroupWire>(e.Tool, true);
		}

		private void CommunicationToolDeactivated(object sender, ToolEventArgs e)
		{
			SubscribeCommunicationTool<Pipe>(e.Tool, false);
			SubscribeCommunicationTool<ControlWire>(e.Tool, false);
			SubscribeCommunicationTool<GroupWire>(e.Tool, false);
		}

		private void SubscribeCommunicationTool<TCommunication>(ITool tool, bool subscribe)
			where TCommunication : MountingCommunication
		{
			var communicationTool = tool as CommunicationTool<TCommunication>;
			if (communicationTool == null)
				return;

			if (subscribe)
			{
				communicationTool.GetEvelation += VrfCommunicationToolOnGetEvelation;
				communicationTool.ConnectedToConnector += CommunicationToolOnConnectedToConnector;
			}
			else
			{
				communicationTool.GetEvelation -= VrfCommunicationToolOnGetEvelation;
				communicationTool.ConnectedToConnector -= CommunicationToolOnConnectedToConnector;
			}
		}

		/// <summary>
		/// Asks the elevation of a new floating point; closing the box keeps the value it showed.
		/// </summary>
		protected void VrfCommunicationToolOnGetEvelation(object sender, DoublePropertyEventArgs e)
		{
			if (!e.CanEdit)
				return;

			using (var propertyEditor = new SetDoubleProperyForm(TSApplication.Instance.translateString(982), e.PropertyValue))
			{
				propertyEditor.ShowDialog(this);
				e.PropertyValue = propertyEditor.EnteredValue;
			}
		}

		/// <summary>
		/// A communication joined to a project connector that leads nowhere yet offers the parts the
		/// connector can lead to.
		/// </summary>
		protected void CommunicationToolOnConnectedToConnector(object sender, CommunicationConnectorEventArgs e)
		{
			var projectConnector = e.Connector as IProjectConnector;
			if (projectConnector != null && projectConnector.OppositeItemViewModel == null)
			{
				AddProjectConnectorContextMenu(e.Connector);
			}
		}

		#endregion

		#region Context menus

		/// <summary>
		/// Shows at the mouse the system parts of the project, other than the connector's own, that
		/// the connector can lead to; choosing one runs that part's connector command.
		/// </summary>
		internal void AddProjectConnectorContextMenu(CommunicationConnectorViewModel connector)
		{
			var project = SystemViewModel.Project;
			if (project == null)
				return;

			var systemParts = project.Systems
			                         .OfType<SystemViewModel>()
			                         .SelectMany(system => system.SystemParts)
			                         .Where(part => part != connector.SystemPart)
			                         .OrderBy(part => part.SystemViewModel.Id)
			                         .ThenBy(part => part.Name);

			var menuItems = new List<MenuItem>();
			foreach (var systemPart in systemParts)
			{
				var command = systemPart.CreateProjectConnectorCommand;
				var menuItem = new MenuItem(systemPart.Name) { Enabled = command.CanExecute(connector) };
				menuItem.Click += (o, args) => command.Execute(connector);
				menuItems.Add(menuItem);
			}

			if (menuItems.Count == 0)
				return;

			ModalMenu.ShowMenu(this, new ContextMenu(menuItems.ToArray()), MousePosition);
		}

		/// <summary>
		/// The parts a pipe can be split to at the world point: one upstream and one downstream entry
		/// per other part of the system. With wires on the active part, the split is confirmed
		/// first, and cancelling leaves the pipe whole.
		/// </summary>
		protected MenuItem[] GetContextMenuForSelectSystemPartOnSplit(PipeViewModel pipeViewModel, Point2D worldPoint)
		{
			var upstream = new MenuItem(TSApplication.Instance.translateString(1562));
			var downstream = new MenuItem(TSApplication.Instance.translateString(1563));

			foreach (var systemPart in SystemViewModel.SystemParts.Where(part => part != SystemPart))
			{
				var part = systemPart;
				upstream.MenuItems.Add(new MenuItem(part.Name, (o, args) => SplitPipe(pipeViewModel, worldPoint, part, true)));
				downstream.MenuItems.Add(new MenuItem(part.Name, (o, args) => SplitPipe(pipeViewModel, worldPoint, part, false)));
			}

			upstream.Enabled = downstream.Enabled = upstream.MenuItems.Count > 0;
			return new[] { upstream, downstream };
		}

		private void SplitPipe(PipeViewModel pipeViewModel, Point2D worldPoint, SystemPart systemPart, bool upstream)
		{
			var activePart = SystemViewModel.ActiveSystemPart;
			if (activePart.ViewModels.OfType<GroupWireViewModel>().Any() ||
			    activePart.ViewModels.OfType<ControlWireViewModel>().Any())
			{
				if (TSApplication.Instance.translator.translateDialog(1566, 6, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
					return;
			}

			SystemViewModel.RecordSplitPipeByConnectorAction(pipeViewModel, worldPoint, systemPart, upstream);
		}

		#endregion

		#region Drop

		/// <summary>
		/// A connector can be dropped anywhere on the part that no other item takes.
		/// </summary>
		protected virtual bool CanDropConnector(ConnectorToolboxItem connectorToolboxItem, SnapPoint snapPoint)
		{
			return connectorToolboxItem != null && !(snapPoint is ObjectSnapPoint);
		}

		protected override void OnDragOver(DragEventArgs drgevent)
		{
			var connectorItem = drgevent.Data.GetData(typeof(ConnectorToolboxItem)) as ConnectorToolboxItem;
			if (connectorItem == null || Drawing == null)
			{
				base.OnDragOver(drgevent);
				return;
			}

			Drawing.HighlightVisual = null;
			var worldPoint = this.ToWorld((Point2D) PointToClient(new Point(drgevent.X, drgevent.Y)));
			var snapPoint = GetSnapPoint(worldPoint, SnapDistance, drgevent.Data);
			drgevent.Effect = CanDropConnector(connectorItem, snapPoint) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// A dropped connector is placed at the drop point of the part, in one undo step.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			var connectorItem = drgevent.Data.GetData(typeof(ConnectorToolboxItem)) as ConnectorToolboxItem;
			if (connectorItem == null || Drawing == null)
			{
				base.OnDragDrop(drgevent);
				return;
			}

			drgevent.Effect = DragDropEffects.None;
			var worldPoint = this.ToWorld((Point2D) PointToClient(new Point(drgevent.X, drgevent.Y)));
			var snapPoint = GetSnapPoint(worldPoint, SnapDistance, drgevent.Data);
			if (!CanDropConnector(connectorItem, snapPoint))
				return;

			var connector = (CommunicationConnectorViewModel) Activator.CreateInstance(connectorItem.ConnectorType);
			connector.Location = SystemPart.ToLocal(worldPoint);
			using (var transaction = Drawing.ActionManager.CreateTransaction())
			{
				SystemViewModel.RecordSuspendCalculationsAction();
				SystemViewModel.RecordAddViewModelAction(SystemPart, connector);
				SystemViewModel.RecordResumeCalculationsAction();
				SystemViewModel.RecordSaveCurrentActiveSystemAction();
				transaction.Commit();
			}
			Drawing.ClearSnapPoints();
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
			return new OutdoorViewModel(new OutdoorModel(tOutdoor))
			{
				Location = location,
				Floor = SystemPart.DefaultFloor,
				Rotation = -SystemPart.Rotation,
			};
		}

		protected override ItemViewModelBase CreateInterfaceAdaptor(TSystemController legacyModel, Point2D location)
		{
			return new InterfaceAdaptorViewModel(new InterfaceAdaptorModel(legacyModel))
			{
				Location = location,
				Rotation = -SystemPart.Rotation,
			};
		}

		/// <summary>
		/// The outdoors of a combination are put in a row from the drop point, each as far from the
		/// one before as the drawing places the next unit.
		/// </summary>
		protected override void HandleOutdoorsLocation(IEnumerable<IOutdoorViewModel> outdoorViewModels, Point2D location)
		{
			var next = location;
			foreach (var outdoor in outdoorViewModels.OfType<OutdoorViewModel>())
			{
				outdoor.Location = next;
				outdoor.Floor = SystemPart.DefaultFloor;
				outdoor.Rotation = -SystemPart.Rotation;
				next.X += Math.Cos(SystemPart.Rotation / 180 * Math.PI) * (3 / SystemPart.Scale);
				next.Y += Math.Sin(SystemPart.Rotation / 180 * Math.PI) * (3 / SystemPart.Scale);
			}
		}

		protected override IEnumerable<Resolver> GetResolvers(WarningId warningId)
		{
			return Resolver.GetResolvers(warningId, ResolverType.Mounting);
		}

		/// <summary>
		/// Fits the whole drawing, layout included, in the panel; an empty drawing gives no zoom.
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
			if (disposing && _scaleCtrl != null)
			{
				_scaleCtrl.ScaleLineLengthEntered -= ScaleCtrlOnScaleLineLengthEntered;
				_scaleCtrl.Dispose();
				_scaleCtrl = null;
			}
			base.Dispose(disposing);
		}
	}
}
