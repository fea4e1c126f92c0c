using Vrf.Core;
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation
{
	/// <summary>
	/// Represents end point of communication element.
	/// </summary>
	public interface IEndPoint<out TCommunication, out TItem>
		where TCommunication : ICommunicationViewModel
		where TItem : IItemViewModel
	{
		/// <summary>
		/// End point communication view model.
		/// </summary>
		TCommunication Communication { get; }

		/// <summary>
		/// Gets the connection of end point.
		/// </summary>
		/// <value>
		/// Returns <b>null</b> in case when end point is not connected.
		/// </value>
		IConnection<VrfCommunicationModel, VrfItemModel> Connection { get; }

		/// <summary>
		/// Gets the communication point of the end point.
		/// </summary>
		CommunicationPointViewModelBase CommunicationPoint { get; }

		/// <summary>
		/// Gets a value indicating whether the end is connected.
		/// </summary>
		/// <value>
		///   <c>true</c> if the end is connected; otherwise, <c>false</c>.
		/// </value>
		bool IsConnected { get; }

		/// <summary>
		/// Gets the view model object that connected to the end point.
		/// </summary>
		/// <value>
		/// Returns <b>null</b> in case when end point is not connected.
		/// </value>
		TItem Item { get; }

		/// <summary>
		/// Opposite end point.
		/// </summary>
		IEndPoint<TCommunication, TItem> OppositeEndPoint { get; }

		/// <summary>
		/// Gets or sets the elevation of the end point.
		/// </summary>
		double Elevation { get; set; }

		/// <summary>
		/// Determines if the end point is connected to root element of the system.
		/// </summary>
		/// <remarks>
		/// Value of this property is influence on how we update elevations of the
		/// communication points.
		/// </remarks>
		bool IsRootSide { get; set; }
	}
}
