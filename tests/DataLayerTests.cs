/*
 * Data layer through the real TableAdapters on a fresh database: master data saved with UpdateAll and read
 * back per client, a period with days and breaks, and the export dialog's own query with its filters.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Xunit;
using SW = Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters;
using EZ = Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters;

namespace Tests
{
    /// <summary>
    /// Each test sets up its own client with TestDatabase.CreateWithClient and looks rows up only
    /// through the IDs and numbers that call hands back or that the test creates itself.
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Every fill is filtered by the client's ID, and each parent table is filled before the
        /// tables pointing to it: Konfigurationsgruppen before Mitarbeiter, StandardArbeitszeit
        /// before StandardPause, Feiertagart before Feiertag.
        /// </summary>
        private static StandardwerteDataSet LoadClient(Guid mandantenID)
        {
            // Same fills, in the same order, as ZeiterfassungForm.LoadStammdaten.
            StandardwerteDataSet ds = new StandardwerteDataSet();
            new SW.MandantTableAdapter().FillByMandantenID(ds.Mandant, mandantenID);
            new SW.KonfigurationsgruppenTableAdapter().FillByMandantenID(ds.Konfigurationsgruppen, mandantenID);
            new SW.AusfallschluesselTableAdapter().FillByMandantenID(ds.Ausfallschluessel, mandantenID);
            new SW.MitarbeiterTableAdapter().FillByMandantID(ds.Mitarbeiter, mandantenID);
            new SW.StandardArbeitszeitTableAdapter().FillByMandantenID(ds.StandardArbeitszeit, mandantenID);
            new SW.StandardPauseTableAdapter().FillByMandantenID(ds.StandardPause, mandantenID);
            new SW.FeiertagartTableAdapter().FillByMandantID(ds.Feiertagart, mandantenID);
            new SW.FeiertagTableAdapter().FillByMandantenID(ds.Feiertag, mandantenID);
            return ds;
        }

        [Fact]
        public void ClientSavedWithUpdateAllIsReadBackAndChangesAreWritten()
        {
            TestClient c = TestDatabase.CreateWithClient();

            StandardwerteDataSet ds = LoadClient(c.MandantenID);
            // The expected values (LODAS, PersNr 101 with 160.0 Soll_Dez, one holiday, one
            // mandatory key, a model that works Friday but not Saturday with a 12:00 break) come
            // from what CreateWithClient stored.
            Assert.Equal("LODAS", ds.Mandant.FindByMandantenID(c.MandantenID).Anwendung);
            StandardwerteDataSet.MitarbeiterRow max = ds.Mitarbeiter.FindByPersNr(101);
            Assert.Equal(c.PersID1, max.PersID);
            Assert.Equal(160.0, max.Soll_Dez);
            // This walks from employee to group to holiday type to holiday through the typed
            // relations, and each Single() fails if more than one row is found at that step.
            Assert.Equal(c.Feiertag, max.KonfigurationsgruppenRow.GetFeiertagartRows().Single().GetFeiertagRows().Single().Datum);
            // Select takes a DataTable filter expression on the bool column, and Single() demands
            // exactly one mandatory key for this client.
            Assert.Equal(c.KeyArbeit, ((StandardwerteDataSet.AusfallschluesselRow)ds.Ausfallschluessel.Select("Pflichtschluessel = true").Single()).AusfallschluesselID);
            StandardwerteDataSet.StandardArbeitszeitRow modell = ds.StandardArbeitszeit.FindByStandardArbeitszeitID(c.ModellID);
            Assert.True(modell.Freitag && !modell.Samstag);
            Assert.Equal("12:00", modell.GetStandardPauseRows().Single().Von);

            // Rename, delete the model (its break goes with it), add an employee: one UpdateAll.
            max.Name = "Mustermann";
            // Delete only marks the model row as Deleted, and whether its StandardPause row goes
            // with it is checked after the reload, where both tables must be empty.
            modell.Delete();
            StandardwerteDataSet.MitarbeiterRow neu = ds.Mitarbeiter.NewMitarbeiterRow();
            neu.PersID = Guid.NewGuid();
            neu.PersNr = 103;
            neu.FK_MandantenID = c.MandantenID;
            neu.FK_KonfigurationsgruppenID = c.MandantenID;
            ds.Mitarbeiter.AddMitarbeiterRow(neu);
            // HasChanges being false afterwards shows that UpdateAll accepted the changes in the
            // data set once they were written.
            TestDatabase.NewManager().UpdateAll(ds);
            Assert.False(ds.HasChanges());

            // A fresh data set is read back from the database, so these checks see what was
            // stored, not the edited rows in memory.
            StandardwerteDataSet reloaded = LoadClient(c.MandantenID);
            Assert.Equal("Mustermann", reloaded.Mitarbeiter.FindByPersNr(101).Name);
            Assert.NotNull(reloaded.Mitarbeiter.FindByPersNr(103));
            Assert.Equal(0, reloaded.StandardArbeitszeit.Count);
            Assert.Equal(0, reloaded.StandardPause.Count);
        }

        [Fact]
        public void FailedUpdateAllWritesNothingAndKeepsTheChanges()
        {
            TestClient c = TestDatabase.CreateWithClient();
            StandardwerteDataSet ds = new StandardwerteDataSet();
            // The new group is the parent of the failing employee, so it is inserted first, and
            // the test then shows that this insert does not survive the failure.
            StandardwerteDataSet.KonfigurationsgruppenRow gruppe = ds.Konfigurationsgruppen.NewKonfigurationsgruppenRow();
            gruppe.KonfigurationsgruppenID = Guid.NewGuid();
            gruppe.FK_MandantenID = c.MandantenID;
            ds.Konfigurationsgruppen.AddKonfigurationsgruppenRow(gruppe);
            StandardwerteDataSet.MitarbeiterRow doppelt = ds.Mitarbeiter.NewMitarbeiterRow();
            doppelt.PersID = c.PersID1; // already stored: the insert fails after the group's insert
            doppelt.PersNr = 999;
            doppelt.FK_MandantenID = c.MandantenID;
            doppelt.FK_KonfigurationsgruppenID = gruppe.KonfigurationsgruppenID;
            ds.Mitarbeiter.AddMitarbeiterRow(doppelt);

            // ThrowsAny accepts any exception type, since the duplicate-key error comes from the
            // database layer and its type is not pinned here.
            Assert.ThrowsAny<Exception>(() => TestDatabase.NewManager().UpdateAll(ds));

            // After the failure the group row is still Added, so the data set keeps its pending
            // changes for another attempt.
            Assert.Equal(DataRowState.Added, gruppe.RowState);
            // Only the client's one stored group is read back, so the group inserted before the
            // failure was not kept.
            Assert.Equal(1, LoadClient(c.MandantenID).Konfigurationsgruppen.Count);
        }

        /// <summary>
        /// Stores one 2026 period for an employee, with three breaks allowed. Each "HH:mm-HH:mm"
        /// string becomes a working day with one break that starts at 10:00 and has no end. For
        /// example, "13:00-17:00" gives Von "13:00" and Bis "17:00".
        /// </summary>
        private static Guid AddPeriod(Guid persID, int monat, bool freigegeben, bool exportiert, params string[] tagVonBis)
        {
            ErfassungszeitraumDataSet ds = new ErfassungszeitraumDataSet();
            ErfassungszeitraumDataSet.ArbeitszeitraumRow zeitraum = ds.Arbeitszeitraum.NewArbeitszeitraumRow();
            zeitraum.ArbeitszeitraumID = Guid.NewGuid();
            zeitraum.FK_PersID = persID;
            zeitraum.Monat = monat;
            zeitraum.Jahr = 2026;
            zeitraum.AnzahlPausen = 3;
            zeitraum.Freigegeben = freigegeben;
            zeitraum.Exportiert = exportiert;
            ds.Arbeitszeitraum.AddArbeitszeitraumRow(zeitraum);
            for (int i = 0; i < tagVonBis.Length; i++)
            {
                ErfassungszeitraumDataSet.ArbeitstagRow tag = ds.Arbeitstag.NewArbeitstagRow();
                tag.ArbeitstagID = Guid.NewGuid();
                tag.FK_ArbeitszeitraumID = zeitraum.ArbeitszeitraumID;
                // Every day of a period gets the 2nd of the month, so several strings give several
                // spans on the same day.
                tag.Datum = new DateTime(2026, monat, 2);
                tag.Von = tagVonBis[i].Split('-')[0];
                tag.Bis = tagVonBis[i].Split('-')[1];
                // This is a new Guid that names no stored Ausfallschluessel, and nothing in these
                // tests looks it up.
                tag.FK_Ausfallschluessel = Guid.NewGuid();
                ds.Arbeitstag.AddArbeitstagRow(tag);
                ErfassungszeitraumDataSet.PauseRow pause = ds.Pause.NewPauseRow();
                pause.PauseID = Guid.NewGuid();
                pause.FK_ArbeitstagID = tag.ArbeitstagID;
                pause.Von = "10:00";
                // Bis is left unset on purpose, and the period test checks that it comes back as
                // null.
                pause.Reihenfolge = 0;
                ds.Pause.AddPauseRow(pause);
            }
            // The tables are written parent first, then days, then breaks, so each row's foreign
            // key value already exists when the row is inserted.
            new EZ.ArbeitszeitraumTableAdapter().Update(ds.Arbeitszeitraum);
            new EZ.ArbeitstagTableAdapter().Update(ds.Arbeitstag);
            new EZ.PauseTableAdapter().Update(ds.Pause);
            return zeitraum.ArbeitszeitraumID;
        }

        [Fact]
        public void PeriodWithDaysAndBreaksIsFoundByEmployeeAndMonth()
        {
            TestClient c = TestDatabase.CreateWithClient();
            // Two spans on 2 March for PersID1, one April period for the same employee and one
            // March period for PersID2, so the query must narrow by month, year and employee
            // together.
            Guid id = AddPeriod(c.PersID1, 3, false, false, "13:00-17:00", "08:00-12:00");
            AddPeriod(c.PersID1, 4, false, false);
            AddPeriod(c.PersID2, 3, false, false);

            // As ZeiterfassungForm.loadZeitraum and populateMonthTable read it.
            ErfassungszeitraumDataSet ds = new ErfassungszeitraumDataSet();
            // The fill returns the number of rows loaded, and exactly 1 shows that month 3, year
            // 2026 and PersID1 all filter.
            Assert.Equal(1, new EZ.ArbeitszeitraumTableAdapter().FillByMitarbeiterAndZeitraum(ds.Arbeitszeitraum, 3, 2026, c.PersID1));
            Assert.Equal(id, ds.Arbeitszeitraum[0].ArbeitszeitraumID);
            new EZ.ArbeitstagTableAdapter().FillByArbeitszeitraumID(ds.Arbeitstag, id);
            new EZ.PauseTableAdapter().FillByArbeitszeitraumID(ds.Pause, id);
            // The date filter uses ToShortDateString in the current culture. Sorting by Von
            // reverses the order in which the spans were added, so "08:00" before "13:00" shows
            // the sort, not the insert order.
            ErfassungszeitraumDataSet.ArbeitstagRow[] tage = (ErfassungszeitraumDataSet.ArbeitstagRow[])ds.Arbeitstag.Select("Datum = '" + new DateTime(2026, 3, 2).ToShortDateString() + "'", "Von");
            Assert.Equal(new[] { "08:00", "13:00" }, tage.Select(t => t.Von));
            // Breaks are picked per day by FK_ArbeitstagID and ordered by Reihenfolge, and the
            // earlier day has exactly one break.
            ErfassungszeitraumDataSet.PauseRow pause = ((ErfassungszeitraumDataSet.PauseRow[])ds.Pause.Select("FK_ArbeitstagID = '" + tage[0].ArbeitstagID + "'", "Reihenfolge")).Single();
            Assert.Null(pause.Bis);
            // Filling by the period ID loads the breaks of both days, one each.
            Assert.Equal(2, ds.Pause.Count);

            // May has no period, so the fill returns 0 even though ds still holds the March rows.
            Assert.Equal(0, new EZ.ArbeitszeitraumTableAdapter().FillByMitarbeiterAndZeitraum(ds.Arbeitszeitraum, 5, 2026, c.PersID1));
        }

        // Employees of the client in March 2026: 101 released and exported, 102 recorded only, 103 not recorded.
        [Theory]
        [InlineData(null, null, null, "101,102,103")]
        [InlineData(true, null, null, "101,102")]
        [InlineData(false, null, null, "103")]
        [InlineData(null, true, null, "101")]
        [InlineData(null, false, null, "102")]
        [InlineData(null, null, true, "101")]
        [InlineData(null, null, false, "102")]
        [InlineData(null, false, false, "102,103")]
        [InlineData(true, true, true, "101")]
        [InlineData(false, true, null, "")]
        public void ExportQueryFiltersEmployees(bool? erfasst, bool? freigegeben, bool? exportiert, string persNrn)
        {
            TestClient c = TestDatabase.CreateWithClient();
            StandardwerteDataSet ds = LoadClient(c.MandantenID);
            // A third employee, 103, gets only an April period, so in March he counts as not
            // recorded.
            StandardwerteDataSet.MitarbeiterRow ohne = ds.Mitarbeiter.NewMitarbeiterRow();
            ohne.PersID = Guid.NewGuid();
            ohne.PersNr = 103;
            ohne.FK_MandantenID = c.MandantenID;
            ohne.FK_KonfigurationsgruppenID = c.MandantenID;
            ds.Mitarbeiter.AddMitarbeiterRow(ohne);
            // Only the Mitarbeiter table is written, and only the added row is new, so the
            // client's stored employees stay as they are.
            new SW.MitarbeiterTableAdapter().Update(ds.Mitarbeiter);
            // 101 gets a released and exported March period, and 102 gets an open one.
            AddPeriod(c.PersID1, 3, true, true);
            AddPeriod(c.PersID2, 3, false, false);
            AddPeriod(ohne.PersID, 4, false, false);

            using (frmExportZeiterfassungen form = new frmExportZeiterfassungen(c.MandantenID))
            {
                // The filter method and the data set are private, so reflection reaches them. The
                // three nullable flags stand for recorded, released and exported, and null means
                // no filter. For example, (null, false, false) matches 102 and 103, the two
                // employees without a released or exported March period.
                typeof(frmExportZeiterfassungen).GetMethod("PopulateMitarbeiterFuerZeitraumTable", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { 3, 2026, erfasst, freigegeben, exportiert });
                ErfassungszeitraumDataSet export = (ErfassungszeitraumDataSet)typeof(frmExportZeiterfassungen)
                    .GetField("erfassungszeitraumDataSet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // PersNr values are sorted before joining, so the expected list does not depend on
                // row order, and an empty result joins to "", which the (false, true, null) case
                // expects.
                Assert.Equal(persNrn, string.Join(",", export.MitarbeiterFuerZeitraum.Select(r => r.PersNr).OrderBy(n => n)));
                // Every row the query returns must start unselected.
                Assert.All(export.MitarbeiterFuerZeitraum, r => Assert.False(r.Selected));
            }
        }
    }
}
