/*
 * Ties a tree node to a Vrf.Core system model, copying its unit counts into summaryStats and
 * naming the node after the system. When no model is linked, the counts keep their earlier values
 * and the name falls back to the base ToString.
 */
using System;
namespace ValnoVo {
  // System
  class TCCData_System : TCCData {
    public override string DESCRIPTION {
      get { return TCCNode.txt.Ctrls_System; }
    }

    public override int IMAGE_INDEX { get { return 0; } }

    public Vrf.Core.SystemModel systemObj { get; set; }

    public TCCData_System(string pName, Vrf.Core.SystemModel pSystem)
      : base(pName, TCCData.eCCType.SYSTEM, false) {
      summaryStats.numSystems = 1;
      canBeRoot = true;
      systemObj = pSystem;
      // Runs once here so the counts reflect pSystem at construction. Later edits to the model's
      // counts need another call, which the serializer makes after setting each count.
      updateSummaryStats();
    }

    public override void updateSummaryStats() {
      if (systemObj != null) {
        summaryStats.numIUs = systemObj.LegacyModel.numIUs;
        summaryStats.numIUsUncontrolled = systemObj.LegacyModel.numIUsUncontrolled;
        summaryStats.numOUs = systemObj.LegacyModel.numOUs;
      }
    }

    public override string ToString() {
      string sname = "";
      if (systemObj != null) {
        sname = systemObj.SystemName;
      } else {
        sname = base.ToString();
      }
      return sname;
    }

    public override void adjustNodeStats(statsSummary pStats, TCCNode pNode) {
      // adjust uncontrolled IUs to not include un-controllable
      pStats.uncontrolledIUs = Math.Max(0, pStats.numIUsUncontrolled - pStats.smallCCCapacity);
      base.adjustNodeStats(pStats, pNode);
    }
  }
}
