/*
 * Describes a POINT entity whose properties map to DXF group codes; when it is written, any
 * property equal to its DefaultValue is left out of the output.
 */
using System.ComponentModel;

namespace Vrf.Dxf.Entities
{
  [SubclassMarker("AcDbPoint")]
  [DxfItem("POINT")]
  public sealed class Point : Entity, I2DEntity
  {
    public Point()
    {
      // Direction starts as the default 0,0,1 normal, so an unchanged point leaves out groups
      // 210/220/230.
      Direction = new Vector3D(0.0, 0.0, 1.0);
    }

    /// <summary>
    /// The three codes are read together as one multi-record value and passed to the activator as
    /// its arguments.
    /// </summary>
    [DxfMember(10, 20, 30)]
    public Point3D Location { get; set; }

    [DxfMember(39)]
    [DefaultValue(0.0)]
    public double Trickness { get; set; }

    [DxfMember(210, 220, 230)]
    [DefaultValue(typeof(Vector3D), "0,0,1")]
    public Vector3D Direction { get; set; }

    [DxfMember(50)]
    [DefaultValue(0.0)]
    public double AngleOfXaxis { get; set; }

  }
}
