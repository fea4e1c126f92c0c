/*
 * Declares the DXF fields shared by modeler-geometry entities: a version under group 70 and string
 * lists under groups 1 and 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Vrf.Dxf.Entities
{
  [SubclassMarker("AcDbModelerGeometry")]
  public abstract class ModelerGeometry : Entity
  {
    protected ModelerGeometry()
    {
      // Starting at the DefaultValue means an unchanged version is left out when serialized.
      Version = 1;
    }

    #region Properties

    [DxfMember(70)]
    [DefaultValue((short)1)]
    public short Version { get; set; }

    [DxfMember(1)]
    public List<string> ProprietaryData { get; set; }

    [DxfMember(3)]
    [DefaultValue(null)]
    public List<string> AdditionalProprietaryData { get; set; }

    #endregion
  }
}
