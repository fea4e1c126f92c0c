/*
 * Bundles the cooling and heating design conditions into one object with deep copy and value
 * equality. Clone builds a new object from each part's own Clone. The == operator handles nulls
 * first, then defers to the part operators, so equality rests on whatever fields those parts
 * compare.
 */
using System;
using Vrf;

namespace LanriDor
{
    public class TDesignConditions : ICloneable<TDesignConditions>
    {
        #region Public members

        public TDesignConditionsCooling cooling;
        public TDesignConditionsHeating heating;
     
        #endregion

        #region Contructors

        public TDesignConditions()
        {
            cooling = new TDesignConditionsCooling();
            heating = new TDesignConditionsHeating();
        }

        /// <summary>
        /// Stores the given objects without copying them, so later changes to them show through
        /// here, and null parts are accepted.
        /// </summary>
        public TDesignConditions(TDesignConditionsCooling designConditionsCooling, TDesignConditionsHeating designConditionsHeating)
        {
            cooling = designConditionsCooling;
            heating = designConditionsHeating;
        }

        #endregion

        #region ICloneable<TDesignConditions> Members

        /// <summary>
        /// Copies each part by calling its Clone, so a null part throws NullReferenceException
        /// here.
        /// </summary>
        public TDesignConditions Clone()
        {
            return new TDesignConditions()
            {
                cooling = cooling.Clone(),
                heating = heating.Clone()
            };
        }

        #endregion

        #region Operators

        /// <summary>
        /// Null checks use ReferenceEquals because == on these operands would call this operator
        /// again and recurse.
        /// </summary>
        public static bool operator ==(TDesignConditions source, TDesignConditions destination)
        {
            if (object.ReferenceEquals(source, null) || object.ReferenceEquals(destination, null))
                return object.ReferenceEquals(source, destination);
            // Delegates to the part operators, so a part null on one side only makes the result false.
            return source.cooling == destination.cooling && source.heating == destination.heating;
        }

        public static bool operator !=(TDesignConditions source, TDesignConditions destination)
        {
            return !(source == destination);
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Satisfies the non-generic ICloneable that ICloneable&lt;T&gt; must extend, returning the
        /// same deep copy typed as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();

        }

        #endregion
    }
}
