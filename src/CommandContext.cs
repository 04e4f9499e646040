namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// UI Source that the command is triggered from
    /// Commands may be source dependent
    /// </summary>
    public enum CommandContextUI
    { 
        Application,
        ContextMenu,
        RibbonApplicationMenu,
        RibbonMenu,
        RibbonPanelMenu,
        RibbonButton,
        RibbonLaunchButton,
        RibbonGallery,
        RibbonGroupLauncher,
        StatusBarButton,
        StatusBarMenu,
        QuickAccessToolBar,
        KeyBoardShortCut,
        TaskPane,
        Unknown
    }

    /// <summary>
    /// Class to hold Command Context 
    /// </summary>
    public class CommandContext
    {
        private CommandContextUI _commandContextUI;
        private RibbonTab _ribbonTab;
        private TaskPaneTab _taskPaneTab;
        private string _contextMenu;

        /// <summary>
        /// Class to hold Command Context 
        /// </summary>
        public CommandContext()
        {
            _commandContextUI = CommandContextUI.Unknown;
            _ribbonTab = null;
            _taskPaneTab = null;
        }

        /// <summary>
        /// Class to hold Command Context 
        /// </summary>
        public CommandContext(CommandContextUI contextUI, 
                              string previousTabId,
                              string ribbonTabURI,
                              string ribbonTabID,
                              string TaskPaneTabId,
                              string PreviousTaskPaneTabId,
                              string contextMenu)
        {
            _commandContextUI = contextUI;

            // Initialize the RibbonTab, TaskPaneTab, and ContextMenu
            // If both TabID and TabURI are empty strings, don't bother creating a RibbobTab
            // Otherwise, create one regardless, as want to report empty TabId if that is what we got
            if(!string.IsNullOrEmpty(ribbonTabID) || !string.IsNullOrEmpty(ribbonTabURI))
                _ribbonTab = new RibbonTab(ribbonTabID, ribbonTabURI, previousTabId);
            else
                _ribbonTab = null;

            if( !string.IsNullOrEmpty(contextMenu) )
                _contextMenu = contextMenu;
            else
                _contextMenu = null;

            if( !string.IsNullOrEmpty(TaskPaneTabId) )
                _taskPaneTab = new TaskPaneTab(PreviousTaskPaneTabId, TaskPaneTabId);
            else
                _taskPaneTab = null;
        }

        public CommandContextUI CommandContextUI
        {
            get
            {
                return _commandContextUI;
            }
            set
            {
                _commandContextUI = value;
            }
        }

        public RibbonTab RibbonTab
        {
            get
            {
                return _ribbonTab;
            }
            set
            {
                _ribbonTab = value;
            }
        }

        public string ContextMenu
        {
            get
            {
                return _contextMenu;
            }
            set
            {
                _contextMenu = value;
            }
        }

        public TaskPaneTab TaskPaneTab
        {
            get
            {
                return _taskPaneTab;
            }
            set
            {
                _taskPaneTab = value;
            }
        }
    }
}
