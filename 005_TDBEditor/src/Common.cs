/*
 * Declares user32 calls for finding, showing and bringing a window to the front, plus a lookup for
 * some other process named TDBEditor.
 */
using System.Runtime.InteropServices;
using System.Diagnostics;


namespace TDBEditor
{
    class Common
    {
        public const int SW_SHOWNORMAL = 1;

        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        public static extern nint FindWindow(string strClassName, string strWindowName);

        [DllImport("user32")]
        public static extern int SetForegroundWindow(nint hwnd);

        [DllImportAttribute("user32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
        public static extern bool ShowWindow(nint hWnd, int nCmdShow);

        /// <summary>
        /// Returns the Id of the first process named TDBEditor whose Id differs from nProcessID, or
        /// -1 when there is none, so passing the current process Id detects a second instance.
        /// </summary>
        public static int isAlreadyRun(int nProcessID)
        {
            Process[] processes = Process.GetProcessesByName("TDBEditor");

            if (processes != null)
            {
                foreach (Process process in processes)
                {
                    if (process.Id != nProcessID)
                    {
                        return process.Id;
                    }
                }

                return -1;
            }
            else
            {
                return -1;
            }
        }
    }
}
