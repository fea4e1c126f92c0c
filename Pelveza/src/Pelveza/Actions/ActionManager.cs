/*
 * Keeps an undoable history in the inherited linked list, with CurrentActionNode marking the last
 * done action: nodes up to it can be undone and nodes after it can be redone. Recording outside a
 * transaction discards the redo nodes, executes or merges the action, and trims the oldest nodes
 * down to HistoryCapacity. Transactions form a stack; while one is open, new actions go into it,
 * and committing it records the whole group as one action in the enclosing transaction or in the
 * history. Undo and Redo move CurrentActionNode one step and hold ActiveAction during the call, so
 * RecordAction called from inside an action throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Vrf.Actions
{
    /// <summary>
    /// Allows to record actions with undo/redo support.
    /// </summary>

    public sealed class ActionManager : ActionsList
    {
        /// <summary>
        /// Creates new transaction.
        /// </summary>

        public Transaction CreateTransaction ()
        {
            // Constructing the transaction pushes it on the stack, so it becomes ActiveTransaction
            // at once and captures every RecordAction call until it is committed or rolled back.
            return Transaction.Create(this);
        }

        /// <summary>
        /// Gets active transaction.
        /// </summary>

        public Transaction ActiveTransaction
        {
            get
            {
                // The top of the stack is the innermost open transaction; null means actions go
                // straight into the history.
                if (Transactions.Count > 0)
                {
                    return Transactions.Peek();
                }

                return null;
            }
        }

        private void OpenTransaction (Transaction transaction)
        {
            Transactions.Push(transaction);
        }

        /// <summary>
        /// Only the innermost transaction can be closed, so nested transactions must finish in
        /// reverse order of creation. After popping, a non-empty transaction is recorded through
        /// RecordAction as a single action. It lands in the next enclosing transaction or, when
        /// none is left, in the history; an empty one is dropped.
        /// </summary>
        private void CommitTransaction (Transaction transaction)
        {
            if (Transactions.Count == 0)
            {
                throw new InvalidOperationException("There is no open transactions.");
            }

            if (!ReferenceEquals(transaction, ActiveTransaction))
            {
                throw new ArgumentException("Specified transaction is not a toplevel transaction.", "transaction");
            }

            transaction = Transactions.Pop();

            if (transaction != null && transaction.HasActions)
            {
                RecordAction(transaction);
            }
        }

        /// <summary>
        /// Pops the innermost transaction and undoes its actions last to first, adding nothing to
        /// the history. This must run before the transaction marks itself aborted, because its Undo
        /// throws once aborted.
        /// </summary>
        private void RollbackTransaction (Transaction transaction)
        {
            if (Transactions.Count == 0)
            {
                throw new InvalidOperationException("There is no open transactions.");
            }

            if (!ReferenceEquals(transaction, ActiveTransaction))
            {
                throw new ArgumentException("Specified transaction is not a toplevel transaction.", "transaction");
            }

            transaction = Transactions.Pop();

            if (transaction != null)
            {
                ((IAction)transaction).Undo();
            }
        }

        private Stack<Transaction> Transactions
        {
            get { return _transactions; }
        }

        /// <summary>
        /// Gets or sets value indicating whether change tracking is enabled by this action manager.
        /// </summary>

        public bool IsEnabled
        {
            get { return _isEnabled; }
            // Raises StateChanged only on an actual change. Disabling hides undo and redo through
            // CanUndo and CanRedo; RecordActionCore does not read this flag, so recording still
            // runs.
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;

                    OnStateChanged();
                }
            }
        }

        /// <summary>
        /// Gets collection of actions which can be undone.
        /// First action in the resulting collection is the latest.
        /// </summary>

        public IEnumerable<IAction> UndoActions
        {
            get
            {
                // Walks back from CurrentActionNode, the last done action; yields nothing when it
                // is null.
                for (LinkedListNode<IAction> state = GetUndoState(); state != null; state = state.Previous)
                {
                    yield return state.Value;
                }
            }
        }

        /// <summary>
        /// Gets collection of actions which can be redone.
        /// First action in the resulting collection is the oldest.
        /// </summary>

        public IEnumerable<IAction> RedoActions
        {
            get
            {
                // Starts at the node after CurrentActionNode, or at the first node when nothing is
                // done.
                for (LinkedListNode<IAction> state = GetRedoState(); state != null; state = state.Next)
                {
                    yield return state.Value;
                }
            }
        }

        /// <summary>
        /// Gets or sets maximum allowable number of actions to track.
        /// </summary>

        public int HistoryCapacity
        {
            get { return _historyCapacity; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                // Zero, the default, means unlimited; a smaller value trims the oldest entries
                // immediately.
                _historyCapacity = value;

                EnsureHistoryCapacity();
            }
        }

        /// <summary>
        /// Gets number of currently tracked actions.
        /// </summary>

        public int HistoryLength
        {
            get { return Actions.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether operation could be undone.
        /// </summary>

        public bool CanUndo
        {
            get
            {
                // Also asks the action itself, so an aborted or empty transaction reports false.
                return IsEnabled && GetUndoState() != null && GetUndoState().Value.CanUndo;
            }
        }

        /// <summary>
        /// Gets value indicating whether operation could be redone.
        /// </summary>

        public bool CanRedo
        {
            get
            {
                return IsEnabled && GetRedoState() != null && GetRedoState().Value.CanDo;
            }
        }

        /// <summary>
        /// Undoes single operation.
        /// </summary>

        public void Undo ()
        {
            if (!CanUndo)
            {
                return;
            }

            LinkedListNode<IAction> undoState = GetUndoState();

            IAction action = undoState.Value;

            // While this is set, ActionsList rejects any RecordAction call made from inside the
            // action's Undo.
            ActiveAction = action;
            
            try
            {
                action.Undo();
                // The position moves only after Undo returns; if Undo throws, it is unchanged and
                // the finally block still clears ActiveAction.
                CurrentActionNode = undoState.Previous;
            }
            finally
            {
                ActiveAction = null;
            }
        }

        /// <summary>
        /// Redoes single operation.
        /// </summary>

        public void Redo ()
        {
            if (!CanRedo)
            {
                return;
            }

            LinkedListNode<IAction> redoState = GetRedoState();

            IAction action = redoState.Value;

            ActiveAction = action;

            try
            {
                action.Do();
                // The redone node becomes the last done action.
                CurrentActionNode = redoState;
            }
            finally
            {
                ActiveAction = null;
            }
        }

        /// <summary>
        /// Clears history of actions.
        /// </summary>

        public void Clear ()
        {
            Actions.Clear();
            // Setting this to null raises StateChanged, so listeners see the empty history.
            CurrentActionNode = null;
        }

        /// <summary>
        /// Records IAction to action history.
        /// </summary>
        /// <param name="action"> An action to record. </param>

        protected override LinkedListNode<IAction> RecordActionCore (IAction action)
        {
            Transaction transaction = ActiveTransaction;
            LinkedListNode<IAction> currentActionNode;

            // Inside a transaction, the transaction executes and stores the action, and the
            // manager's position stays put. RecordAction still reassigns the same node, which
            // raises StateChanged.
            if (transaction != null)
            {
                transaction.RecordAction(action);
                currentActionNode = CurrentActionNode;
            }
            else
            {
                // Recording after some undos first discards the redo branch, so the new or merged
                // action follows the current node. For example, history a,b,c with current a
                // becomes a, and recording d gives a,d.
                ClearRedo();

                currentActionNode = base.RecordActionCore(action);

                EnsureHistoryCapacity();
            }

            return currentActionNode;
        }

        private LinkedListNode<IAction> GetUndoState ()
        {
            return CurrentActionNode;
        }

        private LinkedListNode<IAction> GetRedoState ()
        {
            LinkedListNode<IAction> state = CurrentActionNode;

            if (state == null)
            {
                return Actions.First;
            }

            return state.Next;
        }

        private void EnsureHistoryCapacity ()
        {
            // Trims from the oldest end. If the removed node is the current one, the position
            // resets to null and every remaining node becomes redoable. For example, history a,b,c
            // with current a and capacity 1 removes a and then b, leaving c to redo.
            if (HistoryCapacity > 0)
            {
                while (HistoryLength > HistoryCapacity)
                {
                    LinkedListNode<IAction> targetNode = Actions.First;

                    if (ReferenceEquals(targetNode, CurrentActionNode))
                    {
                        CurrentActionNode = null;
                    }

                    RemoveHistoryNode(targetNode);
                }
            }
        }

        private void ClearRedo ()
        {
            // Removes every node after the current one, or the whole list when current is null.
            LinkedListNode<IAction> node = GetRedoState();

            while (node != null)
            {
                LinkedListNode<IAction> next = node.Next;

                RemoveHistoryNode(node);

                node = next;
            }
        }

        private void RemoveHistoryNode (LinkedListNode<IAction> historyNode)
        {
            Actions.Remove(historyNode);

            // Clearing IsRecorded lets a discarded action pass validation and be recorded again.
            historyNode.Value.IsRecorded = false;
        }

        #region Transaction Structure

        /// <summary>
        /// Groups the actions recorded while it is open into one history entry. It is both an
        /// ActionsList that executes and collects those actions and an IAction the manager undoes
        /// and redoes as a unit. Dispose commits unless it was already committed or rolled back, so
        /// a using block commits by default.
        /// </summary>
        public sealed class Transaction : ActionsList, IAction, IDisposable
        {
            private readonly ActionManager _actionManager;

            private Transaction (ActionManager actionManager)
            {
                _actionManager = actionManager;

                actionManager.OpenTransaction(this);
            }

            public static ActionManager.Transaction Create (ActionManager actionManager)
            {
                if (actionManager == null)
                {
                    throw new ArgumentNullException("actionManager");
                }

                return new ActionManager.Transaction(actionManager);
            }

            /// <summary>
            /// Commits this transaction.
            /// </summary>

            public void Commit ()
            {
                CheckClosed();

                ActionManager.CommitTransaction(this);

                // Set only after a successful commit. While it is false, the Do that ActionsList
                // calls when recording this transaction does nothing, because its actions already
                // ran as they were recorded.
                IsClosed = true;
            }

            /// <summary>
            /// Rolls back this transaction.
            /// </summary>

            public void Rollback ()
            {
                CheckClosed();

                ActionManager.RollbackTransaction(this);

                // Once aborted, CanDo and CanUndo report false and Do and Undo throw.
                IsAborted = true;
                IsClosed = true;
            }

            internal ActionManager ActionManager
            {
                get { return _actionManager; }
            }

            internal bool HasActions
            {
                get { return Actions.Count > 0; }
            }

            public int ActionsCount
            {
                get { return Actions.Count; }
            }

            #region IAction Implementation

            bool IAction.CanDo
            {
                get
                {
                    // An empty or aborted transaction can never be redone.
                    return HasActions && !IsAborted && Actions.All(action => action.CanDo);
                }
            }

            bool IAction.CanUndo
            {
                get
                {
                    return HasActions && !IsAborted && Actions.All(action => action.CanUndo);
                }
            }

            bool IAction.Mergeable
            {
                get { return false; }
            }

            void IAction.Do ()
            {
                CheckAborted();

                // Before commit, the Do called while this transaction is being recorded must not
                // rerun actions that already ran; after commit, it redoes them first to last.
                if (IsClosed)
                {
                    for (LinkedListNode<IAction> state = Actions.First; state != null; state = state.Next)
                    {
                        IAction action = state.Value;

                        action.Do();
                    }
                }
            }

            void IAction.Undo ()
            {
                CheckAborted();

                // Runs last to first so each action is reverted in the state its own Do left
                // behind.
                for (LinkedListNode<IAction> state = Actions.Last; state != null; state = state.Previous)
                {
                    IAction action = state.Value;
                    
                    action.Undo();
                }
            }

            bool IAction.Merge (IAction nextAction)
            {
                return false;
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            bool IAction.IsRecorded
            {
                get;
                set;
            }

            #endregion

            #region ActionsList Overrides

            protected override LinkedListNode<IAction> RecordActionCore (IAction action)
            {
                // A closed transaction accepts no further actions.
                CheckClosed();

                return base.RecordActionCore(action);
            }

            #endregion

            #region IDisposable Implementation

            void IDisposable.Dispose ()
            {
                // Rollback sets both flags and Commit sets IsClosed, so disposing after either one
                // does nothing.
                if (!IsClosed && !IsAborted)
                {
                    Commit();
                }
            }

            #endregion

            #region Private Members

            private bool IsClosed
            {
                get;
                set;
            }

            private bool IsAborted
            {
                get;
                set;
            }

            private void CheckClosed ()
            {
                if (IsClosed)
                {
                    throw new InvalidOperationException("Transtaction is already closed.");
                }
            }

            private void CheckAborted ()
            {
                if (IsAborted)
                {
                    throw new InvalidOperationException("Transtaction is aborted.");
                }
            }

            #endregion
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Open transactions, with the innermost on top.
        /// </summary>
        private readonly Stack<Transaction> _transactions = new Stack<Transaction>();

        /// <summary>
        /// Zero means no limit; see EnsureHistoryCapacity.
        /// </summary>
        private int _historyCapacity;
        private bool _isEnabled = true;

        #endregion
    }
}
