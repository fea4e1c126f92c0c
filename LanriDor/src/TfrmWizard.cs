/*
 * A multi-page wizard form built on a DevExpress tab control, whose pages cover floors, rooms, an
 * indoor-unit list, product range, split and outdoor systems and a background image. The
 * constructor builds the controls, stores the application and parent form, then fills every
 * caption through the application's translator. Back navigation uses a history list of visited
 * pages: pages are appended and trimmed around the image-loading page, and the Previous button
 * pops the current page and shows the one before it. Helpers report which tab is shown by page
 * name, check a model type against a combo's items, and fill a combo with split outdoor divisions.
 */
namespace LanriDor {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTab;
    using Vrf.Dxf;
    using LanriDor.Components;
    
    public partial class TfrmWizard : System.Windows.Forms.Form {
        /// <summary>
        /// Table names for floors, rooms and indoor units; as const strings they are inlined at
        /// compile time wherever they are used.
        /// </summary>
        private const string DefaultFloorsTableName = "Floors";
        private const string DefaultRoomsTableName = "Rooms";
        private const string DefaultIDUTableName = "IndoorUnits";
        /// <summary>
        /// Application object; it must be set before SetText runs, because every caption lookup
        /// goes through its translator.
        /// </summary>
        private TSApplication talvatoApp;
        /// <summary>
        /// Parent form handed in by the constructor and kept for the wizard's lifetime.
        /// </summary>
        private TfrmMain mainForm;
        private System.Data.DataRow copyRowFromTabRooms;
        private System.Data.DataRow copyRowFromTabIDUList;
        public bool isOpeningACCalProject;
        /// <summary>
        /// Has no initializer, so it is null until some code assigns a list to it.
        /// </summary>
        private System.Collections.ArrayList allPossibleSystems;
        
        private TControllerListItem _savedSelectedRemoteController;
        
