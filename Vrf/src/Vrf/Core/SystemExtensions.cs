/*
 * Extension methods on SystemModel. CopyWiringGroups writes each WireGroup into systemModel.Model
 * as a TWiringGroup and points each member indoor's model at it. The Get methods build lazily
 * concatenated views over the model's collections. The Is predicates classify the system by
 * comparing the GetSystemType string without regard to case.
 */
using System.Collections.Generic;
using System.Linq;
using LanriDor;

namespace Vrf.Core
{
    public static class SystemExtensions
    {
        /// <summary>
        /// groupID comes from WireGroup.Id, the group's 1-based position in WireGroups, and
        /// T10InGroup is true if any member has T10. Example: a first group holding A (T10 false)
        /// and B (T10 true) gives groupID 1 and T10InGroup true. Entries are appended without
        /// clearing Model.WiringGroups. Every group needs a master, because group.Master.Model is
        /// read directly.
        /// </summary>
        public static void CopyWiringGroups(this SystemModel systemModel)
        {
            foreach (var group in systemModel.WireGroups)
            {
                var T10InGroup = group.Any(indoorModel => indoorModel.T10);
                var wiringGroup = new TWiringGroup { groupID = group.Id, T10InGroup = T10InGroup, masterIndoor = group.Master.Model };
                systemModel.Model.WiringGroups.Add(wiringGroup);
                foreach (var indoor in group)
                    indoor.Model.group = wiringGroup;
            }
        }


        /// <summary>
        /// The order is indoors, outdoors, solenoids, pipe branches, wire branches and interface
        /// adaptors, then pipes, control wires and group wires. Concat and Cast are deferred, so
        /// the collections are read, and the casts checked, only when the result is enumerated.
        /// </summary>
        public static IEnumerable<IVrfModel> GetAllModels(this SystemModel systemModel)
        {
            return systemModel.GetAllItemModels().Cast<IVrfModel>().Concat(systemModel.GetCommunication().Cast<IVrfModel>());
        }

        public static IEnumerable<IVrfItemModel> GetAllItemModels(this SystemModel systemModel)
        {
            return systemModel.GetUnits().Cast<IVrfItemModel>().Concat(systemModel.GetPipeItems()).Concat(systemModel.GetWireItems());
        }


        public static IEnumerable<IVrfUnitModel> GetUnits(this SystemModel systemModel)
        {
            return systemModel.Indoors.Cast<IVrfUnitModel>().Concat(systemModel.Outdoors.Cast<IVrfUnitModel>());
        }

        public static IEnumerable<IVrfItemModel> GetPipeItems(this SystemModel systemModel)
        {
            return systemModel.Solenoids.Cast<IVrfItemModel>().Concat(systemModel.PipeBranchs.Cast<IVrfItemModel>());
        }

        public static IEnumerable<IVrfItemModel> GetWireItems(this SystemModel systemModel)
        {
            return systemModel.WireBranchs.Cast<IVrfItemModel>().Concat(systemModel.InterfaceAdaptors.Cast<IVrfItemModel>());
        }

        private static IEnumerable<IVrfCommunicationModel> GetCommunication(this SystemModel systemModel)
        {
            return systemModel.Pipes.Cast<IVrfCommunicationModel>().Concat(systemModel.ControlWires.Cast<IVrfCommunicationModel>()).Concat(systemModel.GroupWires.Cast<IVrfCommunicationModel>());
        }


        /// <summary>
        /// The comparison uses the invariant culture and ignores case, so "mini_h" matches. If
        /// GetSystemType returns null, the Equals call throws NullReferenceException.
        /// </summary>
        public static bool IsMini(this SystemModel systemModel)
        {
            var systemType = systemModel.GetSystemType();
            return systemType.Equals("Mini", System.StringComparison.InvariantCultureIgnoreCase) ||
                systemType.Equals("Mini_H", System.StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// "6_1" is also the only value IsEcoi6N accepts, so every system for which IsEcoi6N is
        /// true also satisfies IsEcoi.
        /// </summary>
        public static bool IsEcoi(this SystemModel systemModel)
        {
            var systemType = systemModel.GetSystemType();
            return systemType.Equals("6", System.StringComparison.InvariantCultureIgnoreCase) ||
                systemType.Equals("6H", System.StringComparison.InvariantCultureIgnoreCase) ||
                systemType.Equals("6_1", System.StringComparison.InvariantCultureIgnoreCase) ||
                systemType.Equals("6H_1", System.StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsEcoi6N(this SystemModel systemModel)
        {
            var systemType = systemModel.GetSystemType();
            return systemType.Equals("6_1", System.StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsGhp(this SystemModel systemModel)
        {
            var systemType = systemModel.GetSystemType();
            return systemType.Equals("GHP", System.StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True for either FSM_4_5_6 or FSM_8_10; each predicate calls GetSystemType separately.
        /// </summary>
        public static bool IsFsm(this SystemModel systemModel)
        {
            return systemModel.IsFsm456() || systemModel.IsFsm810();
        }

        public static bool IsFsm456(this SystemModel systemModel)
        {
            var systemType = systemModel.GetSystemType();
            return systemType.Equals("FSM_4_5_6", System.StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsFsm810(this SystemModel systemModel)
        {
            var systemType = systemModel.GetSystemType();
            return systemType.Equals("FSM_8_10", System.StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsSplit(this SystemModel systemModel)
        {
            var systemType = systemModel.GetSystemType();
            return systemType.Equals("Split", System.StringComparison.InvariantCultureIgnoreCase) ||
                systemType.Equals("BigPACi", System.StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
