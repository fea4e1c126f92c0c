/*
 * Rebuilds a mounting pipe branch view model from saved data, passing the header-from-start flag
 * to its constructor and copying only the X and Y of the stored location.
 */
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Persistence.DataConverters
{
    /// <summary>
    /// Converts between header data and model classes.
    /// </summary>
    public static class HeaderDataConvertor
    {
        public static PipeBranchViewModel GetMountingSolenoidViewModel(PipeBranchData solenoidData)
        {
            var solenoidViewModel = new PipeBranchViewModel(solenoidData.IsHeaderFromStart)
            {
                Location = new Point2D(solenoidData.Location.X, solenoidData.Location.Y)
            };
            return solenoidViewModel;
        }
    }
}
