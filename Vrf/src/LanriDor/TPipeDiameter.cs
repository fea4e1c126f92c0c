namespace LanriDor
{
	/// <summary>
	/// Summary description for TPipeDiameter.
	/// </summary>
	public class TPipeDiameter
	{
		/// <summary>
		/// Used as a dictionary key for the charge lookup, so it must equal the table's float key
		/// exactly.
		/// </summary>
		public float Diameter;
        public float Length;
		public TPipeDiameter()
		{
		}
	}
}
