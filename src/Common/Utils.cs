/*
 * Offers static string helpers and two private instance helpers. MD5 turns a string's UTF-8 bytes
 * into a lowercase hex digest. GetSubString cuts a string by its byte count in Encoding.Default,
 * taking one extra byte so a two-byte character is not split, and adds a tail marker when text was
 * dropped. If the string holds a character in the ranges its comment marks as Japanese or Korean,
 * it cuts by character count instead. GetSnKey reads the last line of a key file, and IsNumberic
 * tests whether a string parses as an integer.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZalbeRio.Common
{
    public class Utils
    {
        /// <summary>
        /// get the MD5 of a string
        /// </summary>
        public static string MD5(string str)
        {
            byte[] b = Encoding.UTF8.GetBytes(str);
            b = new MD5CryptoServiceProvider().ComputeHash(b);
            string ret = "";
            for (int i = 0; i < b.Length; i++)
                ret += b[i].ToString("x").PadLeft(2, '0');
            return ret;
        }

        /// <summary>
        /// 获取字符串的一部分
        /// </summary>
        /// <param name="p_SrcString"></param>
        /// <param name="p_Length"></param>
        /// <param name="p_TailString"></param>
        /// <returns></returns>
        public static string GetSubString(string p_SrcString, int p_Length, string p_TailString)
        {
            // Cuts from position 0.
            return GetSubString(p_SrcString, 0, p_Length, p_TailString);
        }

        /// <summary>
        /// 获取字符串的一部分
        /// </summary>
        /// <param name="p_SrcString">要检查的字符串</param>
        /// <param name="p_StartIndex">起始位置</param>
        /// <param name="p_Length">截取长度</param>
        /// <param name="p_TailString">用于替换的字符串</param>
        /// <returns>截取后的字符串</returns>
        public static string GetSubString(string p_SrcString, int p_StartIndex, int p_Length, string p_TailString)
        {
            string myResult = p_SrcString;

            byte[] myUtf8Bytes = System.Text.Encoding.UTF8.GetBytes(p_SrcString);
            char[] myChar = System.Text.Encoding.UTF8.GetChars(myUtf8Bytes);

            foreach (char c in myChar)
            {
                //当是日文或韩文时(注:中文的范围:\u4e00 - \u9fa5, 日文在\u0800 - \u4e00, 韩文为\xAC00-\xD7A3)
                if ((c > '\u0800' && c < '\u4e00') || (c > '\xAC00' && c < '\xD7A3'))
                {
                    //当截取的起始位置超出字符串长度时
                    if (p_StartIndex >= p_SrcString.Length)
                    {
                        return "";
                    }
                    return p_SrcString.Substring(p_StartIndex,
                        (p_Length + p_StartIndex > p_SrcString.Length) ? (p_SrcString.Length - p_StartIndex) : p_Length);
                }
            }

            // A negative length returns the source unchanged, as does a start at or past the byte
            // length.
            if (p_Length >= 0)
            {
                byte[] myBytes = System.Text.Encoding.Default.GetBytes(p_SrcString);

                //当字符串长度大于起始位置
                if (myBytes.Length > p_StartIndex)
                {
                    int myEndIndex = myBytes.Length;

                    //当要截取的长度在字符串的有效范围内
                    if (myBytes.Length > p_StartIndex + p_Length)
                    {
                        myEndIndex = p_Length + p_StartIndex;
                    }
                    //否则只取到字符串的结尾
                    else
                    {
                        p_Length = myBytes.Length - p_StartIndex;
                        // The cut reaches the end, so nothing is dropped and no tail marker is
                        // added.
                        p_TailString = "";
                    }

                    int myRealLength = p_Length;
                    int[] CPCount = new int[p_Length];
                    byte[] myResultBytes = null;

                    //用于标识当前字符已截取的字节数
                    int n = 0;

                    // Through a run of bytes above 127, n marks them 1, 2, 1, 2 in turn, and any
                    // lower byte is marked 0, so a 1 means the first byte of a two-byte pair.
                    for (int i = p_StartIndex; i < myEndIndex; i++)
                    {
                        if (myBytes[i] > 127)
                        {
                            n++;
                            if (n == 3)
                                n = 1;
                        }
                        else
                        {
                            n = 0;
                        }

                        CPCount[i - p_StartIndex] = n;
                    }

                    //最后一个字节只截取了汉字的一半时多取一个字节
                    if (p_Length > 0 && myEndIndex < myBytes.Length && myBytes[myEndIndex - 1] > 127 && CPCount[p_Length - 1] == 1)
                        myRealLength = p_Length + 1;

                    myResultBytes = new byte[myRealLength];
                    //将所截取的字节填充到数组里
                    Array.Copy(myBytes, p_StartIndex, myResultBytes, 0, myRealLength);
                    //得到截取字符串
                    myResult = System.Text.Encoding.Default.GetString(myResultBytes);
                    myResult += p_TailString;
                }
            }
            return myResult;
        }

        #region 序列号

        string GetSnKey()
        {
            // Looks for lib\sn.key under the application base directory, and a missing file yields
            // an empty string.
            string snstr = AppDomain.CurrentDomain.BaseDirectory + "\\lib\\sn.key";
            if (!File.Exists(snstr))
            {
                return string.Empty;
            }
            string sk =string.Empty;
            using (StreamReader sr = new StreamReader(snstr))
            {
                string key;
                // Each line replaces the one before, so the last line wins, and an empty file
                // leaves the empty string.
                while ((key = sr.ReadLine()) != null)
                {
                    sk = key;
                }
            }
            return sk;
        }

        /// <summary>
        /// 判断字符串是否为整数
        /// </summary>
        /// <param name="oText">要检查的字符串</param>
        /// <returns></returns>
        private bool IsNumberic(string oText)
        {
            try
            {
                // Text that is not an integer or is outside the Int32 range throws and gives
                // false, while a null string converts to 0 and gives true.
                Convert.ToInt32(oText);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
