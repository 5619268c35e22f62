/*
 * Contract for getting the file-system helper and per-user registry access.
 */
namespace Foundation.OS
{
    public interface IOsHelpersFactory
    {
        IFileSystemHelper FileSystemHelper { get; }

        IRegistry GetRegistry(string userSid);
    }
}
