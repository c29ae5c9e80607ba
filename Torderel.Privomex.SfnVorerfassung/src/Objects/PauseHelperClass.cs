/*
 * Stores one break as a start and an end time and reports its length in hours.
 */
using System;

namespace Torderel.Privomex.SfnVorerfassung.Objects
{
    /// <summary>
    /// Hilfsklasse zum abspeichern von mehreren Arbeitspausen
    /// </summary>
    public class PauseHelperClass
    {
        public DateTime PauseVon;
        public DateTime PauseBis;


        public PauseHelperClass()
        { }


        public PauseHelperClass(DateTime pauseVon, DateTime pauseBis)
        {
            PauseVon = pauseVon;
            PauseBis = pauseBis;
        }

        /// <summary>
        /// gibt die Zeit in STunden zurück
        /// </summary>
        public double GetPauseZeitInStd()
        {
            // TotalHours of the difference keeps fractions, so 12:00 to 12:45 gives 0.75; an end
            // before the start gives a negative value.
            return (PauseBis - PauseVon).TotalHours;
        }
    }
}
