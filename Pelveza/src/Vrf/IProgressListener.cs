using System;

namespace Vrf
{
    /// <summary>
    /// Интерфейс, предназначенный для взаимодействия с индикатором выполнения операции.
    /// </summary>
    public interface IProgressListener : IDisposable
    {

        #region Свойства

        /// <summary>
        /// Заголовок мнимого прогресс бара.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Первая строка мнимого прогресс бара.
        /// </summary>
        string Line1 { get; set; }

        /// <summary>
        /// Вторая строка мнимого прогресс бара.
        /// </summary>
        string Line2 { get; set; }

        /// <summary>
        /// Третья строка мнимого прогресс бара.
        /// </summary>
        string Line3 { get; set; }

        /// <summary>
        /// Была ли операция отменена либо завершена.
        /// </summary>
        bool IsCanceled { get; }

        /// <summary>
        /// Задана ли определённость времени операции.
        /// </summary>
        bool IsIndefinite { get; set; }

        /// <summary>
        /// Был ли <see cref="IProgressListener"/> уже завершён.
        /// </summary>
        bool IsParentDisposed { get; }

        /// <summary>
        /// Завершённость.
        /// </summary>
        uint UnitsCompleted { get; }

        #endregion

        /// <summary>
        /// Запуск операции.
        /// </summary>
        /// <param name="unitsTotal">Сколько всего единиц процесса нужно выполнить.</param>
        void Start(uint unitsTotal);

        /// <summary>
        /// На сколько единиц продвинулась операция.
        /// </summary>
        /// <param name="units">Количество выполненных единиц процесса.</param>
        void Progress(uint units);

        /// <summary>
        /// Завершение операции.
        /// </summary>
        void Stop();

    }
}
