/*
 * Tests of the Plugins folder as the main window loads it, and of the plug-in import service
 * Zeitwirtschaftschnittstelle on a test database; what it stores is read back through the entry
 * form's adapters. (The example plug-in always ends in a MessageBox, so it is not driven here.)
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Torderel.Privomex.SfnVorerfassung.Plugin;
using Xunit;
using static Tests.Formzugriff;

namespace Tests
{
    /// <summary>
    /// Each test builds its own database and sample client through TestDatabase.CreateWithClient,
    /// so no stored rows carry over from one test to the next; employees are given to the import by
    /// PersNr 101 and 102, the numbers that client uses.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// Every import and every read-back here works on March 2026: Import passes this date plus
        /// nine days (10 March) to Init, and Lesen asks for month 3 of 2026.
        /// </summary>
        private static readonly DateTime Maerz = new DateTime(2026, 3, 1);

        private static ArbeitszeitZeile Zeile(int nr, int persNr, string datum, string von, string bis, string af, params string[] pausen)
        {
            // The date is read only in the dd.MM.yyyy form, e.g. "02.03.2026" is 2 March 2026, and
            // each time of day is added to it.
            DateTime tag = DateTime.ParseExact(datum, "dd.MM.yyyy", null);
            ArbeitszeitZeile zeile = new ArbeitszeitZeile { ZeileNr = nr, PersNr = persNr, ZeitVon = tag + TimeSpan.Parse(von), ZeitBis = tag + TimeSpan.Parse(bis), AF = af, KST = "K" + nr };
            // Steps two strings at a time: "12:00", "12:30" becomes one Pause from 12:00 to 12:30
            // on the same day.
            for (int i = 0; i < pausen.Length; i += 2)
                zeile.Pausen.Add(new Pause { ZeitVon = tag + TimeSpan.Parse(pausen[i]), ZeitBis = tag + TimeSpan.Parse(pausen[i + 1]) });
            return zeile;
        }

        /// <summary>
        /// Runs the service once for the client in the order Init, ImportZeiten, SubmitChanges and
        /// returns the messages of refused lines, so an empty list means every line was accepted;
        /// the tests read the database only after SubmitChanges.
        /// </summary>
        private static List<string> Import(TestClient client, bool freigeben, params ArbeitszeitZeile[] zeilen)
        {
            Zeitwirtschaftschnittstelle zw = new Zeitwirtschaftschnittstelle(client.MandantenID);
            // With this date the tests expect lines from 1 March up to 1 April to be accepted, and
            // 28 February and 2 April to be refused.
            zw.Init(Maerz.AddDays(9));
            List<string> meldungen = zw.ImportZeiten(zeilen.ToList(), freigeben);
            zw.SubmitChanges();
            return meldungen;
        }

        // loads a period with days and breaks as loadZeitraum does; null when none is stored
        private static ErfassungszeitraumDataSet Lesen(Guid persID)
        {
            ErfassungszeitraumDataSet ds = new ErfassungszeitraumDataSet();
            // The fill returns the number of period rows found; zero gives null, which
            // RefusedLinesAreReported checks for an employee whose every line was refused.
            // Otherwise only the first period row is used to load days and breaks.
            if (new ArbeitszeitraumTableAdapter().FillByMitarbeiterAndZeitraum(ds.Arbeitszeitraum, 3, 2026, persID) == 0)
                return null;
            new ArbeitstagTableAdapter().FillByArbeitszeitraumID(ds.Arbeitstag, ds.Arbeitszeitraum[0].ArbeitszeitraumID);
            new PauseTableAdapter().FillByArbeitszeitraumID(ds.Pause, ds.Arbeitszeitraum[0].ArbeitszeitraumID);
            return ds;
        }

        // the day rows of a date, selected as populateMonthTable selects them
        private static ErfassungszeitraumDataSet.ArbeitstagRow[] Tag(ErfassungszeitraumDataSet ds, DateTime datum)
        {
            // Sorted by Von, so on a date with several lines the earliest comes first, and
            // Single() in the tests fails if a date has more or fewer than one row.
            return (ErfassungszeitraumDataSet.ArbeitstagRow[])ds.Arbeitstag.Select("Datum = '" + datum.ToShortDateString() + "'", "Von");
        }

        private static ErfassungszeitraumDataSet.PauseRow[] Pausen(ErfassungszeitraumDataSet ds, ErfassungszeitraumDataSet.ArbeitstagRow tag)
        {
            // Sorted by Reihenfolge, so the array order is the stored break order, 0 first.
            return (ErfassungszeitraumDataSet.PauseRow[])ds.Pause.Select("FK_ArbeitstagID = '" + tag.ArbeitstagID + "'", "Reihenfolge");
        }

        [Fact]
        public void EachPluginInThePluginsFolderIsAnExtrasItemAndOtherDllsAreSkipped()
        {
            // the Plugins folder beside the entry assembly (here the test runner), with the example
            // plug-in as the build puts it beside the program, and a library that holds no plug-in
            string bin = Path.GetDirectoryName(typeof(PluginTests).Assembly.Location);
            // Create does nothing if the folder exists, and the finally block removes the whole
            // folder with its copies again.
            DirectoryInfo plugins = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Plugins"));
            plugins.Create();
            try
            {
                // The example plug-in is taken from the program's Debug net48 build output four
                // folders up from the test binaries, so that build has to exist for this test.
                File.Copy(Path.Combine(bin, "..", "..", "..", "..", "Torderel.Privomex.SfnVorerfassung", "bin", "Debug", "net48", "Plugins", "ExamplePlugin.dll"), Path.Combine(plugins.FullName, "ExamplePlugin.dll"));
                // A test library copied under another name is a DLL that holds no IPlugin; the
                // single expected menu item shows that it is skipped.
                File.Copy(Path.Combine(bin, "xunit.abstractions.dll"), Path.Combine(plugins.FullName, "Hilfsbibliothek.dll"));
                TestClient client = TestDatabase.CreateWithClient();
                // The form is only constructed, not shown, so LoadPlugins is called here by
                // reflection instead of through Load.
                using (ZeiterfassungForm form = new ZeiterfassungForm(client.ConnectionString, null, NeuerOrdner(), true, client.MandantenID, null))
                {
                    Call(form, "LoadPlugins");
                    ToolStripItemCollection items = Feld<ToolStripMenuItem>(form, "extrasToolStripMenuItem").DropDownItems;
                    Assert.Equal(new[] { "Zeiten aus CSV-Datei importieren" }, items.Cast<ToolStripItem>().Select(i => i.Text));
                    // The menu item's Tag carries the plug-in object itself.
                    Assert.IsAssignableFrom<IPlugin>(items[0].Tag);
                }
            }
            finally
            {
                plugins.Delete(true);
            }
        }

        [Fact]
        public void GoodLinesOfTwoEmployeesAreStoredWithBreaksAndTotals()
        {
            TestClient client = TestDatabase.CreateWithClient();
            // Employee 101 gets a full day with one break and a half day with key "U"; employee
            // 102 gets 1 April with four 15-minute breaks.
            List<string> meldungen = Import(client, false,
                Zeile(1, 101, "02.03.2026", "08:00", "16:30", "", "12:00", "12:30"),
                Zeile(2, 101, "03.03.2026", "08:00", "12:00", "U"),
                // the first day of the next month belongs to the month; four breaks widen the period
                Zeile(3, 102, "01.04.2026", "08:00", "16:00", "A", "09:00", "09:15", "10:00", "10:15", "12:00", "12:15", "14:00", "14:15"));
            Assert.Empty(meldungen);

            ErfassungszeitraumDataSet ma1 = Lesen(client.PersID1);
            // Employee 101 has one break stored, yet the period's break count is 3, while the
            // four-break day of employee 102 raises it to 4 below.
            Assert.Equal(3, ma1.Arbeitszeitraum[0].AnzahlPausen);
            Assert.False(ma1.Arbeitszeitraum[0].Freigegeben);
            // Worked total: 08:00–16:30 is 8.5 h minus the 0.5 h break gives 8.0, plus 08:00–12:00
            // gives 4.0, so 12.0, compared to six decimals.
            Assert.Equal(12.0, ma1.Arbeitszeitraum[0].Istarbeitszeit, 6);
            ErfassungszeitraumDataSet.ArbeitstagRow tag = Tag(ma1, new DateTime(2026, 3, 2)).Single();
            // Times are stored as "HH:mm" strings, and an empty AF is stored with the key whose
            // Kennung is "A" (KeyArbeit).
            Assert.Equal(new object[] { "08:00", "16:30", client.KeyArbeit, "K1" }, new object[] { tag.Von, tag.Bis, tag.FK_Ausfallschluessel, tag.Kostenstelle });
            ErfassungszeitraumDataSet.PauseRow pause = Pausen(ma1, tag).Single();
            Assert.Equal(new object[] { "12:00", "12:30", 0 }, new object[] { pause.Von, pause.Bis, pause.Reihenfolge });
            // AF "U" is stored with the key whose Kennung is "U".
            Assert.Equal(client.KeyUrlaub, Tag(ma1, new DateTime(2026, 3, 3)).Single().FK_Ausfallschluessel);

            ErfassungszeitraumDataSet ma2 = Lesen(client.PersID2);
            Assert.Equal(4, ma2.Arbeitszeitraum[0].AnzahlPausen);
            // Worked total: 08:00–16:00 is 8 h minus four breaks of 15 minutes gives 7.0.
            Assert.Equal(7.0, ma2.Arbeitszeitraum[0].Istarbeitszeit, 6);
            // Reihenfolge numbers the breaks from 0 in the order of the line's pairs.
            Assert.Equal(new[] { 0, 1, 2, 3 }, Pausen(ma2, Tag(ma2, new DateTime(2026, 4, 1)).Single()).Select(p => p.Reihenfolge));
        }

        [Fact]
        public void RefusedLinesAreReportedAndNotStored_FreigebenReleasesThePeriod()
        {
            TestClient client = TestDatabase.CreateWithClient();
            // freigeben true here, so this one line of employee 102 leaves its period released.
            Assert.Empty(Import(client, true, Zeile(1, 102, "02.03.2026", "08:00", "12:00", "")));
            Assert.True(Lesen(client.PersID2).Arbeitszeitraum[0].Freigegeben);

            // Five lines, each refused for one reason: unknown PersNr 999, undefined key "X", a
            // date before March, a date after 1 April, and employee 102 whose period is already
            // released.
            List<string> meldungen = Import(client, false,
                Zeile(1, 999, "02.03.2026", "08:00", "12:00", ""),
                Zeile(2, 101, "02.03.2026", "08:00", "12:00", "X"),
                Zeile(3, 101, "28.02.2026", "08:00", "12:00", ""),
                Zeile(4, 101, "02.04.2026", "08:00", "12:00", ""),
                Zeile(5, 102, "03.03.2026", "08:00", "12:00", ""));

            // One message per refused line, in line order, each naming the line number and the
            // value that was refused.
            Assert.Equal(5, meldungen.Count);
            Assert.Contains("999", meldungen[0]);
            Assert.Contains("\"X\"", meldungen[1]);
            Assert.Contains("28.02.2026", meldungen[2]);
            Assert.Contains("02.04.2026", meldungen[3]);
            Assert.Contains("freigegeben", meldungen[4]);
            for (int i = 0; i < 5; i++)
                Assert.StartsWith("Zeile " + (i + 1) + ":", meldungen[i]);
            // Employee 101's three lines were all refused, so no period exists for them, and
            // employee 102 still has only the day from the first import.
            Assert.Null(Lesen(client.PersID1));
            Assert.Equal(1, Lesen(client.PersID2).Arbeitstag.Rows.Count);
        }

        [Fact]
        public void ReimportOfADateReplacesItsEarlierLines()
        {
            TestClient client = TestDatabase.CreateWithClient();
            // 2 March gets two lines, the first with a break; 3 March gets one line.
            Import(client, false,
                Zeile(1, 101, "02.03.2026", "08:00", "12:00", "", "10:00", "10:15"),
                Zeile(2, 101, "02.03.2026", "13:00", "17:00", ""),
                Zeile(3, 101, "03.03.2026", "08:00", "10:00", ""));
            // A second import for 2 March alone.
            Assert.Empty(Import(client, false, Zeile(1, 101, "02.03.2026", "09:00", "15:00", "")));

            ErfassungszeitraumDataSet ds = Lesen(client.PersID1);
            // Both earlier lines of 2 March are replaced by the one new line, while 3 March keeps
            // its line.
            Assert.Equal("09:00", Tag(ds, new DateTime(2026, 3, 2)).Single().Von);
            Assert.Single(Tag(ds, new DateTime(2026, 3, 3)));
            Assert.Equal(0, ds.Pause.Rows.Count);
            // the replaced day's breaks are gone from the database, not only unreachable
            var cmd = new PauseTableAdapter().Connection.CreateCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM Pause";
            cmd.Connection.Open();
            // Convert.ToInt64 accepts whatever integer type the provider returns for COUNT(*).
            Assert.Equal(0L, Convert.ToInt64(cmd.ExecuteScalar()));
            cmd.Connection.Close();
            // Worked total: 09:00–15:00 is 6 h plus 08:00–10:00 on 3 March is 2 h, so 8.0; the
            // removed lines of 2 March no longer count.
            Assert.Equal(8.0, ds.Arbeitszeitraum[0].Istarbeitszeit, 6);
        }
    }
}
