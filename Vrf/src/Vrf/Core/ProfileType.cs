namespace Vrf.Core
{
    /// <summary>
    /// Типы профилей.
    /// </summary>
    public enum ProfileType : byte
    {
        /// <summary>
        /// Неопределённый тип профиля.
        /// </summary>
        Undefined,

        /// <summary>
        /// Фиксирование профиля.
        /// </summary>
        Fixed,

        /// <summary>
        /// Пользовательский тип профиля.
        /// </summary>
        Custom
    }
}
