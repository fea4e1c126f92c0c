/*
 * Loads one worksheet of an Excel workbook into a DataSet through OLE DB and records the resulting
 * column names. The constructor builds the connection string from the file extension and the
 * header and text-import flags. It then enumerates the sheet names, lets the user pick one in a
 * dialog and fills the data set. Callers read the results afterwards through GetExcelData and
 * GetColumnHeaders. Both stay empty when the workbook has no sheets, the dialog is not confirmed
 * or the query fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ExcelOleDb;
using System.Linq;
using System.Windows.Forms;

namespace LanriDor
{
    public sealed class TExcel
    {
        private readonly string _connectionString;
        private readonly List<string> _columnHeaders = new List<string>();
        private readonly DataSet _excelData = new DataSet();

        public TExcel(string filename, bool firstRow, TSApplication talvatoApp, bool isForceImportAsTextFields = false)
        {
            // IMEX=1 makes the provider read mixed-type columns as text instead of guessing a type
            // from the first rows.
            string additionalSettings = isForceImportAsTextFields ? ";IMEX=1" : string.Empty;
            // A filename without a dot gives -1 here, so the Substring call throws
            // ArgumentOutOfRangeException before any connection is made.
            int dotIndex = filename.LastIndexOf(".");
            string extension = filename.Substring(dotIndex, filename.Length - dotIndex);
            // The comparison is case-insensitive, so "Book.XLSX" also takes the ACE 12.0 path.
            if (extension.ToLower() == ".xlsx")
            {
                this._connectionString = firstRow
                                             ? "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename +
                                               ";Extended Properties=\"Excel 12.0;HDR=YES"+ additionalSettings+"\""
                                             : "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename +
                                               ";Extended Properties=\"Excel 12.0;HDR=NO"+ additionalSettings+"\"";
            }
            else
            {
                // Every non-.xlsx file goes to the Jet provider, and firstRow picks the header
                // setting on this path as above.
                this._connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename +
                                         ";Extended Properties=\"Excel 8.0;HDR=" + (firstRow ? "YES" : "NO") +
                                         additionalSettings + "\";";
            }
            // ToArray forces the lazy enumerator, so the connection is opened and closed here,
            // before the dialog appears.
            var sheets = GetExcelSheetNames().ToArray();
            if (sheets.Any())
            {
                using (var form = new TfrmSelectSheet(sheets,talvatoApp))
                {
                    DialogResult result = form.ShowDialog();
                    if(result == DialogResult.OK)
                    {
                        // Only an OK result loads data; cancelling leaves both the data set and
                        // the header list empty.
                        string sheet = form.selSheets;
                        this.FillDataset(sheet);
                    }
                }
            }
        }

        #region Public Methods

        /// <summary>
        /// This is an iterator: nothing runs until it is enumerated, and the connection stays open
        /// until enumeration finishes or the enumerator is disposed.
        /// </summary>
        public IEnumerable<string> GetExcelSheetNames()
        {
            using (OleDbConnection connection = new OleDbConnection(this._connectionString))
            {
                connection.Open();
                using (DataTable xlsTables = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null))
                {
                    if (xlsTables != null)
                    {
                        foreach (DataRow dataRow in xlsTables.Rows)
                        {
                            var name = dataRow["TABLE_NAME"].ToString();
                            // The last character is always cut off. "Sheet1$" becomes "Sheet1",
                            // while a quoted "'My Sheet$'" becomes "'My Sheet$" and keeps its
                            // dollar sign.
                            yield return name.Substring(0, name.Length - 1);
                        }
                    }
                }
            }
        }


        private void FillDataset(string sheet)
        {
            OleDbConnection oleDbConnection = new OleDbConnection(_connectionString);
            string selectCommand = "SELECT * FROM [";
            // For "'My Sheet$" the quotes are removed, giving "My Sheet$", which already ends in
            // "$" and becomes "[My Sheet$]". A plain "Sheet1" gets "$" added: "[Sheet1$]".
            if (sheet.StartsWith("'"))
            {
                sheet = sheet.Replace("'", "");
            }

            if (sheet.EndsWith("$"))
            {
                selectCommand += sheet + "]";
            }
            else
            {
                selectCommand += sheet + "$]";
            }
            OleDbCommand oleDbCommand = new OleDbCommand(selectCommand, oleDbConnection);
            OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
            try
            {
                oleDbConnection.Open();
                oleDbDataAdapter.SelectCommand = oleDbCommand;
                // Fill adds a table to the shared DataSet. Only Tables[0] is read below, so only
                // the first table's columns become headers.
                oleDbDataAdapter.Fill(this._excelData);
                oleDbConnection.Close();
                for (int i = 0; i < this._excelData.Tables[0].Columns.Count; i++)
                {
                    this._columnHeaders.Add(this._excelData.Tables[0].Columns[i].ColumnName);
                }
            }
            catch (Exception e)
            {
                // Failures surface only as a message box; the caller gets no exception and finds
                // empty or partial results.
                MessageBox.Show(e.Message);
            }
            finally
            {
                oleDbConnection.Close();
                oleDbCommand.Dispose();
                oleDbDataAdapter.Dispose();
                oleDbConnection.Dispose();
            }
        }

        public List<string> GetColumnHeaders()
        {
            // This is the live list held by the instance, so changes made by a caller are seen by
            // later calls.
            return this._columnHeaders;
        }

        public DataSet GetExcelData()
        {
            return this._excelData;
        }

        #endregion
    }
}
