/*
 * The IZeitwirtschaft service that the Extras menu hands to import plug-ins for the open client.
 * Init loads the client's employees, absence keys and the periods of one month with their days and
 * breaks; ImportZeiten checks the plug-in's lines and stores the accepted ones as the entry grid
 * stores them (one Arbeitstag per line, breaks by zero-based Reihenfolge); SubmitChanges saves
 * through the program's adapters.
 */
using System;
using System.Collections.Generic;
using Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters;
using Torderel.Privomex.SfnVorerfassung.Objects;
using Torderel.Privomex.SfnVorerfassung.Plugin;

namespace Torderel.Privomex.SfnVorerfassung
{
    /// <summary>
    /// The call order is Init, then ImportZeiten, then SubmitChanges, because all three share the
    /// same two DataSets. Without Init the Mitarbeiter table is empty and every line is rejected
    /// for its personnel number.
    /// </summary>
    public class Zeitwirtschaftschnittstelle : IZeitwirtschaft
    {
        private Guid mandantenID;
        /// <summary>
        /// This is the first day of the imported month. Init sets it, and ImportZeiten uses it both
        /// for the date range check and for the Monat/Jahr filters.
        /// </summary>
        private DateTime monat;
        private StandardwerteDataSet standardwerteDataSet = new StandardwerteDataSet();
        private ErfassungszeitraumDataSet erfassungszeitraumDataSet = new ErfassungszeitraumDataSet();
        /// <summary>
        /// These adapters fill the tables in Init and write the same tables back in SubmitChanges.
        /// </summary>
        private ArbeitszeitraumTableAdapter arbeitszeitraumTableAdapter = new ArbeitszeitraumTableAdapter();
        private ArbeitstagTableAdapter arbeitstagTableAdapter = new ArbeitstagTableAdapter();
        private PauseTableAdapter pauseTableAdapter = new PauseTableAdapter();

        public Zeitwirtschaftschnittstelle(Guid mandantenID)
        {
            this.mandantenID = mandantenID;
        }

        /// <summary>
        /// Mitarbeiter, Ausfallschlüssel und die Zeiträume des Monats mit Tagen und Pausen laden
        /// </summary>
        public void Init(DateTime monat)
        {
            // Any day given is cut back to the 1st of its month. For example, the 17th becomes the
            // 1st, so the range check and AddMonths(1) work on whole months.
            this.monat = new DateTime(monat.Year, monat.Month, 1);
            new StandardwerteDataSetTableAdapters.MitarbeiterTableAdapter().FillByMandantID(standardwerteDataSet.Mitarbeiter, mandantenID);
            new StandardwerteDataSetTableAdapters.AusfallschluesselTableAdapter().FillByMandantenID(standardwerteDataSet.Ausfallschluessel, mandantenID);

            // All periods of the client are read; days and breaks only for those of the month.
            arbeitszeitraumTableAdapter.FillByMandantenID(erfassungszeitraumDataSet.Arbeitszeitraum, mandantenID);
            foreach (ErfassungszeitraumDataSet.ArbeitszeitraumRow zeitraum in erfassungszeitraumDataSet.Arbeitszeitraum.Select(string.Format("Monat = {0} AND Jahr = {1}", this.monat.Month, this.monat.Year)))
            {
                // Merge adds each period's days and breaks to the shared tables, so the period's
                // existing entries are visible to ImportZeiten.
                erfassungszeitraumDataSet.Arbeitstag.Merge(arbeitstagTableAdapter.GetDataByArbeitszeitraumID(zeitraum.ArbeitszeitraumID));
                erfassungszeitraumDataSet.Pause.Merge(pauseTableAdapter.GetDataByArbeitszeitraumID(zeitraum.ArbeitszeitraumID));
            }
        }

