using System;

namespace Vrf
{
    /// <summary>
    /// Diapazon struct.
    /// </summary>
    /// <typeparam name="T">
    /// Range param type.
    /// </typeparam>
    public struct Range<T> where T : IComparable<T>
    {
        #region Private Fields
        /// <summary>
        /// The order of the ends is not checked. When From is after To, Contains is false for every
        /// value. For a default instance with a reference type T, From is null and Contains throws
        /// NullReferenceException.
        /// </summary>
        private readonly T _from;
        private readonly T _to;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Range&lt;T&gt;"/> struct.
        /// </summary>
        public Range(T from, T to)
        {
            _from = from;
            _to = to;
        }

        #region Public Properties
        public T From
        {
            get
            {
                return _from;
            }
        }

        public T To
        {
            get
            {
                return _to;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Check if value contains in range.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// True if range contains value.
        /// </returns>
        public bool Contains(T value)
        {
            // Both ends are inclusive: [1..5] contains 1 and 5.
            return this.From.CompareTo(value) <= 0 && this.To.CompareTo(value) >= 0;
        }

        /// <summary>
        /// Checks if range contains range.
        /// </summary>
        /// <param name="range">
        /// The range.
        /// </param>
        /// <returns>
        /// True if current range contains range.
        /// </returns>
        public bool Contains(Range<T> range)
        {
            // True when the argument lies inside, ends included. The argument's own order is not
            // checked.
            return this.From.CompareTo(range.From) <= 0 && this.To.CompareTo(range.To) >= 0;
        }

        /// <summary>
        /// Returns string representation of range.
        /// </summary>
        /// <returns>
        /// The string representation of range.
        /// </returns>
        public override string ToString()
        {
            return "[" + this.From + ".." + this.To + "]";
        }
        #endregion
    }
}
