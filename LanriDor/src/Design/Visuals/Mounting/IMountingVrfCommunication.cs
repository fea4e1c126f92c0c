/*
 * Adds a Point2D-keyed map of segment lengths, so each point holds one length.
 */
using System.Collections.Generic;
using Vrf.Core;

namespace LanriDor.Design.Visuals.Mounting
{
    internal interface IMountingVrfCommunication<out TModel> : IVrfCommunication<TModel> where TModel : IVrfCommunicationModel
    {
        Dictionary<Vrf.Point2D, double> PipeSegmentLengths { get; }    
    }   
}
