/*
 * Implements the canvas's right-click menus for the wiring and piping drawing: deleting
 * controllers and ball valves, toggling per-indoor options, managing wiring groups and their
 * master indoor unit, printing from a branch, and switching a branch between branch and header.
 * The wiring handlers read the clicked indoor from mnuAddToGroup.Tag and the branch handlers read
 * it from cmRightClickBranch.Tag. They change the System model, record an undo step through
 * CreateSnapshot, and redraw through PreDraw or Invalidate. Header conversion first runs its
 * checks in ConvertToHeader and may show a selection dialog. On three-pipe systems it then walks
 * the pipe tree with the recursive moveSVKsTowardsIndoorUnits, which moves or recreates TSolenoid
 * objects.
 */
using System;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Vrf.Report;
using LanriDor;
using Vrf.Dxf;
using System.Xml.Serialization;
using LanriDor.Components;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;

namespace LanriDor
{
    public partial class TCanvas : CanvasBase
    {

        /// <summary>
        /// Removes the controller held in the menu Tag from the project's controller list, then
        /// rebuilds controller wires, repeats automatic wiring for split systems, repaints, and
        /// records an undo step. Nothing happens if the Tag holds anything other than a
        /// TSystemController.
        /// </summary>
        private void mnuDeleteController_Click(object sender, EventArgs e)
        {
            if (mnuDeleteController.Tag != null && mnuDeleteController.Tag is TSystemController)
            {
                System.project.projectControllers.Remove(mnuDeleteController.Tag as TSystemController);
                // The wires are rebuilt only after the removal, so the rebuild sees the shortened
                // controller list.
                refreshControWires();
                if (System.splitSystem)
                    DoAutomaticWiring();
                this.Invalidate();
                CreateSnapshot(sa.translateString(614));
            }
        }

        /// <summary>
        /// Deletes the ball valve the ball-valve menu was opened on and records an undo step.
        /// PreDraw runs even when the Tag is not a TBallValve, so the canvas is redrawn in every
        /// case.
        /// </summary>
        private void mnuDeleteBallValve_Click(object sender, EventArgs e)
        {
            if (cmBallValve.Tag is TBallValve)
            {
                System.BallValves.Remove(cmBallValve.Tag as TBallValve);
                CreateSnapshot(sa.translateString(614));
            }
            this.PreDraw();
        }

        /// <summary>
        /// Sets every menu caption from the current language. Some captions come from typed
        /// properties on sa.txt, others from translator IDs, and two come from plain numeric IDs.
        /// Call it again after a language change, because captions are not updated in any other
        /// way.
        /// </summary>
        public override void setText()
        {
            mnuCopyObject.Text = sa.translator.getString(TTranslator.T_CopyObject);
            mnuBallValve.Text = sa.translator.getString(TTranslator.T_BallValve);
            mnuRapValve.Text = sa.translator.getString(TTranslator.T_RapValve);
            mnuDeletePipe.Text = sa.translator.getString(TTranslator.T_DeletePipe);
            mnuCopy.Text = sa.translator.getString(TTranslator.T_Copy);
            mnuCopyIndoorsWithPipes.Text = sa.translator.getString(TTranslator.T_CopyMultiIndoors);
            mnuSetRoom.Text = sa.translator.getString(TTranslator.T_SetRoom);
            mnuDeleteMulti.Text = sa.translator.getString(TTranslator.T_DeleteMultiObject);
            mnuGroup.Text = sa.translator.getString(TTranslator.T_MakeGroup);
            mnuDeleteWire.Text = sa.translator.getString(TTranslator.T_DeleteWire);
            mnuSingleCopyRight.Text = sa.txt.Copy;
            mnuCopyWire.Text = sa.translator.getString(TTranslator.T_Copy);
            mnuAddToGroup.Text = sa.translator.getString(TTranslator.T_AddToGroup);
            mnuRemoveFromGroup.Text = sa.translator.getString(TTranslator.T_RemoveFromGroup);
            mnuRemoveController.Text = sa.translator.getString(TTranslator.T_RemoveController);
            mnuRemoveGroup.Text = sa.translator.getString(TTranslator.T_RemoveGroup);
            mnuSetMaster.Text = sa.translator.getString(TTranslator.T_SetMaster);
            // mnuT10 shows as a check item, and its Checked state is set in the toggle handler
            // below.
            mnuT10.Text = sa.translator.getString(TTranslator.T_assignT10);
            mnuInterfaceAdaptorForFsm.Text = sa.txt.InterfaceAdaptor;
            mnuRemoteSensor.Text = sa.txt.RemoteSensor;
            mnuSchedTimer.Text = sa.txt.ScheduleTimer;
            mnuPrintFromBranch.Text = sa.translator.getString(TTranslator.T_PrintFrom);
            mnuConvertHeader.Text = sa.txt.Convert_To_Header;
            mnuChangeHeader.Text = sa.txt.Change_Header;

            mnuPasteObject.Text = sa.translator.getString(TTranslator.T_Paste);
            mnuDeleteBallValve.Text = sa.translator.getString(340);
            mnuDeleteController.Text = sa.translator.getString(514);
            mnuRemoveScheduleTimer.Text = sa.translator.getString(TTranslator.T_RemoveScheduleTimer);
        }

