namespace Pelveza.Actions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the base implementation of an actions list.
    /// </summary>
    /// <remarks>
    /// This class is abstract.
    /// </remarks>
    public abstract class ActionsList
    {
        /// <summary>
        /// Occurs when state of the list has changed.
        /// </summary>
        public event EventHandler<EventArgs> StateChanged;

        /// <summary>
        /// Gets the currently executing action.
        /// </summary>
        public IAction ActiveAction { get; protected set; }

        /// <summary>
        /// Records the specified action and executes it.
        /// </summary>
        /// <param name="action">The action to record.</param>
        public void RecordAction(IAction action)
        {
            // Validation comes before ActiveAction is set, so a rejected action never shows up as
            // running.
            ValidateNewAction(action);
            ActiveAction = action;
            try
            {
                // CurrentActionNode is assigned only if recording returns normally; if Do throws,
                // the current node and the list stay as they were.
                CurrentActionNode = RecordActionCore(action);
            }
            finally
            {
                // Cleared in finally so that a throwing action does not block every later
                // RecordAction with "Another action is running."
                ActiveAction = null;
            }
        }

        /// <summary>
        /// Provides the base protected implementation of an actions list.
        /// </summary>
        protected ActionsList()
        {
            _actions = new LinkedList<IAction>();
        }

        /// <summary>
        /// Gets a list of recorded actions.
        /// </summary>
        protected LinkedList<IAction> Actions
        {
            get { return _actions; }
        }

        /// <summary>
        /// Gets or sets the current action node.
        /// </summary>
        protected LinkedListNode<IAction> CurrentActionNode
        {
            get { return _currentActionNode; }
            set
            {
                _currentActionNode = value;
                // Every change of the current node raises StateChanged, even when the node is set
                // to the same value or to null.
                OnStateChanged();
            }
        }

        /// <summary>
        /// When overriden records the specified action.
        /// </summary>
        /// <param name="action">The action to record.</param>
        /// <returns>The node that represents the recorded action.</returns>
        protected virtual LinkedListNode<IAction> RecordActionCore(IAction action)
        {
            // Merging is tried only with the current node, and only when the new action is
            // Mergeable. The merged action is neither done nor marked as recorded.
            LinkedListNode<IAction> currentNode = CurrentActionNode;
            if (currentNode != null && action.Mergeable && currentNode.Value.Merge(action))
            {
                return currentNode;
            }
            action.Do();
            // Marking the action as recorded stops the same instance from being recorded twice,
            // and ValidateNewAction enforces that.
            action.IsRecorded = true;
            return Actions.AddLast(action);
        }

        /// <summary>
        /// Raises the <see cref="StateChanged"/> event.
        /// </summary>
        protected void OnStateChanged()
        {
            var handler = StateChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private readonly LinkedList<IAction> _actions;
        private LinkedListNode<IAction> _currentActionNode;

        private void ValidateNewAction(IAction action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            // Nodes removed from the history have this flag reset, so such an action can be
            // recorded again.
            if (action.IsRecorded)
            {
                throw new ArgumentException("Specified action is already recorded.", "action");
            }
            if (ActiveAction != null)
            {
                throw new InvalidOperationException("Another action is running.");
            }
        }
    }
}
