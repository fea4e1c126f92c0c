using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Base of the built-in tables. Data is [slice, row, column]: cell [s,0,0] holds the slice key,
    /// [s,0,1..] the column keys and [s,1..,0] the row keys; the other cells are readings. A table
    /// of one axis keeps its keys in column 0 and its readings in column 1 of slice 0 (see
    /// OneAxisKeys for its row 0), a table of two axes uses slice 0 only. Between keys the readings
    /// are blended linearly; a key outside the range reads as the nearest end key.
    /// </summary>
    internal abstract class TableBase
    {
        public string Comment { get; protected set; }

        protected TableData Data { get; set; }

        public float this[float rowKey]
        {
            get { return Blend(OneAxisKeys(), rowKey, (r) => Cell(0, r, 1)); }
        }

        public float this[float columnKey, float rowKey]
        {
            get { return Lookup(0, columnKey, rowKey); }
        }

        public float this[float sliceKey, float columnKey, float rowKey]
        {
            get { return Blend(SliceKeys(), sliceKey, (s) => Lookup(s, columnKey, rowKey)); }
        }

        private float Lookup(int slice, float columnKey, float rowKey)
        {
            return Blend(RowKeys(slice), rowKey, (r) => Blend(ColumnKeys(slice), columnKey, (c) => Cell(slice, r, c)));
        }

        /// <summary>A cell left null has no reading in the source chart and reads as NaN.</summary>
        private float Cell(int slice, int row, int column)
        {
            return Data[slice, row, column] ?? float.NaN;
        }

        private float?[] SliceKeys()
        {
            var keys = new float?[Data.GetLength(0)];
            for (int s = 0; s < keys.Length; s++)
                keys[s] = Data[s, 0, 0];
            return keys;
        }

        private float?[] RowKeys(int slice)
        {
            var keys = new float?[Data.GetLength(1)];
            for (int r = 1; r < keys.Length; r++)
                keys[r] = Data[slice, r, 0];
            return keys;
        }

        /// <summary>
        /// Row 0 of a one-axis table is its header, unless its key lies below the key of row 1:
        /// then it is the zero anchor of the curve (a ratio of 0 at a load of 0) and is read too.
        /// </summary>
        private float?[] OneAxisKeys()
        {
            var keys = RowKeys(0);
            float? anchor = Data[0, 0, 0];
            if (keys.Length > 1 && anchor < keys[1])
                keys[0] = anchor;
            return keys;
        }

        private float?[] ColumnKeys(int slice)
        {
            var keys = new float?[Data.GetLength(2)];
            for (int c = 1; c < keys.Length; c++)
                keys[c] = Data[slice, 0, c];
            return keys;
        }

        /// <summary>
        /// Finds the pair of neighbouring keys around key among the filled ascending keys (index 0 is
        /// the header for rows and columns, so it is skipped there) and blends their readings.
        /// </summary>
        private static float Blend(float?[] keys, float key, Func<int, float> read)
        {
            int first = keys[0].HasValue ? 0 : 1;
            int last = first;
            while (last + 1 < keys.Length && keys[last + 1].HasValue)
                last++;
            if (first >= keys.Length || !keys[first].HasValue)
                throw new InvalidOperationException("The table has no keys on this axis.");
            if (key <= keys[first].Value)
                return read(first);
            for (int i = first + 1; i <= last; i++)
            {
                float upper = keys[i].Value;
                if (key <= upper)
                {
                    float lower = keys[i - 1].Value;
                    if (key == upper || upper == lower)
                        return read(i);
                    float t = (key - lower) / (upper - lower);
                    float a = read(i - 1);
                    float b = read(i);
                    return a + (b - a) * t;
                }
            }
            return read(last);
        }
    }

    /// <summary>
    /// The cells of a table, kept in the array the table built (float?[,,], float[,,] or
    /// double?[,,]) and read and written as float?.
    /// </summary>
    internal sealed class TableData
    {
        private readonly Array values;

        private TableData(Array values)
        {
            this.values = values;
        }

        public float? this[int slice, int row, int column]
        {
            get
            {
                object value = values.GetValue(slice, row, column);
                return value == null ? (float?)null : Convert.ToSingle(value);
            }
            set
            {
                values.SetValue(values is double?[,,] ? (object)(double?)value : value, slice, row, column);
            }
        }

        public int GetLength(int dimension)
        {
            return values.GetLength(dimension);
        }

        public static implicit operator TableData(float?[,,] values)
        {
            return new TableData(values);
        }

        public static implicit operator TableData(float[,,] values)
        {
            return new TableData(values);
        }

        public static implicit operator TableData(double?[,,] values)
        {
            return new TableData(values);
        }
    }
}
