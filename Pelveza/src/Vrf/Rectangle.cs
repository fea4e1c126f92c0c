using System;
using System.Drawing;

namespace Vrf
{
    /// <summary>
    /// Прямоугольник на плоскости с координатами и размерами двойной точности.<para/>
    /// Y растет вниз: Top = Y, Bottom = Y + Height.
    /// </summary>
    [Serializable]
    public struct Rectangle : IEquatable<Rectangle>
    {
        #region Поля

        /// <summary>
        /// Пустой прямоугольник.
        /// </summary>
        public static readonly Rectangle Empty = new Rectangle();

        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует прямоугольник с указанными координатами и размерами.
        /// </summary>
        /// <param name="x">X-координата левого верхнего угла.</param>
        /// <param name="y">Y-координата левого верхнего угла.</param>
        /// <param name="width">Ширина.</param>
        /// <param name="height">Высота.</param>
        public Rectangle(double x, double y, double width, double height)
            : this()
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Инициализирует прямоугольник с указанными положением и размером.
        /// </summary>
        /// <param name="location">Левый верхний угол.</param>
        /// <param name="size">Размер.</param>
        public Rectangle(Point2D location, Size2D size)
            : this(location.X, location.Y, size.Width, size.Height)
        {
        }

        #endregion

        #region Свойства

        /// <summary>
        /// X-координата левого верхнего угла.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y-координата левого верхнего угла.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Ширина.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Высота.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Левый верхний угол.
        /// </summary>
        public Point2D Location
        {
            get { return new Point2D(X, Y); }
            set
            {
                X = value.X;
                Y = value.Y;
            }
        }

        /// <summary>
        /// Размер.
        /// </summary>
        public Size2D Size
        {
            get { return new Size2D(Width, Height); }
            set
            {
                Width = value.Width;
                Height = value.Height;
            }
        }

        /// <summary>
        /// Левая граница.
        /// </summary>
        public double Left
        {
            get { return X; }
        }

        /// <summary>
        /// Верхняя граница.
        /// </summary>
        public double Top
        {
            get { return Y; }
        }

        /// <summary>
        /// Правая граница.
        /// </summary>
        public double Right
        {
            get { return X + Width; }
        }

        /// <summary>
        /// Нижняя граница.
        /// </summary>
        public double Bottom
        {
            get { return Y + Height; }
        }

        /// <summary>
        /// Углы прямоугольника по часовой стрелке (в экранных координатах), начиная с левого верхнего.
        /// </summary>
        public Point2D[] Corners
        {
            get
            {
                return new[] {
                    new Point2D(Left, Top),
                    new Point2D(Right, Top),
                    new Point2D(Right, Bottom),
                    new Point2D(Left, Bottom)
                };
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Прямоугольник по координатам границ.
        /// </summary>
        private static Rectangle FromLTRB(double left, double top, double right, double bottom)
        {
            return new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Находится ли точка внутри прямоугольника (левая и верхняя границы включаются, правая и нижняя - нет).
        /// </summary>
        /// <param name="point">Точка.</param>
        public bool Contains(Point2D point)
        {
            return Contains(point.X, point.Y);
        }

        private bool Contains(double x, double y)
        {
            return x >= Left && x < Right && y >= Top && y < Bottom;
        }

        /// <summary>
        /// Находится ли прямоугольник целиком внутри этого прямоугольника.
        /// </summary>
        /// <param name="rect">Прямоугольник.</param>
        public bool Contains(Rectangle rect)
        {
            return rect.Left >= Left && rect.Right <= Right && rect.Top >= Top && rect.Bottom <= Bottom;
        }

        /// <summary>
        /// Пересекается ли прямоугольник с указанным (касание границами пересечением не считается).
        /// </summary>
        /// <param name="rect">Прямоугольник.</param>
        public bool IntersectsWith(Rectangle rect)
        {
            return rect.Left < Right && rect.Right > Left && rect.Top < Bottom && rect.Bottom > Top;
        }

        /// <summary>
        /// Расширяет прямоугольник на указанные величины с каждой стороны.
        /// </summary>
        public void Inflate(double x, double y)
        {
            X -= x;
            Y -= y;
            Width += 2 * x;
            Height += 2 * y;
        }

        /// <summary>
        /// Смещает прямоугольник.
        /// </summary>
        public void Offset(double x, double y)
        {
            X += x;
            Y += y;
        }

        /// <summary>
        /// Смещает прямоугольник на координаты точки.
        /// </summary>
        public void Offset(Point2D offset)
        {
            Offset(offset.X, offset.Y);
        }

        /// <summary>
        /// Наименьший прямоугольник, содержащий оба прямоугольника.
        /// </summary>
        public static Rectangle Union(Rectangle rect1, Rectangle rect2)
        {
            return FromLTRB(
                Math.Min(rect1.Left, rect2.Left),
                Math.Min(rect1.Top, rect2.Top),
                Math.Max(rect1.Right, rect2.Right),
                Math.Max(rect1.Bottom, rect2.Bottom));
        }

        /// <summary>
        /// Пересечение двух прямоугольников; пустой прямоугольник, если они не пересекаются.
        /// </summary>
        public static Rectangle Intersect(Rectangle rect1, Rectangle rect2)
        {
            var intersection = FromLTRB(
                Math.Max(rect1.Left, rect2.Left),
                Math.Max(rect1.Top, rect2.Top),
                Math.Min(rect1.Right, rect2.Right),
                Math.Min(rect1.Bottom, rect2.Bottom));
            return intersection.Width >= 0 && intersection.Height >= 0 ? intersection : Empty;
        }

        /// <inheritdoc />
        public bool Equals(Rectangle other)
        {
            return X.Equals(other.X) && Y.Equals(other.Y) && Width.Equals(other.Width) && Height.Equals(other.Height);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is Rectangle && Equals((Rectangle)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return Location.GetHashCode() ^ (Size.Width.GetHashCode() * 31) ^ (Size.Height.GetHashCode() * 397);
        }

        #endregion

        #region Операторы

        /// <summary>
        /// Сравнивает два прямоугольника.
        /// </summary>
        public static bool operator ==(Rectangle rect1, Rectangle rect2)
        {
            return rect1.Equals(rect2);
        }

        /// <summary>
        /// Сравнивает два прямоугольника.
        /// </summary>
        public static bool operator !=(Rectangle rect1, Rectangle rect2)
        {
            return !rect1.Equals(rect2);
        }

        /// <summary>
        /// Прямоугольник с одинарной точностью.
        /// </summary>
        public static explicit operator RectangleF(Rectangle rect)
        {
            return new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }

        /// <summary>
        /// Прямоугольник двойной точности из прямоугольника с одинарной точностью (без потерь).
        /// </summary>
        public static implicit operator Rectangle(RectangleF rect)
        {
            return new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
        }

        /// <summary>
        /// Прямоугольник двойной точности из целочисленного прямоугольника (без потерь).
        /// </summary>
        public static implicit operator Rectangle(System.Drawing.Rectangle rect)
        {
            return new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
        }

        /// <summary>
        /// Целочисленный прямоугольник (дробные части отбрасываются).
        /// </summary>
        public static explicit operator System.Drawing.Rectangle(Rectangle rect)
        {
            return new System.Drawing.Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
        }

        #endregion
    }
}
