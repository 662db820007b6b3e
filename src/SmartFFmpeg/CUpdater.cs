/*
 * Checks for and downloads updates over HTTP with a single WebClient. CheckUpdate fetches a
 * version string and raises OnNewVersion when that version is higher than the running one.
 * GetUpdaterFile and GetMainFile download into the base folder, each attaching a one-shot
 * completion handler that detaches itself before raising OnError or the success callbacks.
 * WebClient allows only one operation at a time, so these calls must not overlap.
 */
namespace SmartFFmpeg
{
    using Welmeren;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Net;

    public class CUpdater
    {
        private WebClient _WC;
        private string _AppVersion = "";
        private Uri _BaseURL = null;
        private string _BasePath = "";
        private Uri _VersionURL = null;
        private string _UpdaterFile = "";
        private string _MainFile = "";

        public CUpdaterStringEvent OnError = null;
        public CUpdaterStringEvent OnNewVersion = null;
        public CUpdaterEvent OnUpdaterFileDownloaded = null;
        public CUpdaterEvent OnMainFileDownloaded = null;
        public CUpdaterStringEvent OnFileDownloaded = null;

        public CUpdater(string p_AppVersion, string p_BaseURL, string p_BasePath, string p_VersionFile, string p_UpdaterFile, string p_MainFile)
        {
            _WC = new WebClient();
            // This handler stays attached for the client's whole lifetime; the file handlers are
            // attached per download.
            _WC.DownloadStringCompleted += new DownloadStringCompletedEventHandler(this._WC_DownloadVersionStringCompleted);

            _BasePath = Tools.PathOf(p_BasePath);
            _BaseURL = new Uri(Tools.toPath(p_BaseURL, "/"));
            _VersionURL = new Uri(_BaseURL + p_VersionFile);

            _UpdaterFile = p_UpdaterFile;
            _MainFile = p_MainFile;
            _AppVersion = p_AppVersion;
        }

        public System.Action<string> AfterDownloadAction
        {
            get;
            set;
        }

        /// <summary>
        /// Compares with System.Version, which compares each part as a number. With "1.2.3" running
        /// and "1.10.0" fetched, 1.10.0 is newer. Fetched text that is not a version makes the
        /// constructor throw; that goes only to the console, so no callback fires.
        /// </summary>
        private void _WC_DownloadVersionStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (OnError != null)
                {
                    OnError(e.Error.Message);
                }
                return;
            }

            try
            {
                Version AppVersion = new Version(_AppVersion);
                Version NewestVersion = new Version(e.Result);
                if ((NewestVersion > AppVersion) && (OnNewVersion != null))
                {
                    OnNewVersion(e.Result);
                }
            }
            catch (System.Exception Ex)
            {
                System.Console.WriteLine("Fehler in _WC_DownloadVersionStringCompleted(): " + Ex.Message);
            }
        }

        private void _WC_DownloadUpdaterFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Detaching first makes this handler run once; otherwise a later GetMainFile download
            // would trigger it too.
            _WC.DownloadFileCompleted -= new AsyncCompletedEventHandler(this._WC_DownloadUpdaterFileCompleted);
            if (e.Error != null)
            {
                if (OnError != null)
                {
                    OnError(e.Error.Message);
                }
                return;
            }
            if (OnUpdaterFileDownloaded != null)
            {
                OnUpdaterFileDownloaded();
            }
        }

        private void _WC_DownloadMainFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _WC.DownloadFileCompleted -= new AsyncCompletedEventHandler(this._WC_DownloadMainFileCompleted);

            if (e.Error != null)
            {
                if (OnError != null)
                {
                    OnError(e.Error.Message);
                }
                return;
            }

            if (OnMainFileDownloaded != null)
            {
                OnMainFileDownloaded();
            }
            // On success, listeners get the plain main file name, not the #name# path the file was
            // saved under.
            if (OnFileDownloaded != null)
            {
                OnFileDownloaded(_MainFile);
            }

            if (AfterDownloadAction != null)
            {
                AfterDownloadAction(_MainFile);
            }
        }

        public void CheckUpdate()
        {
            _WC.DownloadStringAsync(_VersionURL);
        }

        public void GetUpdaterFile()
        {
            _WC.DownloadFileCompleted += new AsyncCompletedEventHandler(this._WC_DownloadUpdaterFileCompleted);
            _WC.DownloadFileAsync(new Uri(_BaseURL.ToString() + _UpdaterFile), _BasePath + _UpdaterFile);
        }

        /// <summary>
        /// An .ini file is requested with the extension .ini-cloaked: Presets.ini becomes
        /// Presets.ini-cloaked on the server. Every file is saved with # around its name, such as
        /// #Presets.ini# in the base folder; this class does not rename it.
        /// </summary>
        public void GetMainFile()
        {
            string RemoteFile = _MainFile;
            string Ext = Path.GetExtension(_MainFile);
            if (Ext.ToLower() == ".ini")
            {
                RemoteFile = _MainFile.Replace(Ext, ".ini-cloaked");
            }

            try
            {
                _WC.DownloadFileCompleted += new AsyncCompletedEventHandler(this._WC_DownloadMainFileCompleted);
                _WC.DownloadFileAsync(new Uri(_BaseURL.ToString() + RemoteFile), _BasePath + "#" + _MainFile + "#");
            }
            catch (System.Exception Ex)
            {
                // If starting the download throws, the handler is detached again so it cannot fire
                // for a later download, and the message goes to OnError.
                _WC.DownloadFileCompleted -= new AsyncCompletedEventHandler(this._WC_DownloadMainFileCompleted);
                System.Console.WriteLine(Ex.Message);
                if (OnError != null)
                {
                    OnError(Ex.Message);
                }
            }
        }

        public delegate void CUpdaterEvent();

        public delegate void CUpdaterStringEvent(string msg);
    }
}
