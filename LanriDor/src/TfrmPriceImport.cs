/*
 * A dialog that lets the user pick an Excel workbook, pair each price-list column with one of the
 * workbook's column headers, and then copy the workbook's rows into the price-list table. The
 * constructor fills the grid's mapping table with one row per price column. Browse loads the
 * workbook, fills the header combo and pre-selects any saved pairing that still matches a header.
 * Ok copies rows through that mapping. Save and Clear write the pairing to, or empty, an XML file
 * that the next Browse reads back, and duplicate header choices are flagged after each grid edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ExcelOleDb;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using LanriDor.Classes;
using LanriDor.Components;
using LanriDor.Properties;
using Logger = LanriDor.Logger;

namespace LanriDor
{
    public partial class TfrmPriceImport : Form
    {
        /// <summary>
        /// Static, so every instance of the dialog reads and writes the same saved-mapping file
        /// under the internal files directory.
        /// </summary>
        private static string SavedDataFolderName = Path.Combine(CompanyRelatedConstants.InternalFilesDirectory, "Saved data"); 
        private const string SavedDataFileName = "SavedMappingPrice.xml";

        /// <summary>
        /// Set by TranslateForm, so it is only valid after the constructor has run; mapping cells
        /// holding this text count as "no column" when saving and when checking for duplicates.
        /// </summary>
        private string IgnoreComboBoxItem;
        /// <summary>
        /// Replaced on each workbook load and reset to an empty list on failure; it feeds the combo
        /// items and limits which saved pairings GetSavedFields accepts.
        /// </summary>
        private List<string> Headers = new List<string>();

        /// <summary>
        /// Destination table whose columns define the mapping rows; btnFinish_Click appends
        /// imported rows to it.
        /// </summary>
        private DataTable priceList;
        /// <summary>
        /// Null until a workbook loads without error, and set back to null on a failed load; the Ok
        /// button does nothing while it is null.
        /// </summary>
        private TExcel excelObject;
        private ErrorHandler _errorHandler;
        private TSApplication talvatoApp;

        /// <summary>
        /// Builds the mapping rows from the columns of dtPriceColumns, storing the column name as
        /// the key (AppField) and its caption as the grid label (AppName).
        /// </summary>
        public TfrmPriceImport(DataTable dtPriceColumns, TSApplication _talvatoApp, DataSet dsPriceList)
        {
            priceList = dtPriceColumns;
            talvatoApp = _talvatoApp;
            // Empties every table of the passed dataset before anything is imported.
            dsPriceList.Clear();
            _errorHandler = new ErrorHandler();

            InitializeComponent();
            Icon = Resources.AplIcon;
            // Must follow InitializeComponent because it writes to the controls it creates, and it
            // also sets IgnoreComboBoxItem.
            TranslateForm();

            // A row is created for every column but only added when the column is not
            // PriceWithDiscount, so that column never gets a mapping row and is never filled from
            // Excel.
            for (var i = 0; i < dtPriceColumns.Columns.Count; i++)
            {
                var dr = dsMap.Tables[0].NewRow();
                // Don't show PriceWithDiscount as mapping option
                if (dtPriceColumns.Columns[i].ColumnName != "PriceWithDiscount")
                {
                    dr["AppField"] = dtPriceColumns.Columns[i].ColumnName;
                    dr["AppName"] = dtPriceColumns.Columns[i].Caption;
                    dsMap.Tables[0].Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Replaces the design-time texts with strings fetched by number from the application's
        /// translator.
        /// </summary>
        private void TranslateForm()
        {
            lbFilename.Text = talvatoApp.translator.getString(227);
            colAppFields.Caption = talvatoApp.translator.getString(224);
            colExcelFields.Caption = talvatoApp.translator.getString(225);
            gridBand1.Caption = talvatoApp.translator.getString(226);
            chkExcelHeader.Text = talvatoApp.translator.getString(228);
            this.Text = talvatoApp.translator.getString(229);
            btnFinish.SetTextWithAutoEllipsis(talvatoApp.translator.getString(3));
            btnCancel.SetTextWithAutoEllipsis(talvatoApp.translator.getString(4));
            btnBrowse.SetTextWithAutoEllipsis(talvatoApp.translator.getString(230));
            btnSave.SetTextWithAutoEllipsis(talvatoApp.translator.getString(736));
            btnClear.SetTextWithAutoEllipsis(talvatoApp.translator.getString(737));
            // The ignore entry is the translated text wrapped in angle brackets so it cannot be
            // mistaken for an ordinary header.
            IgnoreComboBoxItem = String.Format("<{0}>", talvatoApp.translator.getString(1002));
        }

        /// <summary>
        /// Handles choosing a workbook: reset the old selections, load the headers, refill the
        /// combo, then pre-select saved pairings and mark duplicates.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Read before the dialog opens; if the file is missing or unreadable this is an empty
            // list and no cell is pre-filled.
            var savedUserMaping = LoadSavedUserMaping();
            using (var opendialog = new OpenFileDialog())
            {
                opendialog.Filter = "Excel Documents |*.xls;*.xlsx";
                if (opendialog.ShowDialog() == DialogResult.OK)
                {
                    // Clears any earlier file error first, so a previous failed load does not keep
                    // the Ok button blocked.
                    _errorHandler.SetControlError(tbFilename, String.Empty);
                    // Wipes earlier Excel selections and cell errors so pairings from a different
                    // workbook do not survive.
                    CleanExcelFieldCells();
                    Cursor.Current = Cursors.WaitCursor;
                    LoadExcelDocument(opendialog.FileName);
                    // Items are rebuilt from Headers; after a failed load Headers is empty, so the
                    // combo offers nothing.
                    cboFields.Items.Clear();
                    tbFilename.Text = opendialog.FileName;
                    for (var i = 0; i < Headers.Count; i++)
                    {
                        cboFields.Items.Add(Headers[i].ToString());
                    }
                    // BeginEdit and EndEdit wrap each row so the grid sees one change per mapping
                    // row.
                    for (var i = 0; i < dsMap.Tables[0].Rows.Count; i++)
                    {
                        var dr = dsMap.Tables[0].Rows[i];
                        dr.BeginEdit();
                        // Depends on Headers having been loaded above, since a saved column is
                        // only accepted when it is still a header of this workbook.
                        var chosenValue = GetSavedFields(savedUserMaping, dr["AppField"].ToString());
                        if (!string.IsNullOrEmpty(chosenValue))
                        {
                            dr["ExcelField"] = chosenValue;
                        }
                        dr.EndEdit();
                    }
                    // Saved pairings can point two price columns at the same header, so duplicates
                    // are checked right after they are applied.
                    SearchDuplicatingExcelMappedFields();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Loads the workbook and its header row, using the checkbox to tell TExcel whether the
        /// first row holds headers.
        /// </summary>
        private void LoadExcelDocument(string fileName)
        {
            try
            {
                excelObject = new TExcel(fileName, chkExcelHeader.Checked, talvatoApp, true);
                Headers = excelObject.GetColumnHeaders();
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                // On any failure both fields are reset, so later steps see no workbook and no
                // headers.
                excelObject = null;
                Headers = new List<string>();

                _errorHandler.SetIconAlignment(tbFilename, ErrorIconAlignment.MiddleRight);
                _errorHandler.SetIconPadding(tbFilename, -18);
                
                // Only these two exception types put an error icon on the file box; any other
                // failure is logged only, and the null workbook alone blocks Ok.
                if (ex is InvalidOperationException)
                {
                    _errorHandler.SetControlError(tbFilename, 1003);
                }
                else if (ex is OleDbException)
                {
                    _errorHandler.SetControlError(tbFilename, 1775);
                }
            }
        }

        /// <summary>
        /// Returns the saved Excel column for a price column. The first saved entry with a matching
        /// ApplicationField wins, and its value is kept only when it equals a current header.
        /// Example: saved Price to "Cost" gives "Cost" when Headers is ["Model", "Cost"], and an
        /// empty string when Headers is ["Model", "Amount"].
        /// </summary>
        private string GetSavedFields(List<SavedExcellFieldMapping> fields, string applicationField)
        {
            var res = String.Empty;
            foreach (var item in fields)
            {
                if (item != null && item.ApplicationField.Equals(applicationField, StringComparison.InvariantCulture))
                {
                    res = item.ExcellField;
                    break;
                }
            }
            // Both matches are case-sensitive, culture-invariant comparisons.
            if (!String.IsNullOrEmpty(res))
            {
                var res1 = false;
                foreach (var item in Headers)
                {
                    if (res.Equals(item, StringComparison.InvariantCulture))
                    {
                        res1 = true;
                        break;
                    }
                }
                if (!res1)
                {
                    res = String.Empty;
                }
            }
            return res;
        }

        /// <summary>
        /// Copies every workbook row into priceList through the current mapping, then closes the
        /// dialog with OK.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Nothing happens while no workbook is loaded or the error handler reports any error.
            if (excelObject != null && !_errorHandler.HasErrors)
            {
                var ds = excelObject.GetExcelData();
                bool blStart = false;
                bool correctPrice = true;
                // Every mapping row must have an Excel column chosen; one empty cell sets blStart
                // and the import is refused with message 726.
                foreach (DataRow dr in dsMap.Tables[0].Rows)
                {
                    if (String.IsNullOrEmpty(dr["ExcelField"] as string))
                    {
                        blStart = true;
                    }
                }

                // Reset for each source row; it records whether at least one workbook column of
                // that row was mapped.
                bool blColumnAssign = false;
                if (!blStart)
                {
                    try
                    {
                        // Errors raised while copying are shown as a message, and the rows added
                        // before the error remain in priceList.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            var srcRow = ds.Tables[0].Rows[i];
                            var destRow = priceList.NewRow();
                            blColumnAssign = false;

                            // Walks the workbook's columns and, for each one selected in a mapping
                            // row, writes its value into that row's price column; a column picked
                            // by two mapping rows only fills the first of them.
                            for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                            {
                                var ExcelFieldName = GetExcelValue(ds.Tables[0].Columns[j].ColumnName);
                                var AppFieldName = GetAppValue(ds.Tables[0].Columns[j].ColumnName);

                                // An empty name means no mapping row selects this workbook column,
                                // so it is skipped.
                                if (ExcelFieldName != "")
                                {
                                    destRow[AppFieldName] = srcRow[ExcelFieldName];
                                    blColumnAssign = true;
                                }
                            }

                            // Only rows with at least one mapped value are checked; ModelName and
                            // Price are read with "as string", so a non-string value counts as
                            // empty.
                            if (blColumnAssign)
                            {
                                var modelName = destRow["ModelName"] as string;
                                var price = destRow["Price"] as string;

                                // A row is added only when it has a model name; a row with a price
                                // but no model name is dropped.
                                if (!String.IsNullOrEmpty(modelName))
                                {
                                    // Still want to assign price to products without price because this prices can be updated in Price Table
                                    if (String.IsNullOrEmpty(price))
                                    {
                                        destRow["Price"] = string.Empty;
                                    }
                                    priceList.Rows.Add(destRow);
                                }

                                // Flags a row where exactly one of ModelName and Price is empty.
                                // Example: model "X" with no price is still added, with Price set
                                // to an empty string, but it triggers the warning.
                                if (String.IsNullOrEmpty(modelName) && !String.IsNullOrEmpty(price)
                                    || !String.IsNullOrEmpty(modelName) && String.IsNullOrEmpty(price))
                                {
                                    correctPrice = false;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        // Runs even after an exception: the mismatch warning (message 725) is
                        // shown, then the dialog closes with OK.
                        if (!correctPrice)
                        {
                            MessageBox.Show(talvatoApp.translateString(725), talvatoApp.translateString(6), MessageBoxButtons.OK);
                        }
                        // Setting DialogResult on a modal form closes it, so priceList holds
                        // whatever rows were added by this point.
                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    MessageBox.Show(talvatoApp.translateString(726), talvatoApp.translateString(6), MessageBoxButtons.OK);
                }
            }
        }

        private string getModelType(string excelValue)
        {
            excelValue = excelValue.Trim();
            var typeName = "";
            var blFound = false;

            for (int g = 0; g < talvatoApp.TALVATOData.indoorGroups.Count; g++)
            {
                var tsG = (TSIndoorGroup)talvatoApp.TALVATOData.indoorGroups[g];
                for (int d = 0; d < tsG.divisions.Count; d++)
                {
                    var tsD = (TSIndoorDivision)tsG.divisions[d];
                    for (int i = 0; i < tsD.indoorUnits.Count; i++)
                    {
                        var ts = (TSOIndoor)tsD.indoorUnits[i];
                        if (ts.division.divisionName.Equals(excelValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            typeName = tsD.divisionName;
                            blFound = true;
                            break;
                        }
                        else if (ts.model.Equals(excelValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            typeName = tsD.divisionName;
                            blFound = true;
                            break;
                        }
                    }
                    if(blFound)
                    {
                        break;
                    }
                }
                if (blFound)
                {
                    break;
                }
            }
            return typeName;
        }

        private Type getColType(string colName)
        {
            Type res = null;
            for (int i = 0; i < priceList.Columns.Count; i++)
            {
                var dc = priceList.Columns[i];
                if (dc.ColumnName == colName)
                {
                    res = dc.DataType;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the AppField of the first mapping row whose ExcelField equals the given workbook
        /// column, or an empty string when no row selects it.
        /// </summary>
        private string GetAppValue(string MapColName)
        {
            var appVal = "";
            for (var i = 0; i < dsMap.Tables[0].Rows.Count; i++)
            {
                var dr = dsMap.Tables[0].Rows[i];
                if (dr["ExcelField"].ToString() == MapColName)
                {
                    appVal = dr["AppField"].ToString();
                    break;
                }
            }
            return appVal;
        }

        /// <summary>
        /// Returns the given column name itself when some mapping row selects it, and an empty
        /// string otherwise; the caller uses the empty result to skip unmapped columns.
        /// </summary>
        private string GetExcelValue(string MapColName)
        {
            var appVal = "";
            for (var i = 0; i < dsMap.Tables[0].Rows.Count; i++)
            {
                var dr = dsMap.Tables[0].Rows[i];
                if (dr["ExcelField"].ToString() == MapColName)
                {
                    appVal = dr["ExcelField"].ToString();
                    break;
                }
            }
            return appVal;
        }

        /// <summary>
        /// Collects the specified by user mapping for the application and excell fields.
        /// </summary>
        /// <returns>List with the selected field mapping</returns>
        public List<SavedExcellFieldMapping> CollectUserSelectedMaping()
        {
            // Rows without an AppField are left out; an empty or ignore-item Excel choice is
            // stored as an empty string, so no pairing is restored for it later.
            var fieldsCollection = new List<SavedExcellFieldMapping>();
            foreach (DataRow dataRow in dsMap.Tables[0].Rows)
            {
                var appFieldValue = dataRow["AppField"] as string;
                var excellFieldValue = dataRow["ExcelField"] as string;
                if (!string.IsNullOrEmpty(appFieldValue))
                {
                    // "as string" turns DBNull into null, which IsNullOrEmpty treats as empty.
                    if (string.IsNullOrEmpty(excellFieldValue) || excellFieldValue == IgnoreComboBoxItem)
                    {
                        excellFieldValue = string.Empty;
                    }
                    var savedMapping = new SavedExcellFieldMapping()
                    {
                        ApplicationField = appFieldValue,
                        ExcellField = excellFieldValue
                    };
                    fieldsCollection.Add(savedMapping);
                }
            }
            return fieldsCollection;
        }

        /// <summary>
        /// Saves the specified maping for fields - serializes the <paramref name="fields"/> into a file.
        /// </summary>
        /// <param name="fields">The fields.</param>
        public void SaveMaping(List<SavedExcellFieldMapping> fields)
        {
            SerializeToFile(fields);
        }

        /// <summary>
        /// Serializes the specified saved fields to file.
        /// </summary>
        /// <param name="savedFields">The saved fields.</param>
        public static void SerializeToFile(List<SavedExcellFieldMapping> savedFields)
        {
            // Creates the folder on demand; any failure while creating it, opening the file or
            // serializing is swallowed, so saving can silently do nothing.
            try
            {
                var folderName = SavedDataFolderName;
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }
                // FileMode.Create overwrites an existing file, so each save replaces the whole
                // previous mapping.
                using (var fileStream = new FileStream(Path.Combine(folderName, SavedDataFileName), FileMode.Create, FileAccess.Write))
                {
                    using (var xmlMappingFields = new XmlTextWriter(fileStream, null)) // No encoding
                    {
                        var serializer = new XmlSerializer(typeof(List<SavedExcellFieldMapping>));
                        serializer.Serialize(xmlMappingFields, savedFields);
                    }
                }
            }
            catch
            {
                // Just swallow the exception - can't save the mapping
            }
        }

        /// <summary>
        /// Deserializes the saved object from file.
        /// </summary>
        /// <returns></returns>
        public static List<SavedExcellFieldMapping> DeserializeFromFile()
        {
            // Starts with an empty list so a missing, unreadable or malformed file yields no saved
            // pairings instead of an exception.
            var result = new List<SavedExcellFieldMapping>();
            try
            {
                var filePath = Path.Combine(SavedDataFolderName, SavedDataFileName);
                if (File.Exists(filePath))
                {
                    using (var fileStream = new FileStream(filePath, FileMode.Open))
                    {
                        var deserializer = new XmlSerializer(typeof(List<SavedExcellFieldMapping>));
                        result = (List<SavedExcellFieldMapping>)deserializer.Deserialize(fileStream);
                    }
                }
            }
            catch
            {
                // Just swallow the exception - can't deserialize saved data
            }
            return result;
        }

        /// <summary>
        /// Loads the saved user maping for field mapping.
        /// </summary>
        /// <returns></returns>
        public List<SavedExcellFieldMapping> LoadSavedUserMaping()
        {
            return DeserializeFromFile();
        }


        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var userMapping = CollectUserSelectedMaping();
            SaveMaping(userMapping);
        }

        /// <summary>
        /// Clears the saved mapping.
        /// </summary>
        private void ClearMapping()
        {
            // Writing an empty list leaves the file in place but with no pairings, so the next
            // Browse pre-selects nothing.
            var fields = new List<SavedExcellFieldMapping>();
            SaveMaping(fields);
        }

        /// <summary>
        /// Handles the Click event of the btnClear control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearMapping();
        }

        /// <summary>
        /// Clears the combo box of excel field cells to default state.
        /// </summary>
        private void CleanExcelFieldCells()
        {
            // Works through the view's rows, setting each Excel cell to an empty string and
            // removing any error on it.
            for (int row = 0; row < bandedGridView1.RowCount; row++)
            {
                bandedGridView1.SetRowCellValue(row, "ExcelField", "");
                _errorHandler.SetCellError(bandedGridView1.GetDataRow(row), "ExcelField", ErrorHandler.NoError);    
            }
        }

        /// <summary>
        /// Searches for the duplicating mapped positions from excell file and displays error icon
        /// </summary>
        private void SearchDuplicatingExcelMappedFields()
        {
            // Checks rows in table order, so the first row using a header is accepted and each
            // later row with the same header gets the translated error 815. Example: selections
            // "A", "B", "A" flag only the third row.
            var dtMap = dsMap.Tables["tblMap"];
            var uniqueFields = new List<string>();
            foreach (DataRow dr in dtMap.Rows)
            {
                var mappedFieldText = dr["ExcelField"].ToString();
                var isFieldUnique = IsMappedFieldUnique(uniqueFields, mappedFieldText);
                // Passing an empty message clears an earlier duplicate error, so fixed cells lose
                // their icon on the next check.
                _errorHandler.SetCellError(dr, "ExcelField", isFieldUnique ? string.Empty : TSApplication.Instance.translateString(815));
            }
        }

        /// <summary>
        /// Determines whether the mapped field is unique.
        /// </summary>
        /// <param name="uniqueFieldsCollection">The unique fields collection.</param>
        /// <param name="mappedFieldText">The mapped field text.</param>
        /// <returns>
        /// 	<c>true</c> if [is mapped field unique] [the specified unique fields collection]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsMappedFieldUnique(List<string> uniqueFieldsCollection, string mappedFieldText)
        {
            // Empty cells and the ignore item never count as duplicates, so many rows may leave
            // their column unmapped.
            var isUnique = true;
            if (!string.IsNullOrEmpty(mappedFieldText) && !string.Equals(mappedFieldText, IgnoreComboBoxItem, StringComparison.Ordinal))
            {
                if (uniqueFieldsCollection.Contains(mappedFieldText))
                {
                    isUnique = false;
                }
            }
            // Every value found unique is added to the list, so the caller must pass a fresh list
            // for each full pass.
            if (isUnique)
            {
                uniqueFieldsCollection.Add(mappedFieldText);
            }
            return isUnique;
        }

        /// <summary>
        /// Runs after each cell editor closes, so duplicate marks follow every change the user
        /// makes.
        /// </summary>
        private void bandedGridView1_HiddenEditor(object sender, EventArgs e)
        {
            SearchDuplicatingExcelMappedFields();
        }
    }
}
