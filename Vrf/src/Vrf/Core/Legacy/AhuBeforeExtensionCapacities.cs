namespace Vrf.Core.Legacy;

/// <summary>
/// Represents the capacities of an Air Handling Unit (AHU) before extension.
/// </summary>
public class AhuBeforeExtensionCapacities : ICloneable<AhuBeforeExtensionCapacities>, System.ICloneable
{
    /// <summary>
    /// Nominal cooling capacity.
    /// </summary>
    public float NominalCooling { get; set; }

    /// <summary>
    /// Nominal heating capacity.
    /// </summary>
    public float NominalHeating { get; set; }

    /// <summary>
    /// Corrected cooling capacity.
    /// </summary>
    public float CorrectedCooling { get; set; }

    /// <summary>
    /// Corrected heating capacity.
    /// </summary>
    public float CorrectedHeating { get; set; }

    /// <summary>
    /// Corrected sensible capacity.
    /// </summary>
    public float CorrectedSensible { get; set; }

    /// <summary>
    /// Distributed cooling capacity.
    /// </summary>
    public float DistributedCooling { get; set; }

    /// <summary>
    /// Distributed heating capacity.
    /// </summary>
    public float DistributedHeating { get; set; }

    /// <summary>
    /// Distributed sensible capacity.
    /// </summary>
    public float DistributedSensible { get; set; }

    /// <summary>
    /// Clone current object.
    /// </summary>
    /// <returns>Cloned object.</returns>
    public AhuBeforeExtensionCapacities Clone()
    {
        // Copies every capacity field, so a property added to this class must also be added here
        // or clones will silently reset it to zero. All fields are floats, so the copy shares no
        // state with the original.
        return new AhuBeforeExtensionCapacities()
        {
            NominalCooling = NominalCooling,
            NominalHeating = NominalHeating,
            CorrectedCooling = CorrectedCooling,
            CorrectedHeating = CorrectedHeating,
            CorrectedSensible = CorrectedSensible,
            DistributedCooling = DistributedCooling,
            DistributedHeating = DistributedHeating,
            DistributedSensible = DistributedSensible
        };
    }

    /// <summary>
    /// Explicit implementation so the non-generic interface returns the same copy as the typed
    /// Clone; callers holding the class directly get the typed overload without a cast.
    /// </summary>
    object System.ICloneable.Clone() => Clone();
}
