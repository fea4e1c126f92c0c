using System.Collections.Generic;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// Where a route leaves one part of the plan and goes on in another (or, for project
    /// connectors, in another system). It lies at a height of its own, which adds to the route.
    /// </summary>
    public abstract class CommunicationConnectorViewModel : ItemViewModel
    {
        protected CommunicationConnectorViewModel(CommunicationConnector model)
            : base(model)
        {
        }

        public new CommunicationConnector Model
        {
            get { return (CommunicationConnector)base.Model; }
        }

        /// <summary>
        /// The letter the connector shows; both ends of the cut carry the same one.
        /// </summary>
        public string Id { get; set; }

        public double Elevation
        {
            get { return Model.Elevation; }
            set
            {
                if (!MathUtils.Equals(Model.Elevation, value))
                {
                    Model.Elevation = value;
                    NotifyPropertyChanged("Elevation");
                }
            }
        }

        public override bool CanBeRemovedByUser
        {
            get { return true; }
        }

        public virtual IEnumerable<IEndPoint<CommunicationViewModel, ItemViewModel>> GetEndPoints()
        {
            return GetEndPoints(typeof(CommunicationViewModel)).Cast<IEndPoint<CommunicationViewModel, ItemViewModel>>();
        }

        /// <summary>
        /// The connector's place in world coordinates, as the given part of the plan draws it.
        /// </summary>
        public Point2D GetWorldLocation(SystemViewModel.SystemPart systemPart)
        {
            return systemPart.ToWorld(Location);
        }

        /// <summary>
        /// A connector is taken off the plan together with the routes that end on it, as one undo
        /// step.
        /// </summary>
        public override void Remove()
        {
            var system = System;
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                foreach (var endPoint in GetEndPoints().ToList())
                {
                    system.RecordDisconnectAction(this, endPoint);
                }

                system.RecordRemoveCommunicationConnectorAction(this);
                system.RecordResumeCalculationsAction();
                system.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }
    }
}
