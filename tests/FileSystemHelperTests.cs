/*
 * Exercises the file-system helper against real files. xUnit builds a new instance per test, so
 * each test gets its own GUID-named temp folder, created in the constructor and removed with all
 * its contents in Dispose. The tests cover existence checks, overwriting copy, line reading and
 * deletion, including a delete that fails.
 */
using System;
using System.IO;
using System.Linq;
using Foundation.OS;
using Xunit;

namespace Foundation.Tests
{
    public class FileSystemHelperTests : IDisposable
    {
        private readonly IFileSystemHelper m_helper = Factory.Instance.FileSystemHelper;
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "FoundationTests-" + Guid.NewGuid());

        public FileSystemHelperTests()
        {
            Directory.CreateDirectory(m_folder);
        }

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        [Fact]
        public void ExistsTellsFileFromFolderAndMissingPath()
        {
            var file = Path.Combine(m_folder, "a.txt");
            File.WriteAllText(file, "a");
            var missing = Path.Combine(m_folder, "missing");

            Assert.True(m_helper.FileExists(file));
            // A folder is not a file, a file is not a folder, and neither check matches a missing
            // path.
            Assert.False(m_helper.FileExists(m_folder));
            Assert.False(m_helper.FileExists(missing));
            Assert.True(m_helper.DirectoryExists(m_folder));
            Assert.False(m_helper.DirectoryExists(file));
            Assert.False(m_helper.DirectoryExists(missing));
        }

        [Fact]
        public void CopyFileOverwritesAndReadLinesGivesTheCopysLines()
        {
            var source = Path.Combine(m_folder, "source.txt");
            var destination = Path.Combine(m_folder, "destination.txt");
            File.WriteAllLines(source, new[] { "one", "two" });
            // The destination already exists, so the copy must overwrite it rather than fail.
            File.WriteAllText(destination, "old");

            m_helper.CopyFile(source, destination);

            Assert.Equal(new[] { "one", "two" }, m_helper.ReadLines(destination).ToArray());
        }

        [Fact]
        public void DeleteFileRemovesTheFile()
        {
            var file = Path.Combine(m_folder, "delete.txt");
            File.WriteAllText(file, "x");

            m_helper.DeleteFile(file);

            Assert.False(File.Exists(file));
        }

        [Fact]
        public void DeleteFileRethrowsAfterItsRetries()
        {
            var started = DateTime.UtcNow;

            // The folder cannot be deleted as a file, and the exception must escape DeleteFile.
            Assert.Throws<UnauthorizedAccessException>(() => m_helper.DeleteFile(m_folder));

            // At least 2.4 seconds must pass, showing that DeleteFile waits between retries before
            // rethrowing; 10 is a loose upper bound.
            Assert.InRange((DateTime.UtcNow - started).TotalSeconds, 2.4, 10);
        }
    }
}
