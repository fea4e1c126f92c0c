/*
 * Shows a fixed-size dialog that lists backup files, with each row holding its BackupFile in Tag
 * and sorted by creation date through the nested comparer. Restore, Enter or a double-click hands
 * the selected backup to PersistenceManager. Only when TfrmMain.Current then has a project does it
 * build the system tabs and return OK. The context menu deletes the selected backup, or all of
 * them, after a confirmation box, and the form closes itself once its list is empty. The
 * constructor fills the list before sorting, so the comparer sees every row.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using LanriDor.Persistence;
using static LanriDor.Persistence.AutoSaveManager;

using LanriDor.Properties;



namespace LanriDor.Forms
{
    /// <summary>
    /// Lists the given backups and restores one into TfrmMain.Current, or deletes one or all of
    /// them. The caller's collection is edited in place when a single backup is removed.
    /// </summary>
    internal class RestoreFilesForm : Form
    {
        /// <summary>
        /// Does the actual restore. The form only picks which BackupFile to pass.
        /// </summary>
        private readonly PersistenceManager _persistenceManager;
        /// <summary>
        /// The caller's collection itself. Removing a single backup also takes its entry out of
        /// this collection.
        /// </summary>
        private readonly ICollection<BackupFile> _backupFiles;
        private readonly ListViewColumnSorter _listViewColumnSorter;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Button cancelButton;
        private Button restoreButton;
        private ListView backupFilesListView;
        private ColumnHeader fileColumnHeader;
        private ColumnHeader dateColumnHeader;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem removeBackupToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private Label helpMessageLabel;
        private ImageList imageList;

        /// <summary>
        /// Both arguments are required. The form keeps the backup collection itself, not a copy.
        /// </summary>
        public RestoreFilesForm(PersistenceManager persistenceManager, ICollection<BackupFile> backupFiles)
        {
            if (persistenceManager == null)
            {
                throw new ArgumentNullException("persistenceManager");
            }

            if (backupFiles == null)
            {
                throw new ArgumentNullException("backupFiles");
            }

            Icon = Resources.AplIcon;
            _persistenceManager = persistenceManager;
            _backupFiles = backupFiles;

            InitializeComponent();
            // The sorter is attached after InitializeComponent, because the list view exists only
            // from then on.
            _listViewColumnSorter = new ListViewColumnSorter();
            backupFilesListView.ListViewItemSorter = _listViewColumnSorter;
            LoadBackups();
            SetControlsText();
            // Sorting after all items are loaded shows the newest backup first.
            backupFilesListView.Sort();
        }

        /// <summary>
        /// Replaces the texts set in InitializeComponent with translated strings looked up by
        /// numeric id.
        /// </summary>
        private void SetControlsText()
        {
            Text = TSApplication.Instance.translateString(1502);
            cancelButton.Text = TSApplication.Instance.translateString(4);
            restoreButton.Text = TSApplication.Instance.translateString(1503);
            removeBackupToolStripMenuItem.Text = TSApplication.Instance.translateString(275); // Remove
            clearToolStripMenuItem.Text = TSApplication.Instance.translateString(1504); // Clear all
            dateColumnHeader.Text = TSApplication.Instance.translateString(714);
            fileColumnHeader.Text = TSApplication.Instance.translateString(1403); //File
            helpMessageLabel.Text = TSApplication.Instance.translateString(1508);
        }

        private void LoadBackups()
        {
            var untitledCounter = 1;
            foreach (var backupFile in _backupFiles)
            {
                var file = backupFile.OriginalFile;
                if (string.IsNullOrEmpty(file))
                {
                    // Backups without an original file are numbered in enumeration order: the
                    // first gets the translated prefix plus 1, the next plus 2.
                    file = TSApplication.Instance.translateString(1505) + untitledCounter++;
                }

                // Image index 0 is the single icon in imageList. Tag carries the BackupFile that
                // the restore and remove handlers read back.
                var listViewItem = new ListViewItem(file, 0);
                listViewItem.Tag = backupFile;
                // The tooltip shows the date in the current culture's format. Only the subitem
                // text below must stay invariant.
                listViewItem.ToolTipText = file + " (" + backupFile.CreationDate + ")";

                // Written with the invariant culture because ListViewColumnSorter parses this text
                // back with the same culture. Changing the format here breaks sorting.
                listViewItem.SubItems.Add(backupFile.CreationDate.ToString(CultureInfo.InvariantCulture));
                backupFilesListView.Items.Add(listViewItem);
            }

            // No row is selected right after loading, so Remove and Restore start disabled.
            RefreshButtonsState();
        }

        private void RefreshButtonsState()
        {
            // MultiSelect is off, so at most one item can be selected. Remove and Restore need
            // exactly one.
            var anySelectedItems = backupFilesListView.SelectedItems.Count != 0;
            removeBackupToolStripMenuItem.Enabled = anySelectedItems;
            // Clear all is not touched here and stays enabled whenever the menu opens.
            restoreButton.Enabled = anySelectedItems;
        }

        private void BackupFilesListViewOnSelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshButtonsState();
        }

        private void RestoreButtonOnClick(object sender, EventArgs e)
        {
            // Together with the Tag type check, this guard makes a click with no selection, or a
            // row without a BackupFile, do nothing.
            if (backupFilesListView.SelectedItems.Count == 1)
            {
                var backupFile = backupFilesListView.SelectedItems[0].Tag as BackupFile;
                if (backupFile != null)
                {
                    // The call returns nothing here, so success is read afterwards from
                    // TfrmMain.Current.
                    _persistenceManager.RestoreProjectFromBackupFile(backupFile);
                    // The dialog result is set only when a project ended up loaded. Otherwise the
                    // dialog stays open with the same selection.
                    if (TfrmMain.Current.CurrentProject != null)
                    {
                        TfrmMain.Current.CreateSystemTabsAfterLoad();
                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Remove context-menu item for the one selected row.
        /// </summary>
        private void RemoveButtonOnClick(object sender, EventArgs e)
        {
            try
            {
                if (backupFilesListView.SelectedItems.Count == 1)
                {
                    // If the confirmation is cancelled, the collection, the list and the file stay
                    // untouched. The finally block still runs but finds items left.
                    if (!UserAcceptedRemove())
                    {
                        return;
                    }

                    var selectedItem = backupFilesListView.SelectedItems[0];
                    var backupFile = selectedItem.Tag as BackupFile;
                    if (backupFile != null)
                    {
                        // The entry leaves both the collection and the list before the file is
                        // deleted. If Delete throws IOException, the backup is still gone from the
                        // dialog and only the exception is logged.
                        _backupFiles.Remove(backupFile);
                        selectedItem.Remove();

                        backupFile.Delete();
                    }
                }
            }
            catch (System.IO.IOException exception)
            {
                Logger.Log(exception);
            }
            finally
            {
                // Runs even after a failed delete, so removing the last entry always closes the
                // dialog.
                CloseIfNoBackups();
            }
        }

        /// <summary>
        /// Asks for confirmation once for the whole set, then deletes the file of every backup in
        /// the collection.
        /// </summary>
        private void RemoveAllButtonOnClick(object sender, EventArgs e)
        {
            if (!UserAcceptedRemove())
            {
                return;
            }

            // Each delete has its own try, so one IOException does not stop the other files from
            // being deleted.
            foreach (var backupFile in _backupFiles)
            {
                try
                {
                    backupFile.Delete();
                }
                catch (System.IO.IOException exception)
                {
                    Logger.Log(exception);
                }
            }

            // Leaves the list with zero items, so the following check always closes the form.
            backupFilesListView.Clear();
            CloseIfNoBackups();
        }

        /// <summary>
        /// Returns true only for OK. Cancel, or closing the box with Escape, gives false.
        /// </summary>
        private bool UserAcceptedRemove()
        {
            var text = TSApplication.Instance.translateString(1548);
            var caption = TSApplication.Instance.translateString(7);
            // Button2 makes Cancel the default, so pressing Enter does not confirm a deletion.
            return(DialogResult.OK == MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2));
        }

        /// <summary>
        /// Used by both remove paths. While any row is listed, it does nothing.
        /// </summary>
        private void CloseIfNoBackups()
        {
            if (backupFilesListView.Items.Count == 0)
            {
                Close();
            }
        }

        /// <summary>
        /// Compares items by the date subitem (column 1), newest first by default.
        /// </summary>
        private sealed class ListViewColumnSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Column 1 is the date subitem, because SubItems[0] holds the file name text.
            /// </summary>
            public ListViewColumnSorter()
            {
                SortColumn = 1;
                Order = SortOrder.Descending;
            }

            /// <summary>
            /// Example: for an item created earlier than another, DateTime.Compare gives a negative
            /// value. Descending negates it to a positive one, so the later item sorts first.
            /// </summary>
            public int Compare(object x, object y)
            {
                var listViewItemX = (ListViewItem) x;
                var listViewItemY = (ListViewItem) y;

                // Expects the date text written by LoadBackups. Text that doesn't parse throws
                // FormatException from inside the ListView sort.
                var dateTimeX = DateTime.Parse(listViewItemX.SubItems[SortColumn].Text, CultureInfo.InvariantCulture);
                var dateTimeY = DateTime.Parse(listViewItemY.SubItems[SortColumn].Text, CultureInfo.InvariantCulture);

                var dateTimeCompare = DateTime.Compare(dateTimeX, dateTimeY);

                if (Order == SortOrder.Ascending)
                {
                    return dateTimeCompare;
                }

                if (Order == SortOrder.Descending)
                {
                    return -dateTimeCompare;
                }

                // Any order other than Ascending or Descending treats all items as equal.
                return 0;
            }

            private int SortColumn { get; set; }

            private SortOrder Order { get; set; }
        }

        /// <summary>
        /// Performs the same restore as RestoreButtonOnClick, but after building the tabs it also
        /// clears the loaded project's ActionManager. CurrentProject is checked again after
        /// CreateSystemTabsAfterLoad, before its ActionManager is used.
        /// </summary>
        private void BackupFilesListViewDoubleClick(object sender, EventArgs e)
        {
            if (backupFilesListView.SelectedItems.Count == 1)
            {
                var backupFile = backupFilesListView.SelectedItems[0].Tag as BackupFile;
                if (backupFile != null)
                {
                    _persistenceManager.RestoreProjectFromBackupFile(backupFile);

                    if (TfrmMain.Current.CurrentProject != null)
                    {
                        TfrmMain.Current.CreateSystemTabsAfterLoad();

                        if (TfrmMain.Current.CurrentProject != null)
                            TfrmMain.Current.CurrentProject.ActionManager.Clear();

                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// components owns contextMenuStrip1 and imageList, both created with it, so disposing it
        /// releases them along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: a 40-pixel help label, the list filling the middle, and a
        /// 30-pixel button strip. Minimum and maximum size are equal, so the form cannot be
        /// resized. cancelButton carries DialogResult.Cancel, and restoreButton is the
        /// AcceptButton. The Remove and Clear all menu items are wired to RemoveButtonOnClick and
        /// RemoveAllButtonOnClick. The list view gets the only icon from the form's resources. The
        /// texts starting with @ are overwritten by SetControlsText.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(RestoreFilesForm));
            tableLayoutPanel1 = new TableLayoutPanel();
            panel2 = new Panel();
            cancelButton = new Button();
            restoreButton = new Button();
            backupFilesListView = new ListView();
            fileColumnHeader = new ColumnHeader();
            dateColumnHeader = new ColumnHeader();
            contextMenuStrip1 = new ContextMenuStrip(components);
            removeBackupToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem = new ToolStripMenuItem();
            imageList = new ImageList(components);
            helpMessageLabel = new Label();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panel2, 0, 2);
            tableLayoutPanel1.Controls.Add(backupFilesListView, 0, 1);
            tableLayoutPanel1.Controls.Add(helpMessageLabel, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new Size(596, 301);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.Controls.Add(cancelButton);
            panel2.Controls.Add(restoreButton);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(3, 274);
            panel2.Name = "panel2";
            panel2.Size = new Size(590, 24);
            panel2.TabIndex = 1;
            // 
            // cancelButton
            // 
            cancelButton.AutoEllipsis = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(490, 0);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(98, 23);
            cancelButton.TabIndex = 1;
            cancelButton.Text = "@Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // restoreButton
            // 
            restoreButton.AutoEllipsis = true;
            restoreButton.Location = new Point(388, 0);
            restoreButton.Name = "restoreButton";
            restoreButton.Size = new Size(96, 23);
            restoreButton.TabIndex = 0;
            restoreButton.Text = "@Restore";
            restoreButton.UseVisualStyleBackColor = true;
            restoreButton.Click += RestoreButtonOnClick;
            // 
            // backupFilesListView
            // 
            backupFilesListView.Columns.AddRange(new[] { fileColumnHeader, dateColumnHeader });
            backupFilesListView.ContextMenuStrip = contextMenuStrip1;
            backupFilesListView.Dock = DockStyle.Fill;
            backupFilesListView.FullRowSelect = true;
            backupFilesListView.Location = new Point(3, 43);
            backupFilesListView.MultiSelect = false;
            backupFilesListView.Name = "backupFilesListView";
            backupFilesListView.ShowItemToolTips = true;
            backupFilesListView.Size = new Size(590, 225);
            backupFilesListView.SmallImageList = imageList;
            backupFilesListView.Sorting = SortOrder.Descending;
            backupFilesListView.TabIndex = 0;
            backupFilesListView.UseCompatibleStateImageBehavior = false;
            backupFilesListView.View = View.Details;
            backupFilesListView.SelectedIndexChanged += BackupFilesListViewOnSelectedIndexChanged;
            backupFilesListView.DoubleClick += BackupFilesListViewDoubleClick;
            // 
            // fileColumnHeader
            // 
            fileColumnHeader.Text = "@File";
            fileColumnHeader.Width = 438;
            // 
            // dateColumnHeader
            // 
            dateColumnHeader.Text = "@DateTime";
            dateColumnHeader.Width = 134;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { removeBackupToolStripMenuItem, clearToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(129, 48);
            // 
            // removeBackupToolStripMenuItem
            // 
            removeBackupToolStripMenuItem.Name = "removeBackupToolStripMenuItem";
            removeBackupToolStripMenuItem.Size = new Size(128, 22);
            removeBackupToolStripMenuItem.Text = "@Remove";
            removeBackupToolStripMenuItem.Click += RemoveButtonOnClick;
            // 
            // clearToolStripMenuItem
            // 
            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            clearToolStripMenuItem.Size = new Size(128, 22);
            clearToolStripMenuItem.Text = "@Clear all";
            clearToolStripMenuItem.Click += RemoveAllButtonOnClick;
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "LorvolinProject - 0000.ico");
            // 
            // helpMessageLabel
            // 
            helpMessageLabel.AutoEllipsis = true;
            helpMessageLabel.Dock = DockStyle.Fill;
            helpMessageLabel.Location = new Point(5, 5);
            helpMessageLabel.Margin = new Padding(5);
            helpMessageLabel.Name = "helpMessageLabel";
            helpMessageLabel.Size = new Size(586, 30);
            helpMessageLabel.TabIndex = 2;
            helpMessageLabel.Text = "@MHelp message";
            // 
            // RestoreFilesForm
            // 
            AcceptButton = restoreButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(596, 301);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MaximumSize = new Size(612, 339);
            MinimizeBox = false;
            MinimumSize = new Size(612, 339);
            Name = "RestoreFilesForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "@RestoreFilesForm";
            tableLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
