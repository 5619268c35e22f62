/*
 * Tests the registry wrapper against the live registry. Each test instance builds a GUID-suffixed
 * key under Software\FoundationTests, so runs do not collide, and each test removes what it
 * creates.
 */
using System;
using Foundation.OS;
using Microsoft.Win32;
using Xunit;

namespace Foundation.Tests
{
    public class RegistryTests
    {
        private readonly string m_keyName = @"Software\FoundationTests\" + Guid.NewGuid();

        [Fact]
        public void CurrentUserHiveStoresAndReadsBackValues()
        {
            var registry = Factory.Instance.GetRegistry(null);
            using (var hive = registry.OpenUserHive(true))
            {
                try
                {
                    using (var key = hive.CreateSubKey(m_keyName))
                    {
                        key.SetValue("Name", "value");
                    }

                    // Reading through the no-Wow view finds the value written through
                    // OpenUserHive, so both views must reach the same key here.
                    using (var nativeHive = registry.OpenUserHiveNoWow(false))
                    using (var key = nativeHive.OpenSubKey(m_keyName, false))
                    {
                        Assert.Equal("value", key.GetValue("Name"));
                        Assert.Null(key.GetValue("Missing"));
                    }

                    // A missing subkey yields null, not an exception.
                    Assert.Null(hive.OpenSubKey(m_keyName + @"\Missing", false));
                }
                finally
                {
                    // False stops the cleanup from throwing if the key is already gone.
                    hive.DeleteSubKeyTree(m_keyName, false);
                }
            }
        }

        [Fact]
        public void DeleteSubKeyOfMissingKeyThrowsOnlyWhenAsked()
        {
            using (var hive = Factory.Instance.GetRegistry(null).OpenUserHive(true))
            {
                // The key was never created; with false the delete is silent, and with true it
                // throws ArgumentException.
                hive.DeleteSubKey(m_keyName, false);

                Assert.Throws<ArgumentException>(() => hive.DeleteSubKey(m_keyName, true));
            }
        }

        [Fact]
        public void DeleteSubKeyTreeRemovesKeyWithSubkeys()
        {
            using (var hive = Factory.Instance.GetRegistry(null).OpenUserHive(true))
            {
                // Creating the grandchild path makes all three levels; the returned key is
                // disposed at once, since only its existence matters.
                hive.CreateSubKey(m_keyName + @"\Child\Grandchild").Dispose();

                hive.DeleteSubKeyTree(m_keyName, true);

                Assert.Null(hive.OpenSubKey(m_keyName, false));
            }
        }

        [Fact]
        public void UserHiveBySidIsNullUntilTheKeyExists()
        {
            var sid = "S-1-5-21-FoundationTests-" + Guid.NewGuid().ToString("N");
            var registry = Factory.Instance.GetRegistry(sid);

            // Until a key named by the SID exists under HKEY_USERS, OpenUserHive returns null
            // instead of a hive.
            Assert.Null(registry.OpenUserHive(false));

            Registry.Users.CreateSubKey(sid).Dispose();
            try
            {
                using (var hive = registry.OpenUserHive(true))
                {
                    hive.CreateSubKey("Marker").Dispose();
                }

                // The marker appearing under Users\sid shows that this hive is that key.
                Assert.NotNull(Registry.Users.OpenSubKey(sid + @"\Marker"));
            }
            finally
            {
                Registry.Users.DeleteSubKeyTree(sid, false);
            }
        }
    }
}
