using System;
using System.Windows.Forms;

namespace SecondaryViewer
{
    static class Program
    {
        /// <summary>
        /// SecondaryViewer.exe LANG X Y W H usestbar|no fit|no PRIMARYCOUNT COOKIE URL...
        /// The form checks the arguments itself.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ExtraViewForm(args));
        }
    }
}
