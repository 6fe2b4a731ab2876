// Stand-in for the Jet 4.0 OLE DB provider's Excel 8.0 driver, reached through System.Data.OleDb:
// Mono does not implement OleDb ("OleDb is not implemented") and Jet exists on Windows only. It
// has the members ExternalFileInternal calls and reads .xls workbooks as Jet does by default
// (each sheet a table named "<sheet>$", its first row the column names), handing the reading to
// the ExcelDataReader package. It is compiled into the library only when not building on
// Windows, where the compiler takes these types in place of System.Data's (CS0436).
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    internal static class OleDbSchemaGuid
    {
        internal static readonly Guid Tables = new Guid("c8b522e0-5cf3-11ce-ade5-00aa0044773d");
    }

    internal class OleDbException : Exception
    {
        internal OleDbException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class OleDbConnection : IDisposable
    {
        private string dataSource;
        private ConnectionState state = ConnectionState.Closed;
        // Each sheet's name and its rows, in the workbook's order; an empty cell holds DBNull.
        internal List<KeyValuePair<string, List<object[]>>> Sheets = new List<KeyValuePair<string, List<object[]>>>();

        internal OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            dataSource = builder["Data Source"].ToString().Trim();
        }

        internal ConnectionState State
        {
            get { return state; }
        }

        internal void Open()
        {
            try
            {
                using (FileStream stream = File.Open(dataSource, FileMode.Open, FileAccess.Read))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
                {
                    do
                    {
                        List<object[]> rows = new List<object[]>();
                        while (reader.Read())
                        {
                            object[] values = new object[reader.FieldCount];
                            for (int i = 0; i < values.Length; i++)
                                values[i] = reader.GetValue(i) ?? DBNull.Value;
                            rows.Add(values);
                        }
                        Sheets.Add(new KeyValuePair<string, List<object[]>>(reader.Name, rows));
                    } while (reader.NextResult());
                }
            }
            catch (Exception ex)
            {
                throw new OleDbException("The Microsoft Jet database engine cannot open the file '" + dataSource + "'. " + ex.Message, ex);
            }
            state = ConnectionState.Open;
        }

        /// <summary>
        /// For OleDbSchemaGuid.Tables: a TABLE_NAME row for each sheet.
        /// </summary>
        internal DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tables = new DataTable("Tables");
            tables.Columns.Add("TABLE_NAME", typeof(string));
            foreach (KeyValuePair<string, List<object[]>> sheet in Sheets)
            {
                tables.Rows.Add(sheet.Key + "$");
            }
            return tables;
        }

        internal void Close()
        {
            Sheets.Clear();
            state = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }
    }

    internal class OleDbCommand
    {
        internal string CommandText;
        internal OleDbConnection Connection;

        internal OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }
    }

    internal class OleDbDataAdapter
    {
        internal OleDbCommand SelectCommand;

        /// <summary>
        /// Fills the table with the sheet named in "SELECT * FROM [name]": the sheet's first row
        /// gives the column names, each following row a row of values.
        /// </summary>
        internal int Fill(DataTable dataTable)
        {
            string text = SelectCommand.CommandText;
            int start = text.IndexOf('[') + 1;
            string sheetName = text.Substring(start, text.LastIndexOf(']') - start).TrimEnd('$');

            foreach (KeyValuePair<string, List<object[]>> sheet in SelectCommand.Connection.Sheets)
            {
                if (sheet.Key != sheetName)
                    continue;
                if (sheet.Value.Count == 0)
                    return 0;

                object[] header = sheet.Value[0];
                for (int i = 0; i < header.Length; i++)
                {
                    // Jet names a column without a heading F1, F2 and so on.
                    dataTable.Columns.Add(header[i] == DBNull.Value ? "F" + (i + 1) : header[i].ToString(), typeof(object));
                }
                for (int r = 1; r < sheet.Value.Count; r++)
                {
                    dataTable.Rows.Add(sheet.Value[r]);
                }
                return sheet.Value.Count - 1;
            }
            throw new OleDbException("The Microsoft Jet database engine could not find the object '" + sheetName + "$'.", null);
        }
    }
}
