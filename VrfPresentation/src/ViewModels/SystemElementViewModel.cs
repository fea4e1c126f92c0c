/*
 * Base view model for drawing elements backed by a SystemElementModel. It subscribes to the
 * model's warning events to keep HasWarnings current, and it registers its model with a system's
 * SystemModel when added to a system view model and unregisters it on removal.
 */
using System;

using Vrf.Core;

namespace Vrf.Presentation.ViewModels {
    public abstract class SystemElementViewModel : DrawingElementViewModel {
        private SystemViewModelBase _system;
        private readonly SystemElementModel _model;
        private bool _hasWarnings;

        public abstract void Validate();

        protected SystemElementViewModel(SystemElementModel model) {
            _model = model;
            model.WarningAdded += ModelOnWarningAdded;
            model.WarningRemoved += ModelOnWarningRemoved;
        }

        public bool HasWarnings {
            get { return _hasWarnings; }
            private set {
                // The set is skipped only when the flag is false and stays false. While the flag
                // is true every set raises HasWarnings, so a second WarningAdded notifies again
                // even though the value does not change.
                if (_hasWarnings != value || _hasWarnings) {
                    _hasWarnings = value;
                    NotifyPropertyChanged("HasWarnings");
                }
            }
        }

        public virtual bool IsValid() {
            return true;
        }

        public SystemViewModelBase System {
            get { return _system; }
        }

        internal void AddToSystem(SystemViewModelBase systemViewModel) {
            if (systemViewModel == null)
                throw new ArgumentNullException("systemViewModel");

            // The system is stored before AddModelsToSystem runs, so overrides can already read
            // System.
            _system = systemViewModel;
            AddModelsToSystem(systemViewModel.Model);
        }

        internal void RemoveFromSystem(SystemViewModelBase systemViewModel) {
            RemoveModelsFromSystem(systemViewModel.Model);
        }

        /// <summary>
        /// Overrides can register more models, while the base registers just Model.
        /// </summary>
        protected virtual void AddModelsToSystem(SystemModel systemModel) {
            systemModel.AddModel(Model);
        }

        protected virtual void RemoveModelsFromSystem(SystemModel systemModel) {
            systemModel.RemoveModel(Model);
        }

        public SystemElementModel Model {
            get { return _model; }
        }

        public ExtensionFlags ExtensionFlags {
            get { return _model.ExtensionFlags; }
            set { _model.ExtensionFlags = value; }
        }

        private void ModelOnWarningAdded(object sender, EventArgs eventArgs) {
            HasWarnings = true;
        }

        private void ModelOnWarningRemoved(object sender, EventArgs eventArgs) {
            HasWarnings = false;
        }
    }
}
