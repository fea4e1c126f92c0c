/*
 * A fixed-size start-up window centred on screen, with the text from GetSoftwareVersion in large
 * bold type filling it and the public lbEvent strip docked along its bottom.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor
{
    /// <summary>
    /// Start-up window shown while the main window loads; lbEvent tells which step is running.
    /// </summary>
    public class TfrmSplash : Form
    {
        private Label lbVersion;
        public Label lbEvent;

        public TfrmSplash(TSApplication application)
        {
            InitializeComponent();
            lbVersion.Text = CompanyRelatedConstants.GetSoftwareVersion(3, true);
        }

        private void InitializeComponent()
        {
            this.lbVersion = new Label();
            this.lbEvent = new Label();
            this.SuspendLayout();
            // 
            // lbVersion
            // 
            this.lbVersion.Dock = DockStyle.Fill;
            this.lbVersion.Font = new Font("Tahoma", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbEvent
            // 
            this.lbEvent.Dock = DockStyle.Bottom;
            this.lbEvent.Name = "lbEvent";
            this.lbEvent.Padding = new Padding(8, 0, 8, 0);
            this.lbEvent.Size = new Size(420, 28);
            this.lbEvent.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TfrmSplash
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbEvent);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "TfrmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
