/*
 * Adapts the shared paste behaviour to principle drawings by overriding two hooks of the base
 * tool: how a paste location is snapped and how the copied persistence data is turned into
 * principle element view models.
 */
using System.Collections.Generic;
using Vrf;
using Vrf.Persistence.Data;
using Vrf.Persistence.DataConverters;

namespace LanriDor.Design.Tools.Principle
{
    /// <summary>
    /// Pastes copied elements into a principle drawing; they land on the minor grid.
    /// </summary>
    internal sealed class PasteTool : PasteToolBase
    {
        public PasteTool(PrincipleDrawing drawing, CopyPasteData copyPasteData, Point2D worldLocation)
            : base(drawing, copyPasteData, worldLocation)
        {
        }

        public new PrincipleDrawing Drawing
        {
            // The cast throws InvalidCastException if the tool was built over a drawing of another
            // type.
            get { return (PrincipleDrawing)base.Drawing; }
        }

        protected override Point2D SnapLocation(Point2D location)
        {
            return Drawing.SnapToMinorGrid(location);
        }

        protected override void AddElements(IEnumerable<PersistenceData> data)
        {
            DataConverter.GetPrincipleElementViewModels(data, Drawing.System);
        }
    }
}
