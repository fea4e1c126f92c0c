/*
 * Group wire connector item backed by a CommunicationConnector model of GroupWire type. It exposes
 * the model's elevation with change notification and a location typed as Point2D, accepts only
 * group wire lines, and answers questions about the endpoints of the opposite side by asking
 * OppositeItemViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
	public sealed class GroupWireConnectorViewModel : ItemViewModel, IProjectConnector
	{
		public GroupWireConnectorViewModel()
			: this(new CommunicationConnector(ConnectorType.GroupWire))
		{
		}

		public GroupWireConnectorViewModel(CommunicationConnector model)
			: base(model)
		{
		}

		public string Id { get; set; }

		public new CommunicationConnector Model
		{
			get { return (CommunicationConnector)base.Model; }
		}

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

		public new Point2D Location
		{
			get { return base.Location; }
			// The Point2D value is converted to System.Drawing.Point before it reaches the base
			// location.
			set { base.Location = (System.Drawing.Point)value; }
		}

		public IEnumerable<IEndPoint<CommunicationViewModel, ItemViewModel>> GetEndPoints()
		{
			return GetEndPoints(typeof(GroupWireViewModel)).Cast<IEndPoint<CommunicationViewModel, ItemViewModel>>();
		}

		IEnumerable<IEndPoint<ICommunicationViewModel, IItemViewModel>> IProjectConnector.GetEndPointsOfOppositeItem(Type communicationViewModelType)
		{
			// Null, not an empty sequence, is returned when no opposite item is set.
			if (OppositeItemViewModel == null)
				return null;
			
			return OppositeItemViewModel.GetEndPoints(communicationViewModelType);
		}

		public override bool CanConnect(ICommunicationViewModel communicationViewModel)
		{
			if (!(communicationViewModel is GroupWireViewModel))
				return false;
			
			// Besides the model's own check, a line is refused when the first line already
			// connected here belongs to the same system; with no line connected yet, any group
			// wire passes.
			if (VrfExtensions.CanConnect<GroupWireModel>(Model))
			{
				CommunicationViewModel communication = EndPoints.Values.FirstOrDefault() as CommunicationViewModel;
				return communication == null || communication.System != ((CommunicationViewModel)communicationViewModel).System;
			}

			return false;
		}

		public ItemViewModelBase OppositeItemViewModel { get; set; }
	}
}
