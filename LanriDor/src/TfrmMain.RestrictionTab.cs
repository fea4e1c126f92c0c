/*
 * Binds the restriction tab's panels and labels to the restriction sets of the active system, and
 * hides them again when no project is loaded. It also holds the form's project switch, the project
 * tree, drawing-change notification, redraw locking, key routing and lookup of the active drawing
 * panel. Setting CurrentProject tears down the old project's tree presenter, subscriptions and
 * system view models before attaching the new project. For a null project it clears the property
 * grid and calls HideRestrictionTabControls, which undoes what SetRestrictionTabBindings set up.
 * Each binding step clears existing bindings before adding new ones, so rebinding for another
 * system replaces bindings instead of stacking them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using LanriDor.Commands;
using LanriDor.Components;
using LanriDor.Persistence;
using LanriDor.Presenters;

namespace LanriDor
{
    public partial class TfrmMain : Form
    {
        /// <summary>
        /// Each call pairs a set name with a panel and four labels by position. Label names do not
        /// follow set numbers; for example, "RestrictionSet11" uses lbOf10. Changing a row means
        /// keeping all five controls of that row together.
        /// </summary>
        private void SetRestrictionTabBindings(SystemViewModelBase activeSystem)
        {
            AddRestrictionSetBindings("RestrictionSet1", activeSystem,
                RestrictionsSet1, lbTotalPipeUsed, lbMaxTubingLength, lbMaxMaxTubingLength, lbOf1);
            AddRestrictionSetBindings("RestrictionSet2", activeSystem,
                RestrictionsSet2, lbMainTubingLengthEquivalent, lbMainTubingLength, lbMaxMainTubingLength, lbOf2);
            AddRestrictionSetBindings("RestrictionSet10", activeSystem,
                RestrictionsSet10, lbLongestToShortest, lbLongestToShortestValue, lbMaxLongShortBranch, labelControl1);
            AddRestrictionSetBindings("RestrictionSet3", activeSystem,
                RestrictionsSet3, lbFromfirstBranchToFarthestIU, lbFromFirstBranchToFarthestIUValue,
                lbFromFirstBranchToFarthestIULimit, lbOf3);
            AddRestrictionSetBindings("RestrictionSet4", activeSystem,
                RestrictionsSet4, lbBranchIndoorLength, lbBranchIndoorLengthValue, lbMaxBranchToIndoor, lbOf4);
            AddRestrictionSetBindings("RestrictionSet11", activeSystem,
                RestrictionsSet11, lbCVKIndoorLength, lbCVKIndoorLengthValue, lbMaxCVKToIndoor, lbOf10);
            AddRestrictionSetBindings("RestrictionSet12", activeSystem,
                RestrictionsSet12, lbBranchHRIndoorLength, lbBranchHRIndoorLengthValue, lbMaxBranchToHRToIndoor, lbOf12);
            AddRestrictionSetBindings("RestrictionSet5", activeSystem,
                RestrictionsSet5, lbTotalTubingLength, lbTotalTubingLengthValue, lbMaxTotalTubingLength, lbOf5);
            AddRestrictionSetBindings("RestrictionSet6", activeSystem,
                RestrictionsSet6, lbSubTubingLength, lbSubTubingLengthValue, lbSubTubingLengthLimit, lbOf9);
            AddRestrictionSetBindings("RestrictionSet7", activeSystem,
                RestrictionsSet7, lbIndoorToIndoor, lbH2, lbMaxIndoorHeight, lbOf6);
            AddRestrictionSetBindings("RestrictionSet8", activeSystem,
                RestrictionsSet8, lbOutdoorToOutdoor, lbH3, lbMaxOutdoorHeight, lbOf7);
            AddRestrictionSetBindings("RestrictionSet9", activeSystem,
                RestrictionsSet9, lbIndoorToOutdoor, lbH1, lbH1Max, lbOf8);

            // WinForms throws when a second binding targets the same control property, so old
            // bindings are removed first.
            lbHeightRestrictions.DataBindings.Clear();
            // Undoes the false left by HideRestrictionTabControls; the binding added next then
            // drives visibility from HeightRestrictionsEnabled.
            lbHeightRestrictions.Visible = true;
            lbHeightRestrictions.DataBindings.Add("Visible", activeSystem.SystemRestrictions, "HeightRestrictionsEnabled");
            // The caption comes from the translator rather than a binding, and is shortened with
            // an ellipsis when it does not fit.
            lbHeightRestrictions.SetTextWithAutoEllipsis(TALVATOApplication.translator.getString(313));

        }
        /// <summary>
        /// Wires one restriction set to its panel and labels. The panel follows Enabled, the value
        /// label follows RealValueText and RealValueColor, and the limit label and the "of" label
        /// both follow HasLimit, so a set without a limit shows only its real value.
        /// </summary>
        private void AddRestrictionSetBindings(string rsName, SystemViewModelBase activeSystem, Panel RestrictionsSetPanel,
            LabelControl RestrictionSetTranslationLabel, LabelControl RealValueTextLabel, LabelControl RestrictionValueTextLabel,
            LabelControl RestrictionLabelOf)
        {
            // The set is looked up by name in the active system's RestrictionSets.
            var rs = activeSystem.SystemRestrictions.RestrictionSets[rsName];

            // All five controls are cleared so that calling this again for another system replaces
            // the old bindings.
            RestrictionsSetPanel.DataBindings.Clear();
            RestrictionSetTranslationLabel.DataBindings.Clear();
            RealValueTextLabel.DataBindings.Clear();
            RestrictionValueTextLabel.DataBindings.Clear();
            RestrictionLabelOf.DataBindings.Clear();

            RestrictionsSetPanel.Visible = true;

            RestrictionsSetPanel.DataBindings.Add("Visible", rs, "Enabled");
            RestrictionSetTranslationLabel.DataBindings.Add("Text", rs, "RestrictionTranslation");
            // The translated text is bound twice, once as the label text and once as its tooltip.
            RestrictionSetTranslationLabel.DataBindings.Add("ToolTip", rs, "RestrictionTranslation");

            RealValueTextLabel.DataBindings.Add("Text", rs, "RealValueText");
            RealValueTextLabel.DataBindings.Add("ForeColor", rs, "RealValueColor");

            RestrictionValueTextLabel.DataBindings.Add("Text", rs, "RestrictionValueText");
            RestrictionValueTextLabel.DataBindings.Add("Visible", rs, "HasLimit");
            RestrictionLabelOf.DataBindings.Add("Visible", rs, "HasLimit");
        }
        /// <summary>
        /// Reverses SetRestrictionTabBindings for the no-project case. Each panel's binding is
        /// cleared before it is hidden, so a later change to Enabled cannot make it visible again.
        /// The labels inside keep their bindings until the next AddRestrictionSetBindings clears
        /// them.
        /// </summary>
        private void HideRestrictionTabControls()
        {
            RestrictionsSet1.DataBindings.Clear();
            RestrictionsSet1.Visible = false;
            RestrictionsSet2.DataBindings.Clear();
            RestrictionsSet2.Visible = false;
            RestrictionsSet3.DataBindings.Clear();
            RestrictionsSet3.Visible = false;
            RestrictionsSet4.DataBindings.Clear();
            RestrictionsSet4.Visible = false;
            RestrictionsSet5.DataBindings.Clear();
            RestrictionsSet5.Visible = false;
            RestrictionsSet6.DataBindings.Clear();
            RestrictionsSet6.Visible = false;
            RestrictionsSet7.DataBindings.Clear();
            RestrictionsSet7.Visible = false;
            RestrictionsSet8.DataBindings.Clear();
            RestrictionsSet8.Visible = false;
            RestrictionsSet9.DataBindings.Clear();
            RestrictionsSet9.Visible = false;
            RestrictionsSet10.DataBindings.Clear();
            RestrictionsSet10.Visible = false;
            RestrictionsSet11.DataBindings.Clear();
            RestrictionsSet11.Visible = false;
            RestrictionsSet12.DataBindings.Clear();
            RestrictionsSet12.Visible = false;

            lbHeightRestrictions.DataBindings.Clear();
            lbHeightRestrictions.Visible = false;
        }
        /// <summary>
        /// Raised through OnDrawingChanged, including once at the end of every CurrentProject
        /// assignment.
        /// </summary>
        public event EventHandler<EventArgs> DrawingChanged;
        internal AutoSaveManager AutoSaveManager
        {
            get { return _autoSaveManager; }
        }
        /// <summary>
        /// The setter's order matters. Teardown runs while _currentProject still points at the old
        /// project, then the field is replaced, then the autosave manager, the application-wide
        /// ActiveProject, the tree, the buttons and commands, the title and the dock panels are
        /// refreshed for the new value.
        /// </summary>
        public ProjectViewModel CurrentProject
        {
            get { return _currentProject; }
            private set
            {
                DockPanel rightPanelContainer;
                // dispose previous project state
                // unsubscribe 
                if (tvExplore.Nodes.Count > 0)
                {
                    // The root node's Tag holds the presenter built by BuildTreeView; it is
                    // disposed here before the nodes are cleared.
                    var projectTag = tvExplore.Nodes[0].Tag as ProjectNodePresenter;
                    if(projectTag != null) 
                        projectTag.Dispose();
                }
                if (_currentProject != null)
                {
                    // These five unsubscriptions mirror the subscriptions made below. Any handler
                    // left attached would keep the old project calling into this form.
                    _currentProject.Unsubscribe("FileName", CurrentProjectOnFileNameChanged);
                    _currentProject.Unsubscribe("ActiveSystem", ProjectOnActiveSystemChanged);
                    _currentProject.Unsubscribe("IsActiveOverviewTab", ProjectOnOverviewStateChanged);
                    _currentProject.Systems.Unsubscribe(ProjectOnSystemRemoved, NotifyCollectionChangedAction.Remove);
                    _currentProject.Systems.Unsubscribe(ProjectOnSystemAdded, NotifyCollectionChangedAction.Add);
                    RemoveSystemViewModels(_currentProject.Systems);
                }

                _currentProject = value;

                // Autosave Initialisation
                _autoSaveManager.CurrentProject = _currentProject;
                // The application singleton gets the underlying model, or null when the project is
                // cleared.
                TSApplication.Instance.ActiveProject = _currentProject == null ? null : _currentProject.Model;

                // Build the tree
                tvExplore.Nodes.Clear();

                // Build the project itself
                if (_currentProject != null)
                {
                    //Attach to System ViewModels 
                    AttachToSystemViewModels(_currentProject.Systems);

                    _currentProject.Subscribe("FileName", CurrentProjectOnFileNameChanged);
                    _currentProject.Subscribe("ActiveSystem", ProjectOnActiveSystemChanged);
                    _currentProject.Subscribe("IsActiveOverviewTab", ProjectOnOverviewStateChanged);
                    _currentProject.Systems.Subscribe(ProjectOnSystemRemoved, NotifyCollectionChangedAction.Remove);
                    _currentProject.Systems.Subscribe(ProjectOnSystemAdded, NotifyCollectionChangedAction.Add);

                    BuildTreeView();
                }
                else
                {
                    // The grid's selection is only cleared while the grid is not disposed.
                    if (!_propertyGridPresenter.PropertyGrid.IsDisposed)
                        _propertyGridPresenter.PropertyGrid.SelectedObject = null;

                    DisableToolbarsWhenNoProject();
                    HideRestrictionTabControls();
                }

                _propertyGridPresenter.PropertyGrid.Refresh();
                
                RefreshButtons();
                ProjectCommand.RefreshAll();
                SystemCommand.RefreshAll();

                UpdateTitle();

                OnDrawingChanged(EventArgs.Empty);

                // The duties panel is activated first and the thumbnail panel second. If both sit
                // in the same container, the thumbnail panel ends up as the active child.
                rightPanelContainer = GetParentContainer(this.Controls, dutiesDockPanel);
                if (rightPanelContainer != null)
                {
                    rightPanelContainer.ActiveChild = this.dutiesDockPanel;
                }

                rightPanelContainer = GetParentContainer(this.Controls, thumbnailDockPanel);
                if (rightPanelContainer != null)
                {
                    rightPanelContainer.ActiveChild = this.thumbnailDockPanel;
                }
            }
        }
        /// <summary>
        /// Gives other code in the assembly access to the private CurrentProject setter.
        /// </summary>
        internal void ChangeCurrentProject(ProjectViewModel project)
        {
            this.CurrentProject = project;
        }
        // TreeView
        private void BuildTreeView()
        {
            // The root node shows the project name in bold 8-point Arial and uses image index 2
            // for both normal and selected states.
            var projectNode = new TreeNode()
            {
                Text = this.CurrentProject.ProjectName,
                ToolTipText = this.CurrentProject.ProjectName,
                ImageIndex = 2,
                SelectedImageIndex = 2,
                NodeFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold)
            };

            // The node is added before its presenter is created; the presenter receives the node
            // and builds the systems subtree beneath it.
            tvExplore.Nodes.Add(projectNode);

            // builds the project presenter subtree (Project -> Systems -> Heat Source Groups -> Heat sources)
            projectNode.Tag = new ProjectNodePresenter(_treeViewPresenter, projectNode, _currentProject);
        }

        /// <summary>
        /// Copying the delegate to a local means that a handler removed between the null check and
        /// the call cannot cause a null reference.
        /// </summary>
        public void OnDrawingChanged(EventArgs e)
        {
            var handler = DrawingChanged;
            if (handler != null) handler(this, e);
        }
        /* ControlRedrawLock - Stops the redraw on a control. 
                      'Ctrl' is the control the need to Lock.
                      If 'invalidate' is false the control is locked, 
                      if it's true the control will be unlocked.    */
        public void ControlRedrawLock(Control control, Boolean invalidate)
        {
            // Passing 0 in WM_SETREDRAW suspends painting and passing 1 resumes it, so invalidate
            // being true means unlock. Any exception is swallowed, so a failed lock or unlock is
            // silent.
            try
            {
                if (IsValidControl(control))
                {
                    if (invalidate)
                    {
                        SendMessage(control.Handle, WM_SETREDRAW, 1, 0);
                    }
                    else
                    {
                        SendMessage(control.Handle, WM_SETREDRAW, 0, 0);
                    }
                }
            }
            catch
            {
            }
        }
        private bool IsValidControl(Control _control) {
            // Checking IsHandleCreated first matters because reading Control.Handle would
            // otherwise force a window handle to be created.
            return _control != null && _control.IsHandleCreated;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The form's own processing runs first. Because of the short-circuit, _inputManager
            // only sees keys that the base method did not handle.
            return base.ProcessCmdKey(ref msg, keyData) || _inputManager.ProcessCmdKey(msg, keyData);
        }
        /// <summary>
        /// Returns true only when the active MDI child is a TfrmSystem. The out value is then
        /// whatever that form's ActiveDrawingPanel holds; otherwise it is null and the method
        /// returns false.
        /// </summary>
        private bool GetDrawingPanel(out DrawingPanel drawingPanel)
        {
            var frm = this.ActiveMdiChild as TfrmSystem;

            if (frm != null)
            {
                drawingPanel = frm.ActiveDrawingPanel;
                return true;
            }

            drawingPanel = null;
            return false;
        }
    }
}
