/*
 * Checks how SystemManagement reads disk, motherboard and processor serials from WMI-style
 * instances, and how Licence turns them into a serial code and an unlock code. Each test writes
 * its own instance file and points WMI_DATA at it before building SystemManagement.
 */
using System;
using System.IO;
using Bralerio.Shared;
using Xunit;

namespace WM.Tests
{
    /// <summary>
    /// These tests set the process-wide WMI_DATA variable, so they stay in one class and run one
    /// at a time.
    /// </summary>
    public class LicenceTests
    {
        /// <summary>
        /// The file holds one element per instance under a WMI root, named after its class, with
        /// its properties as attributes, which is the form the searcher reads.
        /// </summary>
        private static SystemManagement Machine(string instances)
        {
            string file = Path.Combine(TestFolder.Create(), "wmi.xml");
            File.WriteAllText(file, "<WMI>" + instances + "</WMI>");
            Environment.SetEnvironmentVariable("WMI_DATA", file);
            return new SystemManagement();
        }

        private static string SerialCode(LicenceApplication application, string hdSerial)
        {
            // The motherboard and processor values are fixed, so only the application and the disk
            // serial vary between calls.
            return new Licence(application).GetSerialCode(hdSerial, "PF1K2Q7MB550M", "BFEBFBFF000906EA");
        }

        [Fact]
        public void SerialCodeIsMadeFromTheMachinesSerialNumbers()
        {
            // The first disk has no SerialNumber, so the first one that has it is used, trimmed to
            // WD-1. The board's SerialNumber and Product are each trimmed and joined with no
            // separator.
            SystemManagement machine = Machine(
                "<Win32_PhysicalMedia /><Win32_PhysicalMedia SerialNumber='  WD-1  ' /><Win32_PhysicalMedia SerialNumber='WD-2' />" +
                "<Win32_BaseBoard SerialNumber=' PF1 ' Product=' B550M ' /><Win32_Processor ProcessorId='BFEB ' />");
            string hdSerial = machine.GetHardDiskSerialNumber();
            string mbSerial = machine.GetMotherboardSerialNumber();
            string prSerial = machine.GetProcessorSerialNumber();
            Assert.Equal("WD-1", hdSerial);
            Assert.Equal("PF1B550M", mbSerial);
            Assert.Equal("BFEB", prSerial);

            string serialCode = new Licence(LicenceApplication.MutualFunds).GetSerialCode(hdSerial, mbSerial, prSerial);
            // The code is ten characters long and depends only on its inputs: two fresh Licence
            // objects give the same code.
            Assert.Equal(10, serialCode.Length);
            Assert.Equal(serialCode, new Licence(LicenceApplication.MutualFunds).GetSerialCode(hdSerial, mbSerial, prSerial));
        }

        [Fact]
        public void AMissingInstanceOrPropertyGivesNoSerial()
        {
            // Without a disk or processor instance, and with a board lacking SerialNumber, all
            // three reads give null. A null disk serial then gives a null serial code.
            SystemManagement machine = Machine("<Win32_BaseBoard Product='B550M' />");
            Assert.Null(machine.GetHardDiskSerialNumber());
            Assert.Null(machine.GetMotherboardSerialNumber());
            Assert.Null(machine.GetProcessorSerialNumber());
            Assert.Null(new Licence(LicenceApplication.MutualFunds).GetSerialCode(null, "PF1", "BFEB"));
        }

        [Fact]
        public void SerialCodeDependsOnTheProductNameAndTheDisk()
        {
            string serialCode = SerialCode(LicenceApplication.MutualFunds, "WD-1");
            // Two of the applications give the same code, a third gives another, and changing only
            // the disk serial also changes the code.
            Assert.Equal(serialCode, SerialCode(LicenceApplication.MutualFunds_Node, "WD-1"));
            Assert.NotEqual(serialCode, SerialCode(LicenceApplication.WealthMagic_Std, "WD-1"));
            Assert.NotEqual(serialCode, SerialCode(LicenceApplication.MutualFunds, "WD-2"));
        }

        [Fact]
        public void UnlockCodeFollowsTheApplicationsCheckSum()
        {
            // The unlock code is twelve characters long. It differs between some applications and
            // matches between others, and a null licence number gives null.
            string unlockCode = new Licence(LicenceApplication.SBIEureka).GetUnlockCode("1234567890", "LIC-1", "My Agency");
            Assert.Equal(12, unlockCode.Length);
            Assert.NotEqual(unlockCode, new Licence(LicenceApplication.HDFCLife).GetUnlockCode("1234567890", "LIC-1", "My Agency"));
            Assert.Equal(new Licence(LicenceApplication.MutualFunds).GetUnlockCode("1234567890", "LIC-1", "My Agency"),
                         new Licence(LicenceApplication.Life).GetUnlockCode("1234567890", "LIC-1", "My Agency"));
            Assert.Null(new Licence(LicenceApplication.SBIEureka).GetUnlockCode("1234567890", null, "My Agency"));
        }
    }
}
