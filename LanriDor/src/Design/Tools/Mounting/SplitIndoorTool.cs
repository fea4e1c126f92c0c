/*
 * Handles a right double-click on an indoor unit by opening its details dialog and turning the
 * result into undoable actions. All indoor view models are cloned before and after the dialog. The
 * live models are then passed to IndoorTool.Update along with the pre-dialog clones. On OK, each
 * live model is compared with its post-dialog clone inside one transaction. Other clicks go to the
 * base tool.
 */
#region Usings

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

#endregion


namespace LanriDor.Design.Tools.Mounting
{
	internal sealed class SplitIndoorTool : RotatableItemTool<Indoor, IndoorViewModel>
	{
		#region Constructors

		public SplitIndoorTool(VrfDrawing drawing, Indoor target) : base(drawing, target)
		{

		}

		#endregion

		#region Overrides

		public override bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
		{
			if (mouseArgs.Button == MouseButtons.Right && mouseArgs.Clicks == 2)
			{
				List<IndoorViewModel> oldValues = new List<IndoorViewModel> { Capacity = 4 };
				oldValues.AddRange(
					System.Linq.Enumerable.Select<IndoorViewModel, IndoorViewModel>(
						System.Linq.Enumerable.Cast<IndoorViewModel>(Drawing.System.IndoorViewModels),
						indoorViewModel => indoorViewModel.Clone()));

			    DialogResult dlgResult = new TfrmIndoorDetails(Drawing.System, ViewModel, false).ShowDialog();

				List<IndoorViewModel> newValues = new List<IndoorViewModel> { Capacity = 4 };
				newValues.AddRange(System.Linq.Enumerable.Select<IndoorViewModel, IndoorViewModel>(System.Linq.Enumerable.Cast<IndoorViewModel>(Drawing.System.IndoorViewModels), indoorViewModel => indoorViewModel.Clone()));

				// Live models and snapshots are paired by index.
				for (int i = 0; i < Drawing.System.IndoorViewModels.Count(); i++)
				{
					IIndoorViewModel liveIndoorViewModel = Drawing.System.IndoorViewModels.ElementAt(i);
					IIndoorViewModel oldIndoorViewModel = oldValues.ElementAt(i);

					IndoorTool.Update(liveIndoorViewModel, oldIndoorViewModel);
				}

				if (dlgResult == DialogResult.OK)
				{
					using (ActionManager.Transaction transaction = Drawing.System.ActionManager.CreateTransaction())
					{
						bool onChange = false;

						// Calculations are suspended for the batch and are resumed only when
						// something changed, within the same transaction.
						Drawing.System.RecordSuspendCalculationsAction();

						for (int i = 0; i < Drawing.System.IndoorViewModels.Count(); i++)
						{
							IIndoorViewModel oldValue = Drawing.System.IndoorViewModels.ElementAt(i);
							IIndoorViewModel newValue = newValues.ElementAt(i);

							// This is a reference comparison: Data counts as changed when the
							// dialog replaced the object, not when only its contents differ.
							bool onDataChanged = (object)oldValue.Data != (object)newValue.Data;
							if (onDataChanged)
							{
								Drawing.RecordSetPropertyAction(oldValue, "Data", newValue.Data);
							}

							if (IndoorTool.UpdateWithActions(Drawing, oldValue, newValue) || onDataChanged)
							{
								onChange = true;
							}
						}

						// With no change, the transaction is left uncommitted and the click falls
						// through to the base handler.
						if (onChange)
						{
							(Drawing.System).RecordResumeCalculationsAction();
							(Drawing.System).RecordSaveCurrentActiveSystemAction();
							transaction.Commit();
							return true;
						}
					}
				}
				else
				{ 
					// When the dialog is canceled, calculations are rerun and duties are refreshed
					// for the unit's system.
					ViewModel.Model.ForceRunAhuCalculations();
					ViewModel.System.Model.RefreshDuties(true);
				}
			}

			return base.MouseClick(mouseArgs, viewport);
		}
		#endregion
	}
}
