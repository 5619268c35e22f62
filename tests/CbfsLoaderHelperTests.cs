/*
 * Checks that the loader's default folder depends on process bitness. It also checks that, once
 * initialized, assembly resolution serves the exact strong name only from the folder given in the
 * first initialization.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Foundation.Tests
{
    public class CbfsLoaderHelperTests
    {
        private const string CbfsName = "CBFSConnect2017Net, Version=2017.0.16.0, Culture=neutral, PublicKeyToken=0f194b348c109bec";

        // The resolve handler is registered once per process, so this is the only test that
        // initializes the loader.
        [Fact]
        public void LoaderServesTheDriverFromTheFirstFolderOnly()
        {
            var loader = CbfsLoaderHelper.Instance;
            var baseFolder = AppDomain.CurrentDomain.BaseDirectory;
            var cbfsFolder = Path.Combine(baseFolder, "cbfs");

            Assert.Equal(Path.Combine(baseFolder, Environment.Is64BitProcess ? @"bin\64bit\" : @"bin\32bit\"), loader.GetDefaultDllPath());

            loader.InitializeCbfsLoader(cbfsFolder);
            // This second call names a different folder, yet the assertion below still expects the
            // copy from cbfsFolder.
            loader.InitializeCbfsLoader(baseFolder);

            var assembly = Assembly.Load(CbfsName);
            Assert.Equal(Path.Combine(cbfsFolder, "CBFSConnect2017Net.dll"), assembly.Location);
            // The same name with another version is not served, so the load fails.
            Assert.Throws<FileNotFoundException>(() => Assembly.Load(CbfsName.Replace("2017.0.16.0", "2017.0.15.0")));
        }
    }
}
