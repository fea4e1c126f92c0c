namespace Vrf.Report.Subreports
{
    /// <summary>
    /// The system's principle and mounting diagrams (MountingDiagrams), one per page.
    /// </summary>
    public class PrincipleDiagramPage : DiagramPage
    {
        public PrincipleDiagramPage() : base("MountingDiagrams")
        {
        }
    }
}
