/*
 * Handles mouse input for an outdoor unit in the principle drawing. A left double-click shows its
 * details dialog. While the Wires schema is active, a left drag previews the connection by briefly
 * placing the unit at the snapped cursor position and highlighting the visual that owns a
 * connectable snap point near either wire point. On drop, TryConnectViewModel tries both wire
 * points. Other schemas use the base behavior.
 */
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design.Snaps;
using LanriDor.Design.Visuals;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class OutdoorTool : PrincipleItemTool<Outdoor, OutdoorViewModel>
    {
	    public OutdoorTool(PrincipleDrawing drawing, Outdoor target)
		    : base(drawing, target)
	    {
	    }

	    public override bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
		{
			if (mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left && mouseEventArgs.Clicks == 2)
			{
				using (var dialog = new TfrmOutdoorDetails(Drawing.System, ViewModel))
				{
					dialog.ShowDialog();
				}
				// The click counts as handled whatever the dialog returns; no transaction is
				// opened here.
				return true;
			}
			return base.MouseClick(mouseEventArgs, viewport);
		}

		public override bool MouseDrag(MouseDragData mouseEventArgs, IViewport viewport)
		{
			if (Drawing.System.ActiveSchema == ActiveSchema.Wires && mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (mouseEventArgs.InitialDrag)
				{
					// The first drag event only records where the unit started.
					StartLocation = ViewModel.Location;
					return true;
				}
				else
				{
					CurrentPosition = mouseEventArgs.Location;
					var orgLocation = ViewModel.Location;

					// The location is moved temporarily so the WireConnection points reflect the
					// would-be position; the outdoor-side point is tried first and the indoor-side
					// point only if it finds nothing.
					ViewModel.Location = Drawing.SnapToMajorGrid(CurrentPosition.Value);
					var snapPoint = GetSnapPoint(ViewModel.WireConnection.OutdoorSidePoint, 
													viewport.SnapDistance, 
													snapPoints => snapPoints.FilterConnectedEndPoints(Target)) 
												?? GetSnapPoint(ViewModel.WireConnection.IndoorSidePoint, 
													viewport.SnapDistance, 
													snapPoints => snapPoints.FilterConnectedEndPoints(Target));
					// Restoring the location keeps the preview from actually moving the unit.
					ViewModel.Location = orgLocation;

					var objectSnapPoint = snapPoint as ObjectSnapPoint;

					// Without a connectable ObjectSnapPoint the drag falls through to the base
					// tool.
					if (objectSnapPoint != null && CanConnect(snapPoint))
					{
						Drawing.HighlightVisual = objectSnapPoint.Owner as SystemVisual;
						Drawing.Refresh();
						return true;
					}
				}
			}
		    return base.MouseDrag(mouseEventArgs, viewport);
		}

		protected override void TryConnectViewModel(SnapPoint snapPoint, double snapDistance)
		{
			if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
			{
				// The two sides are checked independently, so a single drop can connect at both
				// the indoor-side and outdoor-side points.
				var vrfSnapPoint = GetSnapPoint(ViewModel.WireConnection.IndoorSidePoint, snapDistance, snapPoints => snapPoints.FilterConnectedEndPoints(Target)) as VrfSnapPoint;
				if (vrfSnapPoint != null && vrfSnapPoint.CanConnect && ViewModel.CanConnect(vrfSnapPoint.AvailableEndPoint))
				{
					// The matched snap point is moved to the outdoor-side point before connecting.
					vrfSnapPoint.Location = ViewModel.WireConnection.OutdoorSidePoint;
					vrfSnapPoint.Owner.ViewModel.ClearEndPointElevations();
					Drawing.System.RecordConnectAction(ViewModel, vrfSnapPoint.AvailableEndPoint);
				}

				vrfSnapPoint = GetSnapPoint(ViewModel.WireConnection.OutdoorSidePoint, snapDistance, snapPoints => snapPoints.FilterConnectedEndPoints(Target)) as VrfSnapPoint;
				if (vrfSnapPoint != null && vrfSnapPoint.CanConnect && ViewModel.CanConnect(vrfSnapPoint.AvailableEndPoint))
				{
					vrfSnapPoint.Owner.ViewModel.ClearEndPointElevations();
					Drawing.System.RecordConnectAction(ViewModel, vrfSnapPoint.AvailableEndPoint);
				}
			}
			else
			{
				base.TryConnectViewModel(snapPoint, snapDistance);
			}
		}
    }
}
