namespace LanriDor.TestingTools
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using LanriDor.Design;

    /// <summary>
    /// Export tester GUI
    /// </summary>
    internal class ExportTesterForm : Form
    {
        /// <summary>
        /// Reference to current drawing - for internal use only
        /// </summary>
        private readonly MountingDrawing _drawing;

        private IContainer components;
        private TextBox sourceFolderTextBox;
        private Label label1;
        private Button BrowseSouceFoldrButton;
        private Label label2;
        private TextBox destinationFolderTextBox;
        private Button BrowseDestinationFoldrButton;
        private Button runButton;
        private Label errorsLabel;
        private CheckBox includeSubdirectoriesCheckBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportTesterForm"/> class.
        /// </summary>
        /// <param name="drawing">
        /// The drawing.
        /// </param>
        public ExportTesterForm(MountingDrawing drawing)
        {
            if (drawing == null)
            {
                throw new ArgumentNullException("drawing");
            }

            _drawing = drawing;

            // This must run before UpdateRunButton, because it creates runButton and errorsLabel,
            // which CanRun writes to.
            InitializeComponent();

            // Both folders are empty at this point, so the window opens with "Select source
            // folder" and Start stays disabled.
            UpdateRunButton();
        }

        /// <summary>
        /// Gets the destination folder.
        /// </summary>
        /// <value>
        /// The destination folder.
        /// </value>
        private string DestinationFolder
        {
            get { return destinationFolderTextBox.Text; }
        }

        /// <summary>
        /// Gets the source folder.
        /// </summary>
        /// <value>
        /// The source folder.
        /// </value>
        private string SourceFolder
        {
            get { return sourceFolderTextBox.Text; }
        }

        /// <summary>
        /// Select folder using standard folder browser dialog
        /// </summary>
        /// <returns>
        /// Path to selected folder or <c>string.Empty</c> if user abort selection
        /// </returns>
        private string SelectFolder()
        {
            using (var fbd = new FolderBrowserDialog())
            {
                // Cancel or closing the dialog falls through to the empty-string result.
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    return fbd.SelectedPath;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Check selected folders and show the first error found
        /// </summary>
        /// <returns>
        /// The can run.
        /// </returns>
        private bool CanRun()
        {
            // Clear any earlier message so the label shows only the first problem found by this
            // pass.
            errorsLabel.Text = string.Empty;

            // The checks run in order and stop at the first failure. Empty values are caught
            // before Directory.Exists so the user sees "Select…" rather than "doesn't exist".
            if (string.IsNullOrEmpty(SourceFolder))
            {
                errorsLabel.Text = "Select source folder";
                return false;
            }

            if (string.IsNullOrEmpty(DestinationFolder))
            {
                errorsLabel.Text = "Select destination folder";
                return false;
            }

            if (!Directory.Exists(SourceFolder))
            {
                errorsLabel.Text = "Source folder doesn't exist";
                return false;
            }

            if (!Directory.Exists(DestinationFolder))
            {
                errorsLabel.Text = "Destination folder doesn't exist";
                return false;
            }

            if (!CanRead(SourceFolder))
            {
                errorsLabel.Text = "You haven't access to source folder";
                return false;
            }

            if (!CanWrite(DestinationFolder))
            {
                errorsLabel.Text = "You haven't access to destination folder";
                return false;
            }

            // Both paths are made absolute and given exactly one trailing separator before the
            // prefix test. Without it, source "C:\A" would wrongly match destination "C:\AB". With
            // it, "C:\A\" is not a prefix of "C:\AB\". Equal folders also fail here, since a
            // string starts with itself. The comparison ignores case because Windows paths do.
            var source = Path.GetFullPath(SourceFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var destination = Path.GetFullPath(DestinationFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (destination.StartsWith(source, StringComparison.OrdinalIgnoreCase))
            {
                errorsLabel.Text = "Destination folder folder can't be subfolder of source folder";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update run button - enable if no error else disable
        /// </summary>
        private void UpdateRunButton()
        {
            runButton.Enabled = CanRun();
        }

        /// <summary>
        /// Determines whether [can read] [the specified folder].
        /// </summary>
        /// <param name="folder">
        /// The folder.
        /// </param>
        /// <returns>
        /// The can read.
        /// </returns>
        private bool CanRead(string folder)
        {
            // NOTE: Checking read access is not so simple in .Net - for this tool we will always return that folder is read-able
            return true;
        }

        /// <summary>
        /// Determines whether [can write] [the specified folder].
        /// </summary>
        /// <param name="folder">
        /// The folder.
        /// </param>
        /// <returns>
        /// The can write.
        /// </returns>
        private bool CanWrite(string folder)
        {
            // NOTE: Checking write access is not so simple in .Net - for this tool we will always return that folder is write-able
            return true;
        }

        /// <summary>
        /// Handle "Browse source folder" button click event
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void BrowseSouceFolderOnClick(object sender, EventArgs e)
        {
            // A cancelled dialog returns an empty string, which clears the earlier choice and
            // disables Start.
            sourceFolderTextBox.Text = SelectFolder();
            // The text boxes are disabled, so browsing is the only way to change a folder, and
            // each change is re-validated here.
            UpdateRunButton();
        }

        /// <summary>
        /// Handle "Browse destination folder" button click event
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void BrowseDestinationFolderOnClick(object sender, EventArgs e)
        {
            destinationFolderTextBox.Text = SelectFolder();
            UpdateRunButton();
        }

        /// <summary>
        /// Start export files
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void RunButtonOnClick(object sender, EventArgs e)
        {
            // The checkbox is read when Start is clicked. It is not part of CanRun, so toggling it
            // needs no re-validation.
            var exporter = new ExportTester(_drawing, SourceFolder, DestinationFolder)
                {
                    IncludeSubdirectories = includeSubdirectoriesCheckBox.Checked
                };

            // The result only chooses which message to show. Details of any failure go to the
            // logs.
            if (exporter.ExportFiles(this))
            {
                MessageBox.Show(
                    string.Format("Export completed successful!"), 
                    Text, 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(
                    string.Format("Export completed with error. \n View logs for details!"), 
                    Text,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }

            // The destination is opened whether or not the export succeeded, so any output can be
            // inspected.
            Process.Start(DestinationFolder);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can still be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            sourceFolderTextBox = new TextBox();
            label1 = new Label();
            BrowseSouceFoldrButton = new Button();
            label2 = new Label();
            destinationFolderTextBox = new TextBox();
            BrowseDestinationFoldrButton = new Button();
            runButton = new Button();
            errorsLabel = new Label();
            includeSubdirectoriesCheckBox = new CheckBox();
            SuspendLayout();

            // sourceFolderTextBox
            sourceFolderTextBox.Enabled = false;
            sourceFolderTextBox.Location = new Point(107, 12);
            sourceFolderTextBox.Name = "sourceFolderTextBox";
            sourceFolderTextBox.Size = new Size(434, 20);
            sourceFolderTextBox.TabIndex = 0;

            // label1
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(73, 13);
            label1.TabIndex = 1;
            label1.Text = "Source folder:";

            // BrowseSouceFoldrButton
            BrowseSouceFoldrButton.Location = new Point(559, 10);
            BrowseSouceFoldrButton.Name = "BrowseSouceFoldrButton";
            BrowseSouceFoldrButton.Size = new Size(75, 23);
            BrowseSouceFoldrButton.TabIndex = 2;
            BrowseSouceFoldrButton.Text = "Browse";
            BrowseSouceFoldrButton.UseVisualStyleBackColor = true;
            BrowseSouceFoldrButton.Click += BrowseSouceFolderOnClick;

            // label2
            label2.AutoSize = true;
            label2.Location = new Point(12, 85);
            label2.Name = "label2";
            label2.Size = new Size(92, 13);
            label2.TabIndex = 3;
            label2.Text = "Destination folder:";

            // destinationFolderTextBox
            destinationFolderTextBox.Enabled = false;
            destinationFolderTextBox.Location = new Point(107, 82);
            destinationFolderTextBox.Name = "destinationFolderTextBox";
            destinationFolderTextBox.Size = new Size(434, 20);
            destinationFolderTextBox.TabIndex = 4;

            // BrowseDestinationFoldrButton
            BrowseDestinationFoldrButton.Location = new Point(559, 80);
            BrowseDestinationFoldrButton.Name = "BrowseDestinationFoldrButton";
            BrowseDestinationFoldrButton.Size = new Size(75, 23);
            BrowseDestinationFoldrButton.TabIndex = 5;
            BrowseDestinationFoldrButton.Text = "Browse";
            BrowseDestinationFoldrButton.UseVisualStyleBackColor = true;
            BrowseDestinationFoldrButton.Click += BrowseDestinationFolderOnClick;

            // runButton
            runButton.Enabled = false;
            runButton.Location = new Point(284, 140);
            runButton.Name = "runButton";
            runButton.Size = new Size(75, 23);
            runButton.TabIndex = 6;
            runButton.Text = "Start";
            runButton.UseVisualStyleBackColor = true;
            runButton.Click += RunButtonOnClick;

            // errorsLabel
            errorsLabel.ForeColor = Color.Red;
            errorsLabel.Location = new Point(12, 107);
            errorsLabel.Name = "errorsLabel";
            errorsLabel.Size = new Size(619, 23);
            errorsLabel.TabIndex = 7;
            errorsLabel.TextAlign = ContentAlignment.MiddleCenter;

            // includeSubdirectoriesCheckBox
            includeSubdirectoriesCheckBox.AutoSize = true;
            includeSubdirectoriesCheckBox.Checked = true;
            includeSubdirectoriesCheckBox.CheckState = CheckState.Checked;
            includeSubdirectoriesCheckBox.Location = new Point(12, 49);
            includeSubdirectoriesCheckBox.Name = "includeSubdirectoriesCheckBox";
            includeSubdirectoriesCheckBox.Size = new Size(129, 17);
            includeSubdirectoriesCheckBox.TabIndex = 8;
            includeSubdirectoriesCheckBox.Text = "Include subdirectories";
            includeSubdirectoriesCheckBox.UseVisualStyleBackColor = true;

            // ExportTesterForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(663, 275);
            Controls.Add(includeSubdirectoriesCheckBox);
            Controls.Add(errorsLabel);
            Controls.Add(runButton);
            Controls.Add(BrowseDestinationFoldrButton);
            Controls.Add(destinationFolderTextBox);
            Controls.Add(label2);
            Controls.Add(BrowseSouceFoldrButton);
            Controls.Add(label1);
            Controls.Add(sourceFolderTextBox);
            MaximizeBox = false;
            Name = "ExportTesterForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "For testing only";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
