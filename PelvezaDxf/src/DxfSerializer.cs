/*
 * Turns objects into DXF groups, the reverse of the builders, using the same DxfItemInfo metadata.
 * Without group codes SerializeObject writes a whole DxfItem, or the metadata properties of any
 * other object. With codes it writes one value, or pairs an object's writable properties with the
 * codes. Item output follows the layout InitializeItem reads: a name group, then each subclass
 * marker followed by that class's properties. Null optional properties and properties equal to
 * their DefaultValue are left out. Most results are lazy, so errors in them surface during
 * enumeration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Vrf.Dxf.Builders;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Tables;

namespace Vrf.Dxf
{
  [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
  internal class DxfSerializer
  {
    private readonly IDxfItemInfo _dxfItemInfo;
    /// <summary>
    /// Fixed culture for converting DefaultValue values to primitive property types, independent of
    /// the machine's culture.
    /// </summary>
    private static readonly IFormatProvider DxfFormatProvider = CultureInfo.GetCultureInfo("en-US");

    public DxfSerializer()
    {
      _dxfItemInfo = DxfItemInfo.Instance;
    }

    /// <summary>
    /// Only the first code is used for a primitive, so a double with codes {40} yields the single
    /// group (40, value). Types with no primitive mapping go to SerializeCustomObject with all the
    /// codes.
    /// </summary>
    public IEnumerable<DxfGroup> SerializeObject(object target, params short[] groupCodes)
    {
      if (target == null)
        throw new ArgumentNullException("target");

      if (groupCodes == null || groupCodes.Length == 0)
        return SerializeDxfObject(target);

      DxfGroup? primitive = SerializePrimitiveObject(target, groupCodes[0]);
      return primitive != null ? new[] { primitive.Value } : SerializeCustomObject(target, groupCodes);
    }

    /// <summary>
    /// Mirrors CastDxfValue. An enum is written as its underlying integer, a DateTime as a Julian
    /// date and a TimeSpan as total days. Primitives, strings and byte arrays are written as they
    /// are. Null tells the caller that the type needs composite handling.
    /// </summary>
    private DxfGroup? SerializePrimitiveObject(object obj, short groupCode)
    {
      var type = obj.GetType();
      if (type.IsEnum)
      {
        var underliningType = Enum.GetUnderlyingType(type);
        return new DxfGroup(groupCode, Convert.ChangeType(obj, underliningType));
      }

      if (type.IsPrimitive || type == typeof(string))
        return new DxfGroup(groupCode, obj);

      if (type == typeof(DateTime))
      {
        var julianDate = ((DateTime)obj).ToJulianDate();
        return new DxfGroup(groupCode, julianDate);
      }

      if (type == typeof(TimeSpan))
      {
        var totalDays = ((TimeSpan)obj).TotalDays;
        return new DxfGroup(groupCode, totalDays);
      }

      if (type == typeof(byte[])) 
        return new DxfGroup(groupCode, obj);

      return null;
    }

    /// <summary>
    /// Pairs public writable instance properties with the codes by position, in the order
    /// reflection returns them. For example, writable X, Y, Z with codes {10,20,30} yield (10,X),
    /// (20,Y), (30,Z). A count mismatch throws, but only once enumeration starts.
    /// </summary>
    private IEnumerable<DxfGroup> SerializeCustomObject(object target, params short[] groupCodes)
    {
      var objectType = target.GetType();
      var properties = objectType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(propery => propery.CanWrite).ToArray();
      if (properties.Length != groupCodes.Length)
        throw new InvalidDataException();

      for (var i = 0; i < properties.Length; i++)
        yield return new DxfGroup(groupCodes[i], properties[i].GetValue(target, null));
    }

    private IEnumerable<DxfGroup> SerializeDxfObject(object target)
    {
      var type = target.GetType();
      return typeof(DxfItem).IsAssignableFrom(type) ? SerializeDxfItemObject(target) : SerializeTargetType(target, type);
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private IEnumerable<DxfGroup> SerializeDxfItemObject(object target)
    {
      var type = target.GetType();
      var dxfItemName = _dxfItemInfo.GetName(type);
      if (string.IsNullOrEmpty(dxfItemName))
        throw new InvalidDataException("Unknown dxf item name");

      // The item name always comes first, under the item-start code, as CreateItemInstance
      // expects.
      yield return new DxfGroup(DxfConstants.DxfItemCode, dxfItemName);

      var table = target as DxfTable;
      if (table != null)
        yield return new DxfGroup(2, table.Name);

      foreach (var classInfo in _dxfItemInfo.GetInheritanceChain(type))
      {
        string subclassMarker = classInfo.SubclassMarker;
        // Chain entries without a marker write their properties with no marker group before them,
        // matching InitializeItem, which reads the first entry's properties before any marker.
        if (!string.IsNullOrEmpty(subclassMarker))
          yield return new DxfGroup(DxfConstants.DxfItemSubclassCode, subclassMarker);

        foreach (DxfGroup dxfGroup in SerializeTargetType(target, classInfo.Class))
          yield return dxfGroup;
      }

      if (table != null)
        yield return new DxfGroup(0, "ENDTAB");

      var compositeEntity = target as ICompositeEntity;
      if (compositeEntity != null)
      {
        foreach (Entity entity in compositeEntity)
        {
          foreach (var dxfGroup in SerializeObject(entity))
            yield return dxfGroup;
        }

        // ReferenceEquals bypasses any user-defined equality operator on the sequence-end entity.
        if (!ReferenceEquals(compositeEntity.SequenceEnd, null))
        {
          foreach (var dxfGroup in SerializeObject(compositeEntity.SequenceEnd))
            yield return dxfGroup;
        }
      }
    }

    /// <summary>
    /// Writes each metadata property of type. A list property writes a count group first if it is a
    /// DxfListPropertyInfo, which is the group SetTargetProperty consumes when it creates the list.
    /// A choice-attributed list writes a discriminator group before each element. Elements and
    /// single values are written with the group codes of their type info.
    /// </summary>
    private IEnumerable<DxfGroup> SerializeTargetType(object target, Type type)
    {
      var properties = _dxfItemInfo.GetProperties(type);
      foreach (var propertyInfo in properties.Values)
      {
        var choiceAttribute = (DxfChoiceAttribute)propertyInfo.TargetProperty.GetCustomAttributes(typeof(DxfChoiceAttribute), false).SingleOrDefault();

        if (propertyInfo.IsList)
        {
          var targetList = (System.Collections.IList)propertyInfo.TargetProperty.GetValue(target, null);
          if (!CanSerializeProperty(targetList, propertyInfo))
            continue;

          if (propertyInfo is DxfListPropertyInfo)
          {
            var dxfListPropertyInfo = (DxfListPropertyInfo)propertyInfo;
            yield return new DxfGroup(dxfListPropertyInfo.PropertyKey, targetList.Count);
          }

          foreach (var targetListItem in targetList)
          {
            if (choiceAttribute != null)
            {
              // The discriminator is the enum member whose DxfMember type equals the element's
              // runtime type, as ChooseType resolves it on reading.
              var choiceValue = GetChoiceAttributeValue(choiceAttribute, targetListItem.GetType());
              yield return new DxfGroup(choiceAttribute.GroupCode, choiceValue);
            }

            foreach (var dxfGroup in SerializeObject(targetListItem, GetGroupCodes(propertyInfo.TargetType)))
              yield return dxfGroup;
          }
        }
        else
        {
          var value = propertyInfo.TargetProperty.GetValue(target, null);
          if (!CanSerializeProperty(value, propertyInfo))
            continue;

          foreach (var dxfGroup in SerializeObject(value, GetGroupCodes(propertyInfo.TargetType)))
            yield return dxfGroup;
        }
      }
    }

    /// <summary>
    /// Scans only the enum's declared public static fields, which are its members, and throws when
    /// none maps to itemType.
    /// </summary>
    private int GetChoiceAttributeValue(DxfChoiceAttribute choiceAttribute, Type itemType)
    {
      foreach (var field in choiceAttribute.ChoiceEnum.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly))
      {
        var attribute = (DxfMemberAttribute)Attribute.GetCustomAttribute(field, typeof(DxfMemberAttribute));
        if (attribute.Type == itemType)
          return Convert.ToInt32(field.GetValue(choiceAttribute.ChoiceEnum));
      }
      throw new InvalidDataException("Wrong DxfChoiceAttribute declaration");
    }

    /// <summary>
    /// Returns whether a property should be written. For primitive property types the default is
    /// converted first. For example, DefaultValue(1) on a short property becomes short 1, since a
    /// boxed short never equals a boxed int. A null value is skipped when optional and throws when
    /// required.
    /// </summary>
    private bool CanSerializeProperty(object value, DxfPropertyInfo dxfPropertyInfo)
    {
      if (value != null)
      {
        var defaultValueAttribute = (DefaultValueAttribute)dxfPropertyInfo.TargetProperty.GetCustomAttributes(typeof(DefaultValueAttribute), false).SingleOrDefault();
        if (defaultValueAttribute != null)
        {
          var propertyType = dxfPropertyInfo.TargetProperty.PropertyType;
          if (propertyType.IsPrimitive)
          {
            var defaultValue = Convert.ChangeType(defaultValueAttribute.Value, propertyType, DxfFormatProvider);
            return !value.Equals(defaultValue);
          }
          return !value.Equals(defaultValueAttribute.Value);
        }
        return true;
      }

      if (!dxfPropertyInfo.IsOptional)
        throw new InvalidDataException(string.Format("Missed value for required property: {0}", dxfPropertyInfo.TargetProperty.Name));
      return false;
    }

    /// <summary>
    /// Complex and choice types give null, so SerializeObject writes them through
    /// SerializeDxfObject from their own metadata. A simple type gives its own codes, and any other
    /// kind gives just its key.
    /// </summary>
    private short[] GetGroupCodes(DxfTypeInfo dxfTypeInfo)
    {
      var simpleTypeInfo = dxfTypeInfo as DxfSimpleTypeInfo;
      if (simpleTypeInfo != null)
        return simpleTypeInfo.GroupCodes;

      var complexTypeInfo = dxfTypeInfo as DxfComplexTypeInfo;
      var itemTypeInfo = dxfTypeInfo as DxfChoiceTypeInfo;
      if (complexTypeInfo != null || itemTypeInfo != null)
        return null;

      return new[] { dxfTypeInfo.Key };
    }
  }
}
