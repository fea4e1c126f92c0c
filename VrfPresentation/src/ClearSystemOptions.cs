/*
 * Independent switches, one per kind of system content, from units and pipes to floors and texts;
 * all are false by default.
 */
namespace Vrf.Presentation
{
	public struct ClearSystemOptions
	{
		public bool OutdoorUnits;
		public bool IndoorUnits;
		public bool Solenoids;
		public bool Pipes;
		public bool Wires;
		public bool InterfaceAdaptors;
		public bool Floors;
		public bool Rooms;
		public bool Groups;
		public bool BallValves;
		public bool ExtensionBallValves;
		public bool UnitControllers;
		public bool SplitSystemType;
		public bool Texts;
	}
}
