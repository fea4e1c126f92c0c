namespace Vrf.Core
{
    /// <summary>
    /// Remote controller model ids (RCModel.Id in the catalogue) that the indoor reader converts
    /// in older files. NotApplicable is the 0 that RCUtils returns when no model fits; 10 is the
    /// wireless model that RCUtils names by its old model when old wireless controllers are used.
    /// </summary>
    public enum RCModelIndex
    {
        NotApplicable = 0,
        RCED = 10,
        RCEE2 = 11,
        RCED_C31 = 12,
        RCEH_PAR = 13,
        RCEH_TFSH = 14,
        Old_RCEH_C31 = 15,
        Old_RCEH_TFHE1 = 16
    }

    /// <summary>
    /// Remote sensor model ids (RCRemoteSensor.Id in the catalogue).
    /// </summary>
    public enum RCRSModelIndex
    {
        NotApplicable = 0,
        RemoteSensor_T10 = 1
    }
}
