// Stand-in for WMI (System.Management), which Mono does not implement.
// It answers the two queries that Elnerex.UsageLog.Client makes, from this machine:
// Win32_LogicalDisk (a row per fixed, ready drive, as "where DriveType=3" asks) and
// CIM_OperatingSystem (one row, memory in kilobytes from /proc/meminfo).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    /// <summary>
    /// A WQL query.
    /// </summary>
    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }
    }

    /// <summary>
    /// Runs a query against this machine.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(ObjectQuery query)
        {
            _query = query;
        }

        public ManagementObjectCollection Get()
        {
            string query = _query.QueryString;
            if (query.IndexOf("from Win32_LogicalDisk", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return new ManagementObjectCollection(DriveInfo.GetDrives()
                    .Where(drive => drive.DriveType == DriveType.Fixed && drive.IsReady)
                    .Select(drive => new ManagementObject(new Dictionary<string, object>
                    {
                        { "Size", (ulong)drive.TotalSize },
                        { "FreeSpace", (ulong)drive.TotalFreeSpace }
                    })));
            }
            if (query.IndexOf("from CIM_OperatingSystem", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Dictionary<string, ulong> memInfo = File.ReadAllLines("/proc/meminfo")
                    .Select(line => line.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    .ToDictionary(fields => fields[0], fields => ulong.Parse(fields[1]));
                return new ManagementObjectCollection(new[] { new ManagementObject(new Dictionary<string, object>
                {
                    { "TotalVisibleMemorySize", memInfo["MemTotal"] },
                    { "FreePhysicalMemory", memInfo["MemFree"] }
                }) });
            }
            throw new NotSupportedException("The WMI stand-in does not answer: " + query);
        }

        public void Dispose()
        {
        }

        private readonly ObjectQuery _query;
    }

    /// <summary>
    /// The rows a query returned.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects)
        {
            _objects = objects.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        public void Dispose()
        {
        }

        private readonly List<ManagementObject> _objects;
    }

    /// <summary>
    /// One row of a query's answer.
    /// </summary>
    public class ManagementObject
    {
        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            return _properties[propertyName];
        }

        private readonly Dictionary<string, object> _properties;
    }
}
