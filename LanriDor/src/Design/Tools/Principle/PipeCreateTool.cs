/*
 * Creates a new pipe on the drawing's pipes layer, can start it from a given snap point, and
 * treats interface adaptors as not occupying grid points.
 */
using Vrf;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class PipeCreateTool : PrincipleCommunicationCreateTool<Pipe, PipeViewModel>
    {
        public PipeCreateTool(PrincipleDrawing drawing, Vrf.Design.Drawing.Layer layer) : base(drawing, new Pipe(drawing, layer, new PipeViewModel()))
        {
	        IsExclusive = true;
        }

		/// <summary>
		/// Create pipe drawing from specified SnapPoint.
		/// </summary>
	    public static void StartDrawingFromPoint(PrincipleDrawing drawing, SnapPoint snapPoint, IViewport viewport)
	    {
		    // Each call builds a fresh tool with a new, empty PipeViewModel.
		    var tool = new PipeCreateTool(drawing, drawing.PipesLayer);
			tool.StartDrawingFromPoint(snapPoint, viewport);
	    }

	    /// <summary>
	    /// Returns true for every grid object except an InterfaceAdaptor.
	    /// </summary>
	    protected override bool OccupiedPointsFilter(IGridObject gridObject)
	    {
			return !(gridObject is InterfaceAdaptor);
	    }
    }
}
