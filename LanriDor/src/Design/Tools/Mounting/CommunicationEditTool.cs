/*
 * Edits a mounting communication on the drawing: it inserts or replaces communication points,
 * drops solenoids or ball valves onto it, drags the whole communication together with the items at
 * its ends, and finishes control point moves by reconnecting or branching. A whole-communication
 * drag runs in a fixed order. MouseDrag with InitialDrag stores the grab location and the
 * grab-to-location offset, later MouseDrag calls move view models directly through Move without
 * recording, and MouseEndDrag records the net move in one transaction through RecordMove.
 * MouseDragCanceled reverses the live moves instead. The drag fields and _movedItems are shared by
 * these calls.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.Actions.Mounting;
using System.Windows.Forms;
using Vrf.Presentation;
using CommunicationConnector = LanriDor.Design.Visuals.Mounting.CommunicationConnector;

#endregion

namespace LanriDor.Design.Tools.Mounting
{
	internal abstract class CommunicationEditTool<TVrfCommunication> : CommunicationTool<TVrfCommunication>, IVrfCommunicationEditTool
		where TVrfCommunication : MountingCommunication
	{
		#region Fields

		/// <summary>
		/// World location where the current whole-communication drag started. It is copied into
		/// _endLocation after an end drag, so a later cancel computes a zero offset.
		/// </summary>
		private Point2D _startLocation;
		private Point2D _endLocation;
		/// <summary>
		/// Vector from the grab point to Target's location, so the location follows the cursor.
		/// Example: location (10,5) and grab (12,8) give (-2,-3); dragging to (20,10) gives a move
		/// of (8,2), putting the location at (18,7), the cursor plus this offset.
		/// </summary>
		private Size2D _offset;
		/// <summary>
		/// Items already moved in the current Move or RecordMove pass. This keeps an item that sits
		/// on both ends from being moved twice. Each pass clears it first.
		/// </summary>
		private readonly List<ItemViewModel> _movedItems = new List<ItemViewModel>();

		#endregion

		#region Constructors

		protected CommunicationEditTool(VrfDrawing drawing, TVrfCommunication target) : base(drawing, target)
		{
		}

		#endregion

		#region Properties
		/// <summary>
		/// Set to the snap point as a VrfSnapPoint (null if it is another kind) each time
		/// AddNewCommunicationPoint passes its guard.
		/// </summary>
		public object CommandParameter { get; protected set; }

		#endregion

		#region Methods

		/// <summary>
		/// Does nothing unless a point type and a snap point are given and Target allows the point.
		/// If the snap has no related communication point, a new point is created after the point
		/// that precedes the click. Otherwise, Elevation asks for the elevation of that point, and
		/// any other type replaces it.
		/// </summary>
		public void AddNewCommunicationPoint(PointType newPointType, ObjectSnapPoint snapPoint, IViewport viewport)
		{
			if (newPointType != PointType.None && snapPoint != null && Target.CanCreateNewPoint(newPointType, snapPoint, viewport))
			{
				var worldClick = snapPoint.Location;

				var newPointMatch = snapPoint as VrfSnapPoint;
				CommandParameter = newPointMatch;
				var communicationPoint = newPointMatch == null ? null : newPointMatch.RelatedPoint as CommunicationPointViewModel;

				if (communicationPoint == null)
				{
					CreateNewPoint(worldClick, newPointType, Target.ViewModel.IndexOfCommunicationPointBeforePoint(worldClick));
				}
				else
				{
					if (newPointType == PointType.Elevation)
					{
						var breakCommunicationPoint = communicationPoint as BreakPointViewModel;
						if (breakCommunicationPoint != null)
						{
							// A break point has two halves. The hit test picks the first half when
							// the click lies on it, otherwise the second half.
							var point = Target.CommunicationPoints.HitTestFirstPoint(worldClick, viewport, breakCommunicationPoint)
								? breakCommunicationPoint.FirstPoint
								: breakCommunicationPoint.SecondPoint;
							OnGetEvelation(point);
						}
						else
						{
							OnGetEvelation(communicationPoint);
						}
					}
					else
					{
						// The replacement is inserted next to the old point and the old point is
						// deleted inside one transaction, so a single undo restores it.
						// Calculations are suspended around both steps.
						using(var transaction = Drawing.ActionManager.CreateTransaction())
						{
							var newCommunicationPoint = CreateNewPointInstance(newPointType, worldClick);

							Drawing.System.RecordSuspendCalculationsAction();
							Drawing.ActionManager.RecordAction(new InsertPointAction(Target.ViewModel, newCommunicationPoint, communicationPoint));
							Drawing.ActionManager.RecordAction(new DeletePointAction(Target.ViewModel, communicationPoint));
							Drawing.System.RecordResumeCalculationsAction();
							Drawing.System.RecordSaveCurrentActiveSystemAction();

							transaction.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// T picks the view model to create. Any other T adds nothing but still commits an empty
		/// transaction. The new item goes to the snap location. It is either connected to a free
		/// end point, or placed between the two halves of a split communication.
		/// </summary>
		public void DropVisual<T>(ObjectSnapPoint snapPoint, IViewport viewport)
		{
			using (var transaction = Drawing.ActionManager.CreateTransaction())
			{
				ItemViewModel newItem = null;

				if (typeof(T) == typeof(SolenoidModel))
				{
					newItem = new SolenoidViewModel { Location = snapPoint.Location };
				}
				else if (typeof(T) == typeof(ExtensionBallValveModel))
				{
					newItem = new ExtensionBallValveViewModel { Location = snapPoint.Location };
				}
				else if (typeof(T) == typeof(BallValveModel))
				{
					newItem = new SimpleBallValveViewModel { Location = snapPoint.Location };
				}

				if (newItem != null)
				{
					Drawing.System.RecordAddViewModelAction(Drawing.SystemPart, newItem);
					var vrfPoint = snapPoint as VrfSnapPoint;
					// Connect directly only when the snap offers an end point that is still
					// unconnected.
					if (vrfPoint != null && vrfPoint.CanConnect && vrfPoint.AvailableEndPoint != null && vrfPoint.AvailableEndPoint.IsConnected == false)
					{
						Drawing.System.RecordConnectAction(newItem, vrfPoint.AvailableEndPoint);
					}
					else
					{
						SplitCommunicationAction action = null;
						// A VrfSnapPoint whose related point is not a communication point leaves
						// action null, so the item is added without connections.
						if (vrfPoint != null)
						{
							var communicationPoint = vrfPoint.RelatedPoint as CommunicationPointViewModel;
							if (communicationPoint != null)
							{
								action = new SplitCommunicationAction(Drawing.System, Drawing.SystemPart, Target.ViewModel, communicationPoint);
								Drawing.ActionManager.RecordAction(action);
							}
						}
						else
						{
							action = new SplitCommunicationAction(Drawing.System, Drawing.SystemPart, Target.ViewModel, snapPoint.Location);
							Drawing.ActionManager.RecordAction(action);
						}
						if (action != null)
						{
							// After a split, the item joins the end of the first piece (EndPoint2)
							// to the start of the second piece (EndPoint1).
							Drawing.System.RecordConnectAction(newItem, action.FirstVisual.EndPoint2);
							Drawing.System.RecordConnectAction(newItem, action.SecondVisual.EndPoint1);
						}
					}
				}

				transaction.Commit();
			}
		}

		/// <summary>
		/// Only left-button drags with no selected control point move the whole communication.
		/// Other drags return the base result.
		/// </summary>
		public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
		{
			bool result = base.MouseDrag(mouseArgs, viewport);
			if (mouseArgs.Button == MouseButtons.Left && SelectedControlPoint == null)
			{
				if (mouseArgs.InitialDrag)
				{
					_startLocation = mouseArgs.InitialLocation;
					_endLocation = _startLocation;
					_offset = new Size2D( Target.ViewModel.Location.X - _startLocation.X, Target.ViewModel.Location.Y - _startLocation.Y);
					if (SelectedControlPoint != null)
					{
						GetSnapPoint(_startLocation, viewport.SnapDistance, null, true);
					}

					return true;
				}

				_endLocation = mouseArgs.Location;
				var offset = new Size2D(_endLocation.X - Target.ViewModel.Location.X + _offset.Width, _endLocation.Y - Target.ViewModel.Location.Y + _offset.Height);
				// The live move changes view models without recording anything. Undo history is
				// written once, in MouseEndDrag.
				Move(offset);
				Drawing.Refresh();
				return true;
			}

			return result;
		}

		/// <summary>
		/// Reverses the live moves by the accumulated distance. Example: start (0,0) and end (5,2)
		/// move everything by (-5,-2). This branch does not check the button.
		/// </summary>
		public override bool MouseDragCanceled(MouseButtons mouseButton)
		{
			bool result = base.MouseDragCanceled(mouseButton);
			if (SelectedControlPoint == null)
			{
				var offset = _endLocation.Subtract(_startLocation);
				Move(new Size2D(-offset.X, -offset.Y));
				_endLocation = _startLocation;
				Drawing.Refresh();
				return true;
			}

			return result;
		}

		/// <summary>
		/// Uses the same offset formula as MouseDrag, but records the move in a transaction with
		/// calculations suspended, then saves the active system.
		/// </summary>
		public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
		{
			var result = base.MouseEndDrag(mouseArgs, viewport);
			if (mouseArgs.Button == MouseButtons.Left && SelectedControlPoint == null)
			{
				_endLocation = mouseArgs.Location;
				var offset = new Size2D(_endLocation.X - Target.ViewModel.Location.X + _offset.Width, _endLocation.Y - Target.ViewModel.Location.Y + _offset.Height);
				using (var transaction = Drawing.System.ActionManager.CreateTransaction())
				{
					Drawing.System.RecordSuspendCalculationsAction();
					RecordMove(offset);
					Drawing.System.RecordResumeCalculationsAction();
					Drawing.System.RecordSaveCurrentActiveSystemAction();
					transaction.Commit();
				}
				// Resets the drag distance to zero so later cancels or records start fresh.
				_endLocation = _startLocation;
				Drawing.Refresh();
				return true;
			}
			return result;
		}

		/// <summary>
		/// Records a disconnect only when the end point is connected, so an unconnected end adds no
		/// action.
		/// </summary>
		protected virtual void Disconnect(IEndPoint<CommunicationViewModel, ItemViewModel> connection)
		{
			if (connection.IsConnected)
			{
				var item = connection.Item;
				Drawing.System.RecordDisconnectAction(item, connection);
			}
		}

		/// <summary>
		/// The early return skips an increasing pipe point that has not moved. For a start or end
		/// point, dropping it back on the item it is already connected to snaps it to that item.
		/// For a solenoid, that drop also changes the slot number. Any other drop disconnects,
		/// checks connections and collects branch actions before recording the move.
		/// </summary>
		protected virtual void OnFinishMove(Point2D worldClick, IViewport viewport, CommunicationPointViewModel communicationPoint, Point2D startLocation)
		{
			if (startLocation == communicationPoint.Location && communicationPoint.Owner is PipeViewModel && ((PipeViewModel)communicationPoint.Owner).Model.IsIncreasingPipe)
			{
				return;
			}

			var snapPoint = GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);
			using (var transaction = Drawing.ActionManager.CreateTransaction())
			{
				Drawing.System.RecordSuspendCalculationsAction();

				ItemViewModel connectionItem = null;
				var actions = new List<IAction>();

				if (communicationPoint == Target.ViewModel.StartPoint || communicationPoint == Target.ViewModel.EndPoint)
				{
					// The end point is paired with EndPoint2 and the start point with EndPoint1.
					var connection = communicationPoint == Target.ViewModel.EndPoint ? Target.ViewModel.EndPoint2 : Target.ViewModel.EndPoint1;
					connectionItem = connection.Item;

					var snpointPoint = snapPoint as ObjectSnapPoint;
					var snpointOwner = snpointPoint == null ? null : snpointPoint.Owner as SystemVisual;
					if (snpointOwner != null && snpointOwner.ViewModel == connectionItem)
					{
						// Connector locations are local to the system part, so they are converted
						// to world coordinates before placing the control point.
						var connectionItemLocation = connectionItem is CommunicationConnectorViewModel
														 ? Drawing.SystemPart.ToWorld(connectionItem.Location)
														 : connectionItem.Location;
						SelectedControlPoint.SetLocation(connectionItemLocation, viewport);

						var solenoid = connection.Item as SolenoidViewModel;
						if(solenoid != null)
						{
							var model = solenoid.Model;
							if (model != null)
							{
								// Finds the slot mapped to this connection. The new SlotNo comes
								// from the snap's X coordinate.
								var slot = model.EnumerateConnectionsToSlotsMapping().SingleOrDefault(conn => conn.Key == connection.Connection).Value;
								// The two invoke records put CorrectEndPointsCoordiates in
								// opposite argument positions around the SlotNo change, so the
								// correction accompanies the change in both directions.
								Drawing.System.RecordInvokeAction(null, () => solenoid.CorrectEndPointsCoordiates());
								Drawing.System.RecordSetPropertyAction(slot, "SlotNo", solenoid.GetSlotNo(snpointPoint.Location.X));
								Drawing.System.RecordInvokeAction(() => solenoid.CorrectEndPointsCoordiates(), null);
								Drawing.System.RecordResumeCalculationsAction();
								transaction.Commit();
							}									
						}																	
						return;
					}

					// The snap is queried again after disconnecting, and once more if Target still
					// exists in the system, so the result reflects the state after the disconnect.
					snapPoint = GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);
					Disconnect(connection);
					if(Drawing.System.SystemElementExist(Target.ViewModel))
						snapPoint = GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);

					CheckConnections(snapPoint, connection, communicationPoint);
					// Branch actions are only collected here. They are recorded after the control
					// point has been placed on the snap.
					actions.AddRange(CreateBranch(snpointPoint, connection, communicationPoint));
				}

				if (snapPoint != null)
				{
					SelectedControlPoint.SetLocation(snapPoint.Location, viewport);
				}

				foreach (var action in actions)
				{
					Drawing.ActionManager.RecordAction(action);
				}

				// The recorded move ends at the snap location when one was found, otherwise at the
				// raw click.
				Drawing.System.RecordCommunicationPointAction(communicationPoint, startLocation, snapPoint != null ? snapPoint.Location : worldClick);
				Target.ViewModel.Validate();
				if (connectionItem != null)
				{
					connectionItem.Validate();
				}

				Drawing.System.RecordResumeCalculationsAction();

				// Landing on a connector that is now one of Target's end items raises
				// OnConnectedToConnector.
				var snapPointCheck = snapPoint as ObjectSnapPoint;
				if (snapPointCheck != null)
				{
					var connector = snapPointCheck.Owner as CommunicationConnector;
					if (connector != null)
					{
						if (connector.ViewModel == Target.ViewModel.EndPoint1.Item || connector.ViewModel == Target.ViewModel.EndPoint2.Item)
						{
							var arg = new CommunicationConnectorEventArgs(connector.ViewModel);
							OnConnectedToConnector(arg);
						}
					}
				}

				Drawing.System.RecordSaveCurrentActiveSystemAction();
				transaction.Commit();
			}
		}

		/// <summary>
		/// Moves the communication first, then each end item once, starting from a cleared
		/// _movedItems.
		/// </summary>
		private void Move(Size2D offset)
		{
			_movedItems.Clear();
			Target.ViewModel.Move(offset);

			MoveEndPointItem(Target.ViewModel.EndPoint1, offset);
			MoveEndPointItem(Target.ViewModel.EndPoint2, offset);
		}

		private void MoveEndPointItem(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, Size2D offset)
		{
			if (endPoint.Item == null || _movedItems.Contains(endPoint.Item))
			{
				return;
			}

			var item = endPoint.Item;
			_movedItems.Add(item);
			// A connector is not shifted by the offset. It is placed at its end's communication
			// point, converted to local coordinates. Other items shift by the offset.
			if (item is CommunicationConnectorViewModel)
			{
				var communicationPoint = (CommunicationPointViewModel)endPoint.CommunicationPoint;
				item.Location = Drawing.SystemPart.ToLocal(communicationPoint.Location);
			}
			else
			{
				item.Move(offset);
			}

			// Moves the points of other communications attached to the item so they stay joined to
			// it.
			item.MoveConnections(offset, GetPointsForMove(item, Target.ViewModel));
		}

		/// <summary>
		/// The live moves are already applied, so the current location minus the drag distance
		/// gives the pre-drag location. Example: location (15,7) and distance (5,2) give (10,5).
		/// </summary>
		private void RecordMove(Size2D offset)
		{
			_movedItems.Clear();
			var distance = _endLocation.Subtract(_startLocation);
			var startLocation = Target.ViewModel.Location.Subtract(distance);

			Drawing.System.RecordMoveAction(Target.ViewModel, startLocation, Target.ViewModel.Location.Add(offset));

			RecordMoveEndPointItem(Target.ViewModel.EndPoint1, offset, distance);
			RecordMoveEndPointItem(Target.ViewModel.EndPoint2, offset, distance);
		}

		private void RecordMoveEndPointItem(IEndPoint<CommunicationViewModel, ItemViewModel> endPoint, Size2D offset, Point2D distance)
		{
			if (endPoint.Item == null || _movedItems.Contains(endPoint.Item))
			{
				return;
			}

			var item = endPoint.Item;
			_movedItems.Add(item);

			var pointsForMove = GetPointsForMove(item, Target.ViewModel);
			Point2D startLocation;
			if (item is CommunicationConnectorViewModel)
			{
				// A connector's start is its world location minus the distance. Both ends are
				// recorded in local coordinates.
				startLocation = Drawing.SystemPart.ToWorld(item.Location).Subtract(distance);
				var communicationPoint = (CommunicationPointViewModel)endPoint.CommunicationPoint;
				Drawing.System.RecordMoveItemAction(item, Drawing.SystemPart.ToLocal(startLocation), Drawing.SystemPart.ToLocal(communicationPoint.Location), pointsForMove);
			}
			else
			{
				startLocation = item.Location.Subtract(distance);
				Drawing.System.RecordMoveItemAction(item, startLocation, item.Location.Add(offset), pointsForMove);
			}
		}

		/// <summary>
		/// Returns the communication points of the item's end points that belong to other
		/// communications. Target's own points are excluded because Target moves itself. The result
		/// is evaluated lazily.
		/// </summary>
		private static IEnumerable<CommunicationPointViewModel> GetPointsForMove(ItemViewModel item, CommunicationViewModel communication)
		{
			return item.GetEndPoints<CommunicationViewModel>()
					   .Where(endPoint =>
								  {
									  return endPoint.Communication != communication;
								  })
					   .Select(endPoint =>
								   {
									   return endPoint.CommunicationPoint;
								   })
					   .OfType<CommunicationPointViewModel>()
					   ;
		}

		#endregion
	}
}
