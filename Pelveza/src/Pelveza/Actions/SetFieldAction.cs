/*
 * Reversible field assignment that reads the field's current value each time Do runs and restores
 * that value on Undo. Consecutive assignments to the same field of the same object can be merged
 * into one history entry.
 */
using System;
using System.Reflection;

namespace Vrf.Actions
{
    public sealed class SetFieldAction : ActionBase
    {
        private readonly object _target;
        private readonly FieldInfo _field;

        private object _newValue;
        private object _oldValue;

        public SetFieldAction (object target, string field, object value)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            _target = target;

            Type targetType = target.GetType();

            // Searches public, non-public, static and instance fields by name.
            _field = targetType.GetField(field,
                                         BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic |
                                         BindingFlags.Instance);

            if (_field == null)
            {
                throw new ArgumentException("Specified field does not exists.", "field");
            }

            _newValue = value;
        }

        /// <summary>
        /// Absorbs a later SetFieldAction on the same object and field. It takes over that action's
        /// value and writes it at once, because the absorbed action is never executed itself.
        /// _oldValue still holds the value from before the first assignment. For example, with a
        /// field at 1, setting 2 and then merging a set to 3 leaves 3, and one Undo restores 1.
        /// </summary>
        public override bool Merge (IAction nextAction)
        {
            var action = nextAction as SetFieldAction;

            if (action != null && ReferenceEquals(_target, action._target) && _field == action._field)
            {
                _newValue = action._newValue;

                _field.SetValue(_target, _newValue);

                return true;
            }

            return false;
        }

        protected override void DoCore ()
        {
            // Captured on every Do, so a redo records whatever value the field holds at that
            // moment.
            _oldValue = _field.GetValue(_target);

            _field.SetValue(_target, _newValue);
        }

        protected override void UndoCore ()
        {
            _field.SetValue(_target, _oldValue);
        }
    }
}
