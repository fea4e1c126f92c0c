namespace Vrf.Design
{
    /// <summary>
    /// Представляет объект, позиция которого может изменяться.
    /// </summary>
    public interface IMovable
    {
        /// <summary>
        /// Возвращает положение объекта.
        /// </summary>
        /// <returns>
        /// Точка, определяющая координаты объекта.
        /// </returns>
        Point2D Location { get; }

        /// <summary>
        /// Перемещает позицию объекта.
        /// </summary>
        /// <param name="offset">
        /// Смещение, на которое переместится объект.
        /// </param>
        void Move(Size2D offset);
    }
}
