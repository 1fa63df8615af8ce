// 替身：在没有 WMI（Windows Management Instrumentation）的机器上（如 Debian 的 Mono）代替 System.Management。
// 只有 GetUserInfo 调用的成员，从本机的 /proc 和 /sys 读取信息。
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            // Only these three paths yield instances in this stub; any other path returns an empty
            // collection, unlike the real ManagementClass, which queries WMI and fails on an
            // unknown class.
            if (path == "Win32_Processor")
            {
                moc.Add(new ManagementObject("ProcessorId", GetCpuId()));
            }
            else if (path == "Win32_DiskDrive")
            {
                foreach (string dir in Directory.GetFileSystemEntries("/sys/block"))
                {
                    string name = Path.GetFileName(dir);
                    if (name.StartsWith("loop") || name.StartsWith("ram") || name.StartsWith("zram"))
                        continue;
                    string model = ReadText(Path.Combine(dir, "device/model"));
                    moc.Add(new ManagementObject("Model", model == "" ? name : model));
                }
            }
            else if (path == "Win32_NetworkAdapterConfiguration")
            {
                foreach (string dir in Directory.GetFileSystemEntries("/sys/class/net"))
                {
                    if (Path.GetFileName(dir) == "lo")
                        continue;
                    ManagementObject mo = new ManagementObject("MacAddress", ReadText(Path.Combine(dir, "address")).ToUpper());
                    mo.Properties["IPEnabled"] = new PropertyData { Value = ReadText(Path.Combine(dir, "operstate")) == "up" };
                    moc.Add(mo);
                }
            }
            return moc;
        }

        /// <summary>
        /// 由 /proc/cpuinfo 第一个处理器的识别字段组成 CPU 序列号（x86 或 Arm）
        /// </summary>
        private static string GetCpuId()
        {
            string[] keys = { "vendor_id", "cpu family", "model", "stepping", "CPU implementer", "CPU variant", "CPU part", "CPU revision" };
            Dictionary<string, string> found = new Dictionary<string, string>();
            foreach (string line in File.ReadLines("/proc/cpuinfo"))
            {
                if (line.Trim() == "" && found.Count > 0)
                    break;
                int colon = line.IndexOf(':');
                string key = colon < 0 ? "" : line.Substring(0, colon).Trim();
                if (keys.Contains(key) && !found.ContainsKey(key))
                    found[key] = line.Substring(colon + 1).Trim();
            }
            return string.Join("-", keys.Where(found.ContainsKey).Select(k => found[k]));
        }

        private static string ReadText(string file)
        {
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject : IDisposable
    {
        public ManagementObject(string name, object value)
        {
            Properties[name] = new PropertyData { Value = value };
        }

        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public object this[string name]
        {
            // A missing property name throws KeyNotFoundException in this stub; the real indexer
            // throws ManagementException.
            get { return Properties[name].Value; }
        }

        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection : Dictionary<string, PropertyData>
    {
    }

    public class PropertyData
    {
        public object Value { get; set; }
    }
}
