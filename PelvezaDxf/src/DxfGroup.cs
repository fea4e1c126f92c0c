/*
 * Holds an immutable pair of a short group code and a value of any type, and compares pairs by
 * value so they can be matched or used as keys; byte-array values go through an array comparer
 * instead of plain object equality.
 */
using System;


namespace Vrf.Dxf
{
    public struct DxfGroup :  IEquatable<DxfGroup>
    {
        private readonly short _code;
        private readonly object _value;

        public static bool operator ==(DxfGroup left, DxfGroup right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(DxfGroup left, DxfGroup right)
        {
            return !left.Equals(right);
        }

        public DxfGroup(short code, object value)
        {
            this._code = code;
            this._value = value;
        }

        public Int16 Code
        {
            get { return _code; }
        }

        public object Value
        {
            get { return _value; }
        }

        public override bool Equals(object obj)
        {
            return obj is DxfGroup && Equals((DxfGroup)obj);
        }

        public bool Equals(DxfGroup other)
        {
            // The choice of comparer depends only on this instance's value, so a byte array here
            // is compared with whatever the other value is cast to.
            bool valuesEqual = _value is byte[]
                  ? Pelveza.Collections.ArrayEqualityComparer<Byte>.Default.Equals((_value as byte[]), (other._value as byte[]))
                  : object.Equals(other._value, _value);

            return other._code == _code && valuesEqual;
        }

        public override int GetHashCode()
        {
            // A null value hashes as 128; for example, code 10 with a null value gives 3970 ^ 128
            // = 3842, since multiplication binds tighter than XOR.
            var valueHash = _value is byte[] ? Pelveza.Collections.ArrayEqualityComparer<Byte>.Default.GetHashCode((byte[])_value) : _value != null ? _value.GetHashCode() : 128;
            return _code.GetHashCode() * 397 ^ valueHash;
        }

    }
}
