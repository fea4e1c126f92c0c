/*
 * Contract for controller data with a settable integer Id and its TSCentralController data object.
 */
using LanriDor;

namespace ValnoVo
{
	public interface ITCCData_DBMapped
	{
		int Id
		{
			get;
			set;
		}

		TSCentralController DataObject
		{
			get;
		}
	}
}
