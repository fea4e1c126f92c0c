/*
 * Metadata records describing how DXF groups map onto CLR classes and properties. They pair a
 * class with its subclass marker, describe three kinds of value type that each expose a Key group
 * code, and tie a reflected property to one of those descriptions. DxfItemFactory compares the
 * next group's code with Key to recognise where a value starts.
 */
namespace Vrf.Dxf.Factories
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Vrf.Dxf.Entities;
    using Vrf.Dxf.Header;
    using Vrf.Dxf.Tables;
    using Pelveza.Utils.Extensions;

    #region infrastructure

    [StructLayout(LayoutKind.Auto)]
    internal struct DxfClassInfo
    {
        private readonly string _subclassMarker;
        private readonly Type _class;

        internal DxfClassInfo(string subclassMarker, Type aClass)
        {
            _subclassMarker = subclassMarker;
            _class = aClass;
        }

        public string SubclassMarker
        {
            get { return _subclassMarker; }
        }

        public Type Class
        {
            get { return _class; }
        }
    }

    internal abstract class DxfTypeInfo
    {
        public abstract short Key { get; }

        /// <summary>
        /// Walks up the base types to the first generic one and returns its single type argument.
        /// For example, both List&lt;Point&gt; and a class deriving from List&lt;Point&gt; give
        /// Point. Returns null when no generic type is found; Single throws if that type has more
        /// than one argument.
        /// </summary>
        internal static Type GetElementType(Type collectionType)
        {
            for (Type currentType = collectionType; currentType != null; currentType = currentType.BaseType)
            {
                if (currentType.IsGenericType)
                {
                    Type[] genericParameters = currentType.GetGenericArguments();
                    return genericParameters.Single();
                }
            }
            return null;
        }
    }

    internal sealed class DxfSimpleTypeInfo : DxfTypeInfo
    {
        private readonly Type _type;
        private readonly short[] _groupCodes;

        internal DxfSimpleTypeInfo(Type type, short[] groupCodes)
        {
            _type = type;
            _groupCodes = groupCodes;
        }

        public override short Key
        {
            // The first listed code identifies the value, so the array needs at least one code;
            // for example, codes {10, 20, 30} give a key of 10.
            get { return GroupCodes[0]; }
        }

        public Type Type
        {
            get { return _type; }
        }

        public short[] GroupCodes
        {
            get { return _groupCodes; }
        }
    }

    internal sealed class DxfComplexTypeInfo : DxfTypeInfo
    {
        private readonly Type _type;
        private readonly short _key;

        internal DxfComplexTypeInfo(Type type, short key)
        {
            _type = type;
            _key = key;
        }

        public override short Key
        {
            get { return _key; }
        }

        public Type Type
        {
            get { return _type; }
        }
    }

    internal sealed class DxfChoiceTypeInfo : DxfTypeInfo
    {
        /// <summary>
        /// Key is the group whose integer value selects one of the mapped type infos.
        /// </summary>
        private readonly short _choiceKey;
        private readonly IDictionary<int, DxfTypeInfo> _choiceTypes;

        public DxfChoiceTypeInfo(short choiceKey, IDictionary<int, DxfTypeInfo> choiceTypes)
        {
            _choiceKey = choiceKey;
            _choiceTypes = choiceTypes;
        }

        public override short Key
        {
            get { return _choiceKey; }
        }

        public DxfTypeInfo ChooseType(int choiceValue)
        {
            return _choiceTypes[choiceValue];
        }
    }

    internal class DxfPropertyInfo
    {
        private readonly System.Reflection.PropertyInfo _targetProperty;
        private readonly DxfTypeInfo _targetType;
        private readonly bool _optional;

        internal DxfPropertyInfo(System.Reflection.PropertyInfo targetProperty, DxfTypeInfo targetType, bool optional)
        {
            _targetProperty = targetProperty;
            _targetType = targetType;
            _optional = optional;
        }

        /// <summary>
        /// By default a property is recognised by its value type's key; list properties override
        /// this with their own key.
        /// </summary>
        public virtual short PropertyKey
        {
            get { return TargetType.Key; }
        }

        public System.Reflection.PropertyInfo TargetProperty { get { return _targetProperty; } }

        public DxfTypeInfo TargetType
        {
            get { return _targetType; }
        }

        public bool IsOptional
        {
            get { return _optional; }
        }

        /// <summary>
        /// Any property type implementing non-generic IList counts as a list, which makes
        /// SetTargetProperty collect repeated groups into it.
        /// </summary>
        public bool IsList
        {
            get { return typeof (IList).IsAssignableFrom(TargetProperty.PropertyType); }
        }
    }

    /// <summary>
    /// A list whose own key group comes before its elements. PropertyKey reports that key instead
    /// of the element key, and SetTargetProperty passes that group's value to the list constructor.
    /// </summary>
    internal sealed class DxfListPropertyInfo : DxfPropertyInfo
    {
        private readonly short _arrayKey;

        internal DxfListPropertyInfo(System.Reflection.PropertyInfo targetProperty, short arrayKey, DxfTypeInfo elementType, bool optional) : base(targetProperty, elementType, optional)
        {
            _arrayKey = arrayKey;
        }

        public override short PropertyKey
        {
            get { return _arrayKey; }
        }
    }

    #endregion
}
