using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation
{
	/// <summary>
	/// Represents signature on how to connect an item with the end point.
	/// </summary>
	internal interface ISetEndPoint
	{
		/// <summary>
		/// Write-only, so the item is assigned through this internal interface and not through the
		/// public end point contract.
		/// </summary>
		IItemViewModel Item { set; }
	}
}
