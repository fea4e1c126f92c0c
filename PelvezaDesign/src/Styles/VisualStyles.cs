/*
 * Builds a tree of drawing styles from XML and resolves the style that applies to an object by
 * following the object's runtime type down that tree. The constructor deserializes the styles,
 * sorts them by how deep their target type sits in the inheritance chain, and inserts each one
 * under the deepest node whose type it derives from. It then merges every parent's values into its
 * children. Lookups find the deepest node matching the object's type, test that style's switches
 * against the object's property values through reflection, and combine any matching cases with
 * parent and default cases.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Vrf.Collections;

namespace Vrf.Design.Styles
{
    public sealed class VisualStyles
    {
        #region Static Methods

        public static VisualStyles Load(string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return Load(fileStream);
            }
        }

        /// <summary>
        /// Disposing the StreamReader also closes the stream passed in, so the caller cannot reuse
        /// it after loading.
        /// </summary>
        public static VisualStyles Load(Stream stream)
        {
            using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
            {
                return Load(streamReader);
            }
        }

        public static VisualStyles Load(StreamReader streamReader)
        {
            using (XmlReader xmlReader = XmlReader.Create(streamReader))
            {
                return Load(xmlReader);
            }
        }

        public static VisualStyles Load(XmlReader xmlReader)
        {
            return new VisualStyles(xmlReader);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Holds the built-in defaults for System.Object, and every node built from the XML hangs
        /// beneath it.
        /// </summary>
        private readonly StyleNode _rootStyleNode;

        #endregion

        #region Methods

        public Pen GetPen(object obj)
        {
            if (object.ReferenceEquals(obj, null))
                throw new ArgumentNullException("obj");

            StyleData styleData = GetStyleData(obj);

            // A new Pen is built from the resolved style on every call.
            return styleData.Pen.ToPen();
        }

        public Brush GetBrush(object obj)
        {
            if (object.ReferenceEquals(obj, null))
                throw new ArgumentNullException("obj");

            StyleData styleData = GetStyleData(obj);

            return (Brush)styleData.Brush;
        }

        public Font GetFont(object obj)
        {
            if (object.ReferenceEquals(obj, null))
                throw new ArgumentNullException("obj");

            StyleData styleData = GetStyleData(obj);

            return styleData.Font.ToFont();
        }

        public SizeF GetSize(object obj)
        {
            if (object.ReferenceEquals(obj, null))
                throw new ArgumentNullException("obj");

            StyleData styleData = GetStyleData(obj);

            return styleData.Size.ToSize();
        }

        /// <summary>
        /// objStyle comes from the deepest node matching the runtime type. parentStyle is that
        /// node's parent's style, or objStyle itself when the match is the root.
        /// </summary>
        public StyleData GetStyleData(object obj)
        {
            if (object.ReferenceEquals(obj, null))
                throw new ArgumentNullException("obj");

            Type objType = obj.GetType();
            Style objStyle = GetStyle(objType);
            StyleNode styleNode = FindStyleNode(objType);
            Style parentStyle = object.ReferenceEquals(styleNode.Parent, null) ? objStyle : styleNode.Parent.Value;

            StyleCase parentCase = new StyleCase();
            StyleCase outCase = new StyleCase();

            // Switches are walked by index, and the parent's switch at the same index is tested
            // with the same property value, so the two lists are paired by position.
            for (int i = 0; i < objStyle.Switches.Count; i++)
            {
                // A switch whose property lookup or read throws one of the caught reflection
                // errors is skipped, and the loop continues with the next switch.
                try
                {
                    PropertyInfo propertyInfo = objType.GetProperty(objStyle.Switches[i].Property);

                    if (propertyInfo != null)
                    {
                        object propertyValue = propertyInfo.GetValue(obj, null);

                        if (propertyValue != null)
                        {
                            // A null result means the value matched no case, and outCase is left
                            // unchanged.
                            StyleCase innerCase = objStyle.Switches[i].GetCase(propertyValue.ToString());
                            outCase = object.ReferenceEquals(innerCase, null) ? outCase : innerCase.Merge(outCase);
                            // parentCase is reassigned at each index the parent also has, so only
                            // the last such assignment survives the loop.
                            if (i < parentStyle.Switches.Count)
                                parentCase = parentStyle.Switches[i].GetCase(propertyValue.ToString());
                        }
                    }
                }
                catch (AmbiguousMatchException) { }
                catch (ArgumentException) { }
                catch (TargetParameterCountException) { }
                catch (MethodAccessException) { }
            }

            StyleCase defaultCase = objStyle.GetDefaultCase();

            // When at least one switch matched, a copy of the parent case merged with the default
            // case is folded into outCase. Cloning keeps the parent style's own case object
            // unchanged.
            if (!outCase.IsEmpty())
            {
                StyleCase inerCase = (StyleCase)parentCase.Clone();
                inerCase.Merge(defaultCase);
                outCase.Merge(inerCase);
            }

            // If no switch matched, the style's default case is returned instead.
            if (!outCase.IsEmpty())
                return outCase;

            return defaultCase;
        }

        #endregion

        #region Constructors

        private VisualStyles(XmlReader xmlReader)
        {
            // Sets the baseline for every type: a pen with a default ColorInfo, a white solid
            // brush (255, 255, 255), 12-point regular Arial, and an 8 by 8 size.
            Style rootStyle = new Style
            {
                TargetType = typeof(Object).FullName,
                Pen = new PenInfo
                {
                    Color = new ColorInfo()
                },
                Brush = new SolidBrushInfo
                {
                    Color = new ColorInfo
                    {
                        Red = 255,
                        Green = 255,
                        Blue = 255
                    }
                },
                Font = new FontInfo
                {
                    Family = "Arial",
                    Size = 12,
                    Style = FontStyle.Regular
                },
                Size = new SizeInfo
                {
                    Width = 8,
                    Height = 8
                }
            };

            _rootStyleNode = new StyleNode(rootStyle);

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DrawingStyles));
            DrawingStyles drawingStyles = (DrawingStyles)xmlSerializer.Deserialize(xmlReader);

            if (drawingStyles != null && drawingStyles.Styles != null)
            {
                List<StyleNode> styleNodes = new List<StyleNode>(Array.ConvertAll(drawingStyles.Styles,
                    delegate (Style style)
                    { return new StyleNode(style); }));

                // Sorts ascending by depth so base-type styles are inserted before derived ones.
                // For example, a style for a class that derives directly from Object (level 1)
                // goes in before one for its subclass (level 2), which can then find it as a
                // parent.
                styleNodes.Sort(delegate (StyleNode styleNode1, StyleNode styleNode2)
                                    { return styleNode1.TargetTypeLevel.CompareTo(styleNode2.TargetTypeLevel); });

                // Nodes are taken from the front one at a time, keeping the sorted order.
                while (styleNodes.Count > 0)
                {
                    StyleNode styleNode = styleNodes[0];
                    styleNodes.RemoveAt(0);
                    AddStyleNode(styleNode);
                }

                // Runs only after all nodes are placed, so each parent is complete before its
                // values flow down.
                MergeStyleNodes(_rootStyleNode);
            }
        }

        #endregion

        #region Private Methods

        private Style GetStyle(Type targetType)
        {
            if (object.ReferenceEquals(targetType, null))
                throw new ArgumentNullException("targetType");

            StyleNode styleNode = FindStyleNode(targetType);

            return styleNode.Value;
        }

        /// <summary>
        /// Level 0 (Object) and level -1 (a type name that did not resolve) both fold into the root
        /// style.
        /// </summary>
        private void AddStyleNode(StyleNode styleNode)
        {
            if (styleNode.TargetTypeLevel > 0)
            {
                StyleNode existingStyleNode = FindStyleNode(styleNode.TargetType);

                // A second style for a type already in the tree is merged into the existing node
                // instead of becoming a sibling.
                if (existingStyleNode.TargetType == styleNode.TargetType)
                {
                    existingStyleNode.Value.Merge(styleNode.Value);
                    return;
                }

                existingStyleNode.AddChild(styleNode);
            }
            else
            {
                _rootStyleNode.Value.Merge(styleNode.Value);
            }
        }

        /// <summary>
        /// Starting at the root, this descends one level at a time into the first child whose type
        /// equals or is a base of targetType. It returns the root when no child matches.
        /// </summary>
        private StyleNode FindStyleNode(Type targetType)
        {
            StyleNode parentStyleNode = _rootStyleNode;

            while (true)
            {
                StyleNode ancestorStyleNode = FindAncestorStyleNode(parentStyleNode, targetType);

                if (ancestorStyleNode.IsNull())
                    break;

                parentStyleNode = ancestorStyleNode;
            }

            return parentStyleNode;
        }

        /// <summary>
        /// Returns the first matching child in ChildNodes order. IsSubclassOf does not count
        /// implemented interfaces, so an interface target never matches this way.
        /// </summary>
        private StyleNode FindAncestorStyleNode(StyleNode parent, Type childType)
        {
            foreach (StyleNode current in parent.ChildNodes)
            {
                Type type = current.TargetType;

                if (childType == type || childType.IsSubclassOf(type))
                    return current;
            }

            return null;
        }

        /// <summary>
        /// Works top-down: each child takes in its parent's already-merged style before recursing.
        /// Deeper nodes therefore carry values from all of their ancestors.
        /// </summary>
        private void MergeStyleNodes(StyleNode parent)
        {
            foreach (StyleNode current in parent.ChildNodes)
            {
                current.Value.Merge(parent.Value);
                MergeStyleNodes(current);
            }
        }

        #endregion

        #region Nested Classes

        /// <summary>
        /// A tree node that caches the resolved target Type and its inheritance depth.
        /// </summary>
        private sealed class StyleNode : TreeNode<Style>
        {
            #region Fields

            private Type _targetType;
            private int _targetTypeLevel = -1;

            #endregion

            #region Constructors

            public StyleNode(Style style)
                : base(style)
            { }

            #endregion

            #region Properties

            public Type TargetType
            { get { return _targetType ?? (_targetType = Type.GetType(Value.TargetType)); } }

            /// <summary>
            /// Depth is the number of types in the base chain minus one: Object is 0 and a direct
            /// subclass is 1. The value -1 marks "not computed" and also stays when TargetType is
            /// null, because the loop never runs.
            /// </summary>
            public int TargetTypeLevel
            {
                get
                {
                    if (_targetTypeLevel == -1)
                    {
                        for (Type type = TargetType; !type.IsNull(); type = type.BaseType)
                        {
                            _targetTypeLevel++;
                        }
                    }

                    return _targetTypeLevel;
                }
            }

            #endregion
        }

        #endregion
    }
}
