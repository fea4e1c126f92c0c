/*
 * A fixed dialog that offers a new project, checked by default, or opening one, with the version
 * text as its title. OK and Cancel end it through their DialogResult values, after which callers
 * read the radio buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor
{
    /// <summary>
    /// Asked when the program starts without a file: start a new project or open one. fileToOpen
    /// stays empty, so opening asks for the file.
    /// </summary>
    public class TfrmStartup : Form
    {
        public RadioButton rdNewProject;
        public RadioButton rdOpenProject;
        public string fileToOpen = string.Empty;
        private Button btnOK;
        private Button btnCancel;

        public TfrmStartup(TSApplication application)
        {
            InitializeComponent();
            Text = CompanyRelatedConstants.GetSoftwareVersion(3, true);
            rdNewProject.Text = application.translateString(9);
            rdOpenProject.Text = application.translateString(10);
        }

        private void InitializeComponent()
        {
            this.rdNewProject = new RadioButton();
            this.rdOpenProject = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // rdNewProject
            // 
            this.rdNewProject.Checked = true;
            this.rdNewProject.Location = new Point(20, 20);
            this.rdNewProject.Name = "rdNewProject";
            this.rdNewProject.Size = new Size(260, 24);
            this.rdNewProject.TabIndex = 0;
            this.rdNewProject.TabStop = true;
            // 
            // rdOpenProject
            // 
            this.rdOpenProject.Location = new Point(20, 50);
            this.rdOpenProject.Name = "rdOpenProject";
            this.rdOpenProject.Size = new Size(260, 24);
            this.rdOpenProject.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(124, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(205, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // TfrmStartup
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 130);
            this.Controls.Add(this.rdNewProject);
            this.Controls.Add(this.rdOpenProject);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmStartup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
