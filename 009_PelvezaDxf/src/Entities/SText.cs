using System.ComponentModel;
using Pelveza.Dxf.Builders;

namespace Pelveza.Dxf.Entities
{
  [SubclassMarker("AcDbText")]
  [DxfItem("TEXT")]
  public sealed class SText : TextBase
  {
    #region Properties

    /// <summary>
    /// Baseline is the default, so it is left out of the output.
    /// </summary>
    [DxfMember(73)]
    [DefaultValue(VerticalAlignment.Baseline)]
    public VerticalAlignment VerticalJustification { get; set; }

    #endregion
  }
}
