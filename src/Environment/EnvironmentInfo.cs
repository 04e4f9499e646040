/*
 * Aggregates the environment snapshot that is logged as one Environment event: operating system,
 * physical memory, hard disk, video and application details, plus window, QAT, ribbon,
 * pan-and-zoom, task pane, add-in, purchase and sign-in state. Initialize fills only the first
 * five, creating and initializing each gatherer in turn. The other eleven are set only through the
 * constructor or the property setters. UsageLog.LogStartupEnvironmentInformation creates one,
 * calls Initialize and wraps it in an EventInfo, while UsageLog.LogEnvironment takes an
 * IEnvironmentInfo and applies an as cast to this class, which yields null for any other
 * implementation.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Contains Environment information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    [Guid("1DE8A066-7832-4af0-BA23-6F77E84022AC")]
    [ProgId("Elnerex.Libraries.EnvironmentInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EnvironmentInfo : IEnvironmentInfo
    {
        #region Constructors
        /// <summary>
        /// Passes null for all sixteen parts, so every property stays null until Initialize or a
        /// setter fills it.
        /// </summary>
        public EnvironmentInfo()
            : this(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)
        {
        }

        /// <summary>
        /// The mm arguments feed the MindManager-prefixed properties and the wm arguments the
        /// WorkspaceManager-prefixed ones. The parameter order differs from the field order, so
        /// match arguments by name when editing.
        /// </summary>
        public EnvironmentInfo(OperatingSystemInfo osInfo, PhysicalMemoryInfo memoryInfo,
            HardDiskInfo hdInfo, VideoInfo videoInfo, MindManagerInfo mmInfo, WindowInfo mmWindowInfo,
            WindowInfo wmWindowInfo, QatInfo mmQatInfo, QatInfo wmQatInfo, RibbonInfo mmRibbonInfo,
            RibbonInfo wmRibbonInfo, PanAndZoomInfo panAndZoomInfo, TaskPaneInfo taskPaneInfo, AddInsInfo addInsInfo, 
            PurchasedStatusInfo purchasedStateInfo, AutomaticSignInInfo automaticSignInfo)
        {
            _operatingSystemInfo = osInfo;
            _physicalMemoryInfo = memoryInfo;
            _hardDiskInfo = hdInfo;
            _videoInfo = videoInfo;
            _mindManagerInfo = mmInfo;
            _mmWindowInfo = mmWindowInfo;
            _wmWindowInfo = wmWindowInfo;
            _mmQatInfo = mmQatInfo;
            _wmQatInfo = wmQatInfo;
            _mmRibbonInfo = mmRibbonInfo;
            _wmRibbonInfo = wmRibbonInfo;
            _panAndZoomInfo = panAndZoomInfo;
            _taskPaneInfo = taskPaneInfo;
            _addInsInfo = addInsInfo;
            _purchasedStateInfo = purchasedStateInfo;
            _automaticSignInInfo = automaticSignInfo;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Method performs a best effort technique to gather environment information.
        /// This method will not throw any exceptions since logging must be non-intrusive
        /// and fault tolerant.
        /// </summary>
        public void Initialize()
        {
            // Each of these five parts is replaced with a fresh instance before its Initialize
            // runs, so any values passed to the constructor for them are discarded. There is no
            // local catch here: the fault tolerance described above rests on each part's
            // Initialize handling its own errors, as MindManagerInfo.Initialize does.
            _operatingSystemInfo = new OperatingSystemInfo();
            _operatingSystemInfo.Initialize();

            _physicalMemoryInfo = new PhysicalMemoryInfo();
            _physicalMemoryInfo.Initialize();

            _hardDiskInfo = new HardDiskInfo();
            _hardDiskInfo.Initialize();

            _videoInfo = new VideoInfo();
            _videoInfo.Initialize();

            // MindManagerInfo also creates and initializes its TrialInfo, so trial status is
            // gathered by this same step.
            _mindManagerInfo = new MindManagerInfo();
            _mindManagerInfo.Initialize();
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Every property is a plain get/set pair with no validation, and assigning null simply
        /// drops that part from the snapshot.
        /// </summary>
        public OperatingSystemInfo OperatingSystem
        {
            get { return _operatingSystemInfo; }
            set { _operatingSystemInfo = value; }
        }

        public PhysicalMemoryInfo PhysicalMemory
        {
            get { return _physicalMemoryInfo; }
            set { _physicalMemoryInfo = value; }
        }

        public HardDiskInfo HardDisk
        {
            get { return _hardDiskInfo; }
            set { _hardDiskInfo = value; }
        }

        public VideoInfo Video
        {
            get { return _videoInfo; }
            set { _videoInfo = value; }
        }

        public MindManagerInfo MindManager
        {
            get { return _mindManagerInfo; }
            set { _mindManagerInfo = value; }
        }

        /// <summary>
        /// The window, QAT and ribbon parts come in MindManager and WorkspaceManager pairs of the
        /// same info types. Nothing in this class fills them.
        /// </summary>
        public WindowInfo MindManagerWindow
        {
            get { return _mmWindowInfo; }
            set { _mmWindowInfo = value; }
        }

        public WindowInfo WorkspaceManagerWindow
        {
            get { return _wmWindowInfo; }
            set { _wmWindowInfo = value; }
        }

        public AddInsInfo AddInsInfo
        {
            get { return _addInsInfo; }
            set { _addInsInfo = value; }
        }

        public QatInfo MindManagerQat
        {
            get { return _mmQatInfo; }
            set { _mmQatInfo = value; }
        }

        public QatInfo WorkspaceManagerQat
        {
            get { return _wmQatInfo; }
            set { _wmQatInfo = value; }
        }

        public RibbonInfo MindManagerRibbon
        {
            get { return _mmRibbonInfo; }
            set { _mmRibbonInfo = value; }
        }

        public RibbonInfo WorkspaceManagerRibbon
        {
            get { return _wmRibbonInfo; }
            set { _wmRibbonInfo = value; }
        }

        public PanAndZoomInfo PanAndZoom
        {
            get { return _panAndZoomInfo; }
            set { _panAndZoomInfo = value; }
        }

        public PurchasedStatusInfo PurchasedState
        {
            get { return _purchasedStateInfo; }
            set { _purchasedStateInfo = value; }
        }

        public AutomaticSignInInfo AutomaticSignIn
        {
            get { return _automaticSignInInfo; }
            set { _automaticSignInInfo = value; }
        }

        public TaskPaneInfo TaskPane
        {
            get { return _taskPaneInfo; }
            set { _taskPaneInfo = value; }
        }
        #endregion Properties

        #region Private Members
        /// <summary>
        /// Fields are declared in a different order from the constructor parameters. Each field
        /// maps to exactly one property.
        /// </summary>
        private OperatingSystemInfo _operatingSystemInfo;
        private PhysicalMemoryInfo _physicalMemoryInfo;
        private HardDiskInfo _hardDiskInfo;
        private VideoInfo _videoInfo;
        private MindManagerInfo _mindManagerInfo;
        private WindowInfo _mmWindowInfo;
        private WindowInfo _wmWindowInfo;
        private AddInsInfo _addInsInfo;
        private QatInfo _mmQatInfo;
        private QatInfo _wmQatInfo;
        private RibbonInfo _mmRibbonInfo;
        private RibbonInfo _wmRibbonInfo;
        private PanAndZoomInfo _panAndZoomInfo;
        private PurchasedStatusInfo _purchasedStateInfo;
        private TaskPaneInfo _taskPaneInfo;
        private AutomaticSignInInfo _automaticSignInInfo;
        #endregion Private Members
    }
}
