using System;
using System.Collections.Generic;

namespace Vrf
{
    /// <summary>
    /// Пара объектов.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public struct Pair<T> : IEquatable<Pair<T>>
    {
        #region Свойства

        /// <summary>
        /// Сравнивает пары так, что { 1 }:{ 2 } == { 2 }:{ 1 }.
        /// </summary>
        public static IEqualityComparer<Pair<T>> UnOrderedComparer
        {
            // Equals, == and GetHashCode on the pair itself are order-sensitive, so { 1 }:{ 2 }
            // and { 2 }:{ 1 } differ there; use this comparer where they must match.
            get { return PairUnOrderedComparer<T>.Default; }
        }

        /// <summary>
        /// Первый объект.
        /// </summary>
        public T First { get; set; }

        /// <summary>
        /// Второй объект.
        /// </summary>
        public T Second { get; set; }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует пару объектов.
        /// </summary>
        /// <param name="first">Первый объект.</param>
        /// <param name="second">Второй объект.</param>
        public Pair(T first, T second)
            : this()
        {
            // The : this() call zero-fills the backing fields first; under the C# version used
            // with .NET 4.5, a struct constructor cannot assign auto-properties without it.
            First = first;
            Second = second;
        }

        #endregion

        #region Операторы

        /// <summary>
        /// Сравнивает две пары.
        /// </summary>
        public static bool operator ==(Pair<T> a, Pair<T> b)
        {
            return a.Equals(b);
        }

        /// <summary>
        /// Сравнивает две пары.
        /// </summary>
        public static bool operator !=(Pair<T> a, Pair<T> b)
        {
            return !(a.Equals(b));
        }

        /// <summary>
        /// Сравнивает две пары.
        /// </summary>
        public static bool operator ==(Pair<T> a, Pair<T>? b)
        {
            // A null nullable pair is never equal to a value pair, so != against null always
            // returns true.
            return b.HasValue && a.Equals(b.Value);
        }

        /// <summary>
        /// Сравнивает две пары.
        /// </summary>
        public static bool operator !=(Pair<T> a, Pair<T>? b)
        {
            return !(a == b);
        }

        #endregion

        #region Методы

        /// <summary>
        /// Возвращает новую пару, полученную из исходной пары перемещением местами её объектов.
        /// </summary>
        public Pair<T> Reverse()
        {
            return new Pair<T>(Second, First);
        }

        /// <summary>
        /// Определяет, одинаковы ли пары.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A boxed null or a boxed object of another type gives false instead of failing on the
            // unboxing cast.
            return !ReferenceEquals(obj, null) && obj is Pair<T> && Equals((Pair<T>)obj);
        }

        /// <summary>
        /// Определяет, одинаковы ли пары.
        /// </summary>
        public bool Equals(Pair<T> other)
        {
            var comparer = EqualityComparer<T>.Default;
            // EqualityComparer<T>.Default accepts null members without throwing, so two pairs with
            // null in the same slot are equal.
            return comparer.Equals(other.First, First) && comparer.Equals(other.Second, Second);
        }

        /// <summary>
        /// Возвращает значение хэш-функции.
        /// </summary>
        /// <returns>
        /// Значение хэш-функции.
        /// </returns>
        public override int GetHashCode()
        {
            // Hash order: for hashes 2 and 3, 2 * 598 ^ 3 = 1199, but the reversed pair gives 3 *
            // 598 ^ 2 = 1792. This matches the order-sensitive Equals. The multiplication wraps on
            // overflow in the default unchecked context.
            var firstCode = First != null ? First.GetHashCode() : 1;
            var secondCode = Second != null ? Second.GetHashCode() : 1;

            return firstCode * 598 ^ secondCode;
        }

        /// <summary>
        /// Возвращает массив объектов, содержащийся в паре.
        /// </summary>
        /// <returns>Массив из двух объектов, содержащихся в паре.</returns>
        public T[] ToArray()
        {
            // A new array is built on every call, so writing to it never changes the pair.
            return new[] { First, Second };
        }

        /// <summary>
        /// Возвращает строку, представляющую текущую пару.
        /// </summary>
        /// <returns>
        /// Строка, содержащая данные об объектах, находящихся в паре.
        /// </returns>
        public override string ToString()
        {
            // A null member prints as empty braces, for example "{  } : { 2 }".
            var firstStr = (First != null ? First.ToString() : string.Empty);
            var secondStr = (Second != null ? Second.ToString() : string.Empty);

            return "{ " + firstStr + " } : { " + secondStr + " }";
        }

        #endregion
    }
}
