/*
 * Disposable registry key abstraction; opening or creating a subkey returns a separate key that
 * the caller must dispose.
 */
using System;

namespace Foundation.OS
{
    public interface IRegistryKey : IDisposable
    {     
        IRegistryKey OpenSubKey(string path, bool writable);

        void DeleteSubKeyTree(string path, bool throwOnMissingKey);

        void DeleteSubKey(string path, bool throwOnMissingKey);

        IRegistryKey CreateSubKey(string path);

        void SetValue(string name, string value);

        object GetValue(string name);
    }
}
