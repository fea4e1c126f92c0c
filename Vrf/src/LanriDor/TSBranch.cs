namespace LanriDor {
    /// <summary>
    /// A branch kit of the catalogue, chosen by the downstream capacity it may carry.
    /// </summary>
    public class TSBranch {
        public int ID;
        public int typeID;
        public bool _3pipes;
        public float lessThanKW;
        public float lessThanKW_M3Way_Upsize;
        public string model;
        public string name;
        public bool outdoor;
        public bool triple;

        public override string ToString() {
            return model;
        }
    }
}
