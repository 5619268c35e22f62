/*
 * Single entry point for OS helpers: one shared file-system helper, and a new registry wrapper
 * bound to the given user SID on each GetRegistry call.
 */
using Foundation.OS.Implementation;

namespace Foundation.OS
{
    public class Factory : IOsHelpersFactory
    {
        private static readonly Factory _instance = new Factory();

        public static IOsHelpersFactory Instance => _instance;

        public IFileSystemHelper FileSystemHelper { get; } = Implementation.FileSystemHelper.Instance;

        private Factory()
        {
        }

        public IRegistry GetRegistry(string userSid)
        {
            // A null or empty SID makes the wrapper use the current user's hive.
            return new RegistryWrapper(userSid);
        }
    }
}
