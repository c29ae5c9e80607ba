/*
 * Event handlers for a time-recording form that edits one employee's working period together with
 * standard work and break times. Time-of-day cells are normalised through DateTimeComparer, and
 * each row's hours are recalculated from start, end and break pairs. Changing the employee, the
 * configuration group or the period goes through SwitchZeiterfassung, which saves pending edits
 * (tracked by isDirty) before LoadZeiterfassung reloads. Printing runs in a fixed order: save,
 * SetupThePrinting builds dgvPrinter, the preview dialog starts the PrintDocument, BeginPrint
 * stores printAction, and PrintPage draws pages until dgvPrinter reports no more. Cost-centre and
 * overtime columns follow flags on the tenant row found by mandantenID.
 */
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.Custom_Controls;
using Torderel.Privomex.SfnVorerfassung.Objects;
using Microsoft.Samples.Windows.Forms.DataGridViewCustomColumn;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
    public partial class ZeiterfassungForm : Form
    {
        #region Handler

        #region StandardZeiten

        /// <summary>
        /// Checks only the From/To columns and only while the cell is in edit mode, so leaving a
        /// cell that was never edited is not checked. A valid entry is replaced by the string
        /// ValidateUhrzeit returns. A null FormattedValue leaves valid true, so the cell is set to
        /// an empty string.
        /// </summary>
        private void standardArbeitszeitDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool valid = true;
            // Used both when ValidateUhrzeit returns null and as the fallback text. An exception
            // from ValidateUhrzeit replaces it with the exception message.
            string error = @"Eingabewert darf nicht leer sein. Abbruch mit <Esc>";
            string convert = "";
            DataGridViewCell cell = standardArbeitszeitDataGridView.CurrentCell;

            if (cell.OwningColumn.Index == saVonColumn.Index || cell.OwningColumn.Index == saBisColumn.Index)
            {
                if (cell.IsInEditMode)
                {
                    if (e.FormattedValue != null)
                    {
                        try
                        {
                            string zeit = DateTimeComparer.ValidateUhrzeit(e.FormattedValue.ToString());

                            if (zeit == null)
                            {
                                convert = @"";
                                valid = false;
                            }
                            else
                            {
                                convert = zeit;
                                valid = true;
                                
                            }

                            statusLabel_Zeiterfassung.Text = "";
                        }
                        catch (Exception ex)
                        {
                            statusLabel_Zeiterfassung.Text = ex.Message;

                            error = ex.Message;
                            convert = @"";
                            valid = false;
                        }
                    }

                    if (!valid)
                    {
                        // The error stays on the row until CellValidated clears it. That handler
                        // only runs once validation is no longer cancelled.
                        cell.OwningRow.ErrorText = error;
                        // Fehlerhafte Eingabedaten verhindern.
                        e.Cancel = true;
                        MessageBox.Show(error, "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // The editor takes the normalised time string, which the grid then commits;
                        // EndEdit here would raise CellValidating again under Mono.
                        standardArbeitszeitDataGridView.EditingControl.Text = convert;
                        cell.Value = convert;
                    }
                }
            }
        }

        /// <summary>
        /// CellValidated fires only for a cell that passed CellValidating. A valid entry in any
        /// cell therefore clears the error text for the whole row.
        /// </summary>
        private void standardArbeitszeitDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Fehler der Zeit aus der Datenquelle entfernen.
            standardArbeitszeitDataGridView.Rows[e.RowIndex].ErrorText = null;
        }

        #endregion



        #region StandardPause


        /// <summary>
        /// Same checks as the standard work-time grid, applied to the break From/To columns. Unlike
        /// there, the error text is only set when ValidateUhrzeit returns null or throws.
        /// </summary>
        private void standardPauseDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool valid = true;
            string error = "";
            string convert = "";
            DataGridViewCell cell = standardPauseDataGridView.CurrentCell;


            if (cell.OwningColumn.Index == spZeitVonColumn.Index || cell.OwningColumn.Index == spZeitBisColumn.Index)
            {
                if (cell.IsInEditMode)
                {
                    if (e.FormattedValue != null)
                    {

                        try
                        {
                            string zeit = DateTimeComparer.ValidateUhrzeit(e.FormattedValue.ToString());
                            if (zeit == null)
                            {
                                convert = @"";
                                valid = false;
                                // When FormattedValue is null, valid stays true and error stays
                                // empty. The cell then receives an empty string instead of showing
                                // a message.
                                error = @"Eingabewert darf nicht leer sein. Abbruch mit <Esc>.";
                            }
                            else
                            {
                                convert = zeit;
                                valid = true;
                            }
                            statusLabel_Zeiterfassung.Text = "";
                        }
                        catch (Exception ex)
                        {
                            statusLabel_Zeiterfassung.Text = ex.Message;

                            error = ex.Message;
                            convert = @"";
                            valid = false;
                        }
                    }

                    if (!valid)
                    {
                        cell.OwningRow.ErrorText = error;
                        // Fehlerhafte Eingabedaten verhindern.
                        e.Cancel = true;
                        MessageBox.Show(error, "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        standardPauseDataGridView.EditingControl.Text = convert;
                        cell.Value = convert;
                    }
                }
            }
        }

        private void standardPauseDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Fehler der Zeit aus der Datenquelle entfernen.
            standardPauseDataGridView.Rows[e.RowIndex].ErrorText = null;
        }
        #endregion
        #region Zeiterfassung

        /// <summary>
        /// Delete clears every selected cell after the first four columns, except the total-hours
        /// column, and recalculates that cell's row each time. Nothing happens once the period row
        /// is marked Freigegeben. Arbeitszeitraum must contain at least one row.
        /// </summary>
        private void dataGV_Zeiterfassung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && !erfassungszeitraumDataSet.Arbeitszeitraum[0].Freigegeben)
            {
                foreach (DataGridViewCell cell in dataGV_Zeiterfassung.SelectedCells)
                {
                    if (cell.ColumnIndex > Ausfallschluessel.Index && cell.OwningColumn != GesamtStundenColumn)
                    {
                        cell.Value = null;
                        CalculateArbeitszeitForRow(cell.OwningRow);
                    }
                }
                // Set whenever Delete is handled on an open period, even if no selected cell
                // qualified. SwitchZeiterfassung will then try to save.
                isDirty = true;
            }
        }


        #endregion

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Stored so PrintPage can tell a preview from real printing. The event arguments of
            // PrintPage do not carry the print action.
            printAction = e.PrintAction;
            // Active Print and Preview document margins are the relative distance to the margins set in PrinDocument.DefaultPageSetting.Margins.
            // If wanted page margins equal PrinDocument.DefaultPageSetting.Margins, so no margin offset is needed.
            printDocument.OriginAtMargins = false;
        }
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            RectangleF bounds = e.MarginBounds;
            RectangleF printableArea = e.PageSettings.PrintableArea;
            // Mono gibt keinen bedruckbaren Bereich an; dann gilt die ganze Seite
            if (printableArea.IsEmpty) printableArea = g.VisibleClipBounds;

            #region Active Margins Preconditions
            // Only in preview is the drawing origin moved by the printable area's X/Y offset. Real
            // printing draws without this translation.
            if (printAction == PrintAction.PrintToPreview)
            {
                g.TranslateTransform(printableArea.X, printableArea.Y);
            }
            #endregion

            // OriginAtMargins is always false after BeginPrint, so the printable area is used. In
            // landscape its width and height are swapped. Example: a printable area of 826.8 wide
            // by 1169 high in landscape gives partWidth 1169 and partHeight 826.
            int partWidth = (int)Math.Floor((printDocument.OriginAtMargins ? bounds.Width : (e.PageSettings.Landscape ? printableArea.Height : printableArea.Width)));
            int partHeight = (int)Math.Floor((printDocument.OriginAtMargins ? bounds.Height : (e.PageSettings.Landscape ? printableArea.Width : printableArea.Height)));

            // A true result requests another page. The framework then calls PrintPage again, and
            // the same dgvPrinter continues where it stopped.
            if (dgvPrinter.DrawDataGridView(e.Graphics, partWidth, partHeight, printableArea.X, printableArea.Y))
                e.HasMorePages = true;
        }

        private void bPrintZeiterfassung_Click(object sender, EventArgs e)
        {
            // Saves before printing so the grid and the stored total match what is printed.
            save();
            // Two-line heading: the employee text from the combo box, then the period text from
            // the date picker.
            string compositeHeading = comboPersNr.Text + "\n" + dtpZeitraum.Text;

            double summeArbeitszeit = 0;

            // A null Istarbeitszeit prints as a total of 0.
            if (!erfassungszeitraumDataSet.Arbeitszeitraum[0].IsIstarbeitszeitNull())
            {
                summeArbeitszeit = erfassungszeitraumDataSet.Arbeitszeitraum[0].Istarbeitszeit;
            }

            // When the printer dialog is cancelled, no preview is shown and dgvPrinter keeps its
            // previous instance.
            if (SetupThePrinting(dataGV_Zeiterfassung, compositeHeading, summeArbeitszeit))
            {
                PrintPreviewDialog PrintPreviewDialog1 = new PrintPreviewDialog();
                // Mono behält den Vorschau-Controller des letzten Aufrufs, der dann keine Seite liefert
                printDocument.PrintController = null;
                PrintPreviewDialog1.Document = printDocument;
                PrintPreviewDialog1.ShowDialog();
                PrintPreviewDialog1.Dispose();
            }
        }

        /// <summary>
        /// Displays the 'PrinterSetup'-Dialog and configures the DataGridViewPrinter.
        /// </summary>
        /// <param name="dgv">The 'DataGridView' to print.</param>
        /// <param name="heading">The 'Heading' of the Table when printed.</param>
        /// <param name="summeArbeitszeit">The total working time printed with the Table.</param>
        /// <returns>'false' if to abort Printing, 'true' if printing was set up.</returns>
        private bool SetupThePrinting(DataGridView dgv, string heading, double summeArbeitszeit)
        {
            // Page ranges, selection, current page and print-to-file are disabled. Every print job
            // therefore covers the whole grid.
            PrintDialog PrintDialog1 = new PrintDialog();
            PrintDialog1.AllowCurrentPage = false;
            PrintDialog1.AllowPrintToFile = false;
            PrintDialog1.AllowSelection = false;
            PrintDialog1.AllowSomePages = false;
            PrintDialog1.PrintToFile = false;
            PrintDialog1.ShowHelp = false;
            PrintDialog1.ShowNetwork = false;

            if (PrintDialog1.ShowDialog() != DialogResult.OK)
                return false;

            printDocument.DocumentName = "Zeiterfassungsbericht";
            // The printer and page settings chosen in the dialog replace whatever printDocument
            // held before.
            printDocument.PrinterSettings = PrintDialog1.PrinterSettings;
            printDocument.DefaultPageSettings = PrintDialog1.PrinterSettings.DefaultPageSettings;
            // Printer Document margins are only a declaration that matches nothing in settings as borders and margins.
            // So this is just to imitate a standard A4 wit intuitivly 40 pixels in each direction.
            printDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);


            // The Yes/No answer only changes the third constructor argument: true for Yes, false
            // for No. A new DataGridViewPrinter is created on every call, so paging starts fresh
            // for each job.
            if (MessageBox.Show("Möchten Sie die Stundenerfassung zentriert ausdrucken?", "Stundenerfassung drucken", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dgvPrinter = new DataGridViewPrinter(dgv, printDocument,
                                                true, true, heading, summeArbeitszeit,
                                                new Font("Tahoma", 18, FontStyle.Bold, GraphicsUnit.Point),
                                                Color.Black, true);
            }
            else
            {
                dgvPrinter = new DataGridViewPrinter(dgv, printDocument,
                                                 false, true, heading, summeArbeitszeit,
                                                 new Font("Tahoma", 18, FontStyle.Bold, GraphicsUnit.Point),
                                                 Color.Black, true);
            }

            return true;
        }

        private void bSaveMitarbeiter_Click(object sender, EventArgs e)
        {
            // Writes the added, changed and deleted employee rows of the dataset back through the
            // table adapter.
            mitarbeiterTableAdapter.Update(standardwerteDataSet.Mitarbeiter);
        }

        private void mitarbeiterUebersichtBindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Creates the row through the DataView behind the binding source, so it appears in
            // that view at once. The cast requires the binding source's SyncRoot to be a DataView.
            e.NewObject = ((DataView)mitarbeiterUebersichtBindingSource.SyncRoot).AddNew();
            StandardwerteDataSet.MitarbeiterRow newRow = ((DataRowView)e.NewObject).Row as StandardwerteDataSet.MitarbeiterRow;

            //warum auch immer die internen Spaltendefinitionen im Designer überschrieben werden, ich gebe auf. Dann hier.
            newRow.PersID = Guid.NewGuid();
            newRow.FK_MandantenID = mandantenID;
            newRow.FK_KonfigurationsgruppenID = mandantenID;
        }

        private void dgvMitarbeiter_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event replaces the grid's default data-error dialog with a plain
            // message box showing the exception text.
            MessageBox.Show(e.Exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Der DTP hat einen anderen Wert bekommen, 
        /// bevor neu geladen wird, allerdings Dialog zum speichern offen
        /// ist, muss erst die erfassung geswitcht werden.
        /// wurde dieser Dialog abgebrochen, muss der alte Zeitraum rein
        /// sonst das neue Laden
        /// currentZeitraum wird im LoadZeiterfassung auf MinValue gesetzt
        /// daher erstmal als erstes prüfen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpZeitraum_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value back to currentZeitraum below re-enters this handler. The equality
            // check then makes that call do nothing.
            if (currentZeitraum == DateTime.MinValue)
            {
                return;
            }

            if (dtpZeitraum.Value != currentZeitraum)
            {
                if (!SwitchZeiterfassung())
                {
                    dtpZeitraum.Value = currentZeitraum;
                    return;
                }

                currentZeitraum = dtpZeitraum.Value;

                LoadZeiterfassung();
            }
        }

        private void dgvMitarbeiter_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The employee number in the question is read from the row being deleted. Any answer
            // other than Yes cancels the deletion.
            if (MessageBox.Show("Mitarbeiter mit PersNr " + e.Row.Cells[persNrDataGridViewTextBoxColumn.Index].Value + " wird mit seinen evtl. erfassten Zeiten gelöscht. Fortfahren?",
                "Mitarbeiter löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        private void dataGV_Zeiterfassung_CopyRowEvent(int rowIndex)
        {
            // Forwards the grid's copy-row request to CopyRow with the index it receives.
            CopyRow(rowIndex);
        }

        /// <summary>
        /// Beim Ändern des Mitarbeiters in der ComboBox überprüfen, ob es ungespeicherte Änderungen gibt.
        /// wenn ja, nachfragen, wie damit umzugehen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbKonfiggruppe_SelectedIndexChanging(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the old configuration group selected when unsaved edits could not
            // be saved and the user declines to discard them.
            if (!SwitchZeiterfassung())
            {
                e.Cancel = true;
            }

        }

        private void comboPersNr_SelectedIndexChanging(object sender, CancelEventArgs e)
        {
            // Same guard as for the configuration group, applied before the employee selection
            // changes.
            if (!SwitchZeiterfassung())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when nothing is dirty, when save succeeds, or when the user answers Yes
        /// after a failed save. The &amp;&amp; skips save entirely when isDirty is false. It
        /// returns false only when saving failed and the user declines.
        /// </summary>
        private bool SwitchZeiterfassung()
        {
            if (isDirty && !save())
            {
                if (MessageBox.Show("Beim Speichern sind Fehler aufgetreten. Wenn Sie die Zeiterfassung wechseln, gehen Ihre Eingaben verloren. Fortfahren?", "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }
        private void mitarbeiterBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Bei Änderung der Mitarbeiterliste prüfen, ob Erfassungsdaten geöffnet werden können. 
            LoadZeiterfassung();
        }

        private void StandardZeitenDataGV_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs once for every RowsAdded event of the grid, so the standard-times grid is
            // reinitialised each time rows are added.
            initializeStandardZeitenGV();

        }


        private void kostenstelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FindByMandantenID must find the row, or the property access throws. The toggle
            // changes only the row in the dataset until that row is written back.
            StandardwerteDataSet.MandantRow mRow = standardwerteDataSet.Mandant.FindByMandantenID(mandantenID);
            mRow.Kostenstellen = !mRow.Kostenstellen;
            // Refreshes the menu icon and the columns from the flag that was just flipped.
            SetKostenstellenVisibility();

        }

        /// <summary>
        /// Sets the menu-icon and the visibility of the collumns displaying the kst
        /// Kostenstellen-Speicherung in der Datenbank erfolgt über Menüpunkt.
        /// </summary>
        private void SetKostenstellenVisibility()
        {
            // The three cost-centre columns in the time, employee and standard-value grids are
            // always shown or hidden together. The menu item's check icon matches their state.
            if (standardwerteDataSet.Mandant.FindByMandantenID(mandantenID).Kostenstellen)
            {
                kostenstelToolStripMenuItem.Image = Properties.Resources.Status_Haken_Gruen_E74_16x16;
                KSTColumn.Visible = true;
                kostenstelleDataGridViewTextBoxColumn.Visible = true;
                //und die parameter bei standardwerte
                StandardwerteKostenstelleColumn.Visible = true;
            }
            else
            {
                kostenstelToolStripMenuItem.Image = null;
                KSTColumn.Visible = false;
                kostenstelleDataGridViewTextBoxColumn.Visible = false;
                StandardwerteKostenstelleColumn.Visible = false;
            }

        }

        private void überstundenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StandardwerteDataSet.MandantRow mRow = standardwerteDataSet.Mandant.FindByMandantenID(mandantenID);
            // Flips the daily-overtime flag in the dataset row only. SetUeberstundenVisibility
            // then applies it to the UI.
            mRow.TagesgenaueUeStd = !mRow.TagesgenaueUeStd;
            SetUeberstundenVisibility();
        }

        /// <summary>
        /// Sets the menu-icon and the visibility of the collumns displaying the begin and end of 'Ueberstunden'
        /// Überstundenspeicherung in der Datenbank erfolgt über Menüpunkt.
        /// </summary>
        private void SetUeberstundenVisibility()
        {
            // The overtime From/To columns and the overtime label share one visibility state, and
            // the menu icon mirrors it.
            if (standardwerteDataSet.Mandant.FindByMandantenID(mandantenID).TagesgenaueUeStd)
            {
                überstundenToolStripMenuItem.Image = Properties.Resources.Status_Haken_Gruen_E74_16x16;
                UestdVonColumn.Visible = true;
                UeStdBisColumn.Visible = true;
                //label Überstunden auch
                labelUeberstunden.Visible = true;
            }
            else
            {
                überstundenToolStripMenuItem.Image = null;
                UestdVonColumn.Visible = false;
                UeStdBisColumn.Visible = false;
                labelUeberstunden.Visible = false;
            }
        }


        /// <summary>
        /// Aus der Mitarbeitertabelle PersNr und Namen auslesen
        /// und als AutoComplete-Liste in die ComboBox packen.
        /// </summary>
        private void PopulateAutoCompleteComboBox()
        {
            // Adds two entries per employee, so typing either text form offers a match.
            AutoCompleteStringCollection AutoCompleteCollection = new AutoCompleteStringCollection();

            foreach (StandardwerteDataSet.MitarbeiterRow mitarbeiterRow in standardwerteDataSet.Mitarbeiter)
            {
                AutoCompleteCollection.Add(mitarbeiterRow.PersNrMitName);
                AutoCompleteCollection.Add(mitarbeiterRow.NameVornamePersNr);
            }

            comboPersNr.AutoCompleteCustomSource = AutoCompleteCollection;
        }

        private void comboPersNr_Validated(object sender, EventArgs e)
        {
            FilterPersNrComboBox();
        }

        private void FilterPersNrComboBox()
        {
            int persNr = 0;

            // Only runs when the typed text matches no list item. The number is taken after the
            // last space. Example: "Name Vorname 1234" gives 1234. Text without a space is parsed
            // whole, because LastIndexOf returns -1 and -1 + 1 is 0.
            if (comboPersNr.SelectedIndex == -1 && int.TryParse(comboPersNr.Text.Substring(comboPersNr.Text.LastIndexOf(' ') + 1), out persNr))
            {
                StandardwerteDataSet.MitarbeiterRow mRow = standardwerteDataSet.Mitarbeiter.FindByPersNr(persNr);
                if (mRow != null)
                {
                    // Moves the binding source to the matching PersID. The resulting
                    // CurrentChanged loads that employee's time sheet.
                    mitarbeiterBindingSource.Position = mitarbeiterBindingSource.Find(standardwerteDataSet.Mitarbeiter.PersIDColumn.ColumnName, mRow.PersID);
                }
            }
        }

        private void comboPersNr_KeyUp(object sender, KeyEventArgs e)
        {
            // Return applies the same lookup as leaving the combo box, without moving the focus.
            if (e.KeyCode == Keys.Return)
            {
                FilterPersNrComboBox();
            }
        }

        private void dataGV_Zeiterfassung_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Recalculates the total whenever a row of the time grid has been validated.
            CalculateArbeitszeitForRow(dataGV_Zeiterfassung.Rows[e.RowIndex]);
        }

        private void CalculateArbeitszeitForRow(DataGridViewRow row)
        {
            // A missing start or end clears the total and skips the break pairs entirely.
            if (row.Cells[VonColumn.Name].Value == null ||
                row.Cells[BisColumn.Name].Value == null ||
                row.Cells[VonColumn.Name].Value.Equals("") ||
                row.Cells[BisColumn.Name].Value.Equals(""))
            {
                row.Cells[GesamtStundenColumn.Name].Value = null;
                return;
            }

            String datum = row.Cells[DatumColumn.Name].Value.ToString();
            String von = row.Cells[VonColumn.Name].Value.ToString();
            String bis = row.Cells[BisColumn.Name].Value.ToString();

            // Parsed with the current culture. This date anchors the start, end and break times on
            // the same day.
            DateTime day = DateTime.Parse(datum);

            var pauseListe = new System.Collections.Generic.List<PauseHelperClass>();
            double gesamtpause = 0;
            // Break pairs start at column 9 and continue in steps of two, stopping before the last
            // two columns. Example: with 15 cells the pairs are 9/10 and 11/12, and columns 13 and
            // 14 are never read as breaks.
            int columnIndex = 9;

            while (columnIndex < (row.Cells.Count - 2))
            {
                // A pair is used only when both values are filled. A half-filled pair is skipped.
                if (row.Cells[columnIndex].Value != null &&
                    row.Cells[columnIndex + 1].Value != null &&
                    !row.Cells[columnIndex].Value.Equals("") &&
                    !row.Cells[columnIndex + 1].Value.Equals("")
                    )
                {
                    String pauseVon = row.Cells[columnIndex].Value.ToString();
                    String pauseBis = row.Cells[columnIndex + 1].Value.ToString();

                    // Each break is converted relative to the working start, end and day before
                    // its hours are added.
                    PauseHelperClass currentPause = DateTimeComparer.ConvertPauseToDateTime(von, bis, day, pauseVon, pauseBis);
                    gesamtpause += currentPause.GetPauseZeitInStd();

                    pauseListe.Add(currentPause);
                }
                columnIndex += 2;
            }

            // Working time is derived from start, end and the collected breaks. TotalHours stores
            // it as a decimal, so 7 h 30 min becomes 7.5.
            TimeSpan arbeitsZeit = DateTimeComparer.CalculateArbeitstag(von, bis, day, pauseListe);

            row.Cells[GesamtStundenColumn.Name].Value = arbeitsZeit.TotalHours;
        }


        #endregion

        private void labelSollArbeitszeit_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void labelIst_Click(object sender, EventArgs e)
        {

        }

        private void labelUeberstunden_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not during finalisation. The
            // base class is disposed in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
