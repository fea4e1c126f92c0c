// Stand-in for the Excel OLE DB provider (Microsoft.Jet.OLEDB.4.0 and Microsoft.ACE.OLEDB.12.0 as
// System.Data.OleDb reaches them), a Windows component that is missing here. The workbook that the
// connection string's Data Source names is read with ExcelDataReader: its sheets are the tables
// ("Sheet1$"), and SELECT * FROM [Sheet1$] fills a table of the sheet's rows, named by its first
// row when HDR=YES (the default) and F1, F2, ... otherwise. A column whose cells all hold one type
// keeps it; a column of mixed cells is read as text (as IMEX=1, which both imports give, asks).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace ExcelOleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    /// <summary>The provider's error: the workbook cannot be read, or it has no such sheet.</summary>
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner = null) : base(message, inner) { }
    }

    public sealed class OleDbConnection : IDisposable
    {
        private readonly string _file;
        internal readonly bool Header;
        /// <summary>Each sheet's rows as read, once the connection is open.</summary>
        internal List<KeyValuePair<string, List<object[]>>> Sheets;

        public OleDbConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            _file = (string)builder["Data Source"];
            object properties;
            builder.TryGetValue("Extended Properties", out properties);
            Header = !Regex.IsMatch(properties as string ?? "", @"HDR\s*=\s*NO", RegexOptions.IgnoreCase);
        }

        public void Open()
        {
            var sheets = new List<KeyValuePair<string, List<object[]>>>();
            try
            {
                using (var stream = File.Open(_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = ExcelReaderFactory.CreateReader(stream))
                    do
                    {
                        var rows = new List<object[]>();
                        while (reader.Read())
                        {
                            var row = Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray();
                            if (row.Any(value => value != null))
                                rows.Add(row);
                        }
                        sheets.Add(new KeyValuePair<string, List<object[]>>(reader.Name, rows));
                    } while (reader.NextResult());
            }
            catch (Exception e)
            {
                throw new OleDbException(e.Message, e);
            }
            Sheets = sheets;
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            var tables = new DataTable("Tables");
            tables.Columns.Add("TABLE_NAME");
            foreach (var sheet in Sheets)
                tables.Rows.Add(sheet.Key + "$");
            return tables;
        }

        public void Close()
        {
            Sheets = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; }

        public OleDbConnection Connection { get; }

        public void Dispose() { }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Fills the table "Table" of the data set from the sheet of SELECT * FROM [Sheet$].</summary>
        public int Fill(DataSet dataSet)
        {
            string name = Regex.Match(SelectCommand.CommandText, @"^SELECT \* FROM \[(.*)\$\]$", RegexOptions.IgnoreCase).Groups[1].Value;
            OleDbConnection connection = SelectCommand.Connection;
            var sheet = connection.Sheets.FirstOrDefault(s => string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase));
            if (sheet.Value == null)
                throw new OleDbException("The workbook has no sheet '" + name + "'.");
            List<object[]> rows = sheet.Value;
            object[] first = rows.FirstOrDefault() ?? new object[0];
            var table = dataSet.Tables.Add("Table");
            for (int i = 0; i < first.Length; i++)
            {
                string header = connection.Header ? Convert.ToString(first[i]) : "";
                var types = rows.Skip(connection.Header ? 1 : 0).Select(row => row[i]).Where(value => value != null).Select(value => value.GetType()).Distinct().ToList();
                table.Columns.Add(header == "" || table.Columns.Contains(header) ? "F" + (i + 1) : header, types.Count == 1 ? types[0] : typeof(string));
            }
            foreach (object[] row in rows.Skip(connection.Header ? 1 : 0))
                table.Rows.Add(row.Select((value, i) => value == null ? DBNull.Value : table.Columns[i].DataType == typeof(string) ? Convert.ToString(value) : value).ToArray());
            return table.Rows.Count;
        }

        public void Dispose() { }
    }
}
