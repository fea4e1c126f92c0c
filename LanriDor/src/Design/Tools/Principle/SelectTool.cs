/*
 * Selection tool for the principle drawing that also moves the selected units by dragging. During
 * a drag it stores the start and current mouse positions and, while in draw mode, renders a
 * preview: a grey square at each unit's old place, a blue or red square at its grid-snapped drop
 * place, and the unit drawn at the raw offset. On drag end it re-derives a grid-aligned offset,
 * refuses drops that are blocked or move nothing, and otherwise records disconnect, move and
 * reconnect actions for all movable view models in one transaction between suspended and resumed
 * calculations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using IMovable = Vrf.Presentation.IMovable;
using Vrf.Presentation.Actions.Principle;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Design.Tools.Principle
{

	public sealed class SelectTool : SelectToolBase
	{
		/// <summary>
		/// Mouse position when the current drag began; set only on the initial drag event.
		/// </summary>
		private Vrf.Point2D _startLocation;
		private Vrf.Point2D _endLocation;
		/// <summary>
		/// True while a drag of a movable selection is in progress; RenderViewModels draws the
		/// preview only then.
		/// </summary>
		private bool _isDrawMode;

		public SelectTool(Vrf.Design.Drawing drawing)
			: base(drawing)
		{
		}

		internal PrincipleDrawing Drawing
		{
			get
            {
                return (PrincipleDrawing)base.Drawing;
            }
		}


		/// <summary>
		/// In a split system only interface adaptor view models move; otherwise every view model
		/// implementing IMovable does.
		/// </summary>
		internal IEnumerable<IMovable> MovableViewModels
		{
			get
			{
				if (!Drawing.System.SplitSystem)
				{
					return ViewModels.OfType<IMovable>();
				}

				return ViewModels.OfType<InterfaceAdaptorViewModel>().Cast<IMovable>();
			}
		}

		public override bool MouseDrag(MouseDragData mouseArgs, Vrf.IViewport viewport)
		{
			if (!base.MouseDrag(mouseArgs, viewport))
			{
				// Base rejected the drag, so leftover snap markers are cleared.
				Drawing.ClearSnapPoints();
				return false;
			}

			if (SelectedVisual != null && SelectedVisual.ViewModel is IMovable)
			{
				if (mouseArgs.InitialDrag)
				{
					_startLocation = mouseArgs.InitialLocation;
					_isDrawMode = true;
				}

				_endLocation = mouseArgs.Location;
				// Refresh triggers DoRender so the preview follows the mouse.
				Drawing.Refresh();

				return true;
			}

			return false;
		}

		public override bool MouseEndDrag(MouseDragData mouseArgs, Vrf.IViewport viewport)
		{
			_endLocation = mouseArgs.Location;
			bool successfulDrag = base.MouseEndDrag(mouseArgs, viewport);
			_isDrawMode = false;

			if (successfulDrag && SelectedVisual != null && SelectedVisual.ViewModel is IMovable)
			{
				_isDrawMode = false;

				// Worked offset: start (100,100), end (137,112) gives a raw offset (37,12); if the
				// selected unit at (100,100) snaps to (150,100), the offset becomes (50,0) and is
				// applied to every moving unit.
				Point distance = (Point)_endLocation.Subtract(_startLocation);
				Point location = Drawing.SnapToMajorGrid(((IMovable)SelectedVisual.ViewModel).Location.Add(distance));
				distance = location.Subtract((Point)_startLocation);

				// A single unit that cannot land on its snapped target blocks the whole move.
				bool cannotDrop = MovableViewModels.Any(viewModel => !CanDropUnit(viewModel, Drawing.SnapToMajorGrid(viewModel.Location.Add(distance)), viewport));

				if (cannotDrop || IsDropInSameLocation(distance))
				{
					Drawing.ClearSnapPoints();
					Drawing.Refresh();
					return false;
				}
	
				using (var transaction = Drawing.System.ActionManager.CreateTransaction())
				{
					// Calculations are suspended for the batch and resumed before commit so they
					// run once on the final state.
					Drawing.System.RecordSuspendCalculationsAction();

					// Captured as an array before any move so the disconnect set is fixed.
					var itemViewModels = MovableViewModels.OfType<ItemViewModel>().ToArray();
					DisconnectAll(itemViewModels);
 
					foreach (IMovable viewModel in MovableViewModels)
					{
						Point dropLocation = Drawing.SnapToMajorGrid(viewModel.Location.Add(distance));
						Drawing.System.RecordMoveAction(viewModel, viewModel.Location, dropLocation);
						// Reconnection is attempted at each unit's new place right after its move
						// is recorded.
						TryConnect(viewport, viewModel as ItemViewModel);
					}

					// Group routes are recomputed only when a moved indoor unit belongs to a
					// group.
					if (MovableViewModels.OfType<IndoorViewModel>().Any(indoor => indoor.HasGroup))
					{
						Drawing.System.Project.UpdateAllGroupRoutes();
					}

                    Drawing.System.RecordResumeCalculationsAction();
                    Drawing.System.RecordSaveCurrentActiveSystemAction();

					transaction.Commit();
				}

				Drawing.ClearSnapPoints();
				Drawing.Refresh();

				return true;
			}

			return successfulDrag;
		}

		public override bool MouseDragCanceled(MouseButtons mouseButton)
		{
			_isDrawMode = false;
			return base.MouseDragCanceled(mouseButton);
		}

		protected override void DoRender(System.Drawing.Graphics g, Vrf.IViewport viewport)
		{
			base.DoRender(g, viewport);
			RenderViewModels(g, viewport);
		}

		private void RenderViewModels(System.Drawing.Graphics g, Vrf.IViewport viewport)
		{
			if (!_isDrawMode || SelectedVisual == null || !(SelectedVisual.ViewModel is IMovable))
			{
				return;
			}

			// Preview squares are one major grid step wide, centred on each point by subtracting
			// half a step.
			Size2D gridSize = new Size2D(Drawing.System.MajorGridStep, Drawing.System.MajorGridStep);
			Point distance = (Point)_endLocation.Subtract(_startLocation);
			Point location = Drawing.SnapToMajorGrid(((IMovable)SelectedVisual.ViewModel).Location.Add(distance));
			// Same offset derivation as MouseEndDrag, so the preview squares match where the drop
			// will land.
			Point distanceToLocation = location.Subtract((Point)_startLocation);

			foreach (var viewModel in MovableViewModels.OfType<ItemViewModel>())
			{
				Point point = viewModel.Location;
				Point newLocation = point.Add(distance);

				Point dropLocation = Drawing.SnapToMajorGrid(point.Add(distanceToLocation));
				Point gridRectangleLocation = dropLocation.Subtract(Drawing.System.MajorGridStep / 2);

				// Semi-transparent blue for a valid drop target, semi-transparent red for a
				// blocked one.
				Color rectangleBackgroundColor = (CanDropUnit(viewModel, dropLocation, viewport)) ? Color.FromArgb(100, 50, 175, 255) : Color.FromArgb(100, 255, 50, 50);

				using (SolidBrush brush = new SolidBrush(Color.FromArgb(25, 50, 50, 50)))
				{
					viewport.FillRectangle(g, brush, new Vrf.Rectangle(point.Subtract(Drawing.System.MajorGridStep / 2), gridSize));
				}

				using (SolidBrush brush = new SolidBrush(rectangleBackgroundColor))
				{
					viewport.FillRectangle(g, brush, new Vrf.Rectangle(gridRectangleLocation, gridSize));
				}

				Visual visual = Drawing.GetViewFromViewModel(viewModel);
				// Location is changed only for the render call and restored straight after, so the
				// model keeps its real position during the drag.
				viewModel.Location = newLocation;
				visual.Render(g, viewport);
				viewModel.Location = point;
			}

			Drawing.Refresh();
		}

		/// <summary>
		/// Records a disconnect for every end point of each unit except group wires; group wire
		/// links are left intact.
		/// </summary>
		private void DisconnectAll(IEnumerable<ItemViewModel> itemViewModels)
		{
			foreach (ItemViewModel itemViewModel in itemViewModels)
			{
				var endPoints = itemViewModel.GetEndPoints<CommunicationViewModel, ItemViewModel>().Where(endPoint => !(endPoint.Communication is GroupWireViewModel)).ToArray();

				foreach (IEndPoint<CommunicationViewModel, ItemViewModel> endPoint in endPoints)
				{
					Drawing.System.RecordDisconnectAction(itemViewModel, endPoint);
				}

				var controlWireEndPoints = endPoints.Where(endPoint => endPoint.Communication is ControlWireViewModel).ToArray();

				// A unit with exactly two control wire ends has a wire passing through it, so both
				// ends are recorded for a merge action.
				if (controlWireEndPoints.Length == 2)
				{
					MergeCommunicationAction action = new MergeCommunicationAction(Drawing.System, controlWireEndPoints[0], controlWireEndPoints[1]);
					Drawing.ActionManager.RecordAction(action);
				}
			}
		}

		/// <summary>
		/// In the wires schema a principle unit tries both its outdoor-side and indoor-side
		/// connection points; other schemas try the unit location; only unconnected VRF snap points
		/// qualify.
		/// </summary>
		private void TryConnect(Vrf.IViewport viewport, ItemViewModel viewModel)
		{
			if (viewModel == null || !viewModel.CanConnectToCommunications)
			{
				return;
			}

			if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
			{
				var principleViewModel = viewModel as PrincipleItemViewModel;

				if (principleViewModel != null)
				{
					SnapPoint snapPoint = GetSnapPoint(principleViewModel.WireConnection.OutdoorSidePoint, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, viewModel).Where(snap => snap is VrfSnapPoint), false);
					TryConnectAnyItem(viewModel, snapPoint);

					snapPoint = GetSnapPoint(principleViewModel.WireConnection.IndoorSidePoint, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, viewModel).Where(snap => snap is VrfSnapPoint), false);
					TryConnectAnyItem(viewModel, snapPoint);
				}
			}
			else
			{
				SnapPoint snapPoint = GetSnapPoint(viewModel.Location, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, viewModel).Where(snap => snap is VrfSnapPoint), false);
				TryConnectAnyItem(viewModel, snapPoint);
			}
		}

		private void TryConnectAnyItem(ItemViewModel viewModel, SnapPoint snapPoint)
		{
			VrfSnapPoint vrfSnapPoint = snapPoint as VrfSnapPoint;
			// Connects only when the snap point offers a free end point and the unit accepts that
			// end point.
			if (vrfSnapPoint != null && vrfSnapPoint.CanConnect && viewModel.CanConnect(vrfSnapPoint.AvailableEndPoint))
			{
				Drawing.System.RecordConnectAction(viewModel, vrfSnapPoint.AvailableEndPoint);
			}
		}

		private bool CanDropUnit(object droppedObject, Point location, Vrf.IViewport viewport)
		{
			// A cell already held by a moving unit counts as free, since that unit moves too;
			// otherwise the drawing decides.
			return MovableViewModels.Any(unit => MathUtils.Equals(unit.Location, location)) || Drawing.CanDropUnit(droppedObject, location, viewport);
		}

		private bool IsDropInSameLocation(Point distance)
		{
			// True when every movable unit would snap back to its current location, making the
			// move a no-op.
			return MovableViewModels.All(viewModel => MathUtils.Equals(Drawing.SnapToMajorGrid(viewModel.Location.Add(distance)), viewModel.Location));
		}
	}
}
