/*
 * Base user control for one wizard page, holding the WizardStep that subclasses pass in, reaching
 * the wizard through it, and offering virtual validation and commit hooks that accept everything
 * until overridden.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Vrf.Presentation.Wizard {
	public class WizardStepControlBase : UserControl {
		private readonly WizardStep _wizardStep;

		/// <summary>
		/// The parameterless constructor leaves WizardStep null, so Wizard throws on such an
		/// instance.
		/// </summary>
		public WizardStepControlBase() {
		}

		/// <summary>
		/// Subclasses supply the step here; the field is readonly, so it cannot be set later.
		/// </summary>
		protected WizardStepControlBase(WizardStep wizardStep) {
			_wizardStep = wizardStep;
		}

		protected WizardStep WizardStep {
			get {
				return _wizardStep;
			}
		}

		protected WizardBase Wizard {
			get {
				return _wizardStep.Wizard;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual bool IsPageValidForward() {
			return true;
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual bool IsPageValidBackward() {
			return true;
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual void AcceptChanges() {
		}

		/// <summary>
		/// The base version returns true without reading showMessageBox, so a subclass that doesn't
		/// override it always counts as valid.
		/// </summary>
		public virtual bool IsValid(bool showMessageBox = false) {
			return true;
		}
	}
}
