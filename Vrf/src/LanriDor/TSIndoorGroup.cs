using System;
using System.Collections;
using System.Drawing;
using Vrf.Core;

namespace LanriDor {
    /// <summary>
    /// A group of indoor divisions as shown in one toolbox.
    /// </summary>
    public class TSIndoorGroup : IComparable {
        public int id;
        public string groupName;
        public string ToolBoxName;
        public IndoorGroupType GroupType;
        public Bitmap Image;
        public Bitmap DisabledImage;
        public int OrdinalNumber;
        public ArrayList divisions = new ArrayList();

        public bool IsFSMulti() {
            return GroupType == IndoorGroupType.FSM;
        }

        public bool IsAirHandlingUnits() {
            return GroupType == IndoorGroupType.AirHandlingUnits;
        }

        public bool IsWheUnits() {
            return GroupType == IndoorGroupType.WaterHeatExchangers;
        }

        public bool IsAirCuratinUnits() {
            return GroupType == IndoorGroupType.AirCurtain;
        }

        /// <summary>
        /// Water heat exchangers are only offered where the two-pipe system supports them.
        /// </summary>
        public bool AllowedFor3PipeSystem(bool isWheSupport) {
            return !IsWheUnits() || isWheSupport;
        }

        /// <summary>
        /// Water heat exchangers cannot join a three-pipe system.
        /// </summary>
        public bool IsAllowedFor3PipeSystem(bool isThreePipe) {
            return !IsWheUnits() || !isThreePipe;
        }

        public int CompareTo(object obj) {
            return OrdinalNumber.CompareTo(((TSIndoorGroup)obj).OrdinalNumber);
        }

        public override string ToString() {
            return groupName;
        }
    }
}
