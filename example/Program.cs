/*
 * Demonstrates the Foundation helpers end to end. It copies the given text file next to the
 * executable, prints the copy's lines and deletes it, and reports the library's file version. It
 * then writes and reads back a registry value, sets up the loader and loads the strong-named
 * assembly from the chosen folder. Exit code 2 means no arguments, 1 a missing file and 0 success.
 */
using System;
using System.IO;
using System.Reflection;
using Foundation.OS;

namespace Foundation.Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var fileSystem = Factory.Instance.FileSystemHelper;
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: Example <text file> [<folder of CBFSConnect2017Net.dll>]");
                return 2;
            }

            var path = Path.GetFullPath(args[0]);
            if (!fileSystem.FileExists(path))
            {
                Console.Error.WriteLine("File not found: {0}", path);
                return 1;
            }

            // For an argument of C:\data\notes.txt the copy is notes.txt.copy in the application
            // base directory, so repeated runs reuse the same name.
            var copy = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(path) + ".copy");
            fileSystem.CopyFile(path, copy);
            Console.WriteLine("Lines of {0}:", copy);
            foreach (var line in fileSystem.ReadLines(copy))
            {
                Console.WriteLine(line);
            }

            fileSystem.DeleteFile(copy);
            Console.WriteLine("Copy deleted: {0}", !fileSystem.FileExists(copy));

            Console.WriteLine("Foundation.dll file version: {0}", fileSystem.GetFileVersion(typeof(Factory).Assembly.Location));

            using (var hive = Factory.Instance.GetRegistry(null).OpenUserHive(true))
            using (var key = hive.CreateSubKey(@"Software\Foundation.Example"))
            {
                key.SetValue("LastFile", path);
                Console.WriteLine("Registry value read back: {0}", key.GetValue("LastFile"));
            }

            var cbfsFolder = args.Length > 1 ? Path.GetFullPath(args[1]) : CbfsLoaderHelper.Instance.GetDefaultDllPath();
            // Runs before Assembly.Load below so that the load is resolved from cbfsFolder.
            CbfsLoaderHelper.Instance.InitializeCbfsLoader(cbfsFolder);
            var cbfs = Assembly.Load("CBFSConnect2017Net, Version=2017.0.16.0, Culture=neutral, PublicKeyToken=0f194b348c109bec");
            Console.WriteLine("CBFSConnect2017Net loaded from: {0}", cbfs.Location);
            return 0;
        }
    }
}
