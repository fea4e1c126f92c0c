using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Vrf;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Design.Tools;
using LanriDor.Forms;

namespace LanriDor
{
	/// <summary>
	/// The MDI child window of one system: the drawing area of the system's panels, the pipe and
	/// wire schema switches and the system type logo.
	/// </summary>
	public abstract class TfrmSystem : Form
	{
		private readonly SystemViewModelBase _systemViewModel;

		internal Panel DrawPanel;
		private Panel pnlTop;
		internal CheckEdit chkPipe;
		internal CheckEdit chkWire;
		internal LabelControl lb2pipe3pipe;
		internal PictureBox pbSystemType;
		internal LabelControl lblSystemType;

		/// <summary>
		/// Raised with this form as sender when the active drawing changes its tool.
		/// </summary>
		public event EventHandler<ToolEventArgs> ToolChanged;

		protected TfrmSystem(SystemViewModelBase systemViewModel)
		{
			_systemViewModel = systemViewModel;
			InitializeComponent();
			chkPipe.Text = TSApplication.Instance.translateString(100);
			chkWire.Text = TSApplication.Instance.translateString(1511);
			UpdateSchemaSwitches();
			NotifyPropertyChanged.Subscribe(_systemViewModel, "ActiveSchema", SystemOnActiveSchemaChanged);
		}

		/// <summary>
		/// A principle system opens in one drawing, a mounting system in one tab per system part.
		/// </summary>
		public static TfrmSystem Create(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage,
		                                SystemViewModelBase systemViewModel)
		{
			var principleSystem = systemViewModel as Vrf.Presentation.ViewModels.Principle.SystemViewModel;
			if (principleSystem != null)
				return new PrincipleSystemControl(drawingStorage, principleSystem);

			return new MountingSystemControl(drawingStorage,
				(Vrf.Presentation.ViewModels.Mounting.SystemViewModel) systemViewModel);
		}

		public SystemViewModelBase SystemViewModel
		{
			get { return _systemViewModel; }
		}

		public abstract DrawingPanel ActiveDrawingPanel { get; }

		internal VrfDrawing Drawing
		{
			get { return ActiveDrawingPanel == null ? null : ActiveDrawingPanel.Drawing; }
		}

		/// <summary>
		/// Puts the active panel back into the default drawing mode of the active schema: the
		/// selection is cleared and the drawing's tool is reset.
		/// </summary>
		public void InitializeCorrectDrawingMode()
		{
			UpdateSchemaSwitches();
			var panel = ActiveDrawingPanel;
			if (panel == null || panel.Drawing == null)
				return;

			panel.ViewModelContainer.ClearSelectedItems();
			panel.Drawing.SetTool(null);
			panel.Invalidate();
		}

		/// <summary>
		/// The indoor unit toolbox is in the main window, which shows or hides its items itself;
		/// the system window keeps no list of its own to update.
		/// </summary>
		public void updateToolBox(bool hasItems)
		{
		}

		protected void OnToolChanged(ToolEventArgs args)
		{
			var handler = ToolChanged;
			if (handler != null)
				handler(this, args);
		}

		private void SystemOnActiveSchemaChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			UpdateSchemaSwitches();
		}

		private void UpdateSchemaSwitches()
		{
			bool pipes = _systemViewModel.ActiveSchema == ActiveSchema.Pipes;
			chkPipe.Checked = pipes;
			chkWire.Checked = !pipes;
		}

		private void chkPipe_Click(object sender, EventArgs e)
		{
			_systemViewModel.ActiveSchema = ActiveSchema.Pipes;
		}

		private void chkWire_Click(object sender, EventArgs e)
		{
			_systemViewModel.ActiveSchema = ActiveSchema.Wires;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				NotifyPropertyChanged.Unsubscribe(_systemViewModel, "ActiveSchema", SystemOnActiveSchemaChanged);
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.DrawPanel = new Panel();
			this.pnlTop = new Panel();
			this.chkPipe = new CheckEdit();
			this.chkWire = new CheckEdit();
			this.lb2pipe3pipe = new LabelControl();
			this.pbSystemType = new PictureBox();
			this.lblSystemType = new LabelControl();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSystemType)).BeginInit();
			this.SuspendLayout();
			//
			// pnlTop
			//
			this.pnlTop.Controls.Add(this.chkPipe);
			this.pnlTop.Controls.Add(this.chkWire);
			this.pnlTop.Controls.Add(this.lb2pipe3pipe);
			this.pnlTop.Controls.Add(this.pbSystemType);
			this.pnlTop.Controls.Add(this.lblSystemType);
			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Height = 28;
			this.pnlTop.Name = "pnlTop";
			//
			// chkPipe
			//
			this.chkPipe.Location = new Point(4, 4);
			this.chkPipe.Name = "chkPipe";
			this.chkPipe.Size = new Size(90, 19);
			this.chkPipe.Click += new EventHandler(this.chkPipe_Click);
			//
			// chkWire
			//
			this.chkWire.Location = new Point(100, 4);
			this.chkWire.Name = "chkWire";
			this.chkWire.Size = new Size(90, 19);
			this.chkWire.Click += new EventHandler(this.chkWire_Click);
			//
			// lb2pipe3pipe
			//
			this.lb2pipe3pipe.Location = new Point(200, 7);
			this.lb2pipe3pipe.Name = "lb2pipe3pipe";
			//
			// pbSystemType
			//
			this.pbSystemType.Location = new Point(300, 2);
			this.pbSystemType.Name = "pbSystemType";
			this.pbSystemType.Size = new Size(24, 24);
			this.pbSystemType.SizeMode = PictureBoxSizeMode.Zoom;
			//
			// lblSystemType
			//
			this.lblSystemType.Location = new Point(330, 7);
			this.lblSystemType.Name = "lblSystemType";
			//
			// DrawPanel
			//
			this.DrawPanel.Dock = DockStyle.Fill;
			this.DrawPanel.Name = "DrawPanel";
			//
			// TfrmSystem
			//
			this.ClientSize = new Size(800, 600);
			this.Controls.Add(this.DrawPanel);
			this.Controls.Add(this.pnlTop);
			this.Name = "TfrmSystem";
			this.ShowIcon = false;
			this.pnlTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbSystemType)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
