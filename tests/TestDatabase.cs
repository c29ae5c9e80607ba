/*
 * Shared test helper: a fresh SQLite database from the shipped schema in a new temp folder, set as the
 * program's connection string, optionally with one sample client written through the real adapters.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters;

namespace Tests
{
    /// <summary>
    /// Each Create makes a new folder and database, but Settings.Default is one instance for the
    /// process, so each call replaces the connection string set by the call before it.
    /// </summary>
    public static class TestDatabase
    {
        /// <summary>Creates the database file and points Settings.Default.sfnDBConnectionString at it.</summary>
        public static string Create()
        {
            // The "N" format gives 32 hex digits without hyphens, so every call gets its own
            // folder; the folder is not removed here.
            string folder = Path.Combine(Path.GetTempPath(), "sfnTest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The database file is sfnDB.db inside the new folder.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "sfnDB.db");
            // The setting is written by name through the indexer.
            Torderel.Privomex.SfnVorerfassung.Properties.Settings.Default["sfnDBConnectionString"] = connectionString;
            // Opening the database (here through the version adapter) creates it from the schema script.
            new VersionTableAdapter().Fill(new StandardwerteDataSet().Version);
            // Returns the same string that was stored in the settings, which CreateWithClient
            // keeps for the forms' constructors.
            return connectionString;
        }

        /// <summary>Create() plus one client with employees, absence keys, a model with a break and a holiday.</summary>
        public static TestClient CreateWithClient()
        {
            // Every ID is a new Guid, so two calls never share keys even though each works in its
            // own database.
            TestClient c = new TestClient();
            c.ConnectionString = Create();
            c.MandantenID = Guid.NewGuid();
            c.PersID1 = Guid.NewGuid();
            c.PersID2 = Guid.NewGuid();
            c.KeyArbeit = Guid.NewGuid();
            c.KeyUrlaub = Guid.NewGuid();
            c.ModellID = Guid.NewGuid();
            c.FeiertagartID = Guid.NewGuid();
            // 25 December 2026 is a Friday, so in ModellFuelltWerktageUndLaesstFeiertagLeer the
            // holiday is left empty on a weekday, apart from the weekend rule.
            c.Feiertag = new DateTime(2026, 12, 25);

            StandardwerteDataSet ds = new StandardwerteDataSet();
            StandardwerteDataSet.MandantRow mandant = ds.Mandant.NewMandantRow();
            mandant.MandantenID = c.MandantenID;
            mandant.Mandantenname = "Testmandant";
            mandant.BeraterNr = 1000;
            mandant.MandantenNr = 200;
            mandant.Anwendung = "LODAS";
            ds.Mandant.AddMandantRow(mandant);

            StandardwerteDataSet.KonfigurationsgruppenRow gruppe = ds.Konfigurationsgruppen.NewKonfigurationsgruppenRow();
            // The configuration group reuses the client's ID as its own key, and employees and the
            // holiday type refer to it through that same value.
            gruppe.KonfigurationsgruppenID = c.MandantenID;
            gruppe.Bezeichnung = "Standard";
            gruppe.FK_MandantenID = c.MandantenID;
            ds.Konfigurationsgruppen.AddKonfigurationsgruppenRow(gruppe);

            // PersNr 101 and 102 are the numbers the import tests use to name these employees.
            AddMitarbeiter(ds, c, c.PersID1, 101, "Muster", "Max");
            AddMitarbeiter(ds, c, c.PersID2, 102, "Beispiel", "Erika");
            // "A" is a required key and "U" is not; an empty AF on import is stored with the "A"
            // key.
            AddAusfallschluessel(ds, c, c.KeyArbeit, "A", "Arbeit", true);
            AddAusfallschluessel(ds, c, c.KeyUrlaub, "U", "Urlaub", false);

            // Model 08:00–16:30 with the break 12:00–12:30 below: 8.5 h minus 0.5 h gives the 8.0
            // the model test expects on each weekday.
            StandardwerteDataSet.StandardArbeitszeitRow modell = ds.StandardArbeitszeit.NewStandardArbeitszeitRow();
            modell.StandardArbeitszeitID = c.ModellID;
            modell.Bezeichnung = "Normal";
            modell.Von = "08:00";
            modell.Bis = "16:30";
            // The chained assignment sets the five weekday flags; Saturday and Sunday keep the new
            // row's defaults.
            modell.Montag = modell.Dienstag = modell.Mittwoch = modell.Donnerstag = modell.Freitag = true;
            modell.FK_Ausfallschluessel = c.KeyArbeit;
            modell.FK_MandantenID = c.MandantenID;
            ds.StandardArbeitszeit.AddStandardArbeitszeitRow(modell);
            StandardwerteDataSet.StandardPauseRow pause = ds.StandardPause.NewStandardPauseRow();
            pause.StandardPauseID = Guid.NewGuid();
            pause.FK_StandardArbeitszeit = c.ModellID;
            pause.Von = "12:00";
            pause.Bis = "12:30";
            ds.StandardPause.AddStandardPauseRow(pause);

            StandardwerteDataSet.FeiertagartRow art = ds.Feiertagart.NewFeiertagartRow();
            art.FeiertagartID = c.FeiertagartID;
            art.Bezeichnung = "Bundesweit";
            art.FK_MandantID = c.MandantenID;
            art.FK_KonfigurationsgruppenID = c.MandantenID;
            ds.Feiertagart.AddFeiertagartRow(art);
            StandardwerteDataSet.FeiertagRow feiertag = ds.Feiertag.NewFeiertagRow();
            feiertag.FeiertagID = Guid.NewGuid();
            feiertag.Datum = c.Feiertag;
            feiertag.Bezeichnung = "1. Weihnachtstag";
            feiertag.FK_FeiertagartID = c.FeiertagartID;
            ds.Feiertag.AddFeiertagRow(feiertag);

            // One UpdateAll writes every row added above; nothing is stored before this call.
            NewManager().UpdateAll(ds);
            return c;
        }

        /// <summary>A TableAdapterManager with every adapter set, as frmOpenMandant's designer sets it.</summary>
        internal static TableAdapterManager NewManager()
        {
            // Every adapter of StandardwerteDataSet is set, so UpdateAll can write rows of every
            // table that CreateWithClient fills.
            TableAdapterManager manager = new TableAdapterManager();
            manager.MandantTableAdapter = new MandantTableAdapter();
            manager.KonfigurationsgruppenTableAdapter = new KonfigurationsgruppenTableAdapter();
            manager.MitarbeiterTableAdapter = new MitarbeiterTableAdapter();
            manager.AusfallschluesselTableAdapter = new AusfallschluesselTableAdapter();
            manager.StandardArbeitszeitTableAdapter = new StandardArbeitszeitTableAdapter();
            manager.StandardPauseTableAdapter = new StandardPauseTableAdapter();
            manager.FeiertagartTableAdapter = new FeiertagartTableAdapter();
            manager.FeiertagTableAdapter = new FeiertagTableAdapter();
            manager.VersionTableAdapter = new VersionTableAdapter();
            // InsertUpdateDelete has the manager process inserts before updates and deletes.
            manager.UpdateOrder = TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            return manager;
        }

        /// <summary>
        /// Adds one employee of the client and its configuration group, with a target of 160.0
        /// hours in every month.
        /// </summary>
        private static void AddMitarbeiter(StandardwerteDataSet ds, TestClient c, Guid persID, int persNr, string name, string vorname)
        {
            StandardwerteDataSet.MitarbeiterRow row = ds.Mitarbeiter.NewMitarbeiterRow();
            row.PersID = persID;
            row.PersNr = persNr;
            row.Name = name;
            row.Vorname = vorname;
            row.FK_MandantenID = c.MandantenID;
            row.FK_KonfigurationsgruppenID = c.MandantenID;
            // The twelve month names form the column names Soll_Jan to Soll_Dez, written through
            // the string indexer.
            foreach (string monat in new[] { "Jan", "Feb", "Maerz", "April", "Mai", "Juni", "Juli", "Aug", "Sep", "Okt", "Nov", "Dez" })
                row["Soll_" + monat] = 160.0;
            ds.Mitarbeiter.AddMitarbeiterRow(row);
        }

        /// <summary>
        /// Adds one absence key of the client; pflicht fills Pflichtschluessel.
        /// </summary>
        private static void AddAusfallschluessel(StandardwerteDataSet ds, TestClient c, Guid id, string kennung, string bezeichnung, bool pflicht)
        {
            StandardwerteDataSet.AusfallschluesselRow row = ds.Ausfallschluessel.NewAusfallschluesselRow();
            row.AusfallschluesselID = id;
            row.Kennung = kennung;
            row.Bezeichnung = bezeichnung;
            row.Pflichtschluessel = pflicht;
            row.FK_MandantenID = c.MandantenID;
            ds.Ausfallschluessel.AddAusfallschluesselRow(row);
        }
    }

    /// <summary>
    /// Holds the keys CreateWithClient generated, so tests can find the sample client's rows and
    /// compare grid values with them.
    /// </summary>
    public class TestClient
    {
        public string ConnectionString;
        public Guid MandantenID;
        public Guid PersID1, PersID2;
        public Guid KeyArbeit, KeyUrlaub;
        public Guid ModellID;
        public Guid FeiertagartID;
        public DateTime Feiertag;
    }

    /// <summary>Private members of the program's forms, and the main window as the main tool opens it.</summary>
    public static class Formzugriff
    {
        /// <summary>
        /// Only non-public instance members match, so a name that is public or static is not found
        /// and Call or Feld then throws.
        /// </summary>
        public const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Call(object o, string name, params object[] args)
        {
            // Looks the method up on the object's runtime type by name and passes args as its
            // parameters; the result is boxed, which the tests cast to bool.
            return o.GetType().GetMethod(name, Privat).Invoke(o, args);
        }

        public static T Feld<T>(object o, string name)
        {
            // Reads a field by name on the runtime type and casts it to T, e.g. a designer control
            // or a bool flag.
            return (T)o.GetType().GetField(name, Privat).GetValue(o);
        }

        public static string NeuerOrdner()
        {
            // A new empty folder under the temp path for each form.
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pfad);
            // The path is returned with a trailing separator.
            return pfad + Path.DirectorySeparatorChar;
        }

        // runs aktion; closes each MessageBox it shows (modal under Mono) and gives the caption of the last, null when none came
        public static string Meldung(Action aktion)
        {
            // Stays null unless a message box was seen while aktion ran.
            string titel = null;
            // A WinForms timer ticks on the UI thread only while messages are pumped, which a
            // modal box's own loop does, so the tick can close the box that blocks aktion; 50 ms
            // is the polling interval.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The newest open form whose type is named MessageBoxForm is taken; if several
                // came, the caption of the last one closed is returned.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                titel = box.Text;
                box.Close();
            };
            timer.Start();
            // The timer is disposed even when aktion throws, so it cannot close a later test's
            // forms.
            try { aktion(); }
            finally { timer.Dispose(); }
            return titel;
        }

        // nested for the client and shown, so that Load runs; switched to monat when one is given
        public static ZeiterfassungForm Geschachtelt(TestClient client, DateTime monat = default(DateTime))
        {
            // The same constructor arguments as in the plug-in test, with a new folder for each
            // form.
            ZeiterfassungForm form = new ZeiterfassungForm(client.ConnectionString, null, NeuerOrdner(), true, client.MandantenID, null);
            // Show runs Load, which fills the grid; the tests close or dispose the form
            // afterwards.
            form.Show();
            // default(DateTime) stands for no month given, and the form keeps the month it loaded;
            // after December is set the tests see December's 32 rows.
            if (monat != default(DateTime)) Feld<DateTimePicker>(form, "dtpZeitraum").Value = monat;
            return form;
        }
    }
}
