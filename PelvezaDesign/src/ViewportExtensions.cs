using System.Collections.Generic;

namespace Vrf.Design
{
    /// <summary>
    /// Представляет набор методов расширения для типа <see cref="IViewport"/>.
    /// </summary>
    public static class ViewportExtensions
    {
        #region World extensions

        /// <summary>
        /// Преобразует экранную длину в мировую.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать экранную длину в мировую.
        /// </param>
        /// <param name="screenLength">
        /// Экранная длина, которую необходимо преобразовать в мировую.
        /// </param>
        /// <returns>
        /// Объект <see cref="System.Double"/>, представляющий мировую длину, соответствующую заданной экранной длине.
        /// </returns>
        public static double ToWorld(this IViewport viewport, double screenLength)
        {
            // A scalar length is converted as a square size, and only the width is kept. This
            // assumes the same scale on both axes. If the scales differ, the height scale is
            // ignored.
            return viewport.CoordinateSystem.ToWorld(new Size2D(screenLength, screenLength)).Width;
        }

        /// <summary>
        /// Преобразует экранный размер в мировой.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать экранный размер в мировой.
        /// </param>
        /// <param name="screenSize">
        /// Экранный размер, который необходимо преобразовать в мировой.
        /// </param>
        /// <returns>
        /// Объект <see cref="Size2D"/>, представляющий мировую размер, соответствующий заданному экранному размеру.
        /// </returns>
        public static Size2D ToWorld(this IViewport viewport, Size2D screenSize)
        {
            // Sizes carry no position, so only scale applies, not the origin offset.
            return viewport.CoordinateSystem.ToWorld(screenSize);
        }

        /// <summary>
        /// Преобразует экранную точку в мировую.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать экранную точку в мировую.
        /// </param>
        /// <param name="screenPoint">
        /// Экранная точка, которую необходимо преобразовать в мировую.
        /// </param>
        /// <returns>
        /// Объект <see cref="Point2D"/>, представляющий мировую точку, соответствующую заданной экранной точке.
        /// </returns>
        public static Point2D ToWorld(this IViewport viewport, Point2D screenPoint)
        {
            // Unlike a size, a point is also shifted by the origin of the coordinate system.
            return viewport.CoordinateSystem.ToWorld(screenPoint);
        }

        /// <summary>
        /// Преобразует пару экранных точек в мировые.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать пару экранных точек в мировые.
        /// </param>
        /// <param name="screenPoints">
        /// Пара экранных точек, которую необходимо преобразовать в мировые.
        /// </param>
        /// <returns>
        /// Объект <see cref="Pair{Point2D}"/>, содержащий мировые точки, соответствующие заданной паре экранных точек.
        /// </returns>
        public static Pair<Point2D> ToWorld(this IViewport viewport, Pair<Point2D> screenPoints)
        {
            // Each point of the pair is converted on its own.
            return viewport.CoordinateSystem.ToWorld(screenPoints);
        }

        /// <summary>
        /// Преобразует последовательность экранных точек в последовательность мировых.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать экранные точки в мировые.
        /// </param>
        /// <param name="screenPoints">
        /// Последовательность экранных точек, которую необходимо преобразовать в последовательность мировых.
        /// </param>
        /// <returns>
        /// Последовательность объектов <see cref="Point2D"/>, представляющих мировые точки, соответствующие 
        /// заданным экранным точкам.
        /// </returns>
        public static IEnumerable<Point2D> ToWorld(
            this IViewport viewport, IEnumerable<Point2D> screenPoints)
        {
            // The conversion is deferred. Points are converted only when the result is enumerated,
            // using the coordinate system as it is at that time.
            return viewport.CoordinateSystem.ToWorld(screenPoints);
        }

        /// <summary>
        /// Преобразует экранный вектор в мировой.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать экранный вектор в мировой.
        /// </param>
        /// <param name="screenVector">
        /// Экранный вектор, который необходимо преобразовать в мировой.
        /// </param>
        /// <returns>
        /// Объект <see cref="Pelveza.Mathematics.Vector2D"/>, представляющий мировой вектор, соответствующий заданному 
        /// экранному вектору.
        /// </returns>
        public static Vector2D ToWorld(this IViewport viewport, Vector2D screenVector)
        {
            // Delegates to the vector conversion of the coordinate system, which is kept apart
            // from the point conversion.
            return viewport.CoordinateSystem.ToWorld(screenVector);
        }

        /// <summary>
        /// Преобразует экранный прямоугольник в мировой.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать экранный прямоугольник в мировой.
        /// </param>
        /// <param name="screenRect">
        /// Экранный прямоугольник, который необходимо преобразовать в мировой.
        /// </param>
        /// <returns>
        /// Объект <see cref="Rectangle"/>, представляющий мировой прямоугольник, 
        /// соответствующий заданному экранному прямоугольнику.
        /// </returns>
        public static Rectangle ToWorld(this IViewport viewport, Rectangle screenRect)
        {
            // The result is normalized to a non-negative width and height, even when an axis is
            // inverted.
            return viewport.CoordinateSystem.ToWorld(screenRect);
        }

        #endregion

        #region Screen extensions

