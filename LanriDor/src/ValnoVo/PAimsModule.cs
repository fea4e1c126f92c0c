/*
 * Describes one controller module by a fixed name, a translated description and a model constant,
 * and tags it with its PAimsModuleType. Every instance gets the PAIMSModuleController CC type in
 * the base TCCData. CreateInstance is the factory that maps each supported type to its triple, and
 * the overrides pass the stored description and model to the rest of the program.
 */
using System;
using LanriDor;

namespace ValnoVo
{
  public sealed class PAimsModule : TCCData
  {
    private readonly string _description;
    private readonly string _model;

    public PAimsModule(string name, string description, string model, PAimsModuleType type, bool isTemplate)
        : base(name, TCCData.eCCType.PAIMSModuleController, isTemplate)
    {
      _description = description;
      _model = model;
      Type = type;
    }

    /// <summary>
    /// Type can be set after construction, unlike the description and model. Changing Type alone
    /// keeps the name, description and model of the original case.
    /// </summary>
    public PAimsModuleType Type { get; set; }

    /// <summary>
    /// Any enum value outside the five listed cases throws ArgumentException. The requested type is
    /// passed through to the constructor, so a new module's Type always matches the case that built
    /// it.
    /// </summary>
    public static PAimsModule CreateInstance(PAimsModuleType type, bool isTemplate = false)
    {
      PAimsModule result;
      switch (type)
      {
        case PAimsModuleType.Base:
          result = new PAimsModule("Basic Module", TSApplication.Instance.translateString(1633), CompanyRelatedConstants.BasicModule_CZ_CSWKC2, PAimsModuleType.Base, isTemplate);
          break;
        case PAimsModuleType.DistributionRatio:
          result = new PAimsModule("Distribution Ratio Module", TSApplication.Instance.translateString(1634), CompanyRelatedConstants.DistributionRatioModule_CZ_CSWAC2, PAimsModuleType.DistributionRatio, isTemplate);
          break;
        case PAimsModuleType.BACnet:
          result = new PAimsModule("BACnet Module", TSApplication.Instance.translateString(1635), CompanyRelatedConstants.BACnetModule_CZ_CSWBC2, PAimsModuleType.BACnet, isTemplate);
          break;
        case PAimsModuleType.Graphic:
          result = new PAimsModule("Graphic Module", TSApplication.Instance.translateString(1636), CompanyRelatedConstants.GraphicModule_CZ_CSWGC2, PAimsModuleType.Graphic, isTemplate);
          break;
        case PAimsModuleType.Web:
          result = new PAimsModule("Web Module", TSApplication.Instance.translateString(1637), CompanyRelatedConstants.WebModule_CZ_CSWWC2, PAimsModuleType.Web, isTemplate);
          break;
        default:
          throw new ArgumentException();
      }
      return result;
    }

    public override string DESCRIPTION
    {
      get { return _description; }
    }

    public override string partModel
    {
      get { return _model; }
    }
    public override string partDesc
    {
      get { return _description; }
    }
    public override int IMAGE_INDEX { get { return 1; } }
  }
}
