/*
 * Reads every worksheet of an Excel 97–2003 workbook into a DataSet through the Jet 4.0 OLE DB
 * provider. ReadExcelFile opens one connection and lists the workbook's tables from the OLE DB
 * schema. It then fills one new DataTable per named table, in schema order. The connection is
 * closed and disposed in the finally block, whether or not a read fails.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using Bralerio.Shared.DataAccess;
using System.Data.Common;


namespace Bralerio.Shared.VMGold.WM
{
    internal class ExternalFileInternal
    {

        private DataLib dataLibrary = null;
        internal ExternalFileInternal(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region reading excel file

        internal DataSet ReadExcelFile(string excelFileNameWithPath)
        {
            DataTable dtSchema = null;
            string connection;
            string sql;
            OleDbConnection objConn = null;
            OleDbDataAdapter objAdapter = null;
            DataSet dsExcelData = null;
            // Index of the table being filled; it advances only after Tables.Add and Fill, so
            // Tables[j] is always the table just added.
            int j = 0;
            OleDbCommand objCmd = null;

            try
            {
                // The path is inserted into the connection string as given. Excel 8.0 selects the
                // .xls format, and no HDR option is set, so the provider's default reads the first
                // row as column names.
                connection = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source = " + excelFileNameWithPath + "; Extended Properties='Excel 8.0'";

                objConn = new OleDbConnection(connection);
                objConn.Open();

                dtSchema = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                
                foreach (DataRow DR in dtSchema.Rows)
                {
                    // Schema rows without a TABLE_NAME are skipped and do not use up a table
                    // index.
                    if (DR["TABLE_NAME"] == System.DBNull.Value)
                    {
                        continue;
                    }
                    else
                    {
                        // The sheet name is bracketed so names containing spaces or the trailing $
                        // of worksheet tables form a valid table reference.
                        objCmd = new OleDbCommand("SELECT * FROM [" + DR["TABLE_NAME"] + "]", objConn);
                        objAdapter = new OleDbDataAdapter();
                        objAdapter.SelectCommand = objCmd;

                        // The DataSet is created only when the first table is found, so a workbook
                        // with no named tables returns null rather than an empty DataSet.
                        if (dsExcelData == null)
                        {
                            dsExcelData = new DataSet();
                        }
                        dsExcelData.Tables.Add(new DataTable());
                        objAdapter.Fill(dsExcelData.Tables[j]);

                        j++;
                    }
                }
            }
            catch (OleDbException)
            {

                // The OleDbException is rethrown unchanged, and the finally block still closes and
                // disposes the connection.
                throw;
            }
            finally
            {
                if (objConn != null)
                {
                    if (objConn.State == ConnectionState.Open)
                        objConn.Close();
                    objConn.Dispose();
                    objConn = null;
                }
                dtSchema = null;
                objAdapter = null;
                objCmd = null;

            }

            return dsExcelData;
        }

        #endregion

    }
}
