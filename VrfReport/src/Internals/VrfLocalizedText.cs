namespace Vrf.Report.Internals
{
	/// <summary>
	/// Contains text, localized static to a specific culture info and which allows you to compare texts with other culture's texts.
	/// </summary>
	public class VrfLocalizedText : VrfLocalizedSourceBase
	{
		private string _id;

		public VrfLocalizedText(VrfLocalization localization, string id) : base(localization)
		{
			// Spaces become underscores to match the translation key. For example, "Indoor Unit"
			// gives "Indoor_Unit".
			_id = id != null ? id.Replace(' ', '_') : null;
		}

		protected override string GetLocalizedValue()
		{
			return VrfLocalizationManager.GetLocalizedText(LocalizationId, _id);
		}
	}
}