        public bool isFSMultiChecked;
        
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnPrevious;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraTab.XtraTabControl tc;
        private DevExpress.XtraTab.XtraTabPage pageBuildingLayout;
        private DevExpress.XtraTab.XtraTabPage pageFloors;
        private DevExpress.XtraTab.XtraTabPage pageRooms;
        private DevExpress.XtraGrid.GridControl gcFloors;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFloors;
        private DevExpress.XtraGrid.GridControl gcRooms;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private DevExpress.XtraEditors.LabelControl lbRoomsForFloor;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colFloorName;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private DevExpress.XtraEditors.ComboBoxEdit comboFloor;
        private DevExpress.XtraEditors.SimpleButton btnAddFloor;
        private DevExpress.XtraEditors.SimpleButton btnAddRoom;
        private DevExpress.XtraTab.XtraTabPage pageSystemType;
        private System.Windows.Forms.RadioButton rdSplit;
        private DevExpress.XtraTab.XtraTabPage pageInputStyle;
        private DevExpress.XtraTab.XtraTabPage pageIDUList;
        private System.Data.DataColumn dataColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboModelType;
        private System.Data.DataColumn dataColumn10;
        private DevExpress.XtraTab.XtraTabPage pageVRFOptions;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private DevExpress.XtraEditors.SimpleButton btnIDUAdd;
        private DevExpress.XtraGrid.GridControl gcIDUList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIDUList;
        private DevExpress.XtraGrid.Columns.GridColumn gridIDUListModelType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboModelType2;
        private DevExpress.XtraGrid.Columns.GridColumn gridIDUListModel;
        private DevExpress.XtraEditors.ComboBoxEdit comboFloor2;
        private DevExpress.XtraEditors.LabelControl lbUnitsForFloor;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridIDUListRoom;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboModel;
        private DevExpress.XtraEditors.LabelControl lbFloorTitle;
        private DevExpress.XtraEditors.LabelControl lbRoomsTitle;
        private DevExpress.XtraEditors.LabelControl lbIndoorUnitListTitle;
        private System.Data.DataColumn dataColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn colElevation;
        private DevExpress.XtraTab.XtraTabPage pageProductRange;
        private DevExpress.XtraEditors.ComboBoxEdit comboProductRange;
        private DevExpress.XtraEditors.LabelControl lbProductRange;
        private DevExpress.XtraEditors.LabelControl lbRangeTitle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvRooms;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandRoomInfo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredCooling;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colModelType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredSensible;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequiredHeating;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandRoomDimensions;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLength;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWidth;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHeight;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandRoomRequirements;
        private DevExpress.XtraEditors.SimpleButton btnImportFromExcel;
        private DevExpress.XtraEditors.SimpleButton btnExcelList;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalRequired;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalSensible;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTotalHeating;
        private System.Windows.Forms.ContextMenuStrip cmRightClick;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraTab.XtraTabPage tabSplitSystem;
        private System.Windows.Forms.GroupBox grpSystemType;
        private System.Windows.Forms.RadioButton rdoDoubleTwin;
        private System.Windows.Forms.RadioButton rdoTriple;
        private System.Windows.Forms.RadioButton rdoDouble;
        private System.Windows.Forms.RadioButton rdoSingle;
        private System.Windows.Forms.GroupBox grpSplitOU;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Public, unlike most controls here, so code outside the form can reach this data set and
        /// the grid view below.
        /// </summary>
        public System.Data.DataSet dataSet2;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn18;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOUModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboOU;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.ComboBoxEdit comboDivision;
        private System.Windows.Forms.GroupBox grpIndoorUnitType;
        private System.Windows.Forms.Label lbIndoorUnitType;
        private DevExpress.XtraEditors.ComboBoxEdit cboIndoorUnitTypes;
        private DevExpress.XtraEditors.SimpleButton btnImportFromACCalc;
        private System.Data.DataSet dsACCalc;
        private DevExpress.XtraEditors.LabelControl lbSplitInstructions;
        private System.Windows.Forms.GroupBox gbControls;
        private System.Windows.Forms.CheckBox chkDefaultControls;
        private System.Windows.Forms.ComboBox cboControllers;
        private System.Windows.Forms.Label lbControllerType;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdFSMulti;
        private System.Windows.Forms.RadioButton rdECOiSeries;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLoadImage;
        private DevExpress.XtraEditors.LabelControl lblSelectImage;
        private System.Windows.Forms.TextBox txtbxImagePath;
        private DevExpress.XtraEditors.SimpleButton btnAddImage;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private System.Windows.Forms.PictureBox PreviewBackgroundBox;
        private DevExpress.XtraTab.XtraTabPage tabSelectOutdoor;
        /// <summary>
        /// Public, so code outside the form can set or show this label.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl lbNothingAvailable;
        private DevExpress.XtraEditors.LabelControl lbInstructions2;
        private DevExpress.XtraEditors.LabelControl lbInstructions1;
        /// <summary>
        /// Public data set holding the outdoor-set table, whose columns cover capacity ratio,
        /// index, up to three outdoor units, HP, preferred flag and nominal cooling capacity.
        /// </summary>
        public System.Data.DataSet dsSelectOutdoor;
        private System.Data.DataTable tbSystems;
        private System.Data.DataColumn OUSet_CapacityRatio;
        private System.Data.DataColumn OUSet_Index;
        private System.Data.DataColumn OUSet_OU1;
        private System.Data.DataColumn OUSet_OU2;
        private System.Data.DataColumn OUSet_OU3;
        private System.Data.DataColumn OUSet_HP;
        private System.Data.DataColumn OUSet_Preferred;
        private System.Data.DataColumn OUSet_NominalCoolingCapacity;
        private DevExpress.XtraGrid.GridControl gcSelectOutdoor;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelectOutdoor;
        private DevExpress.XtraGrid.Columns.GridColumn colCapacityRatio;
        private DevExpress.XtraGrid.Columns.GridColumn colOU1;
        private DevExpress.XtraGrid.Columns.GridColumn colOU2;
        private DevExpress.XtraGrid.Columns.GridColumn colOU3;
        private DevExpress.XtraGrid.Columns.GridColumn colHP;
        private DevExpress.XtraGrid.Columns.GridColumn colPreferred;
        private DevExpress.XtraGrid.Columns.GridColumn colNominalCoolingCapacity;
        private DevExpress.XtraEditors.SimpleButton btnRemoveFloor;
        private DevExpress.XtraTab.XtraTabPage tpgSystemType;
        private System.Windows.Forms.GroupBox gboxSystemType;
        private System.Windows.Forms.RadioButton rdbPrinciple;
        private System.Windows.Forms.RadioButton rdbMounting;
        private System.Windows.Forms.GroupBox startGroupBox;
        private System.Windows.Forms.FlowLayoutPanel startFlowLayoutPanel;
        private System.Windows.Forms.GroupBox systemGroupBox;
        private System.Windows.Forms.RadioButton rdGasVRF;
        private System.Windows.Forms.RadioButton rdElectricVRF;
        private System.Windows.Forms.GroupBox vrfOptionsGroupBox;
        private System.Windows.Forms.RadioButton rd3Way;
        private System.Windows.Forms.RadioButton rd2way;
        private System.Windows.Forms.GroupBox inputStayleGroupBox;
        private System.Windows.Forms.RadioButton rdInputPerRoom;
        private System.Windows.Forms.RadioButton rdInputIDUList;
        private System.Windows.Forms.GroupBox grpFloors;
        private DevExpress.XtraEditors.LabelControl lbLayout;
        private System.Windows.Forms.RadioButton rdoMultipleFloors;
        private System.Windows.Forms.RadioButton rdoSimpleLayout;
        private System.Windows.Forms.GroupBox grpOutdoor;
        private System.Windows.Forms.RadioButton rdGround;
        private System.Windows.Forms.RadioButton rdRoof;
        
