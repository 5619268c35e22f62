using System;
using System.Reflection;
using Foundation.OS;
using Xunit;

namespace Foundation.Tests
{
    public class MetadataTests
    {
        [Fact]
        public void FoundationDllCarriesTheMetadataVersions()
        {
            var assembly = typeof(Factory).Assembly;

            // Both values come from the Metadata constants applied in AssemblyInfo.cs, so this
            // test must be updated whenever they change.
            Assert.Equal(new Version(2, 3, 57, 0), Factory.Instance.FileSystemHelper.GetFileVersion(assembly.Location));
            Assert.Equal("2.3.57.0 Custom", assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
        }
    }
}
