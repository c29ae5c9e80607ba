/*
 * Stand-in for the import plug-ins that users install into the program's Plugins folder: reads
 * <dataPath>/Zeiten_<BeraterNr>_<MandantenNr>_<yyyyMM>.csv, one line per working span
 * "PersNr;Datum;Von;Bis;AF;KST" followed by break pairs ";PauseVon;PauseBis" (dd.MM.yyyy, HH:mm),
 * hands the lines to IZeitwirtschaft and shows the problems it reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung.Plugin;

namespace ExamplePlugin
{
    public class CsvZeitenImport : IPlugin
    {
        private IZeitwirtschaft zeitwirtschaft;

        public string GetPluginName()
        {
            return "Zeiten aus CSV-Datei importieren";
        }

        public void SetZeitwirtschaft(IZeitwirtschaft zeitwirtschaft)
        {
            this.zeitwirtschaft = zeitwirtschaft;
        }

        public void ProcessPlugin(string dataPath, int mandantenNr, int beraterNr, DateTime ausgewaehlterMonat)
        {
            string datei = Path.Combine(dataPath, string.Format("Zeiten_{0}_{1}_{2:yyyyMM}.csv", beraterNr, mandantenNr, ausgewaehlterMonat));
            if (!File.Exists(datei))
            {
                MessageBox.Show("Die Datei " + datei + " wurde nicht gefunden.", GetPluginName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<ArbeitszeitZeile> zeilen = new List<ArbeitszeitZeile>();
            string[] lines = File.ReadAllLines(datei);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] felder = lines[i].Split(';');
                DateTime datum = DateTime.ParseExact(felder[1].Trim(), "dd.MM.yyyy", CultureInfo.InvariantCulture);
                ArbeitszeitZeile zeile = new ArbeitszeitZeile
                {
                    ZeileNr = i + 1,
                    PersNr = int.Parse(felder[0].Trim()),
                    ZeitVon = Uhrzeit(datum, felder[2]),
                    ZeitBis = Uhrzeit(datum, felder[3]),
                    AF = felder.Length > 4 ? felder[4].Trim() : "",
                    KST = felder.Length > 5 ? felder[5].Trim() : ""
                };
                for (int p = 6; p + 1 < felder.Length; p += 2)
                    zeile.Pausen.Add(new Pause { ZeitVon = Uhrzeit(datum, felder[p]), ZeitBis = Uhrzeit(datum, felder[p + 1]) });
                zeilen.Add(zeile);
            }

            zeitwirtschaft.Init(ausgewaehlterMonat);
            List<string> meldungen = zeitwirtschaft.ImportZeiten(zeilen, false);
            zeitwirtschaft.SubmitChanges();
            MessageBox.Show(meldungen.Count == 0 ? "Alle " + zeilen.Count + " Zeilen wurden importiert." : string.Join(Environment.NewLine, meldungen),
                GetPluginName(), MessageBoxButtons.OK, meldungen.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        private static DateTime Uhrzeit(DateTime datum, string zeit)
        {
            return datum.Add(TimeSpan.ParseExact(zeit.Trim(), @"hh\:mm", CultureInfo.InvariantCulture));
        }
    }
}
