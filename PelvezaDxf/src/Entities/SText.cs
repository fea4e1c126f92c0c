/*
 * Maps the DXF TEXT item to a sealed class that adds vertical justification under group 73, which
 * is not written when it is Baseline.
 */
using System.ComponentModel;
using Vrf.Dxf.Builders;

namespace Vrf.Dxf.Entities
{
  [SubclassMarker(SubclassMarkerName.Text)]
  [DxfItem("TEXT")]
  public sealed class SText : TextBase
  {
    #region Properties

    [DxfMember(73)]
    [DefaultValue(VerticalAlignment.Baseline)]
    public VerticalAlignment VerticalJustification { get; set; }

    #endregion
  }
}
