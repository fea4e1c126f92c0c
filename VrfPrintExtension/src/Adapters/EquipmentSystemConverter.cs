/*
 * Converts a system model into a report system for printing. Only the name and id are copied
 * directly, and the equipment list is filled from the calculation provider.
 */
using System.Linq;
using VrfPrintExtension.Adapters.DataSystem;
using Vrf.Core;
using Vrf.Report.Dto;

namespace VrfPrintExtension.Adapters
{
    internal class EquipmentSystemConverter : SystemModalConverter
    {
        public EquipmentSystemConverter(ProjectWraper project)
            : base(project, true)
        {

        }
        /// <summary>
        /// Only name, id and the sorted equipment list are copied into the report system.
        /// </summary>
        public override ReportSystem DoConvert(SystemModel sourceObject)
        {
            ReportSystem result = new ReportSystem();
            result.SetName(sourceObject.SystemName);
            result.Id = sourceObject.Id;

            // OrderBy sorts ascending by GroupOrder and is stable, so items with equal GroupOrder
            // keep the order the provider returned.
            foreach (var item in PrintHeplper.CalculationProvider.GetEquipmentListSystem(this.Project.LegacyProject, sourceObject,
                this.IsConvertAdditionalInfo).OrderBy(eq => eq.GroupOrder))
            {
                result.Equipments.Add(item.GetEquipmentItem());
            }
            return result;
        }
    }
}
