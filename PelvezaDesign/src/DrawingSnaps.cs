using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using Vrf.Design.Snaps;

namespace Vrf.Design
{
    public partial class Drawing
    {
        /// <summary>
        /// The snap point currently being processed.
        /// </summary>
        private SnapPoint _activeSnapPoint;

        /// <summary>
        /// List of captured snap points.
        /// </summary>
        private readonly SnapPoint[] _capturedSnapPoints = new SnapPoint[2];

        /// <summary>
        /// Polar snap angles.
        /// </summary>
        private readonly List<double> _polarSnapAngles;

        /// <summary>
        /// Readonly polar snap angles.
        /// </summary>
        private readonly ReadOnlyCollection<double> _readonlyPolarSnapAngles;

        /// <summary>
        /// Timer to update the captured snap point.
        /// </summary>
        private readonly Timer _captureSnapPointTimer;

        /// <summary>
        /// Lock object for captured snap point updates.
        /// </summary>
        private readonly object _captureLock = new object();
    }
}
