/*
 * Checks that UsageLog writes each field of a logged command, keeps only command-type events and
 * records a supplied environment. Each test runs its calls between Start and Dispose, then reads
 * the XML back from the log folder. LogFolderTest points that folder at a fresh temporary folder
 * and restores the registry afterwards, so each test sees only its own entries, starting with the
 * Startup command that Start logs.
 */
using System.Linq;
using System.Xml.Linq;
using Elnerex.UsageLog.Client.Environment;
using Xunit;

namespace Elnerex.UsageLog.Client.Tests
{
    /// <summary>
    /// Commands, events and the host's environment, logged through
    /// UsageLog as MindManager calls it.
    /// </summary>
    public class CommandLoggingTests : LogFolderTest
    {
        [Fact]
        public void LogCommandEvent_LogsEveryField()
        {
            // The file is read only after the using block ends: with the default buffer of 10
            // entries, the entries logged here can still be in memory until Dispose.
            using (UsageLog usageLog = new UsageLog())
            {
                usageLog.Start();
                // Every argument is distinct, so each assertion below can tell which parameter
                // landed in which element; true and "fr" check the keyboard flag and the language.
                usageLog.LogCommandEvent("Insert.Topic", "Insert Topic", "Button.InsertTopic", "Home Ribbon",
                    CommandContextUI.RibbonButton, "TabHome", "mm://ribbon/home", "TabInsert",
                    "PaneLibrary", "PaneMapParts", "TopicMenu", true, "fr");
            }

            // Last, because Start already logged the Startup command ahead of this one.
            XElement command = ReadCommands().Last();
            XElement context = command.Element("CommandContext");
            Assert.Equal("Insert.Topic", (string)command.Element("ID"));
            Assert.Equal("Insert Topic", (string)command.Element("Name"));
            Assert.Equal("Button.InsertTopic", (string)command.Element("SourceID"));
            Assert.Equal("Home Ribbon", (string)command.Element("SourceName"));
            Assert.Equal("RibbonButton", (string)context.Element("CommandContextUI"));
            // The exact element names are pinned here, including ID under RibbonTab against Id
            // under TaskPaneTab; renaming either breaks these checks.
            Assert.Equal("TabHome", (string)context.Element("RibbonTab").Element("ID"));
            Assert.Equal("mm://ribbon/home", (string)context.Element("RibbonTab").Element("Uri"));
            Assert.Equal("TabInsert", (string)context.Element("RibbonTab").Element("PreviousId"));
            Assert.Equal("PaneLibrary", (string)context.Element("TaskPaneTab").Element("Id"));
            Assert.Equal("PaneMapParts", (string)context.Element("TaskPaneTab").Element("PreviousId"));
            Assert.Equal("TopicMenu", (string)context.Element("ContextMenu"));
            // The flag is expected as lowercase "true".
            Assert.Equal("true", (string)command.Element("KeyBoardUsed"));
            Assert.Equal("fr", (string)command.Element("Language"));
        }

        [Fact]
        public void LogEvent_LogsCommandEvents_IgnoresGeneralEvents()
        {
            // Only the UI kind is set; the six nulls leave every tab and menu field empty.
            CommandContext context = new CommandContext(CommandContextUI.QuickAccessToolBar,
                null, null, null, null, null, null);
            using (UsageLog usageLog = new UsageLog())
            {
                usageLog.Start();
                // Logged as General, so it must not reach the file; only the Command-typed call
                // below does.
                usageLog.LogEvent(EventType.General, new CommandInfo("File.Open", "Open", null, null, context, false, "en"));
                usageLog.LogEvent(EventType.Command, new CommandInfo("File.Save", "Save", null, null, context, false, "en"));
            }

            // Order matters: Startup from Start comes first, and File.Open is absent.
            Assert.Equal(new[] { "Startup", "File.Save" }, ReadCommands().Select(command => (string)command.Element("ID")));
            Assert.Equal("QuickAccessToolBar",
                (string)ReadCommands().Last().Element("CommandContext").Element("CommandContextUI"));
        }

        [Fact]
        public void LogEnvironment_LogsTheHostsEnvironment()
        {
            EnvironmentInfo environmentInfo = new EnvironmentInfo();
            // State is set both through SetState and through the constructor, so both paths into
            // the written value are covered.
            environmentInfo.MindManagerWindow = new WindowInfo();
            environmentInfo.MindManagerWindow.SetState(WindowState.Maximized);
            environmentInfo.WorkspaceManagerWindow = new WindowInfo(WindowState.Minimized);
            environmentInfo.MindManagerQat = new QatInfo();
            environmentInfo.MindManagerQat.SetContents(new string[] { "Save", "Undo" });
            environmentInfo.MindManagerRibbon = new RibbonInfo();
            environmentInfo.MindManagerRibbon.SetState(WindowState.Minimized);
            environmentInfo.PanAndZoom = new PanAndZoomInfo(true);
            environmentInfo.TaskPane = new TaskPaneInfo();
            environmentInfo.TaskPane.SetActivePane("PaneLibrary");
            environmentInfo.AddInsInfo = new AddInsInfo();
            environmentInfo.AddInsInfo.SetAddIns(new string[] { "Outlook Linker" });
            environmentInfo.PurchasedState = new PurchasedStatusInfo(false);
            environmentInfo.AutomaticSignIn = new AutomaticSignInInfo(true);

            using (UsageLog usageLog = new UsageLog())
            {
                usageLog.Start();
                usageLog.LogEnvironment(environmentInfo);
            }

            // Last entry, since LogEnvironment is called after Start's own entries.
            XElement environment = ReadEntries().Last().Element("EntryInformation").Element("EnvironmentInformation");
            Assert.Equal("Maximized", (string)environment.Element("MindManagerWindow").Element("State"));
            Assert.Equal("Minimized", (string)environment.Element("WorkspaceManagerWindow").Element("State"));
            // Contents come back as one child element per string, in the order given.
            Assert.Equal(new[] { "Save", "Undo" },
                environment.Element("MindManagerQat").Element("Contents").Elements().Select(item => (string)item));
            Assert.Equal("Minimized", (string)environment.Element("MindManagerRibbon").Element("State"));
            Assert.Equal("true", (string)environment.Element("PanAndZoom").Element("Visible"));
            Assert.Equal("PaneLibrary", (string)environment.Element("TaskPane").Element("ActivePane"));
            // Only the first child named string is checked, which is the single add-in passed in.
            Assert.Equal("Outlook Linker", (string)environment.Element("AddInsInfo").Element("AddIns").Element("string"));
            Assert.Equal("false", (string)environment.Element("PurchasedState").Element("PurchasedStatus"));
            Assert.Equal("true", (string)environment.Element("AutomaticSignIn").Element("AutomaticSignIn"));
        }
    }
}
