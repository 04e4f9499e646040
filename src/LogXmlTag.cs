namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// Log file xml tags.
    /// </summary>
    internal struct LogXmlTag
    {
        internal const string LogEntryBeginTag = "<LogEntry>";
        internal const string LogEntryEndTag = "</LogEntry>";
    }
}
