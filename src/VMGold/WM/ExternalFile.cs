/*
 * Exposes Excel reading through a thin public wrapper. Each ReadExcelFile call creates a new
 * ExternalFileInternal with the DataLib given at construction and returns the DataSet it produces.
 * Any exception passes through to the caller.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace Bralerio.Shared.VMGold.WM
{
    public class ExternalFile
    {
        /// <summary>
        /// Set once by the constructor and passed to every internal reader this instance creates.
        /// </summary>
        private DataLib dataLibrary = null;

        public ExternalFile(DataLib dataLib)
        {
            this.dataLibrary = dataLib;
        }

        public DataSet ReadExcelFile(string excelFileNameWithPath)
        {
            ExternalFileInternal externalFileInternal = null;
            DataSet dataset=null;

            try
            {
                externalFileInternal = new ExternalFileInternal(this.dataLibrary);
                dataset = externalFileInternal.ReadExcelFile(excelFileNameWithPath);
            }
            catch
            {
                throw ;
            }
            finally
            {
                externalFileInternal = null;
            }

            return dataset;
        }//end of function DataSet ReadExcelFile(string excelFileNameWithPath)
    }//end of Class ExternalFile
}
