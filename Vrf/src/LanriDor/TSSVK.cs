namespace LanriDor {
    /// <summary>
    /// A solenoid valve kit of the catalogue, chosen by the downstream indoor capacity it may carry.
    /// </summary>
    public class TSSVK {
        public int ID;
        public string model;
        public float lessThanKW;
        public SvkVersion Version;
        public string Code;
        public int SlotsQty;
        public int IndoorConnections;
        public bool IsComposite;
        public bool IsMultiHRBox;
        public int Order;

        public int Id {
            get { return ID; }
        }

        public override string ToString() {
            return model;
        }
    }
}
