using Vrf.Core;
using static Vrf.Design.Drawing;

namespace LanriDor.Design.Visuals
{
    /// <summary>
    /// Rozhraní pro specifikaci prvků nacházejících se v návrhu systému.
    /// </summary>
    internal interface IVrfVisual<out TModel> where TModel : IVrfEntityModel
    {
        /// <summary>
        /// Vrstva prvku (Relativní pozice)
        /// </summary>
        Layer Layer { get; }

        /// <summary>
        /// The data model behind this visual.
        /// </summary>
        TModel Model { get; }
    }
}
