/*
 * Base for factories that turn a DXF group stream into items through a chain of continuations.
 * Each step reads groups, may hand out an item through its out parameter, and returns the next
 * step. A null step ends the enumeration. CastDxfValue converts the raw values of one or more
 * groups into a target CLR type.
 */
namespace Vrf.Dxf.Factories
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    internal abstract class DxfFactory<T> where T: class
    {
        protected delegate Continuation Continuation(DxfReader dxfReader, out T item);

        public IEnumerable<T> CreateItems(DxfReader dxfReader, IProgressListener progressListener = null)
        {
            ProgressListener = progressListener;
            // This is an iterator, so nothing is read and the listener is not stored until the
            // caller starts enumerating.
            Continuation continuation = GetInitialContinuation(dxfReader);
            while (continuation != null)
            {
                T item;
                continuation = continuation(dxfReader, out item);
                if (item != null)
                {
                    yield return item;
                }
                // Progress is reported after every step, measured by the position of the reader's
                // base stream.
                ProgressListener.DoProgress((uint)dxfReader.BaseStream.Position);
            }
        }

        protected IProgressListener ProgressListener { get; private set; }

        protected abstract Continuation GetInitialContinuation(DxfReader dxfReader);

        protected DxfGroup Read(DxfReader dxfReader)
        {
            DxfGroup? dxfGroup = dxfReader.Read();
            if (dxfGroup == null)
            {
                throw new InvalidDataException("Incomlete DXF file.");
            }
            return dxfGroup.Value;
        }

        protected static object CastDxfValue(Type targetType, DxfGroup[] dxfGroups)
        {
            Type nullableType = Nullable.GetUnderlyingType(targetType);
            // A Nullable target is first converted to its underlying type, and that value is then
            // passed to the nullable type's constructor.
            if (nullableType != null)
            {
                object value = CastDxfValue(nullableType, dxfGroups);
                return Activator.CreateInstance(targetType, value);
            }

            object[] values = new object[dxfGroups.Length];
            for (int i = 0; i < dxfGroups.Length; i++)
            {
                values[i] = dxfGroups[i].Value;
            }

            // The special conversions apply only to a single group. With several groups, such as a
            // point built from three coordinate codes, the values are passed to the target type's
            // constructor in group order.
            if (values.Length == 1)
            {
                var value = values[0];
                if (targetType.IsPrimitive || targetType == typeof(string) || targetType == typeof(byte[]))
                {
                    return value;
                }
                if (targetType.IsEnum)
                {
                    return Enum.ToObject(targetType, value);
                }
                if (targetType == typeof(DateTime))
                {
                    return ((double) value).JulianToDateTime();
                }
                if (targetType == typeof(TimeSpan))
                {
                    return TimeSpan.FromDays((double)value);
                }
                if (targetType == typeof(Color))
                {
                    // The group's integer is read as a color and made fully opaque by forcing
                    // alpha to 255.
                    return Color.FromArgb(255, Color.FromArgb((int) value));
                }
            }

            return Activator.CreateInstance(targetType, values);
        }
    }
}
