namespace Vrf.Design
{
    /// <summary>
    /// Представляет интерфейс области видимости.
    /// </summary>
    public interface IViewport
    {
        /// <summary>
        /// The coordinate system behind all screen and world conversion extensions.
        /// </summary>
        ICoordinateSystem CoordinateSystem { get; }

        /// <summary>
        /// The snap tolerance of this viewport.
        /// </summary>
        double SnapDistance { get; }

        /// <summary>
        /// Возвращает признак выполнения текущей операции с чертежом без обращения к поддержке обратной связи.
        /// </summary>
        bool IsRunningSlowly { get; }

        Rectangle Bounds { get; }
    }
}
