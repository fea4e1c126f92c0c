namespace LanriDor {
    /// <summary>
    /// A header of the catalogue with its connection count and limits.
    /// </summary>
    public class TSHeader {
        public string model;
        public string code;
        public int connections;
        public float maxCapacity;
        public float maxCapacityInPairs;
        public float maxPipeLength;
        public bool TALVATOPart;
        public bool canUseInPairs;
        public bool threeWay;

        public override string ToString() {
            return model;
        }
    }

    /// <summary>
    /// Names a header model allowed for an outdoor division.
    /// </summary>
    public class TSHeaderOutdoorDivision {
        public int divisionID;
        public string model;
    }
}
