namespace Pelveza.Actions
{
    using System;

    /// <summary>
    /// Represents an action which performs an operation by calling a method that takes a single parameter. 
    /// </summary>
    /// <typeparam name="T">The type of the single parameter.</typeparam>
    public sealed class InvokeAction<T> : ActionBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvokeAction&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="doMethod">The method to call on action execution.</param>
        /// <param name="undoMethod">The method to call on undo operation.</param>
        /// <param name="param">The parameter to pass to method calls.</param>
        public InvokeAction(Action<T> doMethod, Action<T> undoMethod, T param)
        {
            _doMethod = doMethod;
            _undoMethod = undoMethod;
            _param = param;
        }

        /// <inheritdoc/>
        protected override void DoCore()
        {
            // A null method makes this step do nothing; the action still counts as done.
            if (_doMethod != null)
            {
                _doMethod(_param);
            }
        }

        /// <inheritdoc/>
        protected override void UndoCore()
        {
            if (_undoMethod != null)
            {
                // The same parameter goes to both methods, so the undo method has to derive the
                // previous state by itself.
                _undoMethod(_param);
            }
        }

        private readonly Action<T> _doMethod;
        private readonly Action<T> _undoMethod;
        private readonly T _param;
    }
}
