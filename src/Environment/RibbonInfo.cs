using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the Ribbon information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    [Guid("F95D57F5-E131-4ef8-8A9A-42AB1E29AE7F")]
    [ProgId("Elnerex.Library.RibbonInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RibbonInfo : IRibbonInfo
    {
        #region Constructors
        public RibbonInfo()
            : this(WindowState.Normal)
        {
        }

        public RibbonInfo(WindowState state)
        {
            _state = state;
        }
        #endregion Constructors

        #region Methods
        public void SetState(WindowState state)
        {
            _state = state;
        }
        #endregion Methods

        #region Properties
        public WindowState State
        {
            get { return _state; }
            set { _state = value; }
        }
        #endregion Properties

        #region Private Members
        private WindowState _state;
        #endregion Private Members
    }
}
