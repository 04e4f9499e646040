/*
 * Records a task pane tab switch as the current tab id and the previous one, both null by default.
 */
namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// Tracks and logs information about a Task Pane Tab.
    /// </summary>
    public class TaskPaneTab
    {
        #region Constructors
        public TaskPaneTab()
        {
            _previousId = null;
            _id = null;
        }

        /// <summary>
        /// Takes the previous id first and the current id second, the reverse of the property
        /// order, so callers must not swap them.
        /// </summary>
        public TaskPaneTab(string previousId, string id)
        {
            _previousId = previousId;
            _id = id;
        }
        #endregion Constructors

        #region Properties
        public string Id
        {
            get { return _id; }
            set { _id = value; }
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
        #endregion Private Members
    }
}
