namespace Vrf.Core
{
    /// <summary>
    /// Интерфейс управления соединением с элементом.
    /// Внимание! Должен быть закрытым для внешних сборок.
    /// </summary>
    /// <typeparam name="TItem">Тип элемента модели.</typeparam>
    internal interface ISetConnection<in TItem> where TItem : VrfItemModel
    {
        /// <summary>
        /// Устанавливает связь данного подключения с элементом модели.
        /// </summary>
        TItem Item { set; }
    }
}
