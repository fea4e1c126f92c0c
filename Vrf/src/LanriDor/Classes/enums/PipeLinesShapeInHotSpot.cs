namespace LanriDor.Classes.enums {
	#region " enum of PipeLinesShapeInHotSpot "

	/// <summary>
	/// Shape of refrigerant piping line
	/// </summary>
	public enum PipeLinesShapeInHotSpot {
		/// <summary>
		/// value error
		/// </summary>
		Undefined,
		/// <summary>
		/// blade shape
		/// </summary>
		BladeShape,
		/// <summary>
		/// T-branch shape
		/// </summary>
		TShape,
		/// <summary>
		/// Cross-shape
		/// </summary>
		CrossShape,
	}
	#endregion
}
