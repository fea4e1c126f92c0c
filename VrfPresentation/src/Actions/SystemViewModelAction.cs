namespace Vrf.Presentation.Actions
{
    using Vrf.Actions;
    using ViewModels;
    using Presentation.ViewModels.Mounting;

    /// <summary>
    /// Represents an abstract class for creation actions dealing with <see cref="SystemViewModelBase"/>.
    /// </summary>
    public abstract class SystemViewModelAction : ActionBase
    {
        /// <summary>
        /// The active schema and system part are captured once, at construction, so derived actions
        /// can restore the view that was active before the edit.
        /// </summary>
        private readonly SystemViewModelBase _systemViewModel;
        private readonly ActiveSchema _activeSchema;
        private readonly SystemViewModel.SystemPart _activeSystemPart;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemViewModelAction"/> class.
        /// </summary>
        /// <param name="systemViewModel">System associated with the action.</param>
        protected SystemViewModelAction(SystemViewModelBase systemViewModel)
        {
            _systemViewModel = systemViewModel;
            // systemViewModel must not be null here, because it is dereferenced at once.
            _activeSchema = systemViewModel.ActiveSchema;
            if (_systemViewModel is SystemViewModel)
            {
                // Stays null for systems that are not a SystemViewModel.
                _activeSystemPart = ((SystemViewModel)_systemViewModel).ActiveSystemPart;
            }
        }

        /// <summary>
        /// System associated with the action.
        /// </summary>
        protected SystemViewModelBase SystemViewModel
        {
            get
            {
                return _systemViewModel;
            }
        }

        /// <summary>
        /// Null unless the system is a SystemViewModel.
        /// </summary>
        protected SystemViewModel.SystemPart ActiveSystemPart
        {
            get
            {
                return _activeSystemPart;
            }
        }

        protected ActiveSchema ActiveSchema
        {
            get
            {
                return _activeSchema;
            }
        }
    }
}
