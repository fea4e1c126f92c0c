/*
 * Keys naming adorner markers, such as warning icons and unconnected end points.
 */
namespace LanriDor.Design.Adorners
{
	public enum AdornerKeys
	{
        WarningIcon,
        RapValve,
		UnconnectedEndPoint,
		UnconnectedStartPoint,
		ExpansionValve,
		CoolingOnly,
		Group,
		AhuKitsInternalBranches,
        RootUnit
	}
}
