/*
 * Partial TfrmMain code manages the main window's MDI tabs, its startup and shutdown flow, the
 * recent-files menu and the capacity display mode. System tabs and the project overview tab are
 * found by scanning MdiChildren and either brought to front with mdiManager_SelectedPageChanged
 * detached, or created and shown. OpenSystemForms loads a file through _persistenceManager, and
 * CreateSystemTabsAfterLoad then rebuilds every tab. TfrmMain_Shown either loads args_copy[0],
 * runs the wizard, offers file restore, or shows the startup dialog that leads to NewProject or
 * OpenSystemForms. Closing prompts to save, then disposes the systems, the tabs and
 * AutoSaveManager.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Threading;
using System.Collections.Generic;
using LanriDor.Classes;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using VrfPrintExtension;
using LanriDor.Properties;
using LanguageSelector;
using LanriDor.Persistence;
using LanriDor.Components;
using DevExpress.XtraTreeList.Columns;
using ValnoVo;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraBars.Docking;

#endregion

namespace LanriDor
{
	public partial class TfrmMain : Form
	{
      #region Private methods

    /// <summary>
    /// Finds the TfrmSystem tab bound to inputSystem, or creates one. With isSwitchToSystemTab
    /// false, a new tab is opened behind the tab that was active, and an existing tab is left
    /// untouched.
    /// </summary>
    private void ActivateOrCreateSystemTab(Vrf.Presentation.ViewModels.SystemViewModelBase inputSystem, bool isSwitchToSystemTab)
    {
      // Systems outside the current project are ignored silently, unlike the project overview
      // method, which throws.
      if (!isSystemInCurrentProject(inputSystem.Model.LegacyModel))
        return;

      var isSystemActivated = false;
      for (var i = 0; i < MdiChildren.Length; i++)
      {
        if (MdiChildren[i] is TfrmSystem)
        {
          TfrmSystem childForm = (TfrmSystem)MdiChildren[i];
          // The match is by view-model reference, so two systems with equal names still get
          // separate tabs.
          if (childForm.SystemViewModel == inputSystem)
          {
            if (isSwitchToSystemTab)
            {
              // The page-changed handler is detached while the tab is raised, so the programmatic
              // switch does not run mdiManager_SelectedPageChanged. The handler is reattached
              // straight after.
              this.mdiManager.SelectedPageChanged -= new EventHandler(mdiManager_SelectedPageChanged);
              childForm.BringToFront();
              this.mdiManager.SelectedPageChanged += new EventHandler(mdiManager_SelectedPageChanged);
              // The branches are recomputed and the panel repainted so the raised tab shows the
              // current piping state.
              childForm.ActiveDrawingPanel.refreshBranches();
              childForm.ActiveDrawingPanel.Invalidate();
            }
            isSystemActivated = true;
            break;
          }//if
        }//if
      }//for

      if (!isSystemActivated)
      {
        // The active child is captured before Show, because showing the new form makes it the
        // active child.
        var currentForm = ActiveMdiChild;

        TfrmSystem childForm = TfrmSystem.Create(DrawingProvider.Drawings, inputSystem);
        childForm.MdiParent = this;
        childForm.Text = inputSystem.SystemName;
        childForm.Show();

        // Raising the earlier form again makes the new tab open in the background. With no earlier
        // form, the new tab stays in front.
        if ((currentForm != null) && !isSwitchToSystemTab)
          currentForm.BringToFront();
      }//if
    }//ActivateOrCreateSystemTab

   /// <summary>
   ///   Focus to the child form from Project exploer or create one if
   ///   it does not exist.
   /// </summary>
   /// <param name="projectToActivate"></param>
   public void ActivateOrCreateProjectOverviewTab(Vrf.Presentation.ViewModels.ProjectViewModel projectToActivate, bool isSwitchToProjectOverview = false)
    {
      // Any TfrmControlsTreeView child counts as the overview. projectToActivate is only used for
      // this membership check, not to pick among tabs.
      if (isProjectViewInCurrentProject(projectToActivate))
      {
        var isProjectViewActivated = false;
        for (var i = 0; i < MdiChildren.Length; i++)
        {
          if (MdiChildren[i] is TfrmControlsTreeView)
          {
            TfrmControlsTreeView childForm = (TfrmControlsTreeView)MdiChildren[i];
            isProjectViewActivated = true;  
            // Without the switch flag, finding the tab ends the search and nothing is raised.
            if (!isSwitchToProjectOverview)
            {
              break;
            }
            // The handler is detached around BringToFront for the same reason as in
            // ActivateOrCreateSystemTab.
            this.mdiManager.SelectedPageChanged -= new EventHandler(mdiManager_SelectedPageChanged);
            childForm.BringToFront();
            this.mdiManager.SelectedPageChanged += new EventHandler(mdiManager_SelectedPageChanged);
            break;
          }//if
        }//for

        if (!isProjectViewActivated)
        {
          var currentForm = this.ActiveMdiChild;

          // The sysControl field is replaced with the new overview form, so later uses of
          // sysControl refer to this tab.
          sysControl = new TfrmControlsTreeView(CurrentProject.ControlsXml, TALVATOApplication.txt);
          sysControl.MdiParent = this;
          sysControl.Text = TALVATOApplication.translateString(320);
          sysControl.Show();

          if ((currentForm != null) && !isSwitchToProjectOverview)
            currentForm.BringToFront();
        }//if
      }//if 
      else
      {
        // A project view model that is not in the current project is treated as a caller error
        // rather than ignored.
        throw new InvalidOperationException("TfrmMain.ActivateOrCreateProjectOverviewTab");
      }
    }

    /// <summary>
    /// Pulls every translated caption for bars, dock panels, labels, columns and menus from
    /// TALVATOApplication by numeric text id. It can be called again after a language change to
    /// refresh all of them.
    /// </summary>
    public void SetControlText()
    {
      barThumbnailWindow.Caption = thumbnailDockPanel.Text = TALVATOApplication.translateString(1611);//"Thumbnail";
      barInformationWindow.Caption = TALVATOApplication.translateString(7);
      barLengthRestrictionWindow.Caption = TALVATOApplication.translateString(602);
      barDutiesWindow.Caption = TALVATOApplication.translateString(207);
      barProjectExplorerWindow.Caption = TALVATOApplication.translateString(99);
      barToolboxWindow.Caption = TALVATOApplication.translateString(98);

      lengthRestrictionsDockPanel.Text = TALVATOApplication.translateString(602);
      dutiesDockPanel.Text = TALVATOApplication.translateString(207);
      informationDockPanel.Text = TALVATOApplication.translateString(7);
      toolStripNewSystemButton.Text = TALVATOApplication.translateString(323);
      
      gcPipeElements.Text = TALVATOApplication.translator.getString(949);//"Piping Elements";
      lbOf1.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf2.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf3.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf4.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf5.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf6.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf7.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf8.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf9.Text = TALVATOApplication.translator.getString(160);//"of";
      lbOf10.Text = TALVATOApplication.translator.getString(160);//"of";
      labelControl1.Text = TALVATOApplication.translator.getString(160);//"of";

      tabPiping.Text = TALVATOApplication.translator.getString(100);//"Pipings";
      tabBranches.Text = TALVATOApplication.translator.getString(174);//"Branches";
      tabProjectOverView.Text = TALVATOApplication.translator.getString(320);
      rdoAfterExtensionDuties.Text = TALVATOApplication.translator.getString(772);
      rdoBeforeExtensionDuties.Text = TALVATOApplication.translator.getString(771);

      columnHeader16.Text = TALVATOApplication.translator.getString(188);
      columnHeader20.Text = TALVATOApplication.translator.getString(319);

      mnuWizard.Text = TALVATOApplication.translator.getString(448);
      mnuBlankSystem.Text = TALVATOApplication.translator.getString(449);
      mnuNewProject.Text = TALVATOApplication.translator.getString(450);
      mnuCloseProject.Text = TALVATOApplication.translator.getString(451);
      mnuSaveProject.Text = TALVATOApplication.translator.getString(111);
      lbIndoorUnitCount.Text = TALVATOApplication.translator.getString(23) + ":";

      gcIndoorUnits.Text = TALVATOApplication.translator.getString(23);
      gcOther.Text = TALVATOApplication.translator.getString(22);
      gcOutdoor.Text = TALVATOApplication.translator.getString(24);

      dpToolbox.Text = TALVATOApplication.translator.getString(98);
      dpExplore.Text = TALVATOApplication.translator.getString(99);

      this.lstBranches.Columns[0].Text = TALVATOApplication.translator.getString(125);
      this.lstBranches.Columns[1].Text = TALVATOApplication.translator.getString(57);

      // SetTextWithAutoEllipsis is used for labels whose translated text may not fit, in place of
      // assigning Text directly.
      this.lbTotalPipeUsed.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(103));

      chCode.Text = TALVATOApplication.translator.getString(125);
      chSize.Text = TALVATOApplication.translator.getString(128);
      chTube.Text = TALVATOApplication.translator.getString(126);
      chDischarge.Text = TALVATOApplication.translator.getString(127);

      this.lbTotalTubingLength.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(171));

      this.lbMainTubingLengthEquivalent.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(807));

      this.lbBranchIndoorLength.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(170));

      this.lbCVKIndoorLength.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(1796));

      this.lbTotalPipeUsed.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(169));

      this.lbDutCapactiy.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(197));
      this.lbNominalColumnTitle.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(763));
      this.lbNominalColumnTitle2.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(763));
      this.lbCorectedColumnTitle.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(200));
      this.lbDistributedColumnTitle.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(201));
      this.lbDutIndoorTotal.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(199));
      this.lbDutInCooling.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(202));
      this.lbDutInHeating.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(204));
      this.lbDutInSensible.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(203));
      this.lbDutOutCooling.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(202));
      this.lbDutOutdoor.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(198));
      this.lbDutOutHeating.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(204));
      this.lbDutSmallestRoom.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(205));

      this.gcControls.Text = TALVATOApplication.translator.getString(213);
      this.columnHeader7.Text = TALVATOApplication.translator.getString(223);

      this.lbLongestToShortest.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(312));

      this.lbSubTubingLength.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(792));

      this.lbHeightRestrictions.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(313));

      this.lbIndoorToIndoor.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(314));

      this.lbOutdoorToOutdoor.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(315));

      this.lbIndoorToOutdoor.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(316));
      
      this.lbLD.Text = TALVATOApplication.translator.getString(317);
      this.lbAdditionalCharge.Text = TALVATOApplication.translator.getString(318);

      this.lbDuties.Text = TALVATOApplication.translator.getString(207);
      this.gcOther.Text = TALVATOApplication.translator.getString(25);

      this.mnuNewSystem.Text = TALVATOApplication.translator.getString(323);
      chTotalLength.Text = TALVATOApplication.translator.getString(319);

      this.colListCode.Text = TALVATOApplication.translateString(125);
      this.colListModel.Text = TALVATOApplication.translateString(57);
      this.colListQty.Text = TALVATOApplication.translateString(223);

      this.pmMRU.MenuCaption = TALVATOApplication.translateString(597);
      this.projectPropertiesToolStripMenuItem.Text = TALVATOApplication.translateString(587);

      this.lbCOPTitle.SetTextWithAutoEllipsis(TALVATOApplication.translateString(811));
      this.lbEERTitle.SetTextWithAutoEllipsis(TALVATOApplication.translateString(812));
      this.lbSEERTitle.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(1663));  //SEER
      this.lbSCOPTitle.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(1664)); //SCOP

      this.lb2PipeCaption.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(1729)); // 2 Pipe Systems
      this.lb3PipeCaption.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(1671)); // 3 Pipe Systems
      this.lblESEEREuroventTitle.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(1704));
      this.lblESEERUKTitle.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(1705));
      this.lblUKSCOPTitle.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(1706));
    }

		/// <summary>
		/// The clicked bar item's Tag must hold a CapacitiesValues value, because the unboxing cast
		/// fails on any other type.
		/// </summary>
		private void OnCorrespondingCapacitiesClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.ShowCorrespondingCapacitiesValues((Classes.enums.CapacitiesValues)e.Item.Tag);
		}

    /// <summary>
    /// Mirrors the active system's display flags onto the bar buttons. It checks in a fixed order
    /// and presses the first button whose flag is set, or barHideDuties when none is. Example: a
    /// system with only ShowCorrectedHeatingValues true presses barShowCorrectedHeating.
    /// </summary>
    private void SetSystemRelatedValuesForShowCapacities()
      {
         // With no system tab active there are no flags to mirror, so the buttons are left as they
         // are.
         if (ActiveSystemTab == null)
         {
            return;
         }

         if (ActiveSystemTab.SystemViewModel.ShowDistributedCoolingValues) 
         {
            barShowDistributedCooling.Down = true;
         }
         else if (ActiveSystemTab.SystemViewModel.ShowDistributedHeatingValues) 
         {
            barShowDistributedHeating.Down = true;
         }
         else if (ActiveSystemTab.SystemViewModel.ShowCorrectedCoolingValues) 
         {
            barShowCorrectedCooling.Down = true;
         }
         else if (ActiveSystemTab.SystemViewModel.ShowCorrectedHeatingValues) 
         {
            barShowCorrectedHeating.Down = true;
         }
         else
         {
            barHideDuties.Down = true;
         }
      }
      
      /// <summary>
      /// Applies the selected capacities view to the active system.
      /// </summary>
      /// <param name="showValue"></param>
      private void ShowCorrespondingCapacitiesValues(Classes.enums.CapacitiesValues showValue)
		{
         if (ActiveSystemTab == null)
         {
            return;
         }

         switch (showValue)
         {
            case Classes.enums.CapacitiesValues.HideDuties:
               {
                  ActiveSystemTab.SystemViewModel.ShowDistributedCoolingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowDistributedHeatingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedCoolingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedHeatingValues = false;

                  break;
               }//case

            case Classes.enums.CapacitiesValues.ShowDistributedCooling:
               {
                  ActiveSystemTab.SystemViewModel.ShowDistributedCoolingValues = true;
                  ActiveSystemTab.SystemViewModel.ShowDistributedHeatingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedCoolingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedHeatingValues = false;

                  break;
               }//case

            case Classes.enums.CapacitiesValues.ShowDistributedHeating:
               {
                  ActiveSystemTab.SystemViewModel.ShowDistributedCoolingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowDistributedHeatingValues = true;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedCoolingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedHeatingValues = false;

                  break;
               }//case
            case Classes.enums.CapacitiesValues.ShowCorrectedCooling:
               {
                  ActiveSystemTab.SystemViewModel.ShowDistributedCoolingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowDistributedHeatingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedCoolingValues = true;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedHeatingValues = false;

                  break;
               }//case

            case Classes.enums.CapacitiesValues.ShowCorrectedHeating:
               {
                  ActiveSystemTab.SystemViewModel.ShowDistributedCoolingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowDistributedHeatingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedCoolingValues = false;
                  ActiveSystemTab.SystemViewModel.ShowCorrectedHeatingValues = true;

                  break;
               }//case

            // Any enum value not listed here, such as one added later, stops with an exception
            // instead of leaving the flags unchanged.
            default:
               throw new System.ApplicationException(String.Format("Wrong CapacitiesValues: {0}", showValue));
         }//switch

         // The drawing panel is repainted so the chosen values appear at once.
         ActiveSystemTab.ActiveDrawingPanel.Invalidate();

      }//ShowCorrespondingCapacitiesValues

    private void TfrmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only a user close or Application.Exit runs the save prompt and cleanup. Other reasons,
      // such as a Windows shutdown, close without saving settings or asking about changes.
      if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.ApplicationExitCall) return;
      SaveLoadHelper.SaveSettingsToFile();

      // The project is read from TSApplication.Instance, while the save calls pass
      // this.CurrentProject.
      TProject project = TSApplication.Instance.ActiveProject;

      if (null != project && project.projectChanged)
      {
        switch (MessageBox.Show(TALVATOApplication.translator.getString(233),
              TALVATOApplication.translator.getString(11), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
        {
          case DialogResult.Yes:
            if (!String.IsNullOrEmpty(project.fileName))
              PersistenceManager.SaveProject(project.fileName, this.CurrentProject);
            else
              PersistenceManager.SaveProjectAs(this.CurrentProject);
            // A save that failed or was cancelled leaves the project changed, and the window then
            // stays open as on Cancel.
            if (project.projectChanged)
            {
              e.Cancel = true;
              return;
            }
            break;
          case DialogResult.No:
            // Choosing No closes without saving. Yes saves and lets the close go on once the save
            // has gone through; when the project has no file name, the save-as path is used.
            e.Cancel = false;
            break;
          case DialogResult.Cancel:
            e.Cancel = true;
            return;
        }//switch
      }//if

      // Each system view model is disposed. ToList takes a copy first, so the loop does not
      // enumerate Systems directly while disposing its items.
      if (CurrentProject != null && CurrentProject.Systems.Any())
        CurrentProject.Systems.ToList().ForEach(systemViewModel => systemViewModel.Dispose());

      // The MDI child forms are disposed here only when the user closes the window, not on an
      // Application.Exit call.
      if (e.CloseReason != CloseReason.ApplicationExitCall)
      {
        foreach (Form form in MdiChildren)
        {
          form.Dispose();
        }
      }

      // AutoSaveManager is disposed on every close that gets past the save prompt.
      AutoSaveManager.Dispose();
    }//TfrmMain_FormClosing


		#endregion

		#region Helper methods

        /// <summary>
        /// Rebuilds the recent-projects popup from TLog.mruFile, newest first, with at most 50
        /// entries. Each entry's Tag and Description hold the full path, and its caption shows the
        /// file name.
        /// </summary>
        public void LoadMru()
        {
            pmMRU.BeginUpdate();
            // Click handlers are detached from the old items before the links are cleared, so
            // discarded items do not keep OnRecentItemClick subscribed.
            foreach (BarButtonItemLink itemLink in pmMRU.ItemLinks)
            {
                ((BarButtonItem)itemLink.Item).ItemClick -= OnRecentItemClick;
            }
            pmMRU.ItemLinks.Clear();

            if (File.Exists(TLog.mruFile))
            {
                List<string> list = new List<string>();

                // A named, system-wide semaphore is taken around the file read and released in
                // finally, even when reading throws.
                Semaphore s = new Semaphore(10, 10, "READING_FROM_MRU_FILE");
                try
                {
                    s.WaitOne();
                    using (StreamReader reader = new StreamReader(new FileStream(TLog.mruFile, FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        string str;
                        while ((str = reader.ReadLine()) != null)
                        {
                            list.Add(str);
                        }//while
                    }//using
                }
                finally
                {
                    s.Release();
                }
                int count = 0;
                // The file lists paths oldest first, so reversing the list puts the most recently
                // used project at the top. Example: lines A, B, C are shown as C, B, A.
                list.Reverse();
                foreach (string name in list)
                {
                    try
                    {
                        BarButtonItem item = new BarButtonItem();
                        item.Caption = Path.GetFileName(name);
                        item.Tag = name;
                        item.Description = name;
                        item.Glyph = Resources.Project16;
                        item.ItemClick += OnRecentItemClick;
                        pmMRU.ItemLinks.Add(item);
                        count++;
                        // Only successfully added items count toward the 50-item cap.
                        if (count >= 50)
                            break;
                    }
                    catch (ArgumentException e)
                    {
                        Logger.Log(e);
                    }
                }
            }//if
            pmMRU.EndUpdate();
        }

        /// <summary>
        /// Opening a recent project first closes the current one. If that close is refused or
        /// fails, nothing is opened.
        /// </summary>
        private void OnRecentItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CloseProject(CurrentProject))
                return;

            try
            {
                OpenSystemForms(e.Item.Tag.ToString());
            }
            catch (Classes.AlienFileException ex)
            {
                TSApplication.Instance.translator.translateDialog(994, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Log(ex);
                EmergencyCloseProject(CurrentProject);
            }
        }

        #endregion

        #region Event handling

        private void mnuNewProject_Click(object sender, EventArgs e)
        {
            // The new project is created when no project was open, or when the open one's close was
            // confirmed and succeeded; any answer other than Yes leaves things as they are.
            var r = TALVATOApplication.ActiveProject == null;
            if (TALVATOApplication.ActiveProject != null)
            {
                if (
                    TALVATOApplication.translator.translateDialog(284, 285,
                                                                        MessageBoxButtons.YesNoCancel,
                                                                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    r = CloseProject(CurrentProject);
                }//if
            }//if

            if (r)
            {
                // The default name is the translated word with " 1" appended. CreateSystemCommand
                // then adds a first system to the new project.
                NewProject(TALVATOApplication.translateString(175) + " 1"); //Server project with default namme is  'Project'
                CreateSystemCommand.Execute(null);
            }//if
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Copies each system's current name onto its tab caption, for example after a system is
        /// renamed.
        /// </summary>
        public void UpdateSystemTab()
    {
      for (int i = 0; i < MdiChildren.Length; i++)
      {
        if (MdiChildren[i] is TfrmSystem)
        {
          TfrmSystem childForm = (TfrmSystem)MdiChildren[i];

          childForm.Text = childForm.SystemViewModel.SystemName;
        }//if
      }//for
    }//UpdateSystemTab
    
    /// <summary>
    /// Asks every open system drawing to redraw its system-type logo. Tabs that are not TfrmSystem
    /// are skipped.
    /// </summary>
    private void setAllSystemLogos()
    {
      for (var i = 0; i < MdiChildren.Length; i++)
      {
        if (MdiChildren[i] is TfrmSystem)
        {
            TfrmSystem systemForm = MdiChildren[i] as TfrmSystem;
          systemForm.ActiveDrawingPanel.UpdateSystemTypeLogo();
        }//if
      }//for
    }

     /// <summary>
     /// Runs once the main window is first shown. The explorer panel is shown before any project
     /// work starts.
     /// </summary>
     private void TfrmMain_Shown(object sender, EventArgs e)
        {
            dpExplore.Show();
            try
            {
                if (loadingFromFile)
                {
                    // When started from a file, showWizard decides between creating a system
                    // through the wizard command and opening the path in args_copy[0].
                    if (showWizard)
                    {
                        CreateSystemCommand.Execute(null);
                    }
                    else
                    {
                        OpenSystemForms(args_copy[0].ToString());
                    }
                }
                else
                {
                    // If the restore-files form reports true, startup ends here, and neither the
                    // startup dialog nor a new project is shown.
                    if (_persistenceManager.ShowRestoreFilesForm())
                    {
                        return;
                    }
                    TfrmStartup startup = new TfrmStartup(TALVATOApplication);

                    if (startup.ShowDialog() == DialogResult.OK)
                    {
                        if (startup.rdNewProject.Checked)
                        {

                            NewProject(TALVATOApplication.translateString(175) + " 1"); //Server project with default namme is  'Project'
                            CreateSystemCommand.Execute(null);
                        }
                        else if (startup.rdOpenProject.Checked)
                        {
                            // If the chosen file cannot be opened, an empty project is created
                            // instead. Unlike the new-project branch, no system is added to it.
                            if (!OpenSystemForms(startup.fileToOpen))
                                NewProject(TALVATOApplication.translateString(175) + " 1");
                        }
                        else
                        {
                            NewProject(TALVATOApplication.translateString(175) + " 1"); //Server project with default namme is  'Project'
                            CreateSystemCommand.Execute(null);
                        }
                    }
                    else
                    {
                        // Cancelling the startup dialog leaves the window without a project, with
                        // the project-dependent toolbars disabled.
                        DisableToolbarsWhenNoProject();
                    }
                }
            }
            catch (Classes.AlienFileException ex)
            {
                TSApplication.Instance.translator.translateDialog(994, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Log(ex);
                EmergencyCloseProject(CurrentProject);
            }
        }

        /// <summary>
        /// open the project Filename
        /// </summary>
        /// <param name="filename"></param>
        public bool OpenSystemForms(String filename)
        {
            var opened = false;

            this.informationDockPanel.Invalidate(true);
            this.dutiesDockPanel.Invalidate(true);
            this.lengthRestrictionsDockPanel.Invalidate(true);
            this.thumbnailDockPanel.Invalidate(true);
            this.dpToolbox.Invalidate(true);

            // The panels' redrawing is suspended while the project is swapped, so they do not
            // repaint with half-loaded data.
            ControlRedrawLock(dpToolbox, false);
            ControlRedrawLock(informationDockPanel, false);
            ControlRedrawLock(dutiesDockPanel, false);
            ControlRedrawLock(lengthRestrictionsDockPanel, false);
            ControlRedrawLock(thumbnailDockPanel, false);

            dpToolbox.Enabled = false;
            informationDockPanel.Enabled = false;
            dutiesDockPanel.Enabled = false;
            lengthRestrictionsDockPanel.Enabled = false;
            thumbnailDockPanel.Enabled = false;

            // loadingProject stays true for the whole load and is reset in finally.
            loadingProject = true;

            try
            {
            Cursor.Current = Cursors.WaitCursor;
            // CurrentProject is cleared before loading, so nothing reads the previous project
            // while the new one loads.
            CurrentProject = null;
            if (_persistenceManager.OpenFile(filename))
            {
                opened = true;

                CreateSystemTabsAfterLoad();
            }
            else
            {
              DisableToolbarsWhenNoProject();
              CurrentProject = null;
            }

            }
            finally
            {
            // The finally block restores redraw and re-enables the panels even when loading
            // throws, for example with AlienFileException, which then reaches the caller.
            loadingProject = false;
            ControlRedrawLock(dpToolbox, true);
            ControlRedrawLock(informationDockPanel, true);
            ControlRedrawLock(dutiesDockPanel, true);
            ControlRedrawLock(lengthRestrictionsDockPanel, true);
            ControlRedrawLock(thumbnailDockPanel, true);

            dpToolbox.Enabled = true;
            informationDockPanel.Enabled = true;
            dutiesDockPanel.Enabled = true;
            lengthRestrictionsDockPanel.Enabled = true;
            thumbnailDockPanel.Enabled = true;

            informationDockPanel.Invalidate(true);
            dutiesDockPanel.Invalidate(true);
            lengthRestrictionsDockPanel.Invalidate(true);
            thumbnailDockPanel.Invalidate(true);
            dpToolbox.Invalidate(true);
            }

            if (opened)
            {
                // After a successful load, the loaded project's ActionManager is cleared, so the
                // new session starts with an empty action history.
                this.CurrentProject.ActionManager.Clear();
            }
            return opened;
        }

        /// <summary>
        /// Closes every MDI child, then opens the project overview and one tab per system of
        /// CurrentProject. It requires CurrentProject to be set.
        /// </summary>
        internal void CreateSystemTabsAfterLoad()
        {
            // The children are copied to a list first, because closing a form removes it from
            // MdiChildren while the loop would still be indexing it.
            ArrayList openForms = new ArrayList();

            for (int i = 0; i < MdiChildren.Length; i++)
            {
                openForms.Add(MdiChildren[i]);
            }

            for (int i = 0; i < openForms.Count; i++)
            {
                Form form = (Form)openForms[i];
                form.Close();
                form.Dispose();
            }//for
            sysControl = new TfrmControlsTreeView(CurrentProject.ControlsXml, TALVATOApplication.txt);
            sysControl.MdiParent = this;
            sysControl.Text = TALVATOApplication.translateString(320);
            sysControl.Show();

            foreach (Vrf.Presentation.ViewModels.SystemViewModelBase inputSystem in CurrentProject.Systems)
            {
                TfrmSystem childForm = TfrmSystem.Create(DrawingProvider.Drawings, inputSystem);

                childForm.Text = inputSystem.SystemName;
                childForm.MdiParent = this;
                // Branches are computed before Show, so each tab opens with its piping already
                // laid out.
                childForm.ActiveDrawingPanel.refreshBranches();
                childForm.Show();
            }

            // Create the Pipe Size List
            BuildListOfPipeSizesForProject(TALVATOApplication);
            // The overview is raised last, so it, and not the last system tab created, is the
            // active tab after loading.
            sysControl.BringToFront();
        }

        #endregion

        #region Event handling

        #region TOOLBOX AND PROJECT EXPLORER HANDLING

        /// <summary>
        /// Closing the explorer panel is cancelled and the panel is hidden instead, so it keeps its
        /// state and can be shown again, as TfrmMain_Shown does.
        /// </summary>
        private void dpExplore_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            e.Cancel = true;
            dpExplore.Hide();
        }

        /// <summary>
        /// The toolbox is hidden rather than closed, for the same reason as the explorer panel.
        /// </summary>
        private void dpToolbox_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            e.Cancel = true;
            dpToolbox.Hide();
        }
        #endregion
        #endregion
  }//TfrmMain
}//LanriDor
