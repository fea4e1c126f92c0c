using System.Collections.Generic;
using System.ComponentModel;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Represents view model of the item.
	/// </summary>
	public interface IItemViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Serialized extension wall-mounted controller flag (Byte Value).
		/// </summary>
		/// <value>
		/// 0 or 1 by one bits.
		/// </value>
		ExtensionFlags ExtensionFlags { get; set; }

		/// <summary>
		/// Gets the end point instances of the item of specified type.
		/// </summary>
		/// <param name="communicationViewModelType">Type of the communication view model.</param>
		/// <returns>A collection of <see cref="ICommunicationViewModel"/>.</returns>
		IEnumerable<IEndPoint<ICommunicationViewModel, IItemViewModel>> GetEndPoints(System.Type communicationViewModelType);

		/// <summary>
		/// Determines whether the specified communication view model can connect.
		/// </summary>
		/// <param name="communicationViewModel">The communication view model to connect with.</param>
		/// <returns>
		///   <c>true</c> if the specified communication view model can connect; otherwise, <c>false</c>.
		/// </returns>
		bool CanConnect(ICommunicationViewModel communicationViewModel);

		/// <summary>
		/// Executes the connection on the specified end point of communication view model.
		/// </summary>
		/// <param name="endPoint">The end point object.</param>
		void Connect(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint);

		/// <summary>
		/// Executes the disconnection on the specified end point of communication view model.
		/// </summary>
		/// <param name="endPoint">The end point object.</param>
		void Disconnect(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint);

		/// <summary>
		/// Removes this instance.
		/// </summary>
		void Remove();

		/// <summary>
		/// Validates.
		/// </summary>
		void Validate();
	}
}
