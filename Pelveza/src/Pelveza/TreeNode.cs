/*
 * Ordered tree in which each node owns one LinkedListNode, its Container, which holds it inside
 * its parent's child list. Sibling navigation is therefore just the container's Previous and Next,
 * and inserting or removing a child needs no search. The edit methods validate their arguments
 * first and then update the lists and parent links together, so a container is in a list exactly
 * when its node has a parent. Replace and swap operations exchange containers between nodes
 * instead of relinking lists, which keeps each position among siblings.
 */
using System;
using System.Collections.Generic;

namespace Vrf.Collections
{
    public class TreeNode<TValue> : ITreeNode<TreeNode<TValue>>
    {
        private readonly TValue _value;

        public TreeNode (TValue value)
        {
            _value = value;
            // Created once per node; because a LinkedListNode can sit in only one list at a time,
            // the node can appear under only one parent.
            Container = new LinkedListNode<TreeNode<TValue>>(this);
            ChildNodesList = new LinkedList<TreeNode<TValue>>();
        }

        public TValue Value
        {
            get { return _value; }
        }

        public TreeNode<TValue> Parent
        {
            get;
            private set;
        }

        public IEnumerable<TreeNode<TValue>> ChildNodes
        {
            get
            {
                // Lazy enumeration over the live list; adding or removing children while iterating
                // makes the LinkedList enumerator throw.
                foreach (var childNode in ChildNodesList)
                {
                    yield return childNode;
                }
            }
        }

        public int NodesCount
        {
            get { return ChildNodesList.Count; }
        }

        public TreeNode<TValue> FirstChild
        {
            get
            {
                LinkedListNode<TreeNode<TValue>> container = ChildNodesList.First;

                return GetNodeFromContainer(container);
            }
        }

        public TreeNode<TValue> LastChild
        {
            get
            {
                LinkedListNode<TreeNode<TValue>> container = ChildNodesList.Last;

                return GetNodeFromContainer(container);
            }
        }

        public TreeNode<TValue> PreviousSibling
        {
            get
            {
                // A root's container is in no list, so both siblings of a root are null.
                LinkedListNode<TreeNode<TValue>> container = Container.Previous;

                return GetNodeFromContainer(container);
            }
        }

        public TreeNode<TValue> NextSibling
        {
            get
            {
                LinkedListNode<TreeNode<TValue>> container = Container.Next;

                return GetNodeFromContainer(container);
            }
        }

        /// <summary>
        /// Gets value indicating whether this tree node has parent.
        /// </summary>

        public bool HasParent ()
        {
            return !ReferenceEquals(Parent, null);
        }

        /// <summary>
        /// Gets value indicating whether this tree node has one or more child nodes.
        /// </summary>

        public bool HasChildNodes ()
        {
            return NodesCount > 0;
        }

        /// <summary>
        /// Determines whether specified node represent the same node as this node.
        /// </summary>
        /// <param name="treeNode"> The node to compare with. </param>

        public bool IsSameNode (TreeNode<TValue> treeNode)
        {
            return ReferenceEquals(this, treeNode);
        }

        /// <summary>
        /// Determines whether specified node is ancestor of this node.
        /// </summary>
        /// <param name="treeNode"> The potential ancestor node. </param>

        public bool IsAncestorOf (TreeNode<TValue> treeNode)
        {
            ValidateNode(treeNode);

            // Implemented by swapping the roles and walking up from the other node.
            return treeNode.IsDescendantOf(this);
        }

        /// <summary>
        /// Determines whether specified node is descendant of this node.
        /// </summary>
        /// <param name="treeNode"> The potential descendant node. </param>

        public bool IsDescendantOf (TreeNode<TValue> treeNode)
        {
            ValidateNode(treeNode);

            // Starts at the parent, so a node is never its own descendant; the cost grows with the
            // node's depth.
            TreeNode<TValue> parent = Parent;

            while (parent != null)
            {
                if (parent.IsSameNode (treeNode))
                {
                    return true;
                }

                parent = parent.Parent;
            }

            return false;
        }

        /// <summary>
        /// Adds specified value as child of this node.
        /// </summary>

        public TreeNode<TValue> AddChild (TValue value)
        {
            TreeNode<TValue> treeNode = new TreeNode<TValue>(value);

            AddChild(treeNode);

            return treeNode;
        }

        /// <summary>
        /// Adds specified node as child of this node.
        /// </summary>

        public void AddChild (TreeNode<TValue> treeNode)
        {
            ValidateNewNode(treeNode);

            // The container goes to the end of the child list, so children keep their insertion
            // order.
            ChildNodesList.AddLast(treeNode.Container);
            treeNode.Parent = this;
        }

        /// <summary>
        /// Adds specified value in this node as child before specified child node.
        /// </summary>

        public TreeNode<TValue> AddChildBefore (TreeNode<TValue> treeNode, TValue newValue)
        {
            TreeNode<TValue> newTreeNode = new TreeNode<TValue>(newValue);

            AddChildBefore(treeNode, newTreeNode);

            return newTreeNode;
        }

