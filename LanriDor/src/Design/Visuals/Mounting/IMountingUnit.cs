/*
 * Mounting units are rotatable units whose bounds can be recomputed.
 */
using Vrf.Core;
using Vrf.Design;

namespace LanriDor.Design.Visuals.Mounting
{
    internal interface IMountingUnit<out TModel> : IVrfUnit<TModel>, IRotatable where TModel : IVrfUnitModel
    {
        void RefreshBounds();
    }
}
