/*
 * Stand-in for the main tool that hosts the time entry, which is not here.
 *   MainTool export <xml> <datfile> <password>   writes an encrypted master-data file from a
 *                                                 StandardwerteDataSet XML (such as Stammdaten.xml)
 *                                                 through the program's own Verschlusselung.
 *   MainTool open <connection string> <mandantID> opens the time entry nested for that client,
 *                                                 as the main tool does.
 */
using System;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Torderel.Privomex.SfnVorerfassung.Security;

namespace MainTool
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 4 && args[0] == "export")
            {
                StandardwerteDataSet ds = new StandardwerteDataSet();
                ds.ReadXml(args[1]);
                Verschlusselung.SetDataSet(args[2], ds, args[3]);
                return 0;
            }
            if (args.Length == 3 && args[0] == "open")
            {
                Application.EnableVisualStyles();
                Application.Run(new ZeiterfassungForm(args[1], null, null, true, new Guid(args[2]), new IamServiceStandIn()));
                return 0;
            }
            Console.Error.WriteLine("MainTool export <xml> <datfile> <password> | MainTool open <connection string> <mandantID>");
            return 1;
        }
    }
}
