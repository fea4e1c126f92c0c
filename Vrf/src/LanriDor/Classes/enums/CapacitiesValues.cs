namespace LanriDor.Classes.enums
{
    /// <summary>
    /// What value to set the
    /// capacities fields.
    /// </summary>
    public enum CapacitiesValues
    {
        /// <summary>
        /// The explicit numbers fix the stored values; Undefined is 0.
        /// </summary>
        Undefined = 0,

        HideDuties = 1,

        ShowDistributedCooling = 2,

        ShowDistributedHeating = 3,

        ShowCorrectedCooling = 4,

        ShowCorrectedHeating = 5
    }
}
