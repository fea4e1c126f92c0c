/*
 * Wraps one diagram of a system for the report. The diagram type is mapped to a localization
 * entry, which becomes the display name. Each constructor supplies only one picture source: a
 * ready image or a drawing object. DiagramId bundles the system id, the localization id, the
 * drawer and the image into a fresh DiagramInfo on each read, and Legends is left for callers to
 * set.
 */
using System.Drawing;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportDiagram : IReportDiagram {

        public ReportDiagram(DiagramType type, Image diagram, int systemId) {
            Name = new VrfLocalizedString(intoVrfLocalization(type));
            Diagram = diagram;
            SystemId = systemId;
        }
        /// <summary>
        /// systemPartName defaults to null; this constructor leaves Diagram null, just as the
        /// image-based one leaves DiagramDrower and SystemPartName null.
        /// </summary>
        public ReportDiagram(DiagramType type, IDrawingDiagram diagramDrower, int systemId, string systemPartName = null) {
            Name = new VrfLocalizedString(intoVrfLocalization(type));
            DiagramDrower = diagramDrower;
            SystemId = systemId;
            SystemPartName = systemPartName;
        }

        public string SystemPartName { get; private set; }

        public IDrawingDiagram DiagramDrower { get; private set; }

        public int SystemId { get; set; }

        public DiagramInfo DiagramId
        {
            get
            {
                // A new object is built on every get, so setting its properties does not change
                // this instance; its DiagramType is filled from Name.LocalizationId.
                return new DiagramInfo { SystemId = SystemId, DiagramType = Name.LocalizationId, DiagramDrower = DiagramDrower, Diagram = Diagram };
            }
        }

        public VrfLocalizedString Name { get; private set; }

        public Image Diagram { get; private set; }
        public DiagramLegends Legends { get; set; }

        /// <summary>
        /// Maps each diagram type one to one onto the localization entry of the same name; any
        /// value not listed falls back to VrfLocalization.Unknown.
        /// </summary>
        private VrfLocalization intoVrfLocalization(DiagramType type) {
            switch (type) {
                case DiagramType.PrinciplePipingDiagram: 
                    return VrfLocalization.PrinciplePipingDiagram;
                case DiagramType.PrincipleWiriringDiagram: 
                    return VrfLocalization.PrincipleWiriringDiagram;
                case DiagramType.MountingPipingDiagram: 
                    return VrfLocalization.MountingPipingDiagram;
                case DiagramType.MountingWiriringDiagram: 
                    return VrfLocalization.MountingWiriringDiagram;
                case DiagramType.PipingDiagram: 
                    return VrfLocalization.PipingDiagram;
                case DiagramType.SystemWiringDiagram: 
                    return VrfLocalization.SystemWiringDiagram;
                case DiagramType.ProjectWiringDiagram: 
                    return VrfLocalization.ProjectWiringDiagram;
                default: return VrfLocalization.Unknown;
            }

        }
    }
}
