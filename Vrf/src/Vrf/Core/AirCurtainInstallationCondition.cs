/*
 * Pairs an indoor model with an installation condition and height, and turns the condition into
 * display text. ToString uses reflection to look up the field named after the condition's current
 * value and read its LocalizationWithDefaultStringTextAttribute. With no attribute it returns the
 * plain name. Otherwise it returns the text translated by StringId when IsTextDefult is false, or
 * DefaultText when it is true.
 */
using System;
using System.Reflection;

namespace Vrf.Core
{
    public sealed class AirCurtainInstallationCondition : ICloneable<AirCurtainInstallationCondition>, ICloneable
    {
        public int Id { get; set; }

        public string IndoorModel { get; set; }

        public InstallationCondition InstallationCondition { get; set; }

        public double InstallationHeight { get; set; }

        public AirCurtainInstallationCondition Clone()
        {
            return new AirCurtainInstallationCondition
            {
                Id = Id,
                IndoorModel = IndoorModel,
                InstallationCondition = InstallationCondition,
                InstallationHeight = InstallationHeight
            };
        }

        public override string ToString()
        {
            var translateAttribute =
                Attribute.GetCustomAttribute(
                    InstallationCondition.GetType().GetField(InstallationCondition.ToString()),
                    typeof (LocalizationWithDefaultStringTextAttribute)) as LocalizationWithDefaultStringTextAttribute;

            if (translateAttribute == null)
            {
                return InstallationCondition.ToString();
            }

            if (!translateAttribute.IsTextDefult)
            {
                return LanriDor.TSApplication.Instance.translateString(translateAttribute.StringId);
            }

            return translateAttribute.DefaultText;
        }
        #region ICloneable Members
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Members
    }
}
