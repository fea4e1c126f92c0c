/*
 * Builds a report system from a system model, with a price list of equipment items that the shared
 * calculation and price providers supply, in group order.
 */
using System.Linq;
using VrfPrintExtension.Adapters.DataSystem;
using Vrf.Core;
using Vrf.Report.Dto;

namespace VrfPrintExtension.Adapters
{
    internal class PriceSystemConverter : SystemModalConverter
    {
        public PriceSystemConverter(ProjectWraper project)
            : base(project, true)
        {

        }
        public override ReportSystem DoConvert(SystemModel sourceObject)
        {
            ReportSystem result = new ReportSystem();
            result.SetName(sourceObject.SystemName);
            result.Id = sourceObject.Id;


            // Entries are added in ascending GroupOrder, so the price list keeps group sequence.
            // IsConvertAdditionalInfo goes straight to the provider.
            foreach (var item in PrintHeplper.CalculationProvider.GetPriceListSystem(this.Project.LegacyProject,sourceObject,
                PrintHeplper.PriceProvider,this.IsConvertAdditionalInfo).OrderBy(eq=>eq.GroupOrder))
            {
                result.PriceList.Add(item.GetEquipmentItem());
            }
            return result;

        }

    }
}
