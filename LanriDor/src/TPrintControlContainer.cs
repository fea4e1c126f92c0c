/*
 * Groups a main TCCNode, further TCCNode controls, an SNets list, a flag and twelve counters.
 */
using System.Collections.Generic;

namespace LanriDor
{
    public class TPrintControlContainer
    {
        public ValnoVo.TCCNode mainController;
        public List<ValnoVo.TCCNode> controls;
        public List<int> SNets;
        public bool isFSMLink;
        public int[] SCTypeCounters = new int[12];
    }
}
