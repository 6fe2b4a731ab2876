/*
 * Wraps .NET symmetric ciphers behind string keys: DES for Encrypt and Decrypt (and the 64
 * aliases), and RijndaelManaged for the 256 methods on strings, streams and files. Each key string
 * is normalized by GetByteKeys64 or GetByteKeys256 into a fixed-length byte key, and each
 * algorithm uses a fixed IV field. As a result, the same key and plaintext always give the same
 * Base64 text, which the licence checksums rely on. Stream methods hold the whole result in a
 * MemoryStream; the file methods open files through OpenFile, run a stream method and copy its
 * buffer to the output.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Bralerio.Shared
{
  /// <summary>
  /// The Security class contains Encryption methods.
  /// </summary>
  internal class Security
  {
    #region Private members
    /// <summary>
    /// Sixteen bytes, matching the 128-bit block RijndaelManaged uses by default; with a fixed IV,
    /// ciphertext depends only on key and plaintext.
    /// </summary>
    private byte[] VECTOR_IV_256 = new byte[] { 0x77, 0x01, 0x1F, 0xC0, 0xE8, 0xF1, 0x39, 0x91, 0x78, 
                                                0x3C, 0x39, 0x8D, 0x72, 0x87, 0x8B, 0xB6 };

    /// <summary>
    /// Appended to each 256-bit key string before the cut to 24 characters, so short keys are
    /// filled from this text and keys of 24 or more characters never reach it.
    /// </summary>
    private string SEED_KEY_BASE = "SEED_KEY_BASE_PLACEHOLDR";

    /// <summary>
    /// Eight bytes, matching the DES 64-bit block.
    /// </summary>
    private byte[] VECTOR_IV_64 = new byte[] { 0xAA, 0xBB, 0xCC, 0xDD, 0xEE, 0xFF, 0x12, 0x78 };
    #endregion

    #region Constructor
    /// <summary>
    /// Security constructor
    /// </summary>
    internal Security()
    {
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Trimming and upper-casing make keys that differ only in case or surrounding whitespace
    /// equal, and only the first 24 characters count. ASCII text yields a 24-byte (192-bit) key;
    /// characters needing several UTF-8 bytes lengthen the array, which the cipher can reject as an
    /// invalid key size.
    /// </summary>
    private byte[] GetByteKeys256(string strKey)
    {
      UTF8Encoding utf8Encoding = null;
      byte[] byteKeys = null;

      try
      {
        //Create a instance of the UTF8 object.
        utf8Encoding = new UTF8Encoding();
        //Convert the key from string to byteArray.
        strKey = strKey.Trim().ToUpper();
        //Append the base value.
        strKey = strKey + SEED_KEY_BASE;
        //Ensure that strKey has 24 chars
        strKey = strKey.Substring(0, 24);
        //Return the Byte value
        byteKeys = utf8Encoding.GetBytes(strKey);

        return byteKeys;
      }
      catch
      {
        throw;
      }
      finally
      {
        utf8Encoding = null;
      }
    }

    /// <summary>
    /// The DES key is space-padded or cut to exactly eight characters, so "key" becomes "KEY" plus
    /// five spaces and "passwords" becomes "PASSWORD"; ASCII input yields the eight bytes DES
    /// needs.
    /// </summary>
    private byte[] GetByteKeys64(string strKey)
    {
      UTF8Encoding utf8Encoding = null;
      byte[] byteKeys = null;

      try
      {
        //Create a instance of the UTF8 object.
        utf8Encoding = new UTF8Encoding();
        //Convert the key from string to byteArray.
        strKey = strKey.Trim().ToUpper();
        strKey = strKey.PadRight(8, ' ');
        strKey = strKey.Substring(0, 8);
        byteKeys = utf8Encoding.GetBytes(strKey);

        return byteKeys;
      }
      catch
      {
        throw;
      }
      finally
      {
        utf8Encoding = null;
      }
    }
    #endregion

    #region Public methods (Encrypt 64, Decrypt 64, Encrypt 256, Decrypt 256, Encrypt Stream 256, Decrypt Stream 256, EncrpytFile, DecryptFile)
    /// <summary>
    /// Encrypt64 and Decrypt64 only delegate to Encrypt and Decrypt.
    /// </summary>
    internal string Encrypt64(string strKey, string strString)
    {
      try
      {
        return Encrypt(strKey, strString);
      }
      catch
      {
        throw;
      }
    }

    internal string Decrypt64(string strKey, string strString)
    {
      try
      {
        return Decrypt(strKey, strString);
      }
      catch
      {
        throw;
      }
    }
        
    /// <summary>
    /// Uses the algorithm's default mode and padding (CBC and PKCS7 in .NET) and returns Base64.
    /// FlushFinalBlock writes the padded last block; without it the output would lack that block.
    /// </summary>
    internal string Encrypt(string strKey, string strString)
    {
      UTF8Encoding utf8Encoding = null;
      byte[] byteKeys = null;
      byte[] byteValues = null;
      MemoryStream memoryStream = null;
      CryptoStream cryptoStream = null;
      SymmetricAlgorithm objSymmetricAlgorithm = null;
      string outputString = "";

      try
      {
        byteKeys = GetByteKeys64(strKey);
        //Create a instance of the UTF8 object.
        utf8Encoding = new UTF8Encoding();
        byteValues = utf8Encoding.GetBytes(strString);
        memoryStream = new MemoryStream();
        objSymmetricAlgorithm = new DESCryptoServiceProvider();
        cryptoStream = new CryptoStream(memoryStream, objSymmetricAlgorithm.CreateEncryptor(byteKeys, VECTOR_IV_64), CryptoStreamMode.Write);
        cryptoStream.Write(byteValues, 0, byteValues.Length);        
        cryptoStream.FlushFinalBlock();
        outputString = Convert.ToBase64String(memoryStream.ToArray());

        return outputString;
      }
      catch
      {
        throw;
      }
      finally
      {
        utf8Encoding = null;
        byteKeys = null;
        byteValues = null;
        memoryStream = null;
        objSymmetricAlgorithm = null;
        cryptoStream = null;
      }
    }

    /// <summary>
    /// FromBase64String throws FormatException on text that is not Base64, and FlushFinalBlock
    /// throws CryptographicException when key or padding do not match; the bytes are read back as
    /// UTF-8.
    /// </summary>
    internal string Decrypt(string strKey, string strString)
    {
      UTF8Encoding utf8Encoding = null;
      byte[] byteKeys = null;
      byte[] encryptedValue = null;
      MemoryStream memoryStream = null;
      string retValue = "";
      SymmetricAlgorithm objSymmetricAlgorithm = null;
      CryptoStream cryptoStream = null;


      try
      {
        byteKeys = GetByteKeys64(strKey);
        //Create a instance of the UTF8 object.
        utf8Encoding = new UTF8Encoding();
        encryptedValue = Convert.FromBase64String(strString);
        memoryStream = new MemoryStream();
        objSymmetricAlgorithm = new DESCryptoServiceProvider();
        cryptoStream = new CryptoStream(memoryStream, objSymmetricAlgorithm.CreateDecryptor(byteKeys, VECTOR_IV_64), CryptoStreamMode.Write);
        cryptoStream.Write(encryptedValue, 0, encryptedValue.Length);
        cryptoStream.FlushFinalBlock();
        retValue = utf8Encoding.GetString(memoryStream.ToArray());

        return retValue;
      }
      catch
      {
        throw;
      }
      finally
      {
        utf8Encoding = null;
        byteKeys = null;
        encryptedValue = null;
        memoryStream = null;
        objSymmetricAlgorithm = null;
        cryptoStream = null;
      }
    }

    /// <summary>
    /// Key size comes from GetByteKeys256 and block size from the default; an empty string still
    /// yields one padded 16-byte block, 24 Base64 characters.
    /// </summary>
    internal string Encrypt256(string strKey, string strString)
    {
      UTF8Encoding utf8Encoding = null;
      byte[] byteKeys = null;
      byte[] byteValues = null;
      MemoryStream memoryStream = null;
      CryptoStream cryptoStream = null;
      string retString = "";
      SymmetricAlgorithm objSymmetricAlgorithm = null;


      try
      {
        byteKeys = GetByteKeys256(strKey);
        //Create a instance of the UTF8 object.
        utf8Encoding = new UTF8Encoding();
        //Converts the input stream into a byteArray.
        byteValues = utf8Encoding.GetBytes(strString);
        memoryStream = new MemoryStream();
        objSymmetricAlgorithm = new RijndaelManaged();
        cryptoStream = new CryptoStream(memoryStream, objSymmetricAlgorithm.CreateEncryptor(byteKeys, VECTOR_IV_256), CryptoStreamMode.Write);
        cryptoStream.Write(byteValues, 0, byteValues.Length);
        cryptoStream.FlushFinalBlock();

        //Converts the byte array memory stream into a Base64 string.
        retString = Convert.ToBase64String(memoryStream.ToArray());
        return retString;
      }
      catch
      {
        throw;
      }
      finally
      {
        utf8Encoding = null;
        byteKeys = null;
        byteValues = null;
        memoryStream = null;
        objSymmetricAlgorithm = null;
        cryptoStream = null;
      }
    }

    /// <summary>
    /// Reverses Encrypt256 under the same key normalization; a wrong key or malformed Base64
    /// surfaces as an exception.
    /// </summary>
    internal string Decrypt256(string strKey, string strString)
    {
      UTF8Encoding utf8Encoding = null;
      byte[] byteKeys = null;
      byte[] encryptedValue = null;
      MemoryStream memoryStream = null;

      string retValue = "";
      SymmetricAlgorithm objSymmetricAlgorithm = null;
      CryptoStream cryptoStream = null;

      try
      {
        byteKeys = GetByteKeys256(strKey);
        utf8Encoding = new UTF8Encoding();
        //First convert the encrypted string into byteArray using Bae64 conversion
        encryptedValue = Convert.FromBase64String(strString);
        memoryStream = new MemoryStream();

        //Write the stream onto decryption procedure.
        objSymmetricAlgorithm = new RijndaelManaged();

        //Decrypt the byteArray using the byteKeys and memory stream
        cryptoStream = new CryptoStream(memoryStream, objSymmetricAlgorithm.CreateDecryptor(byteKeys, VECTOR_IV_256), CryptoStreamMode.Write);
        cryptoStream.Write(encryptedValue, 0, encryptedValue.Length);
        cryptoStream.FlushFinalBlock();

        //convert the byteArray to a string and return the decrypted value.
        retValue = utf8Encoding.GetString(memoryStream.ToArray());

        return retValue;
      }
      catch
      {
        throw;
      }
      finally
      {
        utf8Encoding = null;
        byteKeys = null;
        encryptedValue = null;
        memoryStream = null;
        objSymmetricAlgorithm = null;
        cryptoStream = null;
      }
    }

    /// <summary>
    /// Sets the input's Position to 0, so the input must be seekable, and copies it in 1000-byte
    /// chunks through the encryptor. The CryptoStream is left open because closing it would also
    /// close the returned MemoryStream, whose Position ends at its end.
    /// </summary>
    internal MemoryStream EncryptStream256(string strKey, Stream inputStream)
    {
      byte[] byteKeys = null;
      MemoryStream memoryStream = null;
      byte[] temperoryArray = null;
      int streamLength = 0;
      SymmetricAlgorithm objSymmetricAlgorithm = null;
      CryptoStream cryptoStream = null;

      try
      {
        temperoryArray = new byte[1000];
        //Get the byte key values from the string key.
        byteKeys = GetByteKeys256(strKey);
        memoryStream = new MemoryStream();

        //Write the stream onto encryption procedure.
        objSymmetricAlgorithm = new RijndaelManaged();
        cryptoStream = new CryptoStream(memoryStream, objSymmetricAlgorithm.CreateEncryptor(byteKeys, VECTOR_IV_256), CryptoStreamMode.Write);

        //Read the input stream into the cryptoStream
        inputStream.Position = 0;
        // Read returns 0 only at end of stream; a short read is written with its actual length.
        while ((streamLength = inputStream.Read(temperoryArray, 0, 1000)) > 0)
        {
          cryptoStream.Write(temperoryArray, 0, streamLength);
        }
        cryptoStream.FlushFinalBlock();
        memoryStream.Flush();

        return memoryStream;
      }
      catch
      {
        throw;
      }
      finally
      {
        byteKeys = null;
        objSymmetricAlgorithm = null;
        cryptoStream = null;
        temperoryArray = null;
      }
    }

    /// <summary>
    /// Same chunked flow with the decryptor; a truncated or wrongly keyed input throws at
    /// FlushFinalBlock.
    /// </summary>
    internal MemoryStream DecryptStream256(string strKey, Stream inputStream)
    {
      byte[] byteKeys = null;
      byte[] temperoryArray = null;
      int streamLength = 0;
      CryptoStream cryptoStream = null;
      MemoryStream memoryStream = null;
      SymmetricAlgorithm objSymmetricAlgorithm = null;

      try
      {
        temperoryArray = new byte[1000];
        //Get the byte key values from the string key.
        byteKeys = GetByteKeys256(strKey);
        memoryStream = new MemoryStream();

        //Write the stream onto decryption procedure.
        objSymmetricAlgorithm = new RijndaelManaged();
        cryptoStream = new CryptoStream(memoryStream, objSymmetricAlgorithm.CreateDecryptor(byteKeys, VECTOR_IV_256), CryptoStreamMode.Write);

        //Read the input stream into the cryptoStream
        inputStream.Position = 0;
        while ((streamLength = inputStream.Read(temperoryArray, 0, 1000)) > 0)
        {
          cryptoStream.Write(temperoryArray, 0, streamLength);
        }
        cryptoStream.FlushFinalBlock();
        memoryStream.Flush();

        return memoryStream;
      }
      catch
      {
        throw;
      }
      finally
      {
        objSymmetricAlgorithm = null;
        cryptoStream = null;
        byteKeys = null;
        temperoryArray = null;

      }
    }

    /// <summary>
    /// Throws a plain Exception for a missing file only in FileMode.Open; other modes go to
    /// FileStream, which creates or truncates as the mode says. The caller must close the returned
    /// stream.
    /// </summary>
    internal Stream OpenFile(string fileName, FileMode fileMode, FileAccess fileAccess)
    {
      Stream objStream = null;
      FileInfo fileInfo = null;
      try
      {
        fileInfo = new FileInfo(fileName);
        if (!fileInfo.Exists && fileMode == FileMode.Open)
          throw new Exception("System exception occured in Security. File does not exists.");

        objStream = new FileStream(fileName, fileMode, fileAccess);

        return objStream;
      }
      catch
      {
        throw;
      }
      finally
      {
        fileInfo = null;
      }
    }

    /// <summary>
    /// The output file is created, truncating any existing one, before encryption runs, so an
    /// encryption failure leaves it empty; both files are closed in finally either way.
    /// </summary>
    internal void EncryptFile256(string strKey, string fileNameInput, string fileNameOutput)
    {
      Stream inputStream = null;
      Stream outputStream = null;
      MemoryStream memoryStream = null;

      try
      {
        inputStream = OpenFile(fileNameInput, FileMode.Open, FileAccess.Read);
        outputStream = OpenFile(fileNameOutput, FileMode.Create, FileAccess.Write);
        memoryStream = EncryptStream256(strKey, inputStream);
        // WriteTo copies the whole buffer from its start, so the end-of-stream Position left by
        // encryption does not matter.
        memoryStream.WriteTo(outputStream);
      }
      catch
      {
        throw;
      }
      finally
      {
        if (inputStream != null)
          inputStream.Close();
        if (outputStream != null)
          outputStream.Close();
        memoryStream = null;
      }
    }

    /// <summary>
    /// Same flow as EncryptFile256, with the output likewise created before decryption runs.
    /// </summary>
    internal void DecryptFile256(string strKey, string fileNameInput, string fileNameOutput)
    {
      Stream inputStream = null;
      Stream outputStream = null;
      MemoryStream memoryStream = null;

      try
      {
        inputStream = OpenFile(fileNameInput, FileMode.Open, FileAccess.Read);
        outputStream = OpenFile(fileNameOutput, FileMode.Create, FileAccess.Write);
        memoryStream = DecryptStream256(strKey, inputStream);
        memoryStream.WriteTo(outputStream);
      }
      catch
      {
        throw;
      }
      finally
      {
        if (inputStream != null)
          inputStream.Close();
        if (outputStream != null)
          outputStream.Close();
        memoryStream = null;
      }

    }
    #endregion
  }
}
