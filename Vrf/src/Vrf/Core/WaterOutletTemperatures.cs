namespace Vrf.Core;

/// <summary>
/// Represents the water outlet temperatures.
/// </summary>
public class WaterOutletTemperatures
{ 
    /// <summary>
    /// Gets or sets the lower limit of the water outlet temperature in cooling.
    /// </summary>
    public float CoolingLowerLimit { get; set; }
    
    /// <summary>
    /// Gets or sets the upper limit of the water outlet temperature in cooling.
    /// </summary>
    public float CoolingUpperLimit { get; set; }
    
    /// <summary>
    /// Gets or sets the lower limit of the water outlet temperature in heating.
    /// </summary>
    public float HeatingLowerLimit { get; set; }

    /// <summary>
    /// Gets or sets the upper limit of the water outlet temperature in heating.
    /// </summary>
    public float HeatingUpperLimit { get; set; }
}
