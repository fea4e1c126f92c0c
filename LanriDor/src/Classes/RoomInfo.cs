/*
 * Read-only pairing of a room view model with an IndoorsCount number, both fixed at construction.
 */
using Vrf.Presentation.ViewModels;

namespace LanriDor.Classes
{
	public sealed class RoomInfo
	{
		public RoomInfo(RoomViewModel room, int indoorsCount)
		{
			Room = room;
			IndoorsCount = indoorsCount;
		}

		public RoomViewModel Room { get; private set; }
		public int IndoorsCount { get; private set; }
	}
}
