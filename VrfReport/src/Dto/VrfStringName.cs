using System;

using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
	/// <summary>
	/// Добавляет к названию еще и значение.
	/// </summary>
	public class VrfStringName : VrfString
	{
		private string value;

		/// <summary>
		/// Создает новый экземпляр класса <see cref="VrfStringName"/>.
		/// </summary>
		/// <param name="type">Тип.</param>
		public VrfStringName(VrfLocalization type)
            : base(type, String.Empty)
        {
            // The base value is always empty; the text is kept here and appended to Name.
            this.value = String.Empty;
        }

        /// <summary>
		/// Создает новый экземпляр класса <see cref="VrfStringName"/>.
		/// </summary>
		/// <param name="type">Тип.</param>
		/// <param name="value">Значение.</param>
        public VrfStringName(VrfLocalization type, string value)
            : base(type, String.Empty)
        {
            this.value = value;
        }

        public override string Value
        {
            get
            {
                // With no text only the label is shown; otherwise label and text are joined by a
                // space, e.g. "Unit" and "2" give "Unit 2".
                if (value.Equals(String.Empty))
                    return Name;

                return String.Format("{0} {1}", Name, value);
            }
        }

        /// <summary>
        /// Gives the same text as Value.
        /// </summary>
        public override string ToString()
        {
            if (value.Equals(String.Empty))
                return Name;

            return String.Format("{0} {1}", Name, value);
        }
	}
}
