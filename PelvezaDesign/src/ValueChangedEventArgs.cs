using System.ComponentModel;

namespace Vrf.Design
{
    /// <summary>
    /// Предоставляет данные для события, связанного с изменением значения.
    /// </summary>
    public class ValueChangedEventArgs<T> : PropertyChangedEventArgs
    {
        private readonly T _oldValue;
        private readonly T _newValue;

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="ValueChangedEventArgs{T}"/>.
        /// </summary>
        /// <param name="oldValue">
        /// Предыдущее значение.
        /// </param>
        /// <param name="newValue">
        /// Новое значение.
        /// </param>
        public ValueChangedEventArgs(T oldValue, T newValue) :
            this(null, oldValue, newValue)
        {
        }

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="ValueChangedEventArgs{T}"/>.
        /// </summary>
        /// <param name="propertyName">
        /// Имя изменившегося свойства объекта.
        /// </param>
        /// <param name="oldValue">
        /// Предыдущее значение.
        /// </param>
        /// <param name="newValue">
        /// Новое значение.
        /// </param>
        public ValueChangedEventArgs(string propertyName, T oldValue, T newValue) :
            base(propertyName)
        {
            _oldValue = oldValue;
            _newValue = newValue;
        }

        /// <summary>
        /// Возвращает предыдущее значение.
        /// </summary>
        public T OldValue { get { return _oldValue; } }

        /// <summary>
        /// Возвращает новое значение.
        /// </summary>
        public T NewValue { get { return _newValue; } }
    }
}
