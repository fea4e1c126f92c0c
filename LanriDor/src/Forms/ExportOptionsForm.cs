/*
 * Lets the user pick which systems of the current project to export and which document kinds to
 * include, then writes them to a zip file or a folder. The constructor translates the labels,
 * fills the system list from the main window's current project with every item checked, and
 * enables options according to what the project holds. A presenter ties the select-all box to the
 * five export check boxes and is disposed when the form closes. On export, the checked systems
 * pass a print/export lock check, then a save or folder dialog, then ExportHelper with options
 * read from the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanriDor.Classes;
using LanriDor.Persistence;
using Vrf.Presentation;
using LanriDor.Properties;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.Presenters;

namespace LanriDor.Forms
{
    internal partial class ExportOptionsForm : Form
    {
        #region Fields

        /// <summary>
        /// Created in the constructor and disposed in OnClosed; the mounting check box handler
        /// calls it too.
        /// </summary>
        private readonly SelectAllCheckBoxPresenter _selectAllCheckBoxPresenter;

        #endregion Fields

        #region Constructors

        public ExportOptionsForm()
        {
            InitializeComponent();

            SetControlsText();
            InitializeDefaultSetting();

            Icon = Resources.AplIcon;

            // Built last, so the mounting check box must not change its Checked state earlier in
            // the constructor: its CheckedChanged handler would reach this field while it is still
            // null.
            _selectAllCheckBoxPresenter = new SelectAllCheckBoxPresenter(selectAllCheckBox,
                exportSystemWiringCheckBox, exportPipingCheckBox, exportPowerWiringCheckBox, exportProjectWiringCheckBox,
                exportMountingSchemeCheckBox);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Read on every access from the main window, so each use sees whichever project is current
        /// at that moment.
        /// </summary>
        private static ProjectViewModel Project
        {
            get { return TfrmMain.Current.CurrentProject; }
        }

        #endregion Properties

        #region Overridden Methods

        protected override void OnClosed(EventArgs e)
        {
            // Checked first so that a presenter already disposed is not disposed again.
            if (!_selectAllCheckBoxPresenter.IsDisposed)
            {
                _selectAllCheckBoxPresenter.Dispose();
            }

            base.OnClosed(e);
        }

        #endregion Overridden Methods

        #region Methods

        private void InitializeDefaultSetting()
        {
            systemsCheckedListBox.CheckOnClick = true;

            // Binding and then checking every item makes all systems selected by default.
            systemsCheckedListBox.DataSource = Project.Systems;
            systemsCheckedListBox.DisplayMember = "SystemName";

            for (int i = 0; i < systemsCheckedListBox.Items.Count; i++)
            {
                systemsCheckedListBox.SetItemChecked(i, true);
            }

            // With no systems, the piping, power and system wiring boxes are disabled, but project
            // wiring stays enabled.
            bool hasSystems = Project.Systems.Count > 0;
            exportPipingCheckBox.Enabled = hasSystems;
            exportPowerWiringCheckBox.Enabled = hasSystems;
            exportSystemWiringCheckBox.Enabled = hasSystems;

            // The mounting scheme box and both merge choices are enabled only if at least one
            // system is of type Mounting.
            bool hasUnits = Project.Systems.Any(system => system.SystemType == SystemType.Mounting);
            exportMountingSchemeCheckBox.Enabled = hasUnits;
            mergeMaximumRadioButton.Enabled = hasUnits;
            mergeMinimumRadioButton.Enabled = hasUnits;
        }

        private void SetControlsText()
        {
            // Each caption comes from the translator by numeric key and replaces the designer's
            // placeholder text.
            Text = TSApplication.Instance.translateString(565);
            selectAllCheckBox.Text= TSApplication.Instance.translateString(769);
            exportButton.Text = TSApplication.Instance.translateString(3);
            cancelButton.Text = TSApplication.Instance.translateString(4);
            systemsGroupBox.Text = TSApplication.Instance.translateString(487);
            exportSystemWiringCheckBox.Text = TSApplication.Instance.translateString(1015);
            exportPipingCheckBox.Text = TSApplication.Instance.translateString(1007);
            exportPowerWiringCheckBox.Text = TSApplication.Instance.translateString(557);
            exportProjectWiringCheckBox.Text = TSApplication.Instance.translateString(567);
            exportMountingSchemeCheckBox.Text = TSApplication.Instance.translateString(962);

            mergeMaximumRadioButton.Text = TSApplication.Instance.translateString(1412);
            mergeMinimumRadioButton.Text = TSApplication.Instance.translateString(1413);

            archiveCheckBox.Text = TSApplication.Instance.translateString(1553);
        }

        private void OkButtonOnClick(object sender, EventArgs e)
        {
            // Only the checked systems are exported; the list is empty if the user unchecked them
            // all.
            List<SystemViewModelBase> systems = systemsCheckedListBox.CheckedItems.Cast<SystemViewModelBase>().ToList();

            bool allow = PrintLocker.IsAllowPrintAndExportOrReject(
                systems.Select(system => system.Model.LegacyModel), TSApplication.Instance.translator);

            // If the lock check rejects the systems, nothing is exported and the dialog stays
            // open.
            if (!allow)
            {
                return;
            }

            try
            {
                if (archiveCheckBox.Checked)
                {
                    // False means the user cancelled the file or folder dialog, so the form stays
                    // open and no success message is shown.
                    if (!ExportToArchive(systems))
                    {
                        return;
                    }
                }
                else
                {
                    if (!ExportToDirectory(systems))
                    {
                        return;
                    }
                }

                // After a successful export, the open system tab, if any, is recalculated.
                if (TfrmMain.ActiveSystemTab != null && TfrmMain.ActiveSystemTab.SystemViewModel != null)
                {
                    TfrmMain.ActiveSystemTab.SystemViewModel.Model.PerformCalculations();
                }

                TSApplication.Instance.translator.translateDialog(568, 
                    7, MessageBoxButtons.OK, MessageBoxIcon.Information);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception from the export or the recalculation is logged and shown as an
                // error dialog, leaving the form open.
                Logger.Log(ex);
                TSApplication.Instance.translator.translateDialog(804, 619,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool ExportToArchive(List<SystemViewModelBase> systems)
        {
            // The suggested file name is the project name plus .zip, for example Plant.zip for
            // project Plant.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = string.Format("(*.zip) |*.zip"), FileName = string.Format("{0}.zip", Project.ProjectName) })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ExportHelper exporter = new ExportHelper(Project, systems, GetExportOptions());
                    // True selects the archive export; ExportToDirectory passes false with a
                    // folder path.
                    exporter.Export(dialog.FileName, true);
                    return true;
                }
            }

            return false;
        }

        private bool ExportToDirectory(List<SystemViewModelBase> systems)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ExportHelper exporter = new ExportHelper(Project, systems, GetExportOptions());
                    exporter.Export(dialog.SelectedPath, false);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the controls at export time; MergeMaximum false means the minimum radio button was
        /// chosen.
        /// </summary>
        private ExportOptions GetExportOptions()
        {
            return new ExportOptions
            {
                ExportMountingScheme = exportMountingSchemeCheckBox.Checked,
                ExportPiping = exportPipingCheckBox.Checked,
                ExportProjectWiring = exportProjectWiringCheckBox.Checked,
                ExportSystemPower = exportPowerWiringCheckBox.Checked,
                ExportWiring = exportSystemWiringCheckBox.Checked,
                MergeMaximum = mergeMaximumRadioButton.Checked
            };
        }

        private void ExportMountingSchemeOnCheckedChanged(object sender, EventArgs e)
        {
            // The merge choices follow the mounting scheme box, since they are only relevant when
            // it is checked.
            mergeMaximumRadioButton.Enabled = exportMountingSchemeCheckBox.Checked;
            mergeMinimumRadioButton.Enabled = exportMountingSchemeCheckBox.Checked;

            // Refreshes the select-all box after one of its linked boxes changed.
            _selectAllCheckBoxPresenter.UpdateRoot();
        }

        #endregion Methods
    }
}
