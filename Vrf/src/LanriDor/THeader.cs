namespace LanriDor
{
	/// <summary>
	/// Summary description for THeader.
	/// </summary>
	public sealed class THeader : TImageObject
	{
		public THeader()
		{
		}
	}
}
