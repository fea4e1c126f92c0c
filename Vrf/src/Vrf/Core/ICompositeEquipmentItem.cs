/*
 * Lets an item report its main and additional equipment as separate sequences.
 */
using System.Collections.Generic;

namespace Vrf.Core {
    public interface ICompositeEquipmentItem {
        IEnumerable<EquipmentInfo> GetMainEquipmentItemsInfo();
        IEnumerable<EquipmentInfo> GetAdditionalEquipmentItemsInfo();
    }
}
