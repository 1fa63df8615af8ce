/*
 * Reads hardware values through WMI queries and derives a machine code from the processor value.
 * Each query falls back to "DEFAULT" if it throws. The static readers are independent of each
 * other. The instance method OrderNo calls GetCpuNo, normalizes the result and hashes it with the
 * private md5 helper, then strips the separators that helper leaves in.
 */
using System;
using System.Management;
using System.Text;

namespace ZalbeRio.Common
{
    public class GetUserInfo
    {
        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        /// <returns></returns>
        public static string GetCpuNo()
        {
            // "DEFAULT" is kept when no instance has a non-empty value or the query fails.
            string strCpuNo = "DEFAULT";

            try
            {

                string str = "";
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                // With several processors each pass overwrites str, so the last instance wins; a
                // null ProcessorId throws on ToString and lands in the catch.
                foreach (ManagementObject mo in moc)
                {
                    //   获取CPU序列号代码     
                    str = mo.Properties["ProcessorId"].Value.ToString();
                }
                if (str != "")
                {
                    strCpuNo = str;
                }
                return strCpuNo;
            }
            catch
            {
                return strCpuNo;
            }
        }

        /// <summary>
        /// 获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskNo()
        {
            string strHardDiskNo = "DEFAULT";

            try
            {
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // This reads the Model property, and the last drive enumerated wins; with no
                    // drives the result stays "DEFAULT".
                    strHardDiskNo = (string)mo.Properties["Model"].Value;
                }
                return strHardDiskNo;
            }
            catch
            {
                return strHardDiskNo;
            }
        }

        /// <summary>
        /// 获取网卡地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacCarNo()
        {
            try
            {
                ManagementClass mc;
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                //MAC地址
                string strMac = string.Empty;
                foreach (ManagementObject mo in moc)
                {
                    // Only adapters with IPEnabled true contribute and the last one wins; if there
                    // are none the result is an empty string, not "DEFAULT".
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        strMac = mo["MacAddress"].ToString();
                    }
                    mo.Dispose();
                }
                return strMac;
            }
            catch
            {
                return "DEFAULT";
            }

        }

        public string OrderNo()
        {
            // For example, a processor value "ab-c1" becomes "ABC1" before hashing.
            string strno = md5(GetCpuNo().ToUpper().Replace("-", String.Empty));
            // Removing the hyphens from the hash text leaves 32 uppercase hex characters.
            return strno.Replace("-", String.Empty);
        }

        private string md5(string str)
        {
            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            var buffer = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str));

            // The 16-byte digest becomes uppercase hex pairs joined by hyphens, 47 characters in
            // all.
            return BitConverter.ToString(buffer);
        }
    }
}
