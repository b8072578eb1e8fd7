// Stand-in for the AutoUpdater.NET update client (namespace AutoUpdaterDotNET), which no package
// registry serves. Only the members AlvaRix's HomeWindow calls. Start fetches the update file at
// the given address in the background, reads <item><version/><url/><changelog/><mandatory/>
// <checksum/></item>, compares the version with the running program's, and raises
// CheckForUpdateEvent on the caller's thread; a failed fetch is reported through Error.
// DownloadUpdate fetches the installer, checks its checksum when one is given, and starts it.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public enum Mode
    {
        Normal,
        Forced,
        ForcedDownload
    }

    public class Mandatory
    {
        public bool Value { get; set; }
        public Mode UpdateMode { get; set; }
        public string MinimumVersion { get; set; }
    }

    public class CheckSum
    {
        public string Value { get; set; }
        public string HashingAlgorithm { get; set; }
    }

    public class UpdateInfoEventArgs : EventArgs
    {
        public Exception Error { get; set; }
        public bool IsUpdateAvailable { get; set; }
        public string CurrentVersion { get; set; }
        public string ChangelogURL { get; set; }
        public string DownloadURL { get; set; }
        public Mandatory Mandatory { get; set; } = new Mandatory();
        public CheckSum CheckSum { get; set; }
    }

    public class ParseUpdateInfoEventArgs : EventArgs
    {
        public string RemoteData { get; set; }
        public UpdateInfoEventArgs UpdateInfo { get; set; }
    }

    public delegate void ApplicationExitEventHandler();

    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    public static class AutoUpdater
    {
        /// <summary>
        /// Nothing in this stub reads ShowSkipButton, since it shows no dialog; in AutoUpdater.NET
        /// it controls the skip button of the update dialog.
        /// </summary>
        public static bool ShowSkipButton = true;
        public static bool RunUpdateAsAdmin = true;

        /// <summary>Raised when the updater asks the program to exit.</summary>
        public static event ApplicationExitEventHandler ApplicationExitEvent;

        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        public static void Start(string appCast)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            Version installed = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            Task.Run(() => Check(appCast, installed)).ContinueWith(t =>
            {
                UpdateInfoEventArgs args = t.Result;
                // With no handler attached, this stub drops the result, whereas AutoUpdater.NET
                // then shows its own update dialog.
                if (context != null)
                    context.Post(_ => CheckForUpdateEvent?.Invoke(args), null);
                else
                    CheckForUpdateEvent?.Invoke(args);
            });
        }

        internal static UpdateInfoEventArgs Check(string appCast, Version installed)
        {
            var args = new UpdateInfoEventArgs();
            try
            {
                string data;
                using (var client = new WebClient())
                    data = client.DownloadString(appCast);
                var xml = new XmlDocument { XmlResolver = null };
                xml.LoadXml(data);
                XmlNode item = xml.SelectSingleNode("item");
                args.CurrentVersion = item.SelectSingleNode("version")?.InnerText.Trim();
                args.DownloadURL = item.SelectSingleNode("url")?.InnerText.Trim();
                args.ChangelogURL = item.SelectSingleNode("changelog")?.InnerText.Trim();
                XmlElement mandatory = item.SelectSingleNode("mandatory") as XmlElement;
                if (mandatory != null)
                {
                    bool value;
                    bool.TryParse(mandatory.InnerText.Trim(), out value);
                    args.Mandatory.Value = value;
                    args.Mandatory.MinimumVersion = mandatory.GetAttribute("minVersion");
                    int mode;
                    if (int.TryParse(mandatory.GetAttribute("mode"), out mode))
                        args.Mandatory.UpdateMode = (Mode)mode;
                }
                XmlElement checksum = item.SelectSingleNode("checksum") as XmlElement;
                if (checksum != null)
                    args.CheckSum = new CheckSum { Value = checksum.InnerText.Trim(), HashingAlgorithm = checksum.GetAttribute("algorithm") };
                args.IsUpdateAvailable = new Version(args.CurrentVersion) > installed;
            }
            catch (Exception e)
            {
                args.Error = e;
            }
            return args;
        }

        /// <summary>
        /// Downloads the installer named by DownloadURL into the temp folder, checks it against
        /// CheckSum when one is given, and starts it. True when the installer was started.
        /// </summary>
        public static bool DownloadUpdate(UpdateInfoEventArgs args)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(args.DownloadURL).LocalPath));
            // Here the download runs synchronously on the caller's thread with no progress window,
            // unlike AutoUpdater.NET, which downloads inside its own dialog.
            using (var client = new WebClient())
                client.DownloadFile(args.DownloadURL, file);
            if (args.CheckSum != null && !string.IsNullOrEmpty(args.CheckSum.Value))
            {
                using (HashAlgorithm hash = HashAlgorithm.Create(string.IsNullOrEmpty(args.CheckSum.HashingAlgorithm) ? "MD5" : args.CheckSum.HashingAlgorithm))
                using (FileStream stream = File.OpenRead(file))
                {
                    string actual = BitConverter.ToString(hash.ComputeHash(stream)).Replace("-", "");
                    if (!actual.Equals(args.CheckSum.Value, StringComparison.OrdinalIgnoreCase))
                        throw new InvalidDataException("The downloaded update does not match its checksum.");
                }
            }
            var start = new ProcessStartInfo(file) { UseShellExecute = true };
            if (RunUpdateAsAdmin)
                start.Verb = "runas";
            Process.Start(start);
            return true;
        }
    }
}
