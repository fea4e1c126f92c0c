/*
 * Reversible assignment of a property or indexer that reads the current value whenever Do runs and
 * restores it on Undo. A later assignment to the same property of the same object, with equal
 * index arguments, can be merged into this one, so repeated edits collapse into a single undo
 * step.
 */
using System;
using System.Reflection;
using Pelveza.Collections;

namespace Vrf.Actions
{
    public sealed class SetPropertyAction : ActionBase
    {
        private readonly object _target;
        private readonly PropertyInfo _property;
        private readonly object[] _index;

        private object _newValue;
        private object _oldValue;

        public SetPropertyAction (object target, string property, object value, object[] index = null)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            _target = target;

            Type targetType = target.GetType();

            // Searches public, non-public, static and instance properties by name.
            _property = targetType.GetProperty(property,
                                               BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic |
                                               BindingFlags.Instance);

            if (_property == null)
            {
                throw new ArgumentException("Specified property does not exists.", "property");
            }

            // The old value must be readable for Undo and the new one writable for Do.
            if (!_property.CanRead || !_property.CanWrite)
            {
                throw new ArgumentException("Read/Write property should be specified.", "property");
            }

            _newValue = value;
            _index = index;
        }

        public override bool Merge (IAction nextAction)
        {
            var action = nextAction as SetPropertyAction;

            // Index arrays are compared element by element, so two separate arrays holding the
            // same keys match, and two null arrays match as well.
            if (action != null && ReferenceEquals(_target, action._target) && _property == action._property
                && new ArrayEqualityComparer<object>().Equals(_index, action._index))
            {
                // The absorbed action never runs, so its value is written here. _oldValue keeps
                // the value from before the first assignment; for example, 5 set to 6 and then
                // merged with a set to 7 leaves 7, and Undo restores 5.
                _newValue = action._newValue;

                _property.SetValue(_target, _newValue, _index);

                return true;
            }

            return false;
        }

        protected override void DoCore ()
        {
            // Read on every Do, so a redo captures the value present at that time.
            _oldValue = _property.GetValue(_target, _index);

            _property.SetValue(_target, _newValue, _index);
        }

        protected override void UndoCore ()
        {
            _property.SetValue(_target, _oldValue, _index);
        }
    }
}
