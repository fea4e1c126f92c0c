namespace LanriDor {
    /// <summary>
    /// For an outdoor division: the largest unit, in HP, allowed when the system has MaxCount
    /// outdoor units.
    /// </summary>
    public class TSOutdoorUnitsRestrictions {
        public int OUDivisionID;
        public int MaxHP;
        public int MaxCount;
    }

    /// <summary>
    /// The most indoor units an outdoor division allows at a given HP.
    /// </summary>
    public class TSMaxIndoorUnit {
        public int OUDivisionID;
        public int HP;
        public int iduCount;
    }
}
