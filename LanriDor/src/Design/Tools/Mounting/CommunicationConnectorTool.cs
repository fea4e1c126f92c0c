/*
 * Drives mouse editing of a communication connector on a mounting drawing: dragging moves it and
 * may connect it to a nearby snap point, and a double click jumps to its counterpart in another
 * system part. During a left drag the view model's location follows the cursor, and a connectable
 * snap owner is highlighted. When the drag ends, the move and any connection are recorded in one
 * undo transaction, using the start saved in _startLocation. Snap lookups during dragging go
 * through SnapPointFilter, and CanConnect decides whether a snap point may be joined.
 */
using System.Linq;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Components;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
	internal sealed class CommunicationConnectorTool : VrfTool<CommunicationConnector>
	{
		public CommunicationConnectorTool(VrfDrawing drawing, LanriDor.Design.Visuals.Mounting.CommunicationConnector target)
			: base(drawing, target)
		{
		}

		public new MountingDrawing Drawing
		{
			get { return (MountingDrawing) base.Drawing; }
		}

		/// <summary>
		/// The view model stores a location local to the system part; this converts it to world
		/// coordinates for snapping.
		/// </summary>
		public Point2D Location
		{
			get { return Drawing.SystemPart.ToWorld(Target.ViewModel.Location); }
		}

		public override bool MouseDown(MouseInputData args, IViewport viewport)
		{
			var result = base.MouseDown(args, viewport);

			// A snap lookup at the connector's current world position, with no filter, happens
			// only when the base handled the press, no control point is selected and the button is
			// left.
			if (result && SelectedControlPoint == null && args.Button == System.Windows.Forms.MouseButtons.Left)
			{
				GetSnapPoint(Location, viewport.SnapDistance, null, true);
			}

			return result;
		}

		public override bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
		{
			if (base.MouseClick(mouseArgs, viewport))
			{
				return true;
			}


			if (mouseArgs.Button == System.Windows.Forms.MouseButtons.Left && mouseArgs.Clicks == 2)
			{
				var viewModel = Target.ViewModel;

				// SingleOrDefault yields null when no end point's communication lies in another
				// system part and throws when more than one does.
				var firstEndPointViewModel =
					viewModel.GetEndPoints()
							.SingleOrDefault(
								endPoint => endPoint.Communication.SystemPart != Drawing.SystemPart);

				// A project connector jumps to its opposite connector, switching the active system
				// first if needed, or offers a context menu when it has none; other connectors
				// jump to the system part found above, if any.
				if (viewModel is IProjectConnector)
				{
					var firstCommunicationConnectorViewModel = viewModel as IProjectConnector;
					if (firstCommunicationConnectorViewModel.OppositeItemViewModel != null)
					{
						Target.ViewModel.Selected = false;
						Drawing.SystemPart.SelectedItems.Remove(Target.ViewModel);

						var cc = (CommunicationConnectorViewModel) firstCommunicationConnectorViewModel.OppositeItemViewModel;

						var systemPart = cc.SystemPart;
						systemPart.SystemViewModel.SwitchActiveSystemIfNeeded(systemPart, Drawing.System.ActiveSchema);

						TfrmMain.ActiveSystemTab.ActiveDrawingPanel.MoveToPoint(cc.GetWorldLocation(systemPart), viewport.ToScreen(mouseArgs.Location));
					}
					else
					{
						(viewport as MountingPanel).AddProjectConnectorContextMenu(viewModel);
					}
				}
				else if (firstEndPointViewModel != null)
				{
					Target.ViewModel.Selected = false;
					Drawing.SystemPart.SelectedItems.Remove(Target.ViewModel);

					var systemPart = firstEndPointViewModel.Communication.SystemPart;

					Drawing.System.SetActiveSystemPart(systemPart);
					TfrmMain.ActiveSystemTab.ActiveDrawingPanel.MoveToPoint(viewModel.GetWorldLocation(systemPart), viewport.ToScreen(mouseArgs.Location));
				}

				// Every left double click, whether or not a jump happened, clears snap points,
				// drops the tool and is reported as handled.
				Drawing.ClearSnapPoints();

				Drawing.SetTool(null);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Local location of the view model when the drag began, used as the start of the recorded
		/// move.
		/// </summary>
		private Point2D _startLocation;

		public override bool MouseDrag(MouseDragData args, IViewport viewport)
		{
			if (!base.MouseDrag(args, viewport))
			{
				if (args.Button == System.Windows.Forms.MouseButtons.Left)
				{
					if (args.InitialDrag)
					{
						_startLocation = Target.ViewModel.Location;
					}

					// During the drag the connector follows the cursor's local point, not the snap
					// point; the snap point only decides what to highlight.
					var snapPoint = GetSnapPoint(Location, viewport.SnapDistance, SnapPointFilter, false);

					if (CanConnect(snapPoint))
					{
						Drawing.HighlightVisual = ((VrfSnapPoint) snapPoint).Owner;
					}

					var localPoint = ((ICoordinateSystem) Drawing.SystemPart).ToLocal(args.Location);
					Target.ViewModel.Location = localPoint;

					Drawing.Refresh();

					return true;
				}
			}

			return false;
		}

		public override bool MouseEndDrag(MouseDragData args, IViewport viewport)
		{
			if (args.Button != System.Windows.Forms.MouseButtons.Left)
			{
				return base.MouseEndDrag(args, viewport);
			}
			// Non-left drags go straight to the base; a left drag ends by snapping once more and
			// recording everything in one transaction.
			var snapPoint = GetSnapPoint(Location, viewport.SnapDistance, SnapPointFilter, false);

			using (var transaction = Drawing.System.ActionManager.CreateTransaction())
			{
				Drawing.System.RecordSuspendCalculationsAction();

				var objectSnapPoint = snapPoint as ObjectSnapPoint;
				// No move is recorded when the snap point is one of Target's own object snap
				// points; otherwise the connector lands on the snap location, or on the cursor
				// when nothing snapped.
				if (objectSnapPoint == null || objectSnapPoint.Owner != Target)
				{
					var newLocation = ((ICoordinateSystem) Drawing.SystemPart).ToLocal(snapPoint != null ? snapPoint.Location : args.Location);
					var startLocation = _startLocation;
					Drawing.System.RecordMoveItemAction(Target.ViewModel, startLocation, newLocation, null);
				}

				VrfSnapPoint vrfSnapPoint;
				if (CanConnect(snapPoint, out vrfSnapPoint))
				{
					vrfSnapPoint.Owner.ViewModel.ClearEndPointElevations();
					Drawing.System.RecordConnectAction(Target.ViewModel, vrfSnapPoint.AvailableEndPoint);

					if (Target.ViewModel is IProjectConnector && ((IProjectConnector) Target.ViewModel).OppositeItemViewModel == null)
					{
						(viewport as MountingPanel).AddProjectConnectorContextMenu(Target.ViewModel);
					}
				}

				// Commit happens only when the transaction holds more than one action, the suspend
				// step having been recorded first; only then are group actions (for group wire
				// connectors), resume and save recorded. Otherwise the transaction ends
				// uncommitted when the using block closes.
				if (transaction.ActionsCount > 1)
				{
					if (Target is GroupWireConnector)
					{
						Drawing.System.GroupManager.RecordActions();
					}

					Drawing.System.RecordResumeCalculationsAction();
					Drawing.System.RecordSaveCurrentActiveSystemAction();

					transaction.Commit();
				}
			}

			Drawing.ClearSnapPoints();

			return base.MouseEndDrag(args, viewport);
		}

		private bool CanConnect(SnapPoint snapPoint)
		{
			VrfSnapPoint dummyResult;
			return CanConnect(snapPoint, out dummyResult);
		}
		/// <summary>
		/// Returns false with a null out value when the view model cannot connect to
		/// communications; otherwise the snap point must be a VrfSnapPoint that allows connecting
		/// and whose available end point the view model accepts, and the out value may be set even
		/// when the result is false.
		/// </summary>
		private bool CanConnect(SnapPoint snapPoint, out VrfSnapPoint vrfSnapPoint)
		{
			vrfSnapPoint = null;
			if (Target.ViewModel.CanConnectToCommunications)
			{
				vrfSnapPoint = snapPoint as VrfSnapPoint;
				return vrfSnapPoint != null && vrfSnapPoint.CanConnect && Target.ViewModel.CanConnect(vrfSnapPoint.AvailableEndPoint);
			}
			return false;
		}

		/// <summary>
		/// Passes candidates through FilterConnectedEndPoints and then FilterOwnSnapPoints, both
		/// given Target.
		/// </summary>
		private System.Collections.Generic.IEnumerable<Vrf.Design.Snaps.ObjectSnapPoint> SnapPointFilter(System.Collections.Generic.IEnumerable<Vrf.Design.Snaps.ObjectSnapPoint> snapPoints)
		{
			return snapPoints.FilterConnectedEndPoints(Target).FilterOwnSnapPoints(Target);
		}
	}
}
