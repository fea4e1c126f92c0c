/*
 * Tests WizardBase navigation over a small tree of named steps. GoNext asks the current node's
 * selector which child to enter, and GoBack returns to the parent. Both throw
 * InvalidOperationException past the ends, and the current step does not change.
 */
using System;
using System.Collections.Generic;
using Vrf.Presentation.Wizard;
using Xunit;

namespace Tests.VrfPresentation
{
    public class WizardTests
    {
        private sealed class Step : WizardStep
        {
            public Step(WizardBase wizard, string name) : base(wizard) { Name = name; }
            public string Name { get; private set; }
        }

        // start -> (plain | split); plain -> done. The selector picks the branch the user chose.
        private sealed class Wizard : WizardBase
        {
            /// <summary>
            /// Read by the start node's selector on every GoNext, so changing it after going back
            /// picks the other branch.
            /// </summary>
            public bool Split;

            protected override WizardTreeNode CreateWizardTree()
            {
                // Selector for nodes with at most one child: it returns the first child, or null
                // for a leaf. That is why CanGoNext is false at "done".
                Func<WizardTreeNode, WizardTreeNode> first = node => { foreach (var child in node) return child; return null; };
                var start = new WizardTreeNode(new Step(this, "start"), node =>
                {
                    foreach (var child in node)
                        if (((Step)child.Value).Name == (Split ? "split" : "plain")) return child;
                    return null;
                });
                var plain = new WizardTreeNode(new Step(this, "plain"), first);
                plain.Add(new WizardTreeNode(new Step(this, "done"), first));
                start.Add(plain);
                start.Add(new WizardTreeNode(new Step(this, "split"), first));
                return start;
            }
        }

        private static string Current(WizardBase wizard)
        {
            return ((Step)wizard.CurrentStep).Name;
        }

        [Fact]
        public void NextFollowsTheChosenBranchAndBackReturnsToTheParent()
        {
            var wizard = new Wizard();
            // Builds the tree through CreateWizardTree and makes "start" the current step;
            // navigation relies on it.
            wizard.InitializeWizardTree();
            var changes = new List<string>();
            wizard.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            Assert.False(wizard.CanGoBack);
            // With Split false: start, then plain, then done.
            wizard.GoNext();
            wizard.GoNext();
            Assert.Equal("done", Current(wizard));
            Assert.False(wizard.CanGoNext);

            wizard.GoBack();
            // Two steps back reach "start" again, where the changed Split now selects the "split"
            // branch.
            wizard.GoBack();
            wizard.Split = true;
            wizard.GoNext();
            Assert.Equal("split", Current(wizard));
            // Five moves (two forward, two back, one forward) raised five PropertyChanged events
            // in all. Only the count is checked, not the property names.
            Assert.Equal(5, changes.Count);
        }

        [Fact]
        public void MovingPastTheEndsIsRefused()
        {
            var wizard = new Wizard { Split = true };
            wizard.InitializeWizardTree();

            // At "start" there is no parent to go back to. At "split", a leaf, there is no next
            // step, and the refused call leaves the wizard on "split".
            Assert.Throws<InvalidOperationException>(() => wizard.GoBack());
            wizard.GoNext();
            Assert.Throws<InvalidOperationException>(() => wizard.GoNext());
            Assert.Equal("split", Current(wizard));
        }
    }
}
