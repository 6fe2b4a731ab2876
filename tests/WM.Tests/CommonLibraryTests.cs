/*
 * Exercises CommonLibrary's helpers one at a time: the parameter list text, three-decimal
 * rounding, length-limited substrings, the agent-details check, FTP settings decrypted from their
 * positions, database credentials read from Config/Dataconfig.xml, the version and registry reads,
 * and image loading. The credential tests write that file in the working folder before each call,
 * and the registry test clears its key before it starts, so neither depends on earlier runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold.WM;
using Microsoft.Win32;
using Xunit;

namespace WM.Tests
{
    public class CommonLibraryTests
    {
        /// <summary>
        /// DBParameter has no constructor that takes a value, so this helper sets Value after
        /// construction.
        /// </summary>
        private static DBParameter Parameter(object value)
        {
            DBParameter parameter = new DBParameter();
            parameter.Value = value;
            return parameter;
        }

        [Fact]
        public void ParametersStringQuotesTextAndDates()
        {
            DateTime date = new DateTime(2026, 3, 4);
            DBParameters parameters = new DBParameters();
            parameters.Add(Parameter(5));
            parameters.Add(Parameter(" abc "));
            parameters.Add(Parameter(2.5m));
            parameters.Add(Parameter(date));
            parameters.Add(Parameter(true));

            // Each value becomes one comma-separated field: numbers and booleans as they print,
            // text trimmed and quoted (" abc " gives 'abc'), and dates quoted in the current
            // culture's default ToString form.
            Assert.Equal("5,'abc',2.5,'" + date.ToString() + "',True", CommonLibrary.GetParametersString(parameters));
            // An empty collection and a null one both give an empty string rather than an
            // exception.
            Assert.Equal("", CommonLibrary.GetParametersString(new DBParameters()));
            Assert.Equal("", CommonLibrary.GetParametersString(null));
        }

        [Fact]
        public void ScaleUpto3RoundsToThreeDecimals()
        {
            // 1.23456 rounds up at the third decimal to 1.235, whether it arrives as a double or
            // as a boxed decimal.
            Assert.Equal(1.235, CommonLibrary.ScaleUpto3(1.23456));
            Assert.Equal(1.235, CommonLibrary.ScaleUpto3((object)1.23456m));
            // Null and DBNull both count as zero.
            Assert.Equal(0, CommonLibrary.ScaleUpto3((object)null));
            Assert.Equal(0, CommonLibrary.ScaleUpto3(DBNull.Value));
        }

        [Fact]
        public void SubStringIsCutOnlyWhenLonger()
        {
            Assert.Equal(DBNull.Value, CommonLibrary.GetSubStringIfLengthIsGreater(null, 4));
            Assert.Equal(DBNull.Value, CommonLibrary.GetSubStringIfLengthIsGreater(DBNull.Value, 4));
            // Text that is only whitespace counts as empty and becomes DBNull, as null does.
            Assert.Equal(DBNull.Value, CommonLibrary.GetSubStringIfLengthIsGreater("   ", 4));
            Assert.Equal("ABCD", CommonLibrary.GetSubStringIfLengthIsGreater("ABCDEF", 4));
            // Text no longer than the limit comes back unchanged; its trailing space is kept, so
            // the trim is used only for the emptiness test.
            Assert.Equal("AB ", CommonLibrary.GetSubStringIfLengthIsGreater("AB ", 4));
            // A value that is not a string comes back as it was, not cut.
            Assert.Equal(12, CommonLibrary.GetSubStringIfLengthIsGreater(12, 4));
        }

        [Fact]
        public void AgentDetailsNeedAllFourFields()
        {
            DataTable table = new DataTable();
            table.Columns.Add("AgenLiceKey");
            table.Columns.Add("LogoType", typeof(byte));
            table.Columns.Add("RepoHead");
            table.Columns.Add("GrouID", typeof(int));
            DataRow row = table.NewRow();
            row["AgenLiceKey"] = "KEY";
            row["LogoType"] = 1;
            row["RepoHead"] = "Heading";
            row["GrouID"] = 3;
            Assert.True(CommonLibrary.IsAgentDetailsPresent(row));
            Assert.False(CommonLibrary.IsAgentDetailsPresent(null));

            // Each pair blanks one of the four fields in a copy of the full row: blank text, a
            // zero LogoType, DBNull in RepoHead, or a zero GrouID. Every such copy must fail the
            // check.
            foreach (object[] blank in new object[][] {
                new object[] { "AgenLiceKey", " " }, new object[] { "LogoType", 0 },
                new object[] { "RepoHead", DBNull.Value }, new object[] { "GrouID", 0 } })
            {
                DataRow copy = table.NewRow();
                // Copying ItemArray gives a fresh row of the same table, so the original row stays
                // complete for the next pass.
                copy.ItemArray = row.ItemArray;
                copy[(string)blank[0]] = blank[1];
                Assert.False(CommonLibrary.IsAgentDetailsPresent(copy));
            }
        }

        [Fact]
        public void FtpInfoIsDecryptedFromItsPositions()
        {
            Security security = new Security();
            // The five entries are read by position: host, port, remote path, user, password. Each
            // is encrypted with Encrypt256 under the same key that GetFTPInfo decrypts with.
            FTPInfo info = CommonLibrary.GetFTPInfo(new string[] {
                security.Encrypt256("DWTIPL", "ftp.local"), security.Encrypt256("DWTIPL", "2121"),
                security.Encrypt256("DWTIPL", "/in"), security.Encrypt256("DWTIPL", "agent"),
                security.Encrypt256("DWTIPL", "pass") });
            Assert.Equal("ftp.local", info.RemoteHostFTPServer);
            Assert.Equal(2121, info.RemotePort);
            Assert.Equal("/in", info.RemotePath);
            Assert.Equal("agent", info.RemoteUser);
            Assert.Equal("pass", info.RemotePassword);

            // A blank port or a plain "0" gives port 0. A null user and a whitespace password,
            // both left unencrypted, give empty strings rather than an exception.
            foreach (string port in new string[] { " ", "0" })
            {
                info = CommonLibrary.GetFTPInfo(new string[] {
                    security.Encrypt256("DWTIPL", "ftp.local"), port, security.Encrypt256("DWTIPL", "/in"), null, " " });
                Assert.Equal(0, info.RemotePort);
                Assert.Equal("", info.RemoteUser);
                Assert.Equal("", info.RemotePassword);
            }
        }

        /// <summary>
        /// Writes two DataConfig rows. The first, keyed OTHER, is a decoy; the second carries the
        /// requested key with an Encrypt64 user and a Password field holding the workgroup password
        /// and the database password joined by a tilde.
        /// </summary>
        private static void WriteDataConfig(string dataSourceKey)
        {
            Security security = new Security();
            Directory.CreateDirectory("Config");
            File.WriteAllText(Path.Combine("Config", "Dataconfig.xml"),
                "<DataSet><DataConfig><DataSourceKey>OTHER</DataSourceKey><UserID>x</UserID><Password>x</Password></DataConfig>" +
                "<DataConfig><DataSourceKey>" + dataSourceKey + "</DataSourceKey><UserID>" + security.Encrypt64("DWTIPL", "wgadmin") +
                "</UserID><Password>" + security.Encrypt64("DWTIPL", "wgsecret~dbsecret") + "</Password></DataConfig></DataSet>");
        }

        [Fact]
        public void DatabaseCredentialsComeFromTheWmagicRow()
        {
            WriteDataConfig("WMAGIC");
            string dbPassword = "", workgroupUser = "", workgroupPassword = "";
            // Only the WMAGIC row is used. Its decrypted password is split at the tilde, the part
            // before going to the workgroup password and the part after to the database password.
            // The user is both returned and written to workgroupUser.
            Assert.Equal("wgadmin", CommonLibrary.GetDatabasePassword(ref dbPassword, ref workgroupUser, ref workgroupPassword));
            Assert.Equal("dbsecret", dbPassword);
            Assert.Equal("wgadmin", workgroupUser);
            Assert.Equal("wgsecret", workgroupPassword);

            // With true, the database password read by the call above goes into the string; with
            // false it is left empty, while the workgroup user and password are still appended.
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0; Jet OLEDB:System Database = /data/system.mdw; Data Source=/data/wm.mdb" +
                         ";Jet OLEDB:Database Password=dbsecret;User ID=wgadmin; password=wgsecret",
                         CommonLibrary.BuildConnectionString("/data/system.mdw", "/data/wm.mdb", true));
            Assert.Contains(";Jet OLEDB:Database Password=;User ID=wgadmin; password=wgsecret",
                            CommonLibrary.BuildConnectionString("/data/system.mdw", "/data/wm.mdb", false));
        }

        [Fact]
        public void WithoutAWmagicRowTheCredentialsAreLeftAlone()
        {
            WriteDataConfig("WMAGIC2");
            string dbPassword = "db", workgroupUser = "user", workgroupPassword = "wg";
            // A key that only starts with WMAGIC does not match, so the match is exact. The call
            // then returns an empty string and writes none of the three ref arguments.
            Assert.Equal("", CommonLibrary.GetDatabasePassword(ref dbPassword, ref workgroupUser, ref workgroupPassword));
            Assert.Equal(new string[] { "db", "user", "wg" }, new string[] { dbPassword, workgroupUser, workgroupPassword });
        }

        [Fact]
        public void VersionAndRegistryValuesAreReadFromTheRegistry()
        {
            // Clearing the key first gives a known starting state; false stops a missing key from
            // throwing.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\WM.Tests", false);
            // With no HotFix value, the last version part is 0; after HotFix is set to "3" it
            // becomes 3.
            Assert.Equal("1.0.0.0", CommonLibrary.GetApplicationVersion());
            // A missing key and a missing value both read as an empty string, not null.
            Assert.Equal("", RegistryFunctions.GetRegistryKeyValue(@"SOFTWARE\WM.Tests", "Edition"));

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WM.Tests"))
            {
                key.SetValue("HotFix", "3");
                key.SetValue("Edition", "Pro");
            }
            Assert.Equal("1.0.0.3", CommonLibrary.GetApplicationVersion());
            Assert.Equal("Pro", RegistryFunctions.GetRegistryKeyValue(@"SOFTWARE\WM.Tests", "Edition"));
            Assert.Equal("", RegistryFunctions.GetRegistryKeyValue(@"SOFTWARE\WM.Tests", "Missing"));
        }

        [Fact]
        public void AnImageIsLoadedWithItsSize()
        {
            // TestFolder.Create supplies a fresh folder, so the saved 3 by 2 bitmap cannot collide
            // with another test's file.
            string file = Path.Combine(TestFolder.Create(), "logo.png");
            using (Bitmap bitmap = new Bitmap(3, 2))
            {
                bitmap.Save(file);
            }
            using (Image image = CommonLibrary.LoadImage(file))
            {
                Assert.Equal(new Size(3, 2), image.Size);
            }
            // A file that does not exist gives null rather than an exception.
            Assert.Null(CommonLibrary.LoadImage(file + ".missing"));
        }
    }
}
