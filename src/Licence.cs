/*
 * Builds short numeric serial and unlock codes from hardware serial strings and licence details. A
 * Licence is bound to one LicenceApplication at construction, which picks a weight table and a
 * name prefix. GetSerialCode and GetUnlockCode each encrypt combinations of their inputs with
 * Security.Encrypt256 and fold the Base64 text into a weighted checksum. Each returns leading
 * digits of that checksum plus a few digits of a second character sum. Both methods use the shared
 * checkSumMultiply field: GetSerialCode switches it to the default table, and GetUnlockCode
 * restores the application table before use.
 */
using System;
using System.Security.Cryptography;

namespace Bralerio.Shared
{
  /// <summary>
  /// The License class contains the Encryption methods used for generation of the Licence code.
  /// The license code is generated with the help of the 
  /// 1) HardDisk Serial Number, 
  /// 2) the Mother Board Serial number and 
  /// 3) the Processor Serial Number.
	/// Each application belong to a specific codeList(Specific to the Array checkSumValues)
  /// </summary>
  /// <remarks>All the code regarding the license code must go here.</remarks>
  internal class Licence
  {
    //This variable is used when we use encryption based on the license.
    byte[] checkSumMultiply;
    /// <summary>
    /// Name prefix placed before the three ciphertexts in GetSerialCode; several enum values map to
    /// the same prefix.
    /// </summary>
    string applicationName;
    byte[] checkSumDefault;

