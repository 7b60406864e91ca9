using System.Collections.Generic;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace SecondaryViewer
{
    /// <summary>
    /// Opens the page's popups in windows of their own, zoomed as the viewer when it fits the
    /// page to the screen, and closes them with the viewer.
    /// </summary>
    public class LifespanHandler : ILifeSpanHandler
    {
        private ExtraViewForm _form;
        private readonly List<Form> _popups = new List<Form>();

        public void SetWebViewForm(ExtraViewForm form)
        {
            _form = form;
        }

        public bool OnBeforePopup(ChromiumWebBrowser browser, string targetUrl)
        {
            Form popup = new Form();
            popup.Text = targetUrl;
            popup.Size = _form.Size;
            ChromiumWebBrowser popupBrowser = new ChromiumWebBrowser(targetUrl);
            popupBrowser.Dock = DockStyle.Fill;
            if (_form.GetUseViewFitToScreen())
            {
                popupBrowser.SetZoomLevel(_form.GetZoomLevel());
            }
            popup.Controls.Add(popupBrowser);
            popup.FormClosed += (sender, e) => _popups.Remove(popup);
            _popups.Add(popup);
            popup.Show();
            return true;
        }

        public void CloseAllPopups()
        {
            foreach (Form popup in _popups.ToArray())
            {
                popup.Close();
            }
        }
    }
}
