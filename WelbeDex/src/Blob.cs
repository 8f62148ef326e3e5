/*
 * Holds a byte array in the public m_Bytes field and converts it to and from files, streams,
 * UTF-16 strings, single-byte strings, MD5 digests, hex text and Base64. A null array stands for
 * an empty blob: GetSize, IsNull, IsEmpty and the string converters check for it, while
 * WriteToFile, WriteToStream, GetBase64String and Copy use the array directly. BuildFromString
 * writes two bytes per character, low byte first, and ToUnicodeString reads them back in the same
 * order through MakeWord, so the two round-trip. MakeHash replaces the array with its MD5 digest,
 * so the original bytes are gone afterwards.
 */
#region Using Directives

using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

#endregion

namespace WelbeDex
{
    #region Blob Class
    /// <summary>
    /// Summary description for Blob.
    /// </summary>
    public class Blob
    {
        /// <summary>
        /// The source bytes to operate with
        /// </summary>
        public Byte[]   m_Bytes = null;

        /// <summary>
        /// Joins two bytes into a 16-bit value with b1 as the low byte; for b1 = 0x41 and b2 = 0x01
        /// the result is 0x0141.
        /// </summary>
        public static UInt16 MakeWord(byte b1, byte b2)
        {
            return (UInt16)(b1 | b2 << 8);

        } // MakeWord


        public static byte LoByte(UInt16 us)
        {
            // The mask keeps the value within 0..255, so Convert.ToByte cannot overflow here.
            return Convert.ToByte(us & 0xFF);
        } // LoByte


        public static byte HiByte(UInt16 us)
        {
            return Convert.ToByte((us >> 8) & 0xFF);
        } // HiByte


        public int GetSize()
        {
            if( m_Bytes == null )
                return 0;
            return m_Bytes.Length;
        } // Size


        public bool IsNull()
        {
            if( m_Bytes == null )
                return true;

            return false;
        } // IsNull


        public void Clear()
        {
            // Dropping the reference makes the blob count as both null and empty, with a size of
            // 0.
            m_Bytes = null;

        } // Clear

        /// <summary>
        /// Writes the bytes to a file
        /// </summary>
        /// <param name="strFilePath"></param>
        public void WriteToFile(string strFilePath)
        {
            // FileMode.Create replaces any existing file; a null array throws when its Length is
            // read inside the try, and the finally block still closes the file.
            FileStream Fs = new FileStream(strFilePath, FileMode.Create, FileAccess.Write);
            try
            {
                Fs.Write(m_Bytes, 0, m_Bytes.Length);
            }
            finally
            {
                Fs.Close();
            }
        }

        /// <summary>
        /// Reads the bytes from a file
        /// </summary>
        /// <param name="strFilePath"></param>
        public void ReadFromFile(string strFilePath)
        {
            FileStream Fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
            // Replaces any previous contents with a new array sized to the whole file.
            m_Bytes = new byte[Fs.Length];
            Fs.Read(m_Bytes, 0, m_Bytes.Length);
            Fs.Close();
        }

        /// <summary>
        /// Constructs a blob from a string
        /// </summary>
        /// <param name="strSource"></param>
        public void BuildFromString(string strSource)
        {
            // Each character becomes two bytes, low byte first, so "Az" becomes 0x41, 0x00, 0x7A,
            // 0x00; a null string throws on Length.
            m_Bytes = new Byte[strSource.Length * 2];
            byte ch1, ch2;
            UInt16 us;

            int nByteIndex = 0;
            int nCount = strSource.Length;
            for (int i = 0; i < nCount; i++)
            {
                us = Convert.ToUInt16(strSource[i]);
                ch1 = LoByte(us);
                ch2 = HiByte(us);

                m_Bytes[nByteIndex] = ch1;
                nByteIndex++;
                m_Bytes[nByteIndex] = ch2;
                nByteIndex++;
            }
        } // BuildFromString

