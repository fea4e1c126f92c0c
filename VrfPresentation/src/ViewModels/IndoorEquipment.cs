using System.Collections.Generic;
using System.Linq;
using LanriDor;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels
{
    /// <summary>
    /// What the indoor view models of both drawings list for a unit: its RAP valve kit, the branch
    /// kits that kit needs, and the DXF image of the unit.
    /// </summary>
    internal static class IndoorEquipment
    {
        /// <summary>
        /// One entry when the unit has a RAP valve. In2Direct counts two valves, In1 one, and In2To3
        /// as many as the valve says (none when unset).
        /// </summary>
        public static IEnumerable<EquipmentInfo> GetRapValves(IndoorModel indoor)
        {
            if (!indoor.HasRapValve || indoor.RapValve == null)
                yield break;

            TRapValve rapValve = indoor.RapValve.LegacyModel;
            int quantity;
            switch (rapValve.Type)
            {
                case TRapValve.Types.In2Direct:
                    quantity = 2;
                    break;
                case TRapValve.Types.In1:
                    quantity = 1;
                    break;
                case TRapValve.Types.In2To3:
                    quantity = rapValve.RapsCount ?? 0;
                    break;
                default:
                    quantity = 0;
                    break;
            }

            yield return new EquipmentInfo { Model = CompanyRelatedConstants.rboxATK_RX160AGB, Quantity = quantity };
        }

        /// <summary>
        /// The branch kits of a two-way RAP valve (two unless the valve says otherwise); In1 needs
        /// none.
        /// </summary>
        public static IEnumerable<EquipmentInfo> GetRapValveBranches(IndoorModel indoor)
        {
            if (!indoor.HasRapValve || indoor.RapValve == null)
                yield break;

            TRapValve rapValve = indoor.RapValve.LegacyModel;
            if (rapValve.Type == TRapValve.Types.In2Direct || rapValve.Type == TRapValve.Types.In2To3)
            {
                yield return new EquipmentInfo
                {
                    Model = TSApplication.Instance.TALVATOData.getBranchModelFromID(rapValve.branchModelID),
                    Quantity = rapValve.BranchesCount ?? 2
                };
            }
        }

        /// <summary>
        /// The image is the unit's own unless its panel (one of its panel set) has an image of its
        /// own; null when the unit is unknown or its panel does not belong to it.
        /// </summary>
        public static string GetDxfImageKey(IndoorModel indoor, TSIndoorPanel panel)
        {
            TSOIndoor indoorData = indoor.Data;
            if (indoorData == null)
                return null;

            string modelName = indoorData.model;
            if (indoorData.PanelSetId != 0)
            {
                if (indoorData.PanelSet.Select(p => p.Panel).Any(p => p == panel))
                    return panel == null || !panel.HasOwnDxfImage ? modelName : panel.ModelName;
            }
            else if (panel == null)
            {
                return modelName;
            }

            return null;
        }
    }
}
