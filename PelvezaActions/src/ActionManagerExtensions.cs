namespace Vrf.Actions
{
    using System;

    /// <summary>
    /// Provides extensions methods for <see cref="Pelveza.Actions.ActionManager"/> class.
    /// </summary>
    public static class ActionManagerExtensions
    {
        /// <summary>
        /// Records action for setting the value of the property.
        /// </summary>
        /// <param name="actionManager">The action manager.</param>
        /// <param name="target">The target instance.</param>
        /// <param name="property">The property path.</param>
        /// <param name="value">The property new value.</param>
        /// <param name="index">The index of property.</param>
        public static void RecordSetPropertyAction(this ActionManager actionManager, object target, string property, object value, object[] index = null)
        {
            // The action is built and recorded at once; recording runs it, so the property is set
            // before this returns.
            var action = new SetPropertyAction(target, property, value, index);
            actionManager.RecordAction(action);
        }

        /// <summary>
        /// Records action for setting the value of the field.
        /// </summary>
        /// <param name="actionManager">The action manager.</param>
        /// <param name="target">The target instance.</param>
        /// <param name="field">The field name.</param>
        /// <param name="value">The field new value.</param>
        public static void RecordSetFieldAction(this ActionManager actionManager, object target, string field, object value)
        {
            // The constructor throws before anything is recorded when target is null or the field
            // is not found.
            var action = new SetFieldAction(target, field, value);
            actionManager.RecordAction(action);
        }

        /// <summary>
        /// Records action for method that takes one parameter.
        /// </summary>
        /// <typeparam name="T">The paremter type.</typeparam>
        /// <param name="actionManager">The action manager.</param>
        /// <param name="doMethod">The method for "do" operation.</param>
        /// <param name="undoMethod">The method for "undo" operation.</param>
        /// <param name="param">The method parameter.</param>
        public static void RecordInvokeAction<T>(this ActionManager actionManager, Action<T> doMethod, Action<T> undoMethod, T param)
        {
            // A null doMethod or undoMethod is allowed: that step does nothing.
            var action = new InvokeAction<T>(doMethod, undoMethod, param);
            actionManager.RecordAction(action);
        }

        /// <summary>
        /// Records action for method.
        /// </summary>
        /// <param name="actionManager">The action manager.</param>
        /// <param name="redoAction">The method for "do" operation.</param>
        /// <param name="undoAction">The method for "undo" operation.</param>
        public static void RecordInvokeAction(this ActionManager actionManager, Action redoAction = null, Action undoAction = null)
        {
            // Runs redoAction immediately through RecordAction; undoAction runs on Undo.
            var action = new InvokeAction(redoAction, undoAction);
            actionManager.RecordAction(action);
        }

        /// <summary>
        /// Records action for method that takes two parameters.
        /// </summary>
        /// <typeparam name="T1">The first paremter type.</typeparam>
        /// <typeparam name="T2">The second paremter type.</typeparam>
        /// <param name="actionManager">The action manager.</param>
        /// <param name="method">The method to call.</param>
        /// <param name="doParam1">The first method parameter for "do" operation.</param>
        /// <param name="doParam2">The second method parameter for "do" operation.</param>
        /// <param name="undoParam1">The first method parameter for "undo" operation.</param>
        /// <param name="undoParam2">The second method parameter for "undo" operation.</param>
        public static void RecordInvokeAction<T1, T2>(this ActionManager actionManager, Action<T1, T2> method, T1 doParam1, T2 doParam2, T1 undoParam1, T2 undoParam2)
        {
            // One method serves both directions with different arguments, for example a setter
            // called with the new values on do and the old values on undo. A null method throws
            // before anything is recorded.
            var action = new InvokeAction<T1, T2>(method, doParam1, doParam2, undoParam1, undoParam2);
            actionManager.RecordAction(action);
        }
    }
}
