/*
 * Moves a unit on a principle drawing by dragging it with the left mouse button. During the drag
 * it records the item's starting location and tracks the pointer. It snaps the pointer to the
 * major grid and highlights a visual the item could connect to. Rendering shades the start and
 * target grid cells and previews the item under the pointer. On a valid drop, a single transaction
 * records merges of communications, disconnections, a move and a save. Escape restores the start
 * position. _currentPosition has a value only while a drag preview is active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using IMovable = Vrf.Presentation.IMovable;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Tools.Principle
{
	internal class PrincipleItemTool<TVrfItem, TVrfItemModel> : VrfItemTool<TVrfItem, TVrfItemModel>
		where TVrfItem : SystemVisual
		where TVrfItemModel : ItemViewModel
	{
		/// <summary>
		/// The cast holds because the constructor only accepts a PrincipleDrawing.
		/// </summary>
		public PrincipleDrawing Drawing
		{
			get { return (PrincipleDrawing)base.Drawing; }
		}

		protected Point2D StartLocation { get { return _startLocation; } set { _startLocation = value; } }
		protected Point2D? CurrentPosition { get { return _currentPosition; } set { _currentPosition = value; } }

		private Point2D _startLocation;
		/// <summary>
		/// Set on each drag step and reset to null on end, cancel or Escape, which stops
		/// RenderTarget from drawing the preview.
		/// </summary>
		private Point2D? _currentPosition;

		public PrincipleItemTool(PrincipleDrawing drawing, TVrfItem target)
			: base(drawing, target)
		{
		}

		public override bool MouseDrag(MouseDragData mouseEventArgs, IViewport viewport)
		{
			// This tool handles the drag only when the base tool did not consume it.
			if (!base.MouseDrag(mouseEventArgs, viewport))
			{
				if (mouseEventArgs.Button == MouseButtons.Left)
				{
					// The first drag event only captures the baseline location, which the drop
					// offset and the Escape restore both rely on.
					if (mouseEventArgs.InitialDrag)
					{
						_startLocation = (Point2D)ViewModel.Location;
						return true;
					}
					_currentPosition = mouseEventArgs.Location;
					var schema = Drawing.System.ActiveSchema;
					var snapPointLocation = Drawing.SnapToMajorGrid(_currentPosition.Value);
					// In the wires schema, snapping is tested against the outdoor-side wire point
					// rather than the item location. The location is set to the snapped point just
					// long enough to read where that point would lie, then restored.
					if (schema == ActiveSchema.Wires)
					{
						var principleViewModel = ViewModel as PrincipleItemViewModel;
						if (principleViewModel != null)
						{
							Point old = ViewModel.Location;
							ViewModel.Location = snapPointLocation;
							snapPointLocation = (Point)principleViewModel.WireConnection.OutdoorSidePoint;
							ViewModel.Location = old;
						}
					}

					// The filter drops snap points already connected to Target, so the item cannot
					// snap onto its own connections.
					var snapPoint = GetSnapPoint((Point2D)snapPointLocation, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);
					var objectSnapPoint = snapPoint as ObjectSnapPoint;
					if (objectSnapPoint != null && CanConnect(snapPoint))
					{
						Drawing.HighlightVisual = objectSnapPoint.Owner as SystemVisual;
					}
					Drawing.Refresh();
					return true;
				}
			}
			return false;
		}

		public override bool MouseEndDrag(MouseDragData mouseEventArgs, IViewport viewport)
		{
			if (mouseEventArgs.Button == MouseButtons.Left)
			{
				_currentPosition = null;
				var movable = ((SystemVisual)Target).ViewModel as IMovable;
				if (movable != null)
				{
					// Puts the item back at _startLocation so the recorded MoveAction applies the
					// whole offset itself. For example, start (100,100) and current (130,90) give
					// a diff of (-30,10).
					var diff = new Size2D(-(movable.Location.X - _startLocation.X), -(movable.Location.Y - _startLocation.Y));
					movable.Move(diff);
					var location = Drawing.SnapToMajorGrid(mouseEventArgs.Location);
					// Dropping on the starting cell, or where CanDropUnit refuses, skips the
					// transaction and falls through to the base handler.
					if (!MathUtils.Equals(_startLocation, (Point2D)location) && Drawing.CanDropUnit(ViewModel, (Point2D)location, viewport))
					{
						using (var ti = Drawing.System.ActionManager.CreateTransaction())
						{
							// Merge actions are built before any disconnection, because
							// CreateMergeCommunicationsActionIfPossible reads the item's current
							// endpoints.
							var mergeCommunicationsActions = new List<Vrf.Presentation.Actions.Principle.MergeCommunicationAction>();
							var action = CreateMergeCommunicationsActionIfPossible<PipeViewModel>();
							if (action != null)
							{
								mergeCommunicationsActions.Add(action);
							}
							action = CreateMergeCommunicationsActionIfPossible<ControlWireViewModel>();
							if (action != null)
							{
								mergeCommunicationsActions.Add(action);
							}
							// ToList snapshots the endpoints, since disconnecting changes that
							// set; group wire endpoints stay connected.
							foreach (var connection in ViewModel.GetEndPoints<CommunicationViewModel, ItemViewModel>().Where(conn => !(conn.Communication is GroupWireViewModel)).ToList())
							{
								if (!(connection is IConnection<GroupWireModel, IndoorModel>))
								{
									Drawing.System.RecordDisconnectAction(ViewModel, connection);
								}
							}
							foreach (var mergeCommunicationsAction in mergeCommunicationsActions)
							{
								Drawing.System.ActionManager.RecordAction(mergeCommunicationsAction);
								mergeCommunicationsAction.Result.Validate();
							}
							// Offset from the start to the snapped drop point. For example, start
							// (100,100) and drop (140,100) give (40,0).
							var actualDiff = new Size2D(location.X - _startLocation.X, location.Y - _startLocation.Y);
							var moveAction = new Vrf.Presentation.Actions.MoveAction(movable, actualDiff) { Mergeable = true };
							Drawing.System.ActionManager.RecordAction(moveAction);
							// The base handler runs inside the transaction, so anything it records
							// is committed together with the move.
							var result = base.MouseEndDrag(mouseEventArgs, viewport);
							Drawing.System.RecordSaveCurrentActiveSystemAction();
							ti.Commit();
							return result;
						}
					}
				}
			}
			return base.MouseEndDrag(mouseEventArgs, viewport);
		}

		public override bool MouseDragCanceled(MouseButtons mouseButton)
		{
			Drawing.HighlightVisual = null;
			if (mouseButton == MouseButtons.Left)
			{
				_currentPosition = null;
				base.MouseDragCanceled(mouseButton);
				return true;
			}
			return base.MouseDragCanceled(mouseButton);
		}

		public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
		{
			// Escape only takes effect while the left button is held; other keys during the drag
			// are swallowed and return false.
			if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
				if (keyEventArgs.KeyCode == Keys.Escape)
				{
					Drawing.HighlightVisual = null;
					_currentPosition = null;
					var movable = ((SystemVisual)Target).ViewModel as IMovable;
					if (movable != null)
					{
						// Moves the item back to the location captured at drag start and ends the
						// tool.
						var diff = new Size2D(_startLocation.X - movable.Location.X, _startLocation.Y - movable.Location.Y);
						movable.Move(diff);
						Drawing.ViewModelContainer.ClearSelectedItems();
						Drawing.SetTool(null);
						Drawing.Refresh();
					}
				}
			}
			else
			{
				return base.KeyDown(keyEventArgs, viewport);
			}
			return false;
		}

		protected override void DoRender(Graphics g, IViewport viewport)
		{
			RenderTarget(g, viewport);
			base.DoRender(g, viewport);
		}

		protected override bool CanConnect(SnapPoint snapPoint)
		{
			if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
			{
				return base.CanConnect(snapPoint);
			}
			// Outside the wires schema, a snap point is only accepted if it already lies exactly
			// on the major grid.
			return base.CanConnect(snapPoint) && MathUtils.Equals(snapPoint.Location, (Point2D)Drawing.SnapToMajorGrid(snapPoint.Location));
		}

		protected override Point2D GetLocation(IViewport viewport, TVrfItemModel viewModel)
		{
			// Returns the outdoor-side wire point in the wires schema, matching the point
			// MouseDrag snaps against.
			var location = (Point2D)viewModel.Location;
			if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
			{
				var principleViewModel = viewModel as PrincipleItemViewModel;
				if (principleViewModel != null)
				{
					location = principleViewModel.WireConnection.OutdoorSidePoint;
				}
			}
			return location;
		}

		/// <summary>
		/// Yields a merge only when the item has exactly two endpoints of this communication type
		/// and they belong to different communications. Zero, one, three or more endpoints, or both
		/// ends of one communication, give null.
		/// </summary>
		private Vrf.Presentation.Actions.Principle.MergeCommunicationAction CreateMergeCommunicationsActionIfPossible<TCommunicationModel>()
			where TCommunicationModel : CommunicationViewModel
		{
			var currentConnections = ViewModel.GetEndPoints<CommunicationViewModel, ItemViewModel>().Where(conn => !(conn.Communication is GroupWireViewModel)).ToList();
			if (currentConnections != null)
			{
				var connections = currentConnections.Where(connection => connection.Communication is TCommunicationModel).ToList();
				if (connections.Count == 2)
				{
					var connection1 = connections[0];
					var connection2 = connections[1];
					if (connection1.Communication != connection2.Communication)
					{
						return new Vrf.Presentation.Actions.Principle.MergeCommunicationAction(Drawing.System, connection1, connection2);
					}
				}
			}
			return null;

		}

		private void RenderTarget(Graphics g, IViewport viewport)
		{
			if (_currentPosition.HasValue)
			{
				// Each shaded area is one grid step square and centred on a snapped point. For
				// example, step 20 and point (100,60) give a square at (90,50), 20 by 20.
				var gridStep = Drawing.System.MajorGridStep;
				var gridStep2d = new Size2D(gridStep, gridStep);
				var startPosition = Drawing.SnapToMajorGrid((Point2D)ViewModel.Location);
				var startRectPosition = (Point2D)startPosition.Subtract(gridStep / 2);
				var startArea = new Rectangle(startRectPosition, gridStep2d);
				viewport.FillRectangle(g, new SolidBrush(Color.FromArgb(25, 50, 50, 50)), startArea);

				var snapPointLocation = Drawing.SnapToMajorGrid(_currentPosition.Value);
				var endRectPosition = (Point2D)snapPointLocation.Subtract(gridStep / 2);
				var endArea = new Rectangle(endRectPosition, gridStep2d);
				// The target cell is blue when the drop is allowed or lies on the current
				// location, and red otherwise.
				var highlightColor = (Drawing.CanDropUnit(ViewModel, (Point2D)snapPointLocation, viewport) || MathUtils.Equals((PointF)snapPointLocation, (PointF)ViewModel.Location))
										 ? Color.FromArgb(100, 50, 175, 255)
										 : Color.FromArgb(100, 255, 50, 50);
				viewport.FillRectangle(g, new SolidBrush(highlightColor), endArea);

				// Temporarily moves the view model to the raw, unsnapped pointer so Target draws
				// there, then restores the real location.
				var old = ViewModel.Location;
				ViewModel.Location = (Point)_currentPosition.Value;
				Target.Render(g, viewport);
				ViewModel.Location = old;
			}
		}
	}
}
