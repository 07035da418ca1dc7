/*
 * Static helpers that decrypt Base64 DES data, convert text to and from Base64 through UTF-8,
 * convert numbers between base 10 and bases up to 36, and hash text with MD5. The Base64 methods
 * go through the UTF-8 helpers, the base 36 routines rely on Reverse, and DES errors go to the
 * shared term window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace alsaTor
{
    class Crypto
    {
        /// <summary>
        /// Decodes the Base64 input and decrypts it as DES in ECB mode without padding, so the data
        /// must be a multiple of 8 bytes and the key 8 bytes long. It then drops trailing bytes of
        /// value 10 or less.
        /// </summary>
        public static byte[] DesDecryptOneBlock(string strBase64, byte[] key)
        {
            byte[] response = new byte[]{}; // the decrypted data may hold binary, so it is returned as bytes, not text
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                des.KeySize = 64;
                des.Key = key; // the block_key
                des.Mode = CipherMode.ECB; // ECB is kind of simple, no vector
                des.Padding = PaddingMode.None;
                ICryptoTransform encryptor = des.CreateDecryptor();
                byte[] cipher = Convert.FromBase64String(strBase64);
                byte[] plaintext = encryptor.TransformFinalBlock(cipher, 0, cipher.Length);
                encryptor.Dispose();
                des.Dispose();
                // Scans back to the last byte above 10 and keeps everything up to it, so "abc"
                // followed by 0x05 bytes keeps the 3 letters. Index 0 is never tested, so if no
                // later byte exceeds 10 the empty array is returned.
                for (int x = plaintext.Length - 1; x >= 1; x--) // trim the trailing filler bytes
                {
                    if (plaintext[x] > 10)
                    {
                        response = new byte[x + 1];
                        Array.Copy(plaintext, response, x + 1); // copy of what we want
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                // Bad Base64 or a wrong key length lands here, and the empty array is returned.
                term.GetInstance().textBox1.AppendText("Erreur durant le decryptage du fichier ! : " + err.Message);
            }
            return response;
        }

        public static string Decode64(string str)
        {
            Byte[] barr;
            barr=Convert.FromBase64String(str);
 
            return ByteArrayToStr(barr);
        }
 
        // convert to base64
 
        public static string Encode64(string str)
        {
            byte[] tmpenc = StrToByteArray(str);

            return Convert.ToBase64String(tmpenc);
        }

        public static byte[] StrToByteArray(string str)
        {
            System.Text.UTF8Encoding encoding=new System.Text.UTF8Encoding();
        
            return encoding.GetBytes(str);
        }
        public static string ByteArrayToStr(byte[] barr)
        {
            System.Text.UTF8Encoding encoding=new System.Text.UTF8Encoding();
        
            return encoding.GetString(barr, 0, barr.Length);
        }

        private static string clist="0123456789abcdefghijklmnopqrstuvwxyz";

        public static Int64 base36decode(string inputString)
        {
            // Reversing puts the least significant digit first, so each index is that digit's
            // power of 36: "1z" becomes "z1", giving 35*1 + 1*36 = 71.
            inputString = Reverse ( inputString.ToLower() );

            long outputNumber = 0;
            Int32 index =0;

            foreach (char c in inputString)
            {
              outputNumber += clist.IndexOf(c) * (Int64)Math.Pow(36 , index);
              index +=1;
            }
            return outputNumber;
        }

        public static string base36encode(Int64 inputNumber)
        {
            char[] clistarr = clist.ToCharArray();
            StringBuilder result = new StringBuilder();

            // Remainders come out least significant first, so 71 yields 'z' then '1' and Reverse
            // gives "1z"; an input of 0 yields an empty string.
            for (; inputNumber != 0; inputNumber /= 36)
            {
                result.Append(clistarr[inputNumber % 36]);
            }

            return Reverse(result.ToString());
        }

        public static string Reverse(string input)
        {
            Stack<char> stack = new Stack<char>();

            foreach (char c in input)
            {
                stack.Push(c);
            }

            StringBuilder reversedString = new StringBuilder();

            while (stack.Count > 0)
            {
                reversedString.Append(stack.Pop());
            }

            return reversedString.ToString();
        }

        //Actually takes an Int32, as largest char is 'Z', too large for Byte.
        public static Int32 BaseNTo10(Int32 baseFrom, String value)
        {
            if (baseFrom < 2 || baseFrom > 36) return -1;

            Int32 digit = 0, result = 0;

            // Walks from the rightmost digit, multiplying each by baseFrom once per place to its
            // right, so base 16 "FF" gives 15 + 15*16 = 255. Only CHAR's uppercase letters are
            // recognised, so lowercase input returns -1.
            for (Int32 i = value.Length - 1; i > -1; i--)
            {
                digit = CHAR.IndexOf(value[i]);
                if (digit < 0 || digit >= baseFrom) return -1;
                for (Int32 j = 1; j < value.Length - i; j++) digit *= baseFrom;
                result += digit;
            }

            return result;
        }

        public static String Base10ToN(Int32 baseTo, Int32 value)
        {
            if (baseTo < 2 || baseTo > 36) return null;

            StringBuilder result = new StringBuilder();

            // The do-while writes at least one digit, so 0 becomes "0"; each remainder is inserted
            // at the front, so 255 in base 16 gives "F" then "FF".
            do
            {
                result.Insert(0, CHAR[value % baseTo]);
                value /= baseTo;
            } while (value > 0);

            return result.ToString();
        }

        private const String CHAR = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static string md5String(string Value)
        { 
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            // Each of the 16 hash bytes becomes two lowercase hex digits, giving 32 characters.
            byte[] bs = System.Text.Encoding.ASCII.GetBytes(Value);
            bs = x.ComputeHash(bs);
            string s = "";
            foreach (byte b in bs)
	        {
                s += b.ToString("x2").ToLower();
            }
          return s;
        }
    }
}
