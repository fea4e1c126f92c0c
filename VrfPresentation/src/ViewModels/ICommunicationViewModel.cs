using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Common contract for pipes and wires. Each one has exactly two end points, and each end may
	/// be connected to at most one item.
	/// </summary>
	public interface ICommunicationViewModel
	{
        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        VrfCommunicationModel Model { get; }

		/// <summary>
		/// Gets the first end point.
		/// </summary>
		/// <value>
		/// The first end point.
		/// </value>
		IEndPoint<ICommunicationViewModel, IItemViewModel> EndPoint1 { get; }

		/// <summary>
		/// Gets the second end point.
		/// </summary>
		/// <value>
		/// The second end point.
		/// </value>
		IEndPoint<ICommunicationViewModel, IItemViewModel> EndPoint2 { get; }

		/// <summary>
		/// An event to be fired when some item has connected to the communication element.
		/// </summary>
		event EventHandler<EndPointItemChangedEventArgs> Connected;

		/// <summary>
		/// An event to be fired when some item has disconnected from the communication element.
		/// </summary>
		event EventHandler<EndPointItemChangedEventArgs> Disconnected;

		/// <summary>
		/// Removes the communication element.
		/// </summary>
		void Remove();
	}
}
