namespace Vrf
{
    /// <summary>
    /// Хранилище объектов.
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    public interface IObjectStorage<in TKey, out TValue> where TKey : class
    {
        /// <summary>
        /// Возвращает ранее созданный объект по его ключу. Если такого объекта нет, то создаёт новый.
        /// </summary>
        /// <param name="key">Ключ объекты.</param>
        /// <returns>Хранимый объект.</returns>
        TValue Get(TKey key);

        /// <summary>
        /// Удаляет связь с ранее выданным объектом. Если другие объекты тоже думают,
        /// что они имеют права на этот объект, то объекты будет удалён, когда такая же команда
        /// поступит от последнего утяжителя.
        /// </summary>
        /// <param name="key"></param>
        void Release(TKey key);
    }
}
