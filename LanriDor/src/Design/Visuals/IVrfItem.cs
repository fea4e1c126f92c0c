using System.Drawing;
using Vrf.Core;
using Vrf.Design;

namespace LanriDor.Design.Visuals
{
    /// <summary>
    /// Rozhraní pro specifikaci položek v DDC systému.
    /// </summary>
    /// <typeparam name="TModel"></typeparam>
    internal interface IVrfItem<out TModel> : IVrfVisual<TModel> where TModel : IVrfItemModel
    {
        /// <summary>
        /// Tells whether pipes or wires can attach to this item.
        /// </summary>
        bool CanConnectToCommunications { get; }

        bool CanBeRomovedByUser { get; }

        /// <summary>
        /// Vrátí pozic pro umístění ukazatele upozornění na problém v systému.
        /// </summary>
        /// <param name="viewport"></param>
        /// <returns></returns>
        Vrf.Point2D GetWarningLocation(IViewport viewport);
    }

    internal interface IVrfUnit<out TModel> : IVrfItem<TModel>, IMovable where TModel : IVrfUnitModel
    {
        /// <summary>
        /// The unit's extent, used together with moving.
        /// </summary>
        Vrf.Rectangle Bounds { get; }
        Color Color { get; }
    }
}
