using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Contains PanAndZoom information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    [Guid("09F312C6-9B0F-457e-B523-C39B81B3C36D")]
    [ProgId("Elnerex.Library.PanAndZoomInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PanAndZoomInfo : IPanAndZoomInfo
    {
        #region Constructors
        public PanAndZoomInfo()
            : this(false)
        {
        }

        public PanAndZoomInfo(bool visible)
        {
            _visible = visible;
        }
        #endregion Constructors

        #region Properties
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        #endregion Properties

        #region Private Members
        private bool _visible;
        #endregion Private Members
    }
}
