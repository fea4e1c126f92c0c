/*
 * Models a central controller placed in a project, with its model, up to MAX_CA communication
 * adaptors, S-Net numbers, linked system and option flags. Construction draws the next free
 * controller id from the project when one is given.
 */
using System;
using Vrf;

namespace LanriDor
{
    /// <summary>
    /// Central Control
    /// </summary>
    public sealed class TSystemController : TImageObject, ICloneable<TSystemController>, ICloneable
    {
        public string model;
        public const int MAX_CA = 10;

        public readonly TSystemController[] commsAdaptors = new TSystemController[MAX_CA];
        public float x, y;
        public int SCtype;      // Talvato standard, TMU-01E440&TMU-01C440
        public TSystemController schedualControl;
        public const int SNET_NONE = -999;
        /// <summary>
        /// SNET_NONE marks an S-Net number that has not been assigned.
        /// </summary>
        public int SNetNumber = SNET_NONE, SNetNumberB = SNET_NONE;
        public int ControllerID;
        public TSystem systemRef;
        public TSystemControllerOptions controlOptions;

        /// <summary>
        /// A null project leaves ControllerID at 0.
        /// </summary>
        public TSystemController(TProject project)
        {
            if (project != null)
            {
                ControllerID = project.getNextAvalibleControllerID();
            }
        }

        /// <summary>
        /// The copy is memberwise, so the clone shares the commsAdaptors array, schedualControl,
        /// systemRef and controlOptions with the source and keeps the same ControllerID.
        /// </summary>
        public TSystemController Clone()
        {
            return (TSystemController) MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
    
    public sealed class TSystemControllerOptions
	{
		// iTouch functions
		public bool iInputOnOffPulse;
		public bool iInputLocalProhibit;
		public bool iInputTempSetting;
		public bool iInputAllOnOffPulse;
		public bool iInputAllProhibit;
		public bool iOutputOnAlarm;
		public bool iOutputRoomTemp;
		public bool iOutputAllOnOff;

		// Si-Navi functions
		public bool oInputBatchOperation;
		public bool oInputCoolingHeating;
		public bool oInputDemand;
		public bool oOutputOperation;
		public bool oOutputAlarm;
	};
}
