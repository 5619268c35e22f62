/*
 * Wraps a RegistryKey behind IRegistryKey, and each wrapper owns and disposes its key. Keys opened
 * or created through it come back as new wrappers.
 */
using Microsoft.Win32;
using System;

namespace Foundation.OS.Implementation
{
    internal class RegistryKeyWrapper : IRegistryKey, IDisposable
    {
        private readonly RegistryKey m_key;

        private RegistryKeyWrapper(RegistryKey key)
        {
            m_key = key;
        }

        public IRegistryKey OpenSubKey(string path, bool writable)
        {
            // RegistryKey.OpenSubKey returns null for a missing subkey, and Wrap passes that null
            // on, so callers must check for it.
            return Wrap(m_key.OpenSubKey(path, writable));
        }

        public void DeleteSubKeyTree(string path, bool throwOnMissingKey)
        {
            m_key.DeleteSubKeyTree(path, throwOnMissingKey);
        }

        public void DeleteSubKey(string path, bool throwOnMissingKey)
        {
            m_key.DeleteSubKey(path, throwOnMissingKey);
        }

        public IRegistryKey CreateSubKey(string path)
        {
            return Wrap(m_key.CreateSubKey(path));
        }

        public void SetValue(string name, string value)
        {
            m_key.SetValue(name, value);
        }

        public object GetValue(string name)
        {
            return m_key.GetValue(name);
        }

        public static IRegistryKey Wrap(RegistryKey key)
        {
            // Since the constructor is private, this is the only way to build a wrapper, and a
            // null key maps to null.
            return key == null ? null : new RegistryKeyWrapper(key);
        }

        public void Dispose()
        {
            // Disposes only this key; subkey wrappers hold their own keys and must be disposed
            // separately.
            m_key.Dispose();
        }
    }
}
