/*
 * Exposes which SystemViewModel.SystemPart a mounting view model reports.
 */
namespace Vrf.Presentation.ViewModels.Mounting
{
	internal interface IMountingViewModel
	{
		SystemViewModel.SystemPart SystemPart { get; }
	}
}
