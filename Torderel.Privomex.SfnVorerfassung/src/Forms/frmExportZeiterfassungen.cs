/*
 * Loads one client's employees for the chosen month into the MitarbeiterFuerZeitraum table with a
 * hand-built OleDb query, and lets three radio groups narrow the list by recorded, released and
 * exported state. Users tick rows through the Selected column. Releasing or resetting writes
 * Freigegeben back through the Arbeitszeitraum adapter, but only after every ticked row is
 * confirmed to have a work period. SaveFile copies the client's master data and each ticked row's
 * employee, period, days and breaks into a fresh DataSet, writes it with a password, marks the
 * periods exported and stores their employee IDs in a per-client XML file. Every repopulation of
 * the table reads that list again to pretick those employees.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung.Objects;
using Torderel.Privomex.SfnVorerfassung.Properties;
using Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
    /// <summary>
    /// Dialog to export selection of employee collection records to file
    /// </summary>
    public partial class frmExportZeiterfassungen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Client key given to the constructor; it filters every query and is part of the XML file
        /// name, so lists of different clients never mix.
        /// </summary>
        private System.Guid _mandantenID;
        /// <summary>
        /// Employee IDs read from the XML file at load; stays null when the file is missing,
        /// reading throws or the result is not a List&lt;Guid&gt;, and preselection is then
        /// skipped.
        /// </summary>
        private List<System.Guid> exportedEmployees;

        public frmExportZeiterfassungen(System.Guid mandantenID)
        {
            InitializeComponent();

            _mandantenID = mandantenID;
        }
        
        private void frmExportZeiterfassungen_Load(object sender, EventArgs e)
        {
            // Same path that SaveFile writes after a successful export, so the list read here is
            // the one from this client's last export.
            string exportedEmployeesXmlFile = Path.Combine(Settings.Default.DataPath, string.Format(KONSTANTEN.EXPORTED_EMPLOYEES_FILE, _mandantenID));
            if (File.Exists(exportedEmployeesXmlFile))
            {
                try
                {
                    exportedEmployees = XmlHandler.ReadXmlFromFile<Guid>(exportedEmployeesXmlFile);
                }
                catch { }
            }

            // Day 1 keeps the picker on the start of the month; afterwards only Month and Year are
            // read from it.
            dtpFilterZeitraum.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            int selectedMonth = dtpFilterZeitraum.Value.Month;
            int selectedYear = dtpFilterZeitraum.Value.Year;
            // The client row looked up below comes from this fill, so it must run first.
            mandantTableAdapter.FillByMandantenID(erfassungszeitraumDataSet.Mandant, _mandantenID);
            // Three nulls mean no filter, which matches the "Alle" buttons the designer checks by
            // default.
            PopulateMitarbeiterFuerZeitraumTable(selectedMonth, selectedYear, null, null, null);

            // Exactly one of the two hour columns is shown: overtime when the client records
            // overtime per day, target hours otherwise.
            if (erfassungszeitraumDataSet.Mandant.FindByMandantenID(_mandantenID).TagesgenaueUeStd)
            {
                Sollarbeitszeit.Visible = false;
                Ueberstundenzeit.Visible = true;
            }
            else
            {
                Sollarbeitszeit.Visible = true;
                Ueberstundenzeit.Visible = false;
            }
        }

        /// <summary>
        /// Ticks, for each stored ID, the first row whose PersID matches, using a DataTable filter
        /// such as "PersID = '&lt;guid&gt;'"; IDs with no row in the current list are skipped.
        /// </summary>
        private void VorselektiereMitarbeiter()
        {
            if (exportedEmployees != null)
            {
                foreach (System.Guid persID in exportedEmployees)
                {
                    ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow[] mitarbeiterRows =
                    (ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow[])erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.
                                Select(string.Format("{0} = '{1}'", erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.PersIDColumn.ColumnName, persID));

                    if (mitarbeiterRows != null && mitarbeiterRows.Length != 0)
                    {
                        mitarbeiterRows[0].Selected = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// Ticks every row currently loaded, which after filtering is only the visible subset.
        /// </summary>
        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow row in erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Rows)
            {
                row.Selected = true;
            }
        }

        /// <summary>
        /// Unticks every loaded row; the XML list is not changed, so the next repopulation ticks
        /// those employees again.
        /// </summary>
        private void linkDeselectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow row in erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Rows)
            {
                row.Selected = false;
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel; the handler sets it and
            // closes explicitly.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void bExport_Click(object sender, EventArgs e)
        {
            // On failure SaveFile has already shown its reason, so the dialog stays open for
            // corrections.
            if (this.SaveFile())
            {
                MessageBox.Show("Dateiexport erfolgreich.");
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// A new month resets all three filter groups to "Alle" before reloading, so the buttons
        /// and the unfiltered list agree.
        /// </summary>
        private void dtpFilterZeitraum_ValueChanged(object sender, EventArgs e)
        {
            int selectedMonth = dtpFilterZeitraum.Value.Month;
            int selectedYear = dtpFilterZeitraum.Value.Year;
            rbAlleExportierte.Checked = true;
            rbAlleFreigegebenen.Checked = true;
            rbAlleErfassten.Checked = true;
            PopulateMitarbeiterFuerZeitraumTable(selectedMonth, selectedYear, null, null, null);
        }

        /// <summary>
        /// Each filter is three-state: null means all, true means only matching, false means only
        /// not matching. The table is rebuilt from the database every time, then the stored
        /// employees are preticked.
        /// </summary>
        private void PopulateMitarbeiterFuerZeitraumTable(int month, int year, bool? erfasst, bool? freigegeben, bool? exportiert)
        {
            // Clearing first means the grid shows nothing after an early return or a failed query.
            erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Rows.Clear();
            // Unrecorded employees have no work period and so no release or export state;
            // combining "not recorded" with either of those filters therefore always yields an
            // empty list.
            if (erfasst == false && (freigegeben != null || exportiert != null))
            {
                return;
            }
            string solZeitraumSpalte = "";
            // Maps the month to the suffix of the per-month target-hours column, e.g. 3 gives
            // Soll_Maerz. The picker always supplies 1 to 12, so the empty default is never used
            // from this form.
            switch (month)
            {
                case 1: solZeitraumSpalte = "Jan"; break;
                case 2: solZeitraumSpalte = "Feb"; break;
                case 3: solZeitraumSpalte = "Maerz"; break;
                case 4: solZeitraumSpalte = "April"; break;
                case 5: solZeitraumSpalte = "Mai"; break;
                case 6: solZeitraumSpalte = "Juni"; break;
                case 7: solZeitraumSpalte = "Juli"; break;
                case 8: solZeitraumSpalte = "Aug"; break;
                case 9: solZeitraumSpalte = "Sep"; break;
                case 10: solZeitraumSpalte = "Okt"; break;
                case 11: solZeitraumSpalte = "Nov"; break;
                case 12: solZeitraumSpalte = "Dez"; break;
            }        

            // Der FK_MandantenID wird hierbei in geschweifte Klammern gesetzt
            string querry = @"SELECT     Mitarbeiter.PersNr, Mitarbeiter.Name, Mitarbeiter.Vorname, Mitarbeiter.FK_MandantenID, Mitarbeiter.PersID, 
                      Arbeitszeitraum.Monat, Arbeitszeitraum.Jahr, Arbeitszeitraum.ArbeitszeitraumID, Arbeitszeitraum.FK_PersID, Arbeitszeitraum.AnzahlPausen, 
                      Arbeitszeitraum.Exportiert, Arbeitszeitraum.Freigegeben, Arbeitszeitraum.Istarbeitszeit, Arbeitszeitraum.Ueberstundenzeit, Mitarbeiter.Soll_" + solZeitraumSpalte + @" AS Sollarbeitszeit FROM (Mitarbeiter INNER JOIN Arbeitszeitraum ON Mitarbeiter.PersID = Arbeitszeitraum.FK_PersID) WHERE (Arbeitszeitraum.Monat = {0}) AND (Arbeitszeitraum.Jahr = {1}) AND (Mitarbeiter.FK_MandantenID = '{3}{2}{4}')";

            // Falls nur nicht/freigegeben oder nur nicht/exportiert
            string freigegebenFilter = " AND (Arbeitszeitraum.Freigegeben = " + freigegeben + ")";
            // A bool? concatenated into a string gives "True" or "False", e.g. freigegeben = true
            // yields " AND (Arbeitszeitraum.Freigegeben = True)"; these fragments are appended
            // only when the value is not null.
            string exportiertFilter = " AND (Arbeitszeitraum.Exportiert = " + exportiert + ")";

            // Falls sowohl als auch, oder nur/nicht
            string vereinigenSELECTQuerry = "UNION ";
            // Employees with no period in the month. Its period columns are NULL placeholders so
            // that its column list lines up with the first SELECT for the UNION, while the target
            // hours still come from the month column.
            string querryFuerAlle = @"SELECT     PersNr, Name, Vorname, FK_MandantenID, PersID, NULL AS Monat, NULL AS Jahr, NULL AS ArbeitszeitraumID, NULL 
                      AS FK_PersID, NULL AS AnzahlPausen, NULL AS Exportiert, NULL AS Freigegeben, NULL AS Istarbeitszeit, NULL AS Ueberstundenzeit, Soll_" + solZeitraumSpalte + @" AS Sollarbeitszeit
FROM         Mitarbeiter Mitarbeiter_1
WHERE     (PersID NOT IN
                          (SELECT     FK_PersID
                            FROM          Arbeitszeitraum a
                            WHERE      (Monat = {0}) AND (Jahr = {1}))) AND (FK_MandantenID = '{3}{2}{4}')";

            // Starts from the recorded-periods query; filters are appended to it and the UNION
            // goes after them.
            string commandText = querry;

            if (freigegeben != null)
            {
                commandText += freigegebenFilter;
            }
            if (exportiert != null)
            {
                commandText += exportiertFilter;
            }
            // With no recorded filter, unrecorded employees are added only when the other two
            // filters are both "Alle" or both "nicht". For example, "nicht freigegeben" with
            // "Alle" exports (false, null) adds no UNION and lists only recorded periods. With
            // erfasst true no branch runs, so only the joined query applies.
            if (erfasst == null) 
            { 
                if ((freigegeben == null && exportiert == null)
                 || (freigegeben == false && exportiert == false))
                {
                    commandText += vereinigenSELECTQuerry + querryFuerAlle;
                }
            }
            else if (erfasst == false)
            {
                // Dann wird nach NichtErfasst gesucht
                commandText = @"SELECT     PersNr, Name, Vorname, FK_MandantenID, PersID
FROM         Mitarbeiter Mitarbeiter_1
WHERE     (PersID NOT IN
                          (SELECT     FK_PersID
                            FROM          Arbeitszeitraum a
                            WHERE      (Monat = {0}) AND (Jahr = {1}))) AND (FK_MandantenID = '{3}{2}{4}')";
            }
            // Fills month, year and client key. The braces are passed as arguments 3 and 4 because
            // a bare brace in the template would be read as a format item, so the key reaches SQL
            // as '{guid}'.
            commandText = string.Format(commandText, month, year, _mandantenID, "{", "}");
            // The command borrows the adapter's connection and opens it by hand because
            // ExecuteReader needs an open connection. The finally block closes it even when the
            // query throws.
            System.Data.OleDb.OleDbCommand cmd = this.mitarbeiterFuerZeitraumTableAdapter.Connection.CreateCommand();
            cmd.Connection.Open();
            try
            {
                cmd.CommandText = commandText;
                erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Load(cmd.ExecuteReader());
            }
            catch (Exception ex)
            {
                // After an error the table stays empty, yet preselection still runs and simply
                // finds no rows.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cmd.Connection.Close();
            }
            // Runs after every load because the clear above dropped all ticks.
            this.VorselektiereMitarbeiter();
        }

        /// <summary>
        /// Reads the three radio groups into the three-state values. Note that Populate takes
        /// erfasst first, ahead of freigegeben and exportiert.
        /// </summary>
        private void FilterMitarbeiterFuerZeitraumTable()
        {
            int selectedMonth = dtpFilterZeitraum.Value.Month;
            int selectedYear = dtpFilterZeitraum.Value.Year;
            bool? pFreigegeben = null;
            bool? pExportiert = null;
            bool? pErfasst = null;
            if (rbNurNichtFreigegebene.Checked)
            {
                pFreigegeben = false;
            }
            else if (rbNurFreigegebene.Checked)
            {
                pFreigegeben = true;
            }
            if (rbNurNichtExportierte.Checked)
            {
                pExportiert = false;
            }
            else if (rbNurExportierte.Checked)
            {
                pExportiert = true;
            }
            if (rbNurErfasste.Checked)
            {
                pErfasst = true;
            }
            else if (rbNurNichtErfasste.Checked)
            {
                pErfasst = false;
            }
            PopulateMitarbeiterFuerZeitraumTable(selectedMonth, selectedYear, pErfasst, pFreigegeben, pExportiert);
        }
        
        /// <summary>
        /// Every filter button uses Click rather than CheckedChanged, so setting Checked in code
        /// never triggers a reload and one click causes exactly one query.
        /// </summary>
        private void rbAlleFreigegebenen_Click(object sender, EventArgs e)
        {
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void rbNurFreigegebene_Click(object sender, EventArgs e)
        {
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void rbNurNichtFreigegebene_Click(object sender, EventArgs e)
        {
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void rbAlleExportierte_Click(object sender, EventArgs e)
        {
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void rbNurExportierte_Click(object sender, EventArgs e)
        {
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void rbNurNichtExportierte_Click(object sender, EventArgs e)
        {
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void rbAlleErfassten_Click(object sender, EventArgs e)
        {
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void rbNurErfasste_Click(object sender, EventArgs e)
        {
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void rbNurNichtErfasste_Click(object sender, EventArgs e)
        {
            // Resets release and export to "Alle" first; otherwise the early return in Populate
            // would empty the list.
            rbAlleFreigegebenen.Checked = true;
            rbAlleExportierte.Checked = true;
            FilterMitarbeiterFuerZeitraumTable();
        }

        private void bFreigeben_Click(object sender, EventArgs e)
        {
            // Counts ticked rows through a DataTable filter on the Selected column.
            DataRow[] mAusgewaehlt = erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Select("Selected = true");
            if (mAusgewaehlt.Length == 0)
            {
                MessageBox.Show("Bitte wählen Sie mindestens eine Zeiterfassung zum Freigeben aus.");
                return;
            }
            if (MessageBox.Show("Möchten Sie ausgewählte Erfassungen wirklich freigeben?", "Zeiterfassungen freigeben", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Loads all of the client's periods so FindByArbeitszeitraumID below can reach the
                // row behind each ticked line.
                this.arbeitszeitraumTableAdapter.FillByMandantenID(erfassungszeitraumDataSet.Arbeitszeitraum, _mandantenID);
                // Bevor etwas freigegeben wird, wird erstmal geprüft ob alle ausgewählten auch erfasst wurden
                foreach (ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow row in erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Rows)
                {
                    if (row.Selected)
                    {
                        try
                        {
                            // The typed getter throws when ArbeitszeitraumID is DBNull, i.e. the
                            // employee has no period this month. The catch stops before anything
                            // changes, so a mixed selection alters nothing.
                            System.Guid id = row.ArbeitszeitraumID;
                        }
                        catch
                        {
                            MessageBox.Show("Stundenerfassung(en), die Sie ausgewählt haben, sind noch nicht erfasst.\nSie können nur erfasste Zeiterfassungen freigeben.", "Zeiterfassungen freigeben", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
                // Second pass: by now every ticked row is known to have a period.
                foreach (ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow row in erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Rows)
                {
                    if (row.Selected)
                    {
                        erfassungszeitraumDataSet.Arbeitszeitraum.FindByArbeitszeitraumID(row.ArbeitszeitraumID).Freigegeben = true;
                        // Updates the grid row as well, so the checkbox shows the new state
                        // without a reload.
                        row.Freigegeben = true;
                    }
                }
                // Only the Arbeitszeitraum table is written back; the grid table holds query
                // results and is never saved.
                this.arbeitszeitraumTableAdapter.Update(erfassungszeitraumDataSet.Arbeitszeitraum);
            }
        }

        private void bZuruecksetzen_Click(object sender, EventArgs e)
        {
            DataRow[] mAusgewaehlt = erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Select("Selected = true");
            if (mAusgewaehlt.Length == 0)
            {
                MessageBox.Show("Bitte wählen Sie mindestens eine Zeiterfassung zum Freigeben aus.");
                return;
            }
            if (MessageBox.Show("Möchten Sie ausgewählte freigegebenen Erfassungen wirklich zurücksetzen?", "Zeiterfassungen zurücksetzen", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Same two-pass scheme as releasing: load all periods, check every ticked row,
                // then change.
                this.arbeitszeitraumTableAdapter.FillByMandantenID(erfassungszeitraumDataSet.Arbeitszeitraum, _mandantenID);
                // Bevor etwas zurückgesetzt wird, wird erstmal geprüft ob alle ausgewählten auch erfasst wurden
                foreach (ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow row in erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Rows)
                {
                    if (row.Selected)
                    {
                        try
                        {
                            // The getter throws on a missing period, which aborts the reset before
                            // any flag changes.
                            System.Guid id = row.ArbeitszeitraumID;
                        }
                        catch
                        {
                            MessageBox.Show("Stundenerfassung(en), die Sie ausgewählt haben, sind noch nicht erfasst.\nSie können nur erfasste Zeiterfassungen zurücksetzen.", "Freigabe zurücksetzen", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
                foreach (ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow row in erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Rows)
                {
                    if (row.Selected)
                    {
                        // Clears the flag in the loaded period and in the grid row; the update
                        // below persists only the former.
                        erfassungszeitraumDataSet.Arbeitszeitraum.FindByArbeitszeitraumID(row.ArbeitszeitraumID).Freigegeben = false;
                        row.Freigegeben = false;
                    }
                }
                this.arbeitszeitraumTableAdapter.Update(erfassungszeitraumDataSet.Arbeitszeitraum);
            }
        }

        private void bSendMail_Click(object sender, EventArgs e)
        {
            // The mail is built only after the same export as the save button has succeeded.
            if (!this.SaveFile())
            {
                return;
            }
            string filename = tbFilename.Text;
            if (filename != string.Empty)
            {
                try
                {
                    // The client row is read again from the database because SaveFile ended by
                    // clearing the form's DataSet, Mandant table included.
                    ErfassungszeitraumDataSet.MandantRow mandant = this.mandantTableAdapter.GetDataByMandantenID(_mandantenID).FindByMandantenID(_mandantenID);
                    // In "MM/yyyy" the slash stands for the culture's date separator, so a culture
                    // using '.' renders month 3 as "03.YYYY"; the Replace turns that into
                    // "03/YYYY" for subject and body.
                    string zeitraum = dtpFilterZeitraum.Value.ToString("MM/yyyy").Replace('.', '/');
                    string subject = string.Format(KONSTANTEN.BETREFF, mandant.MandantenNr, zeitraum);
                    string body = string.Format(KONSTANTEN.TEXT, mandant.MandantenNr, zeitraum);
                    Email.SendMail("", "", "", subject, body + "\n\n", new string[] { filename });
                }
                catch (System.Exception error)
                {
                    // The file is already written and flagged at this point, so the dialog still
                    // closes with OK after a mail error.
                    MessageBox.Show(string.Format("Es ist ein Fehler beim Generieren der Outlook-Email entstanden.\nBitte überprüfen Sie, ob Microsoft Outlook bei Ihnen installiert ist.\nFehlermeldung:\n\n{0}", error.Message), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            int selectedMonth = dtpFilterZeitraum.Value.Month;
            int selectedYear = dtpFilterZeitraum.Value.Year;
            // Read from the database for the same reason as in the mail handler: a previous export
            // may have cleared the form's DataSet.
            ErfassungszeitraumDataSet.MandantRow mandant = this.mandantTableAdapter.GetDataByMandantenID(_mandantenID).FindByMandantenID(_mandantenID);
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "DAT-Dateien (*.dat)|*.dat|Alle Dateien (*.*)|*.*";
            // Pads the month to two digits, e.g. 3 becomes "03", so the proposed name is
            // BeraterNr_MandantenNr_Year_03.
            string selectedMonthString = selectedMonth < 10 ? "0" + selectedMonth.ToString() : selectedMonth.ToString();
            dialog.FileName = mandant.BeraterNr + "_" + mandant.MandantenNr + "_" + selectedYear + "_" + selectedMonthString;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The designer disables tbFilename, so this dialog is the only way to set the
                // export path.
                tbFilename.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Returns false after showing a message for the first failed check, in this order: nothing
        /// ticked, unreleased rows ticked, password too short, no file name. Returns true once the
        /// file is written and the database is updated.
        /// </summary>
        private bool SaveFile()
        {
            string pass = tbVerschluesselungswort.Text;
            string filename = tbFilename.Text;
            DataRow[] mAusgewaehlt = erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Select("Selected = true");
            if (mAusgewaehlt.Length < 1)
            {
                MessageBox.Show("Sie haben keine Stundenerfassung zum Exportieren ausgewählt.\nBitte selektieren Sie mindestens eine freigegebene Stundenerfassung.");
                return false;
            }
            // Any ticked row whose Freigegeben is false or empty (no period this month) blocks the
            // whole export.
            DataRow[] mAusgewaehltNichtFreigegeben = erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Select("Selected = true and IsNull(Freigegeben, false) = false");
            if (mAusgewaehltNichtFreigegeben.Length != 0)
            {
                MessageBox.Show("Sie haben Zeiterfassungen ausgewählt, die nicht freigegeben wurden.\nBitte geben Sie die gewünschten Zeiterfassungen zunächst frei.");
                return false;
            }
            // At least six characters: "abcde" is refused, "abcdef" passes.
            if (pass.Length < 6)
            {
                MessageBox.Show("Ihr Verschlüsselungswort ist nicht sicher genug, bitte geben Sie mindestens 6 Zeichen ein.");
                return false;
            }
            if (string.IsNullOrEmpty(filename))
            {
                MessageBox.Show("Bitte wählen Sie einen Dateinamen.");
                return false;
            }
            // Drops the working period, day and break rows that the release and reset handlers may
            // have loaded into the form's DataSet.
            erfassungszeitraumDataSet.Arbeitszeitraum.Rows.Clear();
            erfassungszeitraumDataSet.Arbeitstag.Rows.Clear();
            erfassungszeitraumDataSet.Pause.Rows.Clear();
            // A separate DataSet holds exactly what goes into the file: client-wide tables filled
            // for the whole client, per-period tables merged per ticked row.
            ErfassungszeitraumDataSet dsExport = new ErfassungszeitraumDataSet();
            this.mandantTableAdapter.FillByMandantenID(dsExport.Mandant, _mandantenID);
            this.versionTableAdapter.Fill(dsExport.Version);
            this.ausfallschluesselTableAdapter.FillByMandantenID(dsExport.Ausfallschluessel, _mandantenID);
            this.standardArbeitszeitTableAdapter.FillByMandantenID(dsExport.StandardArbeitszeit, _mandantenID);
            this.standardPauseTableAdapter.FillByMandantenID(dsExport.StandardPause, _mandantenID);
            foreach (ErfassungszeitraumDataSet.MitarbeiterFuerZeitraumRow row in erfassungszeitraumDataSet.MitarbeiterFuerZeitraum)
            {
                if (row.Selected)
                {
                    // Each GetData call returns a new table, and Merge adds its rows to what
                    // earlier iterations collected.
                    dsExport.Mitarbeiter.Merge(this.mitarbeiterTableAdapter.GetDataByPersID(row.PersID));
                    dsExport.Arbeitszeitraum.Merge(this.arbeitszeitraumTableAdapter.GetDataByArbeitszeitraumID(row.ArbeitszeitraumID));
                    dsExport.Arbeitstag.Merge(this.arbeitstagTableAdapter.GetDataByArbeitszeitraumID(row.ArbeitszeitraumID));
                    dsExport.Pause.Merge(this.pauseTableAdapter.GetDataByArbeitszeitraumID(row.ArbeitszeitraumID));
                }
            }
            // Empties the grid before the file is written, so after a later failure the user sees
            // an empty list.
            erfassungszeitraumDataSet.MitarbeiterFuerZeitraum.Clear();
            // alle IstDatensaetze auf false setzen, damit das Projekt sie als noch nicht exportiert ansieht
            foreach (ErfassungszeitraumDataSet.ArbeitszeitraumRow row in dsExport.Arbeitszeitraum)
            {
                row.Exportiert = false;
            }

            // If writing throws, the method exits before any Exportiert flag reaches the database
            // and before the XML list is replaced.
            Verschlusselung.SetDataSet(filename, dsExport, pass);

            // alle IstDatensaetze auf true setzen, da sie erfolgreich exportiert wurden
            List<Guid> selectedEmployees = new List<Guid>();
            // Runs only after the write returned. It sets the flag in the in-memory copy and
            // collects one employee ID per exported period.
            foreach (ErfassungszeitraumDataSet.ArbeitszeitraumRow row in dsExport.Arbeitszeitraum)
            {
                row.Exportiert = true;
                selectedEmployees.Add(row.FK_PersID);
            }
            // Persists the Exportiert flags through the period adapter, using the export copy's
            // rows.
            this.arbeitszeitraumTableAdapter.Update(dsExport.Arbeitszeitraum);
            // Clears the whole form DataSet, which is why the mail and browse handlers reread the
            // client row from the database.
            erfassungszeitraumDataSet.Clear();

            try
            {
                // Replaces the stored list with this export's employees for preselection next
                // time. A write failure is ignored, and the export still counts as successful.
                XmlHandler.WriteXmlToFile<Guid>(Path.Combine(Settings.Default.DataPath, string.Format(KONSTANTEN.EXPORTED_EMPLOYEES_FILE, _mandantenID)), selectedEmployees);
            }
            catch { }
            
            return true;
        }
    }
}
