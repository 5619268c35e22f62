/*
 * Logging contract with info and error messages that take format arguments, plus exception
 * logging.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Logging
{
    public interface ILog
    {
        /// <summary>
        /// Caller-info attributes make C# fill memberName, filePath and lineNumber from the call
        /// site, so callers pass only ex and an optional message.
        /// </summary>
        void LogException(
            Exception ex,
            string message = "",
            [CallerMemberName] string memberName = "unknown",
            [CallerFilePath] string filePath = "unknown",
            [CallerLineNumber] int lineNumber = -1);

        void LogError(string message, params object[] formatArguments);

        void LogInfo(string message, params object[] formatArguments);
    }
}
