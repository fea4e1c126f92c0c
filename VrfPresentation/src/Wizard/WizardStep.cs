/*
 * Base for a wizard step, holding the wizard passed at construction for subclasses to reach.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Vrf.Presentation.Wizard {
	public abstract class WizardStep {
		private readonly WizardBase _wizard;

		protected WizardStep(WizardBase wizard) {
			_wizard = wizard;
		}

		public WizardBase Wizard {
			get {
				return _wizard;
			}
		}
	}
}
