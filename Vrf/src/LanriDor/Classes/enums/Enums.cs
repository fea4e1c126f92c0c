namespace LanriDor.Classes.enums {
	/// <summary>
	/// Component type.
	/// </summary>
	public enum ComponentType {
		/// <summary>
		/// Indoor unit.
		/// </summary>
		IndoorUnit = 0,
		/// <summary>
		/// Outdoor unit.
		/// </summary>
		OutdoorUnit = 1,
		/// <summary>
		/// Branch unit.
		/// </summary>
		BranchUnit = 2,
		/// <summary>
		/// Header unit.
		/// </summary>
		HeaderUnit = 3
	}

	/// <summary>
	/// Input mode.
	/// </summary>
	public enum InputMode {
		/// <summary>
		/// Editor to edit refrigerant piping unit connection.
		/// </summary>
		RefrigerentPiping,
		/// <summary>
		/// Editor to edit control wiring unit connection.
		/// </summary>
		ControlWiring,
		/// <summary>
		/// Mode to view both piping unit and wiring unit.
		/// </summary>
		ViewBoth,
		/// <summary>
		/// Editing mode for wiring at project level.
		/// </summary>
		ProjectWiring,
		/// <summary>
		/// Editor to add power wiring; its loop check reads the control wire lines.
		/// </summary>
		PowerAdd
	}

	/// <summary>
	/// Define multi-select operation type.
	/// </summary>
	public enum MultiSelectOperation {
		/// <summary>
		/// Copy the selected elements.
		/// </summary>
		Copy,
		/// <summary>
		/// Move a single element.
		/// </summary>
		MoveSingle,
		/// <summary>
		/// Move multiple elements.
		/// </summary>
		MoveMulti,
		/// <summary>
		/// Not specified.
		/// </summary>
		None,
		/// <summary>
		/// Copy the selected elements together with their connecting pipes.
		/// </summary>
		CopyWithPipes
	}
}
