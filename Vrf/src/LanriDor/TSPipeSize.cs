using System;

namespace LanriDor {
    /// <summary>
    /// One row of the tubing size table: liquid, suction and discharge diameters of a pipe size ID,
    /// once for two-pipe and once for three-pipe systems.
    /// </summary>
    public class TSPipeSize : IComparable {
        public int ID;
        public bool ps_3pipes;
        public float liquid;
        public float suction;
        public float discharge;
        public string code;

        public int CompareTo(object obj) {
            TSPipeSize other = (TSPipeSize)obj;
            int result = ID.CompareTo(other.ID);
            return result != 0 ? result : ps_3pipes.CompareTo(other.ps_3pipes);
        }

        public override string ToString() {
            return code;
        }
    }

    /// <summary>
    /// One row of a branch-to-branch sizing table: loads from downstreamKW up take pipeSizeID.
    /// </summary>
    public class TSPipeSizeBranchToBranch {
        public int tableNum;
        public double downstreamKW;
        public int pipeSizeID;
        public bool EU;
    }
}
