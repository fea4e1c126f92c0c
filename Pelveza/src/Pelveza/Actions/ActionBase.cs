/*
 * Template for reversible actions: Do and Undo each check one done flag, call the subclass's
 * DoCore or UndoCore, and flip the flag only after that call returns. If a core call throws, the
 * state stays as it was and the call can be retried. An action therefore alternates Do, Undo, Do;
 * calling either one twice in a row throws InvalidOperationException. Merge returns false unless a
 * subclass overrides it.
 */
using System;
using System.ComponentModel;

namespace Vrf.Actions
{
    public abstract class ActionBase : IAction
    {
        /// <summary>
        /// False until DoCore completes; CanDo and CanUndo are both derived from it, so exactly one
        /// of them is true at any time.
        /// </summary>
        private bool _done;

        protected abstract void DoCore ();
        protected abstract void UndoCore ();

        public bool CanDo
        {
            get { return !_done; }
        }

        public bool CanUndo
        {
            get { return _done; }
        }

        /// <summary>
        /// Gets or sets value indicating whether this action is mergeable.
        /// </summary>

        public bool Mergeable
        {
            get;
            set;
        }

        /// <summary>
        /// Executes this action.
        /// </summary>

        public void Do ()
        {
            if (!CanDo)
            {
                throw new InvalidOperationException("Action is already done.");
            }

            DoCore();

            _done = true;
        }

        /// <summary>
        /// Reverts changes made by this action.
        /// </summary>

        public void Undo ()
        {
            if (!CanUndo)
            {
                throw new InvalidOperationException("Action was not executed.");
            }

            UndoCore();

            _done = false;
        }

        public virtual bool Merge (IAction nextAction)
        {
            return false;
        }

        #region IAction Implementation

        /// <summary>
        /// ActionsList sets this when it stores the action and rejects any action that already has
        /// it set; ActionManager clears it when the action leaves the history.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IAction.IsRecorded
        {
            get;
            set;
        }

        #endregion
    }
}
