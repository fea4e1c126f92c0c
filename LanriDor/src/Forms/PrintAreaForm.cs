/*
 * Shows a maximized dialog where the user picks the area to print for each system part in the
 * given list, either by a fit option or by dragging a rectangle over a preview. The constructor
 * builds one coloured selection layer, visual and tool-strip button per part, plus a shared
 * rectangle that edits every part at once; a null _activeSelection marks that shared mode.
 * Tool-strip clicks switch which layer and PrintSelectionTool are live. Fit radio buttons and
 * rectangle edits write FitOption and CustomArea straight into the caller's SelectionInfo objects.
 * The preview schema is switched live on the system and put back when the form closes.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Visuals.Mounting;
using LanriDor.Properties;
using static Vrf.Design.Drawing;
using LanriDor.Design;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Visuals.Mounting;
using LanriDor.Classes;
using LanriDor.Classes.structs;
using Vrf;
using Vrf.Design;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Mounting;
using Rectangle = System.Drawing.Rectangle;

namespace LanriDor.Forms
{
	internal sealed class PrintAreaForm : Form
	{
		#region Private Fields

		private readonly PrintAreaPanel _backgroundPanel;
		/// <summary>
		/// One hidden layer per part, keyed by the caller's SelectionInfo objects; an info that
		/// occurs twice in the list makes Dictionary.Add throw during construction.
		/// </summary>
		private readonly Dictionary<SelectionInfo, Layer> _selectionLayers = new Dictionary<SelectionInfo, Layer>();
		private readonly Layer _systemSelectionLayer;
		/// <summary>
		/// Per-part rectangles, keyed like _selectionLayers; OnOkClick reads every part's final
		/// area from these.
		/// </summary>
		private readonly Dictionary<SelectionInfo, PrintSelection> _selectionVisuals = new Dictionary<SelectionInfo, PrintSelection>();
		/// <summary>
		/// The shared rectangle, kept visible only while every per-part rectangle has exactly its
		/// corners (see UpdateCommonSelectionLayer).
		/// </summary>
		private readonly PrintSelection _systemSelectionVisual;
		private readonly SystemViewModel _currentSystem;
		private readonly ActiveSchema _systemSchema;
		/// <summary>
		/// The caller's list is used as is, and its items are changed in place (Color, FitOption,
		/// CustomArea); nothing in this form restores those values on cancel.
		/// </summary>
		private readonly IList<SelectionInfo> _selectionInfos;
		private SelectionInfo _activeSelection;

		#endregion

		#region Designer Fields

		private IContainer components;
		private Panel footerPanel;
		private Button okBtn;
		private Button cancelBtn;
		private Panel leftPanel;
		private ToolStrip toolsToolStrip;
		private CheckBox unifyColorsCheckBox;
		private GroupBox preViewGroupBox;
		private RadioButton wiringRadioButton;
		private RadioButton pipingRadioButton;
		private GroupBox fitOptionsGroupBox;
		private RadioButton fitCustomRadioButton;
		private RadioButton fitVrfSystemRadioButton;
		private RadioButton fitAllObjectsRadioButton;
		private GroupBox applyToGroupBox;
		private CheckBox hideBackGroundCheckBox;
		private SplitContainer splitContainer1;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;

		#endregion

		#region Constructor

		public PrintAreaForm(IList<SelectionInfo> selectionInfos)
		{
			InitializeComponent();
			Icon = Resources.AplIcon;
            _selectionInfos = selectionInfos;
            var systemViewModel = new SystemViewModel(true);
            _backgroundPanel = new PrintAreaPanel(DrawingProvider.Drawings, systemViewModel, systemViewModel.SystemParts[0])
				                   {
					                   Dock = DockStyle.Fill,
				                   };
            // The shared button is added before CreateSelectionTools adds the part buttons, so it
            // is always the first item in the tool strip.
            AddCommonSelectToolButton();
            // Each new layer is created at index Layers.Count, which puts it above every existing
            // layer; it starts hidden until a tool shows it.
            _systemSelectionLayer = _backgroundPanel.Drawing.CreateLayer(_backgroundPanel.Drawing.Layers.Count);
            _systemSelectionLayer.Visible = false;
            _systemSelectionVisual = new PrintSelection(_backgroundPanel.Drawing, _systemSelectionLayer, TSApplication.Instance.translateString(1549));
            _systemSelectionLayer.AddVisual(_systemSelectionVisual);
            _systemSelectionVisual.PropertyChanged += OnCommonSelectionPropertyChanged;
            // The system and its schema are taken from the first selection, so the list must not
            // be empty; First() throws on an empty list.
            _currentSystem = selectionInfos.First().SystemPart.SystemViewModel;
            // _currentSystem and _systemSchema must be set before InitializeControls, because
            // setting the piping/wiring Checked state there raises OnActiveSchemaChanged, which
            // writes to _currentSystem.
            _systemSchema = _currentSystem.ActiveSchema;
            // Creates the part layers after the shared layer, so each part's rectangle is drawn
            // above the shared one.
            CreateSelectionTools();
            splitContainer1.Panel2.Controls.Add(_backgroundPanel);
            _backgroundPanel.ShowAllReferenceSystemPart();
            // Runs after CreateSelectionTools so that VerifyFitRadioButtonsForSystem sees the
            // parts' current fit options.
            InitializeControls();
            WindowState = FormWindowState.Maximized;
            // With a single part there is nothing to apply to in common, so the part list is
            // hidden and that part's own tool is activated directly.
            if (selectionInfos.Count == 1)
            {
                applyToGroupBox.Visible = false;
                ActivateSelectTool(selectionInfos[0]);
            }
            else ActivateCommonSelectTool();
        }

		#endregion

		#region Overrides

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Zooming is done on load rather than in the constructor, once the maximized form has
			// its real size.
			_backgroundPanel.ZoomTo100(false, false);
		}

		protected override void OnClosed(EventArgs e)
		{
			// Puts back the schema that was active when the form opened, since the piping/wiring
			// radio buttons change the system's ActiveSchema live while the dialog is open.
			_currentSystem.ActiveSchema = _systemSchema;
			base.OnClosed(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// OnOkClick sets DialogResult to OK before the form closes, so the prompt below
			// appears only for Cancel, Escape or the window's close box.
			if (DialogResult != DialogResult.OK)
			{
				// Prompts only when a part's chosen fit option or custom area differs from what
				// its print settings hold. Choosing OK in the box lets the form close; anything
				// else cancels the close.
				if (_selectionInfos.Any(si => si.SystemPart.PrintSettings.FitOption != si.FitOption ||
				                              si.SystemPart.PrintSettings.CustomArea != si.CustomArea))
				{
					var text = TSApplication.Instance.translateString(1547);
					var caption = TSApplication.Instance.translateString(7);
					e.Cancel = !(DialogResult.OK == MessageBox.Show(text, caption, MessageBoxButtons.OKCancel,
					                                                MessageBoxIcon.Information, MessageBoxDefaultButton.Button2));
				}
			}
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			// Guards against disposing twice, because the panel is disposed explicitly here as
			// well as owned by the split container.
			if (IsDisposed) return;
			if (disposing)
			{
				if (components != null) components.Dispose();
				_backgroundPanel.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Returning false for every command key keeps keys from being handled as form
			// shortcuts here; they are left to the focused control.
			return false;
		}

		#endregion

		#region Tools Tool Strip

		private void ActivateCommonSelectTool()
		{
			// A null active selection means the shared tool is active; the event handlers rely on
			// this to decide whether to act on all parts or one.
			_activeSelection = null;
			var drawing = _backgroundPanel.Drawing;
			if (drawing != null)
			{
				ShowAllSelections();
				// The tool edits the shared visual; its PropertyChanged event goes to
				// OnCommonSelectionPropertyChanged, which copies the new corners into every part.
				var tool = new PrintSelectionTool(drawing, _systemSelectionVisual);
				_backgroundPanel.Drawing.SetTool(tool);
			}
			// In shared mode a fit option is shown checked only when all parts agree on it;
			// otherwise none is checked.
			VerifyFitRadioButtonsForSystem();
		}

		private void ActivateSelectTool(SelectionInfo selectionInfo)
		{
			// Single() throws unless the given info occurs exactly once in the list, so only infos
			// from this dialog's own list may be passed in.
			_activeSelection = _selectionInfos.Single(info => info == selectionInfo);
			var drawing = _backgroundPanel.Drawing;
			// Hides every other part layer and the shared layer, so the tool below acts on one
			// visible rectangle.
			ShowSelection(selectionInfo);
			var selection = _selectionVisuals[selectionInfo];
			var tool = new PrintSelectionTool(drawing, selection);
			_backgroundPanel.Drawing.SetTool(tool);
			// Checks the radio button for this part's own option, in place of the shared-mode
			// rule.
			UpdateFitRadioButtons(_activeSelection.FitOption);
		}

		private void AddCommonSelectToolButton()
		{
			// A null Tag marks this as the shared button; OnCommonSelectToolClick and
			// OnSelectToolClick rely on this to tell it apart from part buttons.
			var button = CreateSelectToolButton(TSApplication.Instance.translateString(1549), null, true);
			// The shared tool's icon is a white dot, while each part's icon uses its own hue.
			var image = new Bitmap(16, 16);
			using(var graphics = Graphics.FromImage(image))
			{
				var drawImageArea = new Rectangle(2,2,10,10);
				graphics.FillEllipse(Brushes.White, drawImageArea);
				graphics.DrawEllipse(Pens.Black, drawImageArea);
			}
			button.Image = image;
			button.Click += OnCommonSelectToolClick;
			toolsToolStrip.Items.Add(button);
		}

		private void AddSelectToolButton(SelectionInfo selectionInfo)
		{
			// The part's SelectionInfo goes into Tag, so the click handlers can find which part a
			// button stands for.
			var button = CreateSelectToolButton(selectionInfo.SystemPart.Name, selectionInfo);
			var image = new Bitmap(16, 16);
			using(var graphics = Graphics.FromImage(image))
			{
				var drawImageArea = new Rectangle(2,2,10,10);
				// Uses the hue assigned in CreateSelectionTools, so this icon matches the colour
				// of the part's rectangle.
				graphics.FillEllipse(new SolidBrush(selectionInfo.Color), drawImageArea);
				graphics.DrawEllipse(Pens.Black, drawImageArea);
			}
			button.Image = image;
			button.Click += OnSelectToolClick;
			toolsToolStrip.Items.Add(button);
		}

		private void ApplyFitOptions(SelectionInfo selectionInfo)
		{
			// If no fit radio button is checked, FitOption keeps its old value, but the area below
			// is still recomputed from that value.
			if (fitAllObjectsRadioButton.Checked) selectionInfo.FitOption = FitOptions.All;
			else if (fitVrfSystemRadioButton.Checked) selectionInfo.FitOption = FitOptions.SystemElements;
			else if (fitCustomRadioButton.Checked) selectionInfo.FitOption = FitOptions.Custom;
			// Recomputes the on-screen selection for the new fit option right away, so the preview
			// matches the radio button.
			_backgroundPanel.SelectArea(_selectionVisuals[selectionInfo], selectionInfo);
			_backgroundPanel.Invalidate();
		}

		private void CreateSelectionTools()
		{
			for (var i = 0; i < _selectionInfos.Count; i++)
			{
				var selectionInfo = _selectionInfos[i];
				// Hues are spread evenly around the colour wheel, e.g. with 3 parts they are 0,
				// 120 and 240 degrees; the modulo keeps the first hue at 0 rather than 360.
				selectionInfo.Color = GraphicsExtensions.ColorFromHsb(i * 360f / _selectionInfos.Count % 360f, 0.5f, 0.5f);
				// The colour is set above before the part is added, its button is made and its
				// visual is created, since all three read selectionInfo.Color.
				_backgroundPanel.AddSelection(selectionInfo);
				AddSelectToolButton(selectionInfo);
				CreateSelectionVisual(selectionInfo);
			}
		}

		/// <summary>
		/// Creates a hidden layer at the top of the drawing for one part and puts on it a rectangle
		/// in the part's colour, sized by SelectArea from the part's current settings.
		/// </summary>
		private void CreateSelectionVisual(SelectionInfo selectionInfo)
		{
			var layer = _backgroundPanel.Drawing.CreateLayer(_backgroundPanel.Drawing.Layers.Count);
			layer.Visible = false;
			_selectionLayers.Add(selectionInfo, layer);
			var selection = new PrintSelection(_backgroundPanel.Drawing, layer, selectionInfo.SystemPart.Name)
				                {Color = selectionInfo.Color};
            // Subscribes before SelectArea. Any change SelectArea reports here is ignored by
            // OnSelectionPropertyChanged, because _activeSelection is still null while the
            // constructor runs.
            selection.PropertyChanged += OnSelectionPropertyChanged;
            _backgroundPanel.SelectArea(selection, selectionInfo);
			layer.AddVisual(selection);

			_selectionVisuals.Add(selectionInfo, selection);
		}

		/// <summary>
		/// Shared by the shared button and every part button. CheckOnClick lets a click check the
		/// button, and the click handlers then uncheck the other buttons to keep one checked.
		/// </summary>
		private static ToolStripButton CreateSelectToolButton(string text, object tag,
		                                                      bool isChecked = false)
		{
			return new ToolStripButton
				       {
					       Name = text,
					       Size = new Size(146, 23),
					       Text = text,
					       Tag = tag,
					       CheckOnClick = true,
					       Checked = isChecked,
					       ImageAlign = ContentAlignment.MiddleLeft,
					       TextAlign = ContentAlignment.MiddleLeft
				       };
		}

		#endregion

		#region Initialize Controls

		private void InitializeControls()
		{
			// Uses the same first entry as the constructor, so this also needs a non-empty list.
			var systemName = _selectionInfos.First().SystemPart.SystemViewModel.SystemName;
			var printAreaText = TSApplication.Instance.translateString(1545);
			Text = printAreaText + " - " + systemName;
			okBtn.Image = Resources.Ok;
			okBtn.Text = TSApplication.Instance.translator.getString(3);
			okBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
			cancelBtn.Image = Resources.Cancel;
			cancelBtn.Text = TSApplication.Instance.translator.getString(4);
			cancelBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
			pipingRadioButton.Text = TSApplication.Instance.translator.getString(129);
			// The two schema radio buttons share a group box and uncheck each other; a schema that
			// is neither Pipes nor Wires leaves both unchecked.
			pipingRadioButton.Checked = _systemSchema == ActiveSchema.Pipes;
			wiringRadioButton.Text = TSApplication.Instance.translator.getString(130);
			wiringRadioButton.Checked = _systemSchema == ActiveSchema.Wires;
			fitOptionsGroupBox.Text = TSApplication.Instance.translator.getString(1534);
			fitAllObjectsRadioButton.Text = TSApplication.Instance.translator.getString(1535);
			fitVrfSystemRadioButton.Text = TSApplication.Instance.translator.getString(1536);
			fitCustomRadioButton.Text = TSApplication.Instance.translator.getString(1537);
			VerifyFitRadioButtonsForSystem();
			preViewGroupBox.Text = TSApplication.Instance.translator.getString(1541);
            applyToGroupBox.Text = TSApplication.Instance.translator.getString(1542);
            unifyColorsCheckBox.Text = TSApplication.Instance.translator.getString(1543);
			hideBackGroundCheckBox.Text = TSApplication.Instance.translator.getString(1544);
		}

		/// <summary>
		/// Builds the layout. A splitter keeps the settings column fixed at 250 pixels on the left,
		/// and the drawing panel is added to its right side in the constructor. The column's rows
		/// hold the auto-sized part list, the 100-pixel fit box and the 130-pixel preview box, and
		/// a last row takes the leftover height. The OK and Cancel buttons carry their dialog
		/// results and are also the form's accept and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			footerPanel = new Panel();
			okBtn = new Button();
			cancelBtn = new Button();
			leftPanel = new Panel();
			tableLayoutPanel1 = new TableLayoutPanel();
			fitOptionsGroupBox = new GroupBox();
			fitCustomRadioButton = new RadioButton();
			fitVrfSystemRadioButton = new RadioButton();
			fitAllObjectsRadioButton = new RadioButton();
			preViewGroupBox = new GroupBox();
			hideBackGroundCheckBox = new CheckBox();
			wiringRadioButton = new RadioButton();
			unifyColorsCheckBox = new CheckBox();
			pipingRadioButton = new RadioButton();
			applyToGroupBox = new GroupBox();
			toolsToolStrip = new ToolStrip();
			splitContainer1 = new SplitContainer();
			panel1 = new Panel();
			footerPanel.SuspendLayout();
			leftPanel.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			fitOptionsGroupBox.SuspendLayout();
			preViewGroupBox.SuspendLayout();
			applyToGroupBox.SuspendLayout();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.SuspendLayout();
			SuspendLayout();
			// footerPanel
			footerPanel.Controls.Add(okBtn);
			footerPanel.Controls.Add(cancelBtn);
			footerPanel.Dock = DockStyle.Bottom;
			footerPanel.Location = new Point(0, 430);
			footerPanel.Name = "footerPanel";
			footerPanel.Size = new Size(650, 56);
			footerPanel.TabIndex = 5;
			// okBtn
			okBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			okBtn.AutoSize = true;
			okBtn.DialogResult = DialogResult.OK;
			okBtn.ImageAlign = ContentAlignment.MiddleLeft;
			okBtn.Location = new Point(332, 14);
			okBtn.Name = "okBtn";
			okBtn.Size = new Size(150, 30);
			okBtn.TabIndex = 3;
			okBtn.Text = "ok";
			okBtn.TextAlign = ContentAlignment.MiddleLeft;
			okBtn.UseVisualStyleBackColor = true;
			okBtn.Click += OnOkClick;
			// cancelBtn
			cancelBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cancelBtn.AutoSize = true;
			cancelBtn.DialogResult = DialogResult.Cancel;
			cancelBtn.ImageAlign = ContentAlignment.MiddleLeft;
			cancelBtn.Location = new Point(488, 14);
			cancelBtn.Name = "cancelBtn";
			cancelBtn.Size = new Size(150, 30);
			cancelBtn.TabIndex = 4;
			cancelBtn.Text = "cancel";
			cancelBtn.TextAlign = ContentAlignment.MiddleLeft;
			cancelBtn.UseVisualStyleBackColor = true;
			cancelBtn.Click += OnCancelClick;
			// leftPanel
			leftPanel.AutoSize = true;
			leftPanel.BorderStyle = BorderStyle.FixedSingle;
			leftPanel.Controls.Add(tableLayoutPanel1);
			leftPanel.Dock = DockStyle.Fill;
			leftPanel.Location = new Point(0, 0);
			leftPanel.Name = "leftPanel";
			leftPanel.Padding = new Padding(5);
			leftPanel.Size = new Size(250, 430);
			leftPanel.TabIndex = 6;
			leftPanel.Resize += OnLeftPanelResized;
			// tableLayoutPanel1
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.Controls.Add(fitOptionsGroupBox, 0, 1);
			tableLayoutPanel1.Controls.Add(preViewGroupBox, 0, 2);
			tableLayoutPanel1.Controls.Add(applyToGroupBox, 0, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(5, 5);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 4;
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 100f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 130f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.Size = new Size(238, 418);
			tableLayoutPanel1.TabIndex = 0;
			// fitOptionsGroupBox
			fitOptionsGroupBox.AutoSize = true;
			fitOptionsGroupBox.Controls.Add(fitCustomRadioButton);
			fitOptionsGroupBox.Controls.Add(fitVrfSystemRadioButton);
			fitOptionsGroupBox.Controls.Add(fitAllObjectsRadioButton);
			fitOptionsGroupBox.Dock = DockStyle.Fill;
			fitOptionsGroupBox.Location = new Point(3, 130);
			fitOptionsGroupBox.Name = "fitOptionsGroupBox";
			fitOptionsGroupBox.Size = new Size(232, 94);
			fitOptionsGroupBox.TabIndex = 4;
			fitOptionsGroupBox.TabStop = false;
			fitOptionsGroupBox.Text = "@FitOptions";
			// fitCustomRadioButton
			fitCustomRadioButton.AutoCheck = false;
			fitCustomRadioButton.AutoEllipsis = true;
			fitCustomRadioButton.Location = new Point(5, 68);
			fitCustomRadioButton.Name = "fitCustomRadioButton";
			fitCustomRadioButton.Size = new Size(173, 17);
			fitCustomRadioButton.TabIndex = 2;
			fitCustomRadioButton.TabStop = true;
			fitCustomRadioButton.Text = "@Custom";
			fitCustomRadioButton.UseVisualStyleBackColor = true;
			fitCustomRadioButton.Click += OnFitOptionsClick;
			// fitVrfSystemRadioButton
			fitVrfSystemRadioButton.AutoEllipsis = true;
			fitVrfSystemRadioButton.AutoCheck = false;
			fitVrfSystemRadioButton.Location = new Point(5, 43);
			fitVrfSystemRadioButton.Name = "fitVrfSystemRadioButton";
			fitVrfSystemRadioButton.Size = new Size(173, 17);
			fitVrfSystemRadioButton.TabIndex = 1;
			fitVrfSystemRadioButton.TabStop = true;
			fitVrfSystemRadioButton.Text = "@Fit VRF system";
			fitVrfSystemRadioButton.UseVisualStyleBackColor = true;
			fitVrfSystemRadioButton.Click += OnFitOptionsClick;
			// fitAllObjectsRadioButton
			fitAllObjectsRadioButton.AutoEllipsis = true;
			fitAllObjectsRadioButton.AutoCheck = false;
			fitAllObjectsRadioButton.Location = new Point(5, 17);
			fitAllObjectsRadioButton.Name = "fitAllObjectsRadioButton";
			fitAllObjectsRadioButton.Size = new Size(173, 17);
			fitAllObjectsRadioButton.TabIndex = 0;
			fitAllObjectsRadioButton.TabStop = true;
			fitAllObjectsRadioButton.Text = "@Fit all objects";
			fitAllObjectsRadioButton.UseVisualStyleBackColor = true;
			fitAllObjectsRadioButton.Click += OnFitOptionsClick;
			// preViewGroupBox
			preViewGroupBox.AutoSize = true;
			preViewGroupBox.Controls.Add(panel1);
			preViewGroupBox.Controls.Add(hideBackGroundCheckBox);
			preViewGroupBox.Controls.Add(unifyColorsCheckBox);
			preViewGroupBox.Controls.Add(wiringRadioButton);
			preViewGroupBox.Controls.Add(pipingRadioButton);
			preViewGroupBox.Dock = DockStyle.Fill;
			preViewGroupBox.Location = new Point(3, 230);
			preViewGroupBox.Name = "preViewGroupBox";
			preViewGroupBox.Size = new Size(232, 124);
			preViewGroupBox.TabIndex = 3;
			preViewGroupBox.TabStop = false;
			preViewGroupBox.Text = "@Preview option";
			// hideBackGroundCheckBox
			hideBackGroundCheckBox.AutoEllipsis = true;
			hideBackGroundCheckBox.Location = new Point(6, 101);
			hideBackGroundCheckBox.Name = "hideBackGroundCheckBox";
			hideBackGroundCheckBox.Size = new Size(173, 17);
			hideBackGroundCheckBox.TabIndex = 3;
			hideBackGroundCheckBox.Text = "@Hide background";
			hideBackGroundCheckBox.UseVisualStyleBackColor = true;
			hideBackGroundCheckBox.CheckedChanged += OnShowHideBackground;
			// wiringRadioButton
			wiringRadioButton.AutoEllipsis = true;
			wiringRadioButton.Location = new Point(6, 43);
			wiringRadioButton.Name = "wiringRadioButton";
			wiringRadioButton.Size = new Size(173, 17);
			wiringRadioButton.TabIndex = 1;
			wiringRadioButton.Text = "@wiring";
			wiringRadioButton.UseVisualStyleBackColor = true;
			wiringRadioButton.CheckedChanged += OnActiveSchemaChanged;
			// unifyColorsCheckBox
			unifyColorsCheckBox.AutoEllipsis = true;
			unifyColorsCheckBox.Location = new Point(6, 77);
			unifyColorsCheckBox.Name = "unifyColorsCheckBox";
			unifyColorsCheckBox.Size = new Size(173, 17);
			unifyColorsCheckBox.TabIndex = 2;
			unifyColorsCheckBox.Text = "@Show real colors";
			unifyColorsCheckBox.UseVisualStyleBackColor = true;
			unifyColorsCheckBox.CheckedChanged += OnRealColorsChanged;
			// pipingRadioButton
			pipingRadioButton.AutoEllipsis = true;
			pipingRadioButton.Location = new Point(6, 19);
			pipingRadioButton.Name = "pipingRadioButton";
			pipingRadioButton.Size = new Size(173, 17);
			pipingRadioButton.TabIndex = 0;
			pipingRadioButton.Text = "@piping";
			pipingRadioButton.UseVisualStyleBackColor = true;
			pipingRadioButton.CheckedChanged += OnActiveSchemaChanged;
			// applyToGroupBox
			applyToGroupBox.AutoSize = true;
			applyToGroupBox.Controls.Add(toolsToolStrip);
			applyToGroupBox.Dock = DockStyle.Top;
			applyToGroupBox.Location = new Point(3, 3);
			applyToGroupBox.MaximumSize = new Size(0, 300);
			applyToGroupBox.Name = "applyToGroupBox";
			applyToGroupBox.Size = new Size(232, 121);
			applyToGroupBox.TabIndex = 5;
			applyToGroupBox.TabStop = false;
			applyToGroupBox.Text = "applyToGroupBox";
			// toolsToolStrip
			toolsToolStrip.Dock = DockStyle.Fill;
			toolsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolsToolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			toolsToolStrip.Location = new Point(3, 16);
			toolsToolStrip.Name = "toolsToolStrip";
			toolsToolStrip.Size = new Size(226, 102);
			toolsToolStrip.TabIndex = 1;
			toolsToolStrip.Text = "toolStrip1";
			// splitContainer1
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Location = new Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.AutoScroll = true;
			splitContainer1.Panel1.Controls.Add(leftPanel);
			splitContainer1.Panel1MinSize = 200;
			splitContainer1.Size = new Size(650, 430);
			splitContainer1.SplitterDistance = 250;
			splitContainer1.TabIndex = 7;
			// panel1
			panel1.BackColor = SystemColors.ActiveBorder;
			panel1.ForeColor = SystemColors.ControlText;
			panel1.Location = new Point(6, 67);
			panel1.Margin = new Padding(0);
			panel1.Name = "panel1";
			panel1.Size = new Size(220, 1);
			panel1.TabIndex = 4;
			// PrintAreaForm
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(650, 486);
			AcceptButton = okBtn;
			CancelButton = cancelBtn;
			Controls.Add(splitContainer1);
			Controls.Add(footerPanel);
			Name = "PrintAreaForm";
			Resize += OnFormResize;
			footerPanel.ResumeLayout(false);
			footerPanel.PerformLayout();
			leftPanel.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			fitOptionsGroupBox.ResumeLayout(false);
			preViewGroupBox.ResumeLayout(false);
			applyToGroupBox.ResumeLayout(false);
			applyToGroupBox.PerformLayout();
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel1.PerformLayout();
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		#region Events

		private void OnActiveSchemaChanged(object sender, EventArgs eventArgs)
		{
			// Both radio buttons raise CheckedChanged when the choice flips, so this runs twice;
			// each run reads pipingRadioButton, so both runs set the same schema.
			_currentSystem.ActiveSchema = pipingRadioButton.Checked ? ActiveSchema.Pipes : ActiveSchema.Wires;
			_backgroundPanel.Invalidate();
		}

		#region Tools Tool Strip Events

		private void OnCommonSelectToolClick(object sender, EventArgs e)
		{
			// Every item in the strip must be a ToolStripButton, or the cast throws. Unchecks and
			// hides every part-specific button before showing all parts again.
			foreach (var button in ((ToolStripButton)sender).GetCurrentParent().Items.Cast<ToolStripButton>())
			{
				if (button == sender) button.Checked = true;
				if (button != null && button != sender)
				{
					button.Checked = false;
					var selectionInfo = button.Tag as SelectionInfo;
					if (selectionInfo != null) _backgroundPanel.HideReferenceSystemPart(selectionInfo);
				}
			}
			// All parts are hidden one by one above and then shown together again; the shared
			// button's null Tag skips the hide call.
			_backgroundPanel.ShowAllReferenceSystemPart();
			ActivateCommonSelectTool();
		}

		private void OnSelectToolClick(object sender, EventArgs e)
		{
			// For the clicked part the reference part is shown before its tool is activated. Every
			// other part is hidden, wherever it falls in the strip order.
			foreach (var button in toolsToolStrip.Items.Cast<ToolStripButton>())
			{
				if (button == sender)
				{
					button.Checked = true;
					// Part buttons always carry their SelectionInfo in Tag; the shared button's
					// Tag is null and it is handled by OnCommonSelectToolClick instead.
					var selectionInfo = (SelectionInfo)button.Tag;
					_backgroundPanel.ShowReferenceSystemPart(selectionInfo);
					ActivateSelectTool(selectionInfo);
				}
				if (button != null && button != sender)
				{
					button.Checked = false;
					var selectionInfo = button.Tag as SelectionInfo;
					// The shared button has a null Tag, so it is only unchecked here and nothing
					// is hidden for it.
					if (selectionInfo != null) _backgroundPanel.HideReferenceSystemPart(selectionInfo);
				}
			}
		}

		#endregion

		#region Button Events

		private void OnOkClick(object sender, EventArgs e)
		{
			foreach (var selectionInfo in _selectionInfos)
			{
				// Reads the final area from each part's on-screen selection before the dialog
				// result is set, so OnFormClosing sees the stored values.
				selectionInfo.CustomArea = _backgroundPanel.GetSelectedArea(_selectionVisuals[selectionInfo], selectionInfo);
			}
			DialogResult = DialogResult.OK;
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		#endregion

		#region Selection Properties Changed Events

		private void ShowAllSelections()
		{
			var drawing = _backgroundPanel.Drawing;
			if (drawing != null)
			{
				UpdateCommonSelectionLayer();
				drawing.Refresh();
			}
		}

		private void UpdateCommonSelectionLayer()
		{
			// For example, after a drag with the shared tool every part holds the shared corners,
			// so the shared layer stays visible; once one part is fitted on its own, its corners
			// differ and the shared layer is hidden.
			_systemSelectionLayer.Visible = _selectionVisuals.Values.All(selection => selection.Point1 == _systemSelectionVisual.Point1
				&& selection.Point2 == _systemSelectionVisual.Point2
				&& selection.Point3 == _systemSelectionVisual.Point3
				&& selection.Point4 == _systemSelectionVisual.Point4);
			// Clears the shared rectangle's corners when the parts disagree, so the shared tool
			// starts from an empty rectangle the next time it is used.
			if (!_systemSelectionLayer.Visible)
			{
				_systemSelectionVisual.Point1 = Point2D.Empty;
				_systemSelectionVisual.Point2 = Point2D.Empty;
				_systemSelectionVisual.Point3 = Point2D.Empty;
				_systemSelectionVisual.Point4 = Point2D.Empty;
			}
			foreach (var layer in _selectionLayers.Values)
			{
				// Shows either the single shared rectangle or all per-part rectangles, never both
				// at once.
				layer.Visible = !_systemSelectionLayer.Visible;
			}
		}

		private void ShowSelection(SelectionInfo selectionInfo)
		{
			var drawing = _backgroundPanel.Drawing;
			if (drawing != null) {
				foreach (var layer in _selectionLayers.Values)
				{
					layer.Visible = false;
				}
				// The indexer throws KeyNotFoundException for an info that was not passed to the
				// constructor.
				_selectionLayers[selectionInfo].Visible = true;
				_systemSelectionLayer.Visible = false;
				drawing.Refresh();
			}
		}

		#endregion

		/// <summary>
		/// Dragging the shared rectangle copies its corners into every per-part selection and marks
		/// each part Custom with a recomputed area, so one drag changes all parts at once.
		/// </summary>
		private void OnCommonSelectionPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
            // Sets each part's corners and area one by one; every part ends up Custom, even one
            // that was fitted to all objects before.
            foreach (var selectionVisual in _selectionVisuals)
            {
                var selection = selectionVisual.Value;
                var selectionInfo = selectionVisual.Key;
                selection.Point1 = _systemSelectionVisual.Point1;
                selection.Point2 = _systemSelectionVisual.Point2;
                selection.Point3 = _systemSelectionVisual.Point3;
                selection.Point4 = _systemSelectionVisual.Point4;
                selectionInfo.FitOption = FitOptions.Custom;
                selectionInfo.CustomArea = _backgroundPanel.GetSelectedArea(selection, selectionInfo);
            }
			// The fit radio buttons have AutoCheck off, so they are cleared here and Custom is
			// checked by hand.
			ClearFitOptions();
			fitCustomRadioButton.Checked = true;
			// All parts now match the shared corners, so this keeps the shared layer visible and
			// hides the part layers.
			UpdateCommonSelectionLayer();
		}

		private void OnSelectionPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Edits made while the shared tool is active are handled by
			// OnCommonSelectionPropertyChanged, so nothing happens here then.
			if (_activeSelection != null)
			{
				// Reads the active part's visual rather than the sender, so the area always comes
				// from the rectangle the current tool edits.
				var selectionVisual = _selectionVisuals[_activeSelection];
                // Any edit to the active part's rectangle turns that part into a Custom fit.
                _activeSelection.CustomArea = _backgroundPanel.GetSelectedArea(selectionVisual, _activeSelection);
                _activeSelection.FitOption = FitOptions.Custom;
				UpdateFitRadioButtons(_activeSelection.FitOption);
			}
		}

        private void OnRealColorsChanged(object sender, EventArgs e)
		{
			// Only passes the checkbox state on; redrawing is left to the panel.
			_backgroundPanel.UnifyColors = unifyColorsCheckBox.Checked;
		}

		private void OnFitOptionsClick(object sender, EventArgs e)
		{
			var radioButton = (RadioButton)sender;
			// With no active part, the chosen option is applied to every part; otherwise only to
			// the active one.
			if (_activeSelection == null)
			{
				ClearFitOptions();
				// The fit radio buttons have AutoCheck off, so their checked state is set by hand
				// after all three are cleared.
				radioButton.Checked = true;
				foreach (var selectionInfo in _selectionInfos)
				{
					ApplyFitOptions(selectionInfo);
				}
				UpdateCommonSelectionLayer();
			}
			else
			{
				ClearFitOptions();
				radioButton.Checked = true;
				// Only the active part is changed, so the shared rectangle's visibility is not
				// checked again here.
				ApplyFitOptions(_activeSelection);
			}
			_backgroundPanel.Invalidate();
		}

		private void ClearFitOptions()
		{
			fitAllObjectsRadioButton.Checked = false;
			fitVrfSystemRadioButton.Checked = false;
			fitCustomRadioButton.Checked = false;
		}

		/// <summary>
		/// Clears all three buttons first; a value other than the three listed cases leaves them
		/// all unchecked.
		/// </summary>
		private void UpdateFitRadioButtons(FitOptions fitOption)
		{
			ClearFitOptions();
			switch (fitOption)
			{
				case FitOptions.All:
					fitAllObjectsRadioButton.Checked = true;
					break;
				case FitOptions.SystemElements:
					fitVrfSystemRadioButton.Checked = true;
					break;
				case FitOptions.Custom:
					fitCustomRadioButton.Checked = true;
					break;
			}
		}

		private void VerifyFitRadioButtonsForSystem()
		{
			ClearFitOptions();
			// For example, with 3 parts of which 2 use All and 1 uses Custom, none of the counts
			// reaches 3 and no button is checked.
			var totalCount = _selectionInfos.Count;
			var allCount = _selectionInfos.Count(info => info.FitOption == FitOptions.All);
			// All, VRF and Custom are tested in turn; if the parts use a mix of options, every
			// button stays cleared.
			if (totalCount == allCount)
			{
				UpdateFitRadioButtons(FitOptions.All);
				return;
			}
			var vrfCount = _selectionInfos.Count(info => info.FitOption == FitOptions.SystemElements);
			if (totalCount == vrfCount)
			{
				UpdateFitRadioButtons(FitOptions.SystemElements);
				return;
			}
			var customCount = _selectionInfos.Count(info => info.FitOption == FitOptions.Custom);
			if (totalCount == customCount)
			{
				UpdateFitRadioButtons(FitOptions.Custom);
			}
		}

		private void OnShowHideBackground(object sender, EventArgs e)
		{
			// The checkbox says hide, while the panel call takes a show flag, hence the negation.
			_backgroundPanel.UpdateBackgroundVisibility(!hideBackGroundCheckBox.Checked);
		}

		#endregion

		#region Panel resize Events

		private void OnFormResize(object sender, EventArgs e)
		{
			// Each height includes the control's top and bottom margins, so the subtraction below
			// leaves only the space left for the part list.
			var panel1Height = splitContainer1.Panel1.Height + splitContainer1.Panel1.Margin.Top + splitContainer1.Panel1.Margin.Bottom;
			var fitOptionsHeight = fitOptionsGroupBox.Height + fitOptionsGroupBox.Margin.Top + fitOptionsGroupBox.Margin.Bottom;
			var previewHeight = preViewGroupBox.Height + preViewGroupBox.Margin.Top + preViewGroupBox.Margin.Bottom;
			// Caps the part list so it fits in the left panel beside the fixed-height fit and
			// preview boxes; beyond that the vertical tool strip overflows.
			applyToGroupBox.MaximumSize = new Size(0, panel1Height - fitOptionsHeight -
			                                   previewHeight - applyToGroupBox.Margin.Top -
			                                   applyToGroupBox.Margin.Bottom);
		}

		private void OnLeftPanelResized(object sender, EventArgs e)
		{
			// Only the fit and preview boxes are stretched; the part list fills its own width
			// through docking.
			ResizeControls(fitOptionsGroupBox);
            ResizeControls(preViewGroupBox);
		}

		private void ResizeControls(GroupBox groupBox)
		{
			foreach (Control control in groupBox.Controls)
			{
				// Stretches each child to the group box's inner width minus its own left offset,
				// so AutoEllipsis can shorten long labels.
				control.Size = new Size(groupBox.Width - groupBox.Padding.Left - groupBox.Padding.Right - control.Location.X,
				                        control.Size.Height);
			}
		}
		#endregion
	}
}
