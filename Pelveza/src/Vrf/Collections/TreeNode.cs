using System;
using System.Collections.Generic;

namespace Vrf.Collections
{
    /// <summary>
    /// Узел дерева.
    /// </summary>
    /// <typeparam name="TValue"></typeparam>
    public class TreeNode<TValue>
    {
        /// <summary>
        /// Значение, прикреплённое к текущему узлу.
        /// </summary>
        private readonly TValue _value;

        /// <summary>
        /// Список узлов LinkedListNode, хранящих в себе все дочерние узлы TreeNode.
        /// </summary>
        private readonly LinkedList<TreeNode<TValue>> _childNodesList;

        /// <summary>
        /// Инициализация экземпляра TreeNode.
        /// </summary>
        /// <param name="value">Значение, хранимое в node.</param>
        public TreeNode(TValue value)
        {
            // Each node owns exactly one LinkedListNode container for its whole life. That
            // container, not the node, is what goes into the parent's child list, and sibling
            // navigation reads it back.
            _value = value;
            Container = new LinkedListNode<TreeNode<TValue>>(this);
            _childNodesList = new LinkedList<TreeNode<TValue>>();
        }

        /// <summary>
        /// Значение, прикреплённое к текущему узлу.
        /// </summary>
        public TValue Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Родительский узел.
        /// </summary>
        public TreeNode<TValue> Parent { get; private set; }

        /// <summary>
        /// Последовательность дочерних узлов TreeNode.
        /// </summary>
        public IEnumerable<TreeNode<TValue>> ChildNodes { get { return _childNodesList; } }

        /// <summary>
        /// Количество дочерних узлов узла.
        /// </summary>
        public int NodesCount
        {
            get { return _childNodesList.Count; }
        }

        /// <summary>
        /// Возвращает первый дочерний узел.
        /// </summary>
        public TreeNode<TValue> FirstChild
        {
            get
            {
                // With no children, First is null, so FirstChild returns null instead of throwing.
                var container = _childNodesList.First;
                return GetNodeFromContainer(container);
            }
        }

        /// <summary>
        /// Возвращает последний дочерний узел.
        /// </summary>
        public TreeNode<TValue> LastChild
        {
            get
            {
                var container = _childNodesList.Last;
                return GetNodeFromContainer(container);
            }
        }

        /// <summary>
        /// Возвращает предыдущий соседний узел дерева.
        /// </summary>
        public TreeNode<TValue> PreviousSibling
        {
            get
            {
                // For a root or detached node the container is in no list, so Previous is null. It
                // is also null for the first child.
                var container = Container.Previous;
                return GetNodeFromContainer(container);
            }
        }

        /// <summary>
        /// Возвращает следующий соседний узел дерева.
        /// </summary>
        public TreeNode<TValue> NextSibling
        {
            get
            {
                var container = Container.Next;
                return GetNodeFromContainer(container);
            }
        }

        /// <summary>
        /// Оболочка <see cref="LinkedListNode{TValue}" /> для текущего узла.
        /// </summary>
        private LinkedListNode<TreeNode<TValue>> Container { get; set; }

        /// <summary>
        /// Проверяет, имеется ли родительский узел у текущего узла дерева.
        /// </summary>
        /// <returns>Возвращает результат проверки.</returns>
        public bool HasParent()
        {
            // Parent is null for roots and for nodes that were removed or replaced.
            return !ReferenceEquals(Parent, null);
        }

        /// <summary>
        /// Проверяет, имеются ли дочерние узлы у текущего узла дерева.
        /// </summary>
        /// <returns>Возвращает результат проверки.</returns>
        public bool HasChildNodes()
        {
            return NodesCount > 0;
        }

        /// <summary>
        /// Проверяет, является ли переданный узел дерева текущим.
        /// </summary>
        /// <param name="treeNode">Проверяемый узел дерева.</param>
        /// <returns>Возвращает результат проверки.</returns>
        public bool IsSameNode(TreeNode<TValue> treeNode)
        {
            return ReferenceEquals(this, treeNode);
        }

        /// <summary>
        /// Проверяет, является ли переданный узел дерева предком текущего.
        /// </summary>
        /// <param name="treeNode">Проверяемый узел дерева.</param>
        /// <returns>Возвращает результат проверки.</returns>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> пуст.</exception>
        public bool IsAncestorOf(TreeNode<TValue> treeNode)
        {
            ValidateNode(treeNode);
            // The check walks up from treeNode, so its cost grows with the depth of treeNode.
            return treeNode.IsDescendantOf(this);
        }

