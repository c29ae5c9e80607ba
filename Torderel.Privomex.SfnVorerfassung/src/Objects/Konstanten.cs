/*
 * Holds constants shared by the program. They cover German weekday and day-type names, default
 * start and end times, a default count of breaks, a time input mask and month keys named Soll_
 * plus the month. Mail subject and body templates, a heading text and an XML file name pattern
 * complete the set. All are compile-time constants, so assemblies using them take a copy of the
 * values when they are built.
 */
namespace Torderel.Privomex.SfnVorerfassung.Objects
{
    public class KONSTANTEN
    {
        public const string SAMSTAG = "Samstag";
        public const string SONNTAG = "Sonntag";
        public const string WERKTAG = "Werktag";
        public const string STANDARDARBEITSBEGINN = "08:00";
        public const string STANDARDARBEITSENDE = "17:00";
        public const int STANDARDPAUSENANZAHL = 3;
        public const string ZEITMASKE = "00:00";

        public const string SOLL_JAN = "Soll_Jan";
        public const string SOLL_FEB = "Soll_Feb";
        public const string SOLL_MAERZ = "Soll_Maerz";
        public const string SOLL_APRIL = "Soll_April";
        public const string SOLL_MAI = "Soll_Mai";
        public const string SOLL_JUNI = "Soll_Juni";
        public const string SOLL_JULI = "Soll_Juli";
        public const string SOLL_AUG = "Soll_Aug";
        public const string SOLL_SEP = "Soll_Sep";
        public const string SOLL_OKT = "Soll_Okt";
        public const string SOLL_NOV = "Soll_Nov";
        public const string SOLL_DEZ = "Soll_Dez";

        public const string MONTAG = "Montag";
        public const string DIENSTAG = "Dienstag";
        public const string MITTWOCH = "Mittwoch";
        public const string DONNERSTAG = "Donnerstag";
        public const string FREITAG = "Freitag";

        /// <summary>
        /// {0} and {1} are composite format placeholders filled in that order; TEXT uses the same
        /// order with CRLF line breaks.
        /// </summary>
        public const string BETREFF = "Stundenerfassung - erfasste Zeiten für den Mandanten {0} / Abrechnungsmonat {1}";
        public const string TEXT =
                "Sehr geehrte Damen und Herren,\r\n\r\n" +
                "anbei erhalten Sie aus dem Programm Stundenerfassung die Datei mit den erfassten Zeiten \r\n" +
                "für den Mandanten: {0} / Abrechnungsmonat {1}\r\n\r\n" +
                "Mit freundlichen Grüßen\r\n\r\n";

        public const string STUNDENERFASSUNG_ZUSCHLAGSERMITTLUNG = "Stundenerfassung und Zuschlagsermittlung";

        /// <summary>
        /// {0} is a format placeholder inside the file name.
        /// </summary>
        public const string EXPORTED_EMPLOYEES_FILE = "exportedEmployees_{0}.xml";
    }
}
