/*
 * Edits an indoor unit on a left double-click by opening the indoor details dialog and turning the
 * outcome into undoable actions. All indoor view models are cloned before and after the dialog,
 * paired by index with the live ones. Each live view model is first handed to IndoorTool.Update
 * with its pre-dialog clone; on OK, each edited clone is compared with the live view model and
 * differences are recorded as actions in one transaction, committed only if something changed. On
 * cancel the unit's calculations are rerun and system duties refreshed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vrf.Actions.Input;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class SplitIndoorTool : VrfItemTool<Indoor, IndoorViewModel>
    {
        public SplitIndoorTool(VrfDrawing drawing, Indoor target)
            : base(drawing, target)
        {
        }

        public override bool MouseClick(MouseInputData mouseEventArgs, Vrf.IViewport viewport)
        {
            if (mouseEventArgs.Button == MouseButtons.Left && mouseEventArgs.Clicks == 2)
            {
                // Snapshot taken before the dialog; clones are matched to live view models by
                // position, so count and order must stay the same across the dialog.
                List<IndoorViewModel> cloneViewModels = new List<IndoorViewModel>(4);
                cloneViewModels.AddRange(from IndoorViewModel indoorViewModel in Drawing.System.IndoorViewModels
                                            select indoorViewModel.Clone());

                DialogResult result = new TfrmIndoorDetails(Drawing.System, ViewModel, false).ShowDialog();

                List<IndoorViewModel> editedViewModelClones = new List<IndoorViewModel>(4);
                editedViewModelClones.AddRange(from IndoorViewModel indoorViewModel in Drawing.System.IndoorViewModels
                                                    select indoorViewModel.Clone());

                // Each live view model is passed with its pre-dialog clone before any actions are
                // recorded.
                for (int index = 0; index < Drawing.System.IndoorViewModels.Count(); index++)
                {
                    IIndoorViewModel original = Drawing.System.IndoorViewModels.ElementAt(index);
                    IndoorViewModel updated = cloneViewModels.ElementAt(index);

                    LanriDor.Design.Tools.Mounting.IndoorTool.Update(original, updated);
                }

                if (result == DialogResult.OK)
                {
                    using (Vrf.Actions.ActionManager.Transaction transaction = Drawing.System.ActionManager.CreateTransaction())
                    {
                        bool isDirty = false;

                        Drawing.System.RecordSuspendCalculationsAction();
                        for (int index = 0; index < Drawing.System.IndoorViewModels.Count(); index++)
                        {
                            IIndoorViewModel original = Drawing.System.IndoorViewModels.ElementAt(index);
                            IndoorViewModel edited = editedViewModelClones.ElementAt(index);

                            // Data changes are recorded as a property action on the model in
                            // addition to whatever UpdateWithActions records.
                            bool hasDataChanges = (original.Data != edited.Data);
                            if (hasDataChanges)
                            {
                                Drawing.RecordSetPropertyAction(original.Model, "Data", edited.Data);
                            }

                            if (LanriDor.Design.Tools.Mounting.IndoorTool.UpdateWithActions(Drawing, original, edited) || hasDataChanges)
                            {
                                isDirty = true;
                            }
                        }

                        // With no changes the transaction is not committed and the click falls
                        // through to the base handler.
                        if (isDirty)
                        {
                            Drawing.System.RecordResumeCalculationsAction();
                            Drawing.System.RecordSaveCurrentActiveSystemAction();

                            transaction.Commit();

                            return true;
                        }
                    }
                }
                else
                {
                    ViewModel.Model.ForceRunAhuCalculations();
                    ViewModel.System.Model.RefreshDuties(true);
                }
            }

            return base.MouseClick(mouseEventArgs, viewport);
        }
    }
}
