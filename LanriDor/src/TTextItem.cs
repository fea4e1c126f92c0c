/*
 * A positioned text entry with a drawing size that copies itself field by field.
 */
using System;

namespace LanriDor
{
    public class TTextItem : TImageObject, Vrf.ICloneable<TTextItem>
	{
		public TTextItem() { }

		// this is the actual text that gets printed
        public string text;

        public float X, Y;
        public int drawWidth, drawHeight;

        #region ICloneable<TTextItem> Members

        public new TTextItem Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the same text string and any
            // inherited reference fields.
            return (TTextItem)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
