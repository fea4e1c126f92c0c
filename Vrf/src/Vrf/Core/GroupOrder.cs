/*
 * Defines the equipment and price-list groups as short values whose numeric order sets the sort
 * order, and maps legacy names onto those same values so that either name parses to one group.
 */
namespace Vrf.Core {
	//DO NOT CHANGE ORDER! Sorting is of this order
	public enum GroupOrder : short {
		/// <summary>
		/// Outdoor is 0 and each later member is one higher, so Pipe is 13 and TotalPrice 25;
		/// inserting a member shifts every later value.
		/// </summary>
		Outdoor,
		ProtectionHood,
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
		ProjectController,
		TotalPrice,

		/// <summary>
		/// Names the legacy equipment and price lists use for the same groups.
		/// </summary>
		Indoors = Indoor,
		/// <summary>
		/// Aliases add no values; Enum.ToString on a shared value may return any of its names.
		/// </summary>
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
