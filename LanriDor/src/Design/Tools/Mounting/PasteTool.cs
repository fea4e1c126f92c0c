/*
 * Pastes copied elements into an installation drawing. The base tool places the copied data under
 * the pointer. This class only turns the data into mounting view models for the drawing's system.
 */
using System.Collections.Generic;
using Vrf;
using Vrf.Persistence.Data;
using Vrf.Persistence.DataConverters;

namespace LanriDor.Design.Tools.Mounting
{
    /// <summary>
    /// Pastes copied elements into the active part of an installation drawing.
    /// </summary>
    internal sealed class PasteTool : PasteToolBase
    {
        public PasteTool(MountingDrawing drawing, CopyPasteData copyPasteData, Point2D worldLocation)
            : base(drawing, copyPasteData, worldLocation)
        {
        }

        public new MountingDrawing Drawing
        {
            get { return (MountingDrawing)base.Drawing; }
        }

        protected override void AddElements(IEnumerable<PersistenceData> data)
        {
            // The return value is not used: the base finds the pasted elements by comparing the
            // container's view models before and after this call.
            DataConverter.GetMountingElementViewModels(data, Drawing.System);
        }
    }
}
