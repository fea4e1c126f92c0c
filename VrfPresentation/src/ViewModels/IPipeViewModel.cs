using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Represents view model of VRF Pipe communication element.
	/// </summary>
	public interface IPipeViewModel : IDirectedCommunicationViewModel
	{
        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        new PipeModel Model { get; }
	}
}
