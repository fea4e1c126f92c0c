namespace Vrf.Actions
{
    using System;

    /// <summary>
    /// Represents an action which performs an operation by calling a method that takes a two parameters. 
    /// </summary>
    /// <typeparam name="T1">The type of the first parameter.</typeparam>
    /// <typeparam name="T2">The type of the second parameter.</typeparam>
    public sealed class InvokeAction<T1, T2> : ActionBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvokeAction&lt;T1, T2&gt;"/> class.
        /// </summary>
        /// <param name="method">The method to call.</param>
        /// <param name="doParam1">The first parameter to pass to method on "do" operation.</param>
        /// <param name="doParam2">The second parameter to pass to method on "do" operation.</param>
        /// <param name="undoParam1">The first parameter to pass to method on "undo" operation.</param>
        /// <param name="undoParam2">The second parameter to pass to method on "undo" operation.</param>
        public InvokeAction(Action<T1, T2> method, T1 doParam1, T2 doParam2, T1 undoParam1, T2 undoParam2)
        {
            // The method is required, unlike the one-parameter action, where either delegate may
            // be null.
            if (method == null)
            {
                throw new ArgumentNullException("method");
            }
            _method = method;
            _doParam1 = doParam1;
            _doParam2 = doParam2;
            _undoParam1 = undoParam1;
            _undoParam2 = undoParam2;
        }

        /// <inheritdoc/>
        protected override void DoCore()
        {
            // The do and undo arguments are fixed when the action is built, so undo restores those
            // values even if the state changed in between.
            _method(_doParam1, _doParam2);
        }

        /// <inheritdoc/>
        protected override void UndoCore()
        {
            _method(_undoParam1, _undoParam2);
        }

        private readonly Action<T1, T2> _method;
        private readonly T1 _doParam1;
        private readonly T2 _doParam2;
        private readonly T1 _undoParam1;
        private readonly T2 _undoParam2;
    }
}
