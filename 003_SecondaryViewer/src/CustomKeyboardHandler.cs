using System;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace SecondaryViewer
{
    /// <summary>
    /// Keys pressed in the page reach the viewer's commands, on the viewer's thread: F11 toggles
    /// the title bar, F5 reloads the page, F12 shows the developer tools.
    /// </summary>
    public class CustomKeyboardHandler : IKeyboardHandler
    {
        private readonly ExtraViewForm _form;

        public CustomKeyboardHandler(ExtraViewForm form)
        {
            _form = form;
        }

        public bool OnKeyEvent(ChromiumWebBrowser browser, Keys key)
        {
            Action command;
            switch (key)
            {
                case Keys.F11:
                    command = _form.ToggleTitleBar;
                    break;
                case Keys.F5:
                    command = _form.ReloadPage;
                    break;
                case Keys.F12:
                    command = _form.ShowDevTools;
                    break;
                default:
                    return false;
            }
            _form.BeginInvoke(command);
            return true;
        }
    }
}
