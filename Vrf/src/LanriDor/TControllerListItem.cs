/*
 * Pairs a controller type id with a display name, which ToString returns so list controls show the
 * name.
 */
namespace LanriDor
{
	public sealed class TControllerListItem : TImageObject
	{
	    private readonly string cName;
		public readonly int cID;

		public TControllerListItem(int controllerType, string controllerName)
		{
			cID = controllerType;
			cName = controllerName;
		}

		public override string ToString()
		{
			return cName;
		}

    }
}
