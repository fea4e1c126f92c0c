using System.Drawing;

namespace Vrf
{
    /// <summary>
    /// ViewPort.
    /// </summary>
    public interface IViewport
    {
        #region Свойства

        /// <summary>
        /// Текущая координатная система ViewPort'а.
        /// </summary>
        ICoordinateSystem CoordinateSystem { get; }

        /// <summary>
        /// Прямоугольная область просмотра.
        /// </summary>
        Rectangle Bounds { get; }

        /// <summary>
        /// Радиус присоединения.
        /// </summary>
        double SnapDistance { get; }

        /// <summary>
        /// Запущен ли VP слишком медленно.
        /// </summary>
        bool IsRunningSlowly { get; }

        /// <summary>
        /// В медленном режиме.
        /// </summary>
        bool IsSlowRenderMode { get; set; }
        #endregion

        #region Методы

        /// <summary>
        /// Перемещение экрана по заданным координатам.
        /// </summary>
        /// <param name="worldPoint">Точка, которую нужно центрировать на экране.</param>
        /// <param name="screenPoint">Точка на экране, которую нужно центрировать (по умолчанию центр экрана).</param>
        void MoveToPoint(Point2D worldPoint, Point2D? screenPoint=null);

        #endregion
    }
}
