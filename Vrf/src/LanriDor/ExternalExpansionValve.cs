/*
 * Picks an external expansion valve for an indoor unit from that unit's nominal cooling capacity.
 * The capacity is read on every access, so the result follows later changes to the unit. The
 * owning indoor is required at construction, and Model and Code use the same 5.6 threshold.
 */
using System;
using Vrf;

namespace LanriDor
{
    /// <summary>
    /// Settings and logic of external expansion valve behaviour which is implemented inside indoor-units.
    /// </summary>
    public sealed class ExternalExpansionValve
    {
        private readonly TIndoor _indoor;
        internal ExternalExpansionValve(TIndoor indoor)
        {
            if (indoor == null)
            {
                throw new ArgumentNullException("indoor");    
            }

            _indoor = indoor;

        }
        
        public string Model
        {
            get
            {
                // At exactly 5.6 the smaller valve still applies: 5.6 gives code 56, while 7.1
                // gives 160.
                return _indoor.NominalCooling <= 5.6
                    ? CompanyRelatedConstants.ExpansionValve56
                    : CompanyRelatedConstants.ExpansionValve160;
            }
        }
        
        public int Code
        {
            get
            {
                return _indoor.NominalCooling <= 5.6
                    ? 56
                    : 160;
            }
        }
        
        public override string ToString()
        {
            return Model;
        }
    }
}