    //This variable is used when we use encryption based on the application
    LicenceApplication licenceApp;
    internal Licence(LicenceApplication appl)
    {
      try
      {
        licenceApp = appl;
        // Selection runs at once, so both code generators find checkSumMultiply and
        // applicationName set before their first use.
        SetCheckSum(appl);
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// Reassigns checkSumDefault on every call, then picks the multiplier table and prefix; every
    /// table has ten entries. A value without a case gets the default table (the same array
    /// instance, not a copy) and the default prefix.
    /// </summary>
    internal void SetCheckSum(LicenceApplication appl)
    {
      try
      {
				checkSumDefault= new byte[] {82,53,137,25,3,68,9,96,1,44};
        switch(appl)
        {
          case LicenceApplication.MutualFunds:
            checkSumMultiply = new byte[] {82,53,137,25,3,68,9,96,1,44};
            applicationName = "FundzMagic";
            break;
          case LicenceApplication.MutualFunds_Node:
            checkSumMultiply = new byte[] {28,35,173,52,31,86,6,69,7,18};
            applicationName = "FundzMagic";
            break;
          case LicenceApplication.MutualFunds_Laptop:
            checkSumMultiply = new byte[] {56,70,8,26,15,43,12,138,14,9};
            applicationName = "FundzMagic";
            break;
					case LicenceApplication.MutualFunds_Express:
						checkSumMultiply = new byte[] {87,60,142,32,7,52,15,78,26,48};
						applicationName = "FundzMagic";
						break;
					case LicenceApplication.InsureMagic_Std:
						checkSumMultiply = new byte[] {76,65,123,36,9,43,14,82,3,37};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.InsureMagic_Std_Node:
						checkSumMultiply = new byte[] {62,28,159,89,47,38,15,78,6,24};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.InsureMagic_Pro:
						checkSumMultiply = new byte[] {80,61,127,32,11,39,18,78,7,41};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.InsureMagic_Pro_Node:
						checkSumMultiply = new byte[] {68,22,165,83,53,32,21,72,12,18};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.InsureMagic_Plus:
						checkSumMultiply = new byte[] {66,75,117,42,21,34,43,69,57,7};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.InsureMagic_Plus_Node:
						checkSumMultiply = new byte[] {72,83,141,37,56,5,24,52,95,18};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.InsureMagic_Std_Laptop:
						checkSumMultiply = new byte[] {78,57,134,29,16,63,13,91,6,40};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.InsureMagic_Plus_Laptop:
						checkSumMultiply = new byte[] {24,39,169,56,28,90,2,72,18,36};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.InsureMagic_Pro_Laptop:
						checkSumMultiply = new byte[] {52,75,3,30,11,93,28,142,47,62};
						applicationName = "MultiInsurer";
						break;
					case LicenceApplication.WealthMagic_Std:
						checkSumMultiply = new byte[] {83,26,105,12,67,9,54,38,92,46};
						applicationName = "WealthMagic";
						break;
					case LicenceApplication.WealthMagic_Pro:
						checkSumMultiply = new byte[] {42,8,79,17,36,95,24,138,59,63};
						applicationName = "WealthMagic";
						break;
					case LicenceApplication.WealthMagic_Con:
						checkSumMultiply = new byte[] {74,85,145,47,38,12,51,27,64,95};
						applicationName = "WealthMagic";
						break;
					case LicenceApplication.MyNavigator:
						checkSumMultiply = new byte[] {11,127,56,82,46,6,72,163,61,28};
						applicationName = "MyNavigator";
						break;
        	case LicenceApplication.SBIEureka:
            checkSumMultiply = new byte[] {107,55,152,21,9,85,38,137,46,74};
            applicationName = "FENSANOREureka";
            break;
        	case LicenceApplication.RelianceLife:
            checkSumMultiply = new byte[] {123,21,110,7,72,39,49,68,97,51};
            applicationName = "AssureCover";
            break;
        	case LicenceApplication.HDFCLife:
            checkSumMultiply = new byte[] {177,11,245,17,77,23,32,70,93,56};
            applicationName = "TORRELIALife";
            break;
        	case LicenceApplication.BirlaSunLife:
            checkSumMultiply = new byte[] {17,141,45,175,27,25,32,57,49,19};
            applicationName = "MelnoRel";
            break;
          default:
            checkSumMultiply= checkSumDefault;
            applicationName = "FundzMagic";
            break;
        }
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// Returns null when any serial is null. Otherwise appends three ciphertexts, each keyed by one
    /// serial and encrypting another in rotation (motherboard by disk, processor by motherboard,
    /// disk by processor), so a change to any one serial alters two segments.
    /// </summary>
    internal string GetSerialCode(string hdSerial, string mbSerial, string prSerial)
    {
      string retValue = null;
      Security objSecurity = null;
      try
      {
        if (hdSerial == null || mbSerial == null || prSerial == null)
          return null;

        int totalChkSum = 0;
        int offSet = 1;
        int verificationValue = 1;
        int valChkSum = 0;

        objSecurity = new Security();
        retValue = applicationName;
        try
        {
          retValue += objSecurity.Encrypt256(mbSerial, hdSerial);
        }
        catch
        {
          // If Encrypt256 throws, the same pair is retried with the key reduced to a fixed ASCII
          // set; an exception from this retry, such as an empty filtered key, is not caught.
          retValue += EncryptNoSpecialChars(mbSerial, hdSerial);
        }
        try
        {
          retValue += objSecurity.Encrypt256(prSerial, mbSerial);
        }
        catch
        {
          retValue += EncryptNoSpecialChars(prSerial, mbSerial);
        }
        try
        {
          retValue += objSecurity.Encrypt256(hdSerial, prSerial);
        }
        catch
        {
          retValue += EncryptNoSpecialChars(hdSerial, prSerial);
        }

				// Replaces the application table with the default for this checksum, so serial
				// codes differ between applications only through the name prefix; the field keeps
				// the default until SetCheckSum runs again.
				checkSumMultiply = checkSumDefault;
        // Each character code is multiplied by b*b minus the table length (10), where b is the
        // entry at offSet; offSet cycles 1 to 9 and never reads entry 0. An entry of 4 gives
        // weight 6, so 'A' (65) adds 390. The int sum can wrap and turn negative.
        foreach(char ch in retValue.ToCharArray())
        {
          int ascVal = (int)ch;
          ascVal *= checkSumMultiply[offSet]*checkSumMultiply[offSet]-checkSumMultiply.Length;
          totalChkSum += ascVal;
          offSet++;
          if(offSet == checkSumMultiply.Length)
            offSet = 1;
        }
        // This ciphertext of the checksum text feeds only the two check digits below.
        retValue = objSecurity.Encrypt256(hdSerial, totalChkSum.ToString());

        //This is code added to make serial code shorter. This doesnot have any impact on
        //security. It just shortens the code.
        foreach(char ch in retValue.ToCharArray())
        {
          verificationValue += ch;
        }
        // Each digit character is 48 to 57, so valChkSum has at least two digits and
        // Substring(0,2) cannot fail; for 1234 it is 49+50+51+52 = 202, giving "20".
        foreach(char ch in verificationValue.ToString().ToCharArray())
        {
          valChkSum += ch;
        }
        // Substring(0,8) throws if the checksum text is under eight characters; a negative
        // checksum keeps its minus sign among the eight.
        retValue = totalChkSum.ToString().Substring(0,8) +  valChkSum.ToString().Substring(0,2);
      }
      catch
      {
        throw;
      }
      finally
      {
        objSecurity = null;
      }
      return retValue;
    }

    /// <summary>
    /// Returns null if any argument is null. The heading is upper-cased, so its case does not
    /// change the code; with no fallback here, an encryption failure propagates.
    /// </summary>
    internal string GetUnlockCode(string serialCode, string licenseNumber, string reportHeading)
    {
      string retValue = null;
      int totalChkSum = 0;
      int offSet =1;
      int verificationValue = 0;
      Security objSecurity = null;

      try
      {
        if (serialCode == null || licenseNumber == null || reportHeading == null )
          return null;

        objSecurity = new Security();
        retValue = "";
        retValue += objSecurity.Encrypt256(licenseNumber, serialCode);
        retValue += objSecurity.Encrypt256(serialCode, reportHeading.ToUpper());
        retValue += objSecurity.Encrypt256(serialCode, licenseNumber);
        // Restores this application's table, which a prior GetSerialCode call may have replaced
        // with the default.
        SetCheckSum(licenceApp);
        foreach(char ch in retValue.ToCharArray())
        {
          int ascVal = (int)ch;
          ascVal *= checkSumMultiply[offSet]*checkSumMultiply[offSet]-checkSumMultiply.Length;
          totalChkSum += ascVal;
          offSet++;
          if(offSet == checkSumMultiply.Length)
            offSet = 1;
        }
        // Each Base64 string has at least 24 characters, each with code 43 or more, so the sum is
        // at least 3096 and Substring(0,4) always has four digits.
        verificationValue = 0;
        foreach(char ch in retValue.ToCharArray())
        {
          verificationValue += ch;
        }

        retValue = totalChkSum.ToString().Substring(0,8) + verificationValue.ToString().Substring(0,4);
      }
      catch
      {
        throw;
      }
      finally
      {
        objSecurity = null;
      }
      return retValue;
    }

		/// <summary>
		/// Keeps, in order, only key characters found in allcharacters, so each encodes to one
		/// UTF-8 byte in GetByteKeys256; throws if none remain. The value is encrypted unchanged.
		/// </summary>
		internal string EncryptNoSpecialChars(string strKey, string strValue)
		{
      string allcharacters= "ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz1234567890!@#$%^&*?~-=+";
			string desiredKey ="";
      int currentPosition = 0;
			Security objSecurity = null;
      string retString = "";

      try
      {
				foreach(char ch in strKey.ToCharArray())
        {
          currentPosition= allcharacters.IndexOf(ch);
					if(currentPosition >= 0)
            desiredKey += ch.ToString();
        }

				if (desiredKey == "")
          throw new Exception("Invalid Key.");

        objSecurity = new Security();
        retString = objSecurity.Encrypt256(desiredKey, strValue);
      }
      catch
      {
        throw;
      }
      finally
      {
        objSecurity = null;
      }
      return retString;
		}
  }
}
