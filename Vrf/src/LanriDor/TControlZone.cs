namespace LanriDor
{
	public sealed class TControlZone
	{
		public int zoneID;
		public int controlID;	// unique number
		public int displayID;	// zone 1.2 is on display 3
		
		public override string ToString()
		{
			 // Shows the display first, then the zone, so zone 2 on display 3 reads "3.2".
			 return displayID.ToString() + "." + zoneID.ToString(); 
		}
		
	}
}
