using System;
using System.IO;
using CefSharp;
using CefSharp.WinForms;

namespace SecondaryViewer
{
    /// <summary>
    /// Saves each download under the user's download folder with its suggested name.
    /// </summary>
    public class DownloadHandler : IDownloadHandler
    {
        public void OnBeforeDownload(ChromiumWebBrowser browser, DownloadItem downloadItem)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            Directory.CreateDirectory(folder);
            downloadItem.FullPath = Path.Combine(folder, downloadItem.SuggestedFileName);
        }
    }
}
