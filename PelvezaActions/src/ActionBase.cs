namespace Pelveza.Actions
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Provides the base implementation for an action.
    /// </summary>
    /// <remarks>
    /// This class is abstract.
    /// </remarks>
    public abstract class ActionBase : IAction
    {
        /// <summary>
        /// Starts false, so a new action can be done once and not undone until it has been. Do and
        /// Undo flip it, so the two calls must alternate.
        /// </summary>
        private bool _done;

        /// <inheritdoc/>
        public bool CanDo
        {
            get { return !_done; }
        }

        /// <inheritdoc/>
        public bool CanUndo
        {
            get { return _done; }
        }

        /// <inheritdoc/>
        public bool Mergeable { get; set; }

        /// <summary>
        /// When overriden implements the "do" operation logic.
        /// </summary>
        protected abstract void DoCore();

        /// <summary>
        /// When overriden implements the "undo" operation logic.
        /// </summary>
        protected abstract void UndoCore();

        /// <inheritdoc/>
        public void Do()
        {
            if (!CanDo)
            {
                throw new InvalidOperationException("Action is already done.");
            }
            // The flag is set only after DoCore returns, so an action whose DoCore throws stays
            // undone and can be tried again.
            DoCore();
            _done = true;
        }

        /// <inheritdoc/>
        public void Undo()
        {
            if (!CanUndo)
            {
                throw new InvalidOperationException("Action was not executed.");
            }
            // If UndoCore throws, the action still counts as done and can still be undone.
            UndoCore();
            _done = false;
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IAction.IsRecorded { get; set; }

        /// <inheritdoc/>
        public virtual bool Merge(IAction nextAction)
        {
            // Returning false by default means the manager appends every action as its own history
            // entry unless a subclass merges.
            return false;
        }
    }
}
