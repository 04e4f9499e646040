/*
 * Holds a ribbon tab's identity for logging: its id, its URI and the id of the tab shown before
 * it. All three are plain strings that start as null and have public setters.
 */
namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// Tracks and logs information about RibbonTab.
    /// </summary>
    public class RibbonTab
    {
        #region Constructors
        public RibbonTab()
        {
            _uri = null;
            _id = null;
            _previousId = null;
        }

        /// <summary>
        /// Arguments come as id, uri, previous id, which differs from the field order below.
        /// </summary>
        public RibbonTab(string id, string uri, string previousid)
        {
            _uri = uri;
            _id = id;
            _previousId = previousid;
        }
        #endregion Constructors

        #region Properties
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Uri
        {
            get { return _uri; }
            set { _uri = value; }
        }

        public string PreviousId
        {
            get { return _previousId; }
            set { _previousId = value; }
        }
        #endregion Properties

        #region Private Members
        private string _previousId;
        private string _id;
        private string _uri;
        #endregion Private Members
    }
}
