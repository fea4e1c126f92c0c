using System;

namespace Vrf
{
    /// <summary>
    /// Интерфейс, предназначенный для поддержки клонирования, которое создает новый экземпляр класса с таким же
    /// значением, что и существующий экземпляр.
    /// </summary>
    /// <typeparam name="TClone">Тип клонируемого объекта.</typeparam>
    public interface ICloneable<out TClone> : ICloneable
    {
        /// <summary>
        /// Создаёт новый объект, являющийся копией текущего экземпляра.
        /// </summary>
        /// <returns>Новый объект, являющийся копией данного экземпляра.</returns>
        TClone Clone();
    }
}
