/*
 * Wraps a snap point so point commands can reach, through the snap point's owner, the clicked
 * point, its communication view model and that communication's system. Each property reads through
 * the snap point on every access, and a null snap point is rejected at construction.
 */
using System;
using Vrf.Presentation.ViewModels;
using LanriDor.Design;

namespace LanriDor.Commands
{
    internal sealed class CommunicationPointParam
    {
        private readonly VrfSnapPoint _vrfSnapPoint;

        public CommunicationPointParam(VrfSnapPoint vrfSnapPoint)
        {
            if (vrfSnapPoint == null)
                throw new ArgumentNullException("vrfSnapPoint");

            _vrfSnapPoint = vrfSnapPoint;
        }

        /// <summary>
        /// Both this and SystemViewModel go through Owner.ViewModel on each call.
        /// </summary>
        public CommunicationViewModelBase Communication
        {
            get
            {
                return _vrfSnapPoint.Owner.ViewModel;
            }
        }

        public CommunicationPointViewModelBase CommunicationPoint
        {
            get
            {
                return _vrfSnapPoint.RelatedPoint;
            }
        }
        
        public SystemViewModelBase SystemViewModel
        {
            get
            {
                return _vrfSnapPoint.Owner.ViewModel.System;
            }
        }
    }
}
