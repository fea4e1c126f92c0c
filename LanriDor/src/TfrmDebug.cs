/*
 * Draws pipe line segments in a debug window from a list the caller passes in. Grid coordinates
 * are scaled by 75 pixels and shifted by the scroll position, and every repaint redraws from the
 * stored list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace LanriDor
{
    public partial class TfrmDebug : Form
    {
        /// <summary>
        /// Holds the list last passed to frmDebugPaintPipes and is null until then, so painting
        /// draws nothing before the first call.
        /// </summary>
        ArrayList _Pipes;
        public TfrmDebug()
        {
            InitializeComponent();
            this.Icon = global::LanriDor.Properties.Resources.AplIcon;
        }
        public void frmDebugPaintPipes(ArrayList pies)
        {
            // Keeps the caller's list reference, so later changes to it show on the next repaint.
            _Pipes = pies;
            this.Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_Pipes != null)
            {
                foreach (TPipe tp in _Pipes)
                {
                    for (int i = 0; i < tp.PipeLines.Count; i++)
                    {
                        TPipeLine line = (TPipeLine)tp.PipeLines[i];
                        // Grid point times 75 minus scroll offset, so X=2 with horizontal scroll
                        // 30 gives 120.
                        float start_x = line.PipeStart.X * 75f - Convert.ToSingle(this.HorizontalScroll.Value);
                        float start_y = line.PipeStart.Y * 75f - Convert.ToSingle(this.VerticalScroll.Value);
                        float end_x = line.PipeEnd.X * 75f - Convert.ToSingle(this.HorizontalScroll.Value);
                        float end_y = line.PipeEnd.Y * 75f - Convert.ToSingle(this.VerticalScroll.Value);

                        e.Graphics.DrawLine(Pens.Black, start_x, start_y, end_x, end_y);
                        // Main pipes get a coral line over the black one at the same coordinates,
                        // so only coral shows.
                        if (tp.mainPipe)
                        {
                            e.Graphics.DrawLine(Pens.Coral, start_x, start_y, end_x, end_y);
                        }
                    }
                }
            }
            base.OnPaint(e);
        }
    }
}
