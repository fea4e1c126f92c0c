using Vrf.Report.Internals;

namespace Vrf.Report.Subreports
{
    /// <summary>
    /// Price list: for each system of PriceSystems its units' code, model, quantity and price.
    /// </summary>
    public class PriceListReport : ListReport
    {
        public PriceListReport() : base("PriceSystems", "PriceList", "Label_PriceList", VrfLocalization.PriceList, true)
        {
        }
    }
}
