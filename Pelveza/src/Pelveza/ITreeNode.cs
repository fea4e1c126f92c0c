/*
 * Contract for a node in an ordered tree, typed by its own implementing class so that navigation
 * returns the concrete node type. It covers parent, child and sibling navigation, ancestry
 * queries, and structural edits. The edits add, insert, remove and replace children, or swap a
 * node with its parent or a child.
 */
using System.Collections.Generic;

namespace Vrf
{
    public interface ITreeNode<TNode> where TNode : ITreeNode<TNode>
    {
        TNode Parent
        {
            get;
        }

        IEnumerable<TNode> ChildNodes
        {
            get;
        }

        int NodesCount
        {
            get;
        }

        TNode FirstChild
        {
            get;
        }

        TNode LastChild
        {
            get;
        }

        TNode PreviousSibling
        {
            get;
        }

        TNode NextSibling
        {
            get;
        }

        bool HasParent ();
        bool HasChildNodes ();

        bool IsSameNode (TNode node);
        bool IsAncestorOf (TNode node);
        bool IsDescendantOf (TNode node);

        void AddChild (TNode node);
        void AddChildBefore (TNode node, TNode newNode);

        void RemoveChild (TNode node);
        void ReplaceChild (TNode node, TNode newNode);

        void SwapWithParent ();
        void SwapWithChild (TNode node);
    }
}
