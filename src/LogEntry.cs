/*
 * Types for one log record: its kind, the subsystem it came from and its text.
 */
using System;
using System.Threading;

namespace Foundation
{
    public enum LogEntryType
    {
        Info,
        Error,
    }

    public enum SubSystem
    {
        In,
        Admin,
    }

    public class LogEntry
    {
        /// <summary>
        /// Both read-only values are set when the entry is constructed: the time in UTC and the id
        /// of the constructing thread.
        /// </summary>
        public DateTime Created { get; } = DateTime.UtcNow;

        public int ThreadId { get; } = Thread.CurrentThread.ManagedThreadId;

        public LogEntryType LogEntryType { get; set; }

        public SubSystem SubSystem { get; set; }

        public string Message { get; set; }
    }
}
