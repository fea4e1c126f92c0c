/*
 * Holds calculated cooling and heating capacities plus a warning list whose emptiness decides
 * success.
 */
namespace Vrf.Core
{
    using System.Collections.Generic;

    internal class AhuCalculatedInfo
    {
        private List<string> _warnings;

        public AhuCalculatedInfo()
        {
        }

        public bool IsSuccessfull
        {
            // SetWarnings must run before this is read, since _warnings starts null.
            get { return _warnings.Count == 0; }
        }

        public double CoolingCapacity { get; set; }

        public double HeatingCapacity { get; set; }

        public List<string> Warnings
        {
            get { return _warnings; }
        }

        public void SetWarnings(List<string> warningsCollection)
        {
            // Keeps the caller's list itself, not a copy.
            _warnings = warningsCollection;
        }
    }
}
