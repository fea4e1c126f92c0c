/*
 * Choices between a single drawing and multiple drawings in the wizard.
 */
using System.Windows.Forms;

namespace LanriDor.Wizard.Steps
{
    public enum DrawingType
    {
        SingleDrawing,
        MultipleDrawings
    }
}
