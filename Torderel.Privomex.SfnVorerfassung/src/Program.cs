/*
 * Start of the standalone program: opens the main window with no client; the window then shows
 * the client dialog itself. Rights come from the rights-system stand-in in stubs/IamService.
 */
using System;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Torderel.Privomex.SfnVorerfassung.Security;

namespace Torderel.Privomex.SfnVorerfassung
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ZeiterfassungForm(null, null, null, false, Guid.Empty, new IamServiceStandIn()));
        }
    }
}
