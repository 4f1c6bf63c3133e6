/*
 * Starts the program. There is no sign-in screen, so the operator comes from the settings.
 */
using System;
using System.Windows.Forms;
using MSWData;
using MSWData.AAA;

namespace ValtaTor
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Authorization.credentials = new Credentials(Preferences.Operater);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GlavniProzor());
        }
    }
}
