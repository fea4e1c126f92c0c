/*
 * Holds hood models and rows assigning hood ids to sets.
 */
namespace LanriDor {
    public class TSSnowProtectionHood {
        public int ID;
        public string ModelName;
    }

    public class TSSnowProtectionHoodSet {
        public int ID;
        public int SetId;
        public int HoodId;
    }
}
