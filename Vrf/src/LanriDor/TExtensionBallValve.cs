/*
 * Clones an extension ball valve by copying only its pipe reference and extension flags; position,
 * image and other inherited fields start at defaults.
 */
using System;
using Vrf;

namespace LanriDor
{
	/// <summary>
	/// Summary description for TExtensionBallValve.
	/// </summary>
	public sealed class TExtensionBallValve : TBallValve, ICloneable<TExtensionBallValve>, ICloneable
	{
        public new TExtensionBallValve Clone()
        {
            var cloned = new TExtensionBallValve();
            cloned.Pipe = Pipe;
            cloned.ExtensionFlags = ExtensionFlags;

            return cloned;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
	}
}
