/*
 * Enumerates the kinds of diagram a report can carry, with Unknown as the first member and
 * therefore the default value.
 */
namespace Vrf.Report.Dto
{
    public enum DiagramType
    {
        Unknown,
        PrinciplePipingDiagram,
        PrincipleWiriringDiagram,
        MountingPipingDiagram,
        MountingWiriringDiagram,
        PipingDiagram,
        SystemWiringDiagram,
        ProjectWiringDiagram,
        CoolingCapacity,
        HeatingCapacity,
        SystemSchema
    }
}
