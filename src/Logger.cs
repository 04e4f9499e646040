using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Elnerex.UsageLog.Common;
using Elnerex.UsageLog.Common.Utilities;

namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// Handles the actual logging by detailing how and when
    /// to store the log entries.
    /// </summary>
    internal class Logger : IDisposable
    {
        #region Constructors
        /// <summary>
        /// Pending entries are flushed before the writer closes, or they would be lost. After
        /// Dispose the logger cannot be used again.
        /// </summary>
        public void Dispose()
        {
            Flush();
            _entryList = null;
            _logWriter.Close();
            _logWriter = null;
        }

        /// <summary>
        /// logBufferSize becomes the list capacity, and Log flushes when Count reaches Capacity, so
        /// it is the batch size.
        /// </summary>
        internal Logger(string filename, int logBufferSize)
        {
            // Allocate memory for log list and trigger
            // file save when it's at the capacity.
            _entryList = new List<LogEntry>(logBufferSize);

            DirectoryInfo logFolder = new DirectoryInfo(SettingsManager.GetSettings().GetLogFolderPath());
            if (!logFolder.Exists)
            {
                logFolder.Create();
            }

            string logFilePath = SettingsManager.GetSettings().GetLogFilePath();

            // Get Current Log File Size
            _logWriter = new StreamWriter(logFilePath, true);
            // The writer opens the file first, so the file exists before its length is read. The
            // size limit then includes content from earlier runs.
            FileInfo logFileInfo = new FileInfo(logFilePath);
            _logFileSize = logFileInfo.Length;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Adds the provided LogEntry to the list of log entries.
        /// </summary>
        /// <param name="entry">
        /// The LogEntry to be logged.
        /// </param>
        internal void Log(LogEntry entry)
        {
            // The size check runs before the entry is buffered. If it archives, pending entries go
            // to the old file and the new entry goes to the new one.
            CheckLogSize(entry);
            // Compared before Add, because List grows its capacity once it is full.
            if (_entryList.Count == _entryList.Capacity)
            {
                Flush();
            }

            _entryList.Add(entry);
        }

        /// <summary>
        /// Saves all log entries to the current log file.
        /// </summary>
        internal void Flush()
        {
            if (_entryList.Count != 0)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<LogEntry>));

                StringBuilder builder = new StringBuilder();
                using (TextWriter writer = new StringWriter(builder))
                {
                    serializer.Serialize(writer, _entryList);

                    _entryList.Clear();

                    string entries = builder.ToString();

                    // Remove beginning and ending tags.
                    entries = entries.Remove(0,
                        entries.IndexOf(LogXmlTag.LogEntryBeginTag) - XmlIndentation.Length);

                    // Dropping everything after the last entry tag removes the list's closing
                    // root. The file becomes a series of entry fragments with no single root
                    // element. The start offset keeps the first entry's two-space indent.
                    entries = entries.Remove(
                        entries.LastIndexOf(LogXmlTag.LogEntryEndTag) + LogXmlTag.LogEntryEndTag.Length);

                    // Pending entries now count in _logFileSize, so their estimate resets. Sizes
                    // are counted in characters, not encoded bytes.
                    _entriesSize = 0;
                    _logFileSize += entries.Length;

                    _logWriter.WriteLine(entries);
                    _logWriter.Flush();
                }
            }
        }

        /// <summary>
        /// Archives the current log file and creates a new log file.
        /// </summary>
        internal void Archive()
        {
            string archiveFilename = SettingsManager.GetSettings().GetLogArchiveFilename();
            string archivePath = System.IO.Path.Combine(
                SettingsManager.GetSettings().GetLogFolderPath(),
                archiveFilename);

            // Save entries to current Log File.
            Flush();

            // Close Log Writer
            _logWriter.Close();

            // Move Log File to Archive Location.
            string path = SettingsManager.GetSettings().GetLogFilePath();
            // The writer is closed first so its handle does not block the move. File.Move throws
            // if the archive name already exists.
            File.Move(path, archivePath);

            // Checks If Folder Size is too large
            CheckLogFolderSize();

            // Open New Log File
            _logWriter = new StreamWriter(path, true);
            _logFileSize = 0;
        }
        #endregion Methods

        #region Private Methods
        private void CheckLogSize(LogEntry entry)
        {
            int logBufferSize = SettingsManager.GetSettings().GetLogBufferSize();
            List<LogEntry> entryList = new List<LogEntry>(logBufferSize);
            entryList.Add(entry);

            XmlSerializer serializer = new XmlSerializer(typeof(List<LogEntry>));
            StringBuilder builder = new StringBuilder();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            using (TextWriter writer = new StringWriter(builder))
            {
                serializer.Serialize(writer, entryList, namespaces);
                string entries = builder.ToString();

                // Remove beginning and ending tags.
                entries = entries.Remove(0,
                    entries.IndexOf(LogXmlTag.LogEntryBeginTag) - XmlIndentation.Length);

                // Only the leading part is cut, so each estimate also counts the closing root tag.
                _entriesSize += entries.Length;
            }

            // With a limit of 1,000,000, a file of 999,500 and 500 pending characters reaches the
            // limit and archives.
            if ((_logFileSize + _entriesSize) >= SettingsManager.GetSettings().GetLogFileSizeLimit())
            {
                Archive();
            }
        }

        /// <summary>
        /// Checks if the total size of the log files have exceed
        /// the maximum limit. If so, the oldest file is
        /// removed.
        /// </summary>
        private void CheckLogFolderSize()
        {
            string logFolderPath = SettingsManager.GetSettings().GetLogFolderPath();
            long logFolderLimit = SettingsManager.GetSettings().GetLogFolderSizeLimit();

            // At most one file is deleted per archive, even if the folder stays over the limit.
            if (PathUtils.GetFolderSizeInMegabytes(logFolderPath) > logFolderLimit)
            {
                PathUtils.DeleteOldestFile(logFolderPath);
            }
        }
        #endregion Private Methods

        #region Private Members
        private const string XmlIndentation = "  ";
        private List<LogEntry> _entryList;
        private StreamWriter _logWriter;
        private long _logFileSize;
        private long _entriesSize;
        #endregion Private Members
    }
}
