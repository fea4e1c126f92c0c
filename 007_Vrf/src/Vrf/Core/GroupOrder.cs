namespace Vrf.Core {
	//DO NOT CHANGE ORDER! Sorting is of this order
	public enum GroupOrder : short {
		/// <summary>
		/// Values are implicit, counting from 0, so inserting a member shifts every later value.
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
		TotalPrice
	}
}
