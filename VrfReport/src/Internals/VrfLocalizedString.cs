namespace Vrf.Report.Internals
{
	/// <summary>
	/// Contains text, localized static to a specific culture info and which allows you to compare strings with other culture's texts.
	/// </summary>
	public class VrfLocalizedString : VrfLocalizedSourceBase
	{
		/// <summary>
		/// Shared by Empty. Its value is cached after the first non-empty read, like any other
		/// instance.
		/// </summary>
		public static VrfLocalizedString _empty = new VrfLocalizedString(VrfLocalization.Unknown);

		/// <summary>
		/// Initializes a new instance of the <see cref="VrfLocalizedString"/> class.
		/// </summary>
		/// <remarks>Use to store any string.</remarks>
		/// <param name="localization">Reference for the <see cref="VrfLocalization"/>.</param>
		public VrfLocalizedString(VrfLocalization localization) : base(localization)
		{
		}

		/// <summary>
		/// Looks up the plain Resource attribute only, never a ResourceText.
		/// </summary>
		protected override string GetLocalizedValue()
		{
			return VrfLocalizationManager.GetLocalizedString(LocalizationId);
		}

		public static VrfLocalizedString Empty
		{
			get { return _empty; }
		}
	}
}
