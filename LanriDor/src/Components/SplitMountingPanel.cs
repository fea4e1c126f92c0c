/*
 * Adapts the mounting panel's drag-and-drop to a split system built around one outdoor unit. An
 * indoor item can only be dropped onto an existing indoor unit, and the drop may swap the data of
 * every indoor view model inside one undoable transaction rather than add a unit. A pipe connector
 * dropped on a pipe opens a menu for choosing a system part, and a dropped outdoor unit has a
 * split system built around it. While a drawing is attached, the panel hooks the split pipe edit
 * tool's events whenever that tool activates and unhooks them on deactivation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Components
{
	/// <summary>
	/// Компонент ручной отрисовки монтажной схемы для сплит схемы.
	/// </summary>
	class SplitMountingPanel : MountingPanel
	{
		protected override void OnDragOver(DragEventArgs args)
		{
			var vrfDrawing = Drawing;
			if (vrfDrawing == null)
 			{
				base.OnDragOver(args);
				return;
			}

			// Effect and highlight are reset on every pass, so a highlight from the previous
			// cursor position does not linger when nothing is under the cursor now.
			args.Effect = DragDropEffects.None;
			vrfDrawing.HighlightVisual = null;
			var clientPoint = PointToClient(new Point(args.X, args.Y));
			Point2D worldPoint = this.ToWorld((Point2D) clientPoint);

			var snapPoint = GetSnapPoint(worldPoint, SnapDistance, args.Data,
				snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, null));

			// Indoor list items are judged only by CanDropIndoor and never reach the base handler;
			// every other payload does.
			var connectorItem = args.Data.GetData(typeof(TListItem)) as TListItem;
			if (connectorItem?.ImageObject is TIndoor)
			{
				if (CanDropIndoor(connectorItem, snapPoint))
					args.Effect = DragDropEffects.Copy;
			}
			else
				base.OnDragOver(args);
		}

		protected override void OnDragDrop(DragEventArgs args)
		{
			args.Effect = DragDropEffects.None;
			Point2D clientPoint = (Point2D) PointToClient(new Point(args.X, args.Y));
			Point2D worldPoint = this.ToWorld(clientPoint);
			SnapPoint snapPoint = GetSnapPoint(worldPoint, SnapDistance, args.Data, null);
			// The snapped location replaces the raw cursor position, so the context menu receives
			// the point on the pipe.
			if (snapPoint != null)
				worldPoint = snapPoint.Location;
			var pipe = GetVisualFromSnapPoint(snapPoint);

			var connectorItem = args.Data.GetData(typeof(ConnectorToolboxItem)) as ConnectorToolboxItem;
			if (connectorItem != null && connectorItem.ConnectorType == typeof(PipeConnectorViewModel))
			{
				// With a single system part the connector cannot be used: a translated balloon is
				// shown and the drop ends without a menu.
				if (SystemViewModel.SystemParts.Count == 1)
				{
					string title = TSApplication.Instance.translateString(1005);
					string message = TSApplication.Instance.translateString(1560);
					ShowBalloon((Point) clientPoint, title, message, ToolTipIcon.Info);
					Drawing.ClearSnapPoints();
					return;
				}

				if (IsPipe(pipe))
				{
					HidePopUp();
					var menuItems = GetContextMenuForSelectSystemPartOnSplit(((Pipe) pipe).ViewModel, worldPoint);
					DrawingPanel.ModalMenu.ShowMenu(this, new ContextMenu(menuItems), MousePosition);
					MouseDownPoint = null;
				}

				// Pipe connector drops always stop here and never fall through to the base drop
				// handling.
				Drawing.ClearSnapPoints();
				Drawing.HighlightVisual = null;
				return;
			}

			base.OnDragDrop(args);
		}


		/// <summary>
		/// The incoming snapPoint is discarded and searched again with the unit selector.
		/// Suspending and resuming calculations are recorded inside the same transaction as the
		/// property changes, so they are replayed together with them.
		/// </summary>
		protected override void HandleDropIndoor(TListItem item, Point2D globalPoint, SnapPoint snapPoint)
		{
			using (var transaction = Drawing.ActionManager.CreateTransaction())
			{
				Drawing.System.RecordSuspendCalculationsAction();

				snapPoint = GetSnapPoint(globalPoint, SnapDistance, null, DrawingPanel.UnitSnapPointSelector);
				var indoor = GetVisualFromSnapPoint(snapPoint);

				if (IsIndoor(indoor) && SystemViewModel.OutdoorViewModels.Any())
				{
					// Only the first outdoor unit's model decides which split combination and
					// indoor data apply.
					var outdoorModelName = SystemViewModel.OutdoorViewModels.First().ModelName;

					var splitCombination = SplitSystemBuilder.GetRespectiveSplitCombinationForOutdoorModel(SystemViewModel, outdoorModelName);

					// select indoor data by combination
					var dropedIndoorData = (TSIndoorDivision) item.Tag;
					// Air curtains pick their data from the PACi combinations. Other groups take
					// the first non-former unit of the division whose class matches the
					// combination's indoor class.
					var newindoorDataObj = dropedIndoorData.group.GroupType == IndoorGroupType.AirCurtain
						? GetDroppedIndoorDataForAirCurtainUnit(outdoorModelName)
						: dropedIndoorData.indoorUnits.Cast<TSOIndoor>().FirstOrDefault(id => id.Class == splitCombination.IDUClass && !id.IsFormer);

					// Nothing is recorded when every indoor already references this exact object.
					// For example, two indoors both holding newindoorDataObj are left untouched.
					if (newindoorDataObj != null && !SystemViewModel.IndoorViewModels.All(iv => ReferenceEquals(iv.Data, newindoorDataObj)))
					{
						foreach (var ivm in SystemViewModel.IndoorViewModels)
						{
							SystemViewModel.RecordSetPropertyAction(ivm, "Data", newindoorDataObj);
							// Panel becomes the default panel set's panel, or null when no set is
							// marked default.
							SystemViewModel.RecordSetPropertyAction(ivm, "Panel", newindoorDataObj.PanelSet.FirstOrDefault(ps => ps.IsDefault)?.Panel);

							// Air handling units, and units without ultra-high airflow that are
							// set to UltraHigh, fall back to High fan speed.
							if (newindoorDataObj.division.group.GroupType == IndoorGroupType.AirHandlingUnits || (MathUtils.Equals(ivm.Data.airflowUHI, 0) && ivm.FanSpeed == TFanSpeed.UltraHigh))
							{
								SystemViewModel.RecordSetPropertyAction(ivm, "FanSpeed", TFanSpeed.High);
							}

							if (newindoorDataObj.division.group.GroupType == IndoorGroupType.AirHandlingUnits)
							{
								// действия при изменении модели
								ivm.Model.SetDefaultAhuValues(true);
								var indoorView = Drawing.GetViewFromViewModel((IndoorViewModel) ivm) as VrfUnit;
								if (indoorView != null)
									indoorView.RefreshBounds();
							}

							if (newindoorDataObj.division.group.GroupType == IndoorGroupType.AirCurtain)
							{

								var indoorLocalModel = ivm;
								// The combination must match the outdoor model, the indoor model
								// and an indoor count equal to the integer value of
								// SplitSystemType. SingleOrDefault throws if several match.
								var pac = TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations.SingleOrDefault(c => c.OutdoorModel.Equals(outdoorModelName) && c.IndoorModel.Equals(indoorLocalModel.ModelName) && c.IndoorsCount == (int)SystemViewModel.SplitSystemType);
								var nominalCapacities = TSApplication.Instance.TALVATOData.GetAirCurtainNominalCapacitiesForPACiCombination(pac);
								var installationConditions = TSApplication.Instance.TALVATOData.AirCurtainInstallationConditions[indoorLocalModel.ModelName];
								SystemViewModel.RecordSetPropertyAction(ivm, "AirCurtainNominalCapacities", nominalCapacities);
								SystemViewModel.RecordSetPropertyAction(ivm, "AirCurtainInstallationConditions", installationConditions);
								// The lowest enum value is taken as the default. For example, if
								// the outlet temperatures have integer values 2 and 5, the value 2
								// is chosen.
								SystemViewModel.RecordSetPropertyAction(ivm, "AirOutletTemperature", (AirOutletTemperature)nominalCapacities.Min(c => (int)c.AirOutletTemperature));
								SystemViewModel.RecordSetPropertyAction(ivm, "AirCurtainInstallationCondition", (InstallationCondition)installationConditions.Min(ic => (int)ic.InstallationCondition));
							}
						}
					}
				}

				Drawing.ClearSnapPoints();
				ViewModelContainer.ClearSelectedItems();
				Drawing.System.RecordResumeCalculationsAction();
				Drawing.System.RecordSaveCurrentActiveSystemAction();
				transaction.Commit();
			}
		}

		/// <summary>
		/// Among the combinations for this outdoor model and indoor count, it returns the indoor
		/// data with the smallest order. Min throws on an empty list, and SingleOrDefault throws if
		/// two entries share that minimum.
		/// </summary>
		private TSOIndoor GetDroppedIndoorDataForAirCurtainUnit(string outdoorModel)
		{
			var combinations = TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations.Where(c => string.Equals(c.OutdoorModel, outdoorModel) && c.IndoorsCount == (int)SystemViewModel.Model.SplitSystemType);
			var indoorDataObjects = combinations.Select(c => TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(c.IndoorModel, null)).ToList();
			return indoorDataObjects.SingleOrDefault(id => id.order == indoorDataObjects.Min(i => i.order));
		}

		/// <summary>
		/// Returning true also leaves the pipe highlighted, which acts as drop feedback during
		/// drag-over.
		/// </summary>
		protected override bool CanDropConnector(ConnectorToolboxItem connectorToolboxItem, SnapPoint snapPoint)
		{
			if (connectorToolboxItem != null && connectorToolboxItem.ConnectorType == typeof(PipeConnectorViewModel))
			{
				var pipe = GetVisualFromSnapPoint(snapPoint);
				if (IsPipe(pipe))
				{
					Drawing.HighlightVisual = (VrfCommunication) pipe;
					return true;
				}

				return false;
			}

			return base.CanDropConnector(connectorToolboxItem, snapPoint);
		}

		/// <summary>
		/// Like CanDropConnector, a positive answer highlights the target indoor as a side effect.
		/// </summary>
		private bool CanDropIndoor(TListItem indoorItem, SnapPoint snapPoint)
		{
			var indoor = GetVisualFromSnapPoint(snapPoint);
			if (IsIndoor(indoor))
			{
				Drawing.HighlightVisual = (SystemVisual) indoor;
				return true;
			}

			return false;
		}



		/// <summary>
		/// Null, and any snap point that is not an object snap, yield null, which the IsPipe and
		/// IsIndoor checks then reject.
		/// </summary>
		private Visual GetVisualFromSnapPoint(SnapPoint snapPoint)
		{
			var objectSnap = snapPoint as ObjectSnapPoint;
			return objectSnap != null ? objectSnap.Owner : null;
		}

		public SplitMountingPanel(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage, SystemViewModel systemViewModel, IViewModelContainer viewModelContainer)
			: base(drawingStorage, systemViewModel, viewModelContainer)
		{
		}

		/// <summary>
		/// Subscription happens after base setup. Drawings that are not MountingDrawing get no tool
		/// hooks.
		/// </summary>
		internal override void AcceptDrawing(VrfDrawing vrfDrawing)
		{
			base.AcceptDrawing(vrfDrawing);

			var mountingDrawing = vrfDrawing as MountingDrawing;
			if (mountingDrawing == null)
				return;

			mountingDrawing.Subscribe(typeof(LanriDor.Design.Tools.Mounting.SplitPipeEditTool),
				SplitPipeEditToolActivated, SplitPipeEditToolDeactivated);
		}

		/// <summary>
		/// Mirrors AcceptDrawing, so the handlers attached there are detached from the same tool
		/// type.
		/// </summary>
		internal override void ReleaseDrawing(VrfDrawing vrfDrawing)
		{
			base.ReleaseDrawing(vrfDrawing);

			var mountingDrawing = vrfDrawing as MountingDrawing;
			if (mountingDrawing == null)
				return;

			mountingDrawing.Unsubscribe(typeof(LanriDor.Design.Tools.Mounting.SplitPipeEditTool),
				SplitPipeEditToolActivated, SplitPipeEditToolDeactivated);
		}

		/// <summary>
		/// The tool's elevation and connection events stay wired only while it is active; the
		/// deactivation handler removes the same two handlers.
		/// </summary>
		private void SplitPipeEditToolActivated(object sender, LanriDor.Design.Tools.ToolEventArgs e)
		{
			var tool = e.Tool as LanriDor.Design.Tools.Mounting.SplitPipeEditTool;
			if (tool != null)
			{
				tool.GetEvelation += VrfCommunicationToolOnGetEvelation;
				tool.ConnectedToConnector += CommunicationToolOnConnectedToConnector;
			}
		}

		private void SplitPipeEditToolDeactivated(object sender, LanriDor.Design.Tools.ToolEventArgs e)
		{
			var tool = e.Tool as LanriDor.Design.Tools.Mounting.SplitPipeEditTool;
			if (tool != null)
			{
				tool.GetEvelation -= VrfCommunicationToolOnGetEvelation;
				tool.ConnectedToConnector -= CommunicationToolOnConnectedToConnector;
			}
		}

		/// <summary>
		/// A split system is built only when the base drop yields exactly one OutdoorViewModel;
		/// SingleOrDefault throws if the base returns more than one item. The base result is
		/// returned unchanged.
		/// </summary>
		protected override IEnumerable<IOutdoorViewModel> HandleDropOutdoor(Point2D globalPoint, SnapPoint snapPoint)
 		{
			var result = base.HandleDropOutdoor(globalPoint, snapPoint);
			var viewModel = result.SingleOrDefault() as OutdoorViewModel;
			if (viewModel != null)
			{
				SplitSystemBuilder.CreateSplitSystem(viewModel.ViewModelContainer, viewModel, globalPoint);
			}
			return result;
		}
	}
}
