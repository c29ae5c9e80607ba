/*
 * Tests of DateTimeComparer: normalising typed times, spans over midnight with their breaks,
 * overlap of spans and of breaks, and breaks inside a span.
 */
using System;
using System.Collections.Generic;
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.Objects;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each theory row pairs inputs with the expected result of one static DateTimeComparer method,
    /// and times go in as the strings the grids hold.
    /// </summary>
    public class DateTimeComparerTests
    {
        /// <summary>
        /// Expected: with or without a colon, or with a leading blank, a time comes back as HH:mm,
        /// so "730" gives "07:30" and a lone "7" gives "07:00"; an unfilled mask gives null.
        /// </summary>
        [Theory]
        [InlineData("07:30", "07:30")]
        [InlineData("0730", "07:30")]
        [InlineData("730", "07:30")]
        [InlineData(" 7:30", "07:30")]
        [InlineData("7", "07:00")]
        [InlineData("  :  ", null)]
        [InlineData("__:__", null)]
        [InlineData("", null)]
        public void ValidateUhrzeit_normalisiert_oder_leer(string eingabe, string erwartet)
        {
            Assert.Equal(erwartet, DateTimeComparer.ValidateUhrzeit(eingabe));
        }

        /// <summary>
        /// Hour 25 and minute 75 are out of range, letters do not parse and five digits do not fit
        /// HHmm; only the message text is checked, not the exception type.
        /// </summary>
        [Theory]
        [InlineData("25:00")]
        [InlineData("12:75")]
        [InlineData("ab:cd")]
        [InlineData("12345")]
        public void ValidateUhrzeit_keine_Uhrzeit_wirft_deutsche_Meldung(string eingabe)
        {
            Exception ex = Assert.ThrowsAny<Exception>(() => DateTimeComparer.ValidateUhrzeit(eingabe));
            Assert.Contains("keine gültige Uhrzeit", ex.Message);
        }

        [Fact]
        public void Spanne_ueber_Mitternacht_mit_Pausen()
        {
            // On the last day of the year tag.AddDays(1) is 1 January 2027, so the rollover into
            // the next day crosses both month and year.
            DateTime tag = new DateTime(2026, 12, 31);
            // Pause vor Mitternacht bleibt am Tag, Pause nach Mitternacht liegt am Folgetag
            PauseHelperClass vorher = DateTimeComparer.ConvertPauseToDateTime("22:00", "06:00", tag, "23:30", "00:15");
            // 02:00 is earlier than the 22:00 start, so the whole break belongs to the next day.
            PauseHelperClass nachher = DateTimeComparer.ConvertPauseToDateTime("22:00", "06:00", tag, "02:00", "02:30");
            Assert.Equal(tag.AddHours(23.5), vorher.PauseVon);
            Assert.Equal(tag.AddDays(1).AddMinutes(15), vorher.PauseBis);
            Assert.Equal(tag.AddDays(1).AddHours(2), nachher.PauseVon);

            // Worked: 22:00 to 06:00 is 8 hours, less 0.75 (23:30 to 00:15) and 0.5 (02:00 to
            // 02:30), giving 6.75, compared to six decimals.
            TimeSpan arbeit = DateTimeComparer.CalculateArbeitstag("22:00", "06:00", tag, new List<PauseHelperClass> { vorher, nachher });
            Assert.Equal(8 - 0.75 - 0.5, arbeit.TotalHours, 6);
            // am selben Tag: Pause nur abgezogen
            PauseHelperClass mittag = DateTimeComparer.ConvertPauseToDateTime("08:00", "16:30", tag, "12:00", "12:30");
            // 08:00 to 16:30 is 8.5 hours, less the half-hour break, which gives 8.0.
            Assert.Equal(8.0, DateTimeComparer.CalculateArbeitstag("08:00", "16:30", tag, new List<PauseHelperClass> { mittag }).TotalHours, 6);
        }

        /// <summary>
        /// Ends are exclusive, so spans that meet at 12:00 do not overlap; 05:00 to 07:00 is read
        /// on the start day rather than the next morning, so it misses 22:00 to 06:00.
        /// </summary>
        [Theory]
        [InlineData("08:00", "12:00", "11:00", "14:00", true)]
        [InlineData("08:00", "12:00", "12:00", "16:00", false)]   // nur berührend
        [InlineData("22:00", "06:00", "23:00", "01:00", true)]    // über Mitternacht
        [InlineData("22:00", "06:00", "05:00", "07:00", false)]   // am selben Tag vor 22:00
        public void OverlapTimes_Spannen(string von1, string bis1, string von2, string bis2, bool erwartet)
        {
            Assert.Equal(erwartet, DateTimeComparer.OverlapTimes(von1, bis1, von2, bis2));
            // Swapped arguments must give the same answer.
            Assert.Equal(erwartet, DateTimeComparer.OverlapTimes(von2, bis2, von1, bis1));
        }

        /// <summary>
        /// A break after midnight moves to the next day, so 23:30 to 00:30 and 00:15 to 01:00 share
        /// 15 minutes, while breaks that only meet at 12:30 do not overlap.
        /// </summary>
        [Theory]
        [InlineData("08:00", "16:30", "12:00", "12:30", "12:15", "13:00", true)]
        [InlineData("08:00", "16:30", "12:00", "12:30", "12:30", "13:00", false)]
        [InlineData("22:00", "06:00", "23:30", "00:30", "00:15", "01:00", true)]   // Pausen über Mitternacht
        [InlineData("22:00", "06:00", "23:00", "23:30", "01:00", "01:30", false)]
        public void OverlapTimes_Pausen(string von, string bis, string p1Von, string p1Bis, string p2Von, string p2Bis, bool erwartet)
        {
            Assert.Equal(erwartet, DateTimeComparer.OverlapTimes(von, bis, p1Von, p1Bis, p2Von, p2Bis));
        }

        /// <summary>
        /// Bounds are inclusive, so a break equal to the whole span counts; a break that starts
        /// before, ends after, or ends before it starts does not, and 05:30 to 06:30 runs past the
        /// 06:00 end.
        /// </summary>
        [Theory]
        [InlineData("08:00", "16:30", "12:00", "12:30", true)]
        [InlineData("08:00", "16:30", "08:00", "16:30", true)]
        [InlineData("08:00", "16:30", "07:00", "09:00", false)]   // beginnt vor der Spanne
        [InlineData("08:00", "16:30", "16:00", "17:00", false)]   // endet nach der Spanne
        [InlineData("08:00", "16:30", "12:30", "12:00", false)]   // Ende vor Beginn
        [InlineData("22:00", "06:00", "23:30", "00:30", true)]
        [InlineData("22:00", "06:00", "05:30", "06:30", false)]
        public void TimeIncluded_Pause_in_Spanne(string von, string bis, string pauseVon, string pauseBis, bool erwartet)
        {
            Assert.Equal(erwartet, DateTimeComparer.TimeIncluded(von, bis, pauseVon, pauseBis));
        }
    }
}
