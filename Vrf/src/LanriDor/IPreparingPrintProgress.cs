/*
 * Progress display contract: write-only bounds, a readable position, and calls to redraw it.
 */
namespace LanriDor
{
    public interface IPreparingPrintProgress
    {
        void RefreshLabels();

        void Refresh();

        int Minimum { set; }

        int Maximum { set; }

        int Position { get; set; }        
    }
}
