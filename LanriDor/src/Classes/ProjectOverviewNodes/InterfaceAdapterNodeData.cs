/*
 * Tree-node data for an interface adaptor. The model name becomes the node name, canBeRoot is
 * turned off, and both the image index and the description are computed from the stored adaptor
 * each time they are read.
 */
using Vrf.Core;

namespace LanriDor.Classes.ProjectOverviewNodes
{
    public sealed class InterfaceAdapterNodeData : ValnoVo.TCCData
    {
        public InterfaceAdapterNodeData(InterfaceAdaptorModel adapter)
            : base(adapter.ModelName, eCCType.Controller, false)
        {
            canBeRoot = false;
            Adapter = adapter;
        }

        public InterfaceAdaptorModel Adapter { get; private set; }

        public override int IMAGE_INDEX
        {
            get { return Adapter.SCtype; }
        }

        public override string DESCRIPTION
        {
            // Translated label 1450, a colon, then the model name; for example, a model named "M1"
            // shows as "label: M1".
            get { return string.Format("{0}: {1}", TSApplication.Instance.translator.getString(1450), Adapter.ModelName); }
        }
    }
}
