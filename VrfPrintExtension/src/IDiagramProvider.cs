/*
 * Produces report diagrams: per-system piping and wiring diagrams sized to a given area, legacy
 * system diagrams, the project wiring diagram and the choice between principle and mounting
 * layout.
 */
using System.Collections.Generic;
using Vrf.Core;

namespace VrfPrintExtension
{
    public interface IDiagramProvider
    {
        SchemaDiagram GetProjectWiringDiagram();

        IEnumerable<SchemaDiagram> GetPipingDiagrams(SystemModel sourceObject, float width, float height);

        IEnumerable<SchemaDiagram> GetWiringDiagrams(SystemModel sourceObject, float width, float height);

        SchemaDiagram GetPipingLegacyDiagram(SystemModel sourceObject);
        SchemaDiagram GetWiringLegacyDiagram(SystemModel sourceObject, int legendHeight);

        bool IsPrincipleDiagram(SystemModel sourceObject);
    }
}
