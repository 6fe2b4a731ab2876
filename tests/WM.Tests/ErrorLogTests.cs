/*
 * Checks the three WriteImportErrorLog overloads: a message with an exception, an import error
 * built from its parts, and a stored error-log row. Each writes a block to the shared import log
 * under the common application data folder, and the parts overload also adds a row to the table it
 * is given.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    /// <summary>
    /// All three overloads append to one file, so these tests stay in one class and run one at a
    /// time; each finds its own block by a text of its own.
    /// </summary>
    public class ErrorLogTests
    {
        /// <summary>
        /// Blocks are split on the line of 65 hyphens. Single throws unless exactly one block holds
        /// the marker, which is why each test writes its own Guid.
        /// </summary>
        private static string Block(string marker)
        {
            string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                          "Bralerio", "Wealth Magic", "ErrorLogs", "ImportErrorLog.txt");
            return File.ReadAllText(logFile).Split(new string[] { new string('-', 65) }, StringSplitOptions.None)
                       .Single(block => block.Contains(marker));
        }

        /// <summary>
        /// The column order is the order in which the stored-row test fills ItemArray. Every column
        /// is typed object, so enum values and numbers keep their own types.
        /// </summary>
        private static DataTable ErrorLogTable()
        {
            DataTable table = new DataTable();
            foreach (string column in new string[] { "AppName", "ImportType", "DateTime", "Account", "Task", "RecordId", "ErrorType", "Error" })
            {
                table.Columns.Add(column, typeof(object));
            }
            return table;
        }

        [Fact]
        public void ErrorInfoIsWrittenWithTheException()
        {
            string marker = Guid.NewGuid().ToString();
            CommonLibrary.WriteImportErrorLog("Import of " + marker, new InvalidOperationException("bad row"));

            string block = Block(marker);
            // The header line comes first and the caller's text on the next line, joined by
            // Environment.NewLine.
            Assert.Contains("The following error occured" + Environment.NewLine + "Import of " + marker, block);
            Assert.Contains("Error Message: bad row", block);
            Assert.Contains("Error Source : ", block);
        }

        [Fact]
        public void AnImportErrorIsAddedToTheTableAndTheFile()
        {
            string marker = Guid.NewGuid().ToString();
            DataTable table = ErrorLogTable();
            // The table row keeps the application and import type as enum names, the account as
            // the int 12 and the error type as the enum value itself. The file writes each one as
            // text.
            CommonLibrary.WriteImportErrorLog(CommonLibrary.WMImportApplication.FundzMagic, CommonLibrary.WMImportType.FundzMagic_SIP,
                                              12, marker, 7, CommonLibrary.ErrorType.MFFundNotFound, "Fund XYZ not found", table, null);

            DataRow row = table.Rows.Cast<DataRow>().Single();
            Assert.Equal("FundzMagic", row["AppName"]);
            Assert.Equal("FundzMagic_SIP", row["ImportType"]);
            Assert.Equal(12, row["Account"]);
            Assert.Equal(CommonLibrary.ErrorType.MFFundNotFound, row["ErrorType"]);
            Assert.Equal("Fund XYZ not found", row["Error"]);
            // The record id and error type lines are adjacent in the block, with the error text
            // after them.
            string block = Block(marker);
            Assert.Contains("Application Name: FundzMagic" + Environment.NewLine + "Import Type: FundzMagic_SIP", block);
            Assert.Contains("Record Id: 7" + Environment.NewLine + "Error Type: MFFundNotFound", block);
            Assert.Contains("Error: Fund XYZ not found", block);
        }

        [Fact]
        public void AnExceptionIsWrittenInPlaceOfTheMessage()
        {
            string marker = Guid.NewGuid().ToString();
            DataTable table = ErrorLogTable();
            CommonLibrary.WriteImportErrorLog(CommonLibrary.WMImportApplication.AgentData, CommonLibrary.WMImportType.Agent_PPF,
                                              3, marker, 1, CommonLibrary.ErrorType.RunTimeError, "Row skipped", table, new FormatException("no date"));

            // When an exception is given, the table still gets the caller's message, but the file
            // block carries the exception's message and leaves the caller's text out.
            Assert.Equal("Row skipped", table.Rows[0]["Error"]);
            string block = Block(marker);
            Assert.Contains("Error Message: no date", block);
            Assert.DoesNotContain("Row skipped", block);
        }

        [Fact]
        public void AStoredRowIsWrittenWithItsOwnTime()
        {
            string marker = Guid.NewGuid().ToString();
            DataRow row = ErrorLogTable().NewRow();
            // The DateTime at index 2 is the row's own time, and it is what the file prints, not
            // the time of writing.
            row.ItemArray = new object[] { "InsureMagic", "InsureMagic_Policy", new DateTime(2026, 3, 4, 15, 6, 7), 5, marker, 9, "DuplicatePolicyNoLife", "Policy P-1 twice" };
            CommonLibrary.WriteImportErrorLog(row, null);

            string block = Block(marker);
            // The time is printed as dd/MMM/yyyy with a 12-hour clock and AM/PM marker, formatted
            // in the current culture.
            Assert.Contains("Date Time: " + new DateTime(2026, 3, 4, 15, 6, 7).ToString("dd/MMM/yyyy hh:mm:ss tt"), block);
            Assert.Contains("Error Type: DuplicatePolicyNoLife", block);
            Assert.Contains("Error: Policy P-1 twice", block);

            // The marker is inside the exception text, so Block finds only this second block. The
            // first one holds the marker but not the word second before it.
            CommonLibrary.WriteImportErrorLog(row, new InvalidOperationException("second " + marker));
            Assert.Contains("Error Message: second " + marker, Block("second " + marker));
        }
    }
}
