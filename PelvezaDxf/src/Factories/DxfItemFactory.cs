/*
 * Builds DxfItem objects from groups using reflection metadata from DxfItemInfo.
 * CreateItemInstance picks the concrete class for an item name, looking ahead for a subclass
 * marker when the name maps to several classes. InitializeItem walks the item's inheritance chain:
 * it matches code 100 markers against each class and sends other codes to the property they map
 * to, then passes trailing extended data to LoadExtendedData. Values are read as simple (group
 * codes cast by CastDxfValue), complex (an object filled from its own properties) or choice (a key
 * group selects the type) values.
 */
namespace Vrf.Dxf.Factories
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal abstract class DxfItemFactory<T> : DxfFactory<T> where T : DxfItem
    {
        private readonly IDxfItemInfo _dxfItemInfo;

        protected DxfItemFactory()
        {
            _dxfItemInfo = DxfItemInfo.Instance;
        }

        protected bool IsKnownItem(string dxfItemName)
        {
            string[] subclasses = _dxfItemInfo.GetSubclasses(dxfItemName);
            return subclasses != null && subclasses.Length > 0;
        }

        protected T CreateItemInstance(string dxfItemName, DxfReader dxfReader)
        {
            string[] subclasses = _dxfItemInfo.GetSubclasses(dxfItemName);
            if (subclasses == null || subclasses.Length == 0)
            {
                return null;
            }

            string subclass;
            // With one candidate no look-ahead is needed. Otherwise the last code 100 marker
            // before the next code 0 group must be one of the candidates.
            if (subclasses.Length == 1)
            {
                subclass = subclasses[0];
            }
            else
            {
                subclass = SniffSubclassMarker(dxfReader);
                if (!subclasses.Contains(subclass))
                {
                    throw new InvalidDataException("Unexpected subclass marker");
                }
            }

            Type type = _dxfItemInfo.GetClass(subclass);
            if (type == null)
            {
                throw new ApplicationException("Unknown subclass marker");
            }

            return (T)Activator.CreateInstance(type);
        }

        protected T InitializeItem(T item, DxfReader dxfReader)
        {
            // The chain starts at index 0 without a marker, and each code 100 group moves to the
            // next class. For example, a chain of three classes needs exactly two markers: with
            // one, the index check after the loop fails; a third fails inside the loop.
            IList<DxfClassInfo> classesChain = _dxfItemInfo.GetInheritanceChain(item.GetType());
            int currentClassIndex = 0;
            IDictionary<short, DxfPropertyInfo> requiredProperties = _dxfItemInfo.GetProperties(classesChain[currentClassIndex].Class);

            DxfGroup value = Read(dxfReader);
            // The loop stops at the next code 0 group, which starts another item, or at the first
            // extended-data group.
            while (value.Code != 0 && !value.IsXData())
            {
                DxfPropertyInfo propertyInfo;
                if (value.Code == 100)
                {
                    currentClassIndex++;
                    if (currentClassIndex >= classesChain.Count)
                    {
                        throw new InvalidDataException("Unexpected subclass marker");
                    }
                    DxfClassInfo dxfClassInfo = classesChain[currentClassIndex];
                    // Markers are compared ordinally, so they must appear exactly, in inheritance
                    // order.
                    if (!string.Equals(dxfClassInfo.SubclassMarker, (string)value.Value, StringComparison.Ordinal))
                    {
                        throw new InvalidDataException("Invalid subclass marker");
                    }

                    // Before moving to the next class, every non-optional property of the current
                    // class must have been consumed; consumed entries are removed from the
                    // dictionary.
                    if (requiredProperties.Values.Any(info => !info.IsOptional))
                    {
                        throw new InvalidDataException("Missed required properties");
                    }

                    requiredProperties = _dxfItemInfo.GetProperties(dxfClassInfo.Class);
                }
                else if (requiredProperties.TryGetValue(value.Code, out propertyInfo))
                {
                    // The entry is removed, so a repeated code for the same class is ignored
                    // later. The group is put back so SetTargetProperty reads it itself.
                    requiredProperties.Remove(value.Code);
                    dxfReader.PutBack(value);
                    SetTargetProperty(item, propertyInfo, dxfReader);
                }

                // Groups whose code matches no remaining property of the current class are dropped
                // here.
                value = Read(dxfReader);
            }

            currentClassIndex++;
            if (currentClassIndex < classesChain.Count)
            {
                throw new InvalidDataException("Missed requires subclass merker");
            }

            if (requiredProperties.Values.Any(info => !info.IsOptional))
            {
                throw new InvalidDataException("Missed required properties");
            }

            // The terminating group goes back to the reader either way, so the next item or
            // LoadExtendedData starts from it.
            dxfReader.PutBack(value);
            if (value.IsXData())
            {
                LoadExtendedData(item, dxfReader);
            }

            return item;
        }

        /// <summary>
        /// Reads ahead up to and including the next code 0 group, remembering the last code 100
        /// value, or null if there is none. Groups are popped from the stack, so they are put back
        /// from the last read to the first.
        /// </summary>
        private string SniffSubclassMarker(DxfReader dxfReader)
        {
            string subclassMarker = null;
            var buffer = new Stack<DxfGroup>();

            DxfGroup dxfGroup;
            do
            {
                dxfGroup = Read(dxfReader);
                buffer.Push(dxfGroup);
                if (dxfGroup.Code == 100)
                {
                    subclassMarker = (string)dxfGroup.Value;
                }
            } while (dxfGroup.Code != 0);

            while (buffer.Count > 0)
            {
                dxfReader.PutBack(buffer.Pop());
            }

            return subclassMarker;
        }

        private void SetTargetProperty(object target, DxfPropertyInfo targetPropertyInfo, DxfReader dxfReader)
        {
            // A list property is created on first use. A DxfListPropertyInfo first reads its own
            // key group and passes that value to the list's constructor. The list then receives an
            // element for each consecutive group whose code equals the element type's key.
            if (targetPropertyInfo.IsList)
            {
                var list = (IList)targetPropertyInfo.TargetProperty.GetValue(target, null);
                if (list == null)
                {
                    var dxfListPropertyInfo = targetPropertyInfo as DxfListPropertyInfo;
                    if (dxfListPropertyInfo != null)
                    {
                        DxfGroup propertyValue = dxfReader.Read(dxfListPropertyInfo.PropertyKey);
                        list = (IList)Activator.CreateInstance(dxfListPropertyInfo.TargetProperty.PropertyType, propertyValue.Value);
                    }
                    else
                    {
                        list = (IList)Activator.CreateInstance(targetPropertyInfo.TargetProperty.PropertyType);
                    }

                    targetPropertyInfo.TargetProperty.SetValue(target, list, null);
                }

                while (dxfReader.Peek().Value.Code == targetPropertyInfo.TargetType.Key)
                {
                    object itemProperty = ReadObject(targetPropertyInfo.TargetType, dxfReader);
                    list.Add(itemProperty);
                }
            }
            else
            {
                object propertyValue = ReadObject(targetPropertyInfo.TargetType, dxfReader);
                targetPropertyInfo.TargetProperty.SetValue(target, propertyValue, null);
            }
        }

        private object ReadObject(DxfTypeInfo dxfTypeInfo, DxfReader dxfReader)
        {
            var simpleTypeInfo = dxfTypeInfo as DxfSimpleTypeInfo;
            if (simpleTypeInfo != null)
            {
                return ReadSimpleObject(simpleTypeInfo, dxfReader);
            }

            var complexTypeInfo = dxfTypeInfo as DxfComplexTypeInfo;
            if (complexTypeInfo != null)
            {
                return ReadComplexObject(complexTypeInfo, dxfReader);
            }

            // A type info that is neither simple nor complex is taken as a choice. Its key group
            // is read, the value converted to int selects the element type, and reading recurses
            // with that type.
            var choiceTypeInfo = (DxfChoiceTypeInfo)dxfTypeInfo;
            DxfGroup choiceValue = dxfReader.Read(choiceTypeInfo.Key);
            dxfTypeInfo = choiceTypeInfo.ChooseType(Convert.ToInt32(choiceValue.Value));
            return ReadObject(dxfTypeInfo, dxfReader);
        }

        private object ReadSimpleObject(DxfSimpleTypeInfo simpleTypeInfo, DxfReader dxfReader)
        {
            DxfGroup[] dxfGroups = dxfReader.Read(simpleTypeInfo.GroupCodes);
            object targetObject = CastDxfValue(simpleTypeInfo.Type, dxfGroups);
            return targetObject;
        }

        private object ReadComplexObject(DxfComplexTypeInfo complexTypeInfo, DxfReader dxfReader)
        {
            object targetObject = Activator.CreateInstance(complexTypeInfo.Type);
            IDictionary<short, DxfPropertyInfo> requiredProperties = _dxfItemInfo.GetProperties(complexTypeInfo.Type);
            DxfPropertyInfo dxfPropertyInfo;
            // Properties are filled while the next group's code belongs to a property not yet set.
            // The first other code ends the object and is left unread.
            while (requiredProperties.TryGetValue(dxfReader.Peek().Value.Code, out dxfPropertyInfo))
            {
                requiredProperties.Remove(dxfPropertyInfo.PropertyKey);
                SetTargetProperty(targetObject, dxfPropertyInfo, dxfReader);
            }

            if (requiredProperties.Values.Any(info => !info.IsOptional))
            {
                throw new InvalidDataException("Missed required properties");
            }

            return targetObject;
        }

        /// <summary>
        /// Each pass starts at a code 1001 application-name group and opens a new xdata group for
        /// it. It collects the following extended-data groups until the next 1001 or a non-xdata
        /// group. The stopping group is put back, and an extended-data stop starts another pass.
        /// </summary>
        private void LoadExtendedData(T item, DxfReader dxfReader)
        {
            DxfGroup xdataValue;
            do
            {
                DxfGroup applicationValue = dxfReader.Read(code: 1001);
                var applicationName = (string) applicationValue.Value;
                var xdata = item.AddXDataGroup(applicationName);
                xdataValue = Read(dxfReader);
                while (xdataValue.IsXData() && xdataValue.Code != 1001)
                {
                    xdata.Add(xdataValue);
                    xdataValue = Read(dxfReader);
                }
                dxfReader.PutBack(xdataValue);
            } while (xdataValue.IsXData());
        }
    }
}
