/*
 * Drives the secondary viewer window through its public surface: each test builds an ExtraViewForm
 * from the same ten command-line style arguments, shows it, then checks its bounds, its title bar,
 * the embedded ChromiumWebBrowser and the page's JavaScript bridge object. Start keeps the form in
 * _form. The Browser, WebPanel and TitleBar properties look their controls up on that form by name
 * on every read, so they follow the latest Start. The last theory instead runs the built
 * executable under mono and answers its message box with keystrokes. Dispose closes every open
 * form, so each test starts with none on screen.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using SecondaryViewer;
using Xunit;

namespace Tests.SecondaryViewer
{
    [Collection("Forms")]
    public class ExtraViewFormTests : IDisposable
    {
        const string Url = "http://127.0.0.1:8080/home";
        ExtraViewForm _form;

        public void Dispose()
        {
            // The open forms are copied into a list first, because closing a form removes it from
            // Application.OpenForms and changing a collection while enumerating it throws.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }

        ExtraViewForm Start(string titleBar = "usestbar", string fit = "fit")
        {
            // As the asserts bear out, 100, 50, 800 and 600 become the form bounds. A titleBar of
            // "usestbar" shows the title bar and "no" hides it. A fit of "fit" turns on zoom to
            // fit. "COOKIE" is the cookie the page reads back, and Url is the page that is loaded.
            _form = new ExtraViewForm(new[] { "ENG", "100", "50", "800", "600", titleBar, fit, "1", "COOKIE", Url });
            _form.Show();
            Ui.Pump(100);
            return _form;
        }

        ChromiumWebBrowser Browser => Ui.Find<Panel>(_form, "webPanel").Controls.OfType<ChromiumWebBrowser>().Single();
        Panel WebPanel => Ui.Find<Panel>(_form, "webPanel");
        TableLayoutPanel TitleBar => Ui.Find<TableLayoutPanel>(_form, "tableLayoutPanel");

        [Fact]
        public void OpensAtTheGivenBoundsWithTheTitleBarOnlyWhenAsked()
        {
            Start();
            Assert.Equal(new System.Drawing.Rectangle(100, 50, 800, 600), _form.Bounds);
            Assert.True(TitleBar.Visible);
            // With the title bar shown, the web panel starts 50 pixels down and is 550 high, so
            // the bar and the panel together fill the 600-high form.
            Assert.Equal(new System.Drawing.Rectangle(0, 50, 800, 550), WebPanel.Bounds);
            Assert.Equal(Url, Browser.Address.Trim());
            _form.Close();

            Start("no");
            Assert.False(TitleBar.Visible);
            // Without the title bar, the panel fills the whole 800x600.
            Assert.Equal(new System.Drawing.Rectangle(0, 0, 800, 600), WebPanel.Bounds);
        }

        [Fact]
        public void TitleBarButtonsActOnTheBrowser()
        {
            Start();
            Browser.Load("http://127.0.0.1:8080/next");
            // Back returns from /next to the start page and Forward goes to /next again. The icon
            // button also goes to the start Url, and refresh must count exactly one reload.
            Ui.Find<Button>(_form, "backBt").PerformClick();
            Assert.Equal(Url, Browser.Address.Trim());
            Ui.Find<Button>(_form, "forwardBt").PerformClick();
            Assert.Equal("http://127.0.0.1:8080/next", Browser.Address);
            Ui.Find<Button>(_form, "IconBt").PerformClick();
            Assert.Equal(Url, Browser.Address.Trim());
            Ui.Find<Button>(_form, "refreshBt").PerformClick();
            Assert.Equal(1, Browser.ReloadCount);

            Panel webPanel = WebPanel;
            // Exit takes the browser out of the web panel and hides the form.
            Ui.Find<Button>(_form, "ExitBt").PerformClick();
            Assert.Empty(webPanel.Controls);
            Assert.False(_form.Visible);
        }

        [Fact]
        public void F11FromTheFormOrThePageTogglesTheTitleBarAndPageKeysReachTheCommands()
        {
            Start();
            // F11 sent to the form hides the bar and the panel takes the full area. The same key
            // sent to the browser shows the bar again and restores the 50-pixel offset.
            Ui.Call(_form, "OnKeyDown", new KeyEventArgs(Keys.F11));
            Assert.False(TitleBar.Visible);
            Assert.Equal(new System.Drawing.Rectangle(0, 0, 800, 600), WebPanel.Bounds);

            ChromiumWebBrowser browser = Browser;
            Ui.Call(browser, "OnKeyDown", new KeyEventArgs(Keys.F11));
            Ui.Pump(100);
            Assert.True(TitleBar.Visible);
            Assert.Equal(new System.Drawing.Rectangle(0, 50, 800, 550), WebPanel.Bounds);

            // F5 on the page reloads once, and F12 opens a form whose title starts with DevTools.
            Ui.Call(browser, "OnKeyDown", new KeyEventArgs(Keys.F5));
            Ui.Call(browser, "OnKeyDown", new KeyEventArgs(Keys.F12));
            Ui.Pump(100);
            Assert.Equal(1, browser.ReloadCount);
            Assert.Contains(Application.OpenForms.Cast<Form>(), form => form.Text.StartsWith("DevTools"));
        }

        [Fact]
        public void PageInterfaceKeepsTheCookieAndZoomsToFitOnlyWithFit()
        {
            Start();
            var page = (WebInterface)Browser.JavascriptObjectRepository.Objects["JsWebInterface"];
            Assert.Equal("COOKIE", page.GetCookie());
            page.UpdateCookie("session=2");
            Assert.Equal("session=2", page.GetCookie());
            Assert.Equal(Environment.UserName.ToLower(), page.GetWindowUserId());
            // With fit on, a screen size of 400 for this 800-wide window expects a zoom factor of
            // 2. On Chromium's level scale, where the factor is 1.2 to the power of the level,
            // that is log base 1.2 of 2, about 3.80, compared to 6 decimal places.
            page.SetScreenSize(400);
            Assert.Equal(Math.Log(2, 1.2), Browser.ZoomLevel, 6);
            _form.Close();

            // With fit set to "no", the same call leaves the zoom level at 0, the unzoomed
            // default.
            Start(fit: "no");
            ((WebInterface)Browser.JavascriptObjectRepository.Objects["JsWebInterface"]).SetScreenSize(400);
            Assert.Equal(0, Browser.ZoomLevel);
        }

        [Fact]
        public void EndedRenderProcessReloadsOnceAfterHalfASecond()
        {
            Start();
            // Two crashes in a row must give a single reload, and not within the first 300 ms; by
            // 900 ms it has happened exactly once.
            Browser.TerminateRenderProcess(CefTerminationStatus.ProcessCrashed);
            Browser.TerminateRenderProcess(CefTerminationStatus.ProcessCrashed);
            Ui.Pump(300);
            Assert.Equal(0, Browser.ReloadCount);
            Ui.Pump(600);
            Assert.Equal(1, Browser.ReloadCount);
        }

        [Fact]
        public void PopupsOpenZoomedAndCloseWithTheWindowAndDownloadsGoToTheDownloadFolder()
        {
            Start();
            ((WebInterface)Browser.JavascriptObjectRepository.Objects["JsWebInterface"]).SetScreenSize(400);
            // A popup opens as its own form titled with its URL and takes the zoom level the main
            // window was given just before.
            Browser.OpenPopup("http://127.0.0.1:8080/popup");
            Form popup = Application.OpenForms.Cast<Form>().Single(form => form.Text == "http://127.0.0.1:8080/popup");
            Assert.Equal(_form.GetZoomLevel(), popup.Controls.OfType<ChromiumWebBrowser>().Single().ZoomLevel);

            string path = Browser.Download("http://127.0.0.1:8080/report.pdf", "report.pdf");
            // A download is expected in the Downloads folder under the user profile, keeping the
            // suggested file name.
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads", "report.pdf"), path);

            _form.Close();
            // Closing the main window also disposes the popup form.
            Assert.True(popup.IsDisposed);
        }

        [Fact]
        public void DisplayChangeLaysTheWindowOutAgainWhenTheScreenCountIsThePrimaryCount()
        {
            Start();
            // The form is moved to the origin, then the display-settings handler is raised; it
            // must put the form back at the 100, 50 from the arguments.
            _form.Location = new System.Drawing.Point(0, 0);
            Ui.Call(_form, "SystemEvents_DisplaySettingsChanged", null, EventArgs.Empty);
            Assert.Equal(new System.Drawing.Point(100, 50), _form.Location);
        }

        [Theory]
        [InlineData("")]
        [InlineData("ENG 100 50 800 600 usestbar fit many COOKIE http://127.0.0.1:8080/home")]
        [InlineData("ENG 100 50 800 600")]
        [InlineData("ENG 100 50 800 600 usestbar fit 1 COOKIE")]
        public void WrongArgumentsShowAMessageThenExit(string arguments)
        {
            // Each case is a bad argument list: none at all, "many" where a number stands in the
            // eighth place, only five values, or nine values without the URL.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SecondaryViewer.exe");
            using (Process viewer = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false }))
            {
                // The process must still be running after 3 seconds, which shows it is waiting on
                // its message box rather than ending at once.
                Assert.False(viewer.WaitForExit(3000));
                // Return is sent through xdotool up to ten times, one second apart, to dismiss the
                // message. The viewer must then have exited with code 0.
                for (int i = 0; i < 10 && !viewer.HasExited; i++)
                {
                    Process.Start("xdotool", "key Return").WaitForExit();
                    viewer.WaitForExit(1000);
                }
                Assert.True(viewer.HasExited);
                Assert.Equal(0, viewer.ExitCode);
            }
        }
    }
}
