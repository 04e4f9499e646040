using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client
{
	/// <summary>
	/// Window state
	/// </summary>
	public enum WindowState
	{
		Normal = 1,
		Minimized = 2,
		Maximized = 3
	};

	/// <summary>
	/// Kind of logged event
	/// </summary>
	public enum EventType
	{
		Command = 0,
		Environment = 1,
		General = 2
	};

	/// <summary>
	/// Color scheme of the application
	/// </summary>
	public enum MmColorScheme
	{
		Black = 0,
		Blue = 1,
		Silver = 2,
		Unknown = 3
	};

	#region interface ILogger
	/// <summary>
	/// The Log service exports this interface so others can access
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ILogger
	{
		/// <summary>
		/// Log the command executed with necessary information.
		/// </summary>
		/// <param name="keyBoardUsed">bool virtual keyboard usage</param>
		void LogCommandEvent(string commandID,
												 string commandName,
												 string sourceID,
												 string sourceDesc,
												 CommandContextUI contextUI,
												 string RibbonTabID,
												 string RibbonTabURI,
												 string previousRibbonTabId,
												 string TaskPaneId,
												 string PreviousTaskPaneId,
												 string contextMenu,
												 bool keyBoardUsed,
												 string language);

		/// <summary>
		/// Log the initial Environment 
		/// </summary>
		/// <param name="environmentInfo">EnvironmentInfo object</param>
		void LogEnvironment(Environment.IEnvironmentInfo environmentInfo);

		/// <summary>
		/// Put the events in a queue.
		/// </summary>
		void LogEvent(EventType eventType, CommandInfo commandInfo);

		/// <summary>
		/// Starts the monitoring of events interval - currently used for self test
		/// </summary>
		void Start();

		/// <summary>
		/// Stops monitoring of the events interval - currently used for self test
		/// </summary>
		void ShutDown();

		/// <summary>
		/// Dispose operation related intervals - currently used for self test
		/// </summary>
		void Dispose();

		void StartLogService();

		void StopLogService();
	}
	#endregion
}
