using System;
using System.Management;


namespace Bralerio.Shared
{
  /// <summary>
  /// The System Management class gets the hardware serial numbers.
  /// They are 
  /// HardDisk serial number, Motherboard serial number and 
  /// processor serial number.
  /// All these methods are used for licencing
  /// </summary>
  internal class SystemManagement
  {
    internal SystemManagement()
    {
    }

    /// <summary>
    /// This method is used to get HardDisk Serial Number. The first instance
    /// of the serial number is taken and returned. We need to perform a trim
    /// because some serial numbers are pad with spaces.
    /// </summary>
    /// <returns>The HardDisk Serial Number</returns>
    internal string GetHardDiskSerialNumber()
    {
      ManagementObjectSearcher searcher;
      ManagementObjectCollection collection;
      //Variable for return purpose
      string serialNumber = null;
      try
      {
        //Create a new instance of the ManagementObjectSearcher for physical media.
        searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
        collection = searcher.Get();

        // The first disk reporting a SerialNumber wins, in WMI enumeration order. Null is returned
        // if none reports one, and GetSerialCode then returns null.
        foreach (ManagementObject obj in  collection)
        {
          if (obj["SerialNumber"] != null)
          {
            serialNumber = obj["SerialNumber"].ToString().Trim(); //This is done because the serial may be padded with spaces. which is to be removed.
            break;
          }
        }
        return serialNumber;
      }
      catch(System.Exception ex)
      {
        // The original message follows "Security" with no separator. The source exception is kept
        // as the inner exception.
        throw new Exception("System exception occured in Security" + ex.Message, ex);
      }
    }

    /// <summary>
    /// This method is used to get Motherboard Serial number. The first serial number 
    /// found is used.
    /// The product serial number is also appended to this serial number.
    /// This will help ensuring security.
    /// Because, a customer may swap motherboards with other customers and this will lead
    /// to lost revenue. 
    /// To avoid this the product serial number is appended.
    /// </summary>
    /// <remarks>
    /// This must be used only for the code generation algorithm.
    /// Assuming that we know the serial number of the motherboard that we have used 
    /// is a product unique serial, we dont produce the same serial code generation for all the products.
    /// </remarks>
    /// <returns>The MotherBoard Serial Number</returns>
    internal string GetMotherboardSerialNumber()
    {
      ManagementObjectSearcher searcher;
      ManagementObjectCollection collection;
      //Variable for return purpose
      string serialNumber = null;
      try
      {
        //Create a new instance of the ManagementObjectSearcher for the base board.
        searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
        collection = searcher.Get();

        foreach (ManagementObject obj in  collection)
        {
          if (obj["SerialNumber"] != null)
          {
            serialNumber = obj["SerialNumber"].ToString().Trim(); //This is done because the serial may be padded with spaces. which is to be removed.
            // Product is joined to the serial without a separator, and only when the board reports
            // a SerialNumber.
            if (obj["Product"] != null)
            {
              serialNumber += obj["Product"].ToString().Trim(); //This is done because the serial may be padded with spaces. which is to be removed.
            }
            break;
          }
        }
        // Null if no board reports a SerialNumber, even if Product is present.
        return serialNumber;
      }
      catch(System.Exception ex)
      {
        throw new Exception("System exception occured in Security" + ex.Message, ex);
      }
    }

    /// <summary>
    /// This method is used to find the processor serial number. 
    /// The first processor's serialnumber is found and used.
    /// </summary>
    /// <returns>The Processor Serial Number</returns>
    internal string GetProcessorSerialNumber()
    {
      ManagementObjectSearcher searcher;
      ManagementObjectCollection collection;
      //Variable for return purpose
      string serialNumber = null;
      try
      {
        //Create a new instance of the ManagementObjectSearcher for the processor.
        searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
        collection = searcher.Get();

        foreach (ManagementObject obj in  collection)
        {
          // ProcessorId is used as the processor serial. The first processor reporting it wins.
          if (obj["ProcessorId"] != null)
          {
            serialNumber = obj["ProcessorId"].ToString().Trim(); //This is done because the serial may be padded with spaces. which is to be removed.
            break;
          }
        }
        return serialNumber;
      }
      catch(System.Exception ex)
      {
        throw new Exception("System exception occured in Security" + ex.Message, ex);
      }
    }
  }
}
