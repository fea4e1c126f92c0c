using System;
using System.Windows.Forms;
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Presenters
{
	/// <summary>
	/// Represents common properties and methods to deal with items rendering.
	/// </summary>
	public interface ITreeNodePresenter<out T> : IDisposable
		where T : ViewModel
	{
		/// <summary>
		/// Gets the tree node object to which process rendered content.
		/// </summary>
		/// <value>
		/// Instance of <see cref="TreeNode" />.
		/// </value>
		TreeNode Node { get; }

		/// <summary>
		/// Gets a view model associated with the item.
		/// </summary>
		/// <value>
		/// The view model of the item.
		/// </value>
		T ViewModel { get; }

		/// <summary>
		/// Gets the context menu.
		/// </summary>
		/// <value>
		/// The instance of the <see cref="ContextMenuStrip" />.
		/// </value>
		ContextMenuStrip ContextMenu { get; }

		/// <summary>
		/// Makes this presenter the active one. What that means depends on the implementation.
		/// </summary>
		void Activate();
	}
}
