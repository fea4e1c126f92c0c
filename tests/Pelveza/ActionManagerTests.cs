/*
 * Tests the undo and redo history of ActionManager against small in-memory targets: a property on
 * Item, a list, and captured locals. Each test records actions through the manager, which applies
 * them at once. It then drives Undo and Redo and checks both the target's state and the CanUndo,
 * CanRedo and HistoryLength values. Other tests cover transactions that fold several actions into
 * one step or roll them back, the history capacity, and a new action discarding the redo side. The
 * rest check the errors for a repeated Do, recording from inside a running action, and an unknown
 * property name.
 */
using System;
using System.Collections.Generic;
using Vrf.Actions;
using Xunit;

namespace Tests.Pelveza
{
    public class ActionManagerTests
    {
        /// <summary>
        /// Plain target with a public settable property, which RecordSetPropertyAction reaches by
        /// its name given as a string.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }
        }

        [Fact]
        public void RecordedChangeIsUndoneAndRedone()
        {
            var manager = new ActionManager();
            var item = new Item { Name = "old" };

            // Recording applies the change at once, so the next assert sees the new value without
            // any explicit Do.
            manager.RecordSetPropertyAction(item, "Name", "new");
            Assert.Equal("new", item.Name);
            Assert.True(manager.CanUndo);

            manager.Undo();
            Assert.Equal("old", item.Name);
            Assert.True(manager.CanRedo);

            manager.Redo();
            Assert.Equal("new", item.Name);
            // After the only step is redone nothing lies ahead, so CanRedo is false again.
            Assert.False(manager.CanRedo);
        }

        [Fact]
        public void TransactionIsUndoneAsOneStep()
        {
            var manager = new ActionManager();
            var list = new List<int>();

            // Disposing the transaction at the end of the using block commits both recorded
            // actions as one history entry, which a HistoryLength of 1 confirms.
            using (manager.CreateTransaction())
            {
                // The first delegate adds the argument and the second, used on undo, removes that
                // same value.
                manager.RecordInvokeAction<int>(list.Add, i => list.Remove(i), 1);
                manager.RecordInvokeAction<int>(list.Add, i => list.Remove(i), 2);
            }
            Assert.Equal(1, manager.HistoryLength);

            // One Undo reverts both adds, and one Redo replays them in recorded order, giving 1
            // then 2.
            manager.Undo();
            Assert.Empty(list);
            manager.Redo();
            Assert.Equal(new[] { 1, 2 }, list);
        }

        [Fact]
        public void RolledBackTransactionLeavesNoHistory()
        {
            var manager = new ActionManager();
            var item = new Item { Name = "old" };

            // Without a using block the transaction ends through Rollback, which is expected to
            // revert the change already applied and leave nothing to undo.
            var transaction = manager.CreateTransaction();
            manager.RecordSetPropertyAction(item, "Name", "new");
            transaction.Rollback();

            Assert.Equal("old", item.Name);
            Assert.False(manager.CanUndo);
        }

        [Fact]
        public void NewActionAfterUndoDropsTheRedo()
        {
            var manager = new ActionManager();
            var item = new Item { Name = "a" };
            manager.RecordSetPropertyAction(item, "Name", "b");
            // Undo leaves the change to "b" on the redo side, and the next recording must discard
            // it.
            manager.Undo();

            manager.RecordSetPropertyAction(item, "Name", "c");

            Assert.False(manager.CanRedo);
            // The history now holds only the change from "a" to "c", so a single Undo returns to
            // "a".
            Assert.Equal(1, manager.HistoryLength);
            manager.Undo();
            Assert.Equal("a", item.Name);
        }

        [Fact]
        public void HistoryCapacityDropsTheOldestActions()
        {
            // With capacity 2 the third recording pushes out the oldest entry, the change from "0"
            // to "1". Two Undos therefore stop at "1" rather than "0", and a third is not
            // possible.
            var manager = new ActionManager { HistoryCapacity = 2 };
            var item = new Item { Name = "0" };

            manager.RecordSetPropertyAction(item, "Name", "1");
            manager.RecordSetPropertyAction(item, "Name", "2");
            manager.RecordSetPropertyAction(item, "Name", "3");
            manager.Undo();
            manager.Undo();

            Assert.Equal("1", item.Name);
            Assert.False(manager.CanUndo);
        }

        [Fact]
        public void TwoParameterActionRestoresTheOldArguments()
        {
            var manager = new ActionManager();
            string floor = "F1";
            double elevation = 0;
            Action<string, double> update = (f, e) => { floor = f; elevation = e; };

            // The last two arguments are the values that undo passes back to update. They are read
            // from the locals before update runs, so they hold "F1" and 0, while update itself
            // receives "F2" and 3.5.
            manager.RecordInvokeAction(update, "F2", 3.5, floor, elevation);
            manager.Undo();

            Assert.Equal("F1", floor);
            Assert.Equal(0, elevation);
        }

        [Fact]
        public void ActionThatIsDoneCannotBeDoneAgain()
        {
            // The action is built and run without a manager, and a second Do on it is expected to
            // throw InvalidOperationException.
            var action = new SetPropertyAction(new Item(), "Name", "x");
            action.Do();

            Assert.Throws<InvalidOperationException>(() => action.Do());
        }

        [Fact]
        public void RecordingFromInsideARunningActionIsRefused()
        {
            var manager = new ActionManager();
            Exception inner = null;

            // The outer action tries to record another action while it is still running.
            // Record.Exception catches the refusal so it does not escape, the outer action
            // completes, and it is the only entry in the history.
            manager.RecordInvokeAction(() => inner = Record.Exception(() => manager.RecordInvokeAction(() => { })));

            Assert.IsType<InvalidOperationException>(inner);
            Assert.Equal(1, manager.HistoryLength);
        }

        [Fact]
        public void UnknownPropertyIsRejectedBeforeRecording()
        {
            var manager = new ActionManager();

            // Item has no property named Missing, and the ArgumentException is raised before
            // anything enters the history, so HistoryLength stays 0.
            Assert.Throws<ArgumentException>(() => manager.RecordSetPropertyAction(new Item(), "Missing", 1));
            Assert.Equal(0, manager.HistoryLength);
        }
    }
}
