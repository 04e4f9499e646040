/*
 * Records the active task pane as a single string. The constructor, SetActivePane and the
 * ActivePane setter all write the same field.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the TaskPane information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    [Guid("414B5A53-054E-4801-B20F-E9A55986C724")]
    [ProgId("Elnerex.Library.TaskPaneInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TaskPaneInfo : ITaskPaneInfo
    {
        #region Constructors
        /// <summary>
        /// A default instance has a null ActivePane until a pane name is set.
        /// </summary>
        public TaskPaneInfo()
            : this(null)
        {
        } 

        public TaskPaneInfo(string activePane)
        {
            _activePane = activePane;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Has the same effect as the ActivePane setter. Nothing is checked, so null or an empty
        /// string is stored as given.
        /// </summary>
        public void SetActivePane(string activePane)
        {
            _activePane = activePane;
        }
        #endregion Methods

        #region Properties
        public string ActivePane
        {
            get { return _activePane; }
            set { _activePane = value; }
        }
        #endregion Properties

        #region Private Members
        /// <summary>
        /// This is the only state, and ActivePane and SetActivePane share it.
        /// </summary>
        private string _activePane;
        #endregion Private Members
    }
}
