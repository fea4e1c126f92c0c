/*
 * Data for the schedule timer, with a fixed description and part model, counted as one ST and one
 * small CC and classed as a small CC. Unlike the cool heat selector, it sets isFSM to false and
 * leaves canBeRoot as the base sets it.
 */
using LanriDor;

namespace ValnoVo {
  // Schedule Timer
  class TCCData_ST : TCCData {
    public override string DESCRIPTION {
      get { return TCCNode.txt.Ctrls_ScheduleTimer; }
    }

    public override string partModel {
      get { return CompanyRelatedConstants.contSHA_TM64AG; }
    }
    public override string partDesc {
      get { return TCCNode.txt.Ctrls_ScheduleTimer; }
    }
    public override int IMAGE_INDEX { get { return 12; } }

    public TCCData_ST(string pName, bool pIsTemplate)
      : base(pName, TCCData.eCCType.SCHEDULE_TIMER, pIsTemplate) {
      summaryStats.numSTs = 1;
      summaryStats.numSmallCCs = 1;
      CCClass = TCCData.eCCClass.SMALL_CC;
      isFSM = false;
    }
  }
}