        /// <summary>
        /// Back-navigation history in visit order; gotoPreviousPage treats the last entry as the
        /// page now on screen. It is created with the form, so storePreviousPage never meets a null
        /// list.
        /// </summary>
        private System.Collections.ArrayList previousPages = new System.Collections.ArrayList();
        
        /// <summary>
        /// The order matters: InitializeComponent must create the controls before Icon and SetText
        /// touch them, and talvatoApp must be stored before SetText, which reads its translator;
        /// swapping these steps would throw a NullReferenceException.
        /// </summary>
        public TfrmWizard(TSApplication app, TfrmMain parentForm) {
            this.InitializeComponent();
            this.Icon = Properties.Resources.AplIcon;
            this.talvatoApp = app;
            this.mainForm = parentForm;
            this.SetText();
        }
        
        /// <summary>
        /// Private setters mean only this class can change these values; other code in the assembly
        /// can only read them.
        /// </summary>
        internal string BackgroundPath { get; private set; }

        /// <summary>
        /// Raw bytes held as an array; a reader gets the same array reference, so changing its
        /// contents changes what this property returns.
        /// </summary>
        internal byte[] RawImportedDocument { get; private set; }

        /// <summary>
        /// The property shares its name with its type, so inside this class the name can stand for
        /// either; C# resolves member access on it as long as the property and the type agree.
        /// </summary>
        internal DxfDocument DxfDocument { get; private set; }

