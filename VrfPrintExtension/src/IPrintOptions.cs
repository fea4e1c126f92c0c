/*
 * Print settings read by the report converters; each flag switches a report section or diagram
 * type on or off, and FitToPage and PageScale carry the page sizing settings.
 */
namespace VrfPrintExtension
{
    public interface IPrintOptions
    {
        bool Piping { get; set; }

        bool Wiring { get; set; }

        bool Power { get; set; }

        bool Selection { get; set; }

        bool Description { get; set; }

        bool InfoSeperatePage { get; set; }

        bool MountingPiping { get; set; }

        bool MountingWiring { get; set; }

        bool CoverPage { get; set; }

        bool CalculationResults { get; set; }

        bool ProjectWiring { get; set; }

        bool EquipmentList { get; set; }

        bool SummaryEquipmentList { get; set; }

        bool PriceList { get; set; }

        bool FitToPage { get; set; }

        float PageScale { get; set; }
    }
}