        /// <summary>
        /// Zeilen prüfen und übernehmen; gibt je abgewiesener Zeile eine Meldung zurück
        /// </summary>
        public List<string> ImportZeiten(List<ArbeitszeitZeile> arbeitszeiten, bool freigeben)
        {
            List<string> meldungen = new List<string>();
            List<ErfassungszeitraumDataSet.ArbeitszeitraumRow> geaenderteZeitraeume = new List<ErfassungszeitraumDataSet.ArbeitszeitraumRow>();
            // Days already replaced in this import, so several lines of one day are all kept.
            HashSet<string> ersetzteTage = new HashSet<string>();
            // The first key marked as Pflichtschluessel becomes the fallback for lines with an
            // empty AF. If the client has none, every such line is rejected.
            StandardwerteDataSet.AusfallschluesselRow[] pflichtschluessel = (StandardwerteDataSet.AusfallschluesselRow[])standardwerteDataSet.Ausfallschluessel.Select("Pflichtschluessel = true");

            foreach (ArbeitszeitZeile zeile in arbeitszeiten)
            {
                // This is a primary-key lookup on PersNr and gives null when the client has no
                // employee with that number.
                StandardwerteDataSet.MitarbeiterRow mitarbeiter = standardwerteDataSet.Mitarbeiter.FindByPersNr(zeile.PersNr);
                if (mitarbeiter == null)
                {
                    meldungen.Add(string.Format("Zeile {0}: Die Personalnummer {1} ist für diesen Mandanten nicht vorhanden.", zeile.ZeileNr, zeile.PersNr));
                    continue;
                }

                // An empty AF stands for the client's Pflichtschluessel, as the grid uses it for a working day.
                StandardwerteDataSet.AusfallschluesselRow ausfallschluessel = !string.IsNullOrEmpty(zeile.AF) ? standardwerteDataSet.Ausfallschluessel.FindByKennung(zeile.AF)
                    : pflichtschluessel.Length > 0 ? pflichtschluessel[0] : null;
                if (ausfallschluessel == null)
                {
                    meldungen.Add(string.Format("Zeile {0}: Der Ausfallschlüssel \"{1}\" ist nicht vorhanden.", zeile.ZeileNr, zeile.AF));
                    continue;
                }

                // The entry grid shows the month and the first day of the next month.
                DateTime datum = zeile.ZeitVon.Date;
                // The upper bound is midnight of the next month's first day, and the compared
                // value is a date. For March, the 1st of April passes and the 2nd of April is
                // rejected.
                if (datum < monat || datum > monat.AddMonths(1))
                {
                    meldungen.Add(string.Format("Zeile {0}: Das Datum {1:dd.MM.yyyy} liegt nicht im Monat {2:MM.yyyy}.", zeile.ZeileNr, datum, monat));
                    continue;
                }

                // The employee's period for this month is found by matching PersID, Monat and
                // Jahr. Only the first match is used.
                ErfassungszeitraumDataSet.ArbeitszeitraumRow[] zeitraeume = (ErfassungszeitraumDataSet.ArbeitszeitraumRow[])erfassungszeitraumDataSet.Arbeitszeitraum.Select(string.Format("FK_PersID = '{0}' AND Monat = {1} AND Jahr = {2}", mitarbeiter.PersID, monat.Month, monat.Year));
                ErfassungszeitraumDataSet.ArbeitszeitraumRow zeitraum = zeitraeume.Length > 0 ? zeitraeume[0] : null;
                // Released periods are left untouched, and each of their lines gets its own
                // message.
                if (zeitraum != null && zeitraum.Freigegeben)
                {
                    meldungen.Add(string.Format("Zeile {0}: Die Stundenerfassung {1:MM.yyyy} der Personalnummer {2} ist bereits freigegeben.", zeile.ZeileNr, monat, zeile.PersNr));
                    continue;
                }
                if (zeitraum == null)
                {
                    // A missing period is created with the standard break count and neither flag
                    // set. Later lines of the same employee find it through the Select above.
                    zeitraum = erfassungszeitraumDataSet.Arbeitszeitraum.NewArbeitszeitraumRow();
                    zeitraum.ArbeitszeitraumID = Guid.NewGuid();
                    zeitraum.FK_PersID = mitarbeiter.PersID;
                    zeitraum.Monat = monat.Month;
                    zeitraum.Jahr = monat.Year;
                    zeitraum.AnzahlPausen = KONSTANTEN.STANDARDPAUSENANZAHL;
                    zeitraum.Freigegeben = false;
                    zeitraum.Exportiert = false;
                    erfassungszeitraumDataSet.Arbeitszeitraum.AddArbeitszeitraumRow(zeitraum);
                }
                // AnzahlPausen only ever grows, to the largest break count among the imported
                // lines, so the grid has a column for every break.
                if (zeitraum.AnzahlPausen < zeile.Pausen.Count)
                    zeitraum.AnzahlPausen = zeile.Pausen.Count;
                // Each changed period is listed once so that its Istarbeitszeit is recalculated
                // once at the end.
                if (!geaenderteZeitraeume.Contains(zeitraum))
                    geaenderteZeitraeume.Add(zeitraum);

                // The stored entries of this day are replaced by the imported ones.
                if (ersetzteTage.Add(zeitraum.ArbeitszeitraumID + datum.ToString("yyyyMMdd")))
                {
                    // The key combines period ID and date, so existing entries of a day are
                    // removed only on that day's first line. Later lines of the same day are added
                    // alongside it. Delete drops rows added in this run and marks stored rows for
                    // deletion by Update.
                    foreach (ErfassungszeitraumDataSet.ArbeitstagRow alterTag in getArbeitstage(zeitraum.ArbeitszeitraumID))
                    {
                        if (alterTag.Datum.Date != datum)
                            continue;
                        // The day's breaks are deleted before the day itself so that no break is
                        // left pointing at a removed day.
                        foreach (ErfassungszeitraumDataSet.PauseRow altePause in getPausen(alterTag.ArbeitstagID))
                            altePause.Delete();
                        alterTag.Delete();
                    }
                }

                ErfassungszeitraumDataSet.ArbeitstagRow tag = erfassungszeitraumDataSet.Arbeitstag.NewArbeitstagRow();
                tag.ArbeitstagID = Guid.NewGuid();
                tag.FK_ArbeitszeitraumID = zeitraum.ArbeitszeitraumID;
                tag.Datum = datum;
                // Only the time of day is stored. An end on the following date gives an end not
                // after the start, which DateTimeComparer reads as a span over midnight.
                tag.Von = zeile.ZeitVon.ToString("HH:mm");
                tag.Bis = zeile.ZeitBis.ToString("HH:mm");
                tag.FK_Ausfallschluessel = ausfallschluessel.AusfallschluesselID;
                // An empty KST leaves Kostenstelle unset.
                if (!string.IsNullOrEmpty(zeile.KST))
                    tag.Kostenstelle = zeile.KST;
                erfassungszeitraumDataSet.Arbeitstag.AddArbeitstagRow(tag);

                for (int i = 0; i < zeile.Pausen.Count; i++)
                {
                    ErfassungszeitraumDataSet.PauseRow pause = erfassungszeitraumDataSet.Pause.NewPauseRow();
                    pause.PauseID = Guid.NewGuid();
                    pause.FK_ArbeitstagID = tag.ArbeitstagID;
                    pause.Von = zeile.Pausen[i].ZeitVon.ToString("HH:mm");
                    pause.Bis = zeile.Pausen[i].ZeitBis.ToString("HH:mm");
                    // Reihenfolge is the break's zero-based position in the line's list.
                    pause.Reihenfolge = i;
                    erfassungszeitraumDataSet.Pause.AddPauseRow(pause);
                }
            }

            // Istarbeitszeit of each changed period from all its days, as the grid totals them.
            foreach (ErfassungszeitraumDataSet.ArbeitszeitraumRow zeitraum in geaenderteZeitraeume)
            {
                // The total is rebuilt from all current days of the period, both imported and kept
                // ones. For example, 08:00–16:30 with a break 12:00–12:30 adds 8.0 hours, and
                // 22:00–06:00 with 01:00–01:30 adds 7.5 hours.
                double istarbeitszeit = 0;
                foreach (ErfassungszeitraumDataSet.ArbeitstagRow tag in getArbeitstage(zeitraum.ArbeitszeitraumID))
                {
                    // The Is…Null checks come first because reading a null column of a typed row
                    // throws.
                    if (tag.IsVonNull() || tag.IsBisNull() || tag.Von == "" || tag.Bis == "")
                        continue;
                    List<PauseHelperClass> pausen = new List<PauseHelperClass>();
                    foreach (ErfassungszeitraumDataSet.PauseRow pause in getPausen(tag.ArbeitstagID))
                    {
                        if (!pause.IsVonNull() && !pause.IsBisNull() && pause.Von != "" && pause.Bis != "")
                            pausen.Add(DateTimeComparer.ConvertPauseToDateTime(tag.Von, tag.Bis, tag.Datum, pause.Von, pause.Bis));
                    }
                    istarbeitszeit += DateTimeComparer.CalculateArbeitstag(tag.Von, tag.Bis, tag.Datum, pausen).TotalHours;
                }
                zeitraum.Istarbeitszeit = istarbeitszeit;
                // Only periods that received at least one accepted line are released.
                if (freigeben)
                    zeitraum.Freigegeben = true;
            }
            // An empty list means every line was accepted.
            return meldungen;
        }

