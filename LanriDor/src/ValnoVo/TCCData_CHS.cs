/*
 * Data for the cool heat selector, with a fixed description and part model. It counts as one CH
 * and one small CC, is classed as a small CC, may be a tree root and is flagged as FSM.
 */
using LanriDor;

namespace ValnoVo {
  // Cool Heat Selector
  class TCCData_CHS : TCCData {
    public override string DESCRIPTION {
      get { return TCCNode.txt.Ctrls_CollHeatSelector; }
    }

    public override string partModel {
      get { return CompanyRelatedConstants.contFSM_CZ_RD1; }
    }
    public override string partDesc {
      get { return TCCNode.txt.Ctrls_CollHeatSelector; }
    }

    public override int IMAGE_INDEX { get { return 26; } }

    public TCCData_CHS(string pName, bool pIsTemplate)
      : base(pName, TCCData.eCCType.COOL_HEAT_SELECTOR, pIsTemplate) {
      summaryStats.numCHs = 1;
      summaryStats.numSmallCCs = 1;
      CCClass = TCCData.eCCClass.SMALL_CC;
      canBeRoot = true;
      isFSM = true;
    }
  }
}
