using System;

namespace Pelveza.Actions
{
    public static class ActionManagerExtensions
    {
        /// <summary>
        /// Records a set property action which specified change will be recorded.
        /// </summary>
        /// <param name="actionManager"> Action manager which records action. </param>
        /// <param name="target"> Object which property will be changed. </param>
        /// <param name="property"> Name of the property to be changed. </param>
        /// <param name="value"> New property value. </param>
        /// <param name="index"> Optional parameters for reflection. </param>

        public static void RecordSetPropertyAction (
            this ActionManager actionManager, object target, string property, object value, object[] index = null)
        {
            // Recording runs the action right away, or hands it to the active transaction, which
            // also runs it. Mergeable stays false, so it is never merged into the previous action.
            var action = new SetPropertyAction(target, property, value, index);

            actionManager.RecordAction(action);
        }

        /// <summary>
        /// Records a set field action which specified change will be recorded.
        /// </summary>
        /// <param name="actionManager"> Action manager which records action. </param>
        /// <param name="target"> Object which field will be changed. </param>
        /// <param name="field"> Name of the field to be changed. </param>
        /// <param name="value"> New field value. </param>

        public static void RecordSetFieldAction (
            this ActionManager actionManager, object target, string field, object value)
        {
            // The constructor throws before anything is recorded when target is null or the field
            // is not found.
            var action = new SetFieldAction(target, field, value);

            actionManager.RecordAction(action);
        }

        /// <summary>
        /// Records an invoke action with optional lambda parameter.
        /// </summary>
        /// <typeparam name="T"> Method optional parameter type. </typeparam>
        /// <param name="actionManager"> Action manager which records action. </param>
        /// <param name="doMethod"> Method to be called when action must be executed. </param>
        /// <param name="undoMethod"> Method to be called when action must be reverted. </param>
        /// <param name="param"> Method optional parameter. </param>

        public static void RecordInvokeAction<T> (
            this ActionManager actionManager, Action<T> doMethod, Action<T> undoMethod, T param)
        {
            // param is captured now and passed unchanged to both delegates on every Do and Undo. A
            // null delegate is skipped, so either side may be omitted.
            var action = new InvokeAction<T>(doMethod, undoMethod, param);

            actionManager.RecordAction(action);
        }

        /// <summary>
        /// Records an invoke action.
        /// </summary>
        /// <param name="actionManager"> Action manager which records action. </param>
        /// <param name="doMethod"> Method to be called when action must be executed. </param>
        /// <param name="undoMethod"> Method to be called when action must be reverted. </param>

        public static void RecordInvokeAction (
            this ActionManager actionManager, Action doMethod, Action undoMethod)
        {
            // Either delegate may be null. That side then does nothing but still counts as done or
            // undone.
            var action = new InvokeAction(doMethod, undoMethod);

            actionManager.RecordAction(action);
        }
    }
}
