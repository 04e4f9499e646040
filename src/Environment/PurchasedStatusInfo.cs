using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Contains Environment information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    [Guid("E5541FBB-17C5-4878-BD6C-55331C23F419")]
    [ProgId("Elnerex.Library.PurchasedStatusInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PurchasedStatusInfo : IPurchasedStatusInfo
    {
        #region Constructors
        public PurchasedStatusInfo()
            : this(false)
        {
        }

        public PurchasedStatusInfo(bool purchased)
        {
            _purchased = purchased;
        }
        #endregion Constructors

        #region Properties
        public bool PurchasedStatus
        {
            get { return _purchased; }
            set { _purchased = value; }
        }
        #endregion Properties

        #region Private Members
        // Business Rule: If this is true, that means we've purchased.
        private bool _purchased;
        #endregion Private Members
    }
}
