using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;

namespace Decryptor
{
    class Program
    {
        static void Main(string[] args)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            FileStream f = new FileStream(@"c:\DES1.bin", FileMode.Open);

            byte[] bytes = new byte[f.Length];

            for (int i = 0; i < f.Length; i++)                // read encrypted message from file
                bytes[i] = (byte)f.ReadByte();

            f.Close();

            ms = new MemoryStream(bytes);             // save the encrypted messages in a data stream

            f = new FileStream(@"c:\DES1.key", FileMode.Open);
            // DES KeySize is 64 bits, so 8 key bytes are read.
            bytes = new byte[des.KeySize/8];         // read the key bytes from the file

            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)f.ReadByte();

            des.Key = bytes;                 // set the key of the encryption algorithm to the bytes that we read in from file.

            // The key file holds the key first and then the IV, so every byte after the first
            // KeySize/8 is taken as the IV. For example, a 16-byte file gives 8 key bytes and 8 IV
            // bytes. DES needs an 8-byte IV, so any other length makes the setter throw.
            bytes = new byte[f.Length - (des.KeySize/8)];   // read the Initialization vector from file.

            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)f.ReadByte();

            des.IV = bytes;                 // set the IV of the encryption algorith to the bytes that we read in from the file.
            f.Close();

            // CreateDecryptor uses the Key and IV set above, so both must be assigned first.
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Read);                  // decrypt the message contained in the memory stream.

            StreamReader sr = new StreamReader(cs);                       // set the decrypted message to a string
            // Only the first line of the decrypted text is read and printed.
            string sTemp = sr.ReadLine();                               
            Console.WriteLine(sTemp);                                   // print the decrypted message string to the screen

            des.Clear();                    // clear the Decryptor object, and close the data stream.
            sr.Close();
            Console.ReadLine();
        }
    }
}
