using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Represents view model of outdoor unit.
	/// </summary>
	public interface IOutdoorViewModel : IUnitViewModel, ICloneable<IOutdoorViewModel>
	{
        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        new OutdoorModel Model { get;  }

		/// <summary>
		/// Gets or sets the snow protection hood set identifier.
		/// </summary>
		/// <value>
		/// The snow protection hood set identifier.
		/// </value>
		int SnowProtectionHoodSetId { get; set; }
	}
}
