/*
 * Tests of the main window as the designer part builds it: nested for the sample client (as the
 * main tool opens it) it loads the current month into the entry grid, and the View menu's
 * cost-centre choice is stored with the client. No path here reaches a MessageBox.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Xunit;
using static Tests.Formzugriff;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void NestedWindowLoadsCurrentMonthForFirstEmployee()
        {
            TestClient client = TestDatabase.CreateWithClient();
            ZeiterfassungForm form = Geschachtelt(client);
            try
            {
                DataGridView grid = Feld<DataGridView>(form, "dataGV_Zeiterfassung");
                DateTime erster = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                int tage = DateTime.DaysInMonth(erster.Year, erster.Month);

                Assert.Equal(client.PersID1, Feld<ComboBox>(form, "comboPersNr").SelectedValue);
                Assert.Equal(tage + 1, grid.Rows.Count);
                Assert.Equal(Enumerable.Range(0, tage + 1).Select(i => erster.AddDays(i)),
                    grid.Rows.Cast<DataGridViewRow>().Select(r => DateTime.Parse(r.Cells["DatumColumn"].Value.ToString())));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(client.KeyArbeit, r.Cells["Ausfallschluessel"].Value));
                // nested: only the entry tab stays
                Assert.Equal(1, Feld<TabControl>(form, "tc_Zeitvorerfassung").TabCount);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CostCentreChoiceIsKeptWithClient()
        {
            TestClient client = TestDatabase.CreateWithClient();
            ZeiterfassungForm form = Geschachtelt(client);
            Assert.False(Feld<DataGridViewColumn>(form, "KSTColumn").Visible);
            Feld<ToolStripMenuItem>(form, "kostenstelToolStripMenuItem").PerformClick();
            Assert.True(Feld<DataGridViewColumn>(form, "KSTColumn").Visible);
            form.Close();

            form = Geschachtelt(client);
            try
            {
                Assert.True(Feld<DataGridViewColumn>(form, "KSTColumn").Visible);
                Assert.True(Feld<DataGridViewColumn>(form, "StandardwerteKostenstelleColumn").Visible);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
