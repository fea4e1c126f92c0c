/*
 * Sets the wire group manager to Auto handle mode only while the base tool finishes moving a group
 * wire endpoint, then sets it back to Disabled and saves, all in one transaction; a disconnect has
 * the group manager record its actions as well.
 */
namespace LanriDor.Design.Tools.Mounting
{
    using Vrf;
    using Vrf.Actions;
    using Vrf.Design;
    using Vrf.Presentation;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Mounting;

    using LanriDor.Design.Visuals.Mounting;

    internal sealed class GroupWireEditTool : MountingCommunicationEditTool<GroupWire, GroupWireViewModel>
    {
        public GroupWireEditTool(MountingDrawing drawing, GroupWire target)
            : base(drawing, target)
        {
        }

        protected override void OnFinishMove(Point2D worldClick, IViewport viewport, CommunicationPointViewModel communicationPoint, Point2D startLocation)
        {
            // The base move, the mode changes, the save and the remote-sensor check all go into
            // this one transaction, committed at the end.
            using (var transaction = this.Drawing.ActionManager.CreateTransaction())
            {
                WireGroupManager groupManager = this.Drawing.System.GroupManager;
                this.Drawing.System.RecordSetPropertyAction(groupManager, nameof(WireGroupManager.HandleMode), WireGroupManager.Mode.Disabled);
                // Auto is live only while the base move runs. The two recorded HandleMode actions
                // bracket that span.
                groupManager.HandleMode = WireGroupManager.Mode.Auto;

                base.OnFinishMove(worldClick, viewport, communicationPoint, startLocation);

                groupManager.HandleMode = WireGroupManager.Mode.Disabled;
                this.Drawing.System.RecordSetPropertyAction(groupManager, nameof(WireGroupManager.HandleMode), WireGroupManager.Mode.Auto);
                // The manager's own actions are recorded before the save and the remote-sensor
                // check, and all of them before the commit.
                groupManager.RecordActions();
                this.Drawing.System.RecordSaveCurrentActiveSystemAction();
                this.Drawing.System.GroupManager.ValidateRemoteSensorsInProject();
                transaction.Commit();
            }
        }

        protected override void Disconnect(IEndPoint<CommunicationViewModel, ItemViewModel> connection)
        {
            base.Disconnect(connection);

            this.Drawing.System.GroupManager.RecordActions();
        }
    }
}
