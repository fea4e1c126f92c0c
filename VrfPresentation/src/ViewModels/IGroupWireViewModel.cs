using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Represents view model of VRF Wire group communication element.
	/// </summary>
	public interface IGroupWireViewModel : ICommunicationViewModel
	{
        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        new GroupWireModel Model { get; }

		/// <summary>
		/// Gets the first end point.
		/// </summary>
		/// <value>
		/// The first end point.
		/// </value>
		new IEndPoint<IGroupWireViewModel, IItemViewModel> EndPoint1 { get; }

		/// <summary>
		/// Gets the second end point.
		/// </summary>
		/// <value>
		/// The second end point.
		/// </value>
		new IEndPoint<IGroupWireViewModel, IItemViewModel> EndPoint2 { get; }

		/// <summary>
		/// Gets the group of the group wire communication element.
		/// </summary>
		/// <value>
		/// The group.
		/// </value>
		WireGroup Group { get; }
	}
}
