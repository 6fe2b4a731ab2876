/*
 * Checks that WMConfigSettings reads a config file in the common application data folder, keeps
 * changes in memory, and writes them only on SaveSettings. The file is written before the first
 * GetValue because the settings are loaded only once. An unknown key reads as empty, SetValue
 * trims values and returns true even for keys the file lacks, and saving keeps untouched entries
 * but adds no new key.
 */
using System;
using System.IO;
using System.Xml;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    public class WMConfigSettingsTests
    {
        [Fact]
        public void SettingsAreReadChangedAndSavedInThePublicFolder()
        {
            // WMConfigSettings loads the file once, on its first use.
            string configFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                             "Bralerio", "Wealth Magic", "wm.exe.config");
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(configFile));
            File.WriteAllText(configFile, "<configuration><appSettings><add key=\"Edition\" value=\"Std\" />" +
                                          "<add key=\"BackupPath\" value=\"/backup\" /></appSettings></configuration>");

            Assert.Equal("Std", WMConfigSettings.GetValue("Edition"));
            Assert.Equal("", WMConfigSettings.GetValue("Unknown"));

            // The value is stored trimmed, so " Pro " reads back as "Pro".
            Assert.True(WMConfigSettings.SetValue("Edition", " Pro "));
            Assert.True(WMConfigSettings.SetValue("Unknown", "x"));
            Assert.Equal("Pro", WMConfigSettings.GetValue("Edition"));
            // The file still holds the old value until SaveSettings runs.
            Assert.Contains("\"Std\"", File.ReadAllText(configFile));

            Assert.True(WMConfigSettings.SaveSettings());
            XmlDocument saved = new XmlDocument();
            saved.Load(configFile);
            Assert.Equal("Pro", saved.SelectSingleNode("configuration/appSettings/add[@key='Edition']/@value").Value);
            // Entries that were never changed are written back as they were.
            Assert.Equal("/backup", saved.SelectSingleNode("configuration/appSettings/add[@key='BackupPath']/@value").Value);
            // A key set but absent from the file is not added on save.
            Assert.Null(saved.SelectSingleNode("configuration/appSettings/add[@key='Unknown']"));
        }
    }
}