        /// <summary>
        /// Проверяет, является ли переданный узел дерева потомком текущего.
        /// </summary>
        /// <param name="treeNode">Проверяемый узел дерева.</param>
        /// <returns>Возвращает результат проверки.</returns>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> пуст.</exception>
        public bool IsDescendantOf(TreeNode<TValue> treeNode)
        {
            ValidateNode(treeNode);

            // The walk starts at Parent, so a node is never its own descendant and
            // IsDescendantOf(this) returns false.
            for (var node = Parent; node != null; node = node.Parent)
                if (node.IsSameNode(treeNode))
                    return true;

            return false;
        }

        /// <summary>
        /// Добавляет к текущему узлу переданный объект.
        /// </summary>
        /// <param name="value">Добавляемый объект.</param>
        /// <returns>Созданный узел.</returns>
        public TreeNode<TValue> AddChild(TValue value)
        {
            var newNode = new TreeNode<TValue>(value);
            // A freshly created node has no parent and no children, so the validation inside never
            // rejects it.
            AddChild(newNode);

            return newNode;
        }

        /// <summary>
        /// Добавляет узел <see cref="TreeNode{TValue}"/> к текущему.
        /// </summary>
        /// <param name="treeNode">Добавляемый узел.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> имеет значение пустой ссылки (Nothing в Visual Basic).</exception><exception cref="System.ArgumentException">Если  <paramref name="treeNode"/> уже имеет родителя, если <paramref name="treeNode"/> является текущим текущего узла</exception>
        public void AddChild(TreeNode<TValue> treeNode)
        {
            // Validation runs before any change, so a failed call leaves both the list and Parent
            // untouched.
            ValidateNewNode(treeNode);

            // Parent is set only after the container is linked. ValidateChildNode treats Parent as
            // the membership marker, so the two must stay in step.
            _childNodesList.AddLast(treeNode.Container);
            treeNode.Parent = this;
        }

        /// <summary>
        /// Добавляет переданный дочерний узел до указанного.
        /// </summary>
        /// <param name="treeNode">Узел, перед которым нужно вставить новый.</param>
        /// <param name="newValue">Объект, который нужно вставить.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> и\или <paramref name="newValue"/> имеют значение пустой ссылки (Nothing в Visual Basic).</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="treeNode"/> не является дочерним узлом при текущем.</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="newValue"/> уже имеет родителя.</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="newValue"/> является текущим текущего узла.</exception>
        public TreeNode<TValue> AddChildBefore(TreeNode<TValue> treeNode, TValue newValue)
        {
            var newNode = new TreeNode<TValue>(newValue);
            AddChildBefore(treeNode, newNode);

            return newNode;
        }

        /// <summary>
        /// Добавляет новый дочерний узел к переданному.
        /// </summary>
        /// <param name="treeNode">Узел, до которого нужно вставить новый.</param>
        /// <param name="newNode">Объект, который нужно вставить.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> и\или <paramref name="newNode"/> имеют значение пустой ссылки (Nothing в Visual Basic).</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="treeNode"/> не является дочерним узлом при текущем.</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="newNode"/> уже имеет родителя, если <paramref name="treeNode"/> является текущим текущего узла</exception>
        public void AddChildBefore(TreeNode<TValue> treeNode, TreeNode<TValue> newNode)
        {
            // The child check guarantees that treeNode.Container is in this node's list.
            // LinkedList.AddBefore throws InvalidOperationException otherwise.
            ValidateChildNode(treeNode);
            ValidateNewNode(newNode);

            _childNodesList.AddBefore(treeNode.Container, newNode.Container);
            newNode.Parent = this;
        }

        /// <summary>
        /// Удаляет переданный дочерний узел.
        /// </summary>
        /// <param name="treeNode">Узел, удаляемый из текущего узла.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> имеет значение пустой ссылки (Nothing в Visual Basic).</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="treeNode"/> не является дочерним узлом при текущем.</exception>
        public void RemoveChild(TreeNode<TValue> treeNode)
        {
            ValidateChildNode(treeNode);

            // Remove on the container is O(1) and unlinks it. The node keeps its container, so it
            // can be added under another parent later.
            _childNodesList.Remove(treeNode.Container);
            treeNode.Parent = null;
        }

