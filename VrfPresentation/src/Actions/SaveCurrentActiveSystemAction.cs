/*
 * Records the system's active schema at construction, plus the active system part when the system
 * is a mounting SystemViewModel. It reapplies that same state through SwitchActiveSystemIfNeeded
 * on both do and undo.
 */
using Vrf.Actions;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions
{
    public sealed class SaveCurrentActiveSystemAction : ActionBase
    {
        public SaveCurrentActiveSystemAction(SystemViewModelBase activeSystem)
        {
            _activeSystem = activeSystem;
            _activeSchema = _activeSystem.ActiveSchema;
            // For any other SystemViewModelBase the system part stays null and only the schema is
            // passed on.
            if (activeSystem is SystemViewModel)
            {
                _activeSystemPart = ((SystemViewModel)activeSystem).ActiveSystemPart;
            }
        }

        protected override void DoCore()
        {
            if (_activeSystem != null)
            {
                // Do and undo make the same call, so either direction returns the system to the
                // state captured at construction.
                _activeSystem.SwitchActiveSystemIfNeeded(_activeSystemPart, _activeSchema);
            }
        }

        protected override void UndoCore()
        {
            if (_activeSystem != null)
            {
                _activeSystem.SwitchActiveSystemIfNeeded(_activeSystemPart, _activeSchema);
            }
        }

        private readonly SystemViewModel.SystemPart _activeSystemPart;
        private readonly SystemViewModelBase _activeSystem;
        private readonly ActiveSchema _activeSchema;
    }
}
