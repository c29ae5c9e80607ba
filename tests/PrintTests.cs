/*
 * Tests of DataGridViewPrinter, page by page on a bitmap's Graphics (no printer): it comes to an
 * end, and the total and the signatures come only after all rows. No path here reaches a MessageBox.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung.Objects;
using Xunit;
using static Tests.Formzugriff;

namespace Tests
{
    public class PrintTests
    {
        [Theory]
        [InlineData(true, 1000)]   // one column set
        [InlineData(true, 350)]    // four column sets, the last with the total's column
        [InlineData(false, 1000)]  // without paging
        [InlineData(false, 350)]
        public void PrintingEndsWithTheTotalAndTheSignaturesAfterAllRows(bool paging, int seitenbreite)
        {
            DataGridView grid = new DataGridView();
            for (int i = 0; i < 8; i++) grid.Columns.Add("Spalte" + i, "Spalte " + i);
            string lang = "Bemerkung zum Tag, recht lang";
            using (Bitmap bild = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bild))
            {
                // one row more each time, so that once the last page ends just below the last row
                for (int zeilen = 1; zeilen <= 40; zeilen++)
                {
                    grid.Rows.Add("08:00", "16:30", "X", lang, lang, lang, "7,50", "");
                    DataGridViewPrinter printer = new DataGridViewPrinter(grid, new PrintDocument(), false, true, "Titel", 123.5,
                        new Font("Tahoma", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, paging);
                    int seiten = 1;
                    while (printer.DrawDataGridView(g, seitenbreite, 600, 0, 0))
                    {
                        Assert.True(Feld<bool>(printer, "rowsPrintingComplete") || !Feld<bool>(printer, "unterschriftenPrintingComplete"));
                        Assert.True(++seiten < 100, "no end with " + zeilen + " rows");
                    }
                }
            }
        }
    }
}
