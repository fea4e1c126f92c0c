using System.Collections.Generic;
namespace Vrf.Design
{
    /// <summary>
    ///  Предоставляет данные для события <see cref="Drawing.VisualsAdd"/> и <see cref="Drawing.VisualsRemove"/>.
    /// </summary>
    public sealed class VisualsEventArgs : System.EventArgs
    {
        /// <summary>
        /// Stored as given, with no copy or null check. A lazy sequence is enumerated anew by each
        /// reader.
        /// </summary>
        private readonly IEnumerable<Visual> _visuals;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="VisualsEventArgs"/> с заданной коллекцией визуалов.
        /// </summary>
        /// <param name="visuals">
        /// Коллекция визуалов, для которых инициализируется новый экземпляр класса <see cref="VisualsEventArgs"/>.
        /// </param>
        public VisualsEventArgs(IEnumerable<Visual> visuals)
        {
            _visuals = visuals;
        }

        /// <summary>
        /// Возвращает коллекцию визуалов, связаных с обрабатываемым событием.
        /// </summary>
        /// <returns>
        /// Коллекция визуалов, связаных с обрабатываемым событием.
        /// </returns>
        public IEnumerable<Visual> Visuals
        {
            // This returns the same instance that was passed in, so changes the caller makes to a
            // mutable collection stay visible here.
            get { return _visuals; }
        }
    }
}
