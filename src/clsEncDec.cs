/*
 * Provides two kinds of encryption: native file encryption and decryption from DOTNETZFED.dll, of
 * which Main uses the decryption for the predefined-query file, and in-process DES with a fixed
 * key and IV for short strings. Encrypt writes the text plus a newline, then returns the cipher
 * bytes as comma-separated decimals. Decrypt takes raw cipher bytes and returns the first line of
 * the plaintext.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
namespace AlertEngine
{
    class clsEncDec
    {
        [DllImport("DOTNETZFED.dll", EntryPoint = "EncryptFileEx", CallingConvention = CallingConvention.Cdecl)]
        public static extern short zEncryptFileEx(string strInputFileName, string strOutputFileName, string strPassword);
        [DllImport("DOTNETZFED.dll", EntryPoint = "DecryptFileEx", CallingConvention = CallingConvention.Cdecl)]
        public static extern short zDecryptFileEx(string strInputFileName, string strOutputFileName, string strPassword);

        static byte[] mbDESKey = { 0x24, 0xD0, 0x23, 0xD3, 0x69, 0x73, 0xC2, 0x05 };
        static byte[] mbDESIV = { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };

        public static string Decrypt(byte[] CypherText)
        {
            DESCryptoServiceProvider csp = new DESCryptoServiceProvider();
            csp.Key = mbDESKey;
            csp.IV = mbDESIV;

            MemoryStream ms = new MemoryStream(CypherText);
            CryptoStream cs = new CryptoStream(ms, csp.CreateDecryptor(), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            // Only the first line is returned, which drops the newline Encrypt's WriteLine adds;
            // text containing line breaks comes back cut at the first one.
            string val = sr.ReadLine();
            sr.Close();
            cs.Close();
            ms.Close();
            return val;
        }

        public static string Encrypt(string PlainText)
        {
            //Encryption
            DESCryptoServiceProvider csp = new DESCryptoServiceProvider();
            csp.Key = mbDESKey;
            csp.IV = mbDESIV;

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, csp.CreateEncryptor(), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cs);
            sw.WriteLine(PlainText);
            sw.Close();
            cs.Close();
            // ToArray is called after cs.Close, which flushes the final padded block; reading the
            // stream before closing would miss that block.
            byte[] buffer = ms.ToArray();
            string Myval = string.Empty;

            // Each byte becomes its decimal text, so bytes 12 and 200 give "12,200," before the
            // trailing comma is removed; the buffer is never empty because DES padding produces at
            // least one eight-byte block.
            foreach (int i in buffer)
            {
                Myval += i.ToString() + ',';
            }

            Myval = Myval.Remove(Myval.Length - 1);
            ms.Close();
            return Myval;
        }

    }


}