        /// <summary>
        /// Toggles the T10 flag of the indoor held in mnuAddToGroup.Tag, which every wiring handler
        /// here treats as the clicked indoor. The menu check mark is set to the new value. The undo
        /// label is picked by that new value: true gives the "assigned" text and false gives the
        /// "not assigned" text.
        /// </summary>
        private void mnuT10_Click(object sender, EventArgs e)
        {
            if (mnuAddToGroup.Tag is TIndoor)
            {
                TIndoor tmpIndoor = (TIndoor)mnuAddToGroup.Tag;
                tmpIndoor.T10 = !tmpIndoor.T10;
                mnuT10.Checked = tmpIndoor.T10;
                CreateSnapshot(sa.translateString(tmpIndoor.T10 ? TTranslator.T_assignedT10 : TTranslator.T_notassignedT10));
            }
            PreDraw();
        }

        /// <summary>
        /// Toggles the FSM interface-adaptor flag of the clicked indoor and mirrors it in the check
        /// mark. The undo label uses the same assigned/not-assigned pair as mnuT10_Click, chosen by
        /// the new value.
        /// </summary>
        private void mnuInterfaceAdaptorForFsm_Click(object sender, EventArgs e)
        {
            if (mnuAddToGroup.Tag is TIndoor)
            {
                TIndoor tmpIndoor = (TIndoor)mnuAddToGroup.Tag;
                tmpIndoor.InterfaceAdaptorForFSM = !tmpIndoor.InterfaceAdaptorForFSM;
                mnuInterfaceAdaptorForFsm.Checked = tmpIndoor.InterfaceAdaptorForFSM;
                CreateSnapshot(sa.translateString(tmpIndoor.InterfaceAdaptorForFSM ? TTranslator.T_assignedT10 : TTranslator.T_notassignedT10));
            }
            PreDraw();
        }

        /// <summary>
        /// Toggles the remote-sensor flag of the clicked indoor and mirrors it in the check mark.
        /// It picks the undo label the same way as the other flag toggles.
        /// </summary>
        private void mnuRemoteSensor_Click(object sender, EventArgs e)
        {
            if (mnuAddToGroup.Tag is TIndoor)
            {
                TIndoor tmpIndoor = (TIndoor)mnuAddToGroup.Tag;
                tmpIndoor.Remote_Sensor = !tmpIndoor.Remote_Sensor;
                mnuRemoteSensor.Checked = tmpIndoor.Remote_Sensor;
                CreateSnapshot(sa.translateString(tmpIndoor.Remote_Sensor ? TTranslator.T_assignedT10 : TTranslator.T_notassignedT10));
            }
            PreDraw();
        }

        /// <summary>
        /// Toggles the schedule-timer flag of the clicked indoor, sets the check mark to match, and
        /// redraws.
        /// </summary>
        private void mnuSchedTimer_Click(object sender, EventArgs e)
        {
            if (mnuAddToGroup.Tag is TIndoor)
            {
                TIndoor tmpIndoor = (TIndoor)mnuAddToGroup.Tag;
                tmpIndoor.scheduleTimer = !tmpIndoor.scheduleTimer;
                mnuSchedTimer.Checked = tmpIndoor.scheduleTimer;
            }
            PreDraw();
        }

