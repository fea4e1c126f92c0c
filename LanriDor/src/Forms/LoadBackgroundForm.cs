/*
 * Lets the user load a background (a raster or DXF file, or one page of a PDF), crop it, set its
 * anchor and scale, and place room plans on it; on OK the result is read back through
 * BackgroundInfo and Rooms. Every background goes into the first system part of the panel's
 * SystemViewModel, and property-change events on that part keep the toolbar, the layer list and
 * the nested Drawing's edit flag in step. For a PDF, each page gets a thumbnail control in the
 * side panel. Selecting a page renders it at full size as the background, and deselecting it saves
 * that page's settings in _backgroundInfos if it was edited. The crop rectangle lives on its own
 * layer, and that layer's visibility alone decides whether crop bounds go into the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Apitron.PDF.Rasterizer.Configuration;
using Ionic.Zip;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Collections;
using Pelveza.Collections;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Dxf;
using Vrf.Dxf.Tables;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Classes;
using LanriDor.Classes.structs;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Visuals.Mounting;
using LanriDor.Properties;

using Rectangle = Vrf.Rectangle;
using Point = System.Drawing.Point;
using ToolEventArgs = LanriDor.Design.Tools.ToolEventArgs;
using Size = System.Drawing.Size;
using MathUtils = Vrf.MathUtils;
using SystemPart = Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;

namespace LanriDor.Forms
{
    /// <summary>
    /// Form used to load backgrounds specifying additional parameters.
    /// </summary>
    public class LoadBackgroundForm : Form
    {
        /// <summary>
        /// Bounding box for PDF thumbnails: each page is scaled down to fit inside 100 by 100 while
        /// keeping its aspect ratio.
        /// </summary>
        private readonly Size _imageSize = new Size(100, 100);
        /// <summary>
        /// Size of each page control in the side panel, 10 pixels taller than the thumbnail bound;
        /// it also sets the vertical step between controls.
        /// </summary>
        private readonly Size _pageControlSize = new Size(100, 110);
        /// <summary>
        /// Expected leading bytes of a PDF file, compared in order against the start of the file by
        /// IsFilePdf.
        /// </summary>
        private readonly int[] _pdfSignature = { 0x25, 0x50, 0x44, 0x46};

        /// <summary>
        /// Open PDF document, or null when none is loaded; IsPdfLoaded and every page-related
        /// method depend on this being null after ClearPdfPages.
        /// </summary>
        private Apitron.PDF.Rasterizer.Document _pdfDocument;
        /// <summary>
        /// Horizontal offset of each page control and vertical gap between consecutive controls.
        /// </summary>
        private const int PagePadding = 2;
        /// <summary>
        /// Target length for the shorter side of a newly loaded background when its scale is
        /// computed, and the side of the default crop square when no bounds exist.
        /// </summary>
        private const double SquareSize = 100d;
        /// <summary>
        /// Saved background settings per PDF page, keyed by zero-based page index; an entry exists
        /// only for pages that were edited before being deselected.
        /// </summary>
        private readonly Dictionary<int, BackgroundInfo> _backgroundInfos = new Dictionary<int, BackgroundInfo>();
        /// <summary>
        /// Nesting counter, not a flag: while it is above zero, changes to the system part do not
        /// mark the selected PDF page as edited.
        /// </summary>
        private int _suspendUpdatingEditedState;

        /// <summary>
        /// Canvas hosting the drawing, the system view model and the room plans; created in the
        /// constructor, so handlers that can run earlier must check it for null.
        /// </summary>
        private readonly LoadBackgroundPanel _backgroundPanel;
        /// <summary>
        /// Layer that holds only the crop rectangle; its Visible flag doubles as the "selection
        /// exists" state read by GetResultedBackgroundInfo and SetButtonsState.
        /// </summary>
        private readonly Layer _cropLayer;
        /// <summary>
        /// Rectangle visual edited by BackgroundCropTool; Corner1 and Corner2 are its opposite
        /// corners.
        /// </summary>
        private readonly BackgroundCrop _cropVisual;
        /// <summary>
        /// Reference to the background most recently obtained from BackgroundManager, passed to the
        /// system part by SetBackground.
        /// </summary>
        private IBackgroundRef _backgroundRef;

        /// <summary>
        /// Settings received from the caller and, after OK, the settings produced by this form;
        /// FormClosing compares against it to detect unsaved changes.
        /// </summary>
        private BackgroundInfo _backgroundInfo;

        /// <summary>
        /// Path to loaded pdf file.
        /// </summary>
        public string PdfFilePath { get; private set; }

        /// <summary> Determines pdf file loaded. </summary>
        public bool IsPdfLoaded => _pdfDocument != null;

        #region Pages

        /// <summary>
        /// Rebuilds the page list for a PDF. Old controls and saved per-page settings are cleared
        /// first, so indexes from a previous document can never match the new one. PdfFilePath is
        /// set before opening, so it changes even when opening is cancelled.
        /// </summary>
        private void LoadPdfPages(string filePath)
        {
            // The panel stays hidden while controls are added and is shown again only after the
            // loop.
            pagesPanel.Visible = false;
            pagesPanel.Controls.Clear();
            _backgroundInfos.Clear();

            PdfFilePath = filePath;

            // OpenPdf returns false only when the user cancels the password prompt; any other
            // failure throws out of this method.
            if (OpenPdf(filePath))
            {
                var progress = new ProgressDialog(this, true, false) { Title = filePath, Line1 = TSApplication.Instance.translateString(1731), Line2 = filePath };
                try
                {
                    // The progress range is the page count, and each page advances it by one.
                    progress.DoStart((uint)_pdfDocument.Pages.Count);

                    RenderingSettings settings = new RenderingSettings();

                    for (int i = 0; i < _pdfDocument.Pages.Count; i++)
                    {
                        Apitron.PDF.Rasterizer.Page page = _pdfDocument.Pages[i];
                        // Fits the page inside the thumbnail bound. For a 600 by 800 page, scale =
                        // min(100/600, 100/800) = 0.125, giving a 75 by 100 image.
                        double scale = Math.Min(_imageSize.Width / page.Width, _imageSize.Height / page.Height);

                        double imageWidth = page.Width * scale;
                        double imageHeight = page.Height * scale;

                        // The sizes are truncated to whole pixels when cast to int.
                        var pageImage = page.Render((int)imageWidth, (int)imageHeight, settings, null);
                        // Controls are stacked vertically: page 0 at y 0, page 1 at 112, page 2 at
                        // 224, since each step is the control height 110 plus the padding 2.
                        var pdfPage = new PdfPageControl(i)
                        {
                            Image = pageImage, 
                            Location = new Point(PagePadding, (_pageControlSize.Height + PagePadding) * i),
                            Size = _pageControlSize,
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                            TabStop = true,
                            TabIndex = i
                        };
                        try
                        {
                            pdfPage.Text = page.Label;
                        }
                        // discard null reference exceptions for Label property.
                        catch (NullReferenceException)
                        {}

                        // Selection loads the page as the background; deselection saves its
                        // settings, so switching pages keeps each page's own crop, scale and
                        // origin.
                        pdfPage.Selected += OnSelectedPdfPage;
                        pdfPage.Deselected += OnDeselectedPdfPage;

                        pagesPanel.Controls.Add(pdfPage);
                        progress.DoProgress((uint)i + 1);
                    }

                    // The first page is marked selected only after every control exists and has
                    // its handlers attached; an empty document leaves nothing selected.
                    if (pagesPanel.Controls.Count > 0)
                    {
                        ((PdfPageControl)pagesPanel.Controls[0]).IsSelected = true;
                    }

                    sidePanel.Visible = pagesPanel.Visible = true;
                }
                finally
                {
                    // Stopping and disposing the dialog in finally closes it even if rendering a
                    // page throws.
                    progress.DoStop();
                    progress.Dispose();
                }
            }
            else
            {
                // Cancelling the password prompt leaves no PDF state behind.
                ClearPdfPages();
            }
        }

        /// <summary>
        /// Tries an empty password first, then keeps asking until the document opens or the user
        /// cancels. From the second prompt on, the dialog shows the incorrect-password warning,
        /// because the flag is set only after the user has confirmed a password once.
        /// </summary>
        private bool OpenPdf(string filePath)
        {
            string password = string.Empty;
            bool wasPasswordIncorrect = false;
            // Each failed attempt means the password was rejected; other load errors leave this
            // loop as exceptions.
            while (!TryOpenPdf(filePath, password))
            {
                using (var mistakePasswordForm = new InputPasswordForm())
                {
                    if (wasPasswordIncorrect)
                    {
                        mistakePasswordForm.SetIncorrectPasswordWarning(806);
                    }
                    if (DialogResult.OK == mistakePasswordForm.ShowDialog())
                    {
                        wasPasswordIncorrect = true;
                        password = mistakePasswordForm.Password;
                    }
                    else
                    {
                        // Cancel ends the attempt; the caller then clears all PDF state.
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false when the password is rejected. Any other failure reaches the caller as an
        /// exception from the Apitron document constructor, which LoadPdf catches.
        /// </summary>
        private bool TryOpenPdf(string filePath, string password)
        {
            // Stays false only when the exception filter below matched a rejected password.
            bool wasSuccessfullyOpened = false;
            // The stream is closed when the using block ends, whether or not the document was
            // created.
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                try
                {
                    // On success the document is stored in the field, which is what makes
                    // IsPdfLoaded true.
                    _pdfDocument = new Apitron.PDF.Rasterizer.Document(stream, password);
                    wasSuccessfullyOpened = true;
                }
                catch (Apitron.PDF.Rasterizer.ErrorHandling.DocumentLoadException exception)
                    when (string.Equals(exception.Message, "Specified password is invalid"))
                {
                    wasSuccessfullyOpened = false;
                }
            }
            return wasSuccessfullyOpened;
        }

        /// <summary>
        /// Loads the selected page as the background, then reapplies any saved settings for it.
        /// Edit tracking is suspended around both steps so that the scale, origin and rotation
        /// changes they make are not counted as user edits of that page.
        /// </summary>
        private void OnSelectedPdfPage(object sender, EventArgs args)
        {
            using (var progress = new ProgressDialog(this, true, false) { Title = PdfFilePath, Line1 = TSApplication.Instance.translateString(1731), Line2 = PdfFilePath })
            {
                progress.IsIndefinite = true;

                // The dialog runs in indefinite mode; the range of 1 is nominal.
                progress.DoStart(1);

                SuspendUpdatingEditedState();

                var pdfPage = (PdfPageControl)sender;
                LoadSelectedPage(pdfPage.PageIndex);

                // Must run after LoadSelectedPage, because SetBackground recomputes the scale and
                // this call overrides it.
                RestoreBackgroundInfoParameters(pdfPage);

                ResumeUpdatingEditedState();

                progress.DoStop();
            }
        }

        /// <summary>
        /// Saves the current result for the page being left. A page that already has an entry is
        /// always updated; a page without one gets an entry only if it was marked edited, so
        /// untouched pages stay out of the dictionary.
        /// </summary>
        private void OnDeselectedPdfPage(object sender, EventArgs args)
        {
            var pdfPage = (PdfPageControl)sender;
            if (_backgroundInfos.ContainsKey(pdfPage.PageIndex))
            {
                _backgroundInfos[pdfPage.PageIndex] = GetResultedBackgroundInfo();
            }
            else
            {
                if (pdfPage.IsEdited)
                {
                    _backgroundInfos.Add(pdfPage.PageIndex, GetResultedBackgroundInfo());
                }
            }
        }

        /// <summary>
        /// Renders the page at its own width and height in points (truncated to int), encodes it as
        /// PNG in memory, and hands the stream to BackgroundManager as a PDF-derived background. If
        /// rendering returns null, nothing changes.
        /// </summary>
        private void LoadSelectedPage(int pageIndex)
        {
            Apitron.PDF.Rasterizer.Page page = _pdfDocument.Pages[pageIndex];

            var rasterImage = page.Render((int)page.Width, (int)page.Height, new RenderingSettings(), null);
            if (rasterImage != null)
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    rasterImage.Save(memoryStream, ImageFormat.Png);
                    // Rewinds after Save so the reader starts from the first byte rather than the
                    // end of the stream.
                    memoryStream.Position = 0;
                    _backgroundRef = BackgroundManager.GetBackgroundFromPdf(memoryStream, PdfFilePath, ".png");
                }
                
                SetBackground(PdfFilePath);
            }
        }

        /// <summary>
        /// Reapplies saved scale, origin and rotation for a page. If bounds were saved, it also
        /// restores the crop rectangle and shows it. Pages without a saved entry get a fixed scale
        /// of 0.1 instead of the scale computed by SetBackground.
        /// </summary>
        private void RestoreBackgroundInfoParameters(PdfPageControl pdfPage)
        {
            BackgroundInfo backgroundInfo;
            if (_backgroundInfos.TryGetValue(pdfPage.PageIndex, out backgroundInfo))
            {
                var systemPart = _backgroundPanel.SystemViewModel.SystemParts[0];
                systemPart.Scale = backgroundInfo.Scale;
                systemPart.Origin = backgroundInfo.Origin;
                systemPart.Rotation = backgroundInfo.Rotation;
                // When no bounds were saved, the crop layer keeps whatever visibility it already
                // had.
                if (backgroundInfo.Bounds != null)
                {
                    var bounds = backgroundInfo.Bounds.Value;
                    _cropVisual.Corner1 = bounds.Location;
                    // Corner2 is the corner opposite Location: a rectangle at (10, 20) sized 30 by
                    // 40 gives Corner2 = (40, 60).
                    _cropVisual.Corner2 = bounds.Location.Add(bounds.Width, bounds.Height);
                    _cropLayer.Visible = true;
                    removeSelectionButton.Enabled = true;
                }
            }
            else
            {
                _backgroundPanel.SystemViewModel.SystemParts[0].Scale = 0.1;
            }
        }

        /// <summary>
        /// Returns true only if every byte of _pdfSignature matches the start of the file, in
        /// order.
        /// </summary>
        private bool IsFilePdf(string filePath)
        {
            bool isFilePdf = true;
            using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                for (int i = 0; i < _pdfSignature.Length; i++)
                {
                    // ReadByte returns -1 at end of file, which never equals a signature byte, so
                    // files shorter than the signature are rejected.
                    if (_pdfSignature[i] != fileStream.ReadByte())
                    {
                        isFilePdf = false;
                        break;
                    }
                }
            }

            return isFilePdf;
        }

        /// <summary>
        /// Resets all PDF state. Setting _pdfDocument to null turns IsPdfLoaded false, which stops
        /// edit tracking in SetPdfPageEditedState and OnSystemPartPropertyChanged.
        /// </summary>
        private void ClearPdfPages()
        {
            sidePanel.Visible = false;
            pagesPanel.Controls.Clear();
            _backgroundInfos.Clear();
            _pdfDocument = null;
        }

        /// <summary>
        /// Sets the edited flag on the page control that is currently selected. Nothing happens
        /// while tracking is suspended, when no PDF is loaded, or when no control is selected.
        /// </summary>
        private void SetPdfPageEditedState(bool isPdfPageEdited)
        {
            if (_suspendUpdatingEditedState == 0 && IsPdfLoaded)
            {
                PdfPageControl loadedPdfPageControl = 
                    pagesPanel.Controls.OfType<PdfPageControl>()
                    .FirstOrDefault(item => item.IsSelected);
                if (loadedPdfPageControl != null)
                {
                    loadedPdfPageControl.IsEdited = isPdfPageEdited;
                }
            }
        }

        /// <summary>
        /// Calls must be paired with ResumeUpdatingEditedState; nested pairs work because this is a
        /// counter.
        /// </summary>
        private void SuspendUpdatingEditedState()
        {
            _suspendUpdatingEditedState++;
        }

        private void ResumeUpdatingEditedState()
        {
            _suspendUpdatingEditedState--;
        }
        
        #endregion Pages

        #region Public API

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadBackgroundForm"/> class.
        /// </summary>
        /// <param name="backgroundInfo">Current info for the background.</param>
        /// <param name="referenceDrawings">Front drawings in reference combo box.</param>
        /// <param name="projectRooms">Project rooms</param>
        /// <param name="systemRooms">System rooms</param>
        /// <param name="selectedRooms">Selected rooms</param>
        public LoadBackgroundForm(BackgroundInfo backgroundInfo, SystemPart[] referenceDrawings, IList<RoomViewModel> projectRooms,
            IList<RoomViewModel> systemRooms, IEnumerable<RoomPlanViewModel> selectedRooms)
        {
            InitializeComponent();

            Icon = Resources.AplIcon;

            // Index 0 is a translated text entry, not a SystemPart; selecting it sets
            // ReferenceSystemPart to null through the as-cast in
            // OnReferenceComboBoxSelectedIndexChanged.
            referenceComboBox.Items.Add(TSApplication.Instance.translateString(457));
            if (referenceDrawings != null)
            {
                referenceComboBox.Items.AddRange(referenceDrawings);
            }
            referenceComboBox.ComboBox.DisplayMember = "NameWithFloor";
            // This raises SelectedIndexChanged before _backgroundPanel is assigned; the handler's
            // null check makes that call a no-op.
            referenceComboBox.SelectedIndex = 0;
            toolStripLayersDropDown.Visible = false;

            // The group header items are not toggled when clicked; only individual room items use
            // CheckOnClick.
            systemRoomsMenuItem.CheckOnClick = false;
            projectRoomsMenuItem.CheckOnClick = false;

            _backgroundInfo = backgroundInfo;

            // The storage creates the nested Drawing subclass for each system part, which is what
            // allows the CanEdit casts later in this class.
            var storage = new ObjectStorage<IViewModelContainer, LanriDor.Design.VrfDrawing>(
                viewModel => new Drawing((SystemPart)viewModel),
                true);
            var systemViewModel = new SystemViewModel(true);
            _backgroundPanel = new LoadBackgroundPanel(storage, systemViewModel, systemViewModel.SystemParts[0])
                                {
                                    Dock = DockStyle.Fill
                                };

            // Both subscriptions go to the same handler, so loading or removing either a raster
            // image or a DXF document refreshes the toolbar and the layer list.
            NotifyPropertyChanged.Subscribe(systemViewModel.SystemParts[0], "BackgroundImage", OnBackgroundPropertyChanged);
            NotifyPropertyChanged.Subscribe(systemViewModel.SystemParts[0], "DxfDocument", OnBackgroundPropertyChanged);
            systemViewModel.SystemParts[0].PropertyChanged += OnSystemPartPropertyChanged;

            // The incoming settings are applied after the PropertyChanged subscription; they are
            // not marked as PDF edits because no PDF is loaded yet.
            systemViewModel.SystemParts[0].Scale = _backgroundInfo.Scale;
            systemViewModel.SystemParts[0].Origin = _backgroundInfo.Origin;
            systemViewModel.SystemParts[0].Rotation = _backgroundInfo.Rotation;

            // Each pair of handlers sets and clears one toolbar button's Checked state as its tool
            // starts and stops; the toggle click handlers depend on that state.
            _backgroundPanel.Drawing.Subscribe(typeof(BackgroundCropTool), (object sender, ToolEventArgs args) => selectButton.Checked = true, (object sender, ToolEventArgs args) => selectButton.Checked = false);
            _backgroundPanel.Drawing.Subscribe(typeof(AnchorTool), (object sender, ToolEventArgs args) => anchorButton.Checked = true, (object sender, ToolEventArgs args) => anchorButton.Checked = false);
            _backgroundPanel.Drawing.Subscribe(typeof(ScaleTool), (object sender, ToolEventArgs args) => scaleButton.Checked = true, (object sender, ToolEventArgs args) => scaleButton.Checked = false);
            _backgroundPanel.Drawing.Subscribe(typeof(ZoomFrameTool), (object sender, ToolEventArgs args) => zoomFrameButton.Checked = true, (object sender, ToolEventArgs args) => zoomFrameButton.Checked = false);
            _backgroundPanel.Drawing.ToolChanged += OnToolChanged;

            _backgroundPanel.RoomDeleteClicked += OnRoomManuallyDeleted;
            
            toolStripContainer.ContentPanel.Controls.Add(_backgroundPanel);

            // Inserting at index Layers.Count appends the crop layer after all existing layers; it
            // stays hidden until a selection is shown.
            _cropLayer = _backgroundPanel.Drawing.CreateLayer(_backgroundPanel.Drawing.Layers.Count);
            _cropLayer.Visible = false;
            _cropVisual = new BackgroundCrop(_backgroundPanel.Drawing, _cropLayer);
            _cropLayer.AddVisual(_cropVisual);

            InitializeControls();
            WindowState = FormWindowState.Maximized;

            LoadRooms(projectRooms, systemRooms, selectedRooms);
        }

        #region Rooms

        /// <summary>
        /// Rebuilds the rooms drop-down. The designer-created headers and separators are removed
        /// first and added back only for a group that has rooms, so the button stays hidden when
        /// both lists are null or empty.
        /// </summary>
        private void LoadRooms(IList<RoomViewModel> projectRooms, IList<RoomViewModel> systemRooms, IEnumerable<RoomPlanViewModel> selectedRooms)
        {
            roomsButton.DropDownItems.Clear();
            roomsButton.Visible = false;

            if (systemRooms != null && systemRooms.Count > 0)
            {
                roomsButton.Visible = true;
                roomsButton.DropDownItems.Add(systemRoomsMenuItem);
                roomsButton.DropDownItems.Add(systemRoomsSeparator);
                systemRooms.ForEach(r => roomsButton.DropDownItems.Add(CreateRoomMenuItem(r, selectedRooms, OnRoomCheckedChanged)));
            }

            if (projectRooms != null && projectRooms.Count > 0)
            {
                roomsButton.Visible = true;
                roomsButton.DropDownItems.Add(projectRoomsMenuItem);
                roomsButton.DropDownItems.Add(projectRoomsSeparator);
                projectRooms.ForEach(r => roomsButton.DropDownItems.Add(CreateRoomMenuItem(r, selectedRooms, OnRoomCheckedChanged)));
            }
        }

        /// <summary>
        /// Builds one room item. A room already in selectedRooms is checked and placed again at its
        /// earlier location and rotation. The Checked flag is set before the CheckedChanged handler
        /// is attached, so DrawRoom does not add that room a second time. selectedRooms must not be
        /// null, because FirstOrDefault is called on it directly.
        /// </summary>
        private ToolStripMenuItem CreateRoomMenuItem(RoomViewModel room, IEnumerable<RoomPlanViewModel> selectedRooms, EventHandler onCheckedChanged)
        {
            var toolStripMenuItem = new ToolStripMenuItem(room.RoomName) { ImageScaling = ToolStripItemImageScaling.None };

            RoomPlanViewModel existingRoomPlan = selectedRooms.FirstOrDefault(r => r.Model.Model == room.Model);
            if (existingRoomPlan != null)
            {
                toolStripMenuItem.Checked = true;

                var roomPlan = new RoomPlanViewModel(room) { Location = existingRoomPlan.Location, Rotation = existingRoomPlan.Rotation };
                _backgroundPanel.SystemViewModel.RecordAddViewModelAction(_backgroundPanel.ViewModelContainer, roomPlan);
            }

            // Only rooms with positive length and width can be toggled; the others are disabled
            // and get no Tag.
            if (room.Length > 0f && room.Width > 0f)
            {
                toolStripMenuItem.CheckOnClick = true;
                toolStripMenuItem.CheckedChanged += onCheckedChanged;
                toolStripMenuItem.Tag = room;
            }
            else
            {
                toolStripMenuItem.Text += " (no length/width)";
                toolStripMenuItem.Enabled = false;
            }

            return toolStripMenuItem;
        }

        /// <summary>
        /// Tag holds the RoomViewModel set in CreateRoomMenuItem, so this handler is attached only
        /// to items that have one.
        /// </summary>
        private void OnRoomCheckedChanged(object sender, EventArgs eventArgs)
        {
            var menuItem = (ToolStripMenuItem)sender;
            if (menuItem.Checked)
            {
                DrawRoom((RoomViewModel)menuItem.Tag);
            }
            else
            {
                RemoveRoom((RoomViewModel)menuItem.Tag);
            }
        }

        /// <summary>
        /// Unchecks the menu item whose Tag is the same RoomViewModel instance as the deleted
        /// plan's model; the comparison is by reference. Clearing Checked raises CheckedChanged and
        /// so runs OnRoomCheckedChanged.
        /// </summary>
        private void OnRoomManuallyDeleted(object sender, ModelEventArgs eventArgs)
        {
            foreach (var toolStripMenuItem in roomsButton.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (toolStripMenuItem.Tag == ((RoomPlanViewModel)eventArgs.Model).Model)
                {
                    toolStripMenuItem.Checked = false;
                }
            }
        }

        /// <summary>
        /// Records the add through the system view model, then zooms to 100 percent.
        /// </summary>
        private void DrawRoom(RoomViewModel room)
        {
            var roomPlan = new RoomPlanViewModel(room);
            _backgroundPanel.SystemViewModel.RecordAddViewModelAction(_backgroundPanel.ViewModelContainer, roomPlan);

            _backgroundPanel.ZoomTo100(false, false);
        }

        /// <summary>
        /// Finds the plan whose model wraps the same underlying model as the room, and records its
        /// removal; if no such plan exists, it throws.
        /// </summary>
        private void RemoveRoom(RoomViewModel room)
        {
            var roomPlanVmToRemove =
                _backgroundPanel.SystemViewModel.ViewModels.OfType<RoomPlanViewModel>().FirstOrDefault(
                    rpvm => rpvm.Model.Model == room.Model);
            if (roomPlanVmToRemove == null)
            {
                throw new ApplicationException("Cannot find room to remove from form");
            }

            _backgroundPanel.SystemViewModel.RecordRemoveViewModelAction(_backgroundPanel.ViewModelContainer, roomPlanVmToRemove);
        }

        #endregion rooms

        /// <summary>
        /// Gets current background info controlled by form.
        /// </summary>
        public BackgroundInfo BackgroundInfo
        {
            get { return _backgroundInfo; }
        }

        /// <summary>
        /// Gets the room plans placed on the background when the form was confirmed.
        /// </summary>
        public List<RoomPlanViewModel> Rooms { get; private set; }

        internal LoadBackgroundPanel BackgroundPanel
        {
            get { return _backgroundPanel; }
        }
        #endregion

        #region Event overrides

        /// <summary>
        /// Called when form is about to be loaded.
        /// Loads background if not null.
        /// </summary>
        /// <param name="e">That contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (BackgroundInfo.BackgroundRef != null)
            {
                LoadBackground(BackgroundInfo);
            }
            else
            {
                // A false result here closes the dialog as cancelled.
                if (!LoadBackground())
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // dispose not need objects
                pagesPanel = null;
                _pdfDocument = null;

                var systempart = _backgroundPanel.SystemViewModel.SystemParts[0];
                NotifyPropertyChanged.Unsubscribe(systempart, "BackgroundImage", OnBackgroundPropertyChanged);
                NotifyPropertyChanged.Unsubscribe(systempart, "DxfDocument", OnBackgroundPropertyChanged);
                systempart.PropertyChanged -= OnSystemPartPropertyChanged;

                _backgroundPanel.Drawing.ToolChanged -= OnToolChanged;

                _backgroundPanel.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns false without calling the base method, so this form never handles a keystroke as
        /// a command key itself.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return false;
        }

        #endregion

        #region Private API

        #region Event handling

        /// <summary>
        /// Only user-initiated closes and closes with reason None are checked. When the dialog
        /// result is not OK and the current result differs from _backgroundInfo, the user must
        /// confirm. The message box's default button is the second one, and any answer except OK
        /// cancels the close.
        /// </summary>
        private void LoadBackgroundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.None)
            {
                return;
            }

            if (DialogResult != DialogResult.OK)
            {
                if (!_backgroundInfo.Equals(GetResultedBackgroundInfo()))
                {
                    string message = TSApplication.Instance.translateString(1547);
                    string caption = TSApplication.Instance.translateString(7);
                    e.Cancel = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button2) != DialogResult.OK;
                }
            }
        }

        #region UI events

        /// <summary>
        /// True when the system part holds either a raster image or a DXF document.
        /// </summary>
        private bool IsBackgroundLoaded
        {
            get
            {
                return _backgroundPanel.SystemViewModel.SystemParts[0].BackgroundImage != null ||
                       _backgroundPanel.SystemViewModel.SystemParts[0].DxfDocument != null;
            }
        }

        /// <summary>
        /// Localises the toolbar and footer, and adds the same actions to the panel's menu. Every
        /// action except Open can run only while a background is loaded.
        /// </summary>
        private void InitializeControls()
        {
            openButton.Text = TSApplication.Instance.translator.getString(10);
            removeBackgroundButton.Text = TSApplication.Instance.translator.getString(1405);
            selectButton.Text = TSApplication.Instance.translator.getString(1407);
            removeSelectionButton.Text = TSApplication.Instance.translator.getString(1415);
            anchorButton.Text = TSApplication.Instance.translator.getString(1431);
            anchorButton.ToolTipText = TSApplication.Instance.translator.getString(1431) + Environment.NewLine + TSApplication.Instance.translator.getString(1555);
            scaleButton.Text = TSApplication.Instance.translator.getString(907);
            referenceLabel.Text = TSApplication.Instance.translator.getString(1434);
            barGrabToolButton.Text = TSApplication.Instance.translateString(1751);

            okBtn.Image = Resources.Ok;
            okBtn.Text = TSApplication.Instance.translator.getString(3);
            okBtn.TextImageRelation = TextImageRelation.ImageBeforeText;

            cancelBtn.Image = Resources.Cancel;
            cancelBtn.Text = TSApplication.Instance.translator.getString(4);
            cancelBtn.TextImageRelation = TextImageRelation.ImageBeforeText;

            lbPages.Text = TSApplication.Instance.translateString(1730);

            fitToScreenButton.Text = TSApplication.Instance.translator.getString(937);
            zoomFrameButton.Text = TSApplication.Instance.translator.getString(1616);
            zoomInButton.Text = TSApplication.Instance.translator.getString(12);
            zoomOutButton.Text = TSApplication.Instance.translator.getString(13);

            _backgroundPanel.AddMenuItem(new DelegateCommand(obj => LoadBackground()), null, openButton.Image, 10);
            _backgroundPanel.AddMenuItem(new DelegateCommand(obj => RemoveBackground(), obj => IsBackgroundLoaded), null, removeBackgroundButton.Image, 1405);
            _backgroundPanel.AddMenuItem(new DelegateCommand(obj => ActivateSelectTool(), obj => IsBackgroundLoaded), null, selectButton.Image, 1407);
            _backgroundPanel.AddMenuItem(new DelegateCommand(obj => ActivateAnchorTool(), obj => IsBackgroundLoaded), null, Resources.AnchorSmall, 1431);
            _backgroundPanel.AddMenuItem(new DelegateCommand(obj => ActivateScaleTool(), obj => IsBackgroundLoaded), null, scaleButton.Image, 907);
            _backgroundPanel.AddMenuItem(new DelegateCommand(obj => ActivateGrabTool(), obj => IsBackgroundLoaded), null, Resources.GrabTool16, 1751);

            SetButtonsState(IsBackgroundLoaded);
        }

        /// <summary>
        /// Shows the file dialog. A .pdf extension, in any letter case, goes through the page flow;
        /// any other file clears existing PDF pages first and loads as a single background.
        /// </summary>
        private bool LoadBackground()
        {
            var openFileDialog = new OpenFileDialog { Filter = TSApplication.Instance.OpenFileDialogFilter, CheckFileExists = true };
            using (openFileDialog)
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;
                    string fileExtension = Path.GetExtension(filePath);
                    if (!string.IsNullOrEmpty(fileExtension) && fileExtension.ToLower().Equals(".pdf"))
                    {
                        LoadPdf(filePath);
                    }
                    else
                    {
                        ClearPdfPages();
                        LoadBackground(filePath);
                    }
                    return true;
                }
                return true;
            }
        }

        /// <summary>
        /// Checks the file's leading bytes before treating it as a PDF. On any exception it logs
        /// the error, clears PDF state and shows an error; a rejected password gets a different
        /// message id from other failures.
        /// </summary>
        private void LoadPdf(string filePath)
        {
            try
            {
                if (IsFilePdf(filePath))
                {
                    LoadPdfPages(filePath);
                }
                else
                {
                    ClearPdfPages();
                    TSApplication.Instance.translator.translateDialog(1732, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                ClearPdfPages();
                int userMessageId = exception is Apitron.PDF.Rasterizer.ErrorHandling.DocumentLoadException
                                    && string.Equals(exception.Message, "Specified password is invalid")
                                        ? 1733
                                        : 1732;
                TSApplication.Instance.translator.translateDialog(userMessageId, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a non-PDF background under a progress dialog. Errors are logged and reported,
        /// which leaves background null so SetBackground is skipped. An IO error is handed to the
        /// application handler and ends the method at once.
        /// </summary>
        private void LoadBackground(string filePath)
        {
            using (var progressDialog = new ProgressDialog(this, true, false) { Title = filePath, Line1 = TSApplication.Instance.translateString(991), Line2 = filePath })
            {
                object background = null;
                try
                {
                    _backgroundRef = BackgroundManager.GetBackground(filePath, progressDialog);
                    if (_backgroundRef != null)
                    {
                        background = _backgroundRef.Background;
                    }
                }
                catch (InvalidDxfVersionException ex)
                {
                    Logger.Log(ex);
                    TSApplication.Instance.translator.translateDialog(998, 619, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (OutOfMemoryException ex)
                {
                    Logger.Log(ex);
                    TSApplication.Instance.translator.translateDialog(992, 619, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (IOException ex)
                {
                    TSApplication.IOExceptionHandler(ex);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    TSApplication.Instance.translator.translateDialog(990, 619, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                if (background != null)
                {
                    SetBackground(filePath);
                }
            }
        }

        /// <summary>
        /// Applies _backgroundRef to the system part, resets the view, and sets the crop rectangle
        /// to the whole drawing with the anchor at its first corner. It then scales so that the
        /// shorter side of the content is SquareSize long: DXF bounds are used when they are
        /// present and nonzero, otherwise the raster layer bounds. For example, a 2000 by 500 DXF
        /// gets a scale of 100/500 = 0.2.
        /// </summary>
        private void SetBackground(string filePath)
        {
            _backgroundPanel.SystemViewModel.SystemParts[0].LoadBackground(_backgroundRef);
            _backgroundPanel.ZoomTo100(false, false);
            _backgroundPanel.IsSlowRenderMode = false;
            _backgroundPanel.GraphicsQualityManager.ResetGraphicsToDefault();
            // The bounds are read after the background is loaded, so they reflect the new content.
            SetCropVisualBounds(_backgroundPanel.Drawing.BoundingBox);
            _backgroundPanel.Drawing.AnchorPoint.Location = _cropVisual.Corner1;
            Text = filePath;

            if (_backgroundPanel.Drawing.DxfLayer.BoundingBox == null ||
                MathUtils.Equals(_backgroundPanel.Drawing.DxfLayer.BoundingBox.Value.Width, 0d) ||
                MathUtils.Equals(_backgroundPanel.Drawing.DxfLayer.BoundingBox.Value.Height, 0d))
            {
                // If neither layer has usable bounds, the scale is left unchanged.
                if (_backgroundPanel.Drawing.BackgroundLayer.BoundingBox.HasValue)
                {
                    double backgroundMinimumSide = Math.Min(_backgroundPanel.Drawing.BackgroundLayer.BoundingBox.Value.Width,
                                                            _backgroundPanel.Drawing.BackgroundLayer.BoundingBox.Value.Height);
                    _backgroundPanel.SystemViewModel.SystemParts[0].Scale = SquareSize/backgroundMinimumSide;
                }
            }
            else
            {
                double backgroundMinimumSide = Math.Min(_backgroundPanel.Drawing.DxfLayer.BoundingBox.Value.Width,
                                                        _backgroundPanel.Drawing.DxfLayer.BoundingBox.Value.Height);
                _backgroundPanel.SystemViewModel.SystemParts[0].Scale = SquareSize/backgroundMinimumSide;
            }
        }

        /// <summary>
        /// Reloads a previously used background and reapplies its stored origin, rotation, scale
        /// and crop. Unlike SetBackground, it does not recompute the scale. If nothing was loaded,
        /// the system part's reference and the window title are cleared.
        /// </summary>
        private void LoadBackground(BackgroundInfo backgroundInfo)
        {
            string filePath = backgroundInfo.BackgroundRef.FileName;
            using (var progressDialog = new ProgressDialog(this, true, false) { Title = filePath, Line1 = TSApplication.Instance.translateString(991), Line2 = filePath })
            {
                // at this point in time, the drawing resource should have been already cached
                _backgroundRef = BackgroundManager.GetBackgroundFromLocalStorage(filePath, progressDialog);

                // The system part is loaded from the reference carried by the info, while
                // _backgroundRef keeps the copy from local storage.
                _backgroundPanel.SystemViewModel.SystemParts[0].LoadBackground(backgroundInfo.BackgroundRef);
                if (IsBackgroundLoaded)
                {
                    _backgroundPanel.SystemViewModel.SystemParts[0].Origin = backgroundInfo.Origin;
                    _backgroundPanel.SystemViewModel.SystemParts[0].Rotation = backgroundInfo.Rotation;
                    _backgroundPanel.SystemViewModel.SystemParts[0].Scale = backgroundInfo.Scale;

                    _backgroundPanel.ZoomTo100(false, false);

                    if (backgroundInfo.Bounds != null)
                    {
                        // A stored crop is shown at once; otherwise the crop covers the whole
                        // drawing but stays hidden.
                        SetCropVisualBounds(backgroundInfo.Bounds);
                        ShowSelection();
                    }
                    else
                    {
                        SetCropVisualBounds(_backgroundPanel.Drawing.BoundingBox);
                    }

                    Text = filePath;
                }
                else
                {
                    _backgroundPanel.SystemViewModel.SystemParts[0].BackgroundRef = null;
                    Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// With no bounds, the crop falls back to a SquareSize square from (0, 0) to (100, 100).
        /// </summary>
        private void SetCropVisualBounds(Rectangle? bounds)
        {
            if (bounds != null)
            {
                _cropVisual.Corner1 = bounds.Value.Location;
                _cropVisual.Corner2 = _cropVisual.Corner1.Add(bounds.Value.Size);
            }
            else
            {
                _cropVisual.Corner1 = Point2D.Empty;
                _cropVisual.Corner2 = new Point2D(SquareSize, SquareSize);
            }
        }

        /// <summary>
        /// The selection is shown before the tool starts, so the rectangle being edited is visible
        /// and its bounds will be returned.
        /// </summary>
        private void ActivateSelectTool()
        {
            var drawing = _backgroundPanel.Drawing;
            if (drawing != null)
            {
                ShowSelection();

                var tool = new BackgroundCropTool(drawing, _cropVisual);
                _backgroundPanel.Drawing.SetTool(tool);
            }
        }

        /// <summary>
        /// Clears any selected items before the anchor tool takes over the drawing.
        /// </summary>
        private void ActivateAnchorTool()
        {
            var drawing = _backgroundPanel.Drawing;
            drawing.ViewModelContainer.ClearSelectedItems();

            var tool = new AnchorTool(drawing, drawing.AnchorPoint);
            drawing.SetTool(tool);
        }

        private void ActivateScaleTool()
        {
            _backgroundPanel.StartEditScaleLine();
        }

        private void DeactivateCurrentTool()
        {
            _backgroundPanel.Drawing.SetTool(null);
        }

        #endregion Event handling

        /// <summary>
        /// The return value is ignored here; it matters only in OnLoad.
        /// </summary>
        private void OnOpenButtonClick(object sender, EventArgs e)
        {
            LoadBackground();
        }

        private void OnClearClick(object sender, EventArgs e)
        {
            RemoveBackground();
        }

        /// <summary>
        /// selectButton.Checked follows the active tool through the constructor's subscriptions, so
        /// a click on a checked button turns the tool off.
        /// </summary>
        private void OnSelectClick(object sender, EventArgs e)
        {
            if (!selectButton.Checked)
            {
                ActivateSelectTool();
            }
            else
            {
                DeactivateCurrentTool();
            }
        }

        /// <summary>
        /// Hiding the crop layer means GetResultedBackgroundInfo returns no bounds.
        /// </summary>
        private void OnRemoveSelectionClick(object sender, EventArgs e)
        {
            HideSelection();
        }

        private void OnAnchorClick(object sender, EventArgs e)
        {
            if (!anchorButton.Checked)
            {
                ActivateAnchorTool();
            }
            else
            {
                DeactivateCurrentTool();
            }
        }

        private void OnScaleClick(object sender, EventArgs e)
        {
            if (!scaleButton.Checked)
            {
                ActivateScaleTool();
            }
            else
            {
                DeactivateCurrentTool();
            }
        }

        /// <summary>
        /// The first combo entry is a string, so the as-cast yields null and the panel gets no
        /// reference part.
        /// </summary>
        private void OnReferenceComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_backgroundPanel == null)
            {
                return;
            }
            var referenceComboBox = (ToolStripComboBox)sender;
            _backgroundPanel.ReferenceSystemPart = referenceComboBox.SelectedItem as SystemPart;
        }

        /// <summary>
        /// Snapshots the result and the room plans before setting DialogResult, since the form
        /// closes afterwards; FormClosing skips its prompt for OK.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            _backgroundInfo = GetResultedBackgroundInfo();
            Rooms = new List<RoomPlanViewModel>(_backgroundPanel.SystemViewModel.ViewModels.OfType<RoomPlanViewModel>());
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the result from the drawing's system part. Crop bounds are included only when the
        /// crop layer is visible; otherwise they are null.
        /// </summary>
        private BackgroundInfo GetResultedBackgroundInfo()
        {
            var systemPart = _backgroundPanel.Drawing.SystemPart;
            Rectangle? bounds = _cropLayer.Visible ? _cropVisual.CropRect : (Rectangle?)null;

            return new BackgroundInfo(systemPart, bounds);
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs when the raster image or the DXF document changes. While a background is loaded, it
        /// enables editing and rebuilds the layer list from the DXF, checking every layer that is
        /// not in InvisibleLayers. When the background is gone, it disables the tools, resets
        /// rotation and origin, turns off anchor dragging and hides the selection.
        /// </summary>
        private void OnBackgroundPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (IsBackgroundLoaded)
            {
                SetButtonsState(true);
                ((Drawing)_backgroundPanel.Drawing).CanEdit = true;

                // The list is cleared first so that repeated loads do not add duplicate layer
                // items.
                toolStripLayersDropDown.DropDownItems.Clear();
                if (_backgroundPanel.Drawing.DxfLayer.DxfDocument != null)
                {
                    toolStripLayersDropDown.Visible = toolStripSeparator3.Visible = true;
                    // Add loaded dxf layers
                    foreach (LayerRecord layer in _backgroundPanel.Drawing.DxfLayer.DxfDocument.Layers)
                    {
                        var toolStripMenuItem = new ToolStripMenuItem
                        {
                            Text = layer.LayerName,
                            Checked = !_backgroundPanel.Drawing.DxfLayer.DxfDocument.InvisibleLayers.Contains(layer.LayerName),
                            Enabled = true,
                            CheckOnClick = true,
                            ImageScaling = ToolStripItemImageScaling.None
                        };
                        toolStripMenuItem.CheckStateChanged += OnLayerCheckedChanged;
                        toolStripLayersDropDown.DropDownItems.Add(toolStripMenuItem);
                    }
                }
                else
                {
                    toolStripLayersDropDown.Visible = toolStripSeparator3.Visible = false;
                }
            }
            else
            {
                SetButtonsState(false);
                _backgroundPanel.Drawing.SetTool(null);
                _backgroundPanel.Drawing.SystemPart.Rotation = 0;
                _backgroundPanel.Drawing.SystemPart.Origin = Point2D.Empty;
                ((Drawing)_backgroundPanel.Drawing).CanEdit = false;
                HideSelection();
            }
        }

        /// <summary>
        /// Keeps the DXF's invisible-layer set in line with the item's check state. The Contains
        /// checks keep a layer from being added or removed twice; the drawing is then redrawn.
        /// </summary>
        private void OnLayerCheckedChanged(object sender, EventArgs args)
        {
            var toolStripMenuItem = (ToolStripMenuItem) sender;
            if (toolStripMenuItem.Checked)
            {
                if (_backgroundPanel.Drawing.DxfLayer.DxfDocument.InvisibleLayers.Contains(toolStripMenuItem.Text))
                {
                    _backgroundPanel.Drawing.DxfLayer.DxfDocument.RemoveInvisibleLayer(toolStripMenuItem.Text);
                }
            }
            else
            {
                if (!_backgroundPanel.Drawing.DxfLayer.DxfDocument.InvisibleLayers.Contains(toolStripMenuItem.Text))
                {
                    _backgroundPanel.Drawing.DxfLayer.DxfDocument.AddInvisibleLayer(toolStripMenuItem.Text);
                }
            }
            _backgroundPanel.Drawing.Refresh();
        }

        #endregion

        #region Selection handling

        /// <summary>
        /// Showing the crop counts as an edit of the current PDF page, so that page's settings are
        /// saved when the user switches pages.
        /// </summary>
        private void ShowSelection()
        {
            var drawing = _backgroundPanel.Drawing;
            if (drawing != null)
            {
                _cropLayer.Visible = true;
                removeSelectionButton.Enabled = true;
                SetPdfPageEditedState(true);
                drawing.Refresh();
            }
        }

        /// <summary>
        /// Also ends the crop tool if it is running. Hiding the crop does not change the page's
        /// edited flag.
        /// </summary>
        private void HideSelection()
        {
            var drawing = _backgroundPanel.Drawing;
            if (drawing != null)
            {
                removeSelectionButton.Enabled = false;
                if (drawing.Tool is BackgroundCropTool)
                {
                    drawing.SetTool(null);
                }
                _cropLayer.Visible = false;
                drawing.Refresh();
            }
        }

        /// <summary>
        /// removeSelectionButton is enabled only while a background is loaded and a crop is
        /// visible.
        /// </summary>
        private void SetButtonsState(bool state)
        {
            removeBackgroundButton.Enabled = state;
            anchorButton.Enabled = state;
            selectButton.Enabled = state;
            removeSelectionButton.Enabled = state && _cropLayer.Visible;
            scaleButton.Enabled = state;
            fitToScreenButton.Enabled = state;
            zoomFrameButton.Enabled = state;
            zoomInButton.Enabled = state;
            zoomOutButton.Enabled = state;
        }


        #endregion Selection handling
        
        #region Grab tool
        
        /// <summary>
        /// Keeps the grab button's checked state in line with whichever tool the drawing switches
        /// to.
        /// </summary>
        private void OnToolChanged(object sender, ToolEventArgs e)
        {
            barGrabToolButton.Checked = e.Tool is GrabTool;
        }

        /// <summary>
        /// Toggles the grab tool: a checked button means the tool is active, so the click clears
        /// it; otherwise a new one is started.
        /// </summary>
        private void OnGrabButtonClick(object sender, EventArgs e)
        {
            var drawing = _backgroundPanel.Drawing;
            if (drawing != null)
            {
                drawing.SetTool(barGrabToolButton.Checked ? null : new GrabTool(drawing) { IsPermanent = true });
            }
        }
        
        private void ActivateGrabTool()
        {
            var drawing = _backgroundPanel.Drawing;
            if (drawing != null)
            {
                drawing.SetTool(new GrabTool(drawing) { IsPermanent = true });
            }
        }
        
        #endregion

        #region Zoom tool

        /// <summary>
        /// Unlike the zoom calls made after loading, both arguments are true here.
        /// </summary>
        private void fitToScreenButton_Click(object sender, EventArgs e)
        {
            _backgroundPanel.ZoomTo100(true, true);
        }

        /// <summary>
        /// The zoom frame tool is limited to the panel's minimum and maximum zoom; a second click
        /// while it is active turns it off.
        /// </summary>
        private void zoomFrameButton_Click(object sender, EventArgs e)
        {
            if (!zoomFrameButton.Checked)
            {
                var drawing = _backgroundPanel.Drawing;
                drawing.ViewModelContainer.ClearSelectedItems();
                drawing.SetTool(new ZoomFrameTool(drawing, _backgroundPanel.MinZoom, _backgroundPanel.MaxZoom));
            }
            else
            {
                DeactivateCurrentTool();
            }
        }

        private void zoomInButton_Click(object sender, EventArgs e)
        {
            _backgroundPanel.ZoomIn();
        }

        private void zoomOutButton_Click(object sender, EventArgs e)
        {
            _backgroundPanel.ZoomOut();
        }
        #endregion
        
        #region SystemPart Property Changed
        
        /// <summary>
        /// Marks the selected PDF page as edited only when Origin, Rotation or Scale change. Events
        /// are ignored while tracking is suspended or when no PDF is loaded.
        /// </summary>
        private void OnSystemPartPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_suspendUpdatingEditedState != 0)
            {
                return;
            }
            if (!IsPdfLoaded)
            {
                return;
            }
            bool pdfEdited = false;
            switch (e.PropertyName)
            {
                case "Origin":
                case "Rotation":
                case "Scale":
                    pdfEdited = true;
                    break;
            }
            if (pdfEdited)
            {
                SetPdfPageEditedState(true);
            }
        }
        
        #endregion

        #region RemoveBackground

        /// <summary>
        /// The PDF state is cleared before the background is removed from the system part.
        /// </summary>
        private void RemoveBackground()
        {
            if (IsPdfLoaded)
            {
                ClearPdfPages();
            }
            _backgroundPanel.SystemViewModel.SystemParts[0].RemoveBackground();
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container; Dispose disposes it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.Panel footerPanel;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripButton removeBackgroundButton;
        private System.Windows.Forms.ToolStripButton selectButton;
        private System.Windows.Forms.ToolStripButton anchorButton;
        private System.Windows.Forms.ToolStripButton scaleButton;
        private System.Windows.Forms.ToolStripButton removeSelectionButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel referenceLabel;
        private System.Windows.Forms.ToolStripComboBox referenceComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton fitToScreenButton;
        private System.Windows.Forms.ToolStripButton zoomFrameButton;
        private System.Windows.Forms.ToolStripButton zoomInButton;
        private System.Windows.Forms.ToolStripButton zoomOutButton;
        private System.Windows.Forms.Panel sidePanel;
        private System.Windows.Forms.Label lbPages;
        private System.Windows.Forms.Panel pagesPanel;
        private System.Windows.Forms.ToolStripButton barGrabToolButton;
        private System.Windows.Forms.ToolStripDropDownButton toolStripLayersDropDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator roomsSeparator;
        private System.Windows.Forms.ToolStripDropDownButton roomsButton;
        private System.Windows.Forms.ToolStripMenuItem systemRoomsMenuItem;
        private System.Windows.Forms.ToolStripSeparator systemRoomsSeparator;
        private System.Windows.Forms.ToolStripMenuItem projectRoomsMenuItem;
        private System.Windows.Forms.ToolStripSeparator projectRoomsSeparator;

        /// <summary>
        /// Designer layout: the page side panel starts hidden, and the OK and Cancel buttons both
        /// set a DialogResult and also run their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadBackgroundForm));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.pagesPanel = new System.Windows.Forms.Panel();
            this.lbPages = new System.Windows.Forms.Label();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.removeBackgroundButton = new System.Windows.Forms.ToolStripButton();
            this.selectButton = new System.Windows.Forms.ToolStripButton();
            this.removeSelectionButton = new System.Windows.Forms.ToolStripButton();
            this.anchorButton = new System.Windows.Forms.ToolStripButton();
            this.scaleButton = new System.Windows.Forms.ToolStripButton();
            this.barGrabToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.referenceLabel = new System.Windows.Forms.ToolStripLabel();
            this.referenceComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fitToScreenButton = new System.Windows.Forms.ToolStripButton();
            this.zoomFrameButton = new System.Windows.Forms.ToolStripButton();
            this.zoomInButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLayersDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.roomsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.roomsButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.systemRoomsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemRoomsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.projectRoomsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectRoomsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.sidePanel.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.AutoScroll = true;
            this.toolStripContainer.ContentPanel.Controls.Add(this.sidePanel);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(1149, 512);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(1149, 551);
            this.toolStripContainer.TabIndex = 4;
            this.toolStripContainer.Text = "toolStripContainer";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            // 
            // sidePanel
            // 
            this.sidePanel.AutoScroll = true;
            this.sidePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sidePanel.Controls.Add(this.pagesPanel);
            this.sidePanel.Controls.Add(this.lbPages);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sidePanel.Location = new System.Drawing.Point(0, 0);
            this.sidePanel.Name = "sidePanel";
            this.sidePanel.Size = new System.Drawing.Size(140, 512);
            this.sidePanel.TabIndex = 0;
            this.sidePanel.Visible = false;
            // 
            // pagesPanel
            // 
            this.pagesPanel.AutoScroll = true;
            this.pagesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagesPanel.Location = new System.Drawing.Point(0, 19);
            this.pagesPanel.Name = "pagesPanel";
            this.pagesPanel.Size = new System.Drawing.Size(138, 491);
            this.pagesPanel.TabIndex = 0;
            this.pagesPanel.TabStop = true;
            // 
            // lbPages
            // 
            this.lbPages.AutoEllipsis = true;
            this.lbPages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPages.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPages.Location = new System.Drawing.Point(0, 0);
            this.lbPages.Name = "lbPages";
            this.lbPages.Size = new System.Drawing.Size(138, 19);
            this.lbPages.TabIndex = 1;
            this.lbPages.Text = "label1";
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openButton,
            this.removeBackgroundButton,
            this.selectButton,
            this.removeSelectionButton,
            this.anchorButton,
            this.scaleButton,
            this.barGrabToolButton,
            this.toolStripSeparator1,
            this.referenceLabel,
            this.referenceComboBox,
            this.toolStripSeparator2,
            this.fitToScreenButton,
            this.zoomFrameButton,
            this.zoomInButton,
            this.zoomOutButton,
            this.toolStripSeparator3,
            this.toolStripLayersDropDown,
            this.roomsSeparator,
            this.roomsButton});
            this.mainToolStrip.Location = new System.Drawing.Point(3, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(893, 39);
            this.mainToolStrip.TabIndex = 0;
            // 
            // openButton
            // 
            this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openButton.Image = global::LanriDor.Properties.Resources.LoadBackground;
            this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(36, 36);
            this.openButton.Text = "open";
            this.openButton.Click += new System.EventHandler(this.OnOpenButtonClick);
            // 
            // removeBackgroundButton
            // 
            this.removeBackgroundButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeBackgroundButton.Image = global::LanriDor.Properties.Resources.RemoveBackground;
            this.removeBackgroundButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeBackgroundButton.Name = "removeBackgroundButton";
            this.removeBackgroundButton.Size = new System.Drawing.Size(36, 36);
            this.removeBackgroundButton.Text = "remove background";
            this.removeBackgroundButton.Click += new System.EventHandler(this.OnClearClick);
            // 
            // selectButton
            // 
            this.selectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectButton.Image = global::LanriDor.Properties.Resources.Selection;
            this.selectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(36, 36);
            this.selectButton.Text = "select";
            this.selectButton.Click += new System.EventHandler(this.OnSelectClick);
            // 
            // removeSelectionButton
            // 
            this.removeSelectionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeSelectionButton.Image = global::LanriDor.Properties.Resources.RemoveSelection;
            this.removeSelectionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeSelectionButton.Name = "removeSelectionButton";
            this.removeSelectionButton.Size = new System.Drawing.Size(36, 36);
            this.removeSelectionButton.Text = "remove selection";
            this.removeSelectionButton.Click += new System.EventHandler(this.OnRemoveSelectionClick);
            // 
            // anchorButton
            // 
            this.anchorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anchorButton.Image = global::LanriDor.Properties.Resources.Anchor;
            this.anchorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.anchorButton.Name = "anchorButton";
            this.anchorButton.Size = new System.Drawing.Size(36, 36);
            this.anchorButton.Text = "anchor";
            this.anchorButton.Click += new System.EventHandler(this.OnAnchorClick);
            // 
            // scaleButton
            // 
            this.scaleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.scaleButton.Image = global::LanriDor.Properties.Resources.Scale;
            this.scaleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.scaleButton.Name = "scaleButton";
            this.scaleButton.Size = new System.Drawing.Size(36, 36);
            this.scaleButton.Text = "scale";
            this.scaleButton.Click += new System.EventHandler(this.OnScaleClick);
            // 
            // barGrabToolButton
            // 
            this.barGrabToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.barGrabToolButton.Image = global::LanriDor.Properties.Resources.GrabTool32;
            this.barGrabToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.barGrabToolButton.Name = "barGrabToolButton";
            this.barGrabToolButton.Size = new System.Drawing.Size(36, 36);
            this.barGrabToolButton.Text = "toolStripButton1";
            this.barGrabToolButton.Click += new System.EventHandler(this.OnGrabButtonClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // referenceLabel
            // 
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Size = new System.Drawing.Size(56, 36);
            this.referenceLabel.Text = "reference";
            // 
            // referenceComboBox
            // 
            this.referenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.referenceComboBox.Name = "referenceComboBox";
            this.referenceComboBox.Size = new System.Drawing.Size(200, 39);
            this.referenceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnReferenceComboBoxSelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // fitToScreenButton
            // 
            this.fitToScreenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitToScreenButton.Image = global::LanriDor.Properties.Resources.FitToScreen32;
            this.fitToScreenButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitToScreenButton.Name = "fitToScreenButton";
            this.fitToScreenButton.Size = new System.Drawing.Size(36, 36);
            this.fitToScreenButton.Text = "toolStripButton1";
            this.fitToScreenButton.Click += new System.EventHandler(this.fitToScreenButton_Click);
            // 
            // zoomFrameButton
            // 
            this.zoomFrameButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomFrameButton.Image = global::LanriDor.Properties.Resources.ZoomFrame32;
            this.zoomFrameButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomFrameButton.Name = "zoomFrameButton";
            this.zoomFrameButton.Size = new System.Drawing.Size(36, 36);
            this.zoomFrameButton.Text = "toolStripButton2";
            this.zoomFrameButton.Click += new System.EventHandler(this.zoomFrameButton_Click);
            // 
            // zoomInButton
            // 
            this.zoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInButton.Image = global::LanriDor.Properties.Resources.ZoomIn32;
            this.zoomInButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.Size = new System.Drawing.Size(36, 36);
            this.zoomInButton.Text = "toolStripButton3";
            this.zoomInButton.Click += new System.EventHandler(this.zoomInButton_Click);
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutButton.Image = global::LanriDor.Properties.Resources.ZoomOut32;
            this.zoomOutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.Size = new System.Drawing.Size(36, 36);
            this.zoomOutButton.Text = "toolStripButton4";
            this.zoomOutButton.Click += new System.EventHandler(this.zoomOutButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLayersDropDown
            // 
            this.toolStripLayersDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLayersDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLayersDropDown.Image")));
            this.toolStripLayersDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLayersDropDown.Name = "toolStripLayersDropDown";
            this.toolStripLayersDropDown.Size = new System.Drawing.Size(90, 36);
            this.toolStripLayersDropDown.Text = "Visible Layers";
            this.toolStripLayersDropDown.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // roomsSeparator
            // 
            this.roomsSeparator.Name = "roomsSeparator";
            this.roomsSeparator.Size = new System.Drawing.Size(6, 39);
            this.roomsSeparator.Visible = false;
            // 
            // roomsButton
            // 
            this.roomsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.roomsButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemRoomsMenuItem,
            this.systemRoomsSeparator,
            this.projectRoomsMenuItem,
            this.projectRoomsSeparator});
            this.roomsButton.Image = ((System.Drawing.Image)(resources.GetObject("roomsButton.Image")));
            this.roomsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.roomsButton.Name = "roomsButton";
            this.roomsButton.Size = new System.Drawing.Size(82, 36);
            this.roomsButton.Text = "Add Rooms";
            // 
            // systemRoomsMenuItem
            // 
            this.systemRoomsMenuItem.CheckOnClick = true;
            this.systemRoomsMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.systemRoomsMenuItem.Name = "systemRoomsMenuItem";
            this.systemRoomsMenuItem.Size = new System.Drawing.Size(156, 22);
            this.systemRoomsMenuItem.Text = "System Rooms";
            // 
            // systemRoomsSeparator
            // 
            this.systemRoomsSeparator.Name = "systemRoomsSeparator";
            this.systemRoomsSeparator.Size = new System.Drawing.Size(153, 6);
            // 
            // projectRoomsMenuItem
            // 
            this.projectRoomsMenuItem.CheckOnClick = true;
            this.projectRoomsMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.projectRoomsMenuItem.Name = "projectRoomsMenuItem";
            this.projectRoomsMenuItem.Size = new System.Drawing.Size(156, 22);
            this.projectRoomsMenuItem.Text = "Project Rooms";
            // 
            // projectRoomsSeparator
            // 
            this.projectRoomsSeparator.Name = "projectRoomsSeparator";
            this.projectRoomsSeparator.Size = new System.Drawing.Size(153, 6);
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.Add(this.okBtn);
            this.footerPanel.Controls.Add(this.cancelBtn);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(0, 551);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(1149, 56);
            this.footerPanel.TabIndex = 5;
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.AutoSize = true;
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.okBtn.Location = new System.Drawing.Point(831, 14);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(150, 30);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "ok";
            this.okBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.OnOkClick);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.AutoSize = true;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelBtn.Location = new System.Drawing.Point(987, 14);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(150, 30);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "cancel";
            this.cancelBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // LoadBackgroundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1149, 607);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.footerPanel);
            this.Name = "LoadBackgroundForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoadBackgroundForm_FormClosing);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.sidePanel.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.footerPanel.ResumeLayout(false);
            this.footerPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Background moving
        /// <summary>
        /// Drawing used for the background's system part. Besides the base behaviour, it starts an
        /// anchor drag when the anchor point is left-clicked, but only while CanEdit is true.
        /// OnBackgroundPropertyChanged sets CanEdit only while a background is loaded.
        /// </summary>
        private sealed class Drawing : MountingDrawing
        {
            internal bool CanEdit { get; set; }

            public Drawing(SystemPart systemPart)
                : base(systemPart)
            {}

            /// <summary>
            /// The base handler gets the first chance. If it does not handle the click, and editing
            /// is on with a left click on the anchor, the anchor tool starts. Any other click
            /// clears the selection and the tool and reports the event as unhandled.
            /// </summary>
            public override bool MouseDown(MouseInputData mouseEventArgs, IViewport viewport)
            {
                if (base.MouseDown(mouseEventArgs, viewport))
                {
                    return true;
                }

                if (CanEdit && mouseEventArgs.Button == MouseButtons.Left && AnchorPoint.HitTest(mouseEventArgs.Location, viewport))
                {
                    ViewModelContainer.ClearSelectedItems();
                    SetTool(GetTool(AnchorPoint));

                    // drag anchor point in a bad position
                    if (!AnchorPoint.IsVisible(viewport))
                    {
                        // force to drag the anchor point
                        var cs = (CoordinateSystem)viewport.CoordinateSystem;
                        // The new origin is the current origin minus the anchor's local position,
                        // plus the viewport centre. With origin (0, 0), anchor at local (500, 300)
                        // and bounds (0, 0, 800, 600), this gives (-500 + 400, -300 + 300) =
                        // (-100, 0).
                        var locAnchor = new Point2D(cs.Origin.X - cs.ToLocal(AnchorPoint.Location).X + viewport.Bounds.X + viewport.Bounds.Width / 2.0,
                            cs.Origin.Y - cs.ToLocal(AnchorPoint.Location).Y + viewport.Bounds.Y + viewport.Bounds.Height / 2.0);

                        OriginZoom(cs, locAnchor);

                        ViewModelContainer.ClearSelectedItems();
                        SetTool(null);
                    }
                    else
                    {
                        // A visible anchor passes the same press to the anchor tool, so the drag
                        // starts on this click.
                        CurrentTool.MouseDown(mouseEventArgs, viewport);
                    }

                    return true;
                }

                ViewModelContainer.ClearSelectedItems();
                SetTool(null);
                return false;
            }

            /// <summary>
            /// When a drag ends while the anchor is off-screen and the anchor tool is active, the
            /// tool finishes the drag and is then removed. The base handler still runs in every
            /// case.
            /// </summary>
            public override bool MouseEndDrag(MouseDragData mouseEventArgs, IViewport viewport)
            {
                if (!AnchorPoint.IsVisible(viewport) && Tool is AnchorTool)
                {
                    Tool.MouseEndDrag(mouseEventArgs, viewport);
                    ViewModelContainer.ClearSelectedItems();
                    SetTool(null);
                }

                return base.MouseEndDrag(mouseEventArgs, viewport);
            }
        }
        #endregion
    }
}
