using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the MindManager information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    [Guid("88CE9FA0-E106-4c67-8168-1463241A3DFA")]
    [ProgId("Elnerex.Library.WindowInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WindowInfo : IWindowInfo
    {
        #region Constructors
        public WindowInfo()
            : this(WindowState.Normal)
        {
        }

        public WindowInfo(WindowState state)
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
