using System.ComponentModel;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Represents view model of the unit.
	/// </summary>
	public interface IUnitViewModel : IItemViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the system view model of the item.
        /// </summary>
		SystemViewModelBase System { get; }

		/// <summary>
		/// Gets or sets the model name.
		/// </summary>
		/// <value>
		/// The model name.
		/// </value>
		string ModelName { get; set; }

		/// <summary>
		/// Gets or sets the floor.
		/// </summary>
		/// <value>
		/// The floor.
		/// </value>
		FloorViewModel Floor { get; set; }

		/// <summary>
		/// Gets elevation above ground.
		/// </summary>
		/// <value>
		/// The elevation.
		/// </value>
		double Elevation { get; }

		/// <summary>
		/// Gets or sets elevation above floor.
		/// </summary>
		/// <value>
		/// The elevation above floor.
		/// </value>
		double ElevationAboveFloor { get; set; }

		/// <summary>
		/// Updates the floor and elevation above ground.
		/// </summary>
		/// <param name="floor">The floor.</param>
		/// <param name="elevationAboveGround">The elevation above ground.</param>
		void UpdateFloorAndElevationAboveGround(FloorViewModel floor, double elevationAboveGround);
	}
}
