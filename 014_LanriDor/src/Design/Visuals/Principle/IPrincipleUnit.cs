using Vrf.Core;

namespace LanriDor.Design.Visuals.Principle
{
    /// <summary>
    /// A unit drawn on the principle schema.
    /// </summary>
    internal interface IPrincipleUnit<out TModel> : IVrfUnit<TModel> where TModel : IVrfUnitModel
    {
    }
}