        /// <summary>
        /// Преобразует мировую длину в экранную.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать мировую длину в экранную.
        /// </param>
        /// <param name="worldLength">
        /// Мировая длина, которую необходимо преобразовать в экранную.
        /// </param>
        /// <returns>
        /// Объект <see cref="System.Double"/>, представляющий экранную длину, соответствующую заданной мировой длине.
        /// </returns>
        public static double ToScreen(this IViewport viewport, double worldLength)
        {
            // This mirrors the scalar world conversion: a square size is converted and only its
            // width is returned, so uniform scaling is assumed.
            return viewport.CoordinateSystem.ToScreen(new Size2D(worldLength, worldLength)).Width;
        }

        /// <summary>
        /// Преобразует мировой размер в экранный.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать мировой размер в экранный.
        /// </param>
        /// <param name="worldSize">
        /// Мировой размер, который необходимо преобразовать в экранный.
        /// </param>
        /// <returns>
        /// Объект <see cref="Size2D"/>, представляющий экранный размер, соответствующий заданному мировому размеру.
        /// </returns>
        public static Size2D ToScreen(this IViewport viewport, Size2D worldSize)
        {
            // A size is scaled only; the origin does not affect it.
            return viewport.CoordinateSystem.ToScreen(worldSize);
        }

        /// <summary>
        /// Преобразует мировую точку в экранную.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать мировую точку в экранную.
        /// </param>
        /// <param name="worldPoint">
        /// Мировая точка, которую необходимо преобразовать в экранную.
        /// </param>
        /// <returns>
        /// Объект <see cref="Point2D"/>, представляющий экранную точку, соответствующую заданной мировой точке.
        /// </returns>
        public static Point2D ToScreen(this IViewport viewport, Point2D worldPoint)
        {
            // A point is scaled and also shifted by the origin.
            return viewport.CoordinateSystem.ToScreen(worldPoint);
        }

        /// <summary>
        /// Преобразует пару мировых точек в экранные.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать пару мировых точек в экранные.
        /// </param>
        /// <param name="worldPoints">
        /// Пара мировых точек, которую необходимо преобразовать в экранные.
        /// </param>
        /// <returns>
        /// Объект <see cref="Pair{PointF}"/>, содержащий экранные точки, соответствующие заданной паре мировых точек.
        /// </returns>
        public static Pair<Point2D> ToScreen(this IViewport viewport, Pair<Point2D> worldPoints)
        {
            // Each of the two points is converted on its own.
            return viewport.CoordinateSystem.ToScreen(worldPoints);
        }

        /// <summary>
        /// Преобразует последовательность мировых точек в последовательность экранных.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать мировые точки в экранные.
        /// </param>
        /// <param name="worldPoints">
        /// Последовательность мировых точек, которую необходимо преобразовать в последовательность экранных.
        /// </param>
        /// <returns>
        /// Последовательность объектов <see cref="System.Drawing.PointF"/>, представляющих экранные точки, соответствующие 
        /// заданным мировым точкам.
        /// </returns>
        public static IEnumerable<System.Drawing.PointF> ToScreen(
            this IViewport viewport, IEnumerable<System.Drawing.PointF> worldPoints)
        {
            // Each point is converted through Point2D and back to PointF, so precision beyond
            // float is lost in the result.
            return viewport.CoordinateSystem.ToScreen(worldPoints);
        }

        /// <summary>
        /// Преобразует последовательность мировых точек в последовательность экранных.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать мировые точки в экранные.
        /// </param>
        /// <param name="worldPoints">
        /// Последовательность мировых точек, которую необходимо преобразовать в последовательность экранных.
        /// </param>
        /// <returns>
        /// Последовательность объектов <see cref="Point2D"/>, представляющих экранные точки, соответствующие 
        /// заданным мировым точкам.
        /// </returns>
        public static IEnumerable<Point2D> ToScreen(
            this IViewport viewport, IEnumerable<Point2D> worldPoints)
        {
            // Evaluation is deferred, so a later change of zoom or origin affects a result that
            // has not been enumerated yet.
            return viewport.CoordinateSystem.ToScreen(worldPoints);
        }

        /// <summary>
        /// Преобразует мировой вектор в экранный.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать мировой вектор в экранный.
        /// </param>
        /// <param name="worldVector">
        /// Мировой вектор, который необходимо преобразовать в экранный.
        /// </param>
        /// <returns>
        /// Объект <see cref="Pelveza.Mathematics.Vector2D"/>, представляющий экранный вектор, соответствующий заданному 
        /// мировому вектору.
        /// </returns>
        public static Vector2D ToScreen(this IViewport viewport, Vector2D worldVector)
        {
            // Delegates to the vector overload of the coordinate system.
            return viewport.CoordinateSystem.ToScreen(worldVector);
        }

        /// <summary>
        /// Преобразует мировой прямоугольник в экранный.
        /// </summary>
        /// <param name="viewport">
        /// Область видимости, в которой необходимо преобразовать мировой прямоугольник в экранный.
        /// </param>
        /// <param name="worldRect">
        /// Мировой прямоугольник, который необходимо преобразовать в экранный.
        /// </param>
        /// <returns>
        /// Объект <see cref="Rectangle"/>, представляющий экранный прямоугольник, 
        /// соответствующий заданному мировому прямоугольнику.
        /// </returns>
        public static Rectangle ToScreen(this IViewport viewport, Rectangle worldRect)
        {
            // The width and height are made non-negative after the conversion.
            return viewport.CoordinateSystem.ToScreen(worldRect);
        }

        #endregion
    }
}
