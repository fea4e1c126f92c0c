/*
 * Pairs an indoor model, named by IdnoorModel, with a nominal capacity for one air outlet
 * temperature, and turns that temperature into display text. ToString finds a
 * LocalizationWithDefaultStringTextAttribute on the field named after the current
 * AirOutletTemperature value. It returns the plain name if the attribute is absent, the text
 * translated by StringId if IsTextDefult is false, or DefaultText otherwise.
 */
using System;
using System.Reflection;

namespace Vrf.Core
{
    public sealed class AirCurtainNominalCapacity : ICloneable<AirCurtainNominalCapacity>, ICloneable
    {
        public int Id { get; set; }

        public string IdnoorModel { get; set; }

        public AirOutletTemperature AirOutletTemperature { get; set; }

        public double NominalCapacity { get; set; }

        public AirCurtainNominalCapacity Clone()
        {
            return new AirCurtainNominalCapacity()
                       {
                           AirOutletTemperature = AirOutletTemperature,
                           Id = Id,
                           IdnoorModel = IdnoorModel,
                           NominalCapacity = NominalCapacity
                       };
        }

        public override string ToString()
        {
            var translateAttribute =
                Attribute.GetCustomAttribute(AirOutletTemperature.GetType().GetField(AirOutletTemperature.ToString()),
                                             typeof (LocalizationWithDefaultStringTextAttribute)) as
                LocalizationWithDefaultStringTextAttribute;

            if (translateAttribute == null)
            {
                return AirOutletTemperature.ToString();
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