        /// <summary>
        /// Zeiträume, Tage und Pausen in die Datenbank schreiben
        /// </summary>
        public void SubmitChanges()
        {
            // Periods, days and breaks are written in that order, so each table is written after
            // the one its FK_ column points to.
            arbeitszeitraumTableAdapter.Update(erfassungszeitraumDataSet.Arbeitszeitraum);
            arbeitstagTableAdapter.Update(erfassungszeitraumDataSet.Arbeitstag);
            pauseTableAdapter.Update(erfassungszeitraumDataSet.Pause);
        }

        /// <summary>
        /// Select skips rows marked deleted, so days removed earlier in the import are not
        /// returned.
        /// </summary>
        private ErfassungszeitraumDataSet.ArbeitstagRow[] getArbeitstage(Guid arbeitszeitraumID)
        {
            return (ErfassungszeitraumDataSet.ArbeitstagRow[])erfassungszeitraumDataSet.Arbeitstag.Select("FK_ArbeitszeitraumID = '" + arbeitszeitraumID + "'");
        }

        /// <summary>
        /// As with getArbeitstage, deleted breaks are left out of the result.
        /// </summary>
        private ErfassungszeitraumDataSet.PauseRow[] getPausen(Guid arbeitstagID)
        {
            return (ErfassungszeitraumDataSet.PauseRow[])erfassungszeitraumDataSet.Pause.Select("FK_ArbeitstagID = '" + arbeitstagID + "'");
        }
    }
}
