/*
 * Tests of the entry tab through the real ZeiterfassungForm (nested, sample client, December 2026):
 * saving and reloading a month, refusing a faulty row, and filling rows from working-time models.
 * Private members are reached by reflection; no path here reaches a MessageBox.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Xunit;
using static Tests.Formzugriff;

namespace Tests
{
    /// <summary>
    /// Every test builds its own sample client and uses December 2026, whose 31 days include the
    /// client's holiday on the 25th.
    /// </summary>
    public class TimeEntryTests
    {
        /// <summary>
        /// December 2026 starts on a Tuesday, so 4 December is the Friday that the model test
        /// refills.
        /// </summary>
        private static readonly DateTime Dezember = new DateTime(2026, 12, 1);

        private static DataGridView Grid(ZeiterfassungForm form)
        {
            return Feld<DataGridView>(form, "dataGV_Zeiterfassung");
        }

        private static DataGridViewRow[] Zeilen(ZeiterfassungForm form, DateTime tag)
        {
            // Rows are matched by the date in column 1, parsed with the current culture; a day
            // holds more than one row after CopyRow.
            return Grid(form).Rows.Cast<DataGridViewRow>().Where(r => DateTime.Parse(r.Cells[1].Value.ToString()) == tag).ToArray();
        }

        // von, bis, Ü-von, Ü-bis, Pause 1 von/bis, Gesamt, Bemerkung of a row
        private static object[] Werte(DataGridViewRow row)
        {
            // Cells 5 to 10 and the last two cells; a null value becomes "", so empty cells
            // compare equal to "".
            int n = row.Cells.Count;
            return new[] { 5, 6, 7, 8, 9, 10, n - 2, n - 1 }.Select(i => row.Cells[i].Value ?? "").ToArray();
        }

        private static void Setzen(DataGridViewRow row, params object[] werte)
        {
            int n = row.Cells.Count;
            // Up to seven values: the first six fill cells 5 to 10 and a seventh goes to the last
            // cell, skipping the second-to-last cell that Werte reads as the total.
            int[] spalten = { 5, 6, 7, 8, 9, 10, n - 1 };
            for (int i = 0; i < werte.Length; i++) row.Cells[spalten[i]].Value = werte[i];
        }

        [Fact]
        public void MonatMitZweiZeilenAnEinemTagWirdGespeichertUndWiederGeladen()
        {
            TestClient client = TestDatabase.CreateWithClient();
            using (ZeiterfassungForm form = Geschachtelt(client, Dezember))
            {
                // 32 rows: the 31 days of December plus 1 January, as in the main window test.
                Assert.Equal(32, Grid(form).Rows.Count);
                DataGridViewRow erste = Zeilen(form, Dezember)[0];
                // 08:00–12:00 with a break of 10:00–10:15 gives the 3.75 total checked below.
                Setzen(erste, "08:00", "12:00", "", "", "10:00", "10:15");
                Call(form, "CopyRow", erste.Index);
                // The copied row gets 13:00–17:30 with overtime 16:30–17:30 and a 30-minute break:
                // 4.5 h minus 0.5 h gives 4.0.
                Setzen(Zeilen(form, Dezember)[1], "13:00", "17:30", "16:30", "17:30", "15:00", "15:30", "lang");

                // save returns true when the month was stored.
                Assert.True((bool)Call(form, "save"));
                object[][] vorher = Zeilen(form, Dezember).Select(Werte).ToArray();
                Assert.Equal(new object[] { 3.75, 4.0 }, vorher.Select(w => w[6]));

                // Reloads the month from the database, so the checks below compare stored values
                // with what was entered.
                Call(form, "LoadZeiterfassung");
                ErfassungszeitraumDataSet.ArbeitszeitraumRow zeitraum = Feld<ErfassungszeitraumDataSet>(form, "erfassungszeitraumDataSet").Arbeitszeitraum[0];
                // Worked numbers: 3.75 + 4.0 = 7.75 hours, overtime 16:30–17:30 = 1.0, and the
                // break count is 3.
                Assert.Equal(new object[] { 7.75, 1.0, 3 }, new object[] { zeitraum.Istarbeitszeit, zeitraum.Ueberstundenzeit, zeitraum.AnzahlPausen });
                // 33 rows: the reload brings back the second row for 1 December.
                Assert.Equal(33, Grid(form).Rows.Count);
                Assert.Equal(vorher, Zeilen(form, Dezember).Select(Werte).ToArray());
            }
        }

        [Fact]
        public void ZeileMitPauseAusserhalbWirdAbgelehntUndMarkiert()
        {
            TestClient client = TestDatabase.CreateWithClient();
            using (ZeiterfassungForm form = Geschachtelt(client, Dezember))
            {
                DataGridViewRow zeile = Zeilen(form, Dezember)[0];
                // The break 12:30–13:00 lies after the row's 12:00 end.
                Setzen(zeile, "08:00", "12:00", "", "", "12:30", "13:00");

                // save refuses the month, and the row's ErrorText also appears in the status bar.
                Assert.False((bool)Call(form, "save"));
                Assert.False(string.IsNullOrEmpty(zeile.ErrorText));
                Assert.Equal(zeile.ErrorText, Feld<ToolStripStatusLabel>(form, "statusLabel_Zeiterfassung").Text);
                Guid persID = Feld<StandardwerteDataSet.MitarbeiterRow>(form, "currentMitarbeiter").PersID;
                // Nothing was stored: the fill finds no December period for the selected employee.
                Assert.Equal(0, new ArbeitszeitraumTableAdapter().FillByMitarbeiterAndZeitraum(new ErfassungszeitraumDataSet.ArbeitszeitraumDataTable(), 12, 2026, persID));
            }
        }

        [Fact]
        public void ModellFuelltWerktageUndLaesstFeiertagLeer()
        {
            TestClient client = TestDatabase.CreateWithClient();
            using (ZeiterfassungForm form = Geschachtelt(client, Dezember))
            {
                StandardwerteDataSet standardwerte = Feld<StandardwerteDataSet>(form, "standardwerteDataSet");
                // With no model selected, filling from the standard values returns false.
                Assert.False((bool)Call(form, "fillSelectedZeiterfassungGVwithStandardwerte"));

                standardwerte.StandardArbeitszeit.FindByStandardArbeitszeitID(client.ModellID).Selected = true;
                // Regenerates the month from the model just marked as selected.
                Call(form, "generateMonthTable");
                Assert.Equal(32, Grid(form).Rows.Count);
                foreach (DataGridViewRow row in Grid(form).Rows)
                {
                    DateTime tag = DateTime.Parse(row.Cells[1].Value.ToString());
                    // Weekdays other than the holiday get the model's values and a total of 8.0;
                    // weekends and 25 December stay empty.
                    bool arbeitstag = tag.DayOfWeek != DayOfWeek.Saturday && tag.DayOfWeek != DayOfWeek.Sunday && tag != client.Feiertag;
                    Assert.Equal(arbeitstag ? new object[] { "08:00", "16:30", "", "", "12:00", "12:30", 8.0, "" } : new object[] { "", "", "", "", "", "", "", "" }, Werte(row));
                    // Every row, weekend and holiday included, carries the KeyArbeit key in cell
                    // 3.
                    Assert.Equal(client.KeyArbeit, row.Cells[3].Value);
                }

                // only the selected (emptied) Friday row is refilled, with one row for the one model
                Grid(form).ClearSelection();
                // Empties Von of Friday 4 December so that its refill can be seen.
                Zeilen(form, new DateTime(2026, 12, 4))[0].Cells[5].Value = null;
                Zeilen(form, new DateTime(2026, 12, 4))[0].Selected = true;
                Assert.True((bool)Call(form, "fillSelectedZeiterfassungGVwithStandardwerte"));
                // Single() shows the day still has exactly one row for the one model, with Von set
                // again.
                Assert.Equal("08:00", Zeilen(form, new DateTime(2026, 12, 4)).Single().Cells[5].Value);
            }
        }
    }
}
