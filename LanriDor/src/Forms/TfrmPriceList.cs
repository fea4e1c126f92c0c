/*
 * Edits a list of product names and prices in a grid bound to a one-table DataSet, and shows
 * beside each price a discounted value computed by SavedPriceList.GetValueWithDiscount. On load,
 * saved rows are copied into the table and the saved discount is put into the discount box; each
 * change of that box recomputes the discounted column for every row. Leaving a cell editor checks,
 * reformats and flags only that cell, while ValidatePriceList checks all rows at once. Errors live
 * on the DataRows as column errors, and ClearCellError clears one column's error while keeping the
 * other's. loadedFields is shared state: the discount handler writes to it, so it must exist
 * before the box text changes, and Save_Click reads the discount back from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using LanriDor.Classes;

namespace LanriDor.Forms {
    /// <summary>
    /// Price-list editor. Names must be unique and prices above zero before the list is saved; the
    /// discount applies to every row.
    /// </summary>
    public class TfrmPriceList : System.Windows.Forms.Form {
        /// <summary>
        /// Supplies the translator and translateString used for every caption and message, so it
        /// must be set before TranslateForm runs.
        /// </summary>
        private TSApplication talvatoAplication;
        /// <summary>
        /// Holds the loaded list and the current discount. Set in PriceListLoad, replaced by an
        /// empty list with discount 0 when nothing was saved, then updated only by
        /// teDiscount_EditValueChanged.
        /// </summary>
        private SavedPriceList loadedFields;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnImport;
        private DevExpress.XtraGrid.GridControl gcPriceList;
        private System.Data.DataSet dsPriceList;
        /// <summary>
        /// The "Units" table, the same object as dsPriceList.Tables[0], so rows added through
        /// either name land in the grid's data.
        /// </summary>
        private System.Data.DataTable dataTable3;
        /// <summary>
        /// Bound to "ModelName", with AllowDBNull off. ClearCellError uses this column's name to
        /// keep the name error when clearing the price error.
        /// </summary>
        private System.Data.DataColumn dataColumn11;
        /// <summary>
        /// Bound to "Price", stored as text such as "12.50", with AllowDBNull off.
        /// </summary>
        private System.Data.DataColumn dataColumn12;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Button Cancel;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPriceList;
        private DevExpress.XtraGrid.Columns.GridColumn colModelName;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private Button btnAddNewPriceListRecord;
        private Button btnRemoveSelectedRow;
        private Label lblDiscount;
        private DevExpress.XtraEditors.TextEdit teDiscount;
        /// <summary>
        /// Bound to "PriceWithDiscount". It is filled only by code and shown in a read-only grid
        /// column.
        /// </summary>
        private DataColumn dataColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceWithDiscount;

        public TfrmPriceList(TSApplication TALVATOAplication) {
            this.InitializeComponent();
            this.Icon = LanriDor.Properties.Resources.AplIcon;
            // Assigned before TranslateForm, which reads the translator through this field.
            talvatoAplication = TALVATOAplication;
            TranslateForm();
        }

        /// <summary>
        /// Price captions append the current currency symbol.
        /// </summary>
        private void TranslateForm() {
            this.Text = talvatoAplication.translator.getString(738);
            Ok.Text = talvatoAplication.translator.getString(3);
            Cancel.Text = talvatoAplication.translator.getString(4);
            lblDiscount.Text = talvatoAplication.translator.getString(742);
            btnImport.Text = talvatoAplication.translator.getString(741);
            btnRemoveSelectedRow.Text = talvatoAplication.translator.getString(275);
            btnAddNewPriceListRecord.Text = talvatoAplication.translator.getString(393);
            colModelName.Caption = talvatoAplication.translator.getString(739);
            // The caption is the translated text followed by the currency symbol in brackets, for
            // example "Price (€)" when the symbol is €.
            colPrice.Caption = string.Format("{0} ({1})", talvatoAplication.translator.getString(740), TIndicationSettings.CurrencyInfo.Symbol);
            colPriceWithDiscount.Caption = string.Format("{0} ({1})", talvatoAplication.translator.getString(743), TIndicationSettings.CurrencyInfo.Symbol);
        }

        private void btnImport_Click(object sender, EventArgs e) {
            // Starts as OK so that an empty table skips the confirmation and goes straight to the
            // import dialog.
            System.Windows.Forms.DialogResult result = DialogResult.OK;

            // Confirm only when rows exist, because the import dialog receives this dataset and
            // may replace its rows.
            if (dsPriceList.Tables[0].Rows.Count > 0) {
                result = MessageBox.Show(talvatoAplication.translateString(727), talvatoAplication.translateString(6), MessageBoxButtons.OKCancel);
            }
            if (result == DialogResult.OK) {
                // Both arguments refer to the grid's bound data, so rows the dialog writes show in
                // the grid without rebinding.
                TfrmPriceImport frm = new TfrmPriceImport(dsPriceList.Tables["Units"], talvatoAplication, dsPriceList);

                if (frm.ShowDialog() == DialogResult.OK) {
                    frm.Dispose();
                    // Passing true reformats the imported prices before the discount is
                    // recalculated.
                    FillDataSetAccordingToDiscount(true);
                    // Flags bad names and prices from the import at once. The returned flag is not
                    // needed here, because the errors are shown on the cells.
                    ValidatePriceList();
                }
            }
        }

        /// <summary>
        /// Closes without saving. Only Save_Click writes the list through PriceListHelper.
        /// </summary>
        private void Close_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Returns false for a null or empty name, or when another row's name matches once quotes,
        /// apostrophes and spaces are removed, ignoring case. The row at productNameIndex is
        /// skipped so that a row never clashes with itself. Rows whose name is null are ignored.
        /// </summary>
        private bool ValidateProductName(string productName, int productNameIndex) {
            bool result = true;

            if (!string.IsNullOrEmpty(productName)) {

                string newProductName = PrepareProductName(productName);

                foreach (DataRow rowToCheck in dsPriceList.Tables[0].Rows) {
                    // Callers pass either a DataTable index or a grid row handle as
                    // productNameIndex. The two agree because sorting is off on every column.
                    int currentProductNameRowIndex = dsPriceList.Tables[0].Rows.IndexOf(rowToCheck);
                    string currentProductName = rowToCheck["ModelName"] as string;

                    if (currentProductName != null) {
                        string newCurrentProductName = PrepareProductName(currentProductName);

                        // Example: when row 2 is named "A B" and row 0 is named "ab", they become
                        // "AB" and "ab". These are equal ignoring case and the indexes differ, so
                        // the name is rejected.
                        if (string.Compare(newProductName, newCurrentProductName, StringComparison.InvariantCultureIgnoreCase) == 0 &&
                            currentProductNameRowIndex != productNameIndex) {
                            result = false;
                            break;
                        }
                    }
                }
            }
            else {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Removes double quotes, apostrophes and spaces, so that AB "12" and ab12 count as the
        /// same name.
        /// </summary>
        private static string PrepareProductName(string productName) {
            // The two arrays are paired by index. Each old value is replaced by the new value at
            // the same position.
            string[] oldValues = new string[] { "\"", "'", " " };
            string[] newValues = new string[] { "", "", "" };

            for (int i = 0; i < oldValues.Length; i++) {
                if (i < newValues.Length) {
                    productName = productName.Replace(oldValues[i], newValues[i]);
                }
            }
            return productName;
        }

        /// <summary>
        /// Returns true when any row has an error, so callers proceed only on false. Unlike the
        /// cell editor, this rejects a price of zero.
        /// </summary>
        private bool ValidatePriceList() {
            bool hasErrors = false;

            foreach (System.Data.DataRow row in dsPriceList.Tables[0].Rows) {
                int rowIndex = dsPriceList.Tables[0].Rows.IndexOf(row);

                // A DBNull name gives null through "as string" and so goes to the error branch.
                string modelName = row["ModelName"] as string;
                if (modelName != null && ValidateProductName(modelName.Trim(), rowIndex)) {
                    // This keeps any Price error on the row. The Price block below then sets or
                    // clears that error again anyway.
                    ClearCellError(row, "ModelName");
                }
                else {
                    row.SetColumnError("ModelName", talvatoAplication.translateString(728));
                }

                // Example: "0.00" parses to 0 and is flagged, "12.50" passes, and an empty or
                // DBNull price fails to parse.
                string price = row["Price"] as string;
                decimal priceValue;
                if (decimal.TryParse(price, out priceValue) && priceValue > 0) {
                    ClearCellError(row, "Price");
                }
                else {
                    row.SetColumnError("Price", talvatoAplication.translateString(733));
                }

                // HasErrors reflects both column errors just set, so one bad cell marks the whole
                // list as invalid.
                if (row.HasErrors) {
                    hasErrors = true;
                }

            }
            return hasErrors;
        }

        private void Save_Click(object sender, EventArgs e) {
            // New rows start at a price of 0, so they block saving until a positive price is
            // entered.
            if (!ValidatePriceList()) {

                // Prices are saved as their displayed text, such as "12.50", not as numbers.
                var savedPriceList = new SavedPriceList();
                foreach (System.Data.DataRow row in dsPriceList.Tables[0].Rows) {
                    string modelName = row["ModelName"] as string;
                    string price = row["Price"] as string;

                    if (!string.IsNullOrEmpty(modelName) && !string.IsNullOrEmpty(price)) {
                        savedPriceList.PriseRowsList.Add(new PriceRow() { modelName = modelName, price = price });
                    }
                }
                // This is the discount last accepted from the discount box, not the one that was
                // loaded.
                savedPriceList.discount = loadedFields.discount;

                // The form closes only after the list has been saved.
                PriceListHelper.Save(savedPriceList);
                this.Close();
            }
            else {
                MessageBox.Show(talvatoAplication.translateString(734), talvatoAplication.translateString(6), MessageBoxButtons.OK);
            }
        }

        private void PriceListLoad(object sender, EventArgs e) {
            // FillDataSet is a no-op when nothing was saved. In that case loadedFields must be
            // created before the discount text is set, because setting it raises
            // teDiscount_EditValueChanged, which writes to loadedFields.
            this.loadedFields = PriceListHelper.Load();
            // When a list was saved, this adds its rows and then sets the discount box, which
            // recalculates the discounted column.
            FillDataSet();
            if (loadedFields == null) {
                loadedFields = new SavedPriceList() { discount = 0 };
                teDiscount.Text = 0.ToString();
            }
        }

        private void FillDataSet() {
            if (loadedFields != null) {
                foreach (PriceRow priceRow in loadedFields.PriseRowsList) {
                    // NewRow comes from Tables[0] and the row is added through dataTable3. Both
                    // names refer to the same table.
                    var newRow = dsPriceList.Tables[0].NewRow();
                    newRow["ModelName"] = priceRow.modelName;
                    float priceVal;
                    // A price that fails to parse becomes 0 in the Price cell, while the
                    // discounted value is computed from the original string.
                    float.TryParse(priceRow.price, out priceVal);
                    // Example: "12.5" is stored as "12.50", and "abc" is stored as "0.00".
                    newRow["Price"] = (priceVal).ToString("F");
                    newRow["PriceWithDiscount"] = loadedFields.GetValueWithDiscount(priceRow.price).ToString("F");

                    dataTable3.Rows.Add(newRow);
                }
                // Setting the text raises teDiscount_EditValueChanged, which recalculates every
                // discounted price.
                teDiscount.Text = loadedFields.discount.ToString();
            }
        }

        private void gvPriceList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) { }

        private void gvPriceList_InvalidValueException(object sender, InvalidValueExceptionEventArgs e) { }

        private void btnRemoveSelectedRow_Click(object sender, EventArgs e) {
            var view = gcPriceList.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
            // With no rows nothing is removed, but the list is still revalidated below.
            if (view != null && dsPriceList.Tables[0].Rows.Count > 0) {
                // The grid row handle is used directly as the DataTable index; sorting is turned
                // off on every column.
                dsPriceList.Tables[0].Rows.RemoveAt(view.FocusedRowHandle);
            }
            // Revalidates every row so that a duplicate-name error caused by the removed row goes
            // away. Example: two rows named X lose their error once one of them is deleted.
            ValidatePriceList();
        }

        private void btnAddNewPriceListRecord_Click(object sender, EventArgs e) {
            var view = gcPriceList.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
            if (view != null) {
                var newRow = dsPriceList.Tables[0].NewRow();
                // The placeholder name is the same for each added row. A second added row
                // therefore gets a duplicate-name error once its editor closes, unless the first
                // was renamed.
                newRow["ModelName"] = talvatoAplication.translateString(735);
                newRow["Price"] = 0.ToString("F");
                newRow["PriceWithDiscount"] = 0.ToString("F");

                dataTable3.Rows.Add(newRow);

                // Focus the newly added last row and open its name editor, so the placeholder name
                // can be typed over.
                view.FocusedRowHandle = gvPriceList.RowCount - 1;
                view.FocusedColumn = view.Columns["ModelName"];
                view.ShowEditor();
            }
        }

        /// <summary>
        /// Only the name and price columns can open an editor. PriceWithDiscount has AllowEdit off,
        /// so the default case is reached only if another editable column is added.
        /// </summary>
        private void gvPriceList_HiddenEditor(object sender, EventArgs e) {
            DevExpress.XtraGrid.Columns.GridColumn column = gvPriceList.FocusedColumn;
            int currentRowHandle = gvPriceList.FocusedRowHandle;
            // The value is read after the editor has closed, so it is the committed cell text.
            string text = column.View.GetRowCellValue(currentRowHandle, column).ToString();

            // The focused row handle is used as the DataTable index, which is valid because
            // sorting is off.
            var dsFocusedRow = dsPriceList.Tables[0].Rows[currentRowHandle];

            bool isValidate = false;
            string errorText = string.Empty;

            switch (column.Name) {
                case "colModelName":
                    // Passing the focused handle lets the row skip itself in the duplicate check.
                    isValidate = ValidateProductName(text.Trim(), gvPriceList.FocusedRowHandle);
                    errorText = isValidate ? string.Empty : talvatoAplication.translateString(728);
                    break;
                case "colPrice":
                    float result;
                    // Zero is accepted here, but ValidatePriceList rejects it on save.
                    isValidate = float.TryParse(text.Trim(), out result) && result >= 0;
                    errorText = isValidate ? string.Empty : talvatoAplication.translateString(733);
                    DevExpress.XtraGrid.Columns.GridColumn colPriceWithDiscount = gvPriceList.Columns["PriceWithDiscount"];
                    if (isValidate) {
                        // "F" uses the culture's decimal digits, usually two, so 12.5 is stored as
                        // "12.50".
                        column.View.SetRowCellValue(currentRowHandle, column, result.ToString("F"));
                        // The discount is computed from the unformatted float text, for example
                        // "12.5" rather than "12.50".
                        float valueWithDiscount = loadedFields.GetValueWithDiscount(result.ToString());
                        column.View.SetRowCellValue(currentRowHandle, colPriceWithDiscount, valueWithDiscount.ToString("F"));
                    }
                    else {
                        // An unparsable price shows 0 as its discounted value.
                        column.View.SetRowCellValue(currentRowHandle, colPriceWithDiscount, 0.ToString("F"));
                    }

                    break;
                default:
                    throw new ApplicationException(string.Format("Wrong column name: {0}", column.Name));
            }

            // The error is stored on the DataRow so that the grid can show it on that cell. A
            // valid value clears only this column's error.
            if (isValidate) {
                ClearCellError(dsFocusedRow, column.FieldName);
            }
            else {

                dsFocusedRow.SetColumnError(column.FieldName, errorText);
            }
        }

        /// <summary>
        /// Clears all errors on the row but keeps the error of the other column. For "ModelName" it
        /// preserves the Price error (dataColumn12), and for "Price" it preserves the ModelName
        /// error (dataColumn11).
        /// </summary>
        private void ClearCellError(System.Data.DataRow dsFocusedRow, string columnName) {

            // The column chosen here is the other column, whose error must survive ClearErrors.
            System.Data.DataColumn dataColumn = null;
            switch (columnName) {
                case "ModelName":
                    dataColumn = dsPriceList.Tables[0].Columns[dataColumn12.ColumnName];
                    break;
                case "Price":
                    dataColumn = dsPriceList.Tables[0].Columns[dataColumn11.ColumnName];
                    break;
                default:
                    throw new ApplicationException(string.Format("Wrong column name: {0}", columnName));
            }

            // Example: a row has both a Price error and a ModelName error, and this is called for
            // "ModelName". The Price error is saved, ClearErrors removes both, and the Price error
            // is then restored.
            string strPriceError = dsFocusedRow.GetColumnError(dataColumn);
            dsFocusedRow.ClearErrors();
            if (!string.IsNullOrEmpty(strPriceError)) {
                dsFocusedRow.SetColumnError(dataColumn, strPriceError);
            }
        }

        private void teDiscount_EditValueChanged(object sender, EventArgs e) {
            // A trailing percent sign is allowed, so "15%" and "15" both give 15.
            string discountText = teDiscount.Text.Trim().Replace("%", "");

            if (!string.IsNullOrEmpty(discountText)) {
                float discountVal;
                // Accepted range is 0 to 100 inclusive. On an invalid value the previous discount
                // stays in effect and the grid is not recalculated.
                if (float.TryParse(discountText, out discountVal) && discountVal >= 0 && discountVal <= 100) {
                    loadedFields.discount = discountVal;

                    // Passing false leaves the Price text as it is and rewrites only the
                    // discounted column.
                    FillDataSetAccordingToDiscount(false);
                }
                else {
                    MessageBox.Show(talvatoAplication.translateString(744), talvatoAplication.translateString(6), MessageBoxButtons.OK);
                    // Focus returns to the box so that the value can be corrected.
                    teDiscount.Focus();
                }
            }
            else {
                // An empty box means no discount.
                loadedFields.discount = 0;
                FillDataSetAccordingToDiscount(false);
            }
        }

        /// <summary>
        /// firstLoad also rewrites each parsable price in "F" format. Text that does not parse is
        /// left unchanged. The discounted value is always taken from the price text as it was
        /// before reformatting.
        /// </summary>
        private void FillDataSetAccordingToDiscount(bool firstLoad) {
            // An empty table leaves nothing to recalculate.
            if (dsPriceList.Tables[0].Rows.Count > 0) {
                foreach (DataRow row in dsPriceList.Tables[0].Rows) {

                    // A DBNull price gives an empty string here, which does not parse. It stays
                    // unchanged in Price and is passed to GetValueWithDiscount as it is.
                    string price = row["Price"].ToString();
                    if (firstLoad) {
                        float priceValue;
                        bool hasPriceValue = float.TryParse(price, out priceValue);
                        // Example: when firstLoad is true, "12.5" becomes "12.50", while the
                        // discounted value below still uses "12.5".
                        row["Price"] = hasPriceValue ? priceValue.ToString("F") : price;
                    }
                    row["PriceWithDiscount"] = loadedFields.GetValueWithDiscount(price).ToString("F");
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is disposed only when it was created. base.Dispose then releases the form
            // and its controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraGrid.GridLevelNode gridLevelnode = new DevExpress.XtraGrid.GridLevelNode();
            this.btnImport = new System.Windows.Forms.Button();
            this.gcPriceList = new DevExpress.XtraGrid.GridControl();
            this.dsPriceList = new System.Data.DataSet();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.gvPriceList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colModelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceWithDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.btnAddNewPriceListRecord = new System.Windows.Forms.Button();
            this.btnRemoveSelectedRow = new System.Windows.Forms.Button();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.teDiscount = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPriceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPriceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPriceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDiscount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnImport
            // 
            this.btnImport.AutoEllipsis = true;
            this.btnImport.Location = new System.Drawing.Point(12, 13);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(159, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "XImport Price list from Excel";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // gcPriceList
            // 
            this.gcPriceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcPriceList.DataMember = "Units";
            this.gcPriceList.DataSource = this.dsPriceList;
            // 
            // gcPriceList.EmbeddedNavigator
            // 
            this.gcPriceList.EmbeddedNavigator.Name = "";
            gridLevelnode.RelationName = "Level1";
            this.gcPriceList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelnode});
            this.gcPriceList.Location = new System.Drawing.Point(12, 41);
            this.gcPriceList.MainView = this.gvPriceList;
            this.gcPriceList.Name = "gcPriceList";
            this.gcPriceList.Size = new System.Drawing.Size(473, 345);
            this.gcPriceList.TabIndex = 0;
            this.gcPriceList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPriceList});
            // 
            // dsPriceList
            // 
            this.dsPriceList.DataSetName = "NewDataSet";
            this.dsPriceList.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable3});
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn1});
            this.dataTable3.TableName = "Units";
            // 
            // dataColumn11
            // 
            this.dataColumn11.AllowDBNull = false;
            this.dataColumn11.ColumnName = "ModelName";
            // 
            // dataColumn12
            // 
            this.dataColumn12.AllowDBNull = false;
            this.dataColumn12.ColumnName = "Price";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "PriceWithDiscount";
            // 
            // gvPriceList
            // 
            this.gvPriceList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colModelName,
            this.colPrice,
            this.colPriceWithDiscount});
            this.gvPriceList.GridControl = this.gcPriceList;
            this.gvPriceList.Name = "gvPriceList";
            this.gvPriceList.OptionsView.ShowGroupPanel = false;
            this.gvPriceList.HiddenEditor += new System.EventHandler(this.gvPriceList_HiddenEditor);
            this.gvPriceList.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvPriceList_ValidatingEditor);
            this.gvPriceList.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvPriceList_InvalidValueException);
            // 
            // colModelName
            // 
            this.colModelName.Caption = "XModelName";
            this.colModelName.FieldName = "ModelName";
            this.colModelName.Name = "colModelName";
            this.colModelName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colModelName.Visible = true;
            this.colModelName.VisibleIndex = 0;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "XPrice";
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 1;
            // 
            // colPriceWithDiscount
            // 
            this.colPriceWithDiscount.Caption = "XPrice with discount";
            this.colPriceWithDiscount.FieldName = "PriceWithDiscount";
            this.colPriceWithDiscount.Name = "colPriceWithDiscount";
            this.colPriceWithDiscount.OptionsColumn.AllowEdit = false;
            this.colPriceWithDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPriceWithDiscount.OptionsColumn.ReadOnly = true;
            this.colPriceWithDiscount.Visible = true;
            this.colPriceWithDiscount.VisibleIndex = 2;
            // 
            // Ok
            // 
            this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Ok.AutoEllipsis = true;
            this.Ok.Location = new System.Drawing.Point(329, 392);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(75, 23);
            this.Ok.TabIndex = 5;
            this.Ok.Text = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Save_Click);
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.AutoEllipsis = true;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(410, 392);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Close_Click);
            // 
            // btnAddNewPriceListRecord
            // 
            this.btnAddNewPriceListRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewPriceListRecord.AutoEllipsis = true;
            this.btnAddNewPriceListRecord.Location = new System.Drawing.Point(491, 41);
            this.btnAddNewPriceListRecord.Name = "btnAddNewPriceListRecord";
            this.btnAddNewPriceListRecord.Size = new System.Drawing.Size(75, 23);
            this.btnAddNewPriceListRecord.TabIndex = 3;
            this.btnAddNewPriceListRecord.Text = "XAdd";
            this.btnAddNewPriceListRecord.UseVisualStyleBackColor = true;
            this.btnAddNewPriceListRecord.Click += new System.EventHandler(this.btnAddNewPriceListRecord_Click);
            // 
            // btnRemoveSelectedRow
            // 
            this.btnRemoveSelectedRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveSelectedRow.AutoEllipsis = true;
            this.btnRemoveSelectedRow.Location = new System.Drawing.Point(491, 70);
            this.btnRemoveSelectedRow.Name = "btnRemoveSelectedRow";
            this.btnRemoveSelectedRow.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveSelectedRow.TabIndex = 4;
            this.btnRemoveSelectedRow.Text = "XRemove";
            this.btnRemoveSelectedRow.UseVisualStyleBackColor = true;
            this.btnRemoveSelectedRow.Click += new System.EventHandler(this.btnRemoveSelectedRow_Click);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(372, 19);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(56, 13);
            this.lblDiscount.TabIndex = 7;
            this.lblDiscount.Text = "XDiscount";
            // 
            // teDiscount
            // 
            this.teDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.teDiscount.Location = new System.Drawing.Point(444, 16);
            this.teDiscount.Name = "teDiscount";
            this.teDiscount.Size = new System.Drawing.Size(41, 20);
            this.teDiscount.TabIndex = 2;
            this.teDiscount.EditValueChanged += new System.EventHandler(this.teDiscount_EditValueChanged);
            // 
            // TfrmPriceList
            // 
            this.AcceptButton = this.Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(582, 439);
            this.Controls.Add(this.teDiscount);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.btnRemoveSelectedRow);
            this.Controls.Add(this.btnAddNewPriceListRecord);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.gcPriceList);
            this.Controls.Add(this.btnImport);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(590, 466);
            this.Name = "TfrmPriceList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TfrmPriceList";
            this.Load += new System.EventHandler(this.PriceListLoad);
            ((System.ComponentModel.ISupportInitialize)(this.gcPriceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPriceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPriceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDiscount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
