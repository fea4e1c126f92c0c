using System;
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

		public static bool IsWireless(int controllerType)
		{
			return controllerType == wireless || controllerType == wirelessFSMHeatingCooling || controllerType == wirelessFSMCoolingOnly;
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
