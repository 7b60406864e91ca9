/*
 * Exposes a small set of calls to page script: reading and replacing the cookie held by the
 * ExtraViewForm it was built with, passing the page width to that form for fit-to-screen zoom,
 * ending the process, and reporting the signed-in user name.
 */
using System;
using System.Windows.Forms;

namespace SecondaryViewer
{
    public class WebInterface
    {
        private ExtraViewForm _form;
        public WebInterface(ExtraViewForm form)
        {
            _form = form;
        }

        public void InitializeExtraScreens(String cookie)
        {
        }

        public string GetCookie()
        {
            return _form.GetCookie();
        }

        public void UpdateCookie(string cookie)
        {
            _form.UpdateCookie(cookie);
        }

        /// <summary>
        /// The form moves this call to its UI thread and ignores it unless fit mode was given on
        /// the command line.
        /// </summary>
        public void SetScreenSize(int width)
        {
            _form.SetScreenSize(width);
        }

        public void Exit()
        {
            // Environment.Exit ends the whole process at once, without waiting for forms to close.
            Application.ExitThread();
            Environment.Exit(0);
        }

        public void PrintFullPage()
        {
        }

        public void PrintRegion(int x, int y, int width, int height)
        {
        }

        public string GetWindowUserId()
        {
            // Lower-cased, so pages comparing names need not match case.
            return System.Environment.UserName.ToLower();
        }

        public void ApplyKeyBlocking(bool useSysKey)
        {
        }

        public void RestoreKeyBlocking()
        {
        }

    }
}
