using System.Drawing;

namespace Vrf
{
    /// <summary>
    /// Структура, предназначенная для хранения размеров, выраженных в двойной точности, с плавающей точкой.
    /// </summary>
    public struct Size2D
    {
        #region Поля

        /// <summary>
        /// Пустой размер.
        /// </summary>
        public static readonly Size2D Empty = new Size2D(0, 0);        

        #endregion

        #region Свойства        

        /// <summary>
        /// Размер по оси X.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Размер по оси Y.
        /// </summary>
        public double Height { get; set; }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует размер с указанными координатами.
        /// </summary>
        /// <param name="width">X-координата создаваемой точки.</param>
        /// <param name="height">Y-координата создаваемой точки.</param>
        public Size2D(double width, double height)
            : this()
        {
            // The : this() call is needed before assigning auto-properties in a struct
            // constructor.
            Width = width;
            Height = height;
        }

        #endregion

        #region Операторы

        /// <summary>
        /// Суммирует два размера.
        /// </summary>
        /// <param name="size1">Размер первого объекта.</param>
        /// <param name="size2">Размер второго объекта.</param>
        /// <returns>Результат суммирования.</returns>
        public static Size2D operator +(Size2D size1, Size2D size2)
        {
            // Sizes are added axis by axis, with no clamping or validation.
            return new Size2D(size1.Width + size2.Width, size1.Height + size2.Height);
        }

        /// <summary>
        /// Вычисляет разность двух размеров.
        /// </summary>
        /// <param name="size1">Размер первого объекта.</param>
        /// <param name="size2">Размер второго объекта.</param>
        /// <returns>Результат разности.</returns>
        public static Size2D operator -(Size2D size1, Size2D size2)
        {
            // Negative results are not rejected, for example (3, 4) - (5, 1) = (-2, 3).
            return new Size2D(size1.Width - size2.Width, size1.Height - size2.Height);
        }

        /// <summary>
        /// Декартово представление размера.
        /// </summary>
        /// <param name="size">Исходный размер.</param>
        /// <returns>Декартово представление размера.</returns>
        public static implicit operator Size2D(SizeF size)
        {
            // This is implicit because every float converts to double exactly.
            return new Size2D(size.Width, size.Height);
        }

        /// <summary>
        /// Декартово представление размера.
        /// </summary>
        /// <param name="size">Исходный размер.</param>
        /// <returns>Декартово представление размера.</returns>
        public static explicit operator SizeF(Size2D size)
        {
            // This is explicit because double to float loses precision, and values beyond the
            // float range become infinity.
            return new SizeF((float)size.Width, (float)size.Height);
        }

        #endregion
    }
}
