/*
 * Holds named sets of integer weighting factors, keyed by a profile identifier of any type, along
 * with which profile is active. Callers look up a profile by name, then a factor value within it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Core
{
  public sealed class WeightingFactorProfiles<TProfile>
  {
    public WeightingFactorProfiles()
    {
      Profiles = new List<WeightingFactorsProfile<TProfile>>();
    }

    public IList<WeightingFactorsProfile<TProfile>> Profiles { get; set; }

    public TProfile ActiveProfile { get; set; }

    public WeightingFactorsProfile<TProfile> this[TProfile profileName]
    {
      get
      {
        // First throws InvalidOperationException when no profile matches; with duplicate names the
        // earliest in the list wins.
        return Profiles.First(p => p.ProfileName.Equals(profileName));
      }
    }
  }

  public sealed class WeightingFactorsProfile<TProfile>
  {
    public TProfile ProfileName { get; set; }

    public ProfileType ProfileType { get; set; }

    public IList<WeightingFactor> WeightingFactors { get; set; }

    public int this[FactorWeightName factorWeightName]
    {
      // A null factor list yields 0, but a list lacking the requested factor makes First throw.
      get { return WeightingFactors != null ? WeightingFactors.First(wf => wf.FactorWeightName == factorWeightName).FactorValue : 0; }
    }

    public override string ToString()
    {
      // Finds the field named after ProfileName's text, which for an enum member is its own
      // declaration, to read its localization id.
      var locAttr = Attribute.GetCustomAttribute(ProfileName.GetType().GetField(ProfileName.ToString()), typeof(LocalizationStringIdAttribute)) as LocalizationStringIdAttribute;
      // Without the attribute the raw name is shown.
      return locAttr != null ? LanriDor.TSApplication.Instance.translateString(locAttr.StringId) : ProfileName.ToString();
    } 
  }

  public struct WeightingFactor
  {
    public FactorWeightName FactorWeightName { get; set; }
    public int FactorValue { get; set; }
  }

}
