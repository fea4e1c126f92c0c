/*
 * Pairs a localized caption with a raw value and an optional unit for report rows. The caption is
 * resolved lazily through VrfLocalizedString. Value appends the unit from VrfMeasureManager unless
 * the measure is Unknown, while ToString returns the bare value.
 */
using System.Collections.Generic;

namespace Vrf.Report.Internals
{
	/// <summary>
	/// Contains a measured's value with identification localized text.
	/// </summary>
	public class VrfString
	{
		/// <summary>
		/// Maps model codes that have (HighCOP) attached directly to the same code followed by a
		/// space and (High COP).
		/// </summary>
		public static readonly Dictionary<string, string> HighCopMapping = new Dictionary
			<string, string>()
		{
			{"U-8ME1E8(HighCOP)", "U-8ME1E8 (High COP)"},
			{"U-14ME1E8(HighCOP)", "U-14ME1E8 (High COP)"},
			{"U-16ME1E8(HighCOP)", "U-16ME1E8 (High COP)"},
			{"U-18ME1E8(HighCOP)", "U-18ME1E8 (High COP)"},
			{"U-20ME1E8(HighCOP)", "U-20ME1E8 (High COP)"},
			
			{"U-8ME1E81(HighCOP)", "U-8ME1E81 (High COP)"},
			{"U-14ME1E81(HighCOP)", "U-14ME1E81 (High COP)"},
			{"U-16ME1E81(HighCOP)", "U-16ME1E81 (High COP)"},
			{"U-18ME1E81(HighCOP)", "U-18ME1E81 (High COP)"},
			{"U-20ME1E81(HighCOP)", "U-20ME1E81 (High COP)"},

			{"U-8MF2E8(HighCOP)", "U-8MF2E8 (High COP)"},
			{"U-10MF2E8(HighCOP)", "U-10MF2E8 (High COP)"},
			{"U-12MF2E8(HighCOP)", "U-12MF2E8 (High COP)"},
			{"U-14MF2E8(HighCOP)", "U-14MF2E8 (High COP)"}
		};

		private readonly string _value;
		private readonly VrfLocalizedString _name;
		private readonly VrfMeasures _measure;

		/// <summary>
		/// The flag becomes the literal Yes or No, and that text is not passed through
		/// localization.
		/// </summary>
		public VrfString(VrfLocalization name, bool value) : this(name, value ? "Yes" : "No")
		{
		}

		public VrfString(VrfLocalization name, string value) : this(name, value, VrfMeasures.Unknown)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VrfString"/> class.
		/// </summary>
		/// <param name="name"><see cref="VrfLocalization"/> identifier for the name of the text.</param>
		/// <param name="value">Value.</param>
		/// <param name="measure">Value measure.</param>
		public VrfString(VrfLocalization name,  string value, VrfMeasures measure)
		{
			_name = new VrfLocalizedString(name);
			_value = value;
			_measure = measure;
		}

		public string Name
		{
			get { return _name.Value; }
		}

		public virtual string Value
		{
			get
			{
				if (_measure == VrfMeasures.Unknown)
				{
					return _value;
				}
				// Example: a value of 5.6 with a measure whose attribute holds kW gives 5.6 kW.
				return string.Format("{0} {1}", _value, VrfMeasureManager.GetMeasureString(_measure));
			}
		}

		public override string ToString()
		{
			// Unlike Value, this leaves out the unit.
			return _value;
		}

		public static VrfString Empty
		{
			// Builds a new object on each read, with an empty value and the Unknown caption.
			get { return new VrfString(VrfLocalization.Unknown, ""); }
		}
	}
}
