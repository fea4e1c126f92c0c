using System.ComponentModel;

namespace Vrf
{
    /// <summary>
    /// Represents a value changed event data.
    /// </summary>
    /// <typeparam name="T">
    /// Source value type.
    /// </typeparam>
    public class ValueChangedEventArgs<T> : PropertyChangedEventArgs
    {
        #region Private Fields
        /// <summary>
        /// Carries both values so that handlers can compare them without reading the source again.
        /// As PropertyChangedEventArgs, it can be raised through PropertyChanged.
        /// </summary>
        private readonly T _oldValue;

        private readonly T _newValue;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueChangedEventArgs{T}"/> class.
        /// </summary>
        /// <param name="oldValue">
        /// The old value.
        /// </param>
        /// <param name="newValue">
        /// The new value.
        /// </param>
        public ValueChangedEventArgs(T oldValue, T newValue)
            : this(null, oldValue, newValue)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueChangedEventArgs{T}"/> class.
        /// </summary>
        /// <param name="propertyName">
        /// The property name.
        /// </param>
        /// <param name="oldValue">
        /// The old value.
        /// </param>
        /// <param name="newValue">
        /// The new value.
        /// </param>
        public ValueChangedEventArgs(string propertyName, T oldValue, T newValue) : base(propertyName)
        {
            // propertyName may be null, as the two-argument constructor passes it. PropertyChanged
            // listeners conventionally take a null name to mean all properties changed.
            this._oldValue = oldValue;
            this._newValue = newValue;
        }

        #region Public Properties
        public T OldValue
        {
            get
            {
                return this._oldValue;
            }
        }

        public T NewValue
        {
            get
            {
                return this._newValue;
            }
        }
        #endregion
    }
}
