using System.ComponentModel;
using Vrf.Core;
using LanriDor;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Represents view model of solenoid.
	/// </summary>
	public interface ISolenoidViewModel : IItemViewModel, IPipeSplitterViewModel, INotifyPropertyChanged
	{
		/// <summary>
		/// Gets the data object.
		/// </summary>
		/// <value>
		/// The instance of <see cref="TSSVK" />.
		/// </value>
		TSSVK DataObject { get; }

        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        new SolenoidModel Model { get; }

		/// <summary>
		/// Gets or sets the model identifier.
		/// </summary>
		/// <value>
		/// The model identifier.
		/// </value>
		int ModelId { get; set; }

		/// <summary>
		/// Corrects the coordinates of the endpoints.
		/// </summary>
		void CorrectEndPointsCoordiates();

		/// <summary>
		/// Executes on the specified end point of communication view model.
		/// </summary>
		/// <param name="endPoint">The end point object.</param>
		/// <param name="slotNo">The slot number.</param>
		void ConnectToSlot(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint, int slotNo);

		/// <summary>
		/// Gets the number of slot the specified pipe connected to.
		/// </summary>
		/// <param name="pipeViewModel">The pipe view model.</param>
		/// <returns>The solenoid slot number (1 or 2)</returns>
		int GetSlotNo(CommunicationViewModelBase pipeViewModel);
	}
}