        /// <summary>
        /// Sets every user-visible caption from the translator by numeric string id, so a language
        /// change only affects text set through here. Several controls reuse one id and therefore
        /// always show identical wording, and a few captions append a fixed suffix that is not
        /// translated.
        /// </summary>
        private void SetText() {
            this.rdbMounting.Text = this.talvatoApp.translator.getString(962);
            this.rdbPrinciple.Text = this.talvatoApp.translator.getString(963);
            this.gboxSystemType.Text = this.talvatoApp.translator.getString(424);
            this.lblSelectImage.Text = this.talvatoApp.translator.getString(900);
            this.btnAddImage.Text = this.talvatoApp.translator.getString(901);
            this.btnDelete.Text = this.talvatoApp.translator.getString(902);
            this.Text = this.talvatoApp.translator.getString(430);
            this.rdElectricVRF.Text = this.talvatoApp.translator.getString(369);
            this.rdGasVRF.Text = this.talvatoApp.translator.getString(370);
            this.rdSplit.Text = this.talvatoApp.translator.getString(371);
            this.rdECOiSeries.Text = this.talvatoApp.translator.getString(731);
            this.rdFSMulti.Text = this.talvatoApp.translator.getString(732);
            this.startGroupBox.Text = this.talvatoApp.translator.getString(368);
            this.vrfOptionsGroupBox.Text = this.talvatoApp.translator.getString(372);
            this.rd2way.Text = this.talvatoApp.translator.getString(72);
            this.rd3Way.Text = this.talvatoApp.translator.getString(374);
            this.rdGround.Text = this.talvatoApp.translator.getString(379);
            this.rdoSimpleLayout.Text = this.talvatoApp.translator.getString(376);
            this.rdoMultipleFloors.Text = this.talvatoApp.translator.getString(377);
            this.gcFloors.Text = this.talvatoApp.translator.getString(193);
            this.rdRoof.Text = this.talvatoApp.translator.getString(378);
            this.lbLayout.Text = this.talvatoApp.translator.getString(375);
            this.grpOutdoor.Text = this.talvatoApp.translator.getString(380);
            this.grpFloors.Text = this.talvatoApp.translator.getString(193);
            this.lbFloorTitle.Text = this.talvatoApp.translator.getString(382);
            this.colElevation.Caption = this.talvatoApp.translator.getString(385);
            this.colFloorName.Caption = this.talvatoApp.translator.getString(384);
            // Buttons go through SetTextWithAutoEllipsis instead of a direct Text assignment; the
            // remove-floor and clear buttons use the same string id.
            this.btnRemoveFloor.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(622));
            this.inputStayleGroupBox.Text = this.talvatoApp.translator.getString(386);
            this.rdInputIDUList.Text = this.talvatoApp.translator.getString(388);
            this.rdInputPerRoom.Text = this.talvatoApp.translator.getString(387);
            this.lbRoomsTitle.Text = this.talvatoApp.translator.getString(389);
            this.btnImportFromACCalc.Text = this.talvatoApp.translator.getString(390);
            this.btnImportFromExcel.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(391));
            this.lbRoomsForFloor.Text = this.talvatoApp.translator.getString(392);
            this.btnAddFloor.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(393));
            this.btnClear.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(622));
            this.btnIDUAdd.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(393));
            this.lbIndoorUnitListTitle.Text = this.talvatoApp.translator.getString(395);
            // A chained assignment gives the label's text and its tooltip the same translated
            // string.
            this.lbUnitsForFloor.Text = this.lbUnitsForFloor.ToolTip = this.talvatoApp.translator.getString(396);
            this.btnExcelList.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(397));
            this.simpleButton1.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(902));
            this.lbRangeTitle.Text = this.talvatoApp.translator.getString(398);
            this.lbProductRange.Text = this.lbProductRange.ToolTip = this.talvatoApp.translator.getString(399);
            this.gbControls.Text = this.talvatoApp.translator.getString(400);
            this.chkDefaultControls.Text = this.talvatoApp.translator.getString(401);
            this.lbControllerType.Text = this.talvatoApp.translator.getString(402);
            this.gcFloors.Text = this.talvatoApp.translator.getString(193);
            this.btnPrevious.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(404));
            this.btnNext.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(403));
            this.btnCancel.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(4));
            this.btnFinish.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(406));
            this.gridBandRoomDimensions.Caption = this.talvatoApp.translator.getString(418);
            this.gridBandRoomInfo.Caption = this.talvatoApp.translator.getString(414);
            // The unit suffix is concatenated after translation, so it stays " (kW)" in every
            // language; the length, width and height captions below do the same with " (m)".
            this.gridBandRoomRequirements.Caption = this.talvatoApp.translator.getString(416) + " (kW)";
            this.colRoomName.Caption = this.talvatoApp.translator.getString(104);
            this.colQty.Caption = this.talvatoApp.translator.getString(223);
            this.colModelType.Caption = this.talvatoApp.translator.getString(415);
            this.colRequiredCooling.Caption = this.talvatoApp.translator.getString(417);
            this.colRequiredSensible.Caption = this.talvatoApp.translator.getString(203);
            this.colRequiredHeating.Caption = this.talvatoApp.translator.getString(204);
            this.colLength.Caption = this.talvatoApp.translator.getString(319) + " (m)";
            this.colWidth.Caption = this.talvatoApp.translator.getString(419) + " (m)";
            this.colHeight.Caption = this.talvatoApp.translator.getString(420) + " (m)";
            this.btnAddRoom.SetTextWithAutoEllipsis(this.talvatoApp.translator.getString(393));
            this.gridIDUListModelType.Caption = this.talvatoApp.translator.getString(415);
            this.gridIDUListModel.Caption = this.talvatoApp.translator.getString(57);
            this.gridIDUListRoom.Caption = this.talvatoApp.translator.getString(421);
            this.lbSplitInstructions.Text = this.talvatoApp.translator.getString(422);
            this.grpSplitOU.Text = this.talvatoApp.translator.getString(423);
            this.grpSystemType.Text = this.talvatoApp.translator.getString(424);
            this.grpIndoorUnitType.Text = this.talvatoApp.translator.getString(106);
            this.lbInstructions1.Text = this.talvatoApp.translator.getString(496);
            this.lbInstructions2.Text = this.talvatoApp.translator.getString(497);
            // The three outdoor-unit columns share one translated word and differ only by the
            // appended digit 1, 2 or 3.
            this.colOU1.Caption = this.talvatoApp.translator.getString(24) + " 1";
            this.colOU2.Caption = this.talvatoApp.translator.getString(24) + " 2";
            this.colOU3.Caption = this.talvatoApp.translator.getString(24) + " 3";
            this.colHP.Caption = this.talvatoApp.translator.getString(803);
            this.colCapacityRatio.Caption = this.talvatoApp.translator.getString(197);
            this.colPreferred.Caption = this.talvatoApp.translator.getString(499);
            this.colNominalCoolingCapacity.Caption = this.talvatoApp.translator.getString(768);
            // This one caption comes from the application's translateString method rather than
            // translator.getString.
            this.lbNothingAvailable.Text = this.talvatoApp.translateString(621);
        }
        
        /// <summary>
        /// Cuts old history so Back cannot reach further than one page before the most recent visit
        /// to the image-loading page. It scans from the newest entry backwards; once that page is
        /// found, the next older index becomes firstIndex, and everything before it is removed.
        /// Example: history [A, B, L, C] with L the image page: i=3 is C, i=2 finds L, i=1 sets
        /// firstIndex to 1, and RemoveRange(0, 1) drops A, leaving [B, L, C].
        /// </summary>
        private void trimPreviousPageList() {
            bool removePreviousPages = false;
            int firstIndex = -1;
            for (int i = this.previousPages.Count - 1; i >= 0; i--) {
                DevExpress.XtraTab.XtraTabPage page = ((DevExpress.XtraTab.XtraTabPage)(this.previousPages[i]));
                if (removePreviousPages) {
                    firstIndex = i;
                    break;
                }
                // The comparison is by reference against the image page as held by the tab
                // control. If that page sits at index 0 or 1 in the history, nothing is removed:
                // firstIndex stays -1 or becomes 0. The same happens if it never appears.
                if ((page == this.tc.TabPages[this.tc.TabPages.IndexOf(this.xtraTabPageLoadImage)])) {
                    removePreviousPages = true;
                }
            }
            // RemoveRange(0, firstIndex) removes entries 0 through firstIndex - 1, so the entry at
            // firstIndex, the page before the image page, is kept.
            if ((firstIndex != -1)) {
                this.previousPages.RemoveRange(0, firstIndex);
            }
        }
        
        /// <summary>
        /// Callers must store a page when it is shown, because the newest entry stands for the
        /// current page. Trimming runs on every store, so the history limit holds after each
        /// append.
        /// </summary>
        private void storePreviousPage(DevExpress.XtraTab.XtraTabPage page) {
            this.previousPages.Add(page);
            this.trimPreviousPageList();
        }
        
        /// <summary>
        /// Pops the current page and then selects the new newest entry without popping it, so that
        /// entry again stands for the page on screen. With exactly one entry, that entry is removed
        /// and the selected tab does not change; with none, nothing happens.
        /// </summary>
        private void gotoPreviousPage() {
            if ((this.previousPages.Count > 0)) {
                this.previousPages.RemoveAt(this.previousPages.Count - 1);
                if ((this.previousPages.Count > 0)) {
                    DevExpress.XtraTab.XtraTabPage page = ((DevExpress.XtraTab.XtraTabPage)(this.previousPages[this.previousPages.Count - 1]));
                    this.tc.SelectedTabPage = page;
                }
            }
        }
        
        /// <summary>
        /// Matches the page by its Name string rather than by reference, so renaming the page
        /// control makes this return false; a null selection also yields false.
        /// </summary>
        private bool IsSelectedTabRooms {
            get {
                bool res = false;
                if ((this.tc.SelectedTabPage != null) && (this.tc.SelectedTabPage.Name == "pageRooms")) {
                    res = true;
                }
                return res;
            }
        }
        
        /// <summary>
        /// Same name-based check as IsSelectedTabRooms, for the page named "pageIDUList".
        /// </summary>
        private bool IsSelectedTabIDUList {
            get {
                bool res = false;
                if (((this.tc.SelectedTabPage != null) 
                            && (this.tc.SelectedTabPage.Name == "pageIDUList"))) {
                    res = true;
                }
                return res;
            }
        }
        
        /// <summary>
        /// Goes back only when some tab is selected, SelectedTabPageIndex being -1 when none is,
        /// and the history is non-empty.
        /// </summary>
        private void btnPrevious_Click(object sender, System.EventArgs e) {
            if ((this.tc.SelectedTabPageIndex >= 0) && (this.previousPages.Count > 0)) {
                this.gotoPreviousPage();
            }
        }
        
        /// <summary>
        /// Returns true when modelType equals any item in comboModelType2, ignoring case under the
        /// current culture; for example "cassette" matches "Cassette". An empty item list gives
        /// false, and a null modelType matches no non-null item.
        /// </summary>
        private bool IsValidModelTypeOnRoomsTab(string modelType) {
            bool isValid = false;
            // foreach casts each item to string, so a non-string item would throw
            // InvalidCastException; the loop does not stop at the first match, but that does not
            // change the result.
            foreach (string str in this.comboModelType2.Items) {
                if ((string.Compare(str, modelType, StringComparison.CurrentCultureIgnoreCase) == 0)) {
                    isValid = true;
                }
            }
            return isValid;
        }
        
        /// <summary>
        /// Rebuilds the division combo from scratch, adding the name of each outdoor division whose
        /// IsSplit is true, in list order. Clearing first means repeated calls do not pile up
        /// entries, but two divisions with the same name still appear twice.
        /// </summary>
        private void LoadSplitOUs() {
            this.comboDivision.Properties.Items.Clear();
            for (int i = 0; (i < this.talvatoApp.TALVATOData.outdoorDivisions.Count); i++) {
                // Each list element is cast to TSOutdoorDivision, so an element of another type
                // would throw InvalidCastException.
                TSOutdoorDivision division = ((TSOutdoorDivision)(this.talvatoApp.TALVATOData.outdoorDivisions[i]));
                if (division.IsSplit) {
                    this.comboDivision.Properties.Items.Add(division.divisionName);
                }
            }
            // The first split division is selected only when at least one exists; with none, the
            // combo stays empty and its earlier selection is not restored.
            if (this.comboDivision.Properties.Items.Count > 0) {
                this.comboDivision.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// One handler instance is created per wizard form.
        /// </summary>
        private LanriDor.Classes.ErrorHandler _errorHandler = new LanriDor.Classes.ErrorHandler();
        
        public string ACCalcProjectFile = "";
        
        private string SelectedSplitOU = "";
        
        private bool _isComboModelType2TriggerCellChangeEvent = true;
    }
}
