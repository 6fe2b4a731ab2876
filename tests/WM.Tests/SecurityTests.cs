/*
 * Pins down the behaviour of the Security ciphers, Licence key filtering and
 * CommonLibrary.GetCustomerInfo through round trips and by comparing outputs. The string tests
 * require Encrypt and Encrypt64 to give the same result, and keys to be trimmed, upper-cased and
 * cut. The file tests require output that replaces any earlier file whole, and no output at all
 * for a missing input. GetCustomerInfo is opened layer by layer with the fixed key and the
 * customer key.
 */
using System;
using System.IO;
using Bralerio.Shared;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    public class SecurityTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so no state carries over between
        /// tests.
        /// </summary>
        private readonly Security security = new Security();

        [Fact]
        public void TextRoundTripsThroughDesAndRijndael()
        {
            string des = security.Encrypt64("dwtipl", "user~secret");
            Assert.NotEqual("user~secret", des);
            // Encrypt must give the same output as Encrypt64 for the same key and text.
            Assert.Equal(des, security.Encrypt("dwtipl", "user~secret"));
            Assert.Equal("user~secret", security.Decrypt64("dwtipl", des));
            // Lower- and upper-case keys are interchangeable; "dwtipl" and "DWTIPL" decrypt each
            // other's output.
            Assert.Equal("user~secret", security.Decrypt("DWTIPL", des));

            string rijndael = security.Encrypt256("DSSIPL", "licence text");
            Assert.Equal("licence text", security.Decrypt256("dssipl", rijndael));
        }

        [Fact]
        public void KeysAreTrimmedUpperCasedAndCut()
        {
            // DES keeps the first eight characters of the key; Rijndael the first 24 with the seed.
            Assert.Equal(security.Encrypt64("ABCDEFGH", "x"), security.Encrypt64(" abcdefghXYZ ", "x"));
            // A seven-character key must differ from its eight-character extension, so the eighth
            // character still counts.
            Assert.NotEqual(security.Encrypt64("ABCDEFG", "x"), security.Encrypt64("ABCDEFGH", "x"));
            // Thirty lower-case k's, upper-cased and cut to 24, must match twenty-four K's.
            Assert.Equal(security.Encrypt256(new string('K', 24), "x"), security.Encrypt256(new string('k', 30), "x"));
            Assert.NotEqual(security.Encrypt256("KEY1", "x"), security.Encrypt256("KEY2", "x"));
        }

        [Fact]
        public void EncryptNoSpecialCharsKeepsOnlyAllowedKeyCharacters()
        {
            Licence licence = new Licence(LicenceApplication.MutualFunds);
            // Underscore and slash are dropped while letters, digits and the hyphen stay, so
            // "A_B/-1" becomes "AB-1".
            Assert.Equal(security.Encrypt256("AB-1", "value"), licence.EncryptNoSpecialChars("A_B/-1", "value"));
            // A key with no allowed characters left is refused with a plain Exception.
            Exception ex = Assert.Throws<Exception>(() => licence.EncryptNoSpecialChars("_/.", "value"));
            Assert.Equal("Invalid Key.", ex.Message);
        }

        [Fact]
        public void FileRoundTripsThroughRijndael()
        {
            string folder = TestFolder.Create();
            string plain = Path.Combine(folder, "plain.txt");
            string encrypted = Path.Combine(folder, "plain.enc");
            string decrypted = Path.Combine(folder, "plain.out");
            // 2504 characters span many cipher blocks, and the distinct tail shows whether the
            // last block survived.
            string text = new string('z', 2500) + " end";
            File.WriteAllText(plain, text);

            security.EncryptFile256("FILEKEY", plain, encrypted);
            Assert.NotEqual(text, File.ReadAllText(encrypted));
            security.DecryptFile256("FILEKEY", encrypted, decrypted);
            Assert.Equal(text, File.ReadAllText(decrypted));

            // A shorter text written over the same, longer files replaces them whole.
            File.WriteAllText(plain, "short");
            security.EncryptFile256("FILEKEY", plain, encrypted);
            security.DecryptFile256("FILEKEY", encrypted, decrypted);
            Assert.Equal("short", File.ReadAllText(decrypted));
        }

        [Fact]
        public void AMissingInputFileIsRefused()
        {
            string folder = TestFolder.Create();
            Exception ex = Assert.Throws<Exception>(() =>
                security.EncryptFile256("FILEKEY", Path.Combine(folder, "none.txt"), Path.Combine(folder, "out.enc")));
            Assert.Contains("File does not exists", ex.Message);
            // The refusal happens before any output file is created.
            Assert.False(File.Exists(Path.Combine(folder, "out.enc")));
        }

        [Fact]
        public void CustomerInfoHasTwoLayers()
        {
            string info = CommonLibrary.GetCustomerInfo("CUSTKEY", "SERIAL01", "LIC-9");
            // The outer layer uses the fixed key "DSSIPL" and splits on '~' into the inner cipher
            // text and the customer key.
            string[] outer = security.Decrypt256("DSSIPL", info).Split('~');
            Assert.Equal("CUSTKEY", outer[1]);
            // The inner layer puts the licence before the serial, the reverse of the argument
            // order.
            Assert.Equal("LIC-9~SERIAL01", security.Decrypt256("CUSTKEY", outer[0]));

            info = CommonLibrary.GetCustomerInfo("CUSTKEY", "SERIAL01", "LIC-9", 7);
            outer = security.Decrypt256("DSSIPL", info).Split('~');
            // The optional fourth argument becomes a third field, and the key read from the info
            // itself opens the inner layer.
            Assert.Equal("LIC-9~SERIAL01~7", security.Decrypt256(outer[1], outer[0]));
        }
    }
}
