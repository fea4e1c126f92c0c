/*
 * Builds, by reflection over the executing assembly, the mapping between DXF item names, subclass
 * markers and the classes that carry them. The constructor fills the name and marker maps once.
 * Property descriptions are built lazily per class in GetProperties, which CreateDxfPropertyInfo
 * and GetFirstProperty call back into for element and member types. GetInheritanceChain and the
 * declared-only property lists let a caller walk a class level by level, base first. The single
 * instance is held through a weak reference, so it can be collected and then rebuilt by a fresh
 * scan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Информация об объектах ДХФ, типах согласно спецификации ДХФ и их соответствии атрибутированным классам.
    /// </summary>
    internal sealed class DxfItemInfo : IDxfItemInfo
    {
        /// <summary>Слабая ссылка на экземпляр для обеспечения общего доступа к коллекции.</summary>
        private static readonly WeakReference WeakInstance = new WeakReference(null);

        /// <summary>ДХФ объекты и их подклассы.</summary>
        private readonly Dictionary<string, List<string>> _dxfItems;

        /// <summary>Словарь атрибутированных классов по маркерам подкласса.</summary>
        private readonly Dictionary<string, Type> _subclasses;

        /// <summary>Словарь маркеров подкласса.</summary>
        private readonly Dictionary<Type, string> _subclassMarkers;

        /// <summary>Словарь свойств объектов ДХФ.</summary>
        private readonly Dictionary<Type, Dictionary<short, DxfPropertyInfo>> _itemProperties;

        /// <summary>Экземпляр для получения информации об объектах ДХФ.</summary>
        public static DxfItemInfo Instance
        {
            // The instance is only weakly held, so each access after a collection repeats the full
            // assembly scan.
            get
            {
                // Target is read once into a local, so the null check and the cast see the same
                // object even if a collection happens in between.
                object value = WeakInstance.Target;
                if (value == null)
                {
                    WeakInstance.Target = value = new DxfItemInfo();
                }
                return (DxfItemInfo)value;
            }
        }

        /// <summary>Инициализация экземпляра.</summary>
        private DxfItemInfo()
        {
            // Ordinal comparers make item names and subclass markers case-sensitive.
            _dxfItems = new Dictionary<string, List<string>>(StringComparer.Ordinal);
            _subclasses = new Dictionary<string, Type>(StringComparer.Ordinal);
            _subclassMarkers = new Dictionary<Type, string>();
            _itemProperties = new Dictionary<Type, Dictionary<short, DxfPropertyInfo>>();

            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            foreach (Type type in executingAssembly.GetTypes())
            {
                // Interfaces, structs and abstract classes are never registered.
                if (!type.IsClass || type.IsAbstract)
                    continue;
                // Classes without a subclass-marker attribute are skipped, so only marked classes
                // can appear under an item name.
                string subclassMarker = GetSubclassMarker(type);
                if (subclassMarker == null)
                    continue;

                // Add throws if two classes declare the same marker, so markers must be unique
                // across the assembly.
                _subclasses.Add(subclassMarker, type);
                // With inherit set to false, only attributes declared on the class itself count.
                var dxfItemAttributes = (DxfItemAttribute[])type.GetCustomAttributes(typeof(DxfItemAttribute), false);
                // A class may carry several item attributes, and its marker is listed under each
                // of their names.
                foreach (string itemName in dxfItemAttributes.Select(dxfItemAttribute => dxfItemAttribute.Name))
                {
                    List<string> subclassMarkers;
                    if (!_dxfItems.TryGetValue(itemName, out subclassMarkers))
                    {
                        subclassMarkers = new List<string>();
                        _dxfItems.Add(itemName, subclassMarkers);
                    }
                    // This keeps each marker at most once per item name.
                    if (!subclassMarkers.Contains(subclassMarker))
                    {
                        subclassMarkers.Add(subclassMarker);
                    }
                }
            }
        }

        /// <summary>Cписок всех возможных имен подклассов для указанного типа объекта.</summary>
        /// <param name="itemName">Имя объекта.</param>
        /// <returns>Список маркеров подклассов.</returns>
        public string[] GetSubclasses(string itemName)
        {
            List<string> subclassMarkers;
            // A copy of the list is returned, so callers cannot change the map; an unknown name
            // gives null.
            return _dxfItems.TryGetValue(itemName, out subclassMarkers) ? subclassMarkers.ToArray() : null;
        }

        /// <summary>Подкласс объекта DXF по маркеру подкласса.</summary>
        /// <param name="subclassMarker">Маркер подкласса.</param>
        /// <returns>Тип объекта DXF; в случае отсутствия соответствующего объекта будет возвращено значение null.</returns>
        public Type GetClass(string subclassMarker)
        {
            Type itemClass;
            return _subclasses.TryGetValue(subclassMarker, out itemClass) ? itemClass : null;
        }

        /// <summary>Имя объекта DXF.соответствующее указанному типу.</summary>
        public string GetName(Type dxfClass)
        {
            // Attributes are read on every call, and more than one item attribute declared on the
            // class makes SingleOrDefault throw.
            var dxfClassAttribute = ((DxfItemAttribute[])dxfClass.GetCustomAttributes(typeof(DxfItemAttribute), false)).SingleOrDefault();
            return dxfClassAttribute == null ? null : dxfClassAttribute.Name;
        }

        /// <summary>Цепочка наследования подклассов в обратном порядке.</summary>
        /// <param name="dxfClass">Тип объекта DXF.</param>
        /// <returns>Список подклассов, начиная с базового.</returns>
        public IList<DxfClassInfo> GetInheritanceChain(Type dxfClass)
        {
            if (dxfClass == null)
                throw new ArgumentNullException("dxfClass");

            var dxfClassInheritanceChain = new List<DxfClassInfo>();
            // Walks up BaseType while each class has a marker. For C : B : A where only C and B
            // are marked, the loop adds C and then B, and stops at A even if a class above A is
            // marked.
            for (string subclass = GetSubclassMarker(dxfClass); dxfClass != null && subclass != null; dxfClass = dxfClass.BaseType, subclass = GetSubclassMarker(dxfClass))
            {
                var dxfClassInfo = new DxfClassInfo(subclass, dxfClass);
                dxfClassInheritanceChain.Add(dxfClassInfo);
            }
            // Reversing puts the base-most marked class first, giving [B, C] in that example; a
            // class without a marker yields an empty list.
            dxfClassInheritanceChain.Reverse();
            return dxfClassInheritanceChain;
        }

        /// <summary>Свойства объекта DXF.</summary>
        public IDictionary<short, DxfPropertyInfo> GetProperties(Type dxfClass)
        {
            Dictionary<short, DxfPropertyInfo> dxfItemProperties;
            // The lock is reentrant for the same thread, so nested calls through GetFirstProperty
            // for member types can take it again.
            lock (_itemProperties)
            if (!_itemProperties.TryGetValue(dxfClass, out dxfItemProperties))
            {
                // DeclaredOnly keeps inherited properties out, so each level of the inheritance
                // chain is described separately. ToDictionary throws if two properties of one
                // class share a key.
                dxfItemProperties = dxfClass.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public)
                    .Select(CreateDxfPropertyInfo)
                    .Where(dxfPropertyInfo => dxfPropertyInfo != null)
                    .ToDictionary(dxfPropertyInfo => dxfPropertyInfo.PropertyKey);
                _itemProperties.Add(dxfClass, dxfItemProperties);
            }
            // A fresh copy is returned, so callers may change it without touching the cache.
            return dxfItemProperties.ToDictionary(itemProperty => itemProperty.Key, itemProperty => itemProperty.Value);
        }

        /// <summary>Маркер подкласса, соответствующий указанному типу.</summary>
        private string GetSubclassMarker(Type dxfClass)
        {
            string subclassMarker;
            lock (_subclassMarkers)
            if (!_subclassMarkers.TryGetValue(dxfClass, out subclassMarker))
            {
                var subclassMarkerAttribute = ((SubclassMarkerAttribute[])dxfClass.GetCustomAttributes(typeof(SubclassMarkerAttribute), false)).SingleOrDefault();
                if (subclassMarkerAttribute != null)
                {
                    subclassMarker = subclassMarkerAttribute.SubclassMarker;
                    _subclassMarkers.Add(dxfClass, subclassMarker);
                }
            }
            return subclassMarker;
        }
        /// <summary>
        /// Создание информации о свойстве DXF.
        /// </summary>
        /// <param name="targetProperty">Полная информация о свойстве.</param>
        /// <returns>Информация о свойстве DXF; в случае, если свойство не предназначено для DXF, вернется <c>null</c>.</returns>
        private DxfPropertyInfo CreateDxfPropertyInfo(PropertyInfo targetProperty)
        {
            Type targetType = targetProperty.PropertyType;
            var propertyAttributes = targetProperty.GetCustomAttributes(false);
            // Any DefaultValueAttribute marks the property as optional, whatever its value.
            bool optional = propertyAttributes.OfType<DefaultValueAttribute>().Any();
            DxfChoiceAttribute dxfChoiceAttribute = propertyAttributes.OfType<DxfChoiceAttribute>().SingleOrDefault();
            DxfMemberAttribute dxfMemberAttribute = propertyAttributes.OfType<DxfMemberAttribute>().SingleOrDefault();
            // Collection properties need a list, member or choice attribute; without one they are
            // ignored by returning null.
            if (typeof(System.Collections.IList).IsAssignableFrom(targetType))
            {
                var dxfListAttribute = propertyAttributes.OfType<DxfListAttribute>().SingleOrDefault();
                if (dxfListAttribute == null && dxfMemberAttribute == null && dxfChoiceAttribute == null)
                {
                    return null;
                }

                // The element type is the single generic argument of the first generic type on the
                // collection's base chain.
                Type elementType = DxfTypeInfo.GetElementType(targetType);
                DxfTypeInfo dxfTypeInfo;
                // A choice attribute takes precedence over a member attribute, and both take
                // precedence over the element type's own first property.
                if (dxfChoiceAttribute != null)
                {
                    dxfTypeInfo = GetDxfChoiceTypeInfo(dxfChoiceAttribute);
                }
                else if (dxfMemberAttribute != null)
                {
                    dxfTypeInfo = GetDxfTypeInfo(dxfMemberAttribute.Type ?? elementType, dxfMemberAttribute);
                }
                else
                {
                    // This branch requires the element type to declare at least one DXF property,
                    // since its key is read directly.
                    DxfPropertyInfo subproperty = GetFirstProperty(elementType);
                    dxfTypeInfo = new DxfComplexTypeInfo(elementType, subproperty.PropertyKey);
                }

                // Without a list attribute the property is keyed by the element type's key; with
                // one, by the list attribute's group code.
                if (dxfListAttribute == null)
                {
                    return new DxfPropertyInfo(targetProperty, dxfTypeInfo, optional);
                }
                return new DxfListPropertyInfo(targetProperty, dxfListAttribute.GroupCode, dxfTypeInfo, optional);
            }
            DxfTypeInfo dxfTypeOrChoiceInfo;
            if (dxfChoiceAttribute != null)
            {
                dxfTypeOrChoiceInfo = GetDxfChoiceTypeInfo(dxfChoiceAttribute);
            }
            else if (dxfMemberAttribute != null)
            {
                // The member attribute may give its own type in place of the declared property
                // type.
                dxfTypeOrChoiceInfo = GetDxfTypeInfo(dxfMemberAttribute.Type ?? targetType, dxfMemberAttribute);
            }
            else
            {
                return null;
            }
            return new DxfPropertyInfo(targetProperty, dxfTypeOrChoiceInfo, optional);
        }
        /// <summary>Создание информации о свойстве выбора.</summary>
        private DxfChoiceTypeInfo GetDxfChoiceTypeInfo(DxfChoiceAttribute choiceAttribute)
        {
            var choiceTypes = new Dictionary<int, DxfTypeInfo>();
            // Each public static field of the choice enum becomes one option keyed by its integer
            // value.
            foreach (FieldInfo choiceElement in choiceAttribute.ChoiceEnum.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static))
            {
                // Every enum member is expected to carry a DxfMemberAttribute, since its Type and
                // codes are read unconditionally.
                var dxfMemberAttribute = (DxfMemberAttribute)Attribute.GetCustomAttribute(choiceElement, typeof(DxfMemberAttribute));
                int choiceValue = Convert.ToInt32(choiceElement.GetValue(choiceAttribute.ChoiceEnum));
                DxfTypeInfo dxfTypeInfo = GetDxfTypeInfo(dxfMemberAttribute.Type, dxfMemberAttribute);
                // Two members with the same value make Add throw.
                choiceTypes.Add(choiceValue, dxfTypeInfo);
            }
            // The choice is keyed by the attribute's group code, not by any option's code.
            return new DxfChoiceTypeInfo(choiceAttribute.GroupCode, choiceTypes);
        }
        /// <summary>Информация о типе свойства DXF.</summary>
        /// <param name="targetType">Тип свойства.</param>
        /// <param name="memberAttribute">Данные об атрибуте члена класса.</param>
        /// <returns>Информация о типе.</returns>
        private DxfTypeInfo GetDxfTypeInfo(Type targetType, DxfMemberAttribute memberAttribute)
        {
            DxfTypeInfo dxfTypeInfo;
            // A member with group codes, for example {10, 20, 30}, becomes a simple type keyed by
            // its first code, 10; without codes the type is described by its first DXF property.
            if (memberAttribute.GroupCodes != null && memberAttribute.GroupCodes.Length > 0)
            {
                dxfTypeInfo = new DxfSimpleTypeInfo(targetType, memberAttribute.GroupCodes);
            }
            else
            {
                DxfPropertyInfo propertyInfo = GetFirstProperty(targetType);
                dxfTypeInfo = new DxfComplexTypeInfo(targetType, propertyInfo.PropertyKey);
            }
            return dxfTypeInfo;
        }
        /// <summary>Первое свойство типа <paramref name="dxfClass" /> по порядку своего объявления.</summary>
        /// <param name="dxfClass">Тип DXF-объекта (класса), свойства которого используются для создания объекта.</param>
        /// <returns>Первое свойство типа <paramref name="dxfClass" /> или <c>null</c>, если такое свойство не определено.</returns>
        private DxfPropertyInfo GetFirstProperty(Type dxfClass)
        {
            // The dictionary's enumeration order is not declaration order, so the earliest
            // property is found by the lowest metadata token.
            IDictionary<short, DxfPropertyInfo> properties = GetProperties(dxfClass);
            using (IEnumerator<DxfPropertyInfo> enumerator = properties.Values.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    DxfPropertyInfo first = enumerator.Current;
                    int firstToken = first.TargetProperty.MetadataToken;
                    while (enumerator.MoveNext())
                    {
                        DxfPropertyInfo current = enumerator.Current;
                        int currentToken = current.TargetProperty.MetadataToken;
                        if (currentToken < firstToken)
                        {
                            first = current;
                            firstToken = currentToken;
                        }
                    }
                    return first;
                }
            }
            // A type with no DXF properties gives null.
            return null;
        }
    }
}
