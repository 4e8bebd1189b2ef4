/*
 * Starts a copy of the middle tier from its own shell scripts and runs two tests against it over
 * HTTP: one through a generated web-service proxy, one through the scheduler executable.
 * MiddleTierHost copies the site into a temporary folder, takes two free ports, runs host/start.sh
 * and polls the WSDL until the service answers; Dispose runs host/stop.sh and deletes the copy.
 * xUnit builds one host for the "Hosted middle tier" collection and passes it to HostedTests'
 * constructor, so both tests share one running middle tier and one database.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Prospero.Tests
{
    // The middle tier as users run it: a copy of the site (web.config, DalsaNex.asmx, bin/, db/,
    // host/) started with its own host/start.sh on free ports, which makes it a fresh database.
    public sealed class MiddleTierHost : IDisposable
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no hyphens) gives each host its own folder, so two
        /// runs never copy into the same place.
        /// </summary>
        private readonly string site = Path.Combine(Path.GetTempPath(), "prospero-site-" + Guid.NewGuid().ToString("N"));

        public MiddleTierHost()
        {
            string source = Path.Combine(Root, "005_DalsaNex");
            foreach (string file in new[] { "web.config", "DalsaNex.asmx" })
                Copy(Path.Combine(source, file), Path.Combine(site, file));
            // The three folders are copied recursively, while the two top-level files are copied
            // alone.
            foreach (string folder in new[] { "bin", "db", "host" })
                foreach (string file in Directory.GetFiles(Path.Combine(source, folder), "*", SearchOption.AllDirectories))
                    Copy(file, Path.Combine(site, folder, file.Substring(Path.Combine(source, folder).Length + 1)));
            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/DalsaNex.asmx";
            // Each environment assignment is prefixed to the script's command; the second FreePort
            // call is a separate probe, and both ports were released before the script binds them.
            Run("start.sh", "PROSPERO_PORT=" + port + " PROSPERO_FASTCGI_PORT=" + FreePort());
            // Polls at most 120 times, 500 ms apart (about 60 s). If the service never answers,
            // the constructor still returns without throwing.
            for (int i = 0; i < 120 && !Answers(); i++)
                System.Threading.Thread.Sleep(500);
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            // stop.sh lives inside the copy, so it must run before the folder is deleted.
            Run("stop.sh", "");
            Directory.Delete(site, true);
        }

        private bool Answers()
        {
            // A refused connection or an error status raises WebException and counts as not ready;
            // a page without GetVersion also counts as not ready.
            try { return new WebClient().DownloadString(Url + "?wsdl").Contains("GetVersion"); }
            catch (WebException) { return false; }
        }

        private void Run(string script, string environment)
        {
            // Builds /bin/sh -c "VARS sh host/script" in the site folder, so the assignments reach
            // only that script; Run blocks until the script exits.
            using (Process p = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + environment + " sh host/" + script + "\"") { WorkingDirectory = site, UseShellExecute = false }))
                p.WaitForExit();
        }

        private static void Copy(string from, string to)
        {
            // Creates any missing parent folders, and does nothing for folders that already exist.
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(from, to);
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose an unused loopback port; the listener is stopped at
            // once so the port can be handed on.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRoot()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one parent at a time until a folder holds Prospero.sln. TrimEnd('/')
            // matters: BaseDirectory ends in a slash, and GetDirectoryName of "a/b/" returns "a/b"
            // rather than "a".
            while (!File.Exists(Path.Combine(folder, "Prospero.sln")))
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            return folder;
        }
    }

    /// <summary>
    /// Ties MiddleTierHost to this collection name, so every class marked with it shares one host,
    /// which is disposed after the collection's last test.
    /// </summary>
    [CollectionDefinition("Hosted middle tier")]
    public class HostedCollection : ICollectionFixture<MiddleTierHost> { }

    [Collection("Hosted middle tier")]
    public class HostedTests
    {
        private readonly MiddleTierHost host;

        public HostedTests(MiddleTierHost host)
        {
            this.host = host;
        }

        // The client's proxy logs on to the running middle tier, reads and logs off. It runs
        // in an application domain of its own: Mono's web service client switches its domain to
        // web.config's configuration, which lacks the in-process tests' connection string.
        [Fact]
        public void TorviToProxyLogsOnReadsAndLogsOff()
        {
            // Reuses the current domain's setup information so the new domain loads the same test
            // assemblies.
            AppDomain domain = AppDomain.CreateDomain("proxy", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack passes no arguments, so the URL crosses into the new domain as named
                // data.
                domain.SetData("url", host.Url);
                domain.DoCallBack(ProxyLogsOnReadsAndLogsOff);
            }
            finally
            {
                // Unloading in finally frees the domain even when an assertion inside it throws.
                AppDomain.Unload(domain);
            }
        }

        private static void ProxyLogsOnReadsAndLogsOff()
        {
            TorviTo.DalsaNex proxy = new TorviTo.DalsaNex { Url = (string)AppDomain.CurrentDomain.GetData("url") };
            Assert.Equal(2.50327M, proxy.GetVersion());
            // A wrong password is expected to give an empty table rather than an exception.
            Assert.Equal(0, proxy.GetUsersWithLogin(0, "admin", "wrong", false).Tables[0].Rows.Count);
            Assert.Equal(1, (int)proxy.GetUsersWithLogin(0, "admin", "admin", false).Tables[0].Rows[0]["user_id"]);
            DataSet session = MiddleTierTests.Session(0, 0, 1);
            // The id returned by KeepAlive is written into the session's SessionId column, so the
            // later calls carry it.
            decimal id = proxy.KeepAlive(session, "client", 1);
            Assert.True(id > 0);
            session.Tables[0].Rows[0]["SessionId"] = id;
            Assert.Equal(1, proxy.SetupSession(session, true, 0));
            Assert.Equal("admin", proxy.GetUsers(session, false).Tables[0].Rows[0]["username"]);
            Assert.Equal(1, proxy.GetCurrentUsers(session, 0).Tables[0].Rows.Count);
            proxy.Logoff(session);
            // After Logoff, a freshly built session is used to ask for current users, and none are
            // expected.
            Assert.Equal(0, proxy.GetCurrentUsers(MiddleTierTests.Session(0, 0, -1), 0).Tables[0].Rows.Count);
        }

        // The scheduler program, pointed at the middle tier, runs AutoIntegrate and reports.
        [Fact]
        public void SchedulerRunsAutoIntegrate()
        {
            // The scheduler comes from its Debug net48 build output, which must exist before this
            // test runs; only top-level files are copied.
            string source = Path.Combine(MiddleTierHost.Root, "004_ProsperoIntegrationSchedulerServ", "bin", "Debug", "net48");
            string folder = Path.Combine(Path.GetTempPath(), "prospero-scheduler-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            string config = Path.Combine(folder, "ProsperoIntegrationSchedulerService.exe.config");
            // Rewrites the config's fixed local service address to this host's URL, so the
            // scheduler calls the running copy.
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8080/DalsaNex.asmx", host.Url));
            ProcessStartInfo start = new ProcessStartInfo("mono", "ProsperoIntegrationSchedulerService.exe") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process scheduler = Process.Start(start))
            {
                // The first line names the target URL and the 15-minute interval. The process is
                // killed after the second line rather than waited for, and only then is its folder
                // deleted.
                Assert.Equal("AutoIntegrate on " + host.Url + " every 00:15:00", scheduler.StandardOutput.ReadLine());
                Assert.EndsWith(" AutoIntegrate: 1", scheduler.StandardOutput.ReadLine());
                scheduler.Kill();
            }
            Directory.Delete(folder, true);
        }
    }
}
