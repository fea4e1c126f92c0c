using System.Collections.Generic;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// A connector that links communications across project parts. Its elevation and location are
	/// settable so that it can follow the item on the opposite side.
	/// </summary>
	public interface IProjectConnector
	{
		/// <summary>
		/// Gets the model.
		/// </summary>
		/// <value>
		/// The model.
		/// </value>
		CommunicationConnector Model { get; }

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		string Id { get; set; }

        /// <summary>
        /// Returns a collection of EndPoints associated with the specified communication type
        /// </summary>
        /// <param name="communicationViewModelType">Type of the communication view model</param>
        /// <returns>A collection of <see cref="IEndPoint{TCommunication,TItem}" />.</returns>
        IEnumerable<IEndPoint<ICommunicationViewModel, IItemViewModel>> GetEndPoints(System.Type communicationViewModelType);

        /// <summary>
        /// Gets the EndPoints of an opposite item.
        /// </summary>
        /// <param name="communicationViewModelType">Type of the communication view model</param>
        /// <returns>the collection of EndPoints</returns>
	    IEnumerable<IEndPoint<ICommunicationViewModel, IItemViewModel>> GetEndPointsOfOppositeItem(
            System.Type communicationViewModelType);

        /// <summary>
        /// Checks whether the communication could be connected successfully to the project connector
        /// </summary>
        /// <param name="communicationViewModel">Communication view model that should be checked</param>
        /// <returns>
        ///   <c>true</c> if item could be connected successfully; otherwise, <c>false</c>.
        /// </returns>
	    bool CanConnect(ICommunicationViewModel communicationViewModel);

		/// <summary>
		/// Gets or sets the elevation.
		/// </summary>
		/// <value>
		/// The elevation.
		/// </value>
		double Elevation { get; set; }

		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>
		/// The location.
		/// </value>
		Point2D Location { get; set; }

		/// <summary>
		/// Gets or sets the opposite item.
		/// </summary>
		/// <value>
		/// The opposite item.
		/// </value>
		ItemViewModelBase OppositeItemViewModel { get; set; }

        /// <summary>
        /// Removes presented project connector.
        /// </summary>
        void Remove();
	}
}
