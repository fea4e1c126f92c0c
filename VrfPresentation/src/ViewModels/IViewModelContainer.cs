using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Vrf.Presentation.ViewModels
{
	/// <summary>
	/// Owns the system element and drawing view models. Adding or removing a view model raises the
	/// matching event, and the undo actions above depend on these add and remove calls.
	/// </summary>
	public interface IViewModelContainer
	{
		/// <summary>
		/// Occurs when new view model has been added.
		/// </summary>
		event EventHandler<SystemElementEventArgs> ViewModelAdded;

		/// <summary>
		/// Occurs when view model has been removed.
		/// </summary>
		event EventHandler<SystemElementEventArgs> ViewModelRemoved;

		/// <summary>
		/// Raised for drawing elements, which are kept separate from system elements.
		/// </summary>
		event EventHandler<DrawingElementViewModelEventArgs> DrawingElementViewModelAdded;

		event EventHandler<DrawingElementViewModelEventArgs> DrawingElementViewModelRemoved;

		/// <summary>
		/// Gets the view models.
		/// </summary>
		/// <value>
		/// The view models.
		/// </value>
		IEnumerable<SystemElementViewModel> ViewModels { get; }

		/// <summary>
		/// Gets the container's system model.
		/// </summary>
		/// <value>
		/// The system.
		/// </value>
		SystemViewModelBase System { get; }

		/// <summary>
		/// Gets the selected items.
		/// </summary>
		/// <value>
		/// The selected items.
		/// </value>
		ObservableCollection<DrawingElementViewModel> SelectedItems { get; }

        /// <summary>
        /// Returns a single selected item or null if there is no items selected or there is more than one
        /// </summary>
        /// <returns>DrawingElementViewModel object</returns>
	    DrawingElementViewModel SingleSelectedItemOrDefault();

        /// <summary>
        /// Clears the collection of selected items.
        /// </summary>
		void ClearSelectedItems();
		
        /// <summary>
        /// Removes the selected items.
        /// </summary>
		void RemoveSelectedItems();

		/// <summary>
		/// Adds the view model.
		/// </summary>
		/// <param name="viewModel">The view model.</param>
		void AddViewModel(SystemElementViewModel viewModel);

		/// <summary>
		/// Removes the view model.
		/// </summary>
		/// <param name="viewModel">The view model.</param>
		void RemoveViewModel(SystemElementViewModel viewModel);

		/// <summary>
		/// Adds the drawing element view model.
		/// </summary>
		/// <param name="viewModel">The view model.</param>
		void AddDrawingElementViewModel(DrawingElementViewModel viewModel);

		/// <summary>
		/// Removes the drawing element view model.
		/// </summary>
		/// <param name="viewModel">The view model.</param>
		void RemoveDrawingElementViewModel(DrawingElementViewModel viewModel);
	}
}
