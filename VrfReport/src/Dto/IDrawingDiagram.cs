/*
 * Describes a diagram that can be sized for printing with margins and drawn into a rectangle, and
 * reports how many pages it spans in each direction.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Vrf.Report.Dto
{
    public interface IDrawingDiagram
    {
        float Width { get; }
        float Height { get; }
        int VerticalPageCount { get; }
        int HorizontalPageCount { get; }
        string SystemPartName {get;}

        void SetPrintSize(float width, float height, Margins margin);

        void Draw(Graphics gr, RectangleF rect);
    }
}
