/*
 * Drives the monthly time-entry screen. LoadStammdaten fills standardwerteDataSet with a client's
 * master data after a permission check. LoadZeiterfassung then loads the employee and month chosen
 * in the form through loadZeitraum into erfassungszeitraumDataSet, and populateMonthTable shows it
 * as grid rows per day. The single Arbeitszeitraum row at index 0 is shared state: its Freigegeben
 * flag decides in ZeiterfassungFreigeben whether both grids and the edit buttons are locked, and
 * bFreigeben_Click sets it only after a successful save. Break columns sit in pairs before the
 * grid's last two columns, so the add and remove handlers derive the break count from the column
 * count minus 11 other columns. LoadStammdaten must succeed before a month is shown, because
 * populateMonthTable relies on the mandatory absence key that LoadStammdaten checks for.
 */
using Torderel.Privomex.SfnVorerfassung.Custom_Controls;
using Torderel.Privomex.SfnVorerfassung.Objects;
using Torderel.Privomex.SfnVorerfassung.Properties;
using Torderel.Privomex.SfnVorerfassung.Security;
using Microsoft.Samples.Windows.Forms.DataGridViewCustomColumn;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
    public partial class ZeiterfassungForm : Form
    {
        /// <summary>
        /// Runs save() and reports only failure; a successful save shows nothing here.
        /// </summary>
        private void b_Speichern_Click(object sender, EventArgs e)
        {
            
            if (!save())
            {
                MessageBox.Show("Die Stundenerfassung wurde nicht gespeichert.\nBitte überprüfen Sie Ihre Eingaben.", "Stundenerfassung speichern", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }

        /// <summary>
        /// Lets a grid row go only when it is one of several entries for the same day. The last
        /// remaining row of a day is kept and only emptied, so every day of the month keeps at
        /// least one row. Nothing may be removed while the loaded period is released.
        /// </summary>
        private void dataGV_Zeiterfassung_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Zeiterfassung nicht löschen wenn zugehöriger Zeitraum freigegeben ist
            if (((ErfassungszeitraumDataSet.ArbeitszeitraumRow)erfassungszeitraumDataSet.Arbeitszeitraum.Rows[0]).Freigegeben)
            {
                // Cancelling stops the grid from removing the row; Rows[0] is the one period
                // loaded for the shown employee and month.
                e.Cancel = true;
                return;
            }

            // überprüfen, ob NextRow oder PreviousRow denselben Tag trägt, dann Rows nicht löschen, nur Content
            string datumAktuelleRow = e.Row.Cells[DatumColumn.Index].Value.ToString();
            // Empty defaults make the comparisons below fail for a missing neighbour, e.g. the
            // first row has no predecessor.
            string datumPreviousRow = "";
            string datumNextRow = "";
            if (e.Row.Index > 0)
            {
                datumPreviousRow = this.dataGV_Zeiterfassung.Rows[e.Row.Index - 1].Cells[DatumColumn.Index].Value.ToString();
            }
            // Reading past the last row throws; the exception is swallowed, so datumNextRow stays
            // empty and only the previous row counts.
            try
            {
                datumNextRow = this.dataGV_Zeiterfassung.Rows[e.Row.Index + 1].Cells[DatumColumn.Index].Value.ToString();
            }
            catch { }
            // populateMonthTable adds a day's entries one after another, so a second entry for the
            // same day is always an adjacent row; e.g. with two rows for one date either may be
            // deleted and the other stays.
            if (datumAktuelleRow.Equals(datumNextRow) || datumAktuelleRow.Equals(datumPreviousRow))
            {
                statusLabel_Zeiterfassung.Text = "Zeile mit Datum " + datumAktuelleRow + " entfernt.";                
            }
            else
            { 
                // The removal is cancelled and the cells from index 4 on are emptied instead, so
                // the row stays with its first four columns unchanged.
                e.Cancel = true;
                for (int i = KSTColumn.Index; i < e.Row.Cells.Count; i++)
                {
                    e.Row.Cells[i].Value = null;
                }

            }
        }



        /// <summary>
        /// Normalises time entries after editing and marks the form as changed.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = ((DataGridView)sender)[e.ColumnIndex, e.RowIndex];
            // An empty cell returns before isDirty is set, so it does not count as a change.
            if (cell.Value == null) return;
            
            // Only masked time cells, such as the break columns added by bPauseHinzufuegen_Click,
            // go through the time check; other cells are kept as typed.
            if (cell.GetType() == typeof(MaskedTextBoxCell))
            {
                try
                {
                    string result;
                    // DateTimeComparer.ValidateUhrzeit supplies the text stored in the cell; a
                    // null result is stored as an empty string rather than left as typed.
                    result = DateTimeComparer.ValidateUhrzeit(cell.Value.ToString());
                    if (result == null)
                    { cell.Value = ""; }// wenn eine, dann alle "ValidateUhrZeit(string testtime)"
                    else
                    { cell.Value = result; }// wenn eine, dann alle "ValidateUhrZeit(string testtime)"
                    // A valid entry clears any earlier error message in the status bar.
                    statusLabel_Zeiterfassung.Text = "";
                }
                catch (Exception ex)
                {
                    // An exception from the check is shown in the status bar and the cell is
                    // emptied, so no unchecked time stays in a time cell.
                    statusLabel_Zeiterfassung.Text = ex.Message;
                    cell.Value = "";
                }

            }

            isDirty = true;
        }


        /// <summary>
        /// Adds one more pair of break columns. With 17 columns, (17 - 11) / 2 = 3 breaks exist, so
        /// the new pair is named and headed as break 4.
        /// </summary>
        private void bPauseHinzufuegen_Click(object sender, EventArgs e)
        {

            int anzahlPausen = (dataGV_Zeiterfassung.Columns.Count - 11) / 2;

            MaskedTextBoxColumn vonColumn = new MaskedTextBoxColumn();
            vonColumn.Name = "pauseColumnVon" + (anzahlPausen + 1);
            vonColumn.HeaderText = (anzahlPausen + 1) + ".\nPause von";
            // Input is limited to four digits around a colon; dataGridView_CellEndEdit then
            // normalises it.
            vonColumn.Mask = KONSTANTEN.ZEITMASKE;
            vonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // Inserting at Count - 2 keeps the two trailing columns at the end. With 17 columns
            // the 'von' column lands at index 15. The 'bis' column is inserted after the count has
            // grown to 18, so it lands at 16, and the trailing columns move to 17 and 18.
            dataGV_Zeiterfassung.Columns.Insert(dataGV_Zeiterfassung.Columns.Count - 2, vonColumn);

            MaskedTextBoxColumn bisColumn = new MaskedTextBoxColumn();
            bisColumn.Name = "pauseColumnBis" + (anzahlPausen + 1);
            bisColumn.HeaderText = (anzahlPausen + 1) + ".\nPause bis";
            bisColumn.Mask = KONSTANTEN.ZEITMASKE;
            bisColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGV_Zeiterfassung.Columns.Insert(dataGV_Zeiterfassung.Columns.Count - 2, bisColumn);

        }

        /// <summary>
        /// Removes the last pair of break columns with their values after confirmation; with only
        /// the 11 other columns present it does nothing.
        /// </summary>
        private void bPauseLoeschen_Click(object sender, EventArgs e)
        {
            int anzahlPausen = (dataGV_Zeiterfassung.Columns.Count - 11) / 2;

            if (anzahlPausen > 0)
            {
                if (MessageBox.Show("Pausenspalten der " + anzahlPausen + ". Pause samt Inhalt wirklich löschen?", "Pausespalten löschen", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The last break pair sits just before the two trailing columns. With 19
                    // columns the first call removes index 16 (the 'bis' column), and the second,
                    // now with 18 columns, removes index 15 (the 'von' column).
                    dataGV_Zeiterfassung.Columns.RemoveAt(dataGV_Zeiterfassung.Columns.Count - 3);
                    dataGV_Zeiterfassung.Columns.RemoveAt(dataGV_Zeiterfassung.Columns.Count - 3);

                    // Every row's working time is computed again, because the removed break no
                    // longer counts.
                    foreach (DataGridViewRow row in dataGV_Zeiterfassung.Rows)
                    {
                        CalculateArbeitszeitForRow(row);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the release of the shown month: an unreleased period is saved and then released,
        /// and a released one is reopened. The employee is read from comboPersNr, so its
        /// SelectedValue must hold a Guid.
        /// </summary>
        private void bFreigeben_Click(object sender, EventArgs e)
        {

            int abrechnungsMonat = this.dtpZeitraum.Value.Month;
            int abrechnungsJahr = this.dtpZeitraum.Value.Year;
            Guid maId = (Guid)comboPersNr.SelectedValue;
            //freigeben
            if (!((ErfassungszeitraumDataSet.ArbeitszeitraumRow)this.erfassungszeitraumDataSet.Arbeitszeitraum.Rows[0]).Freigegeben)
            {
                if (MessageBox.Show("Stundenerfassung freigeben?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The flag is set only after save() succeeds, so a month is never marked
                    // released while its entries failed to save.
                    if (save())
                    {

                        // The period row is read again from the database for the shown employee
                        // and month. The flag is set on that freshly loaded row at index 0 and
                        // written back.
                        this.arbeitszeitraumTableAdapter.FillByMitarbeiterAndZeitraum(this.erfassungszeitraumDataSet.Arbeitszeitraum, abrechnungsMonat, abrechnungsJahr, maId);
                        ((ErfassungszeitraumDataSet.ArbeitszeitraumRow)this.erfassungszeitraumDataSet.Arbeitszeitraum.Rows[0]).Freigegeben = true;
                        this.arbeitszeitraumTableAdapter.Update(this.erfassungszeitraumDataSet.Arbeitszeitraum);
                        // Locks the grids and edit buttons to match the flag just stored.
                        ZeiterfassungFreigeben();
                    }
                    else
                    {
                        MessageBox.Show("Stundenerfassung wurde aufgrund von Eingabefehlern nicht freigegeben.\nBitte überprüfen Sie die rot markierten Zeilen.", "Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            //freigabe rückgängig machen
            else
            {
                // Reopening needs no save; only the flag is reset in the database.
                // ZeiterfassungFreigeben then unlocks editing and refreshes the month rows through
                // populateMonthTable.
                if (MessageBox.Show("Freigabe der Stundenerfassung zurücksetzen?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                  
                    this.arbeitszeitraumTableAdapter.FillByMitarbeiterAndZeitraum(this.erfassungszeitraumDataSet.Arbeitszeitraum, abrechnungsMonat, abrechnungsJahr, maId);
                    ((ErfassungszeitraumDataSet.ArbeitszeitraumRow)this.erfassungszeitraumDataSet.Arbeitszeitraum.Rows[0]).Freigegeben = false;
                    this.arbeitszeitraumTableAdapter.Update(this.erfassungszeitraumDataSet.Arbeitszeitraum);
                    ZeiterfassungFreigeben();
                }
            }

        }



        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes pending client changes first, then opens the client dialog through
        /// LoadStammdaten(true). The buttons follow mandantenID, not the return value of
        /// LoadStammdaten. A client refused for lacking a mandatory absence key resets mandantenID
        /// to Guid.Empty and so leaves the screen disabled.
        /// </summary>
        private void mandantWechselnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mandantTableAdapter.Update(this.standardwerteDataSet.Mandant);
            LoadStammdaten(true);

            if (mandantenID == Guid.Empty)
            {
                disableButtons();
            }
            else
            {
                enableButtons();
            }
        }

        /// <summary>
        /// Opens the manual from the Dokumentation folder under the program's start directory with
        /// the application the system associates with PDF files. A missing file or viewer shows the
        /// exception message instead of ending the program.
        /// </summary>
        private void benutzerhandbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + @"\Dokumentation\Benutzerhandbuch für Stundenerfassung.pdf");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Shown modeless, so the main form stays usable while the info window is open.
        /// </summary>
        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmInfo info = new frmInfo();
            info.Show();
        }

        /// <summary>
        /// Export runs only when these steps pass in order: permission on the open client, valid
        /// and saved standard values, SwitchZeiterfassung returning true, and the client row
        /// written back. The export dialog is modal and gets mandantenID. Afterwards
        /// LoadZeiterfassung reloads the shown month.
        /// </summary>
        private void zeiterfassungenExportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!iamSecurityDbHelper.CheckObById(this.MandantenID, this.standardwerteDataSet.Mandant))
            {
                MessageBox.Show(this, "Sie haben keine Berechtigung die Daten des geöffneten Mandanten zu exportieren. \r\n\r\n» Wenden Sie sich an den Administrator des Rechtesystems.", "Mandant öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //Standardwerte speichern, sonst werden noch nicht zusammengeführte AZ-Modelle nicht exportiert
            if (!standardWerteSpeichern())
            {
                // The tab is switched to tp_AzModelle before the message appears.
                tc_Zeitvorerfassung.SelectedTab = tp_AzModelle;
                MessageBox.Show("Standardwerte wurden nicht gespeichert, bitte überprüfen Sie Ihre Eingaben", "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
                        
            // A false result from SwitchZeiterfassung cancels the export without a message from
            // this handler.
            if(!SwitchZeiterfassung())
            {
                return;
            }

            this.mandantTableAdapter.Update(this.standardwerteDataSet.Mandant);

            
            frmExportZeiterfassungen exportZF = new frmExportZeiterfassungen(this.mandantenID);
            exportZF.ShowDialog();
            LoadZeiterfassung();
        }


        /// <summary>
        /// Steuert die Funktionalität und das Aussehen der Stundenerfassung abhängig vom Freigabestatus
        /// </summary>
        private void ZeiterfassungFreigeben()
        {

            // The flag of the single loaded period row decides the mode. Both branches set the
            // same rows and buttons, only to opposite values. bFreigeben itself stays enabled
            // here, so a released month can be reopened.
            if (((ErfassungszeitraumDataSet.ArbeitszeitraumRow)this.erfassungszeitraumDataSet.Arbeitszeitraum.Rows[0]).Freigegeben)
            {

                // In the released state the button becomes the reset action and loses its tick
                // image.
                bFreigeben.Image = null;
                labelFreigegeben.Text = "Stundenerfassung freigegeben";
                bFreigeben.Text = "Zurücksetzen";

                foreach (DataGridViewRow row in dataGV_Zeiterfassung.Rows)
                {
                    // ReadOnly is set per row, so it covers the rows that are in the grid at this
                    // moment.
                    row.ReadOnly = true;
                }

                foreach (DataGridViewRow row in StandardZeitenDataGV.Rows)
                {
                    row.ReadOnly = true;
                }
                b_StandardWerteUebernehmen.Enabled = false;
                b_Speichern.Enabled = false;
                bPauseHinzufuegen.Enabled = false;
                bPauseLoeschen.Enabled = false;

            }
            else
            {
                // The unreleased state restores the tick image and the 'Freigeben' caption.
                bFreigeben.Image = Resources.Status_Haken_Gruen_E74_16x16;

                labelFreigegeben.Text = "";
                bFreigeben.Text = "Freigeben";
                // ggf. Monatszeiten aktualisieren, z.B., wenn Standarzeiten in einem Pass verändert worden sind.
                populateMonthTable();

                // This loop runs after populateMonthTable, so rows added there are unlocked as
                // well.
                foreach (DataGridViewRow row in dataGV_Zeiterfassung.Rows)
                {
                    row.ReadOnly = false;
                }
                foreach (DataGridViewRow row in StandardZeitenDataGV.Rows)
                {
                    row.ReadOnly = false;
                }
                b_StandardWerteUebernehmen.Enabled = true;
                b_Speichern.Enabled = true;
                bPauseHinzufuegen.Enabled = true;
                bPauseLoeschen.Enabled = true;

            }

        }



        /// <summary>
        /// load zeiterfassung and bind to datagridview
        /// und einiges mehr
        /// </summary>
        private void LoadZeiterfassung()
        {

            // Without a current employee in mitarbeiterBindingSource nothing is loaded, and the
            // screen keeps its previous content.
            if (this.mitarbeiterBindingSource.Current == null || ((DataRowView)this.mitarbeiterBindingSource.Current).Row == null)
                return;
              
            // The employee comes from the binding source and is kept in currentMitarbeiter.
            StandardwerteDataSet.MitarbeiterRow maRow = (StandardwerteDataSet.MitarbeiterRow)((DataRowView)this.mitarbeiterBindingSource.Current).Row;
            currentMitarbeiter = maRow;
            Guid maId = maRow.PersID;
            int abrechnungsMonat = this.dtpZeitraum.Value.Month;
            int abrechnungsJahr = this.dtpZeitraum.Value.Year;

            // Holidays are rebuilt for each employee from all holiday types of the employee's
            // configuration group. ImportRow copies each Feiertag row into
            // feiertageFuerAktuelleGruppe, so the master table itself is not changed.
            this.feiertageFuerAktuelleGruppe.Clear();
            foreach (StandardwerteDataSet.FeiertagartRow artRow in currentMitarbeiter.KonfigurationsgruppenRow.GetFeiertagartRows())
            {
                foreach (StandardwerteDataSet.FeiertagRow feiertag in artRow.GetFeiertagRows())
                {
                    this.feiertageFuerAktuelleGruppe.ImportRow(feiertag);
                }
            }
            // load current zeitraum
            loadZeitraum(maId, abrechnungsMonat, abrechnungsJahr);
            
            // SAs immer deselektieren, wenn neuer Monat geladen worden ist.
            foreach(StandardwerteDataSet.StandardArbeitszeitRow row in this.standardwerteDataSet.StandardArbeitszeit) 
            {
                // Deleted rows are skipped because reading or writing the fields of a deleted
                // DataRow throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    row.Selected = false;
                }
            }
            // enableButtons opens navigation and the tab control. ZeiterfassungFreigeben then sets
            // the row locks and edit buttons; loadZeitraum calls it only for a stored period, so
            // this call also covers a newly created one.
            enableButtons();
            ZeiterfassungFreigeben();

            // Reset last, so a freshly loaded month counts as unchanged.
            isDirty = false;

        }

        /// <summary>
        /// aktuelle Solle für den entsprechenden Monat anzeigen (PK)
        /// </summary>
        /// <param name="persID">Identifikator des Mitarbeiters</param>
        /// <param name="month">Monat für den Soll angezeigt werden soll</param>
        private void RefreshSollZeit(Guid persID, int month)
        {
            // For an unknown ID mRow is null. The resulting exception, like a DBNull month column
            // in the typed row, is caught below and clears the label.
            StandardwerteDataSet.MitarbeiterRow mRow = standardwerteDataSet.Mitarbeiter.FindByPersID(persID);

            double sollStunden = 0;
            try
            {
                // A month outside 1 to 12 leaves sollStunden at 0.
                switch (month)
                {
                    case 1: { sollStunden = mRow.Soll_Jan; break; }
                    case 2: { sollStunden = mRow.Soll_Feb; break; }
                    case 3: { sollStunden = mRow.Soll_Maerz; break; }
                    case 4: { sollStunden = mRow.Soll_April; break; }
                    case 5: { sollStunden = mRow.Soll_Mai; break; }
                    case 6: { sollStunden = mRow.Soll_Juni; break; }
                    case 7: { sollStunden = mRow.Soll_Juli; break; }
                    case 8: { sollStunden = mRow.Soll_Aug; break; }
                    case 9: { sollStunden = mRow.Soll_Sep; break; }
                    case 10: { sollStunden = mRow.Soll_Okt; break; }
                    case 11: { sollStunden = mRow.Soll_Nov; break; }
                    case 12: { sollStunden = mRow.Soll_Dez; break; }
                }

                // Zero shows the caption without a number. Otherwise the value gets two decimals
                // in the current culture, e.g. 160.5 is shown as 160.50 with the culture's decimal
                // separator.
                labelSollArbeitszeit.Text = sollStunden == 0.0 ? "Soll-Arbeitszeit:" : String.Format("Soll-Arbeitszeit: {0:F2}", sollStunden);
            }
            catch
            {
                labelSollArbeitszeit.Text = "";
            }

        }
        
        /// <summary>
        /// Stammdaten laden
        /// </summary>
        /// <param name="openMandantDialog">Wenn true, wird der Öffnen-Dialog aufgerufen, sonst wird direkt geladen</param>
        private bool LoadStammdaten(bool openMandantDialog)
        {
            // OK is the default, so a direct load without the dialog goes ahead as if it had been
            // confirmed.
            DialogResult mandantFormResult = DialogResult.OK;

            // open dialog or not
            // mandantenID is set in OpenMandant Form
            if (openMandantDialog)
            {
                frmOpenMandant openMandant = new frmOpenMandant(this, iamSecurityDbHelper);
                mandantFormResult = openMandant.ShowDialog(this);
            }

            // load data only if OK or no import
            if (mandantFormResult == DialogResult.OK)
            {
                // Every load, with or without the dialog, checks the user's right on the chosen
                // client, read from the database, before any data is touched.
                if (!iamSecurityDbHelper.CheckObById(this.mandantenID, this.mandantTableAdapter.GetDataByMandantenID(this.mandantenID)))
                {
                    MessageBox.Show(this, "Sie haben keine Berechtigung für den ausgewählten Mandanten. \r\n\r\n» Wenden Sie sich an den Administrator des Rechtesystems.", "Stundenerfassung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // clear table
                this.dataGV_Zeiterfassung.Rows.Clear();
                // The grid and the whole master dataset are emptied so nothing of a previous
                // client remains.
                this.standardwerteDataSet.Clear();

                // fill standardwerte dataset
                this.mandantTableAdapter.FillByMandantenID(this.standardwerteDataSet.Mandant, this.mandantenID);

                // stop binding
                this.saAuswahlBindingSource.RaiseListChangedEvents = false;

                // The tables are filled while saAuswahlBindingSource raises no list-change events,
                // and ResetBindings refreshes it once afterwards. Parent tables come before their
                // children: Konfigurationsgruppen before Mitarbeiter, StandardArbeitszeit before
                // StandardPause, and Feiertagart before Feiertag.
                this.konfigurationsgruppenTableAdapter.FillByMandantenID(this.standardwerteDataSet.Konfigurationsgruppen, this.mandantenID);
                this.ausfallschluesselTableAdapter.FillByMandantenID(this.standardwerteDataSet.Ausfallschluessel, this.mandantenID);
                this.mitarbeiterTableAdapter.FillByMandantID(this.standardwerteDataSet.Mitarbeiter, this.mandantenID);
                this.standardArbeitszeitTableAdapter.FillByMandantenID(this.standardwerteDataSet.StandardArbeitszeit, this.mandantenID);
                this.standardPauseTableAdapter.FillByMandantenID(this.standardwerteDataSet.StandardPause, this.mandantenID);
                this.feiertagartTableAdapter.FillByMandantID(this.standardwerteDataSet.Feiertagart, this.mandantenID);
                this.feiertagTableAdapter.FillByMandantenID(this.standardwerteDataSet.Feiertag, this.mandantenID);
                            
                // restart binding
                this.saAuswahlBindingSource.RaiseListChangedEvents = true;
                this.saAuswahlBindingSource.ResetBindings(false);

                // set visibility
                SetKostenstellenVisibility();
                SetUeberstundenVisibility();
                
                // überprüfen, ob eine Pflichtschlüssel gewählt wurde. ist das nicht der Fall, dann:
                if (this.standardwerteDataSet.Ausfallschluessel.Select(string.Format("{0} = true", this.standardwerteDataSet.Ausfallschluessel.PflichtschluesselColumn.ColumnName)).Length < 1)
                {
                    // A client without a row flagged as Pflichtschluessel is refused, because
                    // populateMonthTable takes the first such key as the absence key for empty
                    // days. Everything loaded is cleared again, and mandantenID is reset to
                    // Guid.Empty, which mandantWechselnToolStripMenuItem_Click reads to disable
                    // the screen.
                    MessageBox.Show("Eine Standardfehlzeitart wurde nicht definiert.\nBitte überprüfen Sie die Einstellungen im Haupttool der Stundenerfassung: Reiter Stammdaten -> Fehlzeitarten", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //Standardtabellen leeren
                    this.dataGV_Zeiterfassung.Rows.Clear();
                    this.standardwerteDataSet.Clear();
                    mandantenID = Guid.Empty;
                    return false;
                }
                
                // currentZeitraum records the period picker's value at load time.
                currentZeitraum = this.dtpZeitraum.Value;
                // With no employee selected the result is false, although the master data stays
                // loaded.
                if (comboPersNr.SelectedValue!=null)
                {
                    LoadZeiterfassung();
                }
                else
                {
                    return false;  // no mitarbeiter
                }


            }
            else
            {
                // A cancelled dialog leaves all data as it was.
                return false; // has not loaded
            }

            return true;
        }
                
        /// <summary>
        /// Rebuilds the read-only break columns of StandardZeitenDataGV. Old break columns are
        /// removed, and as many pairs are added as maxAnzahlStandardPausen(false) returns. Each
        /// work-time row then gets its breaks sorted by start time.
        /// </summary>
        private void initializeStandardZeitenGV()
        {
            //erstmal alle alten Pausenspalten löschen
            List<DataGridViewColumn> toDelete = new List<DataGridViewColumn>();
            // Columns are collected first and removed afterwards, because the column collection
            // cannot change while it is being enumerated. The case-sensitive match on 'pause'
            // covers the pauseVon and pauseBis names created below.
            foreach (DataGridViewColumn column in StandardZeitenDataGV.Columns)
            {
                if (column.Name.Contains("pause"))
                {
                    toDelete.Add(column);
                }
            }
            foreach (DataGridViewColumn column in toDelete)
            {
                StandardZeitenDataGV.Columns.Remove(column);
            }

            //neue Spalten anlegen
            int anzahlPausen = maxAnzahlStandardPausen(false);
            int colIndex = 0;
            bool initColIndex = true;
            for (int i = 0; i < anzahlPausen; i++)
            {
                DataGridViewTextBoxColumn vonColumn = new DataGridViewTextBoxColumn();
                vonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                vonColumn.Name = "pauseVon" + (i + 1);
                vonColumn.HeaderText = (i + 1) + ". Pause von";
                vonColumn.ReadOnly = true;
                int vonIndex = StandardZeitenDataGV.Columns.Add(vonColumn);
                // Add returns the new column's index, and only the first 'von' index is kept as
                // colIndex. E.g. with 6 other columns the pairs land at 6/7, 8/9 and so on.
                if (initColIndex) { colIndex = vonIndex; initColIndex = false; }

                DataGridViewTextBoxColumn bisColumn = new DataGridViewTextBoxColumn();
                bisColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                bisColumn.Name = "pauseBis" + (i + 1);
                bisColumn.HeaderText = (i + 1) + ". Pause bis";
                bisColumn.ReadOnly = true;
                StandardZeitenDataGV.Columns.Add(bisColumn);
            }

            //für jede SollArbeitszeit die entsprechenden Pausen herumsuchen und in die Felder eintragen
            foreach (DataGridViewRow row in StandardZeitenDataGV.Rows)
            {
                // The row's ID is read as text and parsed into a Guid to build the filter.
                Guid id = new Guid(row.Cells[standardArbeitszeitIDDataGridViewTextBoxColumn.Index].Value.ToString());

                StandardwerteDataSet.StandardPauseRow[] pausen = (StandardwerteDataSet.StandardPauseRow[])this.standardwerteDataSet.StandardPause.Select("FK_StandardArbeitszeit = '" + id + "'", "Von");
                // Each row starts at the first break column and moves two cells per break; a row
                // with fewer breaks than column pairs leaves the remaining cells empty.
                int workingIndex = colIndex;
                foreach (StandardwerteDataSet.StandardPauseRow pause in pausen)
                {
                    row.Cells[workingIndex].Value = pause.Von;
                    row.Cells[workingIndex + 1].Value = pause.Bis;
                    workingIndex = workingIndex + 2;
                }
            }
        }

        /// <summary>
        /// Enables the tab control, period picker, employee list, release button, export item and
        /// Extras menu once a client is loaded.
        /// </summary>
        private void enableButtons()
        {
            this.tc_Zeitvorerfassung.Enabled = true;
            this.dtpZeitraum.Enabled = true;
            this.comboPersNr.Enabled = true;
            this.bFreigeben.Enabled = true;
            this.zeiterfassungenExportierenToolStripMenuItem.Enabled = true;
            this.extrasToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Disables the main controls, e.g. while mandantenID is Guid.Empty after a refused client.
        /// </summary>
        private void disableButtons()
        {
            this.tc_Zeitvorerfassung.Enabled = false;
            this.dtpZeitraum.Enabled = false;
            this.comboPersNr.Enabled = false;
            this.bFreigeben.Enabled = false;
            this.zeiterfassungenExportierenToolStripMenuItem.Enabled = false;
            this.extrasToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Load Zeiterfassung from database
        /// </summary>
        private ErfassungszeitraumDataSet.ArbeitszeitraumRow loadZeitraum(Guid maId, int abrechnungsMonat, int abrechnungsJahr)
        {
            ErfassungszeitraumDataSet.ArbeitszeitraumRow zeitRow = null;

            // Fill returns the number of rows read. A stored period is used as it is; otherwise a
            // new one is prepared only in the dataset, and nothing is written to the database
            // here.
            if (this.arbeitszeitraumTableAdapter.FillByMitarbeiterAndZeitraum(this.erfassungszeitraumDataSet.Arbeitszeitraum, abrechnungsMonat, abrechnungsJahr, maId) > 0)
            {
                zeitRow = (ErfassungszeitraumDataSet.ArbeitszeitraumRow)this.erfassungszeitraumDataSet.Arbeitszeitraum.Rows[0];
                // arbeitsZeitraumId holds the period key for the day and break queries below.
                arbeitsZeitraumId = zeitRow.ArbeitszeitraumID;
                RefreshSollZeit(maId, abrechnungsMonat);

                this.arbeitstagTableAdapter.FillByArbeitszeitraumID(this.erfassungszeitraumDataSet.Arbeitstag, arbeitsZeitraumId);
                this.pauseTableAdapter.FillByArbeitszeitraumID(this.erfassungszeitraumDataSet.Pause, arbeitsZeitraumId);
                this.populateMonthTable();
                ZeiterfassungFreigeben();
            }
            else
            {
                // The days and breaks of the previous month are cleared so the new month starts
                // empty.
                this.erfassungszeitraumDataSet.Arbeitstag.Clear();
                this.erfassungszeitraumDataSet.Pause.Clear();

                //neue ID generieren
                zeitRow = this.erfassungszeitraumDataSet.Arbeitszeitraum.NewArbeitszeitraumRow();
                zeitRow.Monat = abrechnungsMonat;
                zeitRow.Jahr = abrechnungsJahr;
                zeitRow.FK_PersID = maId;
                zeitRow.Freigegeben = false;
                zeitRow.ArbeitszeitraumID = Guid.NewGuid();
                // A new period starts with three break pairs; populateMonthTable later builds its
                // break columns from AnzahlPausen.
                zeitRow.AnzahlPausen = KONSTANTEN.STANDARDPAUSENANZAHL;
                this.erfassungszeitraumDataSet.Arbeitszeitraum.AddArbeitszeitraumRow(zeitRow);
                arbeitsZeitraumId = zeitRow.ArbeitszeitraumID;
                RefreshSollZeit(maId, abrechnungsMonat);
                //leer mit richtigen Anzahl Tagen für diese Konfig.gruppe
                generateMonthTable();
            }
            return zeitRow;
        }

       
        /// <summary>
        /// Standardarbeitszeiten und Standardpausen validieren und speichern
        /// </summary>
        /// <returns>true, if new nodes were saved</returns>
        private bool standardWerteSpeichern()
        {
            // validate saZeitpunkt
            if (!validateStandardArbeitszeit())
                return false;

            //save Sollstunden        
            this.standardArbeitszeitTableAdapter.Update(this.standardwerteDataSet.StandardArbeitszeit);
            // The breaks are written after the work times they belong to.
            this.standardPauseTableAdapter.Update(this.standardwerteDataSet.StandardPause);
           
            //remove faults in datagridview
            restoreRowsInDGV(this.standardArbeitszeitDataGridView);

            // Error marks are removed only after a complete save; when validation fails they stay
            // visible.
            statusLabel_Zeiterfassung.Text = "Standardwerte erfolgreich gespeichert.";
            return true;
        }

        // validate if end is after begin, overlappings are not allowed
        private bool validateStandardArbeitszeit()
        {
            // Validation checks every row and does not stop at the first error, so every faulty
            // work time is marked in one pass; returnValue only ever changes from true to false.
            bool returnValue = true;
            
            foreach (StandardwerteDataSet.StandardArbeitszeitRow aRow in this.standardwerteDataSet.StandardArbeitszeit.Rows)
            {
                // Deleted work times are skipped because their values cannot be read.
                if (aRow.RowState != DataRowState.Deleted)
                {
                    //STANDARD ARBEITSZEITEN
                    string sa1Von = aRow.Von;
                    string sa1Bis = aRow.Bis;

                    //validate pauses
                    foreach (StandardwerteDataSet.StandardPauseRow pRow in aRow.GetStandardPauseRows())
                    {
                        string pauseVon = pRow.Von;
                        string pauseBis = pRow.Bis;
                        // begin and end inside SA ?
                        if (!DateTimeComparer.TimeIncluded(sa1Von, sa1Bis, pauseVon, pauseBis))
                        {
                            returnValue = false;
                            string error = "Bitte überprüfen Sie den Pausebeginn und -ende";
                            markInvalidRows(this.standardArbeitszeitDataGridView, "StandardArbeitszeitID", aRow.StandardArbeitszeitID, error);
                            statusLabel_Zeiterfassung.Text = error;                            
                        }
                        // validate against each other
                        foreach (StandardwerteDataSet.StandardPauseRow qRow in aRow.GetStandardPauseRows())
                        {
                            // Every break is compared with every other break of the same work
                            // time, and the reference check skips a break against itself. An
                            // overlapping pair is found twice, once in each order, which only
                            // marks the same row again.
                            if (pRow != qRow && DateTimeComparer.OverlapTimes(sa1Von, sa1Bis, pauseVon, pauseBis, qRow.Von, qRow.Bis))
                            {
                                returnValue = false;
                                string error = "Bitte überprüfen Sie Pausezeiten auf Überlappung";
                                markInvalidRows(this.standardArbeitszeitDataGridView, "StandardArbeitszeitID", aRow.StandardArbeitszeitID, error);
                                statusLabel_Zeiterfassung.Text = error;
                            }
                        }
                       
                    }
                }
            }

            return returnValue;
        }

        // mark invalid rows in dgv due to error text
        private void markInvalidRows(DataGridView dgv, string columnName, Guid faultGuid, string errorText)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // The new-row placeholder is skipped because its ID cell holds no Guid to cast.
                // Setting ErrorText shows the grid's error icon on that row, with the text as its
                // tooltip.
                if (!row.IsNewRow && (Guid)row.Cells[columnName].Value == faultGuid)
                {
                    row.ErrorText = errorText;
                }
            }
        }

        //remove faults in datagridview
        private void restoreRowsInDGV(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows) 
            {
                // Clears the mark on every row, whether it was marked or not.
                row.ErrorText = null;
            }
        }

        // Einträge in die Monatstabelle oder Übersicht schreiben
        private void populateMonthTable()
        {
            // Builds the day rows of the shown month from the loaded Arbeitstag and Pause rows,
            // with layout suspended until all rows are added.
            dataGV_Zeiterfassung.SuspendLayout();

            // The first Pflichtschluessel absence key fills days without entries. LoadStammdaten
            // refuses a client without one, so index 0 exists after a successful load.
            Guid standardFehlID = ((StandardwerteDataSet.AusfallschluesselRow)this.standardwerteDataSet.Ausfallschluessel.Select(string.Format("{0} = true", this.standardwerteDataSet.Ausfallschluessel.PflichtschluesselColumn.ColumnName))[0]).AusfallschluesselID;
            
            int abrechnungsMonat = this.dtpZeitraum.Value.Month;
            int abrechnungsJahr = this.dtpZeitraum.Value.Year;
            // The break count comes from the period row and sizes both the break columns and the
            // break arrays of each row.
            int anzahlPausen = ((ErfassungszeitraumDataSet.ArbeitszeitraumRow)this.erfassungszeitraumDataSet.Arbeitszeitraum.Rows[0]).AnzahlPausen;

            // generate pause column to fit (adjusting rows will follow next)
            generatePauseColumns(anzahlPausen);

            // sind schon Daten vorhanden?
            int numDays = DateTime.DaysInMonth(abrechnungsJahr, abrechnungsMonat);

            DateTime correctedDate;
            // The loop runs one step past the month. E.g. a 30-day month takes 31 steps, and the
            // last step uses day 1 of the following month; for December, AddMonths(1) moves into
            // January of the next year.
            for (int dayCount = 1; dayCount <= numDays + 1; dayCount++)
            {
                correctedDate = DateTime.MinValue;

                // falls letzter Tag des vorhergehenden Monats des Folgejahres, ansonsten richtiges Datum im richtigen Monat
                if (dayCount > numDays) 
                { 
                    correctedDate = new DateTime(abrechnungsJahr, abrechnungsMonat, 1).AddMonths(1);
                }
                else
                { 
                    correctedDate = new DateTime(abrechnungsJahr, abrechnungsMonat, dayCount);
                }

                // diese Tage aus der DB holen
                ErfassungszeitraumDataSet.ArbeitstagRow[] arbeitstagRows = (ErfassungszeitraumDataSet.ArbeitstagRow[])this.erfassungszeitraumDataSet.Arbeitstag.Select("Datum = '" + correctedDate.ToShortDateString() + "'", "Von");
                
                // wenn ein Arbeitszeitraum in der DB
                if (arbeitstagRows.Length > 0)
                {
                    //foreach Arbeitstag in DB
                    // Entries are selected by their date text and sorted by Von, so several
                    // entries of one day become adjacent rows in start-time order, which
                    // dataGV_Zeiterfassung_UserDeletingRow relies on.
                    foreach (ErfassungszeitraumDataSet.ArbeitstagRow arbeitstagRow in arbeitstagRows)
                    {
                        //String or null list for pause/mahlzeit time
                        string[] pausenVon = new string[anzahlPausen];
                        string[] pausenBis = new string[anzahlPausen];
                        foreach (ErfassungszeitraumDataSet.PauseRow pRow in (ErfassungszeitraumDataSet.PauseRow[])this.erfassungszeitraumDataSet.Pause.Select("FK_ArbeitstagID = '" + arbeitstagRow.ArbeitstagID + "'", "Reihenfolge"))
                        {
                            // A break's Reihenfolge is used as its zero-based slot, so it must be
                            // below anzahlPausen; slots without a stored break stay null.
                            pausenVon[pRow.Reihenfolge] = pRow.Von;
                            pausenBis[pRow.Reihenfolge] = pRow.Bis;
                        }

                        //prepare other nullable variables
                        string kostst = string.Empty;
                        string ueberstundenVon = string.Empty;
                        string ueberstundenBis = string.Empty;
                        string bemerkung = string.Empty;
                        // Nullable columns become empty strings, and the Is...Null checks come
                        // first because the typed properties throw on DBNull.
                        if (!arbeitstagRow.IsKostenstelleNull()) kostst = arbeitstagRow.Kostenstelle;
                        if (!arbeitstagRow.IsUeberstundenVonNull()) ueberstundenVon = arbeitstagRow.UeberstundenVon;
                        if (!arbeitstagRow.IsUeberstundenBisNull()) ueberstundenBis = arbeitstagRow.UeberstundenBis;
                        if (!arbeitstagRow.IsBemerkungNull()) bemerkung = arbeitstagRow.Bemerkung;

                        // add Row to datagridview
                        DataGridViewRow newRow = createZeiterfassungRow(correctedDate, arbeitstagRow.Von, arbeitstagRow.Bis, pausenVon, pausenBis, arbeitstagRow.FK_Ausfallschluessel, kostst, ueberstundenVon, ueberstundenBis, bemerkung);
                        // Each stored entry gets its own grid row, and its working time is
                        // computed once the row is in the grid.
                        this.dataGV_Zeiterfassung.Rows.Add(newRow);
                        // calculate working time
                        CalculateArbeitszeitForRow(newRow);
                    }
                }
                
                //neue Reihen hinzufügen, wenn für den Tag noch keine vorhanden sind
                else
                {
                    // A day without entries gets one empty row with the mandatory absence key and
                    // empty break slots; no working time is computed for it.
                    this.dataGV_Zeiterfassung.Rows.Add(createZeiterfassungRow(correctedDate, null, null, new String[anzahlPausen], new String[anzahlPausen], standardFehlID, String.Empty, String.Empty, String.Empty, String.Empty));
                }                
            }

            // Layout resumes once, after every day has been added.
            dataGV_Zeiterfassung.ResumeLayout();
        }
    }
}
