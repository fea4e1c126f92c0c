namespace Vrf.Presentation
{
	/// <summary>
	/// Represent the work with elements when fit operation is invoked.
	/// </summary>
	[System.Serializable]
	public enum FitOptions
	{
		/// <summary>
		/// All elements are moved in fit to screen area.
		/// </summary>
		All = 0,

		/// <summary>
		/// Works only with System elements.
		/// </summary>
		SystemElements = 1,

		/// <summary>
		/// Works with custom elements indexes.
		/// </summary>
		Custom = 2
	}
}
