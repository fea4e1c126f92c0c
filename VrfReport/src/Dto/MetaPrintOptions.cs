/*
 * Holds the switches and the page scale that decide which report sections are printed and how
 * pages are laid out. Every member is a plain auto-property with no logic, so flags start false
 * and PageScale starts at 0 until a caller sets them.
 */
namespace Vrf.Report.Dto
{
    public class MetaPrintOptions
    {
        public bool Piping { get; set; }
        public bool Wiring { get; set; }
        public bool Power { get; set; }
        public bool Description { get; set; }
        public bool Selection { get; set; }
        public bool InfoSeperatePage { get; set; }

        public bool MountingPiping { get; set; }
        public bool MountingWiring { get; set; }

        public bool CoverPage { get; set; }
        public bool CalculationResults { get; set; }
        public bool ProjectWiring { get; set; }      // project wiring diagram

        public bool EquipmentList { get; set; }
        public bool PriceList { get; set; }

        public bool AllSystems { get; set; }
        public bool FitToPage { get; set; }

        /// <summary>
        /// Starts at 0 when left unset, and nothing in this type links it to FitToPage.
        /// </summary>
        public float PageScale { get; set; }

        public bool WholeSelection { get; set; }

        public bool HasWarnings { get; set; }

        public bool SummaryEquipmentList { get; set; }
    }
}
