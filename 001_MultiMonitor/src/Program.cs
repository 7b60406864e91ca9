using System;
using System.Resources;
using System.Windows.Forms;

namespace MultiMonitor
{
    static class Program
    {
        /// <summary>
        /// The messages and labels of the program (Properties/Resources.resx).
        /// </summary>
        public static ResourceManager resourceManager = Properties.Resources.ResourceManager;

        /// <summary>
        /// MultiMonitor.exe "project folder", with "[sp]" for each space in the folder.
        /// </summary>
        [STAThread]
        static void Main( string[] args )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run( new frmMain( args ) );
        }
    }
}
