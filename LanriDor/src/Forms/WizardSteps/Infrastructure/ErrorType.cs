namespace LanriDor.Forms.WizardSteps.Infrastructure
{
	/// <summary>
	/// Text ids of the room requirements step's validation messages; the same ids the indoor step
	/// uses for the same checks.
	/// </summary>
	internal enum ErrorType
	{
		RoomNameNotDefined = 292,
		RoomNameNotUnique = 294,
		ModelTypeNotSelected = 300,
		RoomNameNotUniqueInFloor = 304,
		IndoorQuantityRange = 806,
		RoomWindowRequestWrongForFloors = 817,
		RoomWindowRequestWrong = 924
	}

	/// <summary>
	/// Text ids of the room requirements step's message box titles.
	/// </summary>
	internal enum UiCommandType
	{
		Ok = 5
	}
}
