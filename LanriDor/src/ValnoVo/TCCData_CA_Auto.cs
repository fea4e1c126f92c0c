/*
 * Data for an automatic communications adaptor, with a fixed description and part model and a
 * MAX_IUS limit of 128. Each instance counts as one CA in summaryStats.
 */
using LanriDor;

namespace ValnoVo {
  public class TCCData_CA_Auto : TCCData {
    public override string DESCRIPTION {
      get { return TCCNode.txt.Ctrls_CommunicationsAdaptor; }
    }
    public override string partModel {
      get { return CompanyRelatedConstants.contSHA_KA128AGB; }
    }
    public override string partDesc {
      get { return TCCNode.txt.Ctrls_CommunicationsAdaptor; }
    }
    public override int MAX_IUS { get { return 128; } }
    public override int IMAGE_INDEX { get { return 1; } }

    public TCCData_CA_Auto(string pName, bool pIsTemplate)
      : base(pName, TCCData.eCCType.COMMS_ADAPTOR_AUTO, pIsTemplate) {
      summaryStats.numCAs = 1;
    }
  }
}
