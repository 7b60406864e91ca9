// Stand-in for CefSharp, the Chromium browser control (a renderer, not rebuilt here). The
// browser is a plain control that keeps its address, its back/forward history, its zoom level
// and the objects registered for the page, shows the address as text, and calls the handlers
// it is given where a browser would: its own key presses go to the keyboard handler; a popup,
// a download or an ended render process are raised by OpenPopup, Download and
// TerminateRenderProcess.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CefSharp
{
    public enum LogSeverity
    {
        Default = 0,
        Disable = 99
    }

    public enum CefTerminationStatus
    {
        AbnormalTermination,
        ProcessWasKilled,
        ProcessCrashed,
        OutOfMemory
    }

    public class CefSettings
    {
        public LogSeverity LogSeverity { get; set; }
        public string LogFile { get; set; }
        public string CachePath { get; set; }
        public string Locale { get; set; }
        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }

    public static class Cef
    {
        public static bool Initialize(CefSettings settings) => true;
    }

    public class BindingOptions
    {
        public static BindingOptions DefaultBinder { get; } = new BindingOptions();
    }

    public interface IRequestContext
    {
    }

    /// <summary>The objects a page can reach by name.</summary>
    public class JavascriptObjectRepository
    {
        public IDictionary<string, object> Objects { get; } = new Dictionary<string, object>();

        public void Register(string name, object objectToBind, bool isAsync, BindingOptions options)
        {
            Objects[name] = objectToBind;
        }
    }

    public class DownloadItem
    {
        public string Url { get; set; }
        public string SuggestedFileName { get; set; }
        /// <summary>Where the download is saved; set by the download handler.</summary>
        public string FullPath { get; set; }
    }

    public interface ILifeSpanHandler
    {
        /// <summary>Returns true when the handler opened the popup itself.</summary>
        bool OnBeforePopup(WinForms.ChromiumWebBrowser browser, string targetUrl);
    }

    public interface IRequestHandler
    {
        void OnRenderProcessTerminated(WinForms.ChromiumWebBrowser browser, CefTerminationStatus status);
    }

    public interface IKeyboardHandler
    {
        /// <summary>Returns true when the handler used the key.</summary>
        bool OnKeyEvent(WinForms.ChromiumWebBrowser browser, Keys key);
    }

    public interface IDownloadHandler
    {
        void OnBeforeDownload(WinForms.ChromiumWebBrowser browser, DownloadItem downloadItem);
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        readonly List<string> _history = new List<string>();
        int _current = -1;

        public ChromiumWebBrowser(string address)
        {
            BackColor = Color.White;
            Load(address);
        }

        public string Address => _current >= 0 ? _history[_current] : null;
        public double ZoomLevel { get; private set; }
        public int ReloadCount { get; private set; }
        public bool IsBrowserInitialized => IsHandleCreated;
        public IRequestContext RequestContext { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        public void Load(string url)
        {
            _history.RemoveRange(_current + 1, _history.Count - _current - 1);
            _history.Add(url);
            Navigate(_history.Count - 1);
        }

        public void Back()
        {
            if (_current > 0)
            {
                Navigate(_current - 1);
            }
        }

        public void Forward()
        {
            if (_current < _history.Count - 1)
            {
                Navigate(_current + 1);
            }
        }

        public void Reload(bool ignoreCache)
        {
            ReloadCount++;
            Invalidate();
        }

        public void SetZoomLevel(double zoomLevel)
        {
            ZoomLevel = zoomLevel;
            Invalidate();
        }

        /// <summary>Opens a window that shows what the page holds: its address.</summary>
        public void ShowDevTools()
        {
            new Form { Text = "DevTools - " + Address }.Show();
        }

        /// <summary>The page asks for a popup; without a handler that opens it, none opens.</summary>
        public void OpenPopup(string targetUrl)
        {
            LifeSpanHandler?.OnBeforePopup(this, targetUrl);
        }

        /// <summary>The page starts a download; returns where the download handler saves it.</summary>
        public string Download(string url, string suggestedFileName)
        {
            var item = new DownloadItem { Url = url, SuggestedFileName = suggestedFileName };
            DownloadHandler?.OnBeforeDownload(this, item);
            return item.FullPath;
        }

        public void TerminateRenderProcess(CefTerminationStatus status)
        {
            RequestHandler?.OnRenderProcessTerminated(this, status);
        }

        void Navigate(int index)
        {
            _current = index;
            Text = Address;
            Invalidate();
        }

        // Key presses in the page reach the keyboard handler and never the form's key preview,
        // as with a browser window of its own.
        protected override bool ProcessKeyMessage(ref Message m)
        {
            return ProcessKeyEventArgs(ref m);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            e.Handled = KeyboardHandler != null && KeyboardHandler.OnKeyEvent(this, e.KeyData);
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, string.Format("{0}  (zoom {1:0.##})", Address, ZoomLevel), Font, new Point(8, 8), Color.Black);
        }
    }
}
