/*
 * Helpers for byte buffers and fixed-width text fields: they show bytes as hex text, compare an
 * ASCII-encoded string with a byte buffer, and pad or cut strings. Every method is static and
 * keeps no state, so calls can come in any order. The padding and substring methods count widths
 * and offsets in bytes of Encoding.Default, not in characters, so a character that takes two bytes
 * in the default code page also fills two positions of the width.
 */
using System;
using System.Text;

namespace Control.STK
{
    /// <summary>
    /// 位数据校验类 2009/12/24
    /// </summary>
    public class ClsBitDataControl
    {
        /// <summary>
        /// Builds one " 0x"-prefixed, lowercase hex value per byte for the first length bytes, with
        /// no zero padding; for example {0x0A, 0xFF} with length 2 gives " 0xa 0xff". A length
        /// larger than b2.Length throws IndexOutOfRangeException.
        /// </summary>
        public static string GetAsciiString(byte[] b2, int length)
        {
            string retstr = string.Empty;
            for (int i = 0; i < length; i++)
            {
                retstr = retstr + " 0x" + Convert.ToString(b2[i], 16) ;
            }

            return retstr;
        }


        /// <summary>
        /// 对内存进行正向校验比较
        /// </summary>
        /// <param name="command"></param>
        /// <param name="b2"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static int MemoryCompareFore(string command, byte[] b2, int length)
        {
            int retint = 0;
            // When either side is shorter than length and the two lengths differ, the result is
            // the string's character count minus the buffer's byte count, and no content is
            // compared; for example "AB" against a 5-byte buffer with length 4 gives -3.
            if (command.Length < length || b2.Length < length)
            {
                if (command.Length != b2.Length)
                {
                    retint = command.Length - b2.Length;
                    return retint;
                }
            }

            ASCIIEncoding encoding = new ASCIIEncoding();

            byte[] bcommand = encoding.GetBytes(command);


            // Compares at most length bytes and never reads past either array. It returns the
            // difference of the first unequal pair, or 0 when every compared byte matches; for
            // example "ABC" against {0x41, 0x43} with length 2 gives 0x42 - 0x43 = -1.
            int minlen = Math.Min(bcommand.Length, b2.Length);
            minlen = Math.Min(length, minlen);
            for (int i = 0; i < minlen; i++)
            {
                if (bcommand[i] != b2[i])
                {
                    retint = bcommand[i] - b2[i];
                    break;
                }
            }
            return retint;
        }

        /// <summary>
        /// 连续字符右补空格
        /// </summary>
        /// <param name="inputstr">入参</param>
        /// <param name="len">补足长度</param>
        /// <returns>补足后的字符</returns>
        public static string FillString(string inputstr, int len)
        {
            // Measures the input in bytes of the default encoding. Input of len bytes or more is
            // cut to its first len bytes.
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            byte[] byteArray = encoding.GetBytes(inputstr);
            int strLen = byteArray.Length;
            if (strLen >= len)
            {
                return encoding.GetString(byteArray, 0, len);
            }
            string retstr = encoding.GetString(byteArray);
            // Pads on the right to len bytes, for example "AB" with len 5 gives "AB   ".
            retstr += new string(' ', len - strLen);
            return retstr;
        }

        /// <summary>
        /// 连续字符左补空格
        /// </summary>
        /// <param name="inputstr"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string FillStringLeft(string inputstr, int len)
        {
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            byte[] byteArray = encoding.GetBytes(inputstr);
            int strLen = byteArray.Length;
            if (strLen >= len)
            {
                return encoding.GetString(byteArray, 0, len);
            }
            string retstr = encoding.GetString(byteArray);
            // Pads on the left instead, so "AB" with len 5 gives "   AB". Too-long input still
            // keeps its first len bytes.
            retstr = new string(' ', len - strLen) + retstr;
            return retstr;
        }




        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="inputstr"></param>
        /// <param name="start"></param>
        /// <param name="sublen"></param>
        /// <returns></returns>
        public static string getSubString(string inputstr, int start, int sublen)
        {
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            byte[] byteArray = encoding.GetBytes(inputstr);
            int strLen = byteArray.Length;
            // start and sublen are byte offsets. A start at or past the end gives an empty string
            // instead of an exception.
            if (strLen <= start)
            {
                return string.Empty;
            }
            else if (strLen >= start + sublen)
            {
                return encoding.GetString(byteArray, start, sublen);
            }

            else
            {
                // Returns only the bytes that remain; for example a 6-byte string with start 4 and
                // sublen 5 returns bytes 4 and 5.
                return encoding.GetString(byteArray, start, strLen - start);
            }
        }
    }
}
