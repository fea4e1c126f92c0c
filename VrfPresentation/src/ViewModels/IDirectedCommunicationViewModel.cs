using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Represents view model of direction dependent communication element.
	/// </summary>
	public interface IDirectedCommunicationViewModel : ICommunicationViewModel
	{
		/// <summary>
		/// Gets the direction state.
		/// </summary>
		DirectionState State { get; }

		/// <summary>
		/// Gets a value indicating whether this instance has valid direction.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has valid direction; otherwise, <c>false</c>.
		/// </value>
		bool HasValidDirection { get; }
	}
}
