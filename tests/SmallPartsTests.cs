using BRIRITOR.Util;
using BrivoVo;
using Xunit;

namespace BRIRITOR.Tests
{
    public class SmallPartsTests
    {
        [Fact]
        public void Encryption_DecryptGivesBackTheEncryptedText()
        {
            var enc = new Encryption();
            string cipher = enc.Encrypt("FORMATO_01.ubf;grupo A");
            Assert.NotEqual("FORMATO_01.ubf;grupo A", cipher);
            Assert.Equal("FORMATO_01.ubf;grupo A", enc.Decrypt(cipher));
        }

        [Fact]
        public void Dongle_WithNoKeyPluggedIn_ReportsNoKey()
        {
            using (var dongle = new Dongle())
            {
                Assert.Equal(string.Empty, dongle.Info.Version);
                bool notFound = false;
                dongle.DongleNotFound += (s, e) => notFound = true;
                dongle.Watch();
                Assert.True(notFound);
            }
        }
    }
}
