/*
 * Declares a set of named constants stored as 16-bit short values, each numbered implicitly from
 * zero in declaration order.
 */
namespace VrfPrintExtension.Adapters.DataSystem
{
    public enum GroupOrder : short
    {
        /// <summary>
        /// Outdoor is 0 and each later member adds one, so ProjectController is 23; inserting or
        /// reordering members changes every later value.
        /// </summary>
        Outdoor,
        Indoor,
        ExpansionValve,
        RemoteController,
        RemoteSensor,
        InterfaceAdaptor,
        Panel,
        Rap,
        Branch,
        Header,
        Solenoid,
        SVKConnectionBoard,
        Pipe,
        OilPipe,
        ControlWire,
        GroupWire,
        BallValve,
        SystemController,
        T10,
        AdditionalCharge,
        LimitDensity,
        MinimumWaterQuantity,
        TotalAmountOfRefrigerant,
        ProjectController
    }

}
