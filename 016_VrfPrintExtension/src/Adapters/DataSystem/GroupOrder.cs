namespace VrfPrintExtension.Adapters.DataSystem
{
    /// <summary>
    /// Members rely on implicit numbering from zero in declared order, so inserting or reordering
    /// changes every later value and the report order.
    /// </summary>
    public enum GroupOrder : short
    {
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
        /// <summary>
        /// Kept as named.
        /// </summary>
        T10,
        AdditionalCharge,
        LimitDensity,
        MinimumWaterQuantity,
        TotalAmountOfRefrigerant,
        ProjectController,
        TotalPrice,

        /// <summary>
        /// Names the print lists use for the same groups.
        /// </summary>
        ProtectionHood = Outdoor,
        Indoors = Indoor,
        IndoorUnit = Indoor,
        ExpansionValves = ExpansionValve,
        RemoteControllers = RemoteController,
        OtherRemoteControllers = RemoteSensor,
        InterfaceAdapter = InterfaceAdaptor,
        InterfaceAdapterForFsm = InterfaceAdaptor,
        Panels = Panel,
        BranchKit = Branch,
        Branches = Branch,
        Headers = Header,
        Pipes = Pipe,
        _3_8 = Pipe,
        _3_9 = OilPipe,
        ControlWires = ControlWire,
        _3_11 = ControlWire,
        _3_12 = GroupWire,
        Valve = BallValve,
        VCB = BallValve,
        Ctrls = SystemController,
        ControlUnitT10 = T10,
        T10Adapter = T10,
        Charge = AdditionalCharge,
        _3_16 = AdditionalCharge,
        _3_17 = LimitDensity,
        Water = MinimumWaterQuantity,
        _3_19 = TotalAmountOfRefrigerant,
        MainCtrl = ProjectController,
        _3_20 = ProjectController
    }

}
