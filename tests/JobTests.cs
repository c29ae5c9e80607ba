/*
 * One test for each job the other test files leave open, through the program's own forms on a test
 * database; private members by reflection. No path here reaches a MessageBox; the client dialog of
 * the start is answered by a timer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Torderel.Privomex.SfnVorerfassung.Interfaces;
using Torderel.Privomex.SfnVorerfassung.Security;
using Xunit;
using static Tests.Formzugriff;
using SW = Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters;
using EZ = Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters;

namespace Tests
{
    public class JobTests
    {
        /// <summary>
        /// This is the month the nested tests open; they expect 32 grid rows for it before any row
        /// is added or removed.
        /// </summary>
        private static readonly DateTime Dezember = new DateTime(2026, 12, 1);

        // Started as the program starts (not nested): Load shows the client dialog, which a timer
        // answers through its own OpenMandant after checking that it lists the clients.
        private static ZeiterfassungForm Starten(TestClient client)
        {
            // An assertion that fails inside the timer handler is kept here and rethrown once Show
            // has returned, so the test fails on it.
            Exception fehler = null;
            // The Windows Forms timer ticks through the UI thread's message loop, which keeps
            // running while the dialog shown from Load is open; every 50 ms it looks for that
            // dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                frmOpenMandant dialog = Application.OpenForms.OfType<frmOpenMandant>().FirstOrDefault();
                // Until the dialog is open the tick does nothing and the timer keeps running.
                if (dialog == null) return;
                // The timer is stopped before the checks so that a later tick cannot handle the
                // same dialog a second time.
                timer.Stop();
                try
                {
                    DataGridView grid = Feld<DataGridView>(dialog, "dgvMandanten");
                    // Column 3 of the client grid holds the MandantenID, and exactly the test
                    // client must be listed.
                    Assert.Equal(new object[] { client.MandantenID }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
                    grid.Rows[0].Selected = true;
                    Call(dialog, "OpenMandant");
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
                catch (Exception ex) { fehler = ex; }
                finally { if (dialog.Visible) dialog.Close(); }
            };
            timer.Start();
            // false and Guid.Empty open the form not nested and with no client given, so its Load
            // asks for one; the rights service is null.
            ZeiterfassungForm form = new ZeiterfassungForm(client.ConnectionString, null, NeuerOrdner(), false, Guid.Empty, null);
            form.Show();
            // Show has returned after Load, so the timer is no longer needed.
            timer.Dispose();
            if (fehler != null) throw fehler;
            return form;
        }

        private static DataGridView Grid(ZeiterfassungForm form)
        {
            return Feld<DataGridView>(form, "dataGV_Zeiterfassung");
        }

        private static DataGridViewRow Zeile(ZeiterfassungForm form, int tag)
        {
            // Column 1 holds each row's date as text, which is parsed with the current culture;
            // First throws when no row has that December 2026 day and returns the first row when a
            // day has several.
            return Grid(form).Rows.Cast<DataGridViewRow>().First(r => DateTime.Parse(r.Cells[1].Value.ToString()) == new DateTime(2026, 12, tag));
        }

        // a stored period (ID, FK_PersID, Monat, Jahr, AnzahlPausen, Freigegeben)
        private static Guid Zeitraum(Guid persID, int monat, int jahr, bool freigegeben)
        {
            // Writes one period row straight to the database so that forms opened later find it;
            // AnzahlPausen is fixed at 3.
            ErfassungszeitraumDataSet.ArbeitszeitraumDataTable t = new ErfassungszeitraumDataSet.ArbeitszeitraumDataTable();
            Guid id = Guid.NewGuid();
            t.Rows.Add(id, persID, monat, jahr, 3, freigegeben, false);
            new EZ.ArbeitszeitraumTableAdapter().Update(t);
            return id;
        }

        [Fact]
        public void StartOpensTheClientChosenInTheDialogWithAllTabs()
        {
            TestClient client = TestDatabase.CreateWithClient();
            using (ZeiterfassungForm form = Starten(client))
            {
                Assert.Equal(client.MandantenID, form.MandantenID);
                Assert.Equal(client.PersID1, Feld<ComboBox>(form, "comboPersNr").SelectedValue);
                // The client chosen in the dialog is loaded with its first employee selected and
                // all four tabs present.
                Assert.Equal(4, Feld<TabControl>(form, "tc_Zeitvorerfassung").TabCount);
            }
        }

        [Fact]
        public void ImportMovesTheClientToTheFileIdAndMergesItsEmployees()
        {
            TestClient client = TestDatabase.CreateWithClient();
            // A March 2026 period of employee 101 under its old PersID, which the merge must carry
            // over to the file's PersID.
            Zeitraum(client.PersID1, 3, 2026, false);
            Guid neueID = Guid.NewGuid(), neuePersID = Guid.NewGuid();
            // the file: the same client (BeraterNr, MandantenNr, Anwendung) under another ID, 101 changed, 103 new
            StandardwerteDataSet import = new StandardwerteDataSet();
            import.Mandant.Rows.Add(neueID, "Import", 1000, 200, "LODAS");
            // Each employee row is its PersID and PersNr, then four fixed values, then twelve
            // monthly targets of 100.0, eighteen values in all; 101 takes a new PersID and 103 is
            // new.
            foreach (object[] ma in new[] { new object[] { neuePersID, 101 }, new object[] { Guid.NewGuid(), 103 } })
                import.Mitarbeiter.Rows.Add(ma.Concat(new object[] { "Import", null, neueID, client.MandantenID }).Concat(Enumerable.Repeat((object)100.0, 12)).ToArray());

            // The form gets a rights helper with no service, since only its merge methods are used
            // here.
            frmOpenMandant form = new frmOpenMandant(null, new IamSecurityDbHelper(null));
            Call(form, "ReloadAll");
            Call(form, "MergeMandant", import);
            Call(form, "MergeMitarbeiter", import);
            // the end of bImportStammdaten_Click
            StandardwerteDataSet lokal = Feld<StandardwerteDataSet>(form, "standardwerteDataSet");
            SW.TableAdapterManager manager = Feld<SW.TableAdapterManager>(form, "tableAdapterManager");
            // As at the end of the import: the local changes are saved, the import is merged in
            // and the result is saved again; HasErrors false means the merge left no row in error.
            manager.UpdateAll(lokal);
            lokal.Merge(import);
            Assert.False(lokal.HasErrors);
            manager.UpdateAll(lokal);

            StandardwerteDataSet gespeichert = new StandardwerteDataSet();
            new SW.MandantTableAdapter().Fill(gespeichert.Mandant);
            new SW.MitarbeiterTableAdapter().FillByMandantID(gespeichert.Mitarbeiter, neueID);
            Assert.Equal(neueID, gespeichert.Mandant.Single().MandantenID);
            // Expected under the new ID: 101 takes the file's name and target, 102, which is
            // absent from the file, keeps Beispiel and 160, and 103 is added.
            Assert.Equal("101 Import 100,102 Beispiel 160,103 Import 100", string.Join(",", gespeichert.Mitarbeiter.OrderBy(m => m.PersNr).Select(m => m.PersNr + " " + m.Name + " " + m.Soll_Jan)));
            // the recorded month follows the employee to the file's PersID
            Assert.Equal(1, new EZ.ArbeitszeitraumTableAdapter().FillByMitarbeiterAndZeitraum(new ErfassungszeitraumDataSet.ArbeitszeitraumDataTable(), 3, 2026, neuePersID));
        }

        private class Rechte : IIamService // answers LODAS yes, Lohn und Gehalt no, and records the call
        {
            /// <summary>
            /// Holds the last OB check as "Lod" or "Lug" with its two numbers; each call overwrites
            /// it.
            /// </summary>
            public string Aufruf;
            public bool CheckProgStuZu() { return true; }
            public bool CheckProgLod() { return true; }
            public bool CheckProgLug() { return true; }
            public bool CheckOBStuZu(int b, int m) { return true; }
            public bool CheckOBLod(int b, int m) { Aufruf = "Lod " + b + "/" + m; return true; }
            public bool CheckOBLug(int b, int m) { Aufruf = "Lug " + b + "/" + m; return false; }
        }

        /// <summary>
        /// CheckIamByMandantRow chooses the check by the row's Anwendung: LODAS calls CheckOBLod
        /// with the row's 1000 and 200, giving "Lod 1000/200" and true; Lohn und Gehalt calls
        /// CheckOBLug and passes on its false; any other value throws InvalidOperationException.
        /// </summary>
        [Fact]
        public void RightsAreCheckedForTheClientsAnwendung()
        {
            Rechte rechte = new Rechte();
            IamSecurityDbHelper helper = new IamSecurityDbHelper(rechte);
            StandardwerteDataSet.MandantRow row = (StandardwerteDataSet.MandantRow)new StandardwerteDataSet.MandantDataTable().Rows.Add(Guid.NewGuid(), "M", 1000, 200, "LODAS");
            Assert.True(helper.CheckIamByMandantRow(row));
            Assert.Equal("Lod 1000/200", rechte.Aufruf);
            row.Anwendung = "Lohn und Gehalt";
            Assert.False(helper.CheckIamByMandantRow(row));
            Assert.Equal("Lug 1000/200", rechte.Aufruf);
            row.Anwendung = "Kanzlei";
            Assert.Throws<InvalidOperationException>(() => helper.CheckIamByMandantRow(row));
            // a client that the table does not hold is refused
            Assert.False(helper.CheckObById(Guid.NewGuid(), (StandardwerteDataSet.MandantDataTable)row.Table));

            // opened nested, the client's own row from the database is checked
            TestClient client = TestDatabase.CreateWithClient();
            // Cleared so that the next assertion shows that opening the nested form made the LODAS
            // check itself.
            rechte.Aufruf = null;
            using (ZeiterfassungForm form = new ZeiterfassungForm(client.ConnectionString, null, NeuerOrdner(), true, client.MandantenID, rechte))
            {
                // The nested form must open without any message and check the client's LODAS
                // rights with the client's stored numbers.
                Assert.Null(Meldung(form.Show));
                Assert.Equal("Lod 1000/200", rechte.Aufruf);
            }
        }

        [Fact]
        public void PlusKeyAddsARowForTheDayAndDeleteKeyKeepsTheLastRowOfADay()
        {
            TestClient client = TestDatabase.CreateWithClient();
            using (ZeiterfassungForm form = Geschachtelt(client, Dezember))
            {
                DataGridView grid = Grid(form);
                DataGridViewRow zweiter = Zeile(form, 2), dritter = Zeile(form, 3);
                Call(form, "dataGV_Zeiterfassung_CellContentClick", grid, new DataGridViewCellEventArgs(0, -1)); // the plus column's header adds nothing
                zweiter.Cells[5].Value = "08:00";
                grid.CurrentCell = zweiter.Cells[5];
                // Keys.Add, sent through the grid's command-key handling while a cell of the 2nd
                // is current, inserts a row just below it, so 32 rows become 33.
                grid.GetType().GetMethod("ProcessCmdKey", Privat).Invoke(grid, new object[] { new Message(), Keys.Add });
                Assert.Equal(33, grid.Rows.Count);
                DataGridViewRow neu = grid.Rows[zweiter.Index + 1];
                // The new row carries the 2nd's date, has an empty start time and becomes the
                // current row.
                Assert.Equal(new object[] { zweiter.Cells[1].Value, null, neu.Index }, new object[] { neu.Cells[1].Value, neu.Cells[5].Value, grid.CurrentCell.RowIndex });

                // Delete on the added row and on the only row of the 3rd: the first goes, the second is emptied
                dritter.Cells[4].Value = "K1";
                dritter.Cells[5].Value = "09:00";
                grid.ClearSelection();
                // Both rows are selected so that one Delete handles them together.
                neu.Selected = dritter.Selected = true;
                grid.GetType().GetMethod("ProcessDataGridViewKey", Privat).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                // 33 goes back to 32, so only the added row went, and the 2nd's first row keeps
                // 08:00.
                Assert.Equal(32, grid.Rows.Count);
                Assert.Equal("08:00", Zeile(form, 2).Cells[5].Value);
                // The emptied row of the 3rd keeps its date and gets column 3 back as
                // client.KeyArbeit, while every cell from column 4 on is cleared.
                Assert.Equal(client.KeyArbeit, dritter.Cells[3].Value);
                Assert.All(dritter.Cells.Cast<DataGridViewCell>().Skip(4), c => Assert.Null(c.Value));
            }
        }

        [Fact]
        public void AddedBreakPairStandsBeforeTotalAndRemarkAndIsStored()
        {
            TestClient client = TestDatabase.CreateWithClient();
            using (ZeiterfassungForm form = Geschachtelt(client, Dezember))
            {
                DataGridView grid = Grid(form);
                // The fourth break pair is inserted at columns 15 and 16, ahead of the total and
                // the remark, which makes 19 columns.
                Call(form, "bPauseHinzufuegen_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "pauseColumnVon4", "pauseColumnBis4", "GesamtStundenColumn", "BemerkungColumn" }, grid.Columns.Cast<DataGridViewColumn>().Skip(15).Select(c => c.Name));
                DataGridViewRow zeile = Zeile(form, 2);
                zeile.Cells[5].Value = "08:00";
                zeile.Cells[6].Value = "16:00";
                // 08:00 to 16:00 is 8 hours; less the 12:00 to 12:30 break in the new pair, the
                // stored total is 7.5.
                zeile.Cells[15].Value = "12:00";
                zeile.Cells[16].Value = "12:30";
                Assert.True((bool)Call(form, "save"));

                // Reloading from the database must rebuild the fourth pair (19 columns) with its
                // times and the 7.5 total.
                Call(form, "LoadZeiterfassung");
                Assert.Equal(19, grid.Columns.Count);
                Assert.Equal(new object[] { "12:00", "12:30", 7.5 }, Zeile(form, 2).Cells.Cast<DataGridViewCell>().Skip(15).Take(3).Select(c => c.Value));
            }
        }

        [Fact]
        public void ReleasedMonthLocksRowsAndEditButtonsUntilItIsReset()
        {
            TestClient client = TestDatabase.CreateWithClient();
            using (ZeiterfassungForm form = Geschachtelt(client, Dezember))
            {
                string[] knoepfe = { "b_Speichern", "bPauseHinzufuegen", "bPauseLoeschen", "b_StandardWerteUebernehmen" };
                ErfassungszeitraumDataSet ds = Feld<ErfassungszeitraumDataSet>(form, "erfassungszeitraumDataSet");
                // Saving leaves the month's period in the data set, where it is then marked
                // released and written back.
                Assert.True((bool)Call(form, "save"));
                ds.Arbeitszeitraum[0].Freigegeben = true;
                Feld<EZ.ArbeitszeitraumTableAdapter>(form, "arbeitszeitraumTableAdapter").Update(ds.Arbeitszeitraum);

                Call(form, "LoadZeiterfassung"); // the stored release locks the month when it is loaded
                Assert.All(Grid(form).Rows.Cast<DataGridViewRow>(), r => Assert.True(r.ReadOnly));
                Assert.All(knoepfe, k => Assert.False(Feld<Button>(form, k).Enabled));
                // CopyRow on a locked month adds nothing, so the grid keeps 32 rows.
                Call(form, "CopyRow", 0);
                Assert.Equal(32, Grid(form).Rows.Count);

                // The release is cleared only in memory; ZeiterfassungFreigeben then unlocks the
                // rows and the buttons without a reload.
                ds.Arbeitszeitraum[0].Freigegeben = false;
                Call(form, "ZeiterfassungFreigeben");
                Assert.All(Grid(form).Rows.Cast<DataGridViewRow>(), r => Assert.False(r.ReadOnly));
                Assert.All(knoepfe, k => Assert.True(Feld<Button>(form, k).Enabled));
            }
        }

        [Fact]
        public void ModelsTabRefusesABreakOutsideItsModelAndStoresValidBreaks()
        {
            TestClient client = TestDatabase.CreateWithClient();
            using (ZeiterfassungForm form = Starten(client))
            {
                StandardwerteDataSet.StandardPauseRow pause = Feld<StandardwerteDataSet>(form, "standardwerteDataSet").StandardPause[0];
                DataGridViewRow modell = Feld<DataGridView>(form, "standardArbeitszeitDataGridView").Rows[0];
                // 07:30 lies outside the client's model, so saving is refused and the model row
                // shows an error text.
                pause.Von = "07:30";
                Assert.False((bool)Call(form, "standardWerteSpeichern"));
                Assert.False(string.IsNullOrEmpty(modell.ErrorText));

                // 12:15 to 13:00 fits the model, so saving succeeds, clears the error text and
                // stores both times.
                pause.Von = "12:15";
                pause.Bis = "13:00";
                Assert.True((bool)Call(form, "standardWerteSpeichern"));
                Assert.True(string.IsNullOrEmpty(modell.ErrorText));
                StandardwerteDataSet.StandardPauseDataTable gespeichert = new StandardwerteDataSet.StandardPauseDataTable();
                new SW.StandardPauseTableAdapter().FillByMandantenID(gespeichert, client.MandantenID);
                Assert.Equal(new[] { "12:15", "13:00" }, new[] { gespeichert[0].Von, gespeichert[0].Bis });

                // from the model's second break to a model with one break and back: the break grid follows
                StandardwerteDataSet ds = Feld<StandardwerteDataSet>(form, "standardwerteDataSet");
                Guid spaet = Guid.NewGuid();
                // Adds a second model, Spät, 14:00 to 22:30, with one break, while the client's
                // model gets a second break at 09:00.
                ds.StandardArbeitszeit.Rows.Add(spaet, "Spät", "14:00", "22:30", true, true, true, true, true, false, false, client.KeyArbeit, null, client.MandantenID, false);
                ds.StandardPause.Rows.Add(Guid.NewGuid(), client.ModellID, "09:00", "09:15");
                ds.StandardPause.Rows.Add(Guid.NewGuid(), spaet, "18:00", "18:30");
                Feld<TabControl>(form, "tc_Zeitvorerfassung").SelectedTab = Feld<TabPage>(form, "tp_AzModelle");
                DataGridView modelle = Feld<DataGridView>(form, "standardArbeitszeitDataGridView");
                DataGridView pausen = Feld<DataGridView>(form, "standardPauseDataGridView");
                // The second break row is made current before the switch, so the model changes
                // while break row 1 is current, a row the one-break model does not have.
                pausen.CurrentCell = pausen.Rows[1].Cells[0];
                modelle.CurrentCell = modelle.Rows[1].Cells[0];
                Assert.Equal(new object[] { "18:00" }, pausen.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                modelle.CurrentCell = modelle.Rows[0].Cells[0];
                // Back on the first model, both of its breaks show again.
                Assert.Equal(2, pausen.Rows.Count);
            }
        }

        [Fact]
        public void StaffTabAddsATypedEmployeeAndDeletingOneRemovesItsPeriod()
        {
            TestClient client = TestDatabase.CreateWithClient();
            Guid zeitraum = Zeitraum(client.PersID1, 3, 2026, false);
            using (ZeiterfassungForm form = Starten(client))
            {
                TabControl tabs = Feld<TabControl>(form, "tc_Zeitvorerfassung");
                tabs.SelectedTab = Feld<TabPage>(form, "tp_Mitarbeiter");
                DataGridView grid = Feld<DataGridView>(form, "dgvMitarbeiter");
                // typed into a cell and left; gives the caption of the message that came, null when none
                Func<int, int, string, string> tippen = (zeile, spalte, wert) => Meldung(() =>
                {
                    grid.CurrentCell = grid.Rows[zeile].Cells[spalte];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = wert;
                    grid.EndEdit();
                    // DoEvents runs the messages queued by the edit before Meldung returns.
                    Application.DoEvents();
                });
                // a Soll that does not parse is refused with its message, in the empty new row at the end (dropped)
                // as in one with a PersNr and Name (kept), and corrected there
                Assert.NotNull(tippen(grid.Rows.Count - 1, 3, "abc"));
                // Typing PersNr 103 into the new row is accepted, and the row that then holds the
                // current cell is the added one.
                Assert.Null(tippen(grid.Rows.Count - 1, 0, "103"));
                int neu = grid.CurrentCell.RowIndex;
                Assert.Null(tippen(neu, 1, "Neu"));
                Assert.NotNull(tippen(neu, 3, "abc"));
                Assert.Null(tippen(neu, 3, "150"));
                grid.CurrentCell = grid.Rows[0].Cells[0];
                BindingSource quelle = Feld<BindingSource>(form, "mitarbeiterUebersichtBindingSource");
                quelle.RemoveAt(quelle.Find("PersID", client.PersID1)); // as the grid does after the confirmation
                tabs.SelectedTab = Feld<TabPage>(form, "tp_Erfassung"); // saves the staff

                StandardwerteDataSet.MitarbeiterDataTable gespeichert = new StandardwerteDataSet.MitarbeiterDataTable();
                new SW.MitarbeiterTableAdapter().FillByMandantID(gespeichert, client.MandantenID);
                // 101 is gone, 102 is kept and 103 is added.
                Assert.Equal(new[] { 102, 103 }, gespeichert.Select(m => m.PersNr).OrderBy(n => n));
                StandardwerteDataSet.MitarbeiterRow dritter = gespeichert.FindByPersNr(103);
                // 103 got the typed name and the target as Soll_Jan, and the client's ID as both
                // its client and its configuration group.
                Assert.Equal(new object[] { "Neu", 150.0, client.MandantenID, client.MandantenID }, new object[] { dritter.Name, dritter["Soll_Jan"], dritter.FK_MandantenID, dritter.FK_KonfigurationsgruppenID });
                // The employee combo's autocomplete list takes the new employee at once.
                Assert.Contains(dritter.PersNrMitName, Feld<ComboBox>(form, "comboPersNr").AutoCompleteCustomSource.Cast<string>());
                // The period of the deleted 101 is gone from the database too.
                Assert.Equal(0, new EZ.ArbeitszeitraumTableAdapter().GetDataByArbeitszeitraumID(zeitraum).Rows.Count);
            }
        }

        [Fact]
        public void ExportWritesTheTickedPeriodMarksItExportedAndTicksItNextTime()
        {
            TestClient client = TestDatabase.CreateWithClient();
            // Sets the program's DataPath setting to a fresh folder before either dialog is
            // created.
            Torderel.Privomex.SfnVorerfassung.Properties.Settings.Default["DataPath"] = NeuerOrdner();
            // A released period of 101 in the current month, which is the period the export is to
            // write.
            Guid zeitraum = Zeitraum(client.PersID1, DateTime.Now.Month, DateTime.Now.Year, true);
            string datei = NeuerOrdner() + "export.dat";
            using (frmExportZeiterfassungen dialog = new frmExportZeiterfassungen(client.MandantenID))
            {
                dialog.Show();
                ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumDataTable liste = Feld<ErfassungszeitraumDataSet>(dialog, "erfassungszeitraumDataSet").MitarbeiterFuerZeitraum;
                // On the first opening no employee is ticked.
                Assert.DoesNotContain(liste, r => r.Selected);
                // 101 (the first row) ticked by a click on its box while that is the current cell, then the grid left
                DataGridView grid = Feld<DataGridView>(dialog, "dgvZeiterfassungExport");
                // The tick is set as the editing value of the current box cell and committed when
                // focus moves from the grid to the export button.
                grid.Focus();
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(false);
                ((DataGridViewCheckBoxCell)grid.CurrentCell).EditingCellFormattedValue = true;
                Feld<Button>(dialog, "bExport").Focus();
                Feld<TextBox>(dialog, "tbVerschluesselungswort").Text = "geheim";
                Feld<TextBox>(dialog, "tbFilename").Text = datei;
                // 102 has no period this month: ticked too, it stops the export with a message
                liste.Single(r => r.PersNr == 102).Selected = true;
                Assert.NotNull(Meldung(() => Assert.False((bool)Call(dialog, "SaveFile"))));
                liste.Single(r => r.PersNr == 102).Selected = false;
                // With 102 unticked again, SaveFile must succeed; Meldung catches any message so
                // it cannot block the test.
                Meldung(() => Assert.True((bool)Call(dialog, "SaveFile"))); // no message may stop it
            }

            // The file opens with the export password and holds exactly the ticked period and
            // employee 101.
            DataSet gelesen = Verschlusselung.GetDataSet(datei, "geheim");
            Assert.Equal(zeitraum.ToString(), gelesen.Tables["Arbeitszeitraum"].Rows.Cast<DataRow>().Single()["ArbeitszeitraumID"].ToString());
            Assert.Equal("101", gelesen.Tables["Mitarbeiter"].Rows.Cast<DataRow>().Single()["PersNr"].ToString());
            // The exported period is marked Exportiert in the database.
            Assert.True(new EZ.ArbeitszeitraumTableAdapter().GetDataByArbeitszeitraumID(zeitraum)[0].Exportiert);
            using (frmExportZeiterfassungen dialog = new frmExportZeiterfassungen(client.MandantenID))
            {
                dialog.Show();
                // A new dialog ticks 101 again by itself, the employee exported last time.
                Assert.Equal(new[] { client.PersID1 }, Feld<ErfassungszeitraumDataSet>(dialog, "erfassungszeitraumDataSet").MitarbeiterFuerZeitraum.Where(r => r.Selected).Select(r => r.PersID));
            }
        }
    }
}
