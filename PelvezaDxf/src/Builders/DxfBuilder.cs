/*
 * Turns a stream of DXF groups (code/value pairs) into objects. DxfBuilder runs parsing as a chain
 * of steps: each step reads groups, may hand out one item, and returns the next step until one
 * returns null. DxfItemBuilder adds reading of items described by the shared DxfItemInfo metadata.
 * It picks the concrete class from the subclass markers, fills properties group by group along the
 * class's inheritance chain, and then collects extended-data groups. Much of the reading looks
 * ahead and hands groups back with PutBack, so each part leaves the reader at the group that ended
 * it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using Vrf.Dxf.Entities;

namespace Vrf.Dxf.Builders
{
  internal abstract class DxfBuilder<T>
    where T : class
  {
    /// <summary>
    /// One parsing step: it returns the step to run next, or null to stop, and sets item to the
    /// parsed object or to null when the step produced nothing to hand out.
    /// </summary>
    protected delegate Continuation Continuation(DxfReader dxfReader, out T item);

    /// <summary>
    /// Being an iterator, nothing is read until the result is enumerated, and each MoveNext runs
    /// steps until one yields an item or the chain ends.
    /// </summary>
    public IEnumerable<T> CreateItems(DxfReader dxfReader, IProgressListener progressListener = null)
    {
      // CreateItems reports progress after every step when a listener is supplied; with the
      // default null no progress is reported.
      ProgressListener = progressListener;

      var continuation = GetInitialContinuation(dxfReader);

      while (continuation != null)
      {
        T item;
        continuation = continuation(dxfReader, out item);
        // Steps that only consume groups, such as headers, set item to null and are simply skipped
        // here.
        if (item != null)
          yield return item;

        // Progress is the reader's byte position in the underlying stream, sent after every step
        // whether or not it produced an item.
        ProgressListener.DoProgress((uint)dxfReader.BaseStream.Position);
      }
    }

    protected abstract Continuation GetInitialContinuation(DxfReader dxfReader);

    protected IProgressListener ProgressListener { get; private set; }

    /// <summary>
    /// The reader signals end of input with a null group; turning that into InvalidDataException
    /// lets callers treat every returned group as present and makes a truncated file fail loudly.
    /// </summary>
    protected DxfGroup Read(DxfReader dxfReader)
    {
      var group = dxfReader.Read();
      if (group == null)
        throw new InvalidDataException("Incomlete DXF file.");

      return group.Value;
    }

    /// <summary>
    /// Converts the raw values of one or more groups to targetType. Nullable targets are converted
    /// to their underlying type first and then wrapped. A single value of a primitive, string or
    /// byte[] type is passed through unconverted, so it must already have exactly that type. Enums,
    /// Julian dates, day-based spans and colours get their own conversions. Any other case,
    /// including every multi-group value, hands the values in group order to
    /// DxfActivator.CreateInstance.
    /// </summary>
    protected static object CastDxfValue(Type targetType, DxfGroup[] dxfGroups)
    {
      Type nullableType = System.Nullable.GetUnderlyingType(targetType);
      if (nullableType != null)
      {
        var innerValue = CastDxfValue(nullableType, dxfGroups);
        return DxfActivator.CreateInstance(targetType, new[] { innerValue });
      }

      var values = new object[dxfGroups.Length];
      for (var i = 0; i < dxfGroups.Length; i++)
        values[i] = dxfGroups[i].Value;

      if (values.Length == 1)
      {
        var value = values[0];

        if (targetType.IsPrimitive || targetType == typeof(string) || targetType == typeof(byte[]))
          return value;

        if (targetType.IsEnum)
          return Enum.ToObject(targetType, value);
        
        // The unboxing cast needs the group value to be a boxed double; any other numeric type
        // throws InvalidCastException.
        if (targetType == typeof(DateTime)) 
          return DxfExtensions.JulianToDateTime((double) value);

        // The value counts days, so 0.5 becomes 12 hours.
        if (targetType == typeof(TimeSpan)) 
          return TimeSpan.FromDays((double) value);

        // Colours come in as a packed 24-bit RGB int and are made opaque.
        if (targetType == typeof(Color)) 
          return Color.FromArgb(255, Color.FromArgb((int) value));
      }

      return DxfActivator.CreateInstance(targetType, values);
    }
  }

  /// <summary>
  /// Builds DxfItem subclasses from the metadata held by the shared DxfItemInfo instance.
  /// </summary>
  [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
  internal abstract class DxfItemBuilder<T>: DxfBuilder<T>
    where T : DxfItem
  {
    private readonly IDxfItemInfo _dxfItemInfo;

    protected DxfItemBuilder()
    {
      _dxfItemInfo = DxfItemInfo.Instance;
    }

    #region Utils

    /// <summary>
    /// A name counts as known when the metadata lists at least one subclass marker for it.
    /// </summary>
    protected bool IsKnownItem(string dxfItemName)
    {
      var names = _dxfItemInfo.GetSubclasses(dxfItemName);
      return names != null && names.Length > 0;
    }

    /// <summary>
    /// Returns null for unknown names so the caller can skip them. With one candidate marker the
    /// class is chosen without looking ahead. With several, the item's groups are scanned up to the
    /// next item start, and the last subclass marker seen decides. That marker must be one of the
    /// candidates. The instance is created through its parameterless constructor, and the reader is
    /// left where it was.
    /// </summary>
    protected T CreateItemInstance(string dxfItemName, DxfReader dxfReader)
    {
      var subclassMarkers = _dxfItemInfo.GetSubclasses(dxfItemName);
      if (subclassMarkers == null || subclassMarkers.Length == 0)
        return null;

      string subclassMarker;
      if (subclassMarkers.Length == 1)
      {
        subclassMarker = subclassMarkers[0];
      }
      else
      {
        subclassMarker = SniffSubclassMarker(dxfReader);
        if (!subclassMarkers.Contains(subclassMarker))
          throw new InvalidDataException("Unexpected subclass marker");
      }

      var dxfItemType = _dxfItemInfo.GetClass(subclassMarker);
      if (dxfItemType == null)
        throw new ApplicationException("Unknown subclass marker");

      return (T)Activator.CreateInstance(dxfItemType);
    }

    /// <summary>
    /// Fills item from groups up to the next item start or the first extended-data group. The first
    /// chain entry's properties are active before any marker group is read, so a chain of three
    /// entries needs exactly two marker groups, in chain order. Every required property of a class
    /// must be read before the next marker arrives. Each matched code is removed, so a repeated
    /// code is ignored, as is any group with no matching property.
    /// </summary>
    protected T InitializeItem(T item, DxfReader dxfReader)
    {
      var inheritanceChain = _dxfItemInfo.GetInheritanceChain(item.GetType());
      int subclassMarkerIndex = 0;
      var properties = _dxfItemInfo.GetProperties(inheritanceChain[subclassMarkerIndex].Class);

      var dxfGroup = Read(dxfReader);
      while (dxfGroup.Code != DxfConstants.DxfItemCode && !dxfGroup.IsXData())
      {
        if (dxfGroup.Code == DxfConstants.DxfItemSubclassCode)
        {
          if (++subclassMarkerIndex >= inheritanceChain.Count)
            throw new InvalidDataException("Unexpected subclass marker");

          var dxfItemInfo = inheritanceChain[subclassMarkerIndex];
          if (!string.Equals(dxfItemInfo.SubclassMarker, (string) dxfGroup.Value, StringComparison.Ordinal))
            throw new InvalidDataException("Invalid subclass marker");

          // Required properties of the class being left must all have been read by now.
          if (properties.Values.Any(info => !info.IsOptional))
            throw new InvalidDataException("Missed required properties");

          properties = _dxfItemInfo.GetProperties(dxfItemInfo.Class);
        }
        else
        {
          DxfPropertyInfo targetPropertyInfo;
          if (properties.TryGetValue(dxfGroup.Code, out targetPropertyInfo))
          {
            properties.Remove(dxfGroup.Code);
            // The group is handed back because it is the first group of the value that
            // SetTargetProperty reads.
            dxfReader.PutBack(dxfGroup);

            SetTargetProperty(item, targetPropertyInfo, dxfReader);
          }
        }
        dxfGroup = Read(dxfReader);
      }

      // For example, with a chain of three entries and two markers read, the index becomes 3 and
      // passes; with only one marker it becomes 2 and throws.
      if (++subclassMarkerIndex < inheritanceChain.Count)
        throw new InvalidDataException("Missed requires subclass merker");

      if (properties.Values.Any(info => !info.IsOptional))
        throw new InvalidDataException("Missed required properties");

      // The stopping group is returned so that the next step, or LoadExtendedData, starts with it.
      dxfReader.PutBack(dxfGroup);

      if (dxfGroup.IsXData())
        LoadExtendedData(item, dxfReader);

      return item;
    }

    /// <summary>
    /// Reads ahead up to and including the next item-start group, keeping the last subclass marker
    /// seen, and returns null when there is none. A null result fails the Contains check in
    /// CreateItemInstance. End of input before the next item start throws through Read.
    /// </summary>
    private string SniffSubclassMarker(DxfReader dxfReader)
    {
      string subclassMarker = null;

      var bufferedGroups = new Stack<DxfGroup>();
      DxfGroup dxfGroup;
      do
      {
        dxfGroup = Read(dxfReader);
        bufferedGroups.Push(dxfGroup);
        if (dxfGroup.Code == DxfConstants.DxfItemSubclassCode)
          subclassMarker = (string)dxfGroup.Value;
      } while (dxfGroup.Code != DxfConstants.DxfItemCode);

      // Groups are handed back newest first, the reverse of reading order.
      while (bufferedGroups.Count > 0)
        dxfReader.PutBack(bufferedGroups.Pop());

      return subclassMarker;
    }

    /// <summary>
    /// A list property reuses an existing list or creates and assigns a new one. When it is created
    /// for a DxfListPropertyInfo, the count group at PropertyKey is consumed and its value is not
    /// used. Elements are then read for as long as the next group carries the element type's key,
    /// so the elements must be contiguous. A non-list property reads one value and assigns it.
    /// </summary>
    private void SetTargetProperty(object target, DxfPropertyInfo targetPropertyInfo, DxfReader dxfReader)
    {
      if (targetPropertyInfo.IsList)
      {
        var list = (System.Collections.IList)targetPropertyInfo.TargetProperty.GetValue(target, null);
        if (list == null)
        {
          var listPropertyInfo = targetPropertyInfo as DxfListPropertyInfo;
          if (listPropertyInfo != null)
          {
            dxfReader.Read(listPropertyInfo.PropertyKey);
            list = (System.Collections.IList)Activator.CreateInstance(listPropertyInfo.TargetProperty.PropertyType);
          }
          else
          {
            list = (System.Collections.IList)Activator.CreateInstance(targetPropertyInfo.TargetProperty.PropertyType);
          }

          targetPropertyInfo.TargetProperty.SetValue(target, list, null);
        }

        // Peek returns a nullable group, and .Value throws InvalidOperationException when input
        // has ended.
        while (dxfReader.Peek().Value.Code == targetPropertyInfo.TargetType.Key)
        {
          var item = ReadObject(targetPropertyInfo.TargetType, dxfReader);
          list.Add(item);
        }
      }
      else
      {
        var value = ReadObject(targetPropertyInfo.TargetType, dxfReader);
        targetPropertyInfo.TargetProperty.SetValue(target, value, null);
      }
    }

    /// <summary>
    /// Dispatches on the kind of type info. A choice type first reads its discriminator group,
    /// converts it to int, lets ChooseType pick the concrete type info and recurses. Any other kind
    /// fails the cast with InvalidCastException.
    /// </summary>
    private object ReadObject(DxfTypeInfo dxfTypeInfo, DxfReader dxfReader)
    {
      var typeInfo1 = dxfTypeInfo as DxfSimpleTypeInfo;
      if (typeInfo1 != null)
        return ReadSimpleObject(typeInfo1, dxfReader);

      var typeInfo2 = dxfTypeInfo as DxfComplexTypeInfo;
      if (typeInfo2 != null)
        return ReadComplexObject(typeInfo2, dxfReader);

      var typeInfo3 = (DxfChoiceTypeInfo)dxfTypeInfo;
      var choiceGroup = dxfReader.Read(typeInfo3.Key);
      dxfTypeInfo = typeInfo3.ChooseType(Convert.ToInt32(choiceGroup.Value));
      return ReadObject(dxfTypeInfo, dxfReader);
    }

    private object ReadSimpleObject(DxfSimpleTypeInfo simpleTypeInfo, DxfReader dxfReader)
    {
      var dxfGroups = dxfReader.Read(simpleTypeInfo.GroupCodes);
      return CastDxfValue(simpleTypeInfo.Type, dxfGroups);
    }

    /// <summary>
    /// Creates the object with its parameterless constructor and consumes groups while the next
    /// code belongs to a property not yet read. Because each code is used once, a repeated code
    /// ends the object. For example, with properties at 10 and 20, the groups 10,20,10,20 make two
    /// objects when read as list elements.
    /// </summary>
    private object ReadComplexObject(DxfComplexTypeInfo complexTypeInfo, DxfReader dxfReader)
    {
      var value = Activator.CreateInstance(complexTypeInfo.Type);
      var properties = _dxfItemInfo.GetProperties(complexTypeInfo.Type);
      DxfPropertyInfo targetPropertyInfo;
      while (properties.TryGetValue(dxfReader.Peek().Value.Code, out targetPropertyInfo))
      {
        properties.Remove(targetPropertyInfo.PropertyKey);
        SetTargetProperty(value, targetPropertyInfo, dxfReader);
      }

      // Optional properties may be absent, but a missing required one fails the whole item.
      if (properties.Values.Any(info => !info.IsOptional))
        throw new InvalidDataException("Missed required properties");

      return value;
    }

    /// <summary>
    /// Entered with an extended-data group handed back. Each pass reads one registered-application
    /// group and opens a group list for that name. It collects groups until the next application
    /// group or the first non-extended-data group, then hands that group back. It repeats while the
    /// handed-back group is still extended data, so the group that ends the data stays available
    /// for the next step.
    /// </summary>
    private void LoadExtendedData(T item, DxfReader dxfReader)
    {
      DxfGroup dxfGroup;
      do
      {
        dxfGroup = dxfReader.Read(DxfConstants.ExtendedDataRegisteredApplicationCode);
        var entityName = (string)dxfGroup.Value;
        var groups = item.AddXDataGroup(entityName);

        dxfGroup = Read(dxfReader);
        while (dxfGroup.IsXData() && dxfGroup.Code != DxfConstants.ExtendedDataRegisteredApplicationCode)
        {
          groups.Add(dxfGroup);
          dxfGroup = Read(dxfReader);
        }
        dxfReader.PutBack(dxfGroup);
      } while (dxfGroup.IsXData());
    }

    #endregion
  }
}
