/*
 * Thin singleton over System.IO for file queries, deletion, copying, version reading and line
 * reading. Deletion retries access and I/O failures with a pause between attempts; the other
 * members pass straight through.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Foundation.OS.Implementation
{
    internal class FileSystemHelper : IFileSystemHelper
    {
        private static readonly FileSystemHelper instance = new FileSystemHelper();

        public static IFileSystemHelper Instance => instance;

        private FileSystemHelper()
        {
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public void DeleteFile(string path)
        {
            // Allows up to six attempts: a failure at counts 0 to 4 sleeps 500 ms and increments
            // the count, so the sixth failure rethrows after about 2.5 s of waiting. Other
            // exception types propagate at once.
            var retryCounter = 0;

            while (true)
            {
                try
                {
                    File.Delete(path);
                    break;
                }
                catch (UnauthorizedAccessException)
                {
                    if (retryCounter >= 5)
                    {
                        throw;
                    }

                    Thread.Sleep(500);
                }
                catch (IOException)
                {
                    if (retryCounter >= 5)
                    {
                        throw;
                    }

                    Thread.Sleep(500);
                }

                retryCounter++;
            }
        }

        public void CopyFile(string source, string destination)
        {
            // Passing true overwrites an existing destination instead of throwing.
            File.Copy(source, destination, true);
        }

        public Version GetFileVersion(string path)
        {
            FileVersionInfo vi = FileVersionInfo.GetVersionInfo(path);
            // Builds the four-part version from the file's version resource; for example, parts 2,
            // 3, 57 and 0 give 2.3.57.0.
            return new Version(vi.FileMajorPart, vi.FileMinorPart, vi.FileBuildPart, vi.FilePrivatePart);
        }

        public IEnumerable<string> ReadLines(string filePath)
        {
            // Lines are read lazily during enumeration, so the file stays open until enumeration
            // ends.
            return File.ReadLines(filePath);
        }
    }
}