        /// <summary>
        /// Convert the object from Unicode to a string
        /// </summary>
        public string ToUnicodeString()
        {
            string strRet = "";

            if( m_Bytes == null )
                return "";

            if( m_Bytes.Length == 0 )
                return "";

            byte ch1,ch2;
            UInt16 us;
            char ch;

            // The index points at the high byte of each pair, so pairs (0,1), (2,3) and so on are
            // read; with an odd length, such as 3, the last byte has no partner and is skipped.
            int nByteIndex = 1;
            int nCount = m_Bytes.Length;
            while (nByteIndex < nCount)
            {
                ch1 = m_Bytes[nByteIndex - 1];
                ch2 = m_Bytes[nByteIndex];

                us = MakeWord(ch1,ch2);

                ch = Convert.ToChar(us);
                strRet += ch;

                nByteIndex += 2;
            }

            return strRet;
        } // ToUnicodeString


        /// <summary>
        /// Convert to ANSI String
        /// </summary>
        public string ToAnsiString()
        {
            if (m_Bytes == null)
                return "";

            if (m_Bytes.Length == 0)
                return "";

            byte ch1;
            char ch;

            int nSize = m_Bytes.Length;
            int nByteIndex = 0;

            // Capacity and maximum capacity are both one more than the byte count, which suffices
            // because exactly one char is appended per byte.
            StringBuilder sbRet = new StringBuilder(nSize + 1, nSize + 1);
            sbRet.EnsureCapacity(nSize + 1);

            while (nByteIndex < nSize)
            {
                ch1 = m_Bytes[nByteIndex];

                // Each byte maps to the char with the same code, 0 to 255, with no code page
                // applied.
                ch = Convert.ToChar(ch1);
                sbRet.Append(ch);

                nByteIndex += 1;
            }

            return sbRet.ToString();
        } // ToAnsiString


        /// <summary>
        /// The digest is taken over the UTF-16 bytes from BuildFromString, not over any single-byte
        /// encoding, and the 16-byte MD5 result replaces the array.
        /// </summary>
        public void MakeHash(string strSource)
        {
            BuildFromString(strSource);
            MD5CryptoServiceProvider MD5Csp = new MD5CryptoServiceProvider();
            m_Bytes = MD5Csp.ComputeHash(m_Bytes);
        } // MakeHash

        /// <summary>
        /// Hashes the current bytes in place; a null array makes ComputeHash throw.
        /// </summary>
        public void MakeHash()
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            m_Bytes = md5.ComputeHash(m_Bytes);
        } // MakeHash

        public string GetHexString()
        {
            string strRet, str;
            byte byt;

            if (GetSize() == 0)
                return "";

            strRet = "";

            int nByteIndex = 0;
            int nCount = m_Bytes.Length;
            while (nByteIndex < nCount)
            {
                byt = m_Bytes[nByteIndex];
                // {0:x} gives lowercase hex without padding, so 10 prints as "a" and 171 as "ab";
                // every byte, the last included, is followed by a space.
                str = String.Format("{0:x}", byt);
                strRet += str + " ";

                nByteIndex += 1;
            }
            return strRet;
        } // GetHexString

        /// <summary>
        ///		test for empty object		
        /// </summary>
        public bool IsEmpty()
        {
            if (GetSize() == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Lengths are compared through GetSize, so a null blob and an empty one are equal; a null
        /// argument throws.
        /// </summary>
        public bool IsEqual(Blob blob)
        {
            if (blob.GetSize() != GetSize())
                return false;
            int nIndex;
            int nCount = GetSize();
            for (nIndex = 0; nIndex < nCount; nIndex++)
            {
                if (m_Bytes[nIndex] != blob.m_Bytes[nIndex])
                    return false;
            }
            return true;
        } // IsEqual

        /// <summary>
        /// Sets the object to a zero length string
        /// </summary>
        public void SetEmpty()
        {
            Clear();
        }


        /// <summary>
        /// There is no null check here, so a cleared blob makes Convert.ToBase64String throw.
        /// </summary>
        public string GetBase64String()
        {
            return Convert.ToBase64String(m_Bytes);
        }


        /// <summary>
        /// Returns a stream over the bytes of this blob
        /// </summary>
        public Stream WriteToStream()
        {
            // The stream wraps this blob's own array at position 0, and the caller is left to
            // dispose it.
            MemoryStream MS = new MemoryStream(m_Bytes);
            return MS;
        } // WriteToStream


        public void Copy(Blob blobSource)
        {
            // A fresh array keeps the two blobs from sharing bytes afterwards; a source with a
            // null array throws.
            m_Bytes = new byte[blobSource.m_Bytes.Length];
            blobSource.m_Bytes.CopyTo(m_Bytes, 0);
        }
    }
    #endregion

}
