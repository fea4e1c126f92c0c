namespace Vrf.Presentation.Actions
{
    using Vrf.Actions;
    using Presentation.ViewModels.Mounting;

    /// <summary>
    /// Represents rotating action.
    /// </summary>
    public sealed class RotateAction : ActionBase
    {
        private readonly IRotatable _rotatable;
        private double _angle;
        private readonly SystemViewModel.SystemPart _currentSystemPart;
        private readonly ViewModels.SystemViewModelBase _currentSystem;
        private readonly ActiveSchema _activeSchema;

        /// <summary>
        /// Initializes a new instance of the <see cref="RotateAction"/> class.
        /// </summary>
        /// <param name="rotatable">Object to rotate.</param>
        /// <param name="angle">Angle of rotating in degrees.</param>
        /// <param name="activeSystemPart">Active part of the system.</param>
        public RotateAction(IRotatable rotatable, double angle, SystemViewModel.SystemPart activeSystemPart)
        {
            _rotatable = rotatable;
            _angle = angle;
            _currentSystemPart = activeSystemPart;
            // With no active part, no system is captured, and the view switch is skipped in both
            // Do and Undo.
            _currentSystem = _currentSystemPart != null ? _currentSystemPart.SystemViewModel : null;
            _activeSchema = _currentSystem != null ? _currentSystem.ActiveSchema : default(ActiveSchema);
        }

        /// <summary>
        /// Merges the action with next one.
        /// </summary>
        /// <param name="nextAction">Next action.</param>
        /// <returns>True if merge successful, otherwise false.</returns>
        public override bool Merge(IAction nextAction)
        {
            // Consecutive rotations of the same object merge into one undo step.
            var rotateAction = nextAction as RotateAction;
            if (rotateAction != null && _rotatable == rotateAction._rotatable)
            {
                // The next rotation is applied here immediately, because the merged action is not
                // executed again; the angles are then summed so that undo reverses the total.
                _rotatable.Rotate(rotateAction._angle);
                // Example: 30 and 60 degrees merge to 90, and undo rotates by -90.
                _angle += rotateAction._angle;
                return true;
            }
            return false;
        }

        protected override void DoCore()
        {
            _rotatable.Rotate(_angle);
            if (_currentSystem != null)
            {
                // Restores the system part and schema that were active when the action was
                // created, in case the rotation switched the view.
                _currentSystem.SwitchActiveSystemIfNeeded(_currentSystemPart, _activeSchema);
            }
        }

        protected override void UndoCore()
        {
            // Reverses the rotation by rotating through the negated, possibly merged angle.
            _rotatable.Rotate(-_angle);
            if (_currentSystem != null)
            {
                _currentSystem.SwitchActiveSystemIfNeeded(_currentSystemPart, _activeSchema);
            }
        }

    }

}
