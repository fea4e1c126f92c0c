/*
 * Carries one equipment line (model, quantity, type, code and group order) as a sealed property
 * bag that does no checks on the values set.
 */
namespace Vrf.Core 
{
    using System;
    using LanriDor;

    public sealed class EquipmentInfo 
    {
        public string Model 
        {
            get; set;
        }
        public int Quantity 
        {
            get; set;
        }
        public string Type 
        {
            get; set;
        }
        public string Code 
        {
            get; set;
        }
        public GroupOrder GroupOrder 
        {
            get; set;
        }
    }
}
