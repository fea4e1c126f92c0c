/*
 * Pairs an oudivisionID with an indoorDivisionBitFlg string, holding no logic.
 */
using LanriDor;

namespace LanriDor {
    public class TSOUDivisionIDUDivisionLink {
        public int oudivisionID;
        public string indoorDivisionBitFlg;
    }
}
