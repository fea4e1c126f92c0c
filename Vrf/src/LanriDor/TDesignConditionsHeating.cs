/*
 * Holds the heating design values: indoor dry bulb, and outdoor dry bulb, wet bulb and RH, all
 * starting at zero. Clone copies all four fields into a new object. The == operator compares only
 * three of them through MathUtils.Equals and leaves outdoorRH out, so two objects differing only
 * in outdoorRH compare equal.
 */
using System;
using LanriDor.Classes;
using Vrf;
using MathUtils = LanriDor.Classes.MathUtils;

namespace LanriDor
{
    public class TDesignConditionsHeating : ICloneable<TDesignConditionsHeating>
    {
        #region Public members

        public float indoorDryBulb = 0;
        public float outdoorDryBulb = 0;
        public float outdoorWetBulb = 0;
        public float outdoorRH = 0;

        #endregion

        #region Public Methods

        /// <summary>
        /// All fields are floats, which are value types, so the copy shares no state with the
        /// source.
        /// </summary>
        public TDesignConditionsHeating Clone()
        {
            return new TDesignConditionsHeating()
            {
                indoorDryBulb = indoorDryBulb,
                outdoorDryBulb = outdoorDryBulb,
                outdoorWetBulb = outdoorWetBulb,
                outdoorRH = outdoorRH
            };
        }

        #endregion

        #region Operators

        /// <summary>
        /// A null on one side gives false, and on both sides true. "x != null" tests for null.
        /// </summary>
        public static bool operator ==(TDesignConditionsHeating source, TDesignConditionsHeating dest)
        {
            // ReferenceEquals is used so the null checks do not call this operator again.
            if (object.ReferenceEquals(source, null) || object.ReferenceEquals(dest, null))
                return object.ReferenceEquals(source, dest);

            // The && chain stops at the first field that differs.
            return
                MathUtils.Equals(source.indoorDryBulb, dest.indoorDryBulb) &&
                MathUtils.Equals(source.outdoorDryBulb, dest.outdoorDryBulb) &&
                MathUtils.Equals(source.outdoorWetBulb, dest.outdoorWetBulb);
        }

        public static bool operator !=(TDesignConditionsHeating source, TDesignConditionsHeating dest)
        {
            return !(source == dest);
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Returns the typed copy as an object for callers using the non-generic interface.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
