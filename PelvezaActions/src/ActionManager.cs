/*
 * Keeps an undo/redo history as a linked list of actions plus a current node: the current node and
 * the nodes before it can be undone, and the nodes after it can be redone. RecordAction from the
 * base list runs each new action; RecordActionCore here drops the redo branch, appends the node
 * and trims the oldest entries to HistoryCapacity. Nested Transaction objects live on a stack.
 * While one is open, recorded actions run and collect inside it, and committing it records the
 * whole group as one action, either in the enclosing transaction or in the history. ActiveAction
 * is set around every run, so an action cannot record another while it executes.
 */
namespace Pelveza.Actions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Provides undo/redo functionality.
    /// </summary>
    public sealed class ActionManager : ActionsList
    {
        /// <summary>
        /// Gets or sets a value indicating whether undo/redo functionality is enabled.
        /// </summary>
        public bool IsEnabled
        {
            // Starts as true. Disabling only makes CanUndo and CanRedo false; RecordAction keeps
            // executing and storing actions, because RecordActionCore never reads this flag.
            get { return _isEnabled; }
            set
            {
                // Only a real change raises StateChanged, so listeners are not notified for a
                // repeated assignment.
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnStateChanged();
                }
            }
        }

        /// <summary>
        /// Gets an enumeration of the actions which might be undone.
        /// </summary>
        public IEnumerable<IAction> UndoActions
        {
            get
            {
                // Walks backward from the current node. With history A, B, C and current node B,
                // this yields B and then A, the order in which Undo would reverse them; C is left
                // for RedoActions.
                LinkedListNode<IAction> state = GetUndoState();
                while (state != null)
                {
                    yield return state.Value;
                    state = state.Previous;
                }
            }
        }

        /// <summary>
        /// Gets an enumeration of the actions which might be redone.
        /// </summary>
        public IEnumerable<IAction> RedoActions
        {
            get
            {
                // Walks forward from the node after the current one. With history A, B, C and
                // current node B, it yields only C; after everything is undone and the current
                // node is null, it yields A, B, C.
                LinkedListNode<IAction> state = GetRedoState();
                while (state != null)
                {
                    yield return state.Value;
                    state = state.Next;
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of items in the actions history list.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The <see cref="HistoryCapacity"/> is less than zero.
        /// </exception>
        public int HistoryCapacity
        {
            get { return _historyCapacity; }
            set
            {
                // Zero is allowed and means no limit, because EnsureHistoryCapacity skips trimming
                // at zero; zero is also the initial value.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                _historyCapacity = value;
                // A lower capacity trims the oldest actions at once, not on the next record.
                EnsureHistoryCapacity();
            }
        }

        /// <summary>
        /// Gets the number of items in the actions history list.
        /// </summary>
        public int HistoryLength
        {
            // Counts both undoable and redoable entries, so it can exceed the number of steps Undo
            // can take.
            get { return Actions.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether there are available actions for undoing.
        /// </summary>
        public bool CanUndo
        {
            // Also asks the action itself, so an action whose CanUndo is false blocks Undo without
            // being removed from the history.
            get { return IsEnabled && GetUndoState() != null && GetUndoState().Value.CanUndo; }
        }

        /// <summary>
        /// Gets a value indicating whether there are available actions for redoing.
        /// </summary>
        public bool CanRedo
        {
            // When the current node is null, the candidate is Actions.First, so a fully undone
            // history can still be redone from its start.
            get { return IsEnabled && GetRedoState() != null && GetRedoState().Value.CanDo; }
        }

        /// <summary>
        /// Makes the previous change.
        /// </summary>
        public void Undo()
        {
            if (CanUndo)
            {
                LinkedListNode<IAction> undoState = GetUndoState();
                IAction action = undoState.Value;
                // While ActiveAction is set, any RecordAction call made from the action's own undo
                // code fails in ValidateNewAction.
                ActiveAction = action;
                try
                {
                    action.Undo();
                    // The current node moves back only after Undo returns, so an exception leaves
                    // the history position unchanged. Undoing the first action sets the current
                    // node to null.
                    CurrentActionNode = undoState.Previous;
                }
                finally
                {
                    // Cleared in finally, so an action that throws does not block every later
                    // record, undo or redo.
                    ActiveAction = null;
                }
            }
        }

        /// <summary>
        /// Makes the change that was negated by the last undo command.
        /// </summary>
        public void Redo()
        {
            if (CanRedo)
            {
                LinkedListNode<IAction> redoState = GetRedoState();
                IAction action = redoState.Value;
                ActiveAction = action;
                try
                {
                    action.Do();
                    // The redone node becomes current, so the next Undo reverses this same action.
                    CurrentActionNode = redoState;
                }
                finally
                {
                    ActiveAction = null;
                }
            }
        }

        /// <summary>
        /// Removes all actions in the actions list.
        /// </summary>
        public void Clear()
        {
            Actions.Clear();
            // Assigning the node raises StateChanged even when the list was already empty.
            CurrentActionNode = null;
        }

        /// <summary>
        /// Records the specified action and executes it.
        /// </summary>
        /// <param name="action">The action to record.</param>
        protected override LinkedListNode<IAction> RecordActionCore(IAction action)
        {
            LinkedListNode<IAction> result;
            if (ActiveTransaction != null)
            {
                // Inside an open transaction, the action is run and stored by the innermost
                // transaction instead of the history.
                ActiveTransaction.RecordAction(action);
                // Returning the unchanged current node keeps the history position where it was
                // when RecordAction reassigns it.
                result = CurrentActionNode;
            }
            else
            {
                // The redo branch is removed first, so the new node is appended directly after the
                // current one. Recording after an undo therefore discards the undone actions.
                ClearRedo();
                result = base.RecordActionCore(action);
                // Trimming runs after appending, so the history can exceed the limit by one entry
                // only within this call.
                EnsureHistoryCapacity();
            }
            return result;
        }

        /// <summary>
        /// Represents a group of actions that are recorded as a single action.
        /// </summary>
        public sealed class Transaction : ActionsList, IAction, IDisposable
        {
            /// <summary>
            /// Construction itself opens the transaction by pushing it onto the manager's stack. It
            /// stays the ActiveTransaction until it is committed or rolled back.
            /// </summary>
            private Transaction(ActionManager actionManager)
            {
                _actionManager = actionManager;
                actionManager.OpenTransaction(this);
            }

            public static Transaction Create(ActionManager actionManager)
            {
                if (actionManager == null)
                {
                    throw new ArgumentNullException("actionManager");
                }
                return new Transaction(actionManager);
            }

            public void Commit()
            {
                CheckClosed();
                // CommitTransaction runs while IsClosed is still false, so the IAction.Do call
                // made when the group is recorded does nothing; its actions already ran when they
                // were recorded into it.
                ActionManager.CommitTransaction(this);
                IsClosed = true;
            }

            public void Rollback()
            {
                CheckClosed();
                // The manager pops the transaction and undoes its actions before IsAborted is set,
                // because IAction.Undo throws once the transaction is aborted.
                ActionManager.RollbackTransaction(this);
                IsAborted = true;
                IsClosed = true;
            }

            internal bool HasActions
            {
                get { return Actions.Count > 0; }
            }

            public int ActionsCount
            {
                get { return Actions.Count; }
            }

            private ActionManager ActionManager
            {
                get { return _actionManager; }
            }

            bool IAction.CanDo
            {
                get
                {
                    // An empty or aborted group can never be redone, and a single member that
                    // cannot run blocks the whole group.
                    return HasActions
                        && !IsAborted
                        && Actions.All(action => action.CanDo);
                }
            }

            bool IAction.CanUndo
            {
                get
                {
                    return HasActions
                        && !IsAborted
                        && Actions.All(action => action.CanUndo);
                }
            }

            bool IAction.Mergeable
            {
                get { return false; }
            }

            void IAction.Do()
            {
                CheckAborted();
                // Actions run again only after the transaction is closed, which is the redo case.
                // The call made during commit, before closing, leaves the already executed actions
                // alone.
                if (IsClosed)
                {
                    for (LinkedListNode<IAction> action = Actions.First; action != null; action = action.Next)
                    {
                        action.Value.Do();
                    }
                }
            }

            void IAction.Undo()
            {
                CheckAborted();
                // Undo runs from the last action to the first, the reverse of recording order, so
                // each action is undone on the state it left behind.
                for (LinkedListNode<IAction> action = Actions.Last; action != null; action = action.Previous)
                {
                    action.Value.Undo();
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            bool IAction.IsRecorded { get; set; }

            bool IAction.Merge(IAction nextAction)
            {
                return false;
            }

            protected override LinkedListNode<IAction> RecordActionCore(IAction action)
            {
                // Once committed or rolled back, the transaction accepts no more actions.
                CheckClosed();
                return base.RecordActionCore(action);
            }

            /// <inheritdoc />
            void IDisposable.Dispose()
            {
                // Disposing an open transaction rolls it back, so a using block that ends without
                // Commit reverts every action recorded in it.
                if (!IsClosed && !IsAborted)
                {
                    Rollback();
                }
            }

            private bool IsClosed { get; set; }

            private bool IsAborted { get; set; }

            private readonly ActionManager _actionManager;

            private void CheckClosed()
            {
                if (IsClosed)
                {
                    throw new InvalidOperationException("Transtaction is already closed.");
                }
            }

            private void CheckAborted()
            {
                if (IsAborted)
                {
                    throw new InvalidOperationException("Transtaction is aborted.");
                }
            }
        }

        private bool _isEnabled = true;
        private readonly Stack<Transaction> _transactions = new Stack<Transaction>();

        /// <summary>
        /// Gets the active transaction.
        /// </summary>
        public Transaction ActiveTransaction
        {
            // The innermost open transaction, which receives every action recorded while it is
            // open.
            get { return Transactions.Count > 0 ? Transactions.Peek() : null; }
        }

        private LinkedListNode<IAction> GetUndoState()
        {
            return CurrentActionNode;
        }

        private LinkedListNode<IAction> GetRedoState()
        {
            LinkedListNode<IAction> undoActionNode = CurrentActionNode;
            return undoActionNode != null ? undoActionNode.Next : Actions.First;
        }

        private void EnsureHistoryCapacity()
        {
            // A capacity of zero disables trimming. Example: capacity 2 with history A, B, C drops
            // A. If a dropped node is the current one, the current node becomes null. So with
            // capacity 1, history A, B, C and current node A, both A and B are removed and C is
            // left as a redo entry.
            if (HistoryCapacity > 0)
            {
                while (HistoryLength > HistoryCapacity)
                {
                    LinkedListNode<IAction> historyNode = Actions.First;
                    if (object.ReferenceEquals(historyNode, CurrentActionNode))
                    {
                        CurrentActionNode = null;
                    }
                    RemoveHistoryNode(historyNode);
                }
            }
        }

        private void ClearRedo()
        {
            // Each next node is saved before removal, because a node removed from a LinkedList no
            // longer links to its neighbours. Starting at the redo state removes everything after
            // the current node, or the whole list when the current node is null.
            for (LinkedListNode<IAction> historyNode = GetRedoState(), nextHistoryNode;
                historyNode != null;
                historyNode = nextHistoryNode)
            {
                nextHistoryNode = historyNode.Next;
                RemoveHistoryNode(historyNode);
            }
        }

        private void RemoveHistoryNode(LinkedListNode<IAction> historyNode)
        {
            Actions.Remove(historyNode);
            // Clearing IsRecorded lets the dropped action pass ValidateNewAction if it is recorded
            // again.
            historyNode.Value.IsRecorded = false;
        }

        private void OpenTransaction(Transaction transaction)
        {
            Transactions.Push(transaction);
        }

        private void CommitTransaction(Transaction transaction)
        {
            if (Transactions.Count == 0)
            {
                throw new InvalidOperationException("There is no open transactions.");
            }
            // Transactions must close in reverse order of creation; closing an outer one while an
            // inner one is still open throws.
            if (!object.ReferenceEquals(transaction, ActiveTransaction))
            {
                throw new ArgumentException("Specified transaction is not a toplevel transaction.", "transaction");
            }
            transaction = Transactions.Pop();
            // An empty transaction is discarded without touching the history. Otherwise it is
            // recorded as one action, into the next outer transaction if one is still open.
            if (transaction != null && transaction.HasActions)
            {
                RecordAction(transaction);
            }
        }

        private void RollbackTransaction(Transaction transaction)
        {
            if (Transactions.Count == 0)
            {
                throw new InvalidOperationException("There is no open transactions.");
            }
            if (!object.ReferenceEquals(transaction, ActiveTransaction))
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
        /// Begins a transaction for the current action manager.
        /// </summary>
        /// <returns>The transaction.</returns>
        public Transaction CreateTransaction()
        {
            return Transaction.Create(this);
        }

        /// <summary>
        /// Starts at zero, meaning no limit.
        /// </summary>
        private int _historyCapacity;
    }
}
