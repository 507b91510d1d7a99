// Stand-in for System.Management (WMI), which Windows has and these Linux machines do not
// (Mono's System.Management only throws NotImplementedException). It lives in the
// Rennefen.Stubs assembly and has only the members src/Program.cs, src/CommonFunctions.9.cs
// and src/CommonFunctions.10.cs call. It answers three WMI queries from this machine:
//   Win32_NetworkAdapterConfiguration -> MacAddress of the first up, non-loopback interface
//   win32_logicaldisk.deviceid="X:"   -> VolumeSerialNumber of the volume holding the
//                                        current directory (its device id from /proc/self/mountinfo)
//   Win32_ComputerSystemProduct       -> UUID from /sys/class/dmi/id/product_uuid or /etc/machine-id
// Any other query gives an empty collection.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ObjectQuery
    {
        internal readonly string Text;

        public ObjectQuery(string query)
        {
            Text = query ?? "";
        }
    }

    public class ManagementBaseObject
    {
        internal Dictionary<string, object> Properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            Properties = properties;
        }

        /// <summary>A property that does not exist throws ManagementException; one without a value gives null.</summary>
        public object this[string propertyName]
        {
            get
            {
                Dictionary<string, object> properties = GetProperties();
                object value;
                if (propertyName == null || !properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found");
                return value;
            }
        }

        internal virtual Dictionary<string, object> GetProperties()
        {
            return Properties;
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        private readonly string path;

        public ManagementObject(string path) : base(null)
        {
            this.path = path ?? "";
        }

        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }

        /// <summary>Binds the object to what its path names on this machine.</summary>
        public void Get()
        {
            Properties = Wmi.ObjectFromPath(path);
        }

        internal override Dictionary<string, object> GetProperties()
        {
            if (Properties == null)
                Get();
            return Properties;
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString ?? "";
        }

        public ManagementObjectSearcher(ObjectQuery query)
        {
            this.query = query == null ? "" : query.Text;
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(Wmi.Query(query));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> objects;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objects)
            {
                this.objects = objects;
            }

            public ManagementBaseObject Current
            {
                get
                {
                    if (index < 0 || index >= objects.Count)
                        throw new InvalidOperationException();
                    return objects[index];
                }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                if (index < objects.Count)
                    index++;
                return index < objects.Count;
            }

            public void Reset()
            {
                index = -1;
            }

            /// <summary>
            /// Empty here, while the System.Management enumerator's Dispose releases the underlying
            /// WMI enumeration.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }

    /// <summary>Answers the queries from this machine.</summary>
    internal static class Wmi
    {
        internal static List<ManagementObject> Query(string query)
        {
            List<ManagementObject> result = new List<ManagementObject>();
            // Only the class name after "from" is read, so the select list and any where clause
            // have no effect. At most one object comes back here, while WMI filters by the where
            // clause and returns one object per matching instance.
            Match m = Regex.Match(query, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase);
            string wmiClass = m.Success ? m.Groups[1].Value.ToLowerInvariant() : "";

            if (wmiClass == "win32_networkadapterconfiguration")
            {
                string mac = MacAddress();
                if (mac != null)
                    result.Add(Single("MacAddress", mac));
            }
            else if (wmiClass == "win32_computersystemproduct")
            {
                string uuid = ReadTrimmed("/sys/class/dmi/id/product_uuid") ?? ReadTrimmed("/etc/machine-id");
                if (uuid != null)
                    result.Add(Single("UUID", uuid));
            }
            return result;
        }

        internal static Dictionary<string, object> ObjectFromPath(string path)
        {
            // The drive in the path is ignored: any win32_logicaldisk path gives the volume
            // holding the current directory, while WMI answers for the named drive.
            if (path.TrimStart().StartsWith("win32_logicaldisk", StringComparison.OrdinalIgnoreCase))
                return Single("VolumeSerialNumber", VolumeSerialNumber()).Properties;
            throw new ManagementException("Not found");
        }

        private static ManagementObject Single(string name, object value)
        {
            Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            properties[name] = value;
            return new ManagementObject(properties);
        }

        private static string MacAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                byte[] bytes = nic.GetPhysicalAddress().GetAddressBytes();
                if (bytes.Length == 0)
                    continue;
                return string.Join(":", bytes.Select(b => b.ToString("X2")));
            }
            return null;
        }

        /// <summary>
        /// The device id (major:minor) of the mount holding the current directory, as 8 hex
        /// digits (4 for major, 4 for minor); null when /proc/self/mountinfo cannot be read.
        /// </summary>
        private static string VolumeSerialNumber()
        {
            string cwd = Directory.GetCurrentDirectory();
            string[] lines;
            try
            {
                lines = File.ReadAllLines("/proc/self/mountinfo");
            }
            catch (Exception)
            {
                return null;
            }

            string best = null;
            int bestLength = -1;
            foreach (string line in lines)
            {
                // id parent major:minor root mountpoint options ...
                string[] fields = line.Split(' ');
                if (fields.Length < 5)
                    continue;
                string mountPoint = Unescape(fields[4]);
                bool holds = cwd == mountPoint
                    || cwd.StartsWith(mountPoint.TrimEnd('/') + "/", StringComparison.Ordinal);
                // Later lines are mounted on top of earlier ones, so the last longest match wins.
                if (holds && mountPoint.Length >= bestLength)
                {
                    best = fields[2];
                    bestLength = mountPoint.Length;
                }
            }
            if (best == null)
                return null;

            string[] parts = best.Split(':');
            uint major, minor;
            if (parts.Length != 2 || !uint.TryParse(parts[0], out major) || !uint.TryParse(parts[1], out minor))
                return null;
            return (major & 0xFFFF).ToString("X4") + (minor & 0xFFFF).ToString("X4");
        }

        // mountinfo writes space, tab, newline and backslash in paths as \ooo octal escapes.
        private static string Unescape(string field)
        {
            return Regex.Replace(field, @"\\([0-7]{3})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 8)).ToString());
        }

        private static string ReadTrimmed(string file)
        {
            try
            {
                string text = File.ReadAllText(file, Encoding.ASCII).Trim();
                return text.Length == 0 ? null : text;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
