/*
 * Maps a data object to a value through a tree of conditional nodes, where each node has a
 * predicate and may carry a value of its own. The base class keeps the children in insertion
 * order. The derived class reads them back as value nodes and exposes them for enumeration.
 * Callers build the tree with Add and then call GetValue. Lookup goes depth-first: the first
 * matching child branch wins, and if none matches, the node's own value is used. Nodes without a
 * value only pass through results found below them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Core {

    /// <summary>
    /// ExtraData的一个枝节点。带孩子节点
    /// </summary>
    internal class ExtraDataBaseTreeNode<TObjectType> {

        /// <summary>
        /// 孩子节点列表
        /// </summary>
        private readonly LinkedList<ExtraDataBaseTreeNode<TObjectType>> _childNodesList;

        protected ExtraDataBaseTreeNode() {
            _childNodesList = new LinkedList<ExtraDataBaseTreeNode<TObjectType>>();
        }

        /// <summary>
        /// 孩子列表
        /// </summary>
        protected IEnumerable<ExtraDataBaseTreeNode<TObjectType>> ChildNodesList {
            get {
                return _childNodesList;
            }
        }

        /// <summary>
        /// 加一个孩子进去
        /// </summary>
        /// <param name="childNode"></param>
        protected void Add(ExtraDataBaseTreeNode<TObjectType> childNode) {
            // Insertion order is search priority, because TryGetValue tries children in list order
            // and stops at the first one that succeeds.
            _childNodesList.AddLast(childNode);
        }

    }

    /// <summary>
    /// 有值的ExtraData节点
    /// </summary>
    internal class ExtraDataValueTreeNode<TObjectType, TValueType> : ExtraDataBaseTreeNode<TObjectType>, IEnumerable<ExtraDataValueTreeNode<TObjectType, TValueType>> {
        /// <summary>
        /// 搜索的筛选器
        /// </summary>
        private readonly Func<TObjectType, bool> _selector;

        /// <summary>
        /// 值
        /// </summary>
        private readonly TValueType _value;

        /// <summary>
        /// 是否是空节点（无值）
        /// </summary>
        private readonly bool _isEmptyValueNode;

        /// <summary>
        /// 空的数据节点
        /// 用于把上一个节点无条件传到末尾
        /// </summary>
        internal ExtraDataValueTreeNode()
            : this(dataObject => true) {
            // This runs after the chained constructors, so the node matches everything but has no
            // value of its own and can only forward a child's result.
            _isEmptyValueNode = true;
        }

        /// <summary>
        /// 空值的数据节点，有选择器
        /// </summary>
        /// <param name="selector">选择器</param>
        internal ExtraDataValueTreeNode(Func<TObjectType, bool> selector)
            : this(selector, default(TValueType)) {
            // The selector can still reject objects, but default(TValueType) is never returned as
            // this node's own value.
            _isEmptyValueNode = true;
        }

        /// <summary>
        /// 有非筛选出来的值的节点
        /// </summary>
        /// <param name="value">值类型</param>
        internal ExtraDataValueTreeNode(TValueType value)
            : this(dataObject => true, value) {
        }

        /// <summary>
        /// 正常的带值枝节点
        /// </summary>
        /// <param name="selector">条件</param>
        /// <param name="value">值</param>
        internal ExtraDataValueTreeNode(Func<TObjectType, bool> selector, TValueType value) {
            _selector = selector;
            _value = value;
        }

        /// <summary>
        /// 孩子节点列表
        /// </summary>
        private IEnumerable<ExtraDataValueTreeNode<TObjectType, TValueType>> ChildNodesList {
            get {
                // The cast is lazy and repeats on every enumeration; children added through the
                // Add below are of this type, so the cast succeeds for them.
                return base.ChildNodesList.Cast<ExtraDataValueTreeNode<TObjectType, TValueType>>();
            }
        }

        /// <summary>
        /// 添加一个孩子节点
        /// </summary>
        internal void Add(ExtraDataValueTreeNode<TObjectType, TValueType> childNode) {
            base.Add(childNode);
        }

        /// <summary>
        /// 获取值
        /// </summary>
        internal TValueType GetValue(TObjectType dataObject) {
            TValueType buffer;
            // The success flag is dropped, so a miss returns default(TValueType), which looks the
            // same as a stored default value.
            TryGetValue(dataObject, out buffer);
            return buffer;
        }

        /// <summary>
        /// 枚举器
        /// </summary>
        /// <returns>枚举器</returns>
        public IEnumerator<ExtraDataValueTreeNode<TObjectType, TValueType>> GetEnumerator() {
            // Yields only direct children, not deeper descendants.
            return ChildNodesList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// 非拾取方式搜索，不断的往下搜
        /// </summary>
        /// <returns>值</returns>
        private bool TryGetValue(TObjectType dataObject, out TValueType value) {
            //初始的时候value全部给default赋值
            var found = false;
            // Assigned first so the out parameter has a value on every path, including when the
            // selector rejects the object.
            value = default(TValueType);
            if (_selector(dataObject)) {
                foreach (var child in ChildNodesList) {
                    // Each child call overwrites value even when it fails, so after an
                    // unsuccessful loop value is default again.
                    if (child.TryGetValue(dataObject, out value)) {
                        found = true;
                        break;
                    }
                }
                // Example: root (age > 18, value A) with child (age > 60, value B); age 70 gives
                // B, age 30 falls back to A, and age 10 is rejected at the root and returns false.
                if (!found && !_isEmptyValueNode) {
                    value = _value;
                    found = true;
                }
            }
            return found;
        }

    }

}
