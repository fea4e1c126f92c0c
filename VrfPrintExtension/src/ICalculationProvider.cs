/*
 * Supplies the equipment, price and controller lists that reports need. The list methods return
 * PrintEquipmentItem rows for one system or a set of systems, with ReportListType choosing the
 * kind of project list. The two void methods fill a caller-supplied ProjectControllers instead of
 * returning one, which is how SystemModalConverter uses them.
 */
using System.Collections;
using System.Collections.Generic;
using Vrf.Core;
using VrfPrintExtension.Adapters;
using VrfPrintExtension.Adapters.DataSystem;
using LanriDor;

namespace VrfPrintExtension
{
    public interface ICalculationProvider
    {
        List<PrintEquipmentItem> GetEquipmentListSystem(TProject project, SystemModel systemModel,
                                                   bool isPrintAdditionalInformation);

        List<PrintEquipmentItem> GetPriceListSystem(TProject project, SystemModel systemModel,
                                               IPriceProvider price, bool isPrintAdditionalInformation);

        List<PrintEquipmentItem> GetProjectEquipmentSystem(IList<SystemModel> systems, ReportListType type);


        void GetProjectListSystem(TSystem systems, Vrf.Report.Dto.ProjectControllers resultList);

        void GetAccessoriesListForSystem(SystemModel systems, Vrf.Report.Dto.ProjectControllers resultList);

        List<string> GetProjectControllers(ArrayList systems);
    }
}
