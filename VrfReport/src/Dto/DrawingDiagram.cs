/*
 * Declares the diagram kinds, the two build stages and the contract that a printable diagram
 * meets. A diagram is given a print size and margins, reports its size and how many pages it spans
 * across and down, and draws into a rectangle on a Graphics.
 */
using System.Drawing;
using System.Drawing.Printing;

using Vrf.Report.Internals;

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
        ProjectWiringDiagram
    }

    public enum BuildLevel
    {
        InitializePage,
        Final
    }

    public interface IDrawingDiagram
    {
        //
        // Draw on graphics
        //
        float Width { get; }
        float Height { get; }

        int VerticalPageCount { get; }
        int HorizontalPageCount { get; }

        void SetPrintSize(float width, float height, Margins margin);
        void Draw(Graphics gr, RectangleF rect);
    }

}
