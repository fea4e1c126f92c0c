using Vrf.Report.Internals;

namespace Vrf.Report.Subreports
{
    /// <summary>
    /// Summary equipment list: the equipment of each system of SummaryEquipmentListSystems.
    /// </summary>
    public class SummaryEquipmentListReport : ListReport
    {
        public SummaryEquipmentListReport() : base("SummaryEquipmentListSystems", "Equipments", "Label_SummaryEquipmentList", VrfLocalization.SummaryEquipmentList, false)
        {
        }
    }
}
