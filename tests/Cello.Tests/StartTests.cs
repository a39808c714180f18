using System;
using System.IO;
using Xunit;

namespace Cello.Tests
{
    /// <summary>
    /// The start path: the connection settings file, the licence key and the SWIFT text format.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void AppConfigUsesDefaultsWhenTheFileIsMissing()
        {
            AppConfig config = new AppConfig(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"));

            Assert.Equal("(local)", config.GetFieldAsString("ServerName"));
            Assert.Equal("Cello", config.DatabaseName);
            Assert.True(config.GetFieldAsBool("RunUpdates"));
        }

        [Fact]
        public void AppConfigReadsTheServerFromTheFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            AppConfig written = new AppConfig(file);
            written.SetFieldValue("ServerName", "127.0.0.1,14330");
            written.SetFieldValue("DatabaseName", "CelloTest");
            written.WriteToXML(file);

            try
            {
                AppConfig config = new AppConfig(file);

                Assert.Equal("127.0.0.1,14330", config.GetFieldAsString("ServerName"));
                Assert.Equal("CelloTest", config.DatabaseName);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LicenceIsNotValidWithoutAnEndDate(bool decrypts)
        {
            string key = decrypts ? Helper.EncryptString("5###not a date") : "not a licence key";

            Licence licence = new Licence(key);

            Assert.False(licence.IsValid);
            Assert.Equal(DateTime.MinValue, licence.EndDate);
        }

        [Fact]
        public void SwiftPadsAndCutsToItsWidth()
        {
            Assert.Equal("AB   ", "AB".SWIFT(5));
            Assert.Equal("ABC", "ABCDEF".SWIFT(3));
            Assert.Equal("00012345", "12345".SWIFT(8, '0'));
            Assert.Equal("AB ", "A&B*".SWIFT(3));
        }
    }
}
