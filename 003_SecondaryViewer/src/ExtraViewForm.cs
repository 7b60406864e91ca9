/*
 * Hosts a Chromium browser in a borderless window placed on a screen rectangle given on the
 * command line. The constructor reads the DPI of the window's monitor, parses the arguments and
 * ends the process on bad input. On Load the window and its panels are sized, then CEF is started
 * and the browser is created inside webPanel. Page script reaches the form through a WebInterface
 * registered as JsWebInterface, which reads and updates the cookie and sets the zoom. F11 or the
 * strip's buttons drive the title bar and navigation, and a crashed renderer triggers one reload
 * at a time.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using CefSharp;
using CefSharp.WinForms;

namespace SecondaryViewer
{
    public partial class ExtraViewForm : Form
    {
        /// <summary>
        /// Pixel height of the button strip; SetLocation and ToggleTitleBar move and shrink
        /// webPanel by exactly this amount.
        /// </summary>
        private int _titleBarHeight = 50;
        private const int MDT_EFFECTIVE_DPI = 0;
        private const uint MONITOR_DEFAULTTONEAREST = 2;
        private enum PROCESS_DPI_AWARENESS
        {
            Process_DPI_Unaware = 0,
            Process_System_DPI_Aware = 1,
            Process_Per_Monitor_DPI_Aware = 2
        }
        [DllImport("User32.dll", EntryPoint = "MonitorFromWindow")]
        private static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);
        [DllImport("Shcore.dll", EntryPoint = "GetDpiForMonitor")]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);

        [DllImport("SHCore.dll", EntryPoint = "SetProcessDpiAwareness", SetLastError = true)]
        private static extern bool SetProcessDpiAwareness(PROCESS_DPI_AWARENESS awareness);

        private string _cookie;
        private string url = "";
        private string _language = "ENG";
        /// <summary>
        /// Index of the first URL word, so at least ten arguments are needed: 0 language, 1 to 4 X,
        /// Y, width, height, 5 status-bar flag, 6 fit flag, 7 expected monitor count, 8 cookie.
        /// </summary>
        private int nArgumentsNum = 9;
        private Rectangle viewerBounds;

        private ChromiumWebBrowser _chrome;
        /// <summary>
        /// Set while a reload after a renderer failure is queued, so repeated failure callbacks do
        /// not stack reloads.
        /// </summary>
        private bool _rendererRecoveryInProgress;
        /// <summary>
        /// Monitor DPI divided by 96 (144 DPI gives 1.5); both stay 0 if GetDpiForMonitor fails.
        /// </summary>
        public float _perctX;
        public float _perctY;
        private LifespanHandler lifeSpanHandler = null;    
        private int nDetectedCount = 0;
        /// <summary>
        /// Monitor count from the arguments; layout is reapplied on display changes only when the
        /// live count matches it.
        /// </summary>
        private int nPrimaryCount = 0;

        private WebInterface _webInterface;

        private bool f_UseWebViewStatusWindow = false;  // window status/tabs
        private bool f_UseWebViewFitToScreen = false; // window fit to display scale

        /// <summary>
        /// Last zoom level set by SetScreenSize, 0 until the page reports a width.
        /// </summary>
        private double m_zoomLevel = 0.0;


        public ExtraViewForm(string[] args)
        {

            Screen detectedScreen = Screen.FromPoint(Cursor.Position);
            // Per-monitor awareness is requested before the DPI query so the query returns this
            // monitor's own scale.
            SetProcessDpiAwareness(PROCESS_DPI_AWARENESS.Process_Per_Monitor_DPI_Aware);

            // Reading Handle creates the window handle before InitializeComponent has run.
            IntPtr monitor = MonitorFromWindow(Handle, MONITOR_DEFAULTTONEAREST);
            uint dpiX, dpiY;
            if (GetDpiForMonitor(monitor, MDT_EFFECTIVE_DPI, out dpiX, out dpiY) == 0)
            {
                _perctX = dpiX * 1.0f / 96.0f;
                _perctY = dpiY * 1.0f / 96.0f;
            }


            InitializeComponent();

            SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;

            if (args.Length == 0)
            {
                MessageBox.Show("[SecondaryViewer] Wrong Arguments - No arguments");
                Application.ExitThread();
                Environment.Exit(0);
            }
            else if (args.Length <= nArgumentsNum)
            {
                MessageBox.Show("[SecondaryViewer] Wrong Arguments - Too few arguments");
                Application.ExitThread();
                Environment.Exit(0);
            }
            else
            {
                // Words from index 9 onward are joined with a space after each, so ten arguments
                // give args[9] followed by one trailing space.
                for (int nIndex = nArgumentsNum; nIndex < args.Length; nIndex++)
                {
                    url = url + args[nIndex] + " ";
                }
                _language = args[0];
                // int.Parse throws on a non-numeric value, unlike the TryParse check used for the
                // monitor count.
                viewerBounds = new Rectangle(int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]));

                if (args[5] == "usestbar")
                {
                    f_UseWebViewStatusWindow = true;
                }

                if (args[6] == "fit")
                {
                    f_UseWebViewFitToScreen = true;
                }

                if(int.TryParse(args[7], out nPrimaryCount) == false)
                {
                    MessageBox.Show("[SecondaryViewer] Wrong Arguments - Primary monitor count err");
                    Application.ExitThread();
                    Environment.Exit(0);
                }

                _cookie = args[8];

            }
        }
        public void ShowDevTools()
        {
            if (_chrome != null && _chrome.IsBrowserInitialized)
            {
                _chrome.ShowDevTools();
            }
        }

        public Boolean GetUseViewFitToScreen()
        {
            return f_UseWebViewFitToScreen;
        }

        public double GetZoomLevel()
        {
            return this.m_zoomLevel;
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
                // Displays are often added or removed one at a time; waiting for the expected
                // count avoids placing the window on a screen that is not present yet.
                nDetectedCount = Screen.AllScreens.Length;

                if (nPrimaryCount == nDetectedCount)
                {
                    InitializeScreens(viewerBounds);
                }
        }

        private void webViewer_Load(object sender, EventArgs e)
        {
            // Layout comes first so webPanel already has its final size when the browser is added
            // with Dock.Fill.
            InitializeScreens(viewerBounds);
            InitializeCefSharp(url);
        }

        public void SetScreenSize(int width)
        {
            // The page calls this on a browser thread: the window is read on its own thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(SetScreenSize), width);
                return;
            }
            // Without fit mode the page's width is ignored and the zoom is unchanged.
            if (f_UseWebViewFitToScreen)
            {
                // Get scale.
                IntPtr monitor = MonitorFromWindow(Handle, MONITOR_DEFAULTTONEAREST);
                uint dpiX, dpiY;
                if (GetDpiForMonitor(monitor, MDT_EFFECTIVE_DPI, out dpiX, out dpiY) == 0)
                {
                    var scale = dpiX / 96.0;
                    // Chromium zoom scales by 1.2 per level, so the level is log base 1.2 of
                    // window width in CSS pixels over the page width. Example: a 1920-pixel window
                    // at 96 DPI and a page width of 1600 gives 1920 / 1 / 1600 = 1.2, so level 1.
                    var zoomLevel = Math.Log(this.Width / scale / width, 1.2);
                    this.m_zoomLevel = zoomLevel;
                    _chrome.SetZoomLevel(zoomLevel);
                }

            }
        }

        private void SetLocation(Rectangle bounds)
        {
            Location = new Point(bounds.X, bounds.Y);
            Width = bounds.Width;
            Height = bounds.Height;

            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Width = bounds.Width;
            tableLayoutPanel.Height = _titleBarHeight;

            // Without the status flag the strip is hidden and the browser fills the whole height;
            // otherwise it sits below the strip.
            if (!f_UseWebViewStatusWindow)
            {
                tableLayoutPanel.Visible = false;
                webPanel.Location = new Point(0, 0);

                webPanel.Height = bounds.Height;
            }
            else
            {
               webPanel.Location = new Point(0, _titleBarHeight);
               webPanel.Height = bounds.Height - _titleBarHeight;
            }
            webPanel.Width = bounds.Width;
        }

        private void InitializeScreens(Rectangle bounds)
        {
            try
            {
                SetLocation(bounds);
            }
            catch (Exception)
            {
                // The bounds are shown before rethrowing, so the Load handler still fails.
                MessageBox.Show("[SecondaryViewer] Get Wrong parameter " + bounds.X.ToString() + "," + bounds.Y.ToString() + "," + bounds.Width.ToString() + "," + bounds.Height.ToString());
                throw;
            }
        }
        public string GetCookie()
        {
            return _cookie;
        }
        public void UpdateCookie(string cookie)
        {
            _cookie = cookie;
        }

        private void InitializeCefSharp(string url)
        {  

            CefSettings cefSetting = new CefSettings();
            cefSetting.LogSeverity = LogSeverity.Disable;
            cefSetting.LogFile = "nul";
            cefSetting.CachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CEF", "SecondaryViewer");
            // Lets media start playing without a click.
            cefSetting.CefCommandLineArgs.Add("autoplay-policy", "no-user-gesture-required");

            // Any language value other than exactly "ENG" selects Korean.
            if (_language == "ENG")
            {
                cefSetting.Locale = "en-US";
            }
            else
            {
                cefSetting.Locale = "ko-KR";
            }

            // Runs from Load, after the constructor has parsed the arguments it depends on.
            Cef.Initialize(cefSetting);
            

            _chrome = new ChromiumWebBrowser(url)
            {
                RequestContext = null
            };
            lifeSpanHandler = new LifespanHandler();
            lifeSpanHandler.SetWebViewForm(this);
            _chrome.LifeSpanHandler = lifeSpanHandler;
            // A render process failure is routed to RecoverRenderProcess.
            _chrome.RequestHandler = new RenderProcessRecoveryHandler(RecoverRenderProcess);
            FormClosing += WebViewForm_FormClosing;
            _chrome.KeyboardHandler = new CustomKeyboardHandler(this);
            KeyDown += WebViewForm_KeyDown;

            // Lets the form see F11 before the focused child control handles it.
            KeyPreview = true;
            _chrome.Dock = DockStyle.Fill;
            _webInterface = new WebInterface(this);
            _chrome.DownloadHandler = new DownloadHandler();           
            // Registered with asynchronous binding, so page calls arrive on a browser thread
            // rather than the UI thread.
            _chrome.JavascriptObjectRepository.Register("JsWebInterface", _webInterface, true, BindingOptions.DefaultBinder);

            webPanel.Controls.Add(_chrome);
        }

        public void ToggleTitleBar()
        {

            if (!tableLayoutPanel.Visible)
            {
                tableLayoutPanel.Visible = true;
                webPanel.Location = new Point(0, _titleBarHeight);
                // Relative adjustment, so each press of F11 adds or removes the same 50 pixels and
                // the panel returns to its earlier height.
                webPanel.Height -= _titleBarHeight;
            }
            else
            {
                tableLayoutPanel.Visible = false;
                webPanel.Location = new Point(0, 0);                
                webPanel.Height += _titleBarHeight;                

            }
        }

        private void WebViewForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                ToggleTitleBar();
            }
        }

        private void WebViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Popups opened through the lifespan handler are closed together with this window.
            lifeSpanHandler.CloseAllPopups();
        }

        public void ReloadPage()
        {
            _chrome.Reload(ignoreCache: true);
        }

        private void RecoverRenderProcess(CefSharp.CefTerminationStatus status)
        {
            if (IsDisposed || Disposing || _rendererRecoveryInProgress)
            {
                return;
            }

            _rendererRecoveryInProgress = true;
            // BeginInvoke runs the reload on the UI thread after the delay, while the flag stays
            // set until the finally block clears it, even if the reload throws.
            BeginInvoke(new Action(async () =>
            {
                try
                {
                    await Task.Delay(500);
                    // The form may be closed during the 500 ms wait.
                    if (_chrome != null && !_chrome.IsDisposed)
                    {
                        _chrome.Reload(ignoreCache: true);
                    }
                }
                finally
                {
                    _rendererRecoveryInProgress = false;
                }
            }));
        }

        private void forwardBt_Click(object sender, EventArgs e)
        {
            _chrome.Forward();
        }

        private void refreshBt_Click(object sender, EventArgs e)
        {
            _chrome.Reload(true);
        }

        private void backBt_Click(object sender, EventArgs e)
        {
            _chrome.Back();
        }

        private void ExitBt_Click(object sender, EventArgs e)
        {
            // The browser control is removed from the panel before the form closes.
            webPanel.Controls.Clear();
            Close();
        }

        private void IconBt_Click(object sender, EventArgs e)
        {
            // Returns to the URL built from the arguments, trailing space included.
            _chrome.Load(url);
        }
    }
}
