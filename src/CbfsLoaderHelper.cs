/*
 * Lets the process load one particular assembly from a chosen folder by answering the app domain's
 * assembly-resolve event, which the runtime raises only after its normal probing fails. The
 * singleton adds its handler on the first InitializeCbfsLoader call. GetDefaultDllPath gives a
 * folder under the app base that matches the process bitness.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Foundation
{
    public class CbfsLoaderHelper : ICbfsLoaderHelper
    {
        public static ICbfsLoaderHelper Instance { get; } = new CbfsLoaderHelper();

        private long _initCount;

        private CbfsLoaderHelper()
        {
        }

        public void InitializeCbfsLoader(string cbfsDllPath)
        {
            // Only the first call subscribes, so the handler is never added twice; later calls
            // leave the first path in use, whatever path they pass.
            if (Interlocked.Increment(ref _initCount) == 1)
            {
                AppDomain.CurrentDomain.AssemblyResolve += (_, args) => CbfsLoader(cbfsDllPath, args);
            }
        }

        public string GetDefaultDllPath()
        {
            // IntPtr.Size is 8 in a 64-bit process, which gives <base>\bin\64bit\.
            var bitnessFolder = IntPtr.Size == 8 ? @"bin\64bit\" : @"bin\32bit\";
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, bitnessFolder);
        }

        private static Assembly CbfsLoader(string cbfsPath, ResolveEventArgs args)
        {
            // The full display name must match exactly; for any other name the handler returns
            // null, so other handlers or the normal load failure take over.
            if (args.Name.Equals("CBFSConnect2017Net, Version=2017.0.16.0, " +
                                 "Culture=neutral, PublicKeyToken=0f194b348c109bec"))
            {
                return Assembly.LoadFile(Path.Combine(cbfsPath, "CBFSConnect2017Net.dll"));
            }

            return null;
        }
    }
}
