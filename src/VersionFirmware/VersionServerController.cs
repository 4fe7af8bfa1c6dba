/*
 * Fetches a version list from the URL in the settings, saves it under the local application data
 * folder, parses it into a static list and finds its highest version. The constructor runs
 * download, parse and analysis in that order and blocks meanwhile, since each step reads what the
 * one before left. RunDownloadInBackground does this on its own STA thread and, when the list
 * holds a version above the running assembly's, shows VersionMessage there until it closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Newtonsoft.Json;

namespace AlarmConfiguration.VersionFirmware
{
    public class VersionServerController : IDisposable
    {
        /// <summary>
        /// Read on every access, so a changed setting applies to the next download.
        /// </summary>
        private static string fileServerUrl => Properties.Settings.Default.VersionServerUrl;

        private readonly System.Net.Http.HttpClient _httpClient;

        Version latestVersion;
        Version actualVersion;

        /// <summary>
        /// Static and shared: a failed parse leaves whatever an earlier run stored, null at first.
        /// </summary>
        public static List<FirmwareInfo> firmwareInfo;

        public VersionServerController()
        {
            _httpClient = new System.Net.Http.HttpClient();
            this.actualVersion = typeof(App).Assembly.GetName().Version;
            this.latestVersion = new Version();

            DownloadFile();
            ParseJson();
            AnalyzeVersions();
        }

        private void DownloadFile()
        {
            try
            {
                string path = GetPath();

                using (var httpRequest = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, fileServerUrl))
                using (var httpResponse = _httpClient.SendAsync(httpRequest, System.Net.Http.HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult())
                {
                    httpResponse.EnsureSuccessStatusCode();

                    using (var contentStream = httpResponse.Content.ReadAsStreamAsync().GetAwaiter().GetResult())
                    using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
                    {
                        contentStream.CopyTo(fileStream);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the console, so ParseJson still reads any file a
                // previous run saved.
                Console.WriteLine("Wystąpił błąd podczas pobierania pliku: " + ex.Message);
            }
        }

        public void ParseJson()
        {
            try
            {
                string path = GetPath();
                // An empty GetPath result or an empty file ends in this catch, the latter because
                // the deserializer returns null and FirmwareVersions is then read from it.
                RootObject rootObject = JsonConvert.DeserializeObject<RootObject>(File.ReadAllText(path));

                firmwareInfo = rootObject.FirmwareVersions;
            }
            catch (Exception e)
            {
                Console.WriteLine("Wystąpił błąd podczas deserializacji JSON: " + e.Message);
            }
        }

        public void Dispose()
        {
            _httpClient.Dispose();
        }

        //Utils

        private string GetPath()
        {
            try
            {
                if (!Directory.Exists(Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GlobalVariables.ApplicationName)))
                {
                    Directory.CreateDirectory(Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GlobalVariables.ApplicationName));
                }

                return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GlobalVariables.ApplicationName, "versions.json");
            }
            catch (Exception)
            {
                // An empty path makes the later file calls throw into their own catches.
                return "";
            }
        }

        private void AnalyzeVersions()
        {
            // latestVersion starts as new Version(), whose Build and Revision are -1 and sort
            // below any four-part entry, so a missing or empty list leaves it there and no dialog
            // opens.
            if (firmwareInfo != null && firmwareInfo.Count != 0)
            {
                foreach (var entry in firmwareInfo)
                {
                    var firmware = new Version(entry.Version, entry.SubVersion, entry.Day, entry.Seconds);

                    if (firmware > this.latestVersion)
                    {
                        this.latestVersion = firmware;
                    }
                }
            }
        }

        public static Task<bool> RunDownloadInBackground()
        {
            var tcs = new TaskCompletionSource<bool>();

            try
            {
                var thread = new Thread(() =>
                {
                    // Disposed when the thread's work ends, after Dispatcher.Run has returned.
                    using var versionServer = new VersionServerController();

                    if (versionServer.latestVersion > versionServer.actualVersion)
                    {
                        var dialog = new VersionMessage(firmwareInfo);
                        dialog.Show();

                        // Closing the window stops this thread's dispatcher so Dispatcher.Run
                        // below returns, and completes the task with true.
                        dialog.Closed += (sender, e) =>
                        {
                            dialog.Dispatcher.InvokeShutdown();
                            tcs.SetResult(true);
                        };
                    }
                    else
                    {
                        tcs.SetResult(false);
                        // No window, so no loop that something would stop.
                        return;
                    }

                    // Runs the message loop the window needs on this thread until the Closed
                    // handler shuts it down.
                    Dispatcher.Run();
                });
                // WPF windows require an STA thread; as a background thread it does not keep the
                // process alive.
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception)
            {
                // Covers only creating and starting the thread, reporting true if that fails.
                tcs.SetResult(true);
            }

            return tcs.Task;
        }

        /// <summary>
        /// Konwertuje wersję aplikacji (np. 3.13.0.0) na datę kompilacji.
        /// Założenie: Data bazowa to 1 Stycznia 2000.
        /// Major/Minor są ignorowane.
        /// </summary>
        public static DateTime ConvertVersionToDate(Version version)
        {
            // Data bazowa
            DateTime baseDate = new DateTime(2000, 1, 1);

            if (version == null) throw new ArgumentNullException(nameof(version));

            // Dodajemy Build (Dni) i Revision (Sekundy)
            return baseDate
                .AddDays(version.Build)
                .AddSeconds(version.Revision);
        }
    }
}
