using System;
using System.ComponentModel;
using Vrf.Converters;

namespace Vrf
{
    /// <summary>
    /// Точка в пространстве декартовых координат.
    /// </summary>
    [TypeConverter(typeof(Vector3DConverter))]
    public struct Vector3D
    {
        #region Поля и свойства

        /// <summary>
        /// Координата X<para/>
        /// Значение по умолчанию равно 0.0.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Координата Y<para/>
        /// Значение по умолчанию равно 0.0.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Координата Z<para/>
        /// Значение по умолчанию равно 0.0.
        /// </summary>
        public double Z { get; set; }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует новый экземпляр структуры Vector3D.
        /// </summary>
        /// <param name="x">X-координата вектора.</param>
        /// <param name="y">Y-координата вектора.</param>
        /// <param name="z">Z-координата вектора.</param>
        public Vector3D(double x, double y, double z)
            : this()
        {
            // The : this() call is needed before assigning auto-properties in a struct
            // constructor.
            X = x;
            Y = y;
            Z = z;
        }

        #endregion

        /// <summary>
        /// Длина вектора, вычесленная по теореме Пифагора.
        /// </summary>
        public float Lenght
        {
            // The length is computed in double and then narrowed to float. For example (3, 4, 0)
            // gives 5. Very large components overflow the squares to infinity.
            get { return (float)Math.Sqrt(X * X + Y * Y + Z * Z); }
        }

        /// <summary>
        /// Масштабирует вектор на указанную величину.
        /// </summary>
        /// <param name="scalar">Значение масштабирования вектора.</param>
        /// <returns></returns>
        public Vector3D Multiply(double scalar)
        {
            // A negative scalar reverses the direction and 0 gives the zero vector. The length
            // scales by the absolute value of the scalar.
            return new Vector3D(X * scalar, Y * scalar, Z * scalar);
        }

        /// <summary>
        /// Приводит вектор к точке.
        /// </summary>
        /// <param name="vector">Исходный вектор.</param>
        public static implicit operator Point3D(Vector3D vector)
        {
            // This is implicit because all three components are copied without loss.
            return new Point3D(vector.X, vector.Y, vector.Z);
        }
    }
}