        /// <summary>
        /// Adds specified node in this node as child before specified child node.
        /// </summary>

        public void AddChildBefore (TreeNode<TValue> treeNode, TreeNode<TValue> newNode)
        {
            // treeNode must already be a child of this node; newNode is inserted directly before
            // it.
            ValidateChildNode(treeNode);
            ValidateNewNode(newNode);

            ChildNodesList.AddBefore(treeNode.Container, newNode.Container);
            newNode.Parent = this;
        }

        /// <summary>
        /// Removes specified child node from this node.
        /// </summary>

        public void RemoveChild (TreeNode<TValue> treeNode)
        {
            ValidateChildNode(treeNode);

            // The container is detached but kept, ready for the node to be added elsewhere.
            ChildNodesList.Remove(treeNode.Container);
            treeNode.Parent = null;
        }

        public void ReplaceChild (TreeNode<TValue> oldNode, TreeNode<TValue> newNode)
        {
            ValidateChildNode(oldNode);
            ValidateNewNode(newNode);

            // newNode takes over oldNode's slot among the siblings. oldNode gets newNode's
            // container, which is in no list because newNode had no parent. Each node keeps its
            // own children.
            SwapContainers(oldNode, newNode);

            oldNode.Parent = null;
            newNode.Parent = this;
        }

        public void SwapWithParent ()
        {
            if (!HasParent())
            {
                throw new InvalidOperationException("This node has no parent.");
            }

            // The parent performs the swap, so the same child validation applies.
            Parent.SwapWithChild(this);
        }

        public void SwapWithChild (TreeNode<TValue> treeNode)
        {
            ValidateChildNode(treeNode);

            // Exchanges places and child lists with a child. Example: P has child A, A has
            // children B and C, and B has child D. After A.SwapWithChild(B), P has child B, B has
            // children A and C, and A has child D. If this node is a root, the child becomes the
            // root.
            SwapContainers(this, treeNode);

            // Saved before they are overwritten, because the two nodes trade parents and child
            // lists.
            TreeNode<TValue> oldParent = Parent;
            LinkedList<TreeNode<TValue>> oldChildNodesList = ChildNodesList;

            Parent = treeNode;
            ChildNodesList = treeNode.ChildNodesList;

            treeNode.Parent = oldParent;
            treeNode.ChildNodesList = oldChildNodesList;

            // Child lists moved without their entries being updated, so every child is re-pointed
            // at its new parent. This also makes this node, now in treeNode's list, point to
            // treeNode.
            foreach (var childNode in ChildNodesList)
            {
                childNode.Parent = this;
            }

            foreach (var childNode in treeNode.ChildNodesList)
            {
                childNode.Parent = treeNode;
            }
        }

        private LinkedListNode<TreeNode<TValue>> Container
        {
            get;
            set;
        }

        private LinkedList<TreeNode<TValue>> ChildNodesList
        {
            get;
            set;
        }

        private TreeNode<TValue> GetNodeFromContainer (LinkedListNode<TreeNode<TValue>> container)
        {
            if (ReferenceEquals(container, null))
            {
                return null;
            }

            return container.Value;
        }

        /// <summary>
        /// Each node takes the other's slot; each container's Value is updated as well, so
        /// enumerating the list yields the node that now owns that slot.
        /// </summary>
        private void SwapContainers (TreeNode<TValue> node1, TreeNode<TValue> node2)
        {
            var container1 = node1.Container;
            var container2 = node2.Container;

            container2.Value = node1;
            node1.Container = container2;
            
            container1.Value = node2;
            node2.Container = container1;
        }

        private void ValidateNode (TreeNode<TValue> treeNode)
        {
            if (ReferenceEquals(treeNode, null))
            {
                throw new ArgumentNullException("treeNode");
            }
        }

        private void ValidateNewNode (TreeNode<TValue> treeNode)
        {
            if (ReferenceEquals(treeNode, null))
            {
                throw new ArgumentNullException("treeNode");
            }

            // A node under another parent must be removed from it first.
            if (treeNode.HasParent())
            {
                throw new ArgumentException("Specified node already has a parent.", "treeNode");
            }

            // Adding an ancestor would create a cycle. For example, with root R holding A,
            // A.AddChild(R) passes the parent check because R has none, but is rejected here.
            if (IsDescendantOf(treeNode))
            {
                throw new ArgumentException("Specified node is ancestor of this node.", "treeNode");
            }

            // Adding a node to itself would also create a cycle.
            if (IsSameNode(treeNode))
            {
                throw new ArgumentException("Specified node is this node.", "treeNode");
            }
        }

        private void ValidateChildNode (TreeNode<TValue> treeNode)
        {
            if (ReferenceEquals(treeNode, null))
            {
                throw new ArgumentNullException("treeNode");
            }

            // Checking Parent is enough, because Parent is set and cleared together with
            // membership in the child list.
            if (!ReferenceEquals(treeNode.Parent, this))
            {
                throw new ArgumentException("Specified node is not a child of this node.");
            }
        }
    }
}
