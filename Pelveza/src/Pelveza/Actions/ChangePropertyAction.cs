/*
 * Reversible property assignment in which the caller supplies both values: Do writes the new value
 * and Undo writes the given old value, without ever reading the property. The lookup covers
 * public, non-public, static and instance properties. Merge is not overridden, so every such
 * action keeps its own history entry.
 */
using System;
using System.Reflection;

namespace Vrf.Actions
{
    public sealed class ChangePropertyAction : ActionBase
    {
        private readonly object _target;
        private readonly PropertyInfo _property;
        private readonly object[] _index;
        private readonly object _newValue;
        private readonly object _oldValue;

        public ChangePropertyAction (object target, string property, object oldValue, object newValue,
                                     object[] index = null)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            _target = target;

            Type targetType = target.GetType();

            // Passing a null index later targets a non-indexed property; for an indexer, index
            // must hold the key arguments.
            _property = targetType.GetProperty(property,
                                               BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic |
                                               BindingFlags.Instance);

            if (_property == null)
            {
                throw new ArgumentException("Specified property does not exists.", "property");
            }

            // Properties lacking either a getter or a setter are rejected.
            if (!_property.CanRead || !_property.CanWrite)
            {
                throw new ArgumentException("Read/Write property should be specified.", "property");
            }

            _newValue = newValue;
            _oldValue = oldValue;
            _index = index;
        }

        protected override void DoCore ()
        {
            _property.SetValue(_target, _newValue, _index);
        }

        protected override void UndoCore ()
        {
            _property.SetValue(_target, _oldValue, _index);
        }
    }
}
