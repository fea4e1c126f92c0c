namespace LanriDor.Forms.WizardSteps.Infrastructure
{
	/// <summary>
	/// Text ids of the room requirements step; the same ids the wizard form uses for these captions.
	/// </summary>
	internal static class StringTranslateIds
	{
		public const int RoomName = 104;
		public const int RoomSensible = 203;
		public const int RoomHeating = 204;
		public const int Quantity = 223;
		public const int RoomLength = 319;
		public const int RoomMessage = 389;
		public const int ImportFromAcCalc = 390;
		public const int ImportFromExcel = 391;
		public const int RoomsForFloor = 392;
		public const int AddRoom = 393;
		public const int ACCalcFiles = 413;
		public const int RoomInformation = 414;
		public const int IndoorUnitStyle = 415;
		public const int RoomRequirements = 416;
		public const int RoomTotal = 417;
		public const int RoomDimensions = 418;
		public const int RoomWidth = 419;
		public const int RoomHeight = 420;
		public const int RemoveRoom = 622;
	}
}
