/*
 * Declares a toolbox list item that shows text and an image and always passes −1 as the base's
 * third argument.
 */
namespace LanriDor.Components
{
	internal sealed class TextToolboxItem : TListItem
	{
		public TextToolboxItem(string text,TImageObject imageObject) : base(text,imageObject,-1)
		{
			
		}
	}
}
