/*
 * Handles mouse input for an indoor unit in the principle drawing. A left double-click runs
 * ShowIndoorProperties, which snapshots the view model, shows the details dialog, replays the
 * edits as recorded actions inside one transaction, and commits only when something changed.
 * Afterwards it reruns calculations and hands off to DoApplyAndAddOther, which keeps creating
 * copies of the last indoor, one transaction each, for as long as the dialog reports
 * apply-and-add-other. Ending a left drag of a grouped unit wraps the base move and a project-wide
 * group route update in one transaction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design.Snaps;
using Vrf.Persistence.DataConverters;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Classes;
using MathUtils = Vrf.MathUtils;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class IndoorTool: PrincipleItemTool<Indoor, IndoorViewModel>
    {
	    public IndoorTool(PrincipleDrawing drawing, Indoor target) 
			: base(drawing, target)
	    {
	    }

	    /// <summary>
	    /// Shortcut to the target's view model, which can be null; MouseEndDrag checks for that
	    /// before using it.
	    /// </summary>
	    private IndoorViewModel ViewModel
	    {
		    get
		    {
			    return Target.ViewModel;
		    }
	    }

		public override bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
	    {
			bool result = false;
			// Only a left double-click opens the dialog; every other click goes straight to the
			// base tool.
			if (mouseEventArgs.Button == MouseButtons.Left && mouseEventArgs.Clicks == 2)
			{
				result = ShowIndoorProperties(viewport, Drawing, ViewModel);
			}
		    // The base handler runs only when the dialog committed nothing, for example after
		    // Cancel.
		    return result || base.MouseClick(mouseEventArgs, viewport);
	    }

		public static bool ShowIndoorProperties(IViewport viewport, PrincipleDrawing drawing, IndoorViewModel viewModel)
		{		
			bool result = false;
			bool isApplyAndAddOtherClicked = false;
			// The dialog edits the live view model in place, so this clone keeps the state from
			// before the dialog opened.
			IndoorViewModel beforeEditViewModel = viewModel.Clone();
			// Actions recorded in this scope take effect only if one of the branches below calls
			// Commit.
			using (var operation = drawing.System.ActionManager.CreateTransaction())
			using (var dialog = new TfrmIndoorDetails(drawing.System, viewModel))
			{
				var dialogResult = dialog.ShowDialog();

				// The clone holds the edited values; Update then receives the pre-dialog clone,
				// and UpdateWithActions re-applies the edited clone as recorded, undoable actions.
				var afterEditViewModel = viewModel.Clone();
				LanriDor.Design.Tools.Mounting.IndoorTool.Update(viewModel, beforeEditViewModel);

				if (dialogResult == DialogResult.OK)
				{
					isApplyAndAddOtherClicked = dialog.IsApplyAndAddOtherClicked;
					// Calculations are suspended first, so the property actions below do not
					// trigger intermediate recalculation; resume is recorded only on the commit
					// path.
					drawing.System.RecordSuspendCalculationsAction();

					var needsIndoorUpdate = viewModel.Data != afterEditViewModel.Data;
					if (needsIndoorUpdate)
					{
						drawing.RecordSetPropertyAction(viewModel.Model, "Data", afterEditViewModel.Data);
						foreach (var pipe in viewModel.GetOutdoorSidePipes().ToList())
						{
							if (pipe.EndPoint1.Item is SolenoidViewModel || pipe.EndPoint2.Item is SolenoidViewModel)
							{
								// Takes EndPoint1's item when it is the solenoid, otherwise
								// EndPoint2's.
								var solenoid = (SolenoidViewModel)((pipe.EndPoint1.Item is SolenoidViewModel) ? pipe.EndPoint1.Item : pipe.EndPoint2.Item);
								drawing.GetViewFromViewModel(solenoid);
							}
						}
					}
					var indoorUpdated = LanriDor.Design.Tools.Mounting.IndoorTool.UpdateWithActions(drawing, viewModel, afterEditViewModel);

					// If neither the indoor data nor the system properties changed, nothing is
					// committed.
					if (indoorUpdated || needsIndoorUpdate || dialog.IsSystemPropertiesChanged)
					{
						drawing.System.RecordResumeCalculationsAction();
						drawing.System.RecordSaveCurrentActiveSystemAction();
						operation.Commit();
						result = true;
					}
				}
				else
				if (dialog.IsSystemPropertiesChanged)
				{
					// Cancel still commits when system properties changed, but only the save
					// action; no suspend was recorded on this path, so no resume is needed.
					drawing.System.RecordSaveCurrentActiveSystemAction();
					operation.Commit();
				}
			}

			// These calculations run after the transaction whatever the dialog result.
			viewModel.Model.ForceRunAhuCalculations();
			viewModel.System.Model.RefreshDuties();
			viewModel.System.Model.PerformCalculations();

			// This does nothing when the flag is false; the return value reflects only the first
			// dialog.
			DoApplyAndAddOther(viewport, drawing, viewModel, isApplyAndAddOtherClicked);
			return result;
		}

	    private static void DoApplyAndAddOther(IViewport viewport, PrincipleDrawing drawing, IndoorViewModel lastAddedIndoor, bool isApplyAndAddOtherClicked)
	    {
		    // Each pass adds one copy of lastAddedIndoor in its own transaction and repeats while
		    // the dialog keeps returning apply-and-add-other.
		    while (isApplyAndAddOtherClicked)
		    {
				using (var operation = drawing.ActionManager.CreateTransaction())
				{
					drawing.System.RecordSuspendCalculationsAction();
					// The new unit is built from the data of the last added indoor, so settings
					// carry over from copy to copy.
					var indoor = IndoorDataConverter.GetMountingIndoorViewModel(IndoorDataConverter.GetIndoorData(lastAddedIndoor));
					var location = drawing.GetNextUnitLocation(lastAddedIndoor, viewport);
					IndoorModel legacyIndoorModel;
					var item = drawing.CreateIndoor(indoor.Model.LegacyModel, location, out legacyIndoorModel);
					var viewModel = (IIndoorViewModel)item;
					viewModel.Room = lastAddedIndoor.Room;
					viewModel.Floor = lastAddedIndoor.Floor;
					viewModel.HasExpansionValve = lastAddedIndoor.HasExpansionValve;
					viewModel.ElevationAboveFloor = lastAddedIndoor.ElevationAboveFloor;
					viewModel.UnitNumber = drawing.System.Model.LegacyModel.GetNextAvalibleIDUNumber();
					// The template's name is made unique against every indoor name in the system.
					viewModel.UnitName = NameGenerator.GenerateUniqueName(drawing.System.IndoorViewModels.Select(indoor1 => indoor1.UnitName).ToArray(), viewModel.UnitName);
					// Clears only the AutomaticExtension bit and keeps the other extension flags.
					viewModel.ExtensionFlags = viewModel.ExtensionFlags & ~ExtensionFlags.AutomaticExtension;

					drawing.AddIndoorViewModelToSystem(drawing.ViewModelContainer, viewModel, lastAddedIndoor);
					// Looks only at VrfSnapPoint candidates near the new location; the cast yields
					// null if none is found.
					var snapPoint = drawing.GetSnapPoint(location, viewport.SnapDistance, points => points.Where(point => point is VrfSnapPoint)) as VrfSnapPoint;
					drawing.TryConnectItemToVrfCommunication(snapPoint, item);

					using (var dialog = new TfrmIndoorDetails(drawing.System, viewModel))
					{
						if (dialog.ShowDialog() == DialogResult.OK)
						{
							drawing.System.RecordResumeCalculationsAction();
							drawing.System.RecordSaveCurrentActiveSystemAction();
							operation.Commit();
							// The next copy is based on the unit the dialog reports as last added.
							lastAddedIndoor = (IndoorViewModel)dialog.LastAddedIndoor;
						}
						else if (dialog.IsSystemPropertiesChanged)
						{
							// Cancel after changing system properties keeps those changes but
							// records removal of the new unit; a plain Cancel commits nothing.
							drawing.System.RecordRemoveViewModelAction(drawing.ViewModelContainer, item);
							drawing.System.RecordResumeCalculationsAction();
							drawing.System.RecordSaveCurrentActiveSystemAction();
							operation.Commit();
						}
						isApplyAndAddOtherClicked = dialog.IsApplyAndAddOtherClicked;
					}
				}
		    }
	    }

	    public override bool MouseEndDrag(MouseDragData mouseEventArgs, IViewport viewport)
	    {
		    // A drag with a non-left button, a missing view model, an invalid drop, an ungrouped
		    // unit or no grid movement falls through to the base move with no extra transaction.
		    if (mouseEventArgs.Button != MouseButtons.Left)
		    {
			    return base.MouseEndDrag(mouseEventArgs, viewport);
		    }

		    if (Target.ViewModel == null || Drawing.CanDropUnit(ViewModel, Drawing.SnapToMajorGrid(mouseEventArgs.Location), viewport) == false)
		    {
			    return base.MouseEndDrag(mouseEventArgs, viewport);
		    }

		    if (ViewModel.HasGroup == false)
		    {
				return base.MouseEndDrag(mouseEventArgs, viewport);
		    }
			
			var start = Drawing.SnapToMajorGrid(mouseEventArgs.Location);
			// The snapped drop location is compared with the drag's start; an unchanged position
			// needs no route update.
			if (MathUtils.Equals(StartLocation, start))
			{
				return base.MouseEndDrag(mouseEventArgs, viewport);
			}

			var project = Drawing.System.Project;
			// The project's action manager is used because group routes are updated across the
			// whole project; the move and the route update then undo together.
			using (var operation = project.ActionManager.CreateTransaction())
			{
				Drawing.System.RecordSuspendCalculationsAction();
				var result = base.MouseEndDrag(mouseEventArgs, viewport);
				project.UpdateAllGroupRoutes();
				Drawing.System.RecordResumeCalculationsAction();
				Drawing.System.RecordSaveCurrentActiveSystemAction();
				operation.Commit();
				return result;
			}
	    }
    }
}
