using System;
using System.Collections.Generic;

namespace Vrf.Actions
{
    /// <summary>
    /// Represent a list of IAction objects.
    /// </summary>

    public abstract class ActionsList
    {
        /// <summary>
        /// Base for the manager and its transactions. Each instance keeps its own ActiveAction, so
        /// the manager's guard does not block recording into a transaction.
        /// </summary>
        protected ActionsList ()
        {
            _actions = new LinkedList<IAction>();
        }

        /// <summary>
        /// Event occurres when list state is changed.
        /// </summary>

        public event EventHandler<EventArgs> StateChanged;

        /// <summary>
        /// Gets active action. Active action means that it currently executes.
        /// </summary>

        public IAction ActiveAction
        {
            get;
            protected set;
        }

        /// <summary>
        /// Adds specified action in this list.
        /// </summary>
        /// <param name="action"> Action to add. </param>

        public void RecordAction (IAction action)
        {
            ValidateNewAction(action);

            // Marks the action as running, so a RecordAction call from inside its Do throws
            // instead of nesting. The finally block clears it even when Do throws.
            ActiveAction = action;

            try
            {
                CurrentActionNode = RecordActionCore(action);
            }
            finally
            {
                ActiveAction = null;
            }
        }
        
        /// <summary>
        /// Gets the number of recorded actions.
        /// </summary>

        public int GetActionsCount ()
        {
            return _actions.Count;
        }

        // List of all recorded actions.

        protected LinkedList<IAction> Actions
        {
            get { return _actions; }
        }

        // Container of the curretn action.

        protected LinkedListNode<IAction> CurrentActionNode
        {
            get { return _currentActionNode; }
            set
            {
                // Raises StateChanged on every assignment, even of the same node.
                _currentActionNode = value;
                OnStateChanged();
            }
        }

        protected virtual LinkedListNode<IAction> RecordActionCore (IAction action)
        {
            LinkedListNode<IAction> currentActionNode = CurrentActionNode;

            // Merging is tried only against the current action, and only when the incoming action
            // is mergeable. When Merge returns true, the incoming action is not executed, not
            // added and not marked recorded.
            bool candidateForMerge = currentActionNode != null && action.Mergeable;

            if (!candidateForMerge || !currentActionNode.Value.Merge(action))
            {
                action.Do();
                // Marked recorded only after Do succeeds, so a throwing action leaves the list
                // unchanged and can be recorded again.
                action.IsRecorded = true;

                return Actions.AddLast(action);
            }

            return currentActionNode;
        }

        protected void OnStateChanged ()
        {
            // Copied to a local so the null check and the call see the same delegate.
            var changed = StateChanged;

            if (changed != null)
            {
                changed(this, EventArgs.Empty);
            }
        }

        private void ValidateNewAction (IAction action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // An action may be in only one list at a time. Removal from the history resets this
            // flag.
            if (action.IsRecorded)
            {
                throw new ArgumentException("Specified action is already recorded.", "action");
            }

            if (ActiveAction != null)
            {
                throw new InvalidOperationException("Another action is running.");
            }
        }

        private readonly LinkedList<IAction> _actions;
        private LinkedListNode<IAction> _currentActionNode;
    }
}
