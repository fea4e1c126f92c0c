/*
 * Adds a color lookup for pipe models. The color comes from the pipe's direction state, and when
 * that is neither suction nor discharge, from whether the pipe is three-way.
 */
using System.Drawing;
using LanriDor.Design;
using LanriDor.Design.Tools;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Design.Tools;

namespace LanriDor.Design
{
    internal static class DesignExtensions
    {

        public static Color GetPipeColor(this PipeModel pipeModel)
        {
            // The cast throws for any pipe model that is not a VrfDirectedCommunication<TPipe>.
            switch (((VrfDirectedCommunication<TPipe>)pipeModel).State)
            {
                case DirectionState.Suction:
                    return Color.Red;
                case DirectionState.Discharge:
                    return Color.Orange;
                default:
                    if (pipeModel.Is3Way)
                    {
                        return Color.DarkOrchid;
                    }
                    else
                    {
                        return Color.Blue;
                    }
            }
        }
    }
}
