/*
 * Abstract base for equipment units in a report: each setter wraps the raw string in a VrfString
 * tagged with its localization key, so Code, Type, Model, Qty, Price and UnitName can be replaced
 * only through their Set methods. QtyNumber, Id and PowerWiring are plain settable properties, and
 * QtyNumber is kept apart from the string Qty.
 */
using System;

using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
	#region ReportUnits

	/// <summary>
    /// Оборудование
    /// </summary>
    public abstract class ReportUnit : IReportUnit
    {
        public void SetCode(string value)
        {
            Code = new VrfString(VrfLocalization.Code, value);
        }
        /// Код
        public VrfString Code { get; private set; }

        public void SetType(string value)
        {
            Type = new VrfString(VrfLocalization.Type, value);
        }
        /// Тип
        public VrfString Type { get; private set; }

        /// <summary>
        /// Null or empty input skips the lookup; a model found as a key in HighCopMapping is
        /// replaced by its mapped value before wrapping, otherwise the input is stored as given.
        /// </summary>
        public void SetModel(string value)
        {
            string newValue;
            if (!string.IsNullOrEmpty(value) && VrfString.HighCopMapping.TryGetValue(value, out newValue))
            {
                value = newValue;
            }
            Model = new VrfString(VrfLocalization.Model, value);
        }
        /// Модель
        public VrfString Model { get; private set; }

        public void SetQty(string value)
        {
            Qty = new VrfString(VrfLocalization.Qty, value);
        }
        /// Количество
        public VrfString Qty { get; private set; }


        /// <summary>
        /// Unlike Qty, Price has no numeric counterpart.
        /// </summary>
        public void SetPrice(string value)
        {
            Price = new VrfString(VrfLocalization.Price, value);
        }

        public VrfString UnitName { get; private set; }

        public void SetUnitName(string value)
        {
            UnitName = new VrfString(VrfLocalization.UnitName, value);
        }

        /// <summary>
        /// Количество числом
        /// </summary>
        public double QtyNumber { get; set; }

        /// Идентификатор
        public int Id { get; set; }

        /// Цена
        public VrfString Price { get; private set; }

        public VrfPowerWiring PowerWiring { get; set; }
    }

	#endregion
}
