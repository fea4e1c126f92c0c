using System;
using System.Linq;
using Vrf;

namespace LanriDor
{
	/// <summary>
	/// Types of controller's
	/// !!!Please Add new Controller Type at the the end of this enum!!!
	/// </summary>
	public static class TControllerTypes
	{
		/// <summary>
		/// These numbers act as controller type IDs, so existing values must keep their numbers.
		/// </summary>
		public const int none = 0;
		public const int standard = 1;
		public const int simplified = 2;
		public const int wireless = 3;
		public const int T10 = 4;
        public const int remoteSensor = 5;
        public const int systemController = 6;
        public const int scheduelTimer = 7;
        public const int seriPar = 8;
		public const int interfaceAdaptor = 9;
        public const int wirelessFSMHeatingCooling = 10;
        public const int wirelessFSMCoolingOnly = 11;
        public const int InterfaceAdaptorForFSM = 12;

		/// <summary>
		/// Controller types of the newer controller list that the drop checks name. 13 and 14 are
		/// the econavi and hotel items of the main window's controller list.
		/// </summary>
		public const int LNRemoteSensor = 15;
		public const int VRFMinPCB = 16;
		public const int VRFOnOff = 17;
		public const int LocalRemote = 18;
		public const int LocalRemoteWith7SegmentDisplay = 19;
		public const int LNLocalRemote = 20;

		public static bool IsWireless(int controllerType)
		{
			return controllerType == wireless || controllerType == wirelessFSMHeatingCooling || controllerType == wirelessFSMCoolingOnly;
		}

		/// <summary>
		/// The remote sensor model that a sensor controller type puts on an indoor: the first
		/// remote sensor of the catalogue in its order; 0 (no sensor) for other controller types.
		/// </summary>
		public static int GetSensorModelId(int controllerType)
		{
			if (controllerType != remoteSensor && controllerType != LNRemoteSensor)
				return 0;
			var sensor = TSApplication.Instance.TALVATOData.RCRemoteSensors.OrderBy(s => s.Order).FirstOrDefault();
			return sensor != null ? sensor.Id : 0;
		}

		public static int[] GetAllowedControlsSetForSystem(TSystem currentSystem)
		{
		    // Systems with fsMulti get the FSM controller set; every other system gets the
		    // standard set. A null system throws.
		    return currentSystem.fsMulti
                ? new[] { standard, wirelessFSMHeatingCooling, wirelessFSMCoolingOnly, InterfaceAdaptorForFSM }
                : new[] { standard, simplified, wireless, T10, remoteSensor, seriPar };
		}
	}
	
}
