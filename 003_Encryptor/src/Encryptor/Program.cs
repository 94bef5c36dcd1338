/*
 * Encrypts a fixed string with DES under the provider's randomly generated key and IV. It writes
 * the ciphertext to one file and the key and IV to a second. Text flows from a StreamWriter
 * through a CryptoStream into a memory buffer before reaching disk.
 */
using System.IO;
using System.Security.Cryptography;


namespace Encryptor
{
      class Program
    {
          static void Main(string[] args)
    {
              string message = "D35-168-0988-1333";
              DESCryptoServiceProvider des = new DESCryptoServiceProvider(); 
              MemoryStream mStream = new MemoryStream();
              CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(), CryptoStreamMode.Write);
              StreamWriter sWriter = new StreamWriter(cStream);
              sWriter.WriteLine(message);
              // Closing the writer also closes the CryptoStream, which writes the final padded
              // block; reading the buffer before this would miss it.
              sWriter.Close();
        // Get encrypted array of bytes.
              byte[] encryptedMessage = mStream.ToArray();
              //// Write the encrypted data to file.
              FileStream fStream = new FileStream(@"c:\DES1.bin", FileMode.Create);

              for (int i = 0; i < encryptedMessage.Length; i++)
              {
                  fStream.WriteByte(encryptedMessage[i]);
              }
              fStream.Close();
              encryptedMessage = des.Key;
              fStream = new FileStream(@"c:\DES1.key", FileMode.Create);
              for (int i = 0; i < encryptedMessage.Length; i++)
              {
                  fStream.WriteByte(encryptedMessage[i]);
              }

              // The IV goes to the still-open key stream, so the key file holds the 8-byte key
              // followed by the 8-byte IV.
              encryptedMessage = des.IV;
              for (int i = 0; i < encryptedMessage.Length; i++)
              {
                  fStream.WriteByte(encryptedMessage[i]);
              }
              fStream.Close();
          }
    }
}
