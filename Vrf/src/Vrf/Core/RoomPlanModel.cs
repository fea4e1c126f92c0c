/*
 * Wraps a legacy TRoom as a VrfItemModel; only the constructor sets the room.
 */
using LanriDor;

namespace Vrf.Core
{
    public sealed class RoomPlanModel : VrfItemModel
    {
        public RoomPlanModel(TRoom legacyModel)
        {
            this.LegacyModel = legacyModel;
        }

        public TRoom LegacyModel { get; private set; }
    }
}
