/*
 * Describes one validation warning for a system: its text, level, optional hint and optional
 * service message. ToString puts a translated label before the text when the system has an
 * extension or is a copy made for one, unless the warning is marked independent, and
 * EnhancedWarningDescrition adds the service message after that. Equality compares only the text
 * and the level.
 */
namespace LanriDor
{
	public class TWarnings
	{
		public string warningDescrition;
		public TWarningLevels warningLevel;
		
		private readonly string _serviceMessage;

		public string WarningHint { get; set; }
		public TSystem System { get; set; }
		public bool IsIndependant { get; set; }
		public string EnhancedWarningDescrition
		{
			get
			{
			    return string.IsNullOrEmpty(_serviceMessage)
			        ? ToString()
			        : string.Format("{0} {1}", this, _serviceMessage);
			}
		}

		public TWarnings(TSystem system, TWarningLevels pLevel, string pDesc)
			: this (system, pLevel, pDesc, null, null)
		{
		}

		public TWarnings(TSystem system, TWarningLevels pLevel, string pDesc, string hint = null)
			: this(system, pLevel, pDesc, hint, null)
		{
            
		}
        
		public TWarnings(TSystem system, TWarningLevels pLevel, string pDesc, string hint, string serviceMessage = null)
		{
			warningLevel = pLevel;
			warningDescrition = pDesc;
			_serviceMessage = serviceMessage;
			this.System = system;
			WarningHint = hint;
		}

		public override string ToString()
		{
			// A copy made for an extension gets label 771 even if it also has an extension, and
			// any other extension case gets 772; a null System throws here.
			if (this.System.IsHasExtension() || System.IsCopyForExtension)
			{
				if (!IsIndependant)
				{
					var prefix = System.IsCopyForExtension 
						? TSApplication.Instance.translator.getString(771)
						: TSApplication.Instance.translator.getString(772);
					return string.Format("{0}: {1}", prefix, warningDescrition);
				}
			}
			return warningDescrition;
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj))
				return true;

			var other = obj as TWarnings;
			if (other == null)
				return false;
			// Warnings for different systems or with different hints compare equal when text and
			// level match.
			return this.warningDescrition == other.warningDescrition && this.warningLevel == other.warningLevel;
		}

		public override int GetHashCode()
		{
			return this.warningDescrition.GetHashCode() ^ (int)this.warningLevel;
		}
	}

}
