/*
 * Base for lazily localized values: Value calls the subclass's GetLocalizedValue on the first read
 * and keeps the result, but an empty result is fetched again on every read.
 */
namespace Vrf.Report.Internals
{
	public abstract class VrfLocalizedSourceBase
	{

		protected string _value;

		protected VrfLocalizedSourceBase(VrfLocalization localization)
		{
			LocalizationId = localization;
		}

		public VrfLocalization LocalizationId { get; private set; }

		public string Value
		{
			get
			{
				if (string.IsNullOrEmpty(_value))
				{
					_value = GetLocalizedValue();
				}

				return _value;
			}
		}

		public override string ToString()
		{
			return Value;
		}

		protected abstract string GetLocalizedValue();
	}
}
