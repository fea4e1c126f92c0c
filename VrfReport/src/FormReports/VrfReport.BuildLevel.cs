namespace Vrf.Report.Dto
{
	/// <summary>
	/// Build stages in order, from page initialization (0) to final (1).
	/// </summary>
	public enum BuildLevel
	{
		/// <summary>
		/// Нулевой уровень построения
		/// </summary>
		InitializePage = 0,

		/// <summary>
		/// Конечный уровень построения
		/// </summary>
		Final = 1,
	}

}
