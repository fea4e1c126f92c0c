using System.Collections.Generic;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Данные о типе выбора свойства, считанного из DXF.
    /// </summary>
    internal sealed class DxfChoiceTypeInfo : DxfTypeInfo
    {
        /// <summary>
        /// Кодовый ключ выбора.
        /// </summary>
        private readonly short _choiceKey;
        /// <summary>
        /// Возможные варианты типа.
        /// </summary>
        private readonly IDictionary<int, DxfTypeInfo> _choiceTypes;

        /// <summary>
        /// Инициализация экземпляра.
        /// </summary>
        /// <param name="choiceKey">Кодовый ключ выбора.</param>
        /// <param name="choiceTypes">Информация о типах выбора.</param>
        public DxfChoiceTypeInfo(short choiceKey, IDictionary<int, DxfTypeInfo> choiceTypes)
        {
            _choiceKey = choiceKey;
            _choiceTypes = choiceTypes;
        }

        /// <summary>
        /// Кодовый ключ типа.
        /// </summary>
        public override short Key
        {
            get { return _choiceKey; }
        }

        /// <summary>
        /// Создание информации о типе в зависимости от значения выбора.
        /// </summary>
        /// <param name="choiceValue">Значение выбора.</param>
        /// <returns>Выбранный тип</returns>
        public DxfTypeInfo ChooseType(int choiceValue)
        {
            // An unlisted choice value throws KeyNotFoundException rather than returning null.
            return _choiceTypes[choiceValue];
        }
    }
}
