/*
 * Exposes the legacy object that a model wraps; that object must be a class.
 */
namespace Vrf.Core
{
    public interface ILegacyModel<out TLegacyModel> where TLegacyModel : class
    {
        TLegacyModel LegacyModel { get; }
    }
}
