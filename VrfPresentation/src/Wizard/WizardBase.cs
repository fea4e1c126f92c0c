/*
 * Drives a step-by-step wizard laid out as a tree of steps: a subclass builds the tree,
 * InitializeWizardTree makes its root current, and GoNext and GoBack move the current node.
 * Forward moves follow the node's selector delegate, so branching is decided per node, while
 * backward moves return to the parent. Each change of current node raises a change notification
 * for CurrentStep. InitializeWizardTree must run before CurrentStep, CanGoBack or CanGoNext are
 * read, since they dereference the current node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Vrf.Collections;

namespace Vrf.Presentation.Wizard {
	public abstract class WizardBase : ObservableObject {
		#region Nested Classes

		/// <summary>
		/// Tree node whose selector delegate picks the node GoNext moves to; Add makes collection
		/// initializers work, and enumeration yields the child nodes.
		/// </summary>
		protected sealed class WizardTreeNode : TreeNode<WizardStep>, IEnumerable<WizardTreeNode> {
			private readonly Func<WizardTreeNode, WizardTreeNode> _treeNodeSelector;

			public WizardTreeNode(WizardStep value, Func<WizardTreeNode, WizardTreeNode> treeNodeSelector)
				: base(value) {
				_treeNodeSelector = treeNodeSelector;
			}

			[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			public new WizardTreeNode Parent {
				get {
					return (WizardTreeNode) base.Parent;
				}
			}

			public void Add(WizardTreeNode childNode) {
				AddChild(childNode);
			}

			public WizardTreeNode GetNextNode() {
				return _treeNodeSelector(this);
			}

			public new IEnumerator<WizardTreeNode> GetEnumerator() {
				return base.ChildNodes.Cast<WizardTreeNode>().GetEnumerator();
			}

			IEnumerator IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}
		}

		#endregion

		private WizardTreeNode _rootNode;
		private WizardTreeNode _currentNode;

		protected abstract WizardTreeNode CreateWizardTree();

		public void InitializeWizardTree() {
			_rootNode = CreateWizardTree();
			CurrentNode = _rootNode;
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public WizardStep CurrentStep {
			get {
				return CurrentNode.Value;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public bool CanGoBack {
			get {
				return CurrentNode.HasParent();
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public bool CanGoNext {
			get {
				return CurrentNode.HasChildNodes();
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public void GoNext() {
			// Forward is allowed only when the current node has children, whatever the selector
			// would return.
			if (!CanGoNext) {
				throw new InvalidOperationException();
			}

			CurrentNode = CurrentNode.GetNextNode();
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public void GoBack() {
			if (!CanGoBack) {
				throw new InvalidOperationException();
			}

			CurrentNode = CurrentNode.Parent;
		}

		protected WizardTreeNode CurrentNode {
			get {
				return _currentNode;
			}

			private set {
				// Reference comparison skips the notification when a move lands on the same node.
				if (!ReferenceEquals(_currentNode, value)) {
					_currentNode = value;
					NotifyPropertyChanged("CurrentStep");
				}
			}
		}
	}
}
