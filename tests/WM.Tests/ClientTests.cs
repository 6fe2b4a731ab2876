/*
 * Checks that Client chooses resource and report folders by licence type, builds the public-folder
 * paths on CommonLibrary's public folder, and refuses the account count and the licence read when
 * no licence can be read. Both tests share one Client instance.
 */
using System;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    public class ClientTests
    {
        private readonly Client client = new Client();

        [Fact]
        public void PathsFollowTheLicenceType()
        {
            // The public folder is whatever CommonLibrary returns on this machine, so the expected
            // paths are built from it at run time.
            string publicFolder = CommonLibrary.GetWMPublicFolderPath();
            Assert.Equal("/opt/wm/app/Resources/", client.GetResourcePath(LicenseType.Application));
            Assert.Equal("/srv/wm/Resources/", client.GetResourcePath(LicenseType.Server));
            Assert.Equal("/opt/wm/app/Reports/", client.GetReportsPath(LicenseType.Application));
            Assert.Equal("/srv/wm/Reports/", client.GetReportsPath(LicenseType.Server));
            Assert.Equal("/opt/wm/app/", client.GetApplicationPath());
            Assert.Equal("Config", client.GetConfigFilePath());
            // The joins differ and are pinned exactly: reports gets a backslash on both sides,
            // documents a leading backslash only, and temp is appended with no separator.
            Assert.Equal(publicFolder + "\\Reports\\", client.GetReportsPathPublicFolder(LicenseType.Server));
            Assert.Equal(publicFolder + "\\Documents", client.GetDocumentsPath(LicenseType.Application));
            Assert.Equal(publicFolder + "\\Documents", client.GetDocumentsPath(LicenseType.Server));
            Assert.Equal(publicFolder + "Temp", client.GetTempPath(LicenseType.Server));
            Assert.Equal(publicFolder + "Temp", client.GetTempPath());
        }

        [Fact]
        public void WithoutALicenceTheAccountCountIsRefused()
        {
            // ThrowsAny accepts any exception type, so these checks pin only that each call fails,
            // not how it fails.
            Assert.ThrowsAny<Exception>(() => client.GetAllowedAccountCount());
            Assert.ThrowsAny<Exception>(() => new Common().ReadLicenceFromAppConfig());
        }
    }
}
