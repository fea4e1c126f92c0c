using System;
using System.Collections.Generic;
using System.Text;

namespace Vrf.Report.Internals
{
	/// <summary>
	/// Contains program identification information with localized text.
	/// </summary>
	class VrfTextMulti : VrfText
	{
		private readonly Dictionary<string, VrfLocalizedText> descriptions;

		/// <summary>
		/// Initializes a new instance of the <see cref="VrfTextMulti"/> class.
		/// </summary>
		/// <param name="name"><see cref="VrfLocalization"/> identifier for the name of the text.</param>
		/// <param name="ids">The text identifier.</param>
		public VrfTextMulti(VrfLocalization name, string[] ids) : base(name, checkForNull(ids))
		{
			descriptions = new Dictionary<string, VrfLocalizedText>(ids.Length);

			foreach (string id in ids)
			{
				if (id != null)
				{
					descriptions[id] = new VrfLocalizedText(name, id);
				}
			}
		}

		private static string checkForNull(string[] ids)
		{
			if (ids == null || ids[0] == null)
			{
				throw new ArgumentNullException();
			}

			return ids[0];
		}

		/// <summary>
		/// Gets name text.
		/// </summary>
		public override string Name
		{
			get { return base.Name; }
		}

		/// <summary>
		/// Gets body text.
		/// </summary>
		public override string Value
		{
			get
			{
				var _sb = new StringBuilder();

				foreach (var text in descriptions)
				{ 
					// Entries whose text equals this literal are left out of the body.
					if (!text.Value.Value.Equals("Description_IndoorUnit"))
					{
						_sb.AppendLine(string.Format("{0}:", text.Key));
						_sb.AppendLine(new string('‾', 20));
						_sb.AppendLine(text.Value.Value);
						// Adds two line breaks between blocks.
						_sb.AppendLine(Environment.NewLine);
					}
				}

				if (_sb.Length != 0)
				{
					return _sb.ToString();
				}

				// When every entry was left out, falls back to the text of the first id.
				return base.Value;
			}
		}
	}
}
