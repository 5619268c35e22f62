/*
 * Severity levels and a contract for attaching messages to individual items by id.
 */
namespace Foundation.Logging
{
    /// <summary>
    /// Each member's number equals its suffix, so casting to int gives values from 99 down to 5.
    /// </summary>
    public enum LogSeverity
    {
        Sev99 = 99,
        Sev90 = 90,
        Sev80 = 80,
        Sev50 = 50,
        Sev30 = 30,
        Sev20 = 20,
        Sev15 = 15,
        Sev10 = 10,
        Sev5 = 5,
    }

    public interface IMultiItemLogWithSeverity
    {
        void AddMessage(string itemId, LogSeverity severity, string message);
    }
}
