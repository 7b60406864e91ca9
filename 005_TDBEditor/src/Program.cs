using System;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace TDBEditor
{
    static class Program
    {
        /// <summary>
        /// Read by static field initialisers and attribute constructors, so it is set before any of
        /// them run.
        /// </summary>
        public static ResourceManager resManager = Properties.Resources.ResourceManager;

        /// <summary>
        /// The main window.
        /// </summary>
        public static TagDbEditor Editor;

        /// <summary>
        /// TDBEditor.exe "tag database .json". The device, log model and comment lists are read
        /// from device.json, logmodel.json and comment.json beside the database.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only one editor runs: another one is brought to the front instead.
            int otherId = Common.isAlreadyRun(Process.GetCurrentProcess().Id);
            if (otherId != -1)
            {
                nint hwnd = Process.GetProcessById(otherId).MainWindowHandle;
                Common.ShowWindow(hwnd, Common.SW_SHOWNORMAL);
                Common.SetForegroundWindow(hwnd);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Without a licence the key stays demo, and the editor runs as demo.
            LicenseKey licenseKey = new LicenseKey();
            licenseKey.CheckKey();

            string dbFile = args.Length > 0 ? args[0] : string.Empty;
            Database db = Database.ReadJsonData(dbFile);
            if (db == null)
            {
                MessageBox.Show(resManager.GetString("FailedToOpenFile"), resManager.GetString("Msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string folder = Path.GetDirectoryName(Path.GetFullPath(dbFile));
            Device.GetDeviceData(Path.Combine(folder, "device.json"));
            DataLogger.LoadDataLoggerJson(Path.Combine(folder, "logmodel.json"));
            Comment.GetCommentData(Path.Combine(folder, "comment.json"));

            // The top-level tags hang below a root group without a name.
            Database.GroupTag root = new Database.GroupTag();
            root.tags = db.tags;
            foreach (Database.Tagbase tag in root.tags)
            {
                tag.group = root;
            }

            Editor = new TagDbEditor(Path.GetFileName(dbFile), root, licenseKey);
            Application.Run(Editor);
        }
    }
}
