using System;
using System.Management;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the Physical Memory information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    public class PhysicalMemoryInfo
    {
        #region Constructors
        /// <summary>
        /// Required by XmlSerializer, which needs a public parameterless constructor. Both values
        /// stay 0 until Initialize runs, so 0 means "not measured".
        /// </summary>
        public PhysicalMemoryInfo()
            : this(0, 0)
        {
        }

        public PhysicalMemoryInfo(ulong total, ulong free)
        {
            _total = total;
            _free = free;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Will not throw any exceptions, since logging must
        /// be non-intrusive and fault tolerant.
        /// </summary>
        public void Initialize()
        {
            // Reset first because the loop adds with +=. Without it, a second call would add the
            // new readings to the old ones.
            _total = 0;
            _free = 0;

            try
            {
                ObjectQuery physicalMemoryQuery = new ObjectQuery("select * from CIM_OperatingSystem");

                using (ManagementObjectSearcher memoryObjectSearcher = new ManagementObjectSearcher(
                    physicalMemoryQuery))
                {
                    using (ManagementObjectCollection collection = memoryObjectSearcher.Get())
                    {
                        foreach (ManagementObject managementObject in collection)
                        {
                            // These casts unbox, so they only succeed while WMI returns these
                            // values as UInt64. A null value counts as 0.
                            object total = managementObject.GetPropertyValue("TotalVisibleMemorySize");
                            object free = managementObject.GetPropertyValue("FreePhysicalMemory");

                            _total += (total != null ? (ulong)total : 0);
                            _free += (free != null ? (ulong)free : 0);
                        }
                    }
                }

                // WMI pumps these in KB Amounts.
                _total *= 1024;
                // The scaling runs once, after all instances are summed. For example, 8,388,608 KB
                // becomes 8,589,934,592 bytes.
                _free *= 1024;
            }
            catch (UnauthorizedAccessException)
            {
                // This exception is thrown if the machine is joined to a
                // domain.
                _total = 0;
                // An access failure reports 0 for both, the same as an unmeasured value.
                _free = 0;
            }
        }
        #endregion Methods

        #region Properties
        public ulong Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public ulong Free
        {
            get { return _free; }
            set { _free = value; }
        }
        #endregion Properties

        #region Private Members
        private ulong _total;
        private ulong _free;
        #endregion Private Members
    }
}
