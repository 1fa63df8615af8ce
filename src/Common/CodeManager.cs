/*
 * Manages a registration file named data.dat in the application's base directory. An order code is
 * derived from the machine code, and a registration code from a fixed key list, each by DES
 * encoding, then MD5, then upper-casing. NewRegedit writes the computed registration code to the
 * file, and CheckIsRegedit recomputes it and compares it with the file's contents. IsNewMatch
 * accepts a code the user entered and writes the file when it matches. All state is static, and
 * the static constructor sets the file name before RegFileName can be read.
 */
namespace ZalbeRio.Common
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;

    public class CodeManager
    {
        private static int OrderCodeLength = 0x10;
        private static string fileName;
        private static string[] PassWordEncryptKey = new string[] { "KEY_PART_1", "KEY_PART_2", "KEY_PART_3", "KEY_PART_4", "ENCRYPT_KEY", "KEY_PART_6", "KEY_PART_7", "KEY_PART_8" };
        private static string EncryptKey = "ENCRYPT_KEY";
        private const string DefaultMachineCode = "DEFAULT_MACHINE_CODE";

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CodeManager()
        {
            fileName = "data.dat";
        }

        private static string RegFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is plain string concatenation, so the path depends on BaseDirectory already
                // ending with a directory separator.
                return AppDomain.CurrentDomain.BaseDirectory + fileName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckRegeditCode(string regeditCode)
        {
            // The check only rejects null or empty input; any other string passes.
            if (string.IsNullOrEmpty(regeditCode))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckOrderCode(string orderCode)
        {
            if (string.IsNullOrEmpty(orderCode))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewRegeditOrderCode()
        {
            string machineCode = GetUserInfo.GetMacCarNo();
            // A missing machine code falls back to a fixed constant, so an order code is still
            // produced.
            if (string.IsNullOrEmpty(machineCode))
            {
                machineCode = DefaultMachineCode;
            }
            string encoded = DES.Encode(machineCode, EncryptKey);
            string hash = Utils.MD5(encoded);
            return hash.ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewRegeditCode(string orderCode)
        {
            StringBuilder builder = new StringBuilder();
            string[] keys = PassWordEncryptKey;
            // Each key part is DES-encoded with EncryptKey and then hashed with MD5, and the
            // hashes are appended in array order; the whole string is upper-cased at the end.
            for (int i = 0; i < keys.Length; i++)
            {
                string part = DES.Encode(keys[i], EncryptKey);
                part = Utils.MD5(part);
                // The hash serves as a format string with no arguments, so it is appended
                // unchanged as long as it holds no brace characters.
                builder.AppendFormat(part, new object[0]);
            }
            return builder.ToString().ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckIsRegedit()
        {
            if (!File.Exists(RegFileName))
            {
                return false;
            }
            string savedCode;
            using (StreamReader reader = new StreamReader(RegFileName, Encoding.UTF8))
            {
                savedCode = reader.ReadToEnd();
                reader.Close();
            }
            if (string.IsNullOrEmpty(savedCode))
            {
                return false;
            }
            string orderCode = GetNewRegeditOrderCode();
            string regeditCode = GetNewRegeditCode(orderCode);
            // Equals compares ordinally and case-sensitively, so the file must hold exactly the
            // upper-cased code with no extra whitespace or newline.
            if (savedCode.Equals(regeditCode))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NewRegedit()
        {
            // The old file is deleted before the new code is written.
            if (File.Exists(RegFileName))
            {
                File.Delete(RegFileName);
            }
            using (StreamWriter writer = new StreamWriter(RegFileName, false, Encoding.UTF8))
            {
                string newRegeditOrderCode = GetNewRegeditOrderCode();
                string newRegeditCode = GetNewRegeditCode(newRegeditOrderCode);
                writer.Write(newRegeditCode);
                writer.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNewMatch(string orderCode, string regeditCode)
        {
            orderCode = GetNewRegeditOrderCode();
            // On a match, the registration file is written so that later CheckIsRegedit calls find
            // the same code.
            if (GetNewRegeditCode(orderCode).Equals(regeditCode))
            {
                NewRegedit();
                return true;
            }
            return false;
        }
    }
}
