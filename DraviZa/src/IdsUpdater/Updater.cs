using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace IdsUpdater
{
    /// <summary>
    /// Asks the update server (address from the IDS_UPDATE_END_POINT environment variable) for the
    /// newest version of the app on a channel, downloads a newer file for the app to save, and hands
    /// the saved file name to the installer. GET {end point}{channel}/{appName}/version gives the
    /// version number as text, GET {end point}{channel}/{appName}/{apkName} the file.
    /// </summary>
    public class Updater
    {
        private static readonly HttpClient Client = new HttpClient();

        private readonly string ApkName;
        private readonly Action<string, uint, byte[]> OnSaveUpdate;
        private readonly Action<string> OnRunUpdate;
        private uint LatestVersion;

        /// <summary>
        /// Polls every pollingInterval seconds, the first time at once; 0, or no end point set, means
        /// it never polls. onSaveUpdate gets apkName (a bare file name), the new version and the bytes.
        /// </summary>
        public Updater(uint currentVersion, string appName, string apkName, Action<string, uint, byte[]> onSaveUpdate,
                       string channel, int pollingInterval, Action<string> onRunUpdate)
        {
            LatestVersion = currentVersion;
            ApkName = apkName;
            OnSaveUpdate = onSaveUpdate;
            OnRunUpdate = onRunUpdate;

            var EndPoint = Environment.GetEnvironmentVariable("IDS_UPDATE_END_POINT");
            if (pollingInterval > 0 && !string.IsNullOrWhiteSpace(EndPoint))
            {
                var BaseUrl = $"{EndPoint.TrimEnd('/')}/{Uri.EscapeDataString(channel)}/{Uri.EscapeDataString(appName)}/";
                Task.Run(async () =>
                {
                    while (true)
                    {
                        await Poll(BaseUrl);
                        await Task.Delay(TimeSpan.FromSeconds(pollingInterval));
                    }
                });
            }
        }

        private async Task Poll(string baseUrl)
        {
            try
            {
                var Version = uint.Parse((await Client.GetStringAsync(baseUrl + "version")).Trim());
                if (Version > LatestVersion)
                {
                    var Bytes = await Client.GetByteArrayAsync(baseUrl + Uri.EscapeDataString(ApkName));
                    LatestVersion = Version;
                    OnSaveUpdate?.Invoke(ApkName, Version, Bytes);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"Update check failed: {e.Message}");
            }
        }

        /// <summary>
        /// Installs the file saved under apkName, whether this instance or an earlier one downloaded it.
        /// </summary>
        public void RunInstall()
        {
            OnRunUpdate?.Invoke(ApkName);
        }
    }
}
