/*
 * Imports rows from an Excel sheet into a rooms DataTable that the caller supplies, letting the
 * user map each application column to a sheet header in a grid. The constructor fills tblMap in
 * dsMap with one row per rooms column that is not excluded. Browse loads the headers through
 * TExcel, fills the combo editor with them after an ignore item, and restores any saved mapping
 * whose header still exists. OK reads the sheet, converts cells by the target column's type and
 * appends rows to rooms. Mappings are saved to or cleared from an XML file chosen by a static flag
 * that the most recently constructed dialog sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using ExcelOleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using LanriDor.Components;

namespace LanriDor
{
    public class TfrmExcelImport : Form
    {
        /// <summary>
        /// File names of the saved mapping; isFileNameSimple picks which one is read and written.
        /// </summary>
        private const String SavedDataFileNameExtendedGrid = "SavedMappingExtended.xml";
        private const String SavedDataFileNameSimpleGrid = "SaveMappingSimple.xml";

        /// <summary>
        /// Folder for the mapping files, created on the first save if missing.
        /// </summary>
        private static string SavedDataFolderName = Path.Combine(CompanyRelatedConstants.InternalFilesDirectory, "Saved data");

        /// <summary>
        /// The localized ignore entry in angle brackets, set by TranslateForm; it is the first
        /// combo item and, like an empty cell, means the column is not imported.
        /// </summary>
        private string IgnoreComboBoxItem;

        /// <summary>
        /// Holds the file and duplicate-mapping errors; while HasErrors is true, OK does nothing.
        /// </summary>
        private ErrorHandler _errorHandler;
        /// <summary>
        /// Headers of the loaded sheet, replaced on every load and emptied when loading fails;
        /// restored mappings must match one of them exactly.
        /// </summary>
        private List<String> Headers = new List<String>();

        /// <summary>
        /// The caller's table: OK adds rows to it directly, and its column types choose how each
        /// cell is converted.
        /// </summary>
        private DataTable rooms;
        /// <summary>
        /// Null until a file loads without error, and reset to null by a failed load; OK does
        /// nothing while it is null.
        /// </summary>
        private TExcel excelObject;
        private TSApplication talvatoApp;
        /// <summary>
        /// Static, so it is shared with the static serialize methods; the last dialog constructed
        /// decides which mapping file every instance uses.
        /// </summary>
        private static bool isFileNameSimple;
        /// <summary>
        /// getModelType and ValidateIndoorModel only search indoor groups whose IsFSMulti() equals
        /// this flag.
        /// </summary>
        private bool isFSMultiChecked;

        /// <summary>
        /// Rooms column names, compared case-insensitively, that get no row in the mapping grid.
        /// </summary>
        private readonly IEnumerable<string> _needlessToAdd;

        /// <summary>
        /// The floor every imported row is put on, when the dialog is opened for one floor.
        /// </summary>
        private readonly FloorViewModel _floor;

        private System.ComponentModel.IContainer components = null;
        private GridControl gcRooms;
        private BandedGridView bandedGridView1;
        private GridBand gridBand1;
        private BandedGridColumn colAppFields;
        private BandedGridColumn colExcelFields;
        private RepositoryItemComboBox cboFields;
        private System.Windows.Forms.Label lbFilename;
        private System.Windows.Forms.TextBox tbFilename;
        private SimpleButton btnBrowse;
        private SimpleButton btnFinish;
        private SimpleButton btnCancel;
        private DataSet dsMappings;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        /// <summary>
        /// Holds tblMap, the grid's data: AppField is the rooms column name, AppName the caption
        /// shown, ExcelField the chosen header.
        /// </summary>
        private DataSet dsMap;
        private DataTable dataTable2;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private System.Windows.Forms.CheckBox chkExcelHeader;
        private DataColumn dataColumn12;
        private SimpleButton btnSave;
        private SimpleButton btnClear;

        /// <summary>
        /// InitializeComponent must run before the loop because it creates dsMap, and TranslateForm
        /// must run before any browse because it sets the ignore item. Each kept column's row
        /// starts with ExcelField unset.
        /// </summary>
        public TfrmExcelImport(DataTable dtRooms, TSApplication _talvatoApp, bool isFileNameSimpleList, bool isSetFSMultiChecked, IEnumerable<String> needlessToAdd)
        {
            _needlessToAdd = needlessToAdd;
            rooms = dtRooms;
            talvatoApp = _talvatoApp;
            isFileNameSimple = isFileNameSimpleList;
            isFSMultiChecked = isSetFSMultiChecked;
            _errorHandler = new ErrorHandler();

            InitializeComponent();
            this.Icon = Properties.Resources.AplIcon;
            TranslateForm();
            for (int i = 0; i < dtRooms.Columns.Count; i++)
            {
                // A row is created for every column, but only rows for kept columns are added; the
                // others are dropped.
                DataRow row = dsMap.Tables[0].NewRow();
                if (IsNeedToAddColumn(dtRooms.Columns[i]))
                {
                    row["AppField"] = dtRooms.Columns[i].ColumnName;
                    row["AppName"] = dtRooms.Columns[i].Caption;
                    dsMap.Tables[0].Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Imports into the table of the given floor (null with a single floor): the sheet's
        /// floor column is not offered, and every imported row gets that floor.
        /// </summary>
        public TfrmExcelImport(DataTable dtRooms, TSApplication _talvatoApp, bool isFileNameSimpleList, bool isSetFSMultiChecked, FloorViewModel floor)
            : this(dtRooms, _talvatoApp, isFileNameSimpleList, isSetFSMultiChecked, new[] { "Floor" })
        {
            // Runs after the chained constructor has built the mapping without the Floor column;
            // when this is non-null, OK stamps it on every row it adds.
            _floor = floor;
        }

        /// <summary>
        /// Case-insensitive, so a column named "floor" is excluded by "Floor".
        /// </summary>
        private bool IsNeedToAddColumn(DataColumn column)
        {
            return !_needlessToAdd.Any(str => str.Equals(column.ColumnName, StringComparison.InvariantCultureIgnoreCase));
        }

        private void TranslateForm()
        {
            // Every caption comes from the translator by numeric id, replacing the designer text.
            this.lbFilename.Text = talvatoApp.translator.getString(227);
            this.colAppFields.Caption = talvatoApp.translator.getString(224);
            this.colExcelFields.Caption = talvatoApp.translator.getString(225);
            this.gridBand1.Caption = talvatoApp.translator.getString(226);
            this.chkExcelHeader.Text = talvatoApp.translator.getString(228);
            this.Text = talvatoApp.translator.getString(229);
            this.btnFinish.SetTextWithAutoEllipsis(talvatoApp.translator.getString(3));
            this.btnCancel.SetTextWithAutoEllipsis(talvatoApp.translator.getString(4));
            this.btnBrowse.SetTextWithAutoEllipsis(talvatoApp.translator.getString(230));
            this.btnSave.SetTextWithAutoEllipsis(talvatoApp.translator.getString(736));
            this.btnClear.SetTextWithAutoEllipsis(talvatoApp.translator.getString(737));
            IgnoreComboBoxItem = String.Format("<{0}>", talvatoApp.translator.getString(1002));
        }

        /// <summary>
        /// The saved mapping is read before the file dialog opens; cancelling that dialog leaves
        /// the file, headers and grid untouched.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            List<SavedExcellFieldMapping> previousSelection = LoadSavedUserMaping();
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Excel Documents |*.xls;*.xlsx";
                if (dlg.ShowDialog() == DialogResult.OK)
                {

                    // Clears the previous file's error so that only a failure of the new file, set
                    // inside LoadExcelDocument, remains.
                    _errorHandler.SetControlError(tbFilename, String.Empty);
                    // Blanks every ExcelField cell and its error first, so choices made for the
                    // old file never carry over.
                    CleanExcelFieldCells();
                    Cursor.Current = Cursors.WaitCursor;

                    LoadExcelDocument(dlg.FileName);

                    // The combo list is rebuilt as the ignore item followed by the new headers;
                    // after a failed load only the ignore item is left.
                    cboFields.Items.Clear();
                    cboFields.Items.Add(IgnoreComboBoxItem);

                    tbFilename.Text = dlg.FileName;
                    foreach (String item in Headers)
                    {
                        cboFields.Items.Add(item);
                    }

                    // Rows without a usable saved entry keep the blank value set above.
                    for (int i = 0; i < dsMap.Tables[0].Rows.Count; i++)
                    {
                        DataRow row = dsMap.Tables[0].Rows[i];
                        row.BeginEdit();
                        string str = GetSavedFields(previousSelection, row["AppField"].ToString());
                        if (!String.IsNullOrEmpty(str))
                        {
                            row["ExcelField"] = str;
                        }
                        row.EndEdit();
                    }
                    // Restored mappings can name the same header twice, so duplicates are flagged
                    // at once rather than on the next edit.
                    SearchDuplicatingExcelMappedFields();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The header checkbox is read only here, so changing it takes effect only on the next
        /// browse.
        /// </summary>
        private void LoadExcelDocument(String fileName)
        {
            try
            {
                excelObject = new TExcel(fileName, chkExcelHeader.Checked, talvatoApp, true);

                // Headers is assigned only after TExcel is built, so a constructor failure leaves
                // the old list until the catch empties it.
                Headers = excelObject.GetColumnHeaders();
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                excelObject = null;
                Headers = new List<String>();
                _errorHandler.SetIconAlignment(tbFilename, ErrorIconAlignment.MiddleLeft);
                _errorHandler.SetIconPadding(tbFilename, -18);
                // InvalidOperationException and OleDbException each get a message on the file box;
                // any other failure only leaves excelObject null, which still keeps OK from
                // importing.
                if (ex is InvalidOperationException)
                {
                    _errorHandler.SetControlError(tbFilename, 1003);
                }
                else
                {
                    var oleDBEx = ex as OleDbException;
                    if (oleDBEx != null)
                    {
                        _errorHandler.SetControlError(tbFilename, 1775);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the header of the first saved entry whose ApplicationField equals the field
        /// exactly, or empty when there is none or the new sheet lacks that header. Example: a
        /// saved "RoomName" to "Name" against headers "Room" and "Area" gives empty.
        /// </summary>
        private String GetSavedFields(List<SavedExcellFieldMapping> fields, String applicationField)
        {
            String excellField = String.Empty;

            foreach (SavedExcellFieldMapping item in fields)
            {
                // Null entries from the deserialized list are skipped.
                if (item != null && item.ApplicationField.Equals(applicationField, StringComparison.InvariantCulture))
                {
                    excellField = item.ExcellField;
                    break;
                }
            }


            if (!String.IsNullOrEmpty(excellField))
            {
                bool found = false;
                foreach (String item in Headers)//check if the excell header exists in the new file, if not we reset to empty string
                {
                    if (excellField.Equals(item, StringComparison.InvariantCulture))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    excellField = String.Empty;
                }
            }

            return excellField;
        }

        /// <summary>
        /// Returns the first header whose upper-case text is contained in the upper-case field
        /// name, or the ignore item. Example: "RoomName" with headers "Area" and "Room" gives
        /// "Room"; an empty header would match any field.
        /// </summary>
        private String GuessAppropriateField(String ApplicationField)
        {
            String str = "";
            bool found = false;
            for (int i = 0; i < Headers.Count; i++)
            {
                String item = Headers[i].ToString();
                if (ApplicationField.ToUpper().Contains(item.ToUpper()))
                {
                    str = item;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                str = IgnoreComboBoxItem;
            }
            return str;
        }

        /// <summary>
        /// Imports only with a loaded file and no errors, duplicate mappings included; otherwise
        /// the click does nothing and the dialog stays open.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Each sheet row becomes one new rooms row; each sheet column goes to the rooms column
            // mapped to it, if there is one.
            if (excelObject != null && !_errorHandler.HasErrors)
            {
                DataSet exceldata = excelObject.GetExcelData();
                try
                {
                    for (int i = 0; i < exceldata.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = exceldata.Tables[0].Rows[i];
                        DataRow rm = rooms.NewRow();
                        bool isData = false;
                        string curr_div = String.Empty;
                        for (int j = 0; j < exceldata.Tables[0].Columns.Count; j++)
                        {
                            // GetExcelValue returns the column name itself when some mapping row
                            // selects it, and empty otherwise, so this only tests whether the
                            // column is mapped.
                            String MapColName = GetExcelValue(exceldata.Tables[0].Columns[j].ColumnName);
                            String strAppValue = GetAppValue(exceldata.Tables[0].Columns[j].ColumnName);
                            if (MapColName != IgnoreComboBoxItem && MapColName != "")
                            {
                                string strType = getColType(strAppValue).ToString();
                                switch (strType)
                                {
                                    // A value that does not parse shows a message for that cell
                                    // and leaves the column at its default; the parsed number is
                                    // not used, and the raw cell is stored for the DataTable to
                                    // convert.
                                    case "System.Int32":
                                        int x;
                                        // Parsing follows the current culture.
                                        if (Int32.TryParse(dr[MapColName].ToString(), out x))
                                        {
                                            rm[strAppValue] = dr[MapColName];
                                            isData = true;
                                        }
                                        else
                                        {
                                            MessageBox.Show("Field Value "+strAppValue+" requires a whole number");
                                        }
                                        break;
                                    case "System.Single":
                                        float y;
                                        if (!Single.TryParse(dr[MapColName].ToString(), out y))
                                        {
                                            MessageBox.Show("Field Value "+strAppValue+" requires a number");
                                        }
                                        else
                                        {
                                            rm[strAppValue] = dr[MapColName];
                                            isData = true;
                                        }
                                        break;
                                    case "System.String":
                                        // ModelType stores the division found by getModelType and
                                        // keeps it in curr_div for a later Model column in the
                                        // same row. If the Model column comes before ModelType in
                                        // the sheet, curr_div is still empty and a model from any
                                        // division is accepted.
                                        if (strAppValue == "ModelType")
                                        {
                                            rm[strAppValue] = curr_div = getModelType(dr[MapColName].ToString());
                                        }
                                        else
                                        {
                                            if (strAppValue == "Model")
                                            {
                                                rm[strAppValue] = ValidateIndoorModel(dr[MapColName].ToString(), curr_div);
                                            }
                                            else
                                            {
                                                rm[strAppValue] = dr[MapColName];
                                            }
                                        }
                                        isData = true;
                                        break;

                                    // A non-blank floor name becomes a new FloorViewModel carrying
                                    // only that name; a blank cell leaves the column unset.
                                    case "Vrf.Presentation.ViewModels.FloorViewModel":
                                        var floorName = dr[MapColName].ToString().Trim();

                                        if (!String.IsNullOrEmpty(floorName))
                                            rm[strAppValue] = new FloorViewModel()
                                                {
                                                    Name = floorName
                                                };
                                        break;

                                    default: isData = true;
                                        break;
                                }
                                // Any mapped column marks the row as having data, whatever the
                                // conversion result.
                                isData = true;
                            }
                        }
                        // A row is added whenever at least one sheet column is mapped, even when
                        // every mapped cell was rejected or blank.
                        if (isData)
                        {
                            // The dialog's floor overrides any floor read from the sheet.
                            if (_floor != null)
                                rm["Floor"] = _floor;
                            rooms.Rows.Add(rm);
                        }
                    }

                }
                catch (Exception err)
                {
                    // The first exception ends the import; rows added before it stay in rooms.
                    MessageBox.Show(err.Message);
                }
                finally
                {
                    // Set even after an exception, so the modal dialog always closes with OK once
                    // the import has run.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Trims the input and searches indoor units in groups matching the FSMulti flag. A unit
        /// matches when its division name or its model equals the input, ignoring case, and the
        /// name of the division being scanned is returned. Example: " abc " matching model "ABC" in
        /// division "D" gives "D"; no match gives empty.
        /// </summary>
        private String getModelType(String excelValue)
        {
            excelValue = excelValue.Trim();
            String strModelType = "";
            bool found = false;
            for (int i = 0; i < talvatoApp.TALVATOData.indoorGroups.Count; i++)
            {
                TSIndoorGroup IndoorGroups = (TSIndoorGroup)talvatoApp.TALVATOData.indoorGroups[i];
                if (IndoorGroups.IsFSMulti() == isFSMultiChecked)
                {
                    for (int j = 0; j < IndoorGroups.divisions.Count; j++)
                    {
                        TSIndoorDivision div = (TSIndoorDivision)IndoorGroups.divisions[j];
                        for (int k = 0; k < div.indoorUnits.Count; k++)
                        {
                            TSOIndoor ind = (TSOIndoor)div.indoorUnits[k];
                            if (ind.division.divisionName.Equals(excelValue, StringComparison.InvariantCultureIgnoreCase))
                            {
                                strModelType = div.divisionName;
                                found = true;
                                break;
                            }
                            else
                            {
                                if (ind.model.Equals(excelValue, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    strModelType = div.divisionName;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found)
                            break;
                    }
                }
                if (found)
                    break;
            }
            return strModelType;
        }

        /// <summary>
        /// The model is returned as spelled in the catalog, so the case of the input does not
        /// matter. It returns empty when the model is unknown, belongs to the other FSMulti set, or
        /// its division name differs from a non-empty currentIndoorDivision. The empty result is still
        /// written to the row.
        /// </summary>
        private String ValidateIndoorModel(String excelValue, String currentIndoorDivision)
        {
            excelValue = excelValue.Trim();
            String strModel = String.Empty;
            bool found = false;
            for (int i = 0; i < talvatoApp.TALVATOData.indoorGroups.Count; i++)
            {
                TSIndoorGroup IndoorGroups = (TSIndoorGroup)talvatoApp.TALVATOData.indoorGroups[i];
                if (IndoorGroups.IsFSMulti() == isFSMultiChecked)
                {
                    for (int j = 0; j < IndoorGroups.divisions.Count; j++)
                    {
                        TSIndoorDivision div = (TSIndoorDivision)IndoorGroups.divisions[j];
                        for (int k = 0; k < div.indoorUnits.Count; k++)
                        {
                            TSOIndoor ind = (TSOIndoor)div.indoorUnits[k];
                            if (ind.model.Equals(excelValue, StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (String.IsNullOrEmpty(currentIndoorDivision) || div.divisionName.Equals(currentIndoorDivision, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    strModel = ind.model;
                                    found = true;
                                    break;
                                }
                            }
                            if (found)
                                break;
                        }
                    }
                    if (found)
                        break;
                }
            }
            return strModel;
        }

        /// <summary>
        /// Exact, case-sensitive name match against rooms; null when no column matches.
        /// </summary>
        private System.Type getColType(String colName)
        {
            System.Type tp = null;
            for (int i = 0; i < rooms.Columns.Count; i++)
            {
                DataColumn col = rooms.Columns[i];
                if (col.ColumnName == colName)
                {
                    tp = col.DataType;
                    break;
                }
            }
            return tp;
        }

        /// <summary>
        /// Returns the AppField of the first mapping row whose ExcelField equals the sheet column
        /// name, or empty. When a header is mapped twice only the first row would be used, but
        /// duplicates already block OK.
        /// </summary>
        private String GetAppValue(String MapColName)
        {
            String str = "";
            for (int i = 0; i < dsMap.Tables[0].Rows.Count; i++)
            {
                DataRow row = dsMap.Tables[0].Rows[i];
                if (row["ExcelField"].ToString() == MapColName)
                {
                    str = row["AppField"].ToString();
                    break;
                }
            }

            return str;
        }

        /// <summary>
        /// Yields the column name itself when any mapping row selects it, otherwise empty.
        /// </summary>
        private String GetExcelValue(String MapColName)
        {
            String str = "";
            for (int i = 0; i < dsMap.Tables[0].Rows.Count; i++)
            {
                DataRow row = dsMap.Tables[0].Rows[i];
                if (row["ExcelField"].ToString() == MapColName)
                {
                    str = row["ExcelField"].ToString();
                    break;
                }
            }

            return str;
        }

        /// <summary>
        /// One entry per mapping row with an AppField. Unset cells, which the as cast turns into
        /// null, and the ignore item are stored as empty strings, so GetSavedFields restores them
        /// as blank.
        /// </summary>
        public List<SavedExcellFieldMapping> CollectUserSelectedMaping()
        {
            List<SavedExcellFieldMapping> collectedFields = new List<SavedExcellFieldMapping>();
            foreach (DataRow row in dsMap.Tables[0].Rows)
            {
                string appName = row["AppField"] as String;
                string excelName = row["ExcelField"] as String;
                if (!String.IsNullOrEmpty(appName))
                {
                    if (String.IsNullOrEmpty(excelName) || excelName == IgnoreComboBoxItem)
                    {
                        excelName = String.Empty;
                    }

                    SavedExcellFieldMapping item = new SavedExcellFieldMapping()
                    {
                        ApplicationField = appName,
                        ExcellField = excelName
                    };

                    collectedFields.Add(item);
                }
            }
            return collectedFields;
        }

        public void SaveMaping(List<SavedExcellFieldMapping> fields)
        {
            SerializeToFile(fields);
        }

        /// <summary>
        /// FileMode.Create overwrites the previous file. Every exception is swallowed, so a failed
        /// save gives the user no message.
        /// </summary>
        public static void SerializeToFile(List<SavedExcellFieldMapping> savedFields)
        {
            try
            {
                string saveFolder = SavedDataFolderName;
                if (!Directory.Exists(saveFolder))
                {
                    Directory.CreateDirectory(saveFolder);
                }
                string fileName = string.Empty;
                if (isFileNameSimple)
                {
                    fileName = Path.Combine(saveFolder, SavedDataFileNameSimpleGrid);
                }
                else
                {
                    fileName = Path.Combine(saveFolder, SavedDataFileNameExtendedGrid);
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    using (XmlTextWriter writer = new XmlTextWriter(fs, null))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(List<SavedExcellFieldMapping>));
                        serializer.Serialize(writer, savedFields);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an empty list when the file is missing, unreadable or malformed, since every
        /// exception is swallowed.
        /// </summary>
        public static List<SavedExcellFieldMapping> DeserializeFromFile()
        {
            List<SavedExcellFieldMapping> loadedFields = new List<SavedExcellFieldMapping>();
            try
            {
                String filterFolder = SavedDataFolderName;
                String fileName = String.Empty;
                if (isFileNameSimple)
                {
                    fileName = Path.Combine(filterFolder, SavedDataFileNameSimpleGrid);
                }
                else
                {
                    fileName = Path.Combine(filterFolder, SavedDataFileNameExtendedGrid);
                }
                if (File.Exists(fileName))
                {
                    using (FileStream reader2 = new FileStream(fileName, FileMode.Open))
                    {
                        loadedFields = (List<SavedExcellFieldMapping>)new XmlSerializer(typeof(List<SavedExcellFieldMapping>)).Deserialize(reader2);
                    }
                }
            }
            catch
            {
            }

            return loadedFields;
        }

        /// <summary>
        /// Depends on the static isFileNameSimple, like the save.
        /// </summary>
        public List<SavedExcellFieldMapping> LoadSavedUserMaping()
        {
            return DeserializeFromFile();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<SavedExcellFieldMapping> savedFields = CollectUserSelectedMaping();
            SaveMaping(savedFields);
        }

        /// <summary>
        /// Writes an empty list instead of deleting the file, so later browses restore nothing.
        /// </summary>
        private void ClearMapping()
        {
            List<SavedExcellFieldMapping> emptyList = new List<SavedExcellFieldMapping>();
            SaveMaping(emptyList);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearMapping();
        }

        /// <summary>
        /// Walks the grid view's row handles from 0 to RowCount - 1, blanking ExcelField and
        /// clearing its cell error.
        /// </summary>
        private void CleanExcelFieldCells()
        {
            for (int i = 0; i < bandedGridView1.RowCount; i++)
            {
                bandedGridView1.SetRowCellValue(i, "ExcelField", "");
                _errorHandler.SetCellError(bandedGridView1.GetDataRow(i), "ExcelField", ErrorHandler.NoError);
            }
        }

        /// <summary>
        /// Walks tblMap in order, so the first row using a header is accepted and each later row
        /// using it gets error 815. Example: A and C both on "Room", B on "Area": only C is
        /// flagged. Every cell's error is rewritten, so fixing a duplicate clears it on the next
        /// pass.
        /// </summary>
        private void SearchDuplicatingExcelMappedFields()
        {
            DataTable tblMap = dsMap.Tables["tblMap"];
            List<string> uniqueFieldCollection = new List<string>();
            foreach (DataRow dataRow in tblMap.Rows)
            {
                string excelMappedFieldText = dataRow["ExcelField"].ToString();
                bool isUnique = IsMappedFieldUnique(uniqueFieldCollection, excelMappedFieldText);
                _errorHandler.SetCellError(dataRow, "ExcelField", isUnique ? String.Empty : TSApplication.Instance.translateString(815));
            }
        }

        /// <summary>
        /// Blank and ignore values are never duplicates. Every unique value is added to the
        /// collection as a side effect, which is what the next call checks against.
        /// </summary>
        private bool IsMappedFieldUnique(List<string> uniqueFieldsCollection, string mappedFieldText)
        {
            bool result = true;
            if (!String.IsNullOrEmpty(mappedFieldText) 
                && !String.Equals(mappedFieldText, IgnoreComboBoxItem, StringComparison.Ordinal) 
				&& uniqueFieldsCollection.Contains(mappedFieldText))
                    result = false;
            if (result) uniqueFieldsCollection.Add(mappedFieldText);
            return result;
        }

        /// <summary>
        /// Runs whenever a cell editor closes, so HasErrors is current before OK is pressed.
        /// </summary>
        private void bandedGridView1_HiddenEditor(object sender, EventArgs e)
        {
            SearchDuplicatingExcelMappedFields();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the grid to tblMap: the application column is read-only and shows AppName, and the
        /// Excel column edits ExcelField through cboFields, which hides its text box so only list
        /// items can be chosen. Cancel closes through its DialogResult; OK has none, so the form
        /// closes only when btnFinish_Click sets DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcRooms = new GridControl();
            this.dsMap = new DataSet();
            this.dataTable2 = new DataTable();
            this.dataColumn10 = new DataColumn();
            this.dataColumn11 = new DataColumn();
            this.dataColumn12 = new DataColumn();
            this.bandedGridView1 = new BandedGridView();
            this.gridBand1 = new GridBand();
            this.colAppFields = new BandedGridColumn();
            this.colExcelFields = new BandedGridColumn();
            this.cboFields = new RepositoryItemComboBox();
            this.lbFilename = new System.Windows.Forms.Label();
            this.tbFilename = new System.Windows.Forms.TextBox();
            this.btnBrowse = new SimpleButton();
            this.btnFinish = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.dsMappings = new DataSet();
            this.dataTable1 = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.dataColumn6 = new DataColumn();
            this.dataColumn7 = new DataColumn();
            this.dataColumn8 = new DataColumn();
            this.dataColumn9 = new DataColumn();
            this.chkExcelHeader = new System.Windows.Forms.CheckBox();
            this.btnSave = new SimpleButton();
            this.btnClear = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMappings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcRooms
            // 
            this.gcRooms.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.gcRooms.DataMember = "tblMap";
            this.gcRooms.DataSource = this.dsMap;
            this.gcRooms.EmbeddedNavigator.Name = "";
            this.gcRooms.Location = new System.Drawing.Point(12, 76);
            this.gcRooms.MainView = this.bandedGridView1;
            this.gcRooms.Name = "gcRooms";
            this.gcRooms.RepositoryItems.AddRange(new RepositoryItem[] {
            this.cboFields});
            this.gcRooms.Size = new System.Drawing.Size(518, 247);
            this.gcRooms.TabIndex = 3;
            this.gcRooms.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // dsMap
            // 
            this.dsMap.DataSetName = "NewDataSet";
            this.dsMap.Tables.AddRange(new DataTable[] {
            this.dataTable2});
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
            this.dataTable2.TableName = "tblMap";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "AppField";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "ExcelField";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "AppName";
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new GridBand[] {
            this.gridBand1});
            this.bandedGridView1.Columns.AddRange(new BandedGridColumn[] {
            this.colAppFields,
            this.colExcelFields});
            this.bandedGridView1.GridControl = this.gcRooms;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.HiddenEditor += new System.EventHandler(this.bandedGridView1_HiddenEditor);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Column Mappings";
            this.gridBand1.Columns.Add(this.colAppFields);
            this.gridBand1.Columns.Add(this.colExcelFields);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 361;
            // 
            // colAppFields
            // 
            this.colAppFields.Caption = "Application Fields";
            this.colAppFields.FieldName = "AppName";
            this.colAppFields.Name = "colAppFields";
            this.colAppFields.OptionsColumn.AllowEdit = false;
            this.colAppFields.OptionsColumn.AllowFocus = false;
            this.colAppFields.OptionsColumn.AllowMove = false;
            this.colAppFields.OptionsColumn.ReadOnly = true;
            this.colAppFields.Visible = true;
            this.colAppFields.Width = 180;
            // 
            // colExcelFields
            // 
            this.colExcelFields.Caption = "Excel Fields";
            this.colExcelFields.ColumnEdit = this.cboFields;
            this.colExcelFields.FieldName = "ExcelField";
            this.colExcelFields.Name = "colExcelFields";
            this.colExcelFields.Visible = true;
            this.colExcelFields.Width = 181;
            // 
            // cboFields
            // 
            this.cboFields.AutoHeight = false;
            this.cboFields.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cboFields.DropDownRows = 10;
            this.cboFields.Name = "cboFields";
            this.cboFields.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // lbFilename
            // 
            this.lbFilename.AutoSize = true;
            this.lbFilename.Location = new System.Drawing.Point(12, 9);
            this.lbFilename.Name = "lbFilename";
            this.lbFilename.Size = new System.Drawing.Size(112, 13);
            this.lbFilename.TabIndex = 0;
            this.lbFilename.Text = "Excel Spreadsheet file";
            // 
            // tbFilename
            // 
            this.tbFilename.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbFilename.Location = new System.Drawing.Point(15, 26);
            this.tbFilename.Name = "tbFilename";
            this.tbFilename.ReadOnly = true;
            this.tbFilename.Size = new System.Drawing.Size(433, 20);
            this.tbFilename.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(453, 24);
            this.btnBrowse.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnFinish.Location = new System.Drawing.Point(374, 332);
            this.btnFinish.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 6;
            this.btnFinish.Text = "Ok";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(455, 332);
            this.btnCancel.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // dsMappings
            // 
            this.dsMappings.DataSetName = "Mappings";
            this.dsMappings.Tables.AddRange(new DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
            this.dataTable1.TableName = "tblMappings";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "colRoomname";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "colReqTotal";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "ColReqSensible";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "colReqHeat";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "colUnitType";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "colUnitQty";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "ColRoomWidth";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "ColRoomLength";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "ColRoomHeight";
            // 
            // chkExcelHeader
            // 
            this.chkExcelHeader.AutoSize = true;
            this.chkExcelHeader.Checked = true;
            this.chkExcelHeader.CheckState = CheckState.Checked;
            this.chkExcelHeader.Location = new System.Drawing.Point(17, 56);
            this.chkExcelHeader.Name = "chkExcelHeader";
            this.chkExcelHeader.Size = new System.Drawing.Size(118, 17);
            this.chkExcelHeader.TabIndex = 23;
            this.chkExcelHeader.Text = "First Row is Header";
            this.chkExcelHeader.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(12, 332);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(138, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save selection as default";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(156, 332);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(138, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear default selection";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // TfrmExcelImport
            // 
            this.AcceptButton = this.btnFinish;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(542, 365);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkExcelHeader);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbFilename);
            this.Controls.Add(this.lbFilename);
            this.Controls.Add(this.gcRooms);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmExcelImport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TfrmExcelImport";
            ((System.ComponentModel.ISupportInitialize)(this.gcRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMappings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#region SavedExcellFieldMapping Class

/// <summary>
/// A saved pair of application column and Excel header. XmlSerializer needs the public
/// parameterless constructor and the public settable properties.
/// </summary>
[Serializable]
public class SavedExcellFieldMapping
{
    public SavedExcellFieldMapping()
    { }
    public String ApplicationField { get; set; }
    public String ExcellField { get; set; }
    /// <summary>
    /// Gives "RoomName = Name" when both parts are set, otherwise the fixed text.
    /// </summary>
    public override string ToString()
    {
        if (ApplicationField != null && ExcellField != null)
        {
            return ApplicationField + " = " + ExcellField;
        }
        else
        {
            return "SavedDataItem";
        }
    }
}

#endregion
