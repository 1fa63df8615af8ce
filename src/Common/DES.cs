/*
 * Encrypts with DES using the key's first 8 characters as both key and IV, so the same text and
 * key always give the same Base64 output. The key needs at least 8 characters, which must encode
 * to 8 UTF-8 bytes.
 */
using System;
using System.Text;

namespace ZalbeRio.Common
{
    public class DES
    {
        /// <summary>
        /// DES加密，密钥和向量取key的前8个字符，返回Base64字符串
        /// </summary>
        public static string Encode(string str, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            byte[] data = Encoding.UTF8.GetBytes(str);
            using (System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create())
            {
                return Convert.ToBase64String(des.CreateEncryptor(keyBytes, keyBytes).TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
