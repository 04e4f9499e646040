using System;
using System.Management;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Class to hold HardDisk info
    /// </summary>
    public class HardDiskInfo
    {
        private ulong _total;
        private ulong _free;

        /// <summary>
        /// Class to hold HardDisk info
        /// </summary>
        public HardDiskInfo(): this(0, 0)
        {
        }
        
        /// <summary>
        /// Class to hold HardDisk info
        /// </summary>
        public HardDiskInfo(ulong total, ulong free)
        {
            _total = total;
            _free = free;
        }

        public void Initialize( )
        {
            _total = 0;
            _free = 0;

            try
            {
                ObjectQuery oQuery = new ObjectQuery("select * from Win32_LogicalDisk where DriveType=3");
                using ( ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(oQuery) )
                {
                    using ( ManagementObjectCollection moCollection = moSearcher.Get() )
                    {
                        foreach ( ManagementObject mo in moCollection )
                        {
                            Object size = mo.GetPropertyValue("Size");
                            Object freeSpace = mo.GetPropertyValue("FreeSpace");
                            _total += size != null ? (UInt64)size : 0;
                            _free += freeSpace != null ? (UInt64)freeSpace : 0;
                        }
                    }
                }
            }
             catch(UnauthorizedAccessException)
             {
                // Catch access denied exceptions from WMI, and return the defaults of 0,0.
                // WMI does not seem to have any way to deny access to queries selectively.
                _total = 0;
                _free = 0;
             }
        }

        /// <summary>
        /// Gets or sets the total hard disk space
        /// </summary>
        public ulong Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }

        /// <summary>
        /// Gets or sets the free hard disk space
        /// </summary>
        public ulong Free
        {
            get
            {
                return _free;
            }
            set
            {
                _free = value;
            }
        }
    }
}
