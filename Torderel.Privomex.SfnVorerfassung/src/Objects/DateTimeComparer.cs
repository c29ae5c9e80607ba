/*
 * Checks and compares times of day given as "HH:mm" text: normalises typed entries, tests spans
 * and breaks for overlap and inclusion, places breaks on dates and computes a day's working time.
 * A span whose end is not after its start runs over midnight, so its end lies on the next day.
 * It sits in the program's root namespace: ZeiterfassungForm.Erfassung.cs calls it without a using of
 * ...Objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Torderel.Privomex.SfnVorerfassung.Objects;

namespace Torderel.Privomex.SfnVorerfassung
{
    public static class DateTimeComparer
    {
        /// <summary>
        /// Normalises a typed time to "HH:mm", e.g. "0730", "7:30" and " 7:30" give "07:30" and
        /// "7" gives "07:00"; an empty entry ("", "  :  ", "__:__") gives null. Anything that is
        /// no time of day throws with a message for the user.
        /// </summary>
        public static string ValidateUhrzeit(string uhrzeit)
        {
            // Leerzeichen und Platzhalter der Maske "00:00" entfernen
            string zeit = (uhrzeit ?? "").Replace(" ", "").Replace("_", "");
            if (zeit == "" || zeit == ":") return null;

            // ohne Doppelpunkt sind die letzten zwei von drei oder vier Ziffern die Minuten
            int trennung = zeit.Length <= 2 ? zeit.Length : zeit.Length - 2;
            string[] teile = zeit.Contains(":") ? zeit.Split(':') : new[] { zeit.Substring(0, trennung), zeit.Substring(trennung) };

            int stunden = 0, minuten = 0;
            if (teile.Length != 2 || teile[0].Length > 2 || teile[1].Length > 2
                || (teile[0] != "" && !int.TryParse(teile[0], NumberStyles.None, CultureInfo.InvariantCulture, out stunden))
                || (teile[1] != "" && !int.TryParse(teile[1], NumberStyles.None, CultureInfo.InvariantCulture, out minuten))
                || stunden > 23 || minuten > 59)
            {
                throw new Exception("\"" + uhrzeit.Trim() + "\" ist keine gültige Uhrzeit. Bitte geben Sie die Zeit im Format SS:MM (00:00 bis 23:59) ein.");
            }
            return string.Format("{0:00}:{1:00}", stunden, minuten);
        }

        /// <summary>
        /// Do two spans of the same day overlap? Spans that only touch (08:00–12:00, 12:00–16:00)
        /// do not.
        /// </summary>
        public static bool OverlapTimes(string von1, string bis1, string von2, string bis2)
        {
            DateTime[] zeitraum1 = Zeitraum(von1, bis1, DateTime.Today);
            DateTime[] zeitraum2 = Zeitraum(von2, bis2, DateTime.Today);
            return zeitraum1[0] < zeitraum2[1] && zeitraum2[0] < zeitraum1[1];
        }

        /// <summary>
        /// Do two breaks of the span von–bis overlap?
        /// </summary>
        public static bool OverlapTimes(string von, string bis, string pause1Von, string pause1Bis, string pause2Von, string pause2Bis)
        {
            PauseHelperClass pause1 = ConvertPauseToDateTime(von, bis, DateTime.Today, pause1Von, pause1Bis);
            PauseHelperClass pause2 = ConvertPauseToDateTime(von, bis, DateTime.Today, pause2Von, pause2Bis);
            return pause1.PauseVon < pause2.PauseBis && pause2.PauseVon < pause1.PauseBis;
        }

        /// <summary>
        /// Lies the break, with its end after its start, inside the span von–bis?
        /// </summary>
        public static bool TimeIncluded(string von, string bis, string pauseVon, string pauseBis)
        {
            DateTime[] zeitraum = Zeitraum(von, bis, DateTime.Today);
            PauseHelperClass pause = ConvertPauseToDateTime(von, bis, DateTime.Today, pauseVon, pauseBis);
            return zeitraum[0] <= pause.PauseVon && pause.PauseVon < pause.PauseBis && pause.PauseBis <= zeitraum[1];
        }

        /// <summary>
        /// Places a break on the dates of the span von–bis of day: in a span over midnight a break
        /// time before the span's start lies on the next day (22:00–06:00 with 01:00–01:30 gives
        /// the break on day + 1).
        /// </summary>
        public static PauseHelperClass ConvertPauseToDateTime(string von, string bis, DateTime day, string pauseVon, string pauseBis)
        {
            DateTime[] zeitraum = Zeitraum(von, bis, day);
            return new PauseHelperClass(ImZeitraum(zeitraum, pauseVon), ImZeitraum(zeitraum, pauseBis));
        }

        /// <summary>
        /// Length of the span von–bis of day less the given breaks.
        /// </summary>
        public static TimeSpan CalculateArbeitstag(string von, string bis, DateTime day, List<PauseHelperClass> pausen)
        {
            DateTime[] zeitraum = Zeitraum(von, bis, day);
            TimeSpan arbeitszeit = zeitraum[1] - zeitraum[0];
            foreach (PauseHelperClass pause in pausen)
            {
                arbeitszeit -= pause.PauseBis - pause.PauseVon;
            }
            return arbeitszeit;
        }

        // Beginn und Ende eines Zeitraums; ein Ende, das nicht nach dem Beginn liegt, am Folgetag
        private static DateTime[] Zeitraum(string von, string bis, DateTime day)
        {
            DateTime beginn = day.Date + TimeSpan.Parse(von, CultureInfo.InvariantCulture);
            DateTime ende = day.Date + TimeSpan.Parse(bis, CultureInfo.InvariantCulture);
            return new[] { beginn, ende <= beginn ? ende.AddDays(1) : ende };
        }

        // eine Uhrzeit innerhalb eines Zeitraums über Mitternacht vor dessen Beginn liegt am Folgetag
        private static DateTime ImZeitraum(DateTime[] zeitraum, string zeit)
        {
            DateTime zeitpunkt = zeitraum[0].Date + TimeSpan.Parse(zeit, CultureInfo.InvariantCulture);
            return zeitraum[1].Date > zeitraum[0].Date && zeitpunkt < zeitraum[0] ? zeitpunkt.AddDays(1) : zeitpunkt;
        }
    }
}
