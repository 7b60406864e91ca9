/*
 * Tests the ZenroTix licence check and two helpers. A licence record built byte by byte goes to
 * CheckData through a small subclass, and each key kind is checked where no key is present. The
 * ini-section reader runs against a temp file, and the running-viewer lookup against a spare
 * process.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;
using ZenroTix;

namespace Tests.ZenroTix
{
    public class KeyLockTests
    {
        class DataKey : KeyLock
        {
            public bool Check(byte[] data) => CheckData(data);
        }

        /// <summary>
        /// Builds a 112-byte record that starts with the ASCII header "CM user", with the latest
        /// version at byte 30, the product at 31 and the key type at 34.
        /// </summary>
        static byte[] LicenceData(KeyLock.Product product, KeyLock.KeyType type)
        {
            byte[] data = new byte[112];
            Encoding.ASCII.GetBytes("CM user").CopyTo(data, 0);
            data[30] = (byte)KeyLock.Version.latest;
            data[31] = (byte)product;
            data[34] = (byte)type;
            return data;
        }

        [Fact]
        public void CheckDataAcceptsScadaProDataAndTurnsOtherDataIntoDemo()
        {
            var key = new DataKey();
            Assert.True(key.Check(LicenceData(KeyLock.Product.scadaPro, KeyLock.KeyType.runtime)));
            Assert.Equal(KeyLock.KeyType.runtime, key.Type);

            // A failed check resets Type: after the runtime result above, xpanel data leaves it at
            // demo.
            Assert.False(key.Check(LicenceData(KeyLock.Product.xpanel, KeyLock.KeyType.runtime)));
            Assert.Equal(KeyLock.KeyType.demo, key.Type);

            byte[] unknownVersion = LicenceData(KeyLock.Product.scadaPro, KeyLock.KeyType.edu);
            unknownVersion[30] = 2;
            Assert.False(key.Check(unknownVersion));
            byte[] noHeader = LicenceData(KeyLock.Product.scadaPro, KeyLock.KeyType.edu);
            noHeader[1] = (byte)'X';
            Assert.False(key.Check(noHeader));
        }

        [Fact]
        public void EveryKeyCheckRefusesHereAndStaysDemo()
        {
            foreach (KeyLock key in new KeyLock[] { new HardKey(), new SoftKey(), new LicenseKey() })
            {
                Assert.False(key.CheckKey());
                Assert.Equal(KeyLock.KeyType.demo, key.Type);
            }
        }

        [Fact]
        public void GetAllKeysInIniFileSectionListsTheSectionLines()
        {
            string ini = Path.GetTempFileName();
            // "frame" must find [Frame], so section names match case-insensitively. The ; comment
            // and the blank line are skipped, the spaces in "Monitor2 = Alarm" are kept, and
            // reading stops at [Other].
            File.WriteAllText(ini, "[Frame]\nMonitor1=Main\n; note\nMonitor2 = Alarm\n\n[Other]\nX=1\n");
            try
            {
                Assert.Equal(new[] { "Monitor1=Main", "Monitor2 = Alarm" }, Common.GetAllKeysInIniFileSection("frame", ini));
                Assert.Empty(Common.GetAllKeysInIniFileSection("Missing", ini));
                Assert.Empty(Common.GetAllKeysInIniFileSection("Frame", ini + ".none"));
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void IsAlreadyRunFindsAnotherViewerButNotTheCallersOwn()
        {
            // A copy of /bin/sleep named scdpwviewer runs for 30 seconds. IsAlreadyRun returns its
            // id when asked from another process, and -1 when passed that same id.
            string viewer = Path.Combine(Path.GetTempPath(), "scdpwviewer");
            File.Copy("/bin/sleep", viewer, true);
            using (Process running = Process.Start(viewer, "30"))
            {
                try
                {
                    Assert.Equal(running.Id, Common.IsAlreadyRun(Process.GetCurrentProcess().Id));
                    Assert.Equal(-1, Common.IsAlreadyRun(running.Id));
                }
                finally
                {
                    running.Kill();
                }
            }
        }
    }
}
