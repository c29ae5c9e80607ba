/*
 * Builds and stores the rows of the monthly entry grid: one grid row per entry of a day, break
 * pairs from column 9 before the total and remark columns, rows from the selected working-time
 * models (whole month or selected rows), and save(), which checks every row and replaces the
 * shown period's days and breaks in the database.
 */
using Torderel.Privomex.SfnVorerfassung.Objects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
    public partial class ZeiterfassungForm : Form
    {
        /// <summary>
        /// Creates (without adding it) a grid row for day in the column order of the grid: plus
        /// button, date, weekday, absence key, KST, from/to, overtime from/to, one break pair per
        /// array slot, empty total, remark.
        /// </summary>
        private DataGridViewRow createZeiterfassungRow(DateTime day, string von, string bis, string[] pausenVon, string[] pausenBis, Guid ausfallschluessel, string kst, string ueVon, string ueBis, string bemerkung)
        {
            string[] wochentage = { KONSTANTEN.SONNTAG, KONSTANTEN.MONTAG, KONSTANTEN.DIENSTAG, KONSTANTEN.MITTWOCH, KONSTANTEN.DONNERSTAG, KONSTANTEN.FREITAG, KONSTANTEN.SAMSTAG };
            // das Datum als Text, wie DateTime.Parse es mit der aktuellen Kultur zurückliest
            List<object> werte = new List<object> { "+", day.ToShortDateString(), wochentage[(int)day.DayOfWeek], ausfallschluessel, kst, von, bis, ueVon, ueBis };
            for (int i = 0; i < pausenVon.Length; i++)
            {
                werte.Add(pausenVon[i]);
                werte.Add(pausenBis[i]);
            }
            werte.Add(null);
            werte.Add(bemerkung);

            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dataGV_Zeiterfassung, werte.ToArray());
            return row;
        }

        /// <summary>
        /// Empties the grid and leaves exactly anzahlPausen break column pairs.
        /// </summary>
        private void generatePauseColumns(int anzahlPausen)
        {
            dataGV_Zeiterfassung.Rows.Clear();
            // überzählige Pausenpaare vor den beiden letzten Spalten entfernen, fehlende anhängen
            while ((dataGV_Zeiterfassung.Columns.Count - 11) / 2 > anzahlPausen)
            {
                dataGV_Zeiterfassung.Columns.RemoveAt(dataGV_Zeiterfassung.Columns.Count - 3);
                dataGV_Zeiterfassung.Columns.RemoveAt(dataGV_Zeiterfassung.Columns.Count - 3);
            }
            while ((dataGV_Zeiterfassung.Columns.Count - 11) / 2 < anzahlPausen)
            {
                bPauseHinzufuegen_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The largest number of breaks of one working-time model of the client; of the selected
        /// models only when nurSelektierte is true.
        /// </summary>
        private int maxAnzahlStandardPausen(bool nurSelektierte)
        {
            int anzahl = 0;
            foreach (StandardwerteDataSet.StandardArbeitszeitRow row in this.standardwerteDataSet.StandardArbeitszeit)
            {
                if (row.RowState != DataRowState.Deleted && (!nurSelektierte || row.Selected))
                {
                    anzahl = Math.Max(anzahl, row.GetStandardPauseRows().Length);
                }
            }
            return anzahl;
        }

        /// <summary>
        /// Rebuilds the whole month (every day and the first day of the next month, as
        /// populateMonthTable) from the selected working-time models.
        /// </summary>
        private void generateMonthTable()
        {
            int anzahlPausen = Math.Max((dataGV_Zeiterfassung.Columns.Count - 11) / 2, maxAnzahlStandardPausen(true));
            generatePauseColumns(anzahlPausen);

            DateTime ersterTag = new DateTime(this.dtpZeitraum.Value.Year, this.dtpZeitraum.Value.Month, 1);
            for (DateTime day = ersterTag; day <= ersterTag.AddMonths(1); day = day.AddDays(1))
            {
                foreach (DataGridViewRow row in standardwerteFuerTag(day, anzahlPausen))
                {
                    this.dataGV_Zeiterfassung.Rows.Add(row);
                    CalculateArbeitszeitForRow(row);
                }
            }
        }

        /// <summary>
        /// Replaces each selected grid row by the rows of the selected models for its day (rows of
        /// one day selected together are replaced once). False when no model is selected.
        /// </summary>
        private bool fillSelectedZeiterfassungGVwithStandardwerte()
        {
            if (!this.standardwerteDataSet.StandardArbeitszeit.Any(modell => modell.RowState != DataRowState.Deleted && modell.Selected))
            {
                return false;
            }

            int anzahlPausen = Math.Max((dataGV_Zeiterfassung.Columns.Count - 11) / 2, maxAnzahlStandardPausen(true));
            while ((dataGV_Zeiterfassung.Columns.Count - 11) / 2 < anzahlPausen)
            {
                bPauseHinzufuegen_Click(this, EventArgs.Empty);
            }

            // von unten nach oben, damit die Indizes der übrigen Zeilen gültig bleiben
            List<string> ersetzteTage = new List<string>();
            foreach (DataGridViewRow selected in dataGV_Zeiterfassung.SelectedRows.Cast<DataGridViewRow>().OrderByDescending(r => r.Index).ToList())
            {
                string datum = selected.Cells[DatumColumn.Index].Value.ToString();
                int index = selected.Index;
                dataGV_Zeiterfassung.Rows.Remove(selected);
                if (ersetzteTage.Contains(datum)) continue;
                ersetzteTage.Add(datum);

                foreach (DataGridViewRow row in standardwerteFuerTag(DateTime.Parse(datum), anzahlPausen))
                {
                    dataGV_Zeiterfassung.Rows.Insert(index++, row);
                    CalculateArbeitszeitForRow(row);
                }
            }
            return true;
        }

        // Zeilen eines Tages aus den selektierten Arbeitszeitmodellen (nach Beginn), die an seinem
        // Wochentag gelten; ein Feiertag oder ein Tag ohne Modell bekommt eine leere Zeile mit dem
        // Pflichtschlüssel. Selected wird an der Zeile gelesen, nicht per Select: so zählt auch ein
        // Haken, den das Raster noch nicht in die Tabelle übernommen hat (unter Mono)
        private List<DataGridViewRow> standardwerteFuerTag(DateTime day, int anzahlPausen)
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            if (!feiertageFuerAktuelleGruppe.Any(f => f.Datum.Date == day.Date))
            {
                foreach (StandardwerteDataSet.StandardArbeitszeitRow modell in this.standardwerteDataSet.StandardArbeitszeit.Where(m => m.RowState != DataRowState.Deleted && m.Selected).OrderBy(m => m.Von))
                {
                    if (!new[] { modell.Sonntag, modell.Montag, modell.Dienstag, modell.Mittwoch, modell.Donnerstag, modell.Freitag, modell.Samstag }[(int)day.DayOfWeek]) continue;

                    string[] pausenVon = new string[anzahlPausen];
                    string[] pausenBis = new string[anzahlPausen];
                    StandardwerteDataSet.StandardPauseRow[] pausen = modell.GetStandardPauseRows().OrderBy(p => p.Von).ToArray();
                    for (int i = 0; i < pausen.Length; i++)
                    {
                        pausenVon[i] = pausen[i].Von;
                        pausenBis[i] = pausen[i].Bis;
                    }
                    rows.Add(createZeiterfassungRow(day, modell.Von, modell.Bis, pausenVon, pausenBis, modell.FK_Ausfallschluessel, modell.IsKostenstelleNull() ? String.Empty : modell.Kostenstelle, String.Empty, String.Empty, String.Empty));
                }
            }
            if (rows.Count == 0)
            {
                Guid standardFehlID = ((StandardwerteDataSet.AusfallschluesselRow)this.standardwerteDataSet.Ausfallschluessel.Select(string.Format("{0} = true", this.standardwerteDataSet.Ausfallschluessel.PflichtschluesselColumn.ColumnName))[0]).AusfallschluesselID;
                rows.Add(createZeiterfassungRow(day, null, null, new String[anzahlPausen], new String[anzahlPausen], standardFehlID, String.Empty, String.Empty, String.Empty, String.Empty));
            }
            return rows;
        }

        /// <summary>
        /// Checks every row and marks the faulty ones; with one faulty row nothing is written and
        /// false is returned. Otherwise the period row and, in place of the old ones, one
        /// Arbeitstag per grid row and one Pause per filled break pair are stored.
        /// </summary>
        private bool save()
        {
            restoreRowsInDGV(dataGV_Zeiterfassung);
            int anzahlPausen = (dataGV_Zeiterfassung.Columns.Count - 11) / 2;
            bool gueltig = true;

            foreach (DataGridViewRow row in dataGV_Zeiterfassung.Rows)
            {
                string von = zellenText(row, VonColumn.Index);
                string bis = zellenText(row, BisColumn.Index);
                string fehler = null;
                if ((von == "") != (bis == ""))
                {
                    fehler = "Bitte geben Sie Arbeitsbeginn und -ende an";
                }
                for (int i = 0; i < anzahlPausen && fehler == null; i++)
                {
                    string pauseVon = zellenText(row, 9 + 2 * i);
                    string pauseBis = zellenText(row, 10 + 2 * i);
                    if (pauseVon == "" && pauseBis == "") continue;
                    if (pauseVon == "" || pauseBis == "" || von == "" || !DateTimeComparer.TimeIncluded(von, bis, pauseVon, pauseBis))
                    {
                        fehler = "Bitte überprüfen Sie den Pausebeginn und -ende";
                    }
                    // frühere Pausen der Zeile sind hier entweder leer oder vollständig und gültig
                    for (int j = 0; j < i && fehler == null; j++)
                    {
                        if (zellenText(row, 9 + 2 * j) != "" && DateTimeComparer.OverlapTimes(von, bis, pauseVon, pauseBis, zellenText(row, 9 + 2 * j), zellenText(row, 10 + 2 * j)))
                        {
                            fehler = "Bitte überprüfen Sie Pausezeiten auf Überlappung";
                        }
                    }
                }
                // die Zeilen eines Tages stehen direkt untereinander
                for (int k = row.Index - 1; k >= 0 && fehler == null && von != "" && dataGV_Zeiterfassung.Rows[k].Cells[DatumColumn.Index].Value.Equals(row.Cells[DatumColumn.Index].Value); k--)
                {
                    DataGridViewRow vorher = dataGV_Zeiterfassung.Rows[k];
                    if (zellenText(vorher, VonColumn.Index) != "" && zellenText(vorher, BisColumn.Index) != "" && DateTimeComparer.OverlapTimes(von, bis, zellenText(vorher, VonColumn.Index), zellenText(vorher, BisColumn.Index)))
                    {
                        fehler = "Die Zeiten eines Tages dürfen sich nicht überlappen";
                    }
                }
                if (fehler != null)
                {
                    row.ErrorText = fehler;
                    statusLabel_Zeiterfassung.Text = fehler;
                    gueltig = false;
                }
            }
            if (!gueltig)
            {
                return false;
            }

            // Arbeitstag und Pause enthalten nur den angezeigten Zeitraum (loadZeitraum); erst die
            // alten Pausen, dann die alten Tage löschen
            foreach (DataRow pause in this.erfassungszeitraumDataSet.Pause.Select()) pause.Delete();
            foreach (DataRow tag in this.erfassungszeitraumDataSet.Arbeitstag.Select()) tag.Delete();
            this.pauseTableAdapter.Update(this.erfassungszeitraumDataSet.Pause);
            this.arbeitstagTableAdapter.Update(this.erfassungszeitraumDataSet.Arbeitstag);

            ErfassungszeitraumDataSet.ArbeitszeitraumRow zeitraum = this.erfassungszeitraumDataSet.Arbeitszeitraum[0];
            double istarbeitszeit = 0, ueberstunden = 0;
            foreach (DataGridViewRow row in dataGV_Zeiterfassung.Rows)
            {
                CalculateArbeitszeitForRow(row);
                DateTime day = DateTime.Parse(row.Cells[DatumColumn.Index].Value.ToString());
                if (row.Cells[GesamtStundenColumn.Index].Value != null) istarbeitszeit += Convert.ToDouble(row.Cells[GesamtStundenColumn.Index].Value);
                if (zellenText(row, UestdVonColumn.Index) != "" && zellenText(row, UeStdBisColumn.Index) != "")
                {
                    ueberstunden += DateTimeComparer.CalculateArbeitstag(zellenText(row, UestdVonColumn.Index), zellenText(row, UeStdBisColumn.Index), day, new List<PauseHelperClass>()).TotalHours;
                }

                ErfassungszeitraumDataSet.ArbeitstagRow tagRow = this.erfassungszeitraumDataSet.Arbeitstag.NewArbeitstagRow();
                tagRow.ArbeitstagID = Guid.NewGuid();
                tagRow.FK_ArbeitszeitraumID = zeitraum.ArbeitszeitraumID;
                tagRow.Datum = day;
                tagRow.Von = zellenText(row, VonColumn.Index);
                tagRow.Bis = zellenText(row, BisColumn.Index);
                tagRow.FK_Ausfallschluessel = (Guid)row.Cells[Ausfallschluessel.Index].Value;
                tagRow.Kostenstelle = zellenText(row, KSTColumn.Index);
                tagRow.UeberstundenVon = zellenText(row, UestdVonColumn.Index);
                tagRow.UeberstundenBis = zellenText(row, UeStdBisColumn.Index);
                tagRow.Bemerkung = zellenText(row, BemerkungColumn.Index);
                this.erfassungszeitraumDataSet.Arbeitstag.AddArbeitstagRow(tagRow);

                for (int i = 0; i < anzahlPausen; i++)
                {
                    if (zellenText(row, 9 + 2 * i) == "") continue;
                    ErfassungszeitraumDataSet.PauseRow pauseRow = this.erfassungszeitraumDataSet.Pause.NewPauseRow();
                    pauseRow.PauseID = Guid.NewGuid();
                    pauseRow.FK_ArbeitstagID = tagRow.ArbeitstagID;
                    pauseRow.Von = zellenText(row, 9 + 2 * i);
                    pauseRow.Bis = zellenText(row, 10 + 2 * i);
                    // Reihenfolge ist der nullbasierte Platz, den populateMonthTable zurückliest
                    pauseRow.Reihenfolge = i;
                    this.erfassungszeitraumDataSet.Pause.AddPauseRow(pauseRow);
                }
            }
            zeitraum.AnzahlPausen = anzahlPausen;
            zeitraum.Istarbeitszeit = istarbeitszeit;
            zeitraum.Ueberstundenzeit = ueberstunden;

            // Eltern vor Kindern einfügen
            this.arbeitszeitraumTableAdapter.Update(this.erfassungszeitraumDataSet.Arbeitszeitraum);
            this.arbeitstagTableAdapter.Update(this.erfassungszeitraumDataSet.Arbeitstag);
            this.pauseTableAdapter.Update(this.erfassungszeitraumDataSet.Pause);

            statusLabel_Zeiterfassung.Text = "Stundenerfassung wurde gespeichert.";
            isDirty = false;
            return true;
        }

        // Zellinhalt als Text, leer für null
        private static string zellenText(DataGridViewRow row, int spalte)
        {
            return row.Cells[spalte].Value == null ? "" : row.Cells[spalte].Value.ToString();
        }
    }
}
