using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AlarmConfiguration.HttpCommunication;
using AlarmConfiguration.Log;
using AlarmConfiguration.Update;
using Xunit;

namespace AlarmConfiguration.Tests
{
    /// <summary>
    /// HttpConnection against the cloud stand-in (stubs/Cloud), started once for the class.
    /// </summary>
    public class HttpTests : IClassFixture<HttpTests.Cloud>
    {
        private const string SystemId = "0A1B2C3D";

        /// <summary>
        /// The stand-in on a free port in a folder of its own: an installer, five log entries, a
        /// package and one changed after the cloud signed it. The configurator gets the cloud's
        /// public.pem in its program folder and trusts its certificate.
        /// </summary>
        public class Cloud : IDisposable
        {
            private readonly CloudStandIn _cloud;
            private readonly string _publicKey = Path.Combine(AppContext.BaseDirectory, "public.pem");

            public Cloud()
            {
                var dir = Directory.CreateTempSubdirectory("cloud").FullName;
                var logs = string.Join(",", Enumerable.Range(0, 5).Select(i =>
                    $"{{\"Id\":{i},\"TimeStamp\":\"2024-05-01T1{i}:00:00\",\"PartitionNum\":{i % 2 + 1},\"ReportCode\":{0x10000 + i + 1}," +
                    $"\"ZoneUser\":{i},\"PartitionName\":\"Partition {i}\",\"ZoneUserName\":\"Zone {i}\"}}"));
                File.WriteAllText(Path.Combine(dir, "cloud.json"),
                    $"{{\"Installers\":{{\"installer\":\"secret\"}},\"Logs\":{{\"{SystemId}\":[{logs}]}}}}");
                foreach (var name in new[] { "good", "tampered" })
                {
                    Directory.CreateDirectory(Path.Combine(dir, "PackageStorage", name));
                    File.WriteAllText(Path.Combine(dir, "PackageStorage", name, "package.json"), "{\"Files\":{\"TypeMaster\":\"master.bin\",\"TypeExpander\":\"expander.bin\"}}");
                }

                // The cloud API listens on the port HttpConnection calls (ApiPort).
                _cloud = new CloudStandIn(dir, int.Parse(HttpConnection.ApiPort), "--MqttPort", TestSupport.FreePort().ToString());

                File.AppendAllText(Path.Combine(dir, "PackageStorage", "tampered", "package.json"), " ");
                File.Copy(Path.Combine(dir, "public.pem"), _publicKey, true);
                Properties.Settings.Default.ConfigServer = "localhost";
            }

            public void Dispose()
            {
                File.Delete(_publicKey);
                _cloud.Dispose();
            }
        }

        [Fact]
        public async Task CloudLogIsReadAfterLoginPageByPage()
        {
            var http = HttpConnection.Instance;
            // Without a token the cloud answers 401, which reads as no entries.
            Assert.Empty(await http.GetLogs(SystemId, 0, 10));
            Assert.False(await http.Login("installer", "wrong"));
            Assert.True(await http.Login("installer", "secret"));

            var logs = await http.GetLogs(SystemId, 1, 3);

            Assert.Equal(new[] { 1, 2, 3 }, logs.Select(l => l.Num));
            // Only the low 16 bits of the report code count.
            Assert.Equal(new[] { MonitoringReportCode.PanicRestore, MonitoringReportCode.FireEvent, MonitoringReportCode.FireRestore }, logs.Select(l => l.Code));
            Assert.Equal("Partition 1", logs[0].PartitionName);
            Assert.Equal("Zone 1", logs[0].ZoneUserName);
            Assert.Equal(2, logs[0].PartitionNum);
        }

        [Fact]
        public async Task PackagesAreListedAndOnlyOneMatchingItsSignatureIsReturned()
        {
            var http = HttpConnection.Instance;

            Assert.Equal(new[] { "good", "tampered" }, (await http.GetPackages()).Select(p => p.Name));
            var files = await http.GetPackage("good");
            Assert.Equal("master.bin", files.Files[UpdateType.TypeMaster]);
            Assert.Equal("expander.bin", files.Files[UpdateType.TypeExpander]);
            Assert.Null(await http.GetPackage("tampered"));
            Assert.Null(await http.GetPackage("missing"));

            // Started from another folder, the configurator still checks with the key in its own.
            var started = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateTempSubdirectory("start").FullName;
            HttpConnection elsewhere;
            try { elsewhere = new HttpConnection(); }
            finally { Environment.CurrentDirectory = started; }
            Assert.NotNull(await elsewhere.GetPackage("good"));
        }
    }
}
