using System;
using System.Data;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    public class CommonLibraryTests
    {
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

            Assert.Equal("5,'abc',2.5,'" + date.ToString() + "',True", CommonLibrary.GetParametersString(parameters));
            Assert.Equal("", CommonLibrary.GetParametersString(new DBParameters()));
            Assert.Equal("", CommonLibrary.GetParametersString(null));
        }

        [Fact]
        public void ScaleUpto3RoundsToThreeDecimals()
        {
            Assert.Equal(1.235, CommonLibrary.ScaleUpto3(1.23456));
            Assert.Equal(1.235, CommonLibrary.ScaleUpto3((object)"1.23456"));
            Assert.Equal(0, CommonLibrary.ScaleUpto3((object)null));
            Assert.Equal(0, CommonLibrary.ScaleUpto3(DBNull.Value));
        }

        [Fact]
        public void SubStringIsCutOnlyWhenLonger()
        {
            Assert.Equal(DBNull.Value, CommonLibrary.GetSubStringIfLengthIsGreater(null, 4));
            Assert.Equal(DBNull.Value, CommonLibrary.GetSubStringIfLengthIsGreater(DBNull.Value, 4));
            Assert.Equal(DBNull.Value, CommonLibrary.GetSubStringIfLengthIsGreater("   ", 4));
            Assert.Equal("ABCD", CommonLibrary.GetSubStringIfLengthIsGreater("ABCDEF", 4));
            Assert.Equal("AB ", CommonLibrary.GetSubStringIfLengthIsGreater("AB ", 4));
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

            foreach (object[] blank in new object[][] {
                new object[] { "AgenLiceKey", " " }, new object[] { "LogoType", 0 },
                new object[] { "RepoHead", DBNull.Value }, new object[] { "GrouID", 0 } })
            {
                DataRow copy = table.NewRow();
                copy.ItemArray = row.ItemArray;
                copy[(string)blank[0]] = blank[1];
                Assert.False(CommonLibrary.IsAgentDetailsPresent(copy));
            }
        }

        [Fact]
        public void FtpInfoIsDecryptedFromItsPositions()
        {
            Security security = new Security();
            FTPInfo info = CommonLibrary.GetFTPInfo(new string[] {
                security.Encrypt256("DWTIPL", "ftp.local"), security.Encrypt256("DWTIPL", "2121"),
                security.Encrypt256("DWTIPL", "/in"), security.Encrypt256("DWTIPL", "agent"),
                security.Encrypt256("DWTIPL", "pass") });
            Assert.Equal("ftp.local", info.RemoteHostFTPServer);
            Assert.Equal(2121, info.RemotePort);
            Assert.Equal("/in", info.RemotePath);
            Assert.Equal("agent", info.RemoteUser);
            Assert.Equal("pass", info.RemotePassword);

            foreach (string port in new string[] { " ", "0" })
            {
                info = CommonLibrary.GetFTPInfo(new string[] {
                    security.Encrypt256("DWTIPL", "ftp.local"), port, security.Encrypt256("DWTIPL", "/in"), null, " " });
                Assert.Equal(0, info.RemotePort);
                Assert.Equal("", info.RemoteUser);
                Assert.Equal("", info.RemotePassword);
            }
        }
    }
}
