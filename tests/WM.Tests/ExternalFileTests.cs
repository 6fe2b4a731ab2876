/*
 * Reads a two-sheet workbook through ExternalFile and checks that each sheet becomes one table in
 * sheet order, with the first row giving the column names. It also checks that a missing file
 * surfaces as an OleDbException to the caller.
 */
using System;
using System.Data;
using System.IO;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    public class ExternalFileTests
    {
        [Fact]
        public void EachSheetBecomesATableInTheWorkbooksOrder()
        {
            // The workbook is looked up in a Data folder beside the test binaries.
            DataSet workbook = new ExternalFile(new DataLib()).ReadExcelFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "workbook.xls"));

            Assert.Equal(2, workbook.Tables.Count);
            DataTable funds = workbook.Tables[0];
            Assert.Equal(new object[] { "Scheme", "NAV", "Units" }, new object[] { funds.Columns[0].ColumnName, funds.Columns[1].ColumnName, funds.Columns[2].ColumnName });
            Assert.Equal(2, funds.Rows.Count);
            // Numeric cells come back as doubles (10.0, not 10), so the expected arrays hold
            // doubles.
            Assert.Equal(new object[] { "Equity Growth", 101.25, 10.0 }, funds.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Debt Plan", 12.5, 200.0 }, funds.Rows[1].ItemArray);

            DataTable clients = workbook.Tables[1];
            Assert.Equal("City", clients.Columns[1].ColumnName);
            Assert.Equal(3, clients.Rows.Count);
            Assert.Equal(new object[] { "Meena", "Delhi" }, clients.Rows[2].ItemArray);
        }

        [Fact]
        public void AMissingWorkbookIsAnErrorForTheCaller()
        {
            Exception ex = Assert.ThrowsAny<Exception>(() =>
                new ExternalFile(new DataLib()).ReadExcelFile(Path.Combine(TestFolder.Create(), "none.xls")));
            // The type is checked by name, so the test needs no reference to System.Data.OleDb.
            Assert.Equal("OleDbException", ex.GetType().Name);
        }
    }
}
