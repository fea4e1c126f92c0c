/*
 * Bundles a drawing, a view-model container and a set of element view models into one immutable
 * argument for commands that act on the current selection. Only the container is checked at
 * construction.
 */
using System;
using System.Collections.Generic;
using Vrf.Design;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Commands
{
    public sealed class SelectedItemsParam  
    {
        public SelectedItemsParam(
            Drawing drawing,
            IViewModelContainer viewModelContainer, 
            IEnumerable<DrawingElementViewModel> elementViewModels)
        {
            // Drawing and elementViewModels may be null and are stored unchecked.
            if (viewModelContainer == null)
            {
                throw new ArgumentNullException("viewModelContainer");
            }

            _viewModelContainer = viewModelContainer;
            _elementViewModels = elementViewModels;
            _drawing = drawing;
        }

        public IViewModelContainer ViewModelContainer
        {
            get { return _viewModelContainer; } 
        }

        /// <summary>
        /// This is the caller's enumerable as given, not a snapshot, so a lazy query is
        /// re-evaluated on each enumeration.
        /// </summary>
        public IEnumerable<DrawingElementViewModel> ViewModels
        {
            get { return _elementViewModels; }
        }

        public Drawing Drawing
        {
            get { return _drawing; }
        }

        private readonly IViewModelContainer _viewModelContainer;
        private readonly IEnumerable<DrawingElementViewModel> _elementViewModels;
        private readonly Drawing _drawing;
    }
}
