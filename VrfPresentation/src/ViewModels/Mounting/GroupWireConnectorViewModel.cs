using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// Where a group wire leaves this system's plan for another system's; its partner there
    /// shares the model and the Id.
    /// </summary>
    public sealed class GroupWireConnectorViewModel : CommunicationConnectorViewModel, IProjectConnector
    {
        private ItemViewModelBase _oppositeItemViewModel;

        public GroupWireConnectorViewModel()
            : this(new CommunicationConnector(ConnectorType.GroupWire))
        {
        }

        public GroupWireConnectorViewModel(CommunicationConnector model)
            : base(model)
        {
        }

        /// <summary>
        /// The partner connector in the other system, null while it has none.
        /// </summary>
        public ItemViewModelBase OppositeItemViewModel
        {
            get { return _oppositeItemViewModel; }
            set
            {
                if (!ReferenceEquals(_oppositeItemViewModel, value))
                {
                    _oppositeItemViewModel = value;
                    NotifyPropertyChanged("OppositeItemViewModel");
                }
            }
        }

        public override IEnumerable<IEndPoint<CommunicationViewModel, ItemViewModel>> GetEndPoints()
        {
            return GetEndPoints(typeof(GroupWireViewModel)).Cast<IEndPoint<CommunicationViewModel, ItemViewModel>>();
        }

        IEnumerable<IEndPoint<ICommunicationViewModel, IItemViewModel>> IProjectConnector.GetEndPointsOfOppositeItem(Type communicationViewModelType)
        {
            if (OppositeItemViewModel == null)
                return null;

            return OppositeItemViewModel.GetEndPoints(communicationViewModelType);
        }

        /// <summary>
        /// Only a group wire connects, and never a second wire of the system already attached.
        /// </summary>
        public override bool CanConnect(ICommunicationViewModel communicationViewModel)
        {
            if (!(communicationViewModel is GroupWireViewModel))
                return false;

            if (VrfExtensions.CanConnect<GroupWireModel>(Model))
            {
                var communication = EndPoints.Values.FirstOrDefault() as CommunicationViewModel;
                return communication == null || communication.System != ((CommunicationViewModel)communicationViewModel).System;
            }

            return false;
        }
    }
}
