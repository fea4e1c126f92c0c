/*
 * Holds the cooling design values: indoor dry bulb, wet bulb and RH, and outdoor dry bulb, all
 * starting at zero. Clone copies all four fields into a new object. The == operator compares only
 * three of them through MathUtils.Equals and leaves indoorRH out, so two objects differing only in
 * indoorRH compare equal.
 */
using System;
using LanriDor.Classes;
using Vrf;
using MathUtils = LanriDor.Classes.MathUtils;

namespace LanriDor
{
    public class TDesignConditionsCooling : ICloneable<TDesignConditionsCooling>
    {
        #region Public members

        public float indoorDryBulb = 0;
        public float indoorWetBulb = 0;
        public float indoorRH = 0;
        public float outdoorDryBulb = 0;

        #endregion

        #region Public Methods

        /// <summary>
        /// All fields are floats, which are value types, so the copy shares no state with the
        /// source.
        /// </summary>
        public TDesignConditionsCooling Clone()
        {
            return new TDesignConditionsCooling()
            {
                indoorDryBulb = indoorDryBulb,
                indoorWetBulb = indoorWetBulb,
                indoorRH = indoorRH,
                outdoorDryBulb = outdoorDryBulb
            };
        }

        #endregion

        #region Operators

        /// <summary>
        /// One side null gives false and both null give true, so "x != null" tests for null.
        /// </summary>
        public static bool operator ==(TDesignConditionsCooling source, TDesignConditionsCooling dest)
        {
            // ReferenceEquals is used so the null checks do not call this operator again.
            if (object.ReferenceEquals(source, null) || object.ReferenceEquals(dest, null))
                return object.ReferenceEquals(source, dest);

            // The && chain stops at the first field that differs.
            return
                MathUtils.Equals(source.indoorDryBulb, dest.indoorDryBulb) &&
                MathUtils.Equals(source.indoorWetBulb, dest.indoorWetBulb) &&
                MathUtils.Equals(source.outdoorDryBulb, dest.outdoorDryBulb);
        }

        public static bool operator !=(TDesignConditionsCooling source, TDesignConditionsCooling dest)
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