        /// <summary>
        /// Asks for confirmation, then dissolves the whole wiring group of the clicked indoor. The
        /// snapshot is taken before any member is changed. An indoor with no group only gets the
        /// snapshot and no other change.
        /// </summary>
        private void mnuRemoveGroup_Click(object sender, EventArgs e)
        {
            TWiringGroup selGroup = null;
            if (mnuAddToGroup.Tag != null && mnuAddToGroup.Tag is TIndoor)
            {
                DialogResult mr = sa.translator.translateDialog(TTranslator.M_removeWholeGroupQuestion, TTranslator.T_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (mr == DialogResult.Yes)
                {
                    CreateSnapshot(sa.translateString(TTranslator.T_RemoveGroup));
                    TIndoor tmpIndoor = (TIndoor)mnuAddToGroup.Tag;
                    selGroup = tmpIndoor.group;
                    if (selGroup != null)
                    {
                        // Members are found by groupID, not by reference, so every indoor whose
                        // group carries that ID is released.
                        for (int i = 0; i < System.DrawingObjects.Count; i++)
                        {
                            if (System.DrawingObjects[i] is TIndoor)
                            {
                                TIndoor cIndoor = (TIndoor)System.DrawingObjects[i];
                                if (cIndoor.group != null && cIndoor.group.groupID == selGroup.groupID)
                                {
                                    cIndoor.group = null;
                                    // Only on three-pipe systems do released members also lose
                                    // their main and sub controller numbers (set to 0). On other
                                    // systems those numbers stay.
                                    if (System.threePipe)
                                    {
                                        cIndoor.mainController = 0;
                                        cIndoor.subController = 0;
                                    }
                                }
                            }
                        }
                        // Branches are refreshed after the group leaves WiringGroups, so the
                        // refresh no longer sees the group.
                        System.WiringGroups.Remove(selGroup);
                        this.refreshBranches();
                        PreDraw();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the master role of the clicked indoor's group onto that indoor. It finds the
        /// current master in DrawingObjects, copies its T10, remote-sensor, schedule-timer and
        /// interface-adaptor flags, clears them on the old master, and sets them on the clicked
        /// indoor. Example: old master has T10=true and Remote_Sensor=false; afterwards the new
        /// master has T10=true and the old master has all four flags false. If no master is found,
        /// the four temporaries stay false, so the clicked indoor's flags are cleared.
        /// </summary>
        private void mnuSetMaster_Click(object sender, EventArgs e)
        {
            bool tmpT10 = false;
            bool tmpRem = false;
            bool tmpScheduleTimer = false;
            bool tmpInterfaceAdaptor = false;
            if (mnuAddToGroup.Tag != null && mnuAddToGroup.Tag is TIndoor)
            {
                TIndoor tmpIndoor = (TIndoor)mnuAddToGroup.Tag;
                TWiringGroup tmpGroup = tmpIndoor.group;
                for (int i = 0; i < System.DrawingObjects.Count; i++)
                {
                    if (System.DrawingObjects[i] is TIndoor)
                    {
                        TIndoor cIndoor = (TIndoor)System.DrawingObjects[i];
                        // The loop stops at the first indoor that is the group's master, so only
                        // that one object is read and cleared.
                        if (cIndoor.group != null && tmpGroup.masterIndoor == cIndoor)
                        {
                            tmpT10 = cIndoor.T10;
                            tmpRem = cIndoor.Remote_Sensor;
                            tmpScheduleTimer = cIndoor.scheduleTimer;
                            tmpInterfaceAdaptor = cIndoor.InterfaceAdaptorForFSM;
                            cIndoor.T10 = false;
                            cIndoor.Remote_Sensor = false;
                            cIndoor.scheduleTimer = false;
                            cIndoor.InterfaceAdaptorForFSM = false;
                            break;
                        }
                    }
                }
                // These assignments run after the loop. If the clicked indoor already was the
                // master, its flags were cleared above and are restored here unchanged.
                tmpIndoor.Remote_Sensor = tmpRem;
                tmpIndoor.T10 = tmpT10;
                tmpIndoor.scheduleTimer = tmpScheduleTimer;
                tmpIndoor.InterfaceAdaptorForFSM = tmpInterfaceAdaptor;
                tmpGroup.masterIndoor = tmpIndoor;
                PreDraw();
            }
            // The snapshot is recorded even when the Tag holds no indoor.
            CreateSnapshot(sa.translateString(TTranslator.T_SettingMaster));
        }

        /// <summary>
        /// Removes the controller from the clicked indoor. There are three cases. In a group with
        /// more than one controller, the indoor loses its controller numbers and the master role
        /// passes to a member that still has one. In a group with one or no controller, a
        /// Yes/No/Cancel question comes first; only Yes clears the numbers and deletes the whole
        /// group. With no group, the numbers are cleared if a main controller is set. The snapshot
        /// and redraw run on every path, including No and Cancel.
        /// </summary>
        private void mnuRemoveController_Click(object sender, EventArgs e)
        {
            if (mnuAddToGroup.Tag != null && mnuAddToGroup.Tag is TIndoor)
            {
                TIndoor tmpIndoor = (TIndoor)mnuAddToGroup.Tag;
                if (tmpIndoor.group != null)
                {
                    int cnt = System.CountControllersInGroup(tmpIndoor.group);
                    if (cnt > 1)
                    {
                        // Clearing comes before the scan, so the clicked indoor cannot be chosen
                        // as master again.
                        tmpIndoor.mainController = 0;
                        tmpIndoor.subController = 0;
                        // The loop does not break, so the last member in DrawingObjects order with
                        // mainController > 0 ends up as master.
                        for (int i = 0; i < System.DrawingObjects.Count; i++)
                        {
                            if (System.DrawingObjects[i] is TIndoor)
                            {
                                TIndoor cIndoor = (TIndoor)System.DrawingObjects[i];
                                if (cIndoor.group != null && cIndoor.group.groupID == tmpIndoor.group.groupID)
                                {
                                    if (cIndoor.mainController > 0)
                                    {
                                        cIndoor.group.masterIndoor = cIndoor;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        DialogResult mr = sa.translator.translateDialog(TTranslator.M_removeControllerQuestion, TTranslator.T_Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (mr == DialogResult.Yes)
                        {
                            tmpIndoor.mainController = 0;
                            tmpIndoor.subController = 0;
                            TWiringGroup SelGroup = tmpIndoor.group;
                            // The group leaves WiringGroups before the scan. SelGroup still refers
                            // to it, so its groupID can still match members.
                            System.WiringGroups.Remove(SelGroup);
                            for (int i = 0; i < System.DrawingObjects.Count; i++)
                            {
                                if (System.DrawingObjects[i] is TIndoor)
                                {
                                    TIndoor cIndoor = (TIndoor)System.DrawingObjects[i];
                                    if (cIndoor.group != null && cIndoor.group.groupID == SelGroup.groupID)
                                    {
                                        cIndoor.group = null;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (tmpIndoor.mainController > 0)
                    {
                        tmpIndoor.mainController = 0;
                        tmpIndoor.subController = 0;
                    }
                }
            }
            CreateSnapshot(sa.translateString(TTranslator.T_RemoveController));
            PreDraw();
        }

        /// <summary>
        /// Takes the clicked indoor out of its wiring group. The snapshot is taken before anything
        /// changes. If the indoor is its group's master, the master role first passes to another
        /// member. After that the indoor's group is cleared and branches are refreshed.
        /// </summary>
        private void mnuRemoveFromGroup_Click(object sender, EventArgs e)
        {
            CreateSnapshot(sa.translateString(TTranslator.T_RemoveFromGroup));

            bool isMaster = false;
            if (mnuAddToGroup.Tag != null && mnuAddToGroup.Tag is TIndoor)
            {
                TIndoor tmpIndoor = (TIndoor)mnuAddToGroup.Tag;
                TWiringGroup tmpGroup = null;
                // Looks up the indoor's group in WiringGroups by reference and notes whether the
                // indoor is that group's master. If the group is not in the list, tmpGroup stays
                // null and isMaster stays false.
                for (int i = 0; i < System.WiringGroups.Count; i++)
                {
                    TWiringGroup cGroup = (TWiringGroup)System.WiringGroups[i];
                    if (tmpIndoor.group == cGroup)
                    {
                        tmpGroup = cGroup;
                        if (cGroup.masterIndoor == tmpIndoor)
                            isMaster = true;
                    }
                }
                if (isMaster && tmpIndoor.group != null && tmpGroup.masterIndoor == tmpIndoor)
                {
                    for (int i = 0; i < System.DrawingObjects.Count; i++)
                    {
                        if (System.DrawingObjects[i] is TIndoor)
                        {
                            TIndoor cIndoor = (TIndoor)System.DrawingObjects[i];
                            // Indoors without a group cannot be in this group and are skipped.
                            if (cIndoor.group == null)
                                continue;
                            if (cIndoor.group != null && tmpIndoor.group != null)
                            {
                                if (cIndoor != tmpIndoor && cIndoor.group.groupID == tmpIndoor.group.groupID)
                                {
                                    if (cIndoor.mainController > 0 || (cIndoor != tmpIndoor))
                                    {
                                        // The WiringGroups entry that matches by reference is
                                        // tmpGroup itself, so this sets tmpGroup's master.
                                        for (int j = 0; j < System.WiringGroups.Count; j++)
                                        {
                                            if (System.WiringGroups[j] as TWiringGroup == tmpGroup)
                                            {
                                                ((TWiringGroup)System.WiringGroups[j]).masterIndoor = cIndoor;
                                                break;
                                            }
                                        }
                                    }
                                    // isMaster is true on this path, so the scan stops after the
                                    // first other member in DrawingObjects order. Example: members
                                    // A (master), B and C in that order; removing A makes B the
                                    // master.
                                    if (isMaster)
                                        break;
                                }
                            }
                            else
                            {
                                sa.translator.translateDialog(TTranslator.M_CannotRemoveMaster, TTranslator.T_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tmpIndoor.group = tmpGroup;
                                tmpGroup.masterIndoor = tmpIndoor;
                                return;
                            }
                        }
                    }
                }
                // Runs for masters and non-masters alike. A non-master just loses its group with
                // no change to the master.
                tmpIndoor.group = null;
                this.refreshBranches();
                PreDraw();
            }
        }

        private void cmRightClickWiring_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void mnuPrintFromHere_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the branch the menu was opened on to the main form's Print, which prints starting
        /// from that branch.
        /// </summary>
        private void mnuPrintFromBranch_Click(object sender, EventArgs e)
        {
            if (cmRightClickBranch.Tag is TBranchImageLocation)
            {
                TBranchImageLocation tmpBranch = (TBranchImageLocation)cmRightClickBranch.Tag;
                TfrmMain.Current.Print(tmpBranch);
            }
        }

        private void mnuMulti_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Sets up the header items before the branch menu shows. On an outdoor branch, or when the
        /// system type string is "FSM_4_5_6", conversion is disabled and Change Header is hidden.
        /// Otherwise conversion is enabled, and both its caption and Change Header's visibility
        /// follow isHeader.
        /// </summary>
        private void cmRightClickBranch_Opening(object sender, CancelEventArgs e)
        {
            if (cmRightClickBranch.Tag is TBranchImageLocation)
            {
                if (((TBranchImageLocation)cmRightClickBranch.Tag).outdoor || System.getSystemType(sa.TALVATOData) == "FSM_4_5_6")
                {
                    mnuConvertHeader.Text = sa.txt.Convert_To_Header;
                    mnuConvertHeader.Enabled = false;
                    mnuChangeHeader.Visible = false;
                }
                else
                {
                    mnuConvertHeader.Enabled = true;
                    // A header offers "convert to branch" plus Change Header. A plain branch
                    // offers "convert to header" only.
                    if (((TBranchImageLocation)cmRightClickBranch.Tag).isHeader)
                    {
                        mnuChangeHeader.Visible = true;
                        mnuConvertHeader.Text = sa.txt.Convert_To_Branch;
                    }
                    else
                    {
                        mnuChangeHeader.Visible = false;
                        mnuConvertHeader.Text = sa.txt.Convert_To_Header;
                    }
                }
            }
        }

        /// <summary>
        /// Walks downstream from currentPipe and handles TSolenoid objects on the way to indoor
        /// units. If a branch hangs off the pipe, the walk recurses into each of that branch's
        /// pipes. If a solenoid hangs off it, the walk recurses into the solenoid's pipes with that
        /// solenoid as upstreamSVK. If an indoor is reached, a position is computed from the pipe's
        /// last line. In move mode (createNewSVKs false) the upstream solenoid is placed there. In
        /// create mode old solenoids are removed from the drawing, and a new TSolenoid is added at
        /// that spot when one was met upstream.
        /// </summary>
        private void moveSVKsTowardsIndoorUnits(TPipe currentPipe, TSolenoid upstreamSVK, float yPosAbove, float yPosBelow, bool createNewSVKs)
        {
            // if current pipe has child pipe, do on them
            TBranchImageLocation childBranch = null;
            TSolenoid childSVK = null;
            TIndoor childIndoor = null;
            // Branches are searched first. A child branch wins, and solenoids or indoors are then
            // not searched at all.
            for (int i = 0; i < System.Branches.Count; i++)
            {
                TBranchImageLocation cPipe = (TBranchImageLocation)System.Branches[i];
                if (cPipe.parentObject == currentPipe)
                {
                    childBranch = cPipe;
                    break;
                }
            }
            if (childBranch == null)
            {
                // The scan stops at the first solenoid or indoor in DrawingObjects order whose
                // parent is currentPipe, so at most one child is handled.
                for (int i = 0; i < System.DrawingObjects.Count; i++)
                {
                    if (System.DrawingObjects[i] is TSolenoid)
                    {
                        TSolenoid curSVK = (TSolenoid)System.DrawingObjects[i];
                        if (curSVK.parentObject != currentPipe)
                            continue;
                        childSVK = curSVK;
                        break;
                    }
                    else if (System.DrawingObjects[i] is TIndoor)
                    {
                        TIndoor curIndoor = (TIndoor)System.DrawingObjects[i];
                        if (curIndoor.parentObject == currentPipe)
                        {
                            childIndoor = curIndoor;
                            break;
                        }
                    }
                }
            }
            if (childBranch != null)
            {
                for (int j = 0; j < this.System.Pipes.Count; j++)
                {
                    TPipe tmpPipe = (TPipe)this.System.Pipes[j];
                    if (tmpPipe.parentObject == childBranch)
                    {
                        moveSVKsTowardsIndoorUnits(tmpPipe, upstreamSVK, yPosAbove, yPosBelow, createNewSVKs);
                    }
                }
            }
            else if (childSVK != null)
            {
                // In create mode the old solenoid is deleted, but it is still passed down as
                // upstreamSVK. The indoor step uses it only as proof that a solenoid existed
                // upstream.
                if (createNewSVKs)
                    System.DrawingObjects.Remove(childSVK);
                for (int j = 0; j < this.System.Pipes.Count; j++)
                {
                    TPipe tmpPipe = (TPipe)this.System.Pipes[j];
                    if (tmpPipe.parentObject == childSVK)
                    {
                        this.moveSVKsTowardsIndoorUnits(tmpPipe, childSVK, yPosAbove, yPosBelow, createNewSVKs);
                    }
                }
            }
            else if (childIndoor != null)
            {
                // In move mode a solenoid must have been met upstream, because it is the object to
                // move; this also keeps upstreamSVK non-null at the move below. Create mode always
                // continues here and checks upstreamSVK later.
                if (upstreamSVK != null || createNewSVKs)
                {
                    // Only the last line of the pipe is used, which is taken to be the segment
                    // that reaches the indoor.
                    TPipeLine tmpPipeLine = (TPipeLine)currentPipe.PipeLines[currentPipe.PipeLines.Count - 1];
                    float newPosX = 0;
                    float newPosY = 0;
                    bool doChange = false;
                    // If the start Y has a fraction of exactly .5, X is taken from the start
                    // point. The new Y is the integer part plus yPosAbove when the line runs
                    // upward (end Y smaller), or plus yPosBelow when it runs downward. Example:
                    // start (3, 4.5) to end (3, 2) with header offsets gives (3, 4.25).
                    if ((tmpPipeLine.PipeStart.Y - Math.Truncate(tmpPipeLine.PipeStart.Y)) == 0.5)
                    {
                        if (tmpPipeLine.PipeEnd.Y < tmpPipeLine.PipeStart.Y)
                        {
                            doChange = true;
                            newPosX = tmpPipeLine.PipeStart.X;
                            newPosY = Convert.ToSingle(Math.Truncate(tmpPipeLine.PipeStart.Y) + yPosAbove);
                        }
                        else if (tmpPipeLine.PipeEnd.Y > tmpPipeLine.PipeStart.Y)
                        {
                            doChange = true;
                            newPosX = tmpPipeLine.PipeStart.X;
                            newPosY = Convert.ToSingle(Math.Truncate(tmpPipeLine.PipeStart.Y) + yPosBelow);
                        }
                    }
                    // The end point is tested second, so when both ends have a .5 fraction its
                    // result overrides the start's. Example: start (5, 1) to end (5, 6.5), with
                    // the start Y smaller, gives (5, 6 + yPosAbove).
                    if ((tmpPipeLine.PipeEnd.Y - Math.Truncate(tmpPipeLine.PipeEnd.Y)) == 0.5)
                    {
                        if (tmpPipeLine.PipeStart.Y < tmpPipeLine.PipeEnd.Y)
                        {
                            doChange = true;
                            newPosX = tmpPipeLine.PipeEnd.X;
                            newPosY = Convert.ToSingle(Math.Truncate(tmpPipeLine.PipeEnd.Y) + yPosAbove);
                        }
                        else if (tmpPipeLine.PipeStart.Y > tmpPipeLine.PipeEnd.Y)
                        {
                            doChange = true;
                            newPosX = tmpPipeLine.PipeEnd.X;
                            newPosY = Convert.ToSingle(Math.Truncate(tmpPipeLine.PipeEnd.Y) + yPosBelow);
                        }
                    }
                    // If neither end has a .5 Y fraction, doChange stays false and nothing is
                    // moved or created.
                    if (doChange)
                    {
                        if (createNewSVKs)
                        {
                            // Create mode adds a solenoid only when one was met upstream, so pipes
                            // that had none stay without one.
                            if (upstreamSVK != null)
                            {
                                TSolenoid newSVK = new TSolenoid();
                                newSVK.XPos = newPosX;
                                newSVK.YPos = newPosY;
                                System.DrawingObjects.Add(newSVK);
                            }
                        }
                        else
                        {
                            upstreamSVK.XPos = newPosX;
                            upstreamSVK.YPos = newPosY;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches a branch between branch and header after several checks. It returns silently
        /// for a non-header that lies downstream of a header. It shows an error and stops when any
        /// pipe under the branch has a header further downstream, or when the branch's parent pipe
        /// is downstream of a solenoid. Outdoor branches are left unchanged.
        /// </summary>
        private void ConvertToHeader(TBranchImageLocation tmpBranch)
        {
            if (tmpBranch.isHeader == false && tmpBranch.isDownstreamOfHeader)
                return;
            for (int j = 0; j < this.System.Pipes.Count; j++)
            {
                TPipe tmpPipe = (TPipe)this.System.Pipes[j];
                if (tmpPipe.parentObject == tmpBranch)
                {
                    if (THeaderOps.isHeaderDownStream(this.System, tmpPipe))
                    {
                        sa.translator.translateDialog(TTranslator.M_SubBranchIsHeader, TTranslator.T_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            // parentObject is cast to TPipe, so a branch's parent is expected to be a pipe.
            if (tmpBranch.parentObject != null && ((TPipe)tmpBranch.parentObject).downStreamOfSVK)
            {
                sa.translator.translateDialog(TTranslator.M_CannotConvert, TTranslator.T_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!tmpBranch.outdoor)
            {
                bool doConvert = false;

                // doConvert becomes true only when a non-header branch fails CanConvertToHeader.
                // In that case only the advice dialog is shown and the branch is not changed.
                if (!tmpBranch.isHeader)
                {
                    if (!THeaderOps.CanConvertToHeader(this.System, tmpBranch))
                    {
                        doConvert = true;
                    }
                }

                if (doConvert)
                {
                    using (TfrmHeaderAdvice tmpFrmHeaderAdvice = new TfrmHeaderAdvice())
                    {
                        tmpFrmHeaderAdvice.btnOk.Text = sa.txt.Ok_button;
                        tmpFrmHeaderAdvice.lbExplanation.Text = sa.txt.Header_explanation;
                        tmpFrmHeaderAdvice.lbExample1.Text = sa.txt.Example1;
                        tmpFrmHeaderAdvice.lbExample2.Text = sa.txt.Example2;
                        tmpFrmHeaderAdvice.Text = sa.txt.Convert_To_Header;
                        tmpFrmHeaderAdvice.ShowDialog();
                    }
                }
                else
                {
                    using (TfrmHeader tmpFrmHeader = new TfrmHeader())
                    {
                        tmpFrmHeader.app = sa;
                        // doConv starts true, so an existing header turns back into a branch with
                        // no dialog. A plain branch converts only when the header dialog returns
                        // OK.
                        bool doConv = true;
                        if (!tmpBranch.isHeader)
                        {
                            tmpFrmHeader.Text = sa.txt.Convert_To_Header;
                            doConv = false;
                            // only get indoor units that occur in downstream levels of the header to be
                            ArrayList allDownstreamIndoors = new ArrayList();
                            // GetDownstreamIDU fills the list with the indoor units below this
                            // branch. Their cooling values are summed and passed as the dialog's
                            // capacity. Example: indoors of 2.8 and 3.6 give 6.4.
                            this.GetDownstreamIDU(tmpBranch, allDownstreamIndoors);
                            float tmpTotalIndoorCapacity = 0;
                            for (int i = 0; i < allDownstreamIndoors.Count; i++)
                            {
                                TIndoor tmpIndoor = (TIndoor)allDownstreamIndoors[i];
                                tmpTotalIndoorCapacity += (float)sa.TALVATOData.GetCoolingWithFanSpeed(tmpIndoor, 0, System);
                            }

                            tmpFrmHeader.system = this.System;
                            tmpFrmHeader.talvatoData = sa.TALVATOData;
                            // The connection count comes from the parent pipe's headerNumPipes.
                            // The header is flagged as 3-way when getDownstreamSVK finds a
                            // solenoid below the parent pipe.
                            tmpFrmHeader.numConnections = ((TPipe)tmpBranch.parentObject).headerNumPipes;
                            tmpFrmHeader.l1length = this.System.getL1EquivalentLength(true);
                            tmpFrmHeader.capacity = Convert.ToSingle(tmpTotalIndoorCapacity);
                            tmpFrmHeader.currentIsHeader = false;
                            tmpFrmHeader.currentHeaderPaired = false;
                            tmpFrmHeader.currentHeaderModel = string.Empty;
                            tmpFrmHeader.headerIs3Way = (this.System.getDownstreamSVK((TPipe)tmpBranch.parentObject) == null) ? false : true;

                            if (tmpFrmHeader.ShowDialog() == DialogResult.OK)
                            {
                                tmpBranch.headerModel = tmpFrmHeader.selectedHeaderModel;
                                tmpBranch.headerIsPaired = tmpFrmHeader.selectedAsPair;
                                doConv = true;
                            }
                        }
                        if (doConv)
                        {
                            // Flips isHeader. Turning back into a branch also clears the chosen
                            // model and pairing.
                            tmpBranch.isHeader = !tmpBranch.isHeader;
                            if (tmpBranch.isHeader == false)
                            {
                                tmpBranch.headerModel = string.Empty;
                                tmpBranch.headerIsPaired = false;
                            }
                            // On three-pipe systems every pipe under the branch is walked with no
                            // starting solenoid. Converting to a header recreates solenoids with
                            // an upper offset of 0.25. Converting back moves them with 0.1. Both
                            // use 0.9 below.
                            if (System.threePipe)
                            {
                                for (int j = 0; j < this.System.Pipes.Count; j++)
                                {
                                    TPipe tmpPipe = (TPipe)this.System.Pipes[j];
                                    if (tmpPipe.parentObject == tmpBranch)
                                    {
                                        if (tmpBranch.isHeader)
                                        {
                                            moveSVKsTowardsIndoorUnits(tmpPipe, null, 0.25f, 0.9f, true);
                                        }
                                        else
                                        {
                                            moveSVKsTowardsIndoorUnits(tmpPipe, null, 0.1f, 0.9f, false);
                                        }
                                    }
                                }
                            }
                            // The undo label follows the new state: the header text after
                            // converting to a header, and the branch text after converting back.
                            if (tmpBranch.isHeader)
                                CreateSnapshot(sa.txt.Convert_To_Header);
                            else
                                CreateSnapshot(sa.txt.Convert_To_Branch);
                            this.refreshBranches();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the branch the menu was opened on to ConvertToHeader, which does all checks and
        /// dialogs.
        /// </summary>
        private void mnuConvertHeader_Click(object sender, EventArgs e)
        {
            if (cmRightClickBranch.Tag is TBranchImageLocation)
            {
                TBranchImageLocation tmpBranch = (TBranchImageLocation)cmRightClickBranch.Tag;
                ConvertToHeader(tmpBranch);
            }
        }

        /// <summary>
        /// Runs ChangeHeader only when the chosen branch is already a header.
        /// </summary>
        private void mnuChangeHeader_Click(object sender, EventArgs e)
        {
            if (cmRightClickBranch.Tag is TBranchImageLocation)
            {
                TBranchImageLocation tmpBranch = (TBranchImageLocation)cmRightClickBranch.Tag;
                if (tmpBranch.isHeader)
                {
                    ChangeHeader(tmpBranch);
                }
            }
        }


        static int dbgIndex = 0;


    }
}