        /// <summary>
        /// Заменает дочерний узел указанным вами узлом.
        /// </summary>
        /// <param name="oldNode">Дочерний узел, подлежащий замене.</param>
        /// <param name="newNode">Новый дочерний узел, используемый для замены.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="oldNode"/> и\или <paramref name="newNode"/> имеют значение пустой ссылки (Nothing в Visual Basic).</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="oldNode"/> не является дочерним узлом при текущем.</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="newNode"/> уже имеет родителя, если <paramref name="newNode"/> является текущим текущего узла</exception>
        public void ReplaceChild(TreeNode<TValue> oldNode, TreeNode<TValue> newNode)
        {
            // Passing the same node as both arguments fails, because it already has this node as
            // its parent.
            ValidateChildNode(oldNode);
            ValidateNewNode(newNode);

            // Swapping containers puts newNode into oldNode's slot in the list without a remove
            // and insert. oldNode leaves with newNode's unlinked container.
            SwapContainers(oldNode, newNode);
            oldNode.Parent = null;
            newNode.Parent = this;
        }

        /// <summary>
        /// Полчить объект узла по его оболочке.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        private TreeNode<TValue> GetNodeFromContainer(LinkedListNode<TreeNode<TValue>> container)
        {
            // A null container comes from an empty list or a list end, and maps to no node.
            if (container == null)
                return null;

            return container.Value;
        }

        /// <summary>
        /// Меняет переданные оболочки <see cref="LinkedListNode{TValue}" /> местами, для переданных им узлов.
        /// </summary>
        /// <param name="node1">Первый узел.</param>
        /// <param name="node2">Второй узел.</param>
        private void SwapContainers(TreeNode<TValue> node1, TreeNode<TValue> node2)
        {
            var container1 = node1.Container;
            var container2 = node2.Container;

            // After the swap, every node's Container.Value must again be that node itself. Both
            // halves must change together, or sibling lookups return the wrong node.
            container2.Value = node1;
            node1.Container = container2;

            container1.Value = node2;
            node2.Container = container1;
        }

        /// <summary>
        /// Валидирует переданный узел.
        /// </summary>
        /// <param name="treeNode">Проверяемый узел дерева.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> имеет значение пустой ссылки (Nothing в Visual Basic).</exception>
        private void ValidateNode(TreeNode<TValue> treeNode)
        {
            if (ReferenceEquals(treeNode, null))
                throw new ArgumentNullException("treeNode");
        }

        /// <summary>
        /// Валидирует переданный <paramref name="treeNode"/>, предназначенный для  вставления в дерево.
        /// </summary>
        /// <param name="treeNode">Проверяемый узел.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> имеет значение пустой ссылки (Nothing в Visual Basic).</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="treeNode"/> уже имеет родителя, если <paramref name="treeNode"/> является текущим или родительским текущего узла.</exception>
        private void ValidateNewNode(TreeNode<TValue> treeNode)
        {
            if (ReferenceEquals(treeNode, null))
                throw new ArgumentNullException("treeNode");

            // A node that still has a parent has its container linked in another list, so it must
            // be removed from there first.
            if (treeNode.HasParent())
                throw new ArgumentException("Specified node already has a parent.", "treeNode");

            // Rejects an ancestor of this node, because attaching it below this node would close a
            // loop.
            if (IsDescendantOf(treeNode))
                throw new ArgumentException("Specified node is ancestor of this node.", "treeNode");

            if (IsSameNode(treeNode))
                throw new ArgumentException("Specified node is this node.", "treeNode");
        }

        /// <summary>
        /// Валидирует переданный <paramref name="treeNode"/>. Проверка проходит успешно, если <paramref name="treeNode"/> уже вставлен в дерево в качестве дочернего для текущего узла.
        /// </summary>
        /// <param name="treeNode">Проверяемый узел.</param>
        /// <exception cref="System.ArgumentNullException">Если <paramref name="treeNode"/> имеет значение пустой ссылки (Nothing в Visual Basic).</exception>
        /// <exception cref="System.ArgumentException">Если <paramref name="treeNode"/> не является дочерним узлом при текущем.</exception>
        private void ValidateChildNode(TreeNode<TValue> treeNode)
        {
            if (ReferenceEquals(treeNode, null))
                throw new ArgumentNullException("treeNode");

            // Membership is checked through the Parent reference in O(1), with no scan of the
            // list.
            if (!ReferenceEquals(treeNode.Parent, this))
                throw new ArgumentException("Specified node is not a child of this node.");
        }
    }
}
