/*
 * Starts the program: after setting visual styles, Session.Load fills frmParent's statics, which
 * frmMain reads for its title, before the main window runs.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace IFS2008
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Session.Load(ConfigurationManager.AppSettings);
            Application.Run(new frmMain());
        }
    }
}
