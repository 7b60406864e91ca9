/*
 * Wraps Win32 calls for INI-file access and window activation, and adds two static helpers.
 * IsAlreadyRun looks for another running process with a fixed name. GetAllKeysInIniFileSection
 * reads a whole INI section into an unmanaged buffer and splits its null-separated entries into
 * strings. All members are static and share no state.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZenroTix
{
    public class Common
    {
        /// <summary>
        /// Value passed as nCmdShow to ShowWindow to show a window in its normal size and position.
        /// </summary>
        public const int SW_SHOWNORMAL = 1;

        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filepath);

        [DllImport("Kernel32.dll")]
        private static extern int GetPrivateProfileSection(String lpAppName, IntPtr pReturnedString, int nSize, String strFileName);

        [DllImport("kernel32.dll")]
        public static extern int WritePrivateProfileString(string section, string key, string val, string filepath);
                
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(String strClassName, String strWindowName);

        [DllImport("user32")]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Returns the Id of the first process with the fixed name whose Id differs from
        /// nProcessID, or -1 if there is none; passing the current process Id therefore detects a
        /// second instance.
        /// </summary>
        public static int IsAlreadyRun(int nProcessID)
        {
            Process[] objProcesses = Process.GetProcessesByName("scdpwviewer");

            if (objProcesses != null)
            {
                foreach (Process prs in objProcesses)
                {
                    if ((prs.Id != nProcessID))
                    {
                        return prs.Id;
                    }
                }
            }

            return -1;
        }

        public static string[] GetAllKeysInIniFileSection(string strSectionName, string strIniFileName)
        {
            // A 32767-byte buffer, the same size passed as nSize below, so the call cannot write
            // past it.
            IntPtr pReturnedString = Marshal.AllocHGlobal(32767);

            string[] aKey = new string[] { };

            // Without a CharSet this binds to the ANSI variant, so each entry is a null-terminated
            // single-byte string, which matches PtrToStringAnsi below; each element is the whole
            // stored line, such as key=value, not only the key.
            int bytesReturned = GetPrivateProfileSection(strSectionName, pReturnedString, 32767, strIniFileName);

            long nAddr = pReturnedString.ToInt64();
            long nMaxAddr = nAddr + bytesReturned;

            while (nAddr < nMaxAddr)
            {
                int nLenArr = aKey.Length;
                // The array grows by one slot for each entry read.
                System.Array.Resize(ref aKey, nLenArr + 1);
                String sLine = Marshal.PtrToStringAnsi(new IntPtr(nAddr));
                aKey[nLenArr] = sLine;
                // Skips the string plus its null terminator; with entries a=1 and b=2, the first
                // read takes 3 characters and moves 4 bytes to land on b.
                nAddr += sLine.Length + 1;
            }

            // Freed only after every entry has been copied into a managed string.
            Marshal.FreeHGlobal(pReturnedString);

            return aKey;
        }


    }
}
