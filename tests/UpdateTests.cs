/*
 * Tests the update check against a local HTTP stub, and the purchase link built from ReleaseInfo.
 * xUnit creates one UpdateTests per fact, so each fact starts its own stub on a free port and
 * points the upgrade URL at it. Dispose kills the stub and restores the static URL and version for
 * the next test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProjectInfoManager;
using Xunit;

namespace PDFConverter.Tests
{
    public class UpdateTests : IDisposable
    {
        readonly Process server;
        readonly int port;
        readonly string upgradeUrl = ReleaseInfo._upgradeURL;
        readonly string version = ReleaseInfo.Version;

        static int FreePort()
        {
            // Port 0 lets the system choose an unused port. The listener stops at once so that the
            // stub can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int free = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return free;
        }

        public UpdateTests()
        {
            port = FreePort();
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "update-server.sh"));
            server = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Polls up to 100 times at 100 ms, about ten seconds, until a connection succeeds.
            // Without that, the first request could reach a stub that is not yet listening.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            ReleaseInfo._upgradeURL = "http://127.0.0.1:" + port + "/update/pdf-converter2/std/";
        }

        public void Dispose()
        {
            server.Kill();
            ReleaseInfo._upgradeURL = upgradeUrl;
            ReleaseInfo.Version = version;
        }

        [Fact]
        public void ANewerServerVersionNeedsAnUpdateWithTheFileAndItsMd5()
        {
            // A version below the stub's 2.3.4 requires an update. The downloaded file's digest
            // must then equal the MD5 the server announced.
            ReleaseInfo.Version = "2.3.3";
            Assert.True(SysUp.NeedUpdate());
            Assert.Equal("2.3.4", SysUp.AutoVersion);
            Assert.Equal("PDFConverter-update.sh", SysUp.UpdateFile);
            string served = Path.Combine(TestSupport.NewFolder(), SysUp.UpdateFile);
            new WebClient().DownloadFile(ReleaseInfo.UpgradeURL + SysUp.UpdateFile, served);
            Assert.Equal(SysUp.UpdateMD5, SysUp.GetMD5(served));
        }

        [Fact]
        public void TheSameVersionOrNoServerNeedsNoUpdate()
        {
            // The shipped version gets no update from the stub. A freshly freed port has no server
            // at all, and the check must return false rather than throw.
            Assert.False(SysUp.NeedUpdate());
            ReleaseInfo.Version = "2.3.3";
            ReleaseInfo._upgradeURL = "http://127.0.0.1:" + FreePort() + "/";
            Assert.False(SysUp.NeedUpdate());
        }
    }

    public class BuyInfoTests
    {
        [Fact]
        public void ThePurchaseUrlIsMadeFromReleaseInfo()
        {
            string url = BuyInfo.getBuyNowUrl(true);
            Assert.StartsWith(ReleaseInfo.ProductPage, url);
            Assert.Contains("pid=" + ReleaseInfo.ProductID, url);
            Assert.Contains("ver=" + ReleaseInfo.Version, url);
            Assert.EndsWith("#from=" + ReleaseInfo.LinkID, url);
            // The flag changes the URL, so the two variants must differ.
            Assert.NotEqual(url, BuyInfo.getBuyNowUrl(false));
        }
    }
}
