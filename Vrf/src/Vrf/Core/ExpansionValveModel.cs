/*
 * Wraps a LanriDor ExternalExpansionValve as a system element, exposing its model name and code
 * read-only from the instance given at construction, which is never replaced afterwards.
 */
using LanriDor;

namespace Vrf.Core
{
    public sealed class ExpansionValveModel : SystemElementModel, ILegacyModel<ExternalExpansionValve>
    {
        private readonly ExternalExpansionValve _legacyModel;

        public ExpansionValveModel(ExternalExpansionValve externalExpansionValve)
        {
          _legacyModel = externalExpansionValve;
        }

        public string ModelName
        {
          // The name comes from the wrapped valve's Model property.
          get { return LegacyModel.Model; }
        }

        public int Code
        {
            get { return LegacyModel.Code; }
        }

        public ExternalExpansionValve LegacyModel
        {
            get { return _legacyModel; }
        }
    }
}
