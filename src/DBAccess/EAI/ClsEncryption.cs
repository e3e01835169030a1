/*
 * Static helpers that turn a string into DES ciphertext written as uppercase hex, turn such hex
 * back into text, and make MD5 digests in hex. Encrypt and Decrypt hold matching key and IV arrays
 * and both use Encoding.Default for the text, so a hex string decodes to the same text only under
 * the same default code page. Both catch every exception and return their input unchanged, so a
 * caller sees a failure only as an unchanged result.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Security.Cryptography;
 
namespace DBAccess.EAI
{
    /// <summary>
    /// 加密解密类
    /// </summary>
    public class ClsEncryption
    {
        /// <summary>
        /// Every member is static, so no instance is needed to use this class.
        /// </summary>
        public ClsEncryption()
        {
        }

        #region 加密解密类
        /// <summary>
	/// 加密
	/// </summary>
	public static string Encrypt(string sToEncrypt)
	{
		// Both arrays are 8 bytes, the DES key and block size. Decrypt holds its own copies, and
		// the two pairs must stay equal for round trips to work.
		byte[] key={0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08};
		byte[] iv={0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08};
		DESCryptoServiceProvider deswrap=new DESCryptoServiceProvider();
		try
		{
			//将字符串转换为数据              
			byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(sToEncrypt);
			//对称des加密
			deswrap.Key=key;
			deswrap.IV=iv;
			//创建des加密或者变化器
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, deswrap.CreateEncryptor(), 
				CryptoStreamMode.Write);
			cs.Write(inputByteArray, 0, inputByteArray.Length);
			// FlushFinalBlock writes the last padded block; without it the tail of the ciphertext
			// never reaches ms. With the default PKCS7 padding the output is always a whole number
			// of 8-byte blocks, so a 5-byte input gives 8 bytes, or 16 hex characters.
			cs.FlushFinalBlock();
			//将加密后的密文转换为字符串
			StringBuilder ret = new StringBuilder();
			foreach(byte b in ms.ToArray())
			{
				// Two uppercase hex digits per byte, which is the format Decrypt parses.
				ret.AppendFormat("{0:X2}", b);
			}
			return ret.ToString();
		}
		catch
		{
			// error! return the original string:
			return sToEncrypt;
		}
		finally
		{
			deswrap = null;
		}
        }


        /// <summary>
        /// 解密
        /// </summary>
        public static string Decrypt(string sToDecrypt)
        {
            byte[] key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] iv = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            DESCryptoServiceProvider deswrap = new DESCryptoServiceProvider();
            try
            {
                //字符串转换为byte数组
                byte[] inputByteArray = new Byte[sToDecrypt.Length / 2];
                int x, i;
                // Each pair of hex characters becomes one byte. An odd trailing character is
                // ignored, and a pair that is not hex throws FormatException, which the catch
                // turns into returning the input.
                for (x = 0; x < sToDecrypt.Length / 2; x++)
                {
                    i = (Convert.ToInt32(sToDecrypt.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }
                //创建解密对称加密器
                deswrap.Key = key;
                deswrap.IV = iv;
                //创建des解密或者转换器
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, deswrap.CreateDecryptor(),
                    CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // Decryption checks and strips the padding here. A wrong key or damaged ciphertext
                // throws CryptographicException, and the catch handles it like any other error.
                cs.FlushFinalBlock();
                return System.Text.Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                // error! return the original encrypted string:
                return sToDecrypt;
            }
            finally
            {
                deswrap = null;
            }
        }

        /// <summary>
        /// 讲输入字符串取得相应的MD5 HASH密钥
        /// </summary>
        public static string StringToMD5Hash(string inputString)
        {
            MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Uses ASCII, so any character outside ASCII becomes '?' before hashing, and such
            // strings can share a digest. The result is 32 lowercase hex characters.
            byte[] bs = System.Text.Encoding.ASCII.GetBytes(inputString);
            bs = x.ComputeHash(bs);
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (byte b in bs)
            {
                s.AppendFormat("{0:x2}", b);
            }
            return s.ToString();
        }

        /// <summary>
        /// 讲输入字符串取得相应的MD5 HASH密钥(16位)
        /// </summary>
        public static string StringToMD5Hash16(string ConvertString)
        {
            MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
            // Uses Encoding.Default rather than ASCII and takes digest bytes 4 to 11. BitConverter
            // writes them as dash-separated uppercase pairs, and removing the dashes leaves 16
            // uppercase hex characters. For ASCII input these equal characters 8 to 23 of
            // StringToMD5Hash, in upper case.
            string t2 = BitConverter.ToString(md.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");

            return t2;

        }

        #endregion
    }
}
