/*
 * Opens root registry keys for one user or for the machine and wraps them. A null or empty SID
 * selects the current user's hive. Otherwise the SID's subkey under the users hive is opened. The
 * NoWow variants pick the view from the OS bitness instead of the process default.
 */
using System;
using Microsoft.Win32;

namespace Foundation.OS.Implementation
{
    internal class RegistryWrapper : IRegistry
    {
        private string UserSid { get; }

        public RegistryWrapper(string userSid)
        {
            UserSid = userSid;
        }

        public IRegistryKey OpenUserHive(bool writable)
        {
            if (string.IsNullOrEmpty(UserSid))
            {
                return RegistryKeyWrapper.Wrap(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default));
            }

            // Returns null when the users hive has no subkey for this SID.
            return RegistryKeyWrapper.Wrap(RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Default).OpenSubKey(UserSid, writable));
        }

        public IRegistryKey OpenUserHiveNoWow(bool writable)
        {
            // On a 64-bit OS this picks the 64-bit view even from a 32-bit process, so access
            // bypasses WOW64 redirection.
            var registryView = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;

            if (string.IsNullOrEmpty(UserSid))
            {
                return RegistryKeyWrapper.Wrap(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, registryView));
            }

            return RegistryKeyWrapper.Wrap(RegistryKey.OpenBaseKey(RegistryHive.Users, registryView).OpenSubKey(UserSid, writable));
        }

        public IRegistryKey OpenMachineHive(bool writable)
        {
            return RegistryKeyWrapper.Wrap(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default));
        }

        public IRegistryKey OpenMachineHiveNoWow(bool writable)
        {
            var registryView = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;

            // Applies the same OS-based view choice to the machine hive.
            return RegistryKeyWrapper.Wrap(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView));
        }
    }
}
