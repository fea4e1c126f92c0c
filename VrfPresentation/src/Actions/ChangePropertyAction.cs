/*
 * Records a change of one readable and writable property so it can be applied and reverted: the
 * constructor resolves the property by name through reflection, and the do and undo steps write
 * the new or the old value back.
 */
namespace Vrf.Presentation.Actions
{
    using System;
    using System.Reflection;

    using Vrf.Actions;

    internal sealed class ChangePropertyAction : ActionBase
    {
        private readonly object _target;
        private readonly PropertyInfo _property;
        private readonly object _newValue;
        private readonly object _oldValue;
        /// <summary>
        /// Index arguments for an indexed property; null for an ordinary one.
        /// </summary>
        private readonly object[] _index;

        public ChangePropertyAction(object target, string property, object oldValue, object newValue, object[] index = null)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            _target = target;

            var type = target.GetType();
            // The lookup covers public and non-public, instance and static members, so a static
            // property can be named too, in which case SetValue ignores the target.
            _property = type.GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);

            if (_property == null)
            {
                throw new ArgumentException("Specified property does not exists.", "property");
            }

            if (!_property.CanRead || !_property.CanWrite)
            {
                throw new ArgumentException("Read/Write property should be specified.", "property");
            }

            _newValue = newValue;
            _oldValue = oldValue;
            _index = index;
        }

        protected override void DoCore()
        {
            _property.SetValue(_target, _newValue, _index);
        }

        protected override void UndoCore()
        {
            _property.SetValue(_target, _oldValue, _index);
        }
    }
}
