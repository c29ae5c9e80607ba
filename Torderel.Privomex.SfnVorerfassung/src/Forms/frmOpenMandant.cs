/*
 * Shows the locally stored clients in a grid and lets the user open one, after a permission check,
 * by passing its ID to the main time-recording form. The import button decrypts a chosen file with
 * a password and turns it into a typed StandardwerteDataSet through a temporary XML file. It stops
 * if the data version is older or if any client in the file fails the permission check. It then
 * reconciles the file with the local tables: it aligns the client ID, copies imported values onto
 * existing employees and absence codes, and removes local holidays that the file lacks. Only then
 * are the remaining imported rows merged and saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung.Objects;
using Torderel.Privomex.SfnVorerfassung.Security;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
	public partial class frmOpenMandant : Form
	{
		/// <summary>
		/// Receives the selected client's ID in OpenMandant; this form never reads anything back
		/// from it.
		/// </summary>
		private ZeiterfassungForm _zeiterfassungForm;
		/// <summary>
		/// Holds the decrypted data only between WriteXml and ReadXml in the import handler and is
		/// deleted right after reading.
		/// </summary>
		private string tempFile = Path.GetTempPath() + "\\tempZE.xml";
		private HelperDataSet.LoeschProtokollDataTable protokollDT = new HelperDataSet.LoeschProtokollDataTable();
		private IamSecurityDbHelper iamSecurityDbHelper;

		public frmOpenMandant(ZeiterfassungForm zeiterfassungForm, IamSecurityDbHelper iamSecurityDbHelper)
		{
			InitializeComponent();
			this._zeiterfassungForm = zeiterfassungForm;
			this.iamSecurityDbHelper = iamSecurityDbHelper;
		}

		/// <summary>
		/// Fills every table before the reflective call below, so that the call gets an already
		/// loaded Mandant table.
		/// </summary>
		private void frmOpenMandant_Load(object sender, EventArgs e)
		{
			this.ReloadAll();

            // The type and its methods are only looked up when the entry assembly has this exact
            // name, so other hosts skip this step entirely.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
            if (assembly.GetName().Name.Equals(KONSTANTEN.STUNDENERFASSUNG_ZUSCHLAGSERMITTLUNG))
            {
                Type nukoSecurityType = assembly.GetType("SFN_Tool.NukoSecurity");
                object nukoSecurity = nukoSecurityType.GetMethod("GetInstance").Invoke(null, null);
                var methodInfo = nukoSecurityType.GetMethod("MandantenAbgleich");
                methodInfo.Invoke(nukoSecurity, new object[] {
                    this.standardwerteDataSet.Mandant
                });
            }
        }

		/// <summary>
		/// The button is also the form's CancelButton with DialogResult Cancel, so the dialog
		/// reports Cancel to its caller.
		/// </summary>
		private void bAbbrechen_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void bImportStammdaten_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "DAT-Dateien (*.dat)|*.dat|Alle Dateien (*.*)|*.*";

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				string filename = dlg.FileName;
				frmPasswort frm = new frmPasswort();

				if (frm.ShowDialog() != DialogResult.OK)
					return;

				string sVerschluesselungswort = frm.Verschluesselungswort;

                System.Data.DataSet NewDS;

				try
				{
					// Any failure here, whatever its cause, ends the import with the same message
					// and leaves the local data untouched.
					NewDS = Verschlusselung.GetDataSet(filename, sVerschluesselungswort);
				}
				catch
				{
					MessageBox.Show("Fehler beim entschlüsseln der Datei.\nBitte überprüfen Sie, ob Sie die richtige Datei ausgewählt haben, Ihr Passwort korrekt ist und die Datei nicht zwischenzeitlich manipuliert wurde.", "Dateiimport", MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					return;
				}

				// The round trip through XML copies the untyped result into the typed dataset, so
				// the typed row classes and Find methods can be used below.
				NewDS.WriteXml(tempFile);

				StandardwerteDataSet ds = new StandardwerteDataSet();
				ds.ReadXml(tempFile);
				System.IO.File.Delete(tempFile);

                try
                {
                    // Only the first Version row is compared; an empty table throws and is
                    // reported by the catch below. An older file stops the import, while a newer
                    // one only warns and continues.
                    if (ds.Version[0].DbVersionTool < standardwerteDataSet.Version[0].DbVersionTool)
                    {
                        MessageBox.Show("Die Version der importierten Daten ist alt und kann mit dieser Stundenerfassung nicht eingelesen werden.", "Dateiimport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (ds.Version[0].DbVersionTool > standardwerteDataSet.Version[0].DbVersionTool)
                    {
                        MessageBox.Show("Die Version der importierten Daten ist neuer als die aktuelle Stundenerfassung. U. U. werden die Daten nicht richtig eingelesen.\nBitte fordern Sie eine aktuelle Version der Stundenerfassung an.", "Dateiimport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // One client without permission cancels the whole import before any local row
                    // has been changed.
                    foreach (StandardwerteDataSet.MandantRow mandantRow in ds.Mandant)
                    {

                        if (!this.iamSecurityDbHelper.CheckIamByMandantRow(mandantRow))
                        {
                            MessageBox.Show(this, "Sie haben für mindestens einen in der Importdatei enthaltenen Mandanten keine Berechtigung.\r\n\r\nDer Import wird abgebrochen. \r\n\r\n» Wenden Sie sich an den Administrator des Rechtesystems.", "Dateiimport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "Dateiimport", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

				// MergeMandant must run first: it may change the local client's ID, save, and
				// reload all tables, and that reload discards any pending changes. The later steps
				// select local rows by the imported client ID. An import without a Mandant row
				// throws in each step and ends here.
				try
				{
					protokollDT.Clear();
					this.MergeMandant(ds);
					this.MergeMitarbeiter(ds);
					this.MergeAusfallschluessel(ds);
					this.RemoveOldFeiertag(ds);
					this.RemoveOldFeiertagart(ds);
				}
				catch
				{
					MessageBox.Show("Fehler beim lesen der Datei.\nBitte überprüfen Sie, ob Sie die richtige Datei ausgewählt haben, Ihr Passwort korrekt ist und die Datei nicht zwischenzeitlich manipuliert wurde.", "Dateiimport", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// If the user cancels this overview, all unsaved changes that the reconciliation
				// steps made are rolled back and nothing is written.
				if (protokollDT.Rows.Count > 0)
				{
					frmImportDatenLoeschungUebersicht frm2 = new frmImportDatenLoeschungUebersicht(protokollDT);
					if (frm2.ShowDialog() != DialogResult.OK)
					{
						standardwerteDataSet.RejectChanges();
						return;
					}
				}

				// The first save writes the updates and deletions made by the reconciliation
				// steps. Merge then brings in the imported rows that are still left, and a second
				// save writes them.
				this.tableAdapterManager.UpdateAll(standardwerteDataSet);
				this.standardwerteDataSet.Merge(ds);

				if (!standardwerteDataSet.HasErrors)
				{
                    this.tableAdapterManager.UpdateAll(standardwerteDataSet);
				}
				else
				{
					// This undoes only what is still unsaved; the changes written by the first
					// UpdateAll above stay in the database.
					standardwerteDataSet.RejectChanges();
				}
			}
		}

		/// <summary>
		/// Matches the imported client to a local one by BeraterNr, MandantenNr and Anwendung. Only
		/// the first imported client row is used. If no local client matches, nothing happens here
		/// and the client is later added by Merge.
		/// </summary>
		private void MergeMandant(StandardwerteDataSet NewDS)
		{
			StandardwerteDataSet.MandantRow newMandantRow = (StandardwerteDataSet.MandantRow)NewDS.Mandant.Rows[0];
			StandardwerteDataSet.MandantRow mandantRow = standardwerteDataSet.Mandant.FindByBeraterAndMandant(newMandantRow.BeraterNr, newMandantRow.MandantenNr, newMandantRow.Anwendung);

			if (mandantRow != null && mandantRow.MandantenID != newMandantRow.MandantenID)
			{
				mandantRow.MandantenID = newMandantRow.MandantenID;
				// The changed ID is saved and then reloaded at once, so the following steps see
				// the local data under the imported ID.
				tableAdapterManager.UpdateAll(standardwerteDataSet);
				this.ReloadAll();
			}
		}

		/// <summary>
		/// Clear drops every row, including pending changes, before each table is filled again from
		/// the database.
		/// </summary>
		private void ReloadAll()
		{
			this.standardwerteDataSet.Clear();
			this.mandantTableAdapter.Fill(this.standardwerteDataSet.Mandant);
			this.konfigurationsgruppenTableAdapter.Fill(this.standardwerteDataSet.Konfigurationsgruppen);
			this.mitarbeiterTableAdapter.Fill(this.standardwerteDataSet.Mitarbeiter);
			this.ausfallschluesselTableAdapter.Fill(this.standardwerteDataSet.Ausfallschluessel);
			this.standardArbeitszeitTableAdapter.Fill(this.standardwerteDataSet.StandardArbeitszeit);
			this.standardPauseTableAdapter.Fill(this.standardwerteDataSet.StandardPause);
			this.feiertagartTableAdapter.Fill(this.standardwerteDataSet.Feiertagart);
			this.feiertagTableAdapter.Fill(this.standardwerteDataSet.Feiertag);
			this.versionTableAdapter.Fill(this.standardwerteDataSet.Version);
		}

		private void dgvMandanten_DoubleClick(object sender, EventArgs e)
		{
			this.OpenMandant();
		}

		/// <summary>
		/// Does nothing when no row is selected; with several rows selected, only the first in
		/// SelectedRows counts.
		/// </summary>
		private void OpenMandant()
		{

			if (dgvMandanten.SelectedRows.Count < 1)
				return;

			DataGridViewRow row = dgvMandanten.SelectedRows[0];

			// The hidden MandantenID column holds the client's key.
			Guid mandantenId = (Guid)dgvMandanten[MandantenID.Index, row.Index].Value;

            if (!this.iamSecurityDbHelper.CheckObById(mandantenId, this.standardwerteDataSet.Mandant))
            {
                MessageBox.Show(this, "Sie haben keine Berechtigung  den ausgewählten Mandanten zu öffnen. \r\n\r\n» Wenden Sie sich an den Administrator des Rechtesystems.", "Stundenerfassung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this._zeiterfassungForm.MandantenID = mandantenId;
			// Setting DialogResult tells the caller that a client was chosen, unlike the Cancel
			// path.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// For each local employee of the imported client, it looks up the imported row with the
		/// same PersNr and copies its values over. Name and Vorname are kept when the imported
		/// value is null; all other copied fields are always overwritten.
		/// </summary>
		private void MergeMitarbeiter(StandardwerteDataSet NewMitarbeiterDS)
		{
			StandardwerteDataSet.MandantRow newMandantRow = (StandardwerteDataSet.MandantRow)(NewMitarbeiterDS.Mandant.Rows[0]);
			StandardwerteDataSet.MitarbeiterRow[] mitarbeiterRows = (StandardwerteDataSet.MitarbeiterRow[])standardwerteDataSet.Mitarbeiter.Select("FK_MandantenID = '" + newMandantRow.MandantenID + "'");

			foreach (StandardwerteDataSet.MitarbeiterRow row in mitarbeiterRows)
			{
				StandardwerteDataSet.MitarbeiterRow NewMitarbeiterRow = NewMitarbeiterDS.Mitarbeiter.FindByPersNr(row.PersNr);

				if (NewMitarbeiterRow != null)
				{
					row.PersID = NewMitarbeiterRow.PersID;

					if (!NewMitarbeiterRow.IsNameNull())
					{
						row.Name = NewMitarbeiterRow.Name;
					}

					if (!NewMitarbeiterRow.IsVornameNull())
					{
						row.Vorname = NewMitarbeiterRow.Vorname;
					}

					row.Soll_Jan = NewMitarbeiterRow.Soll_Jan;
					row.Soll_Feb = NewMitarbeiterRow.Soll_Feb;
					row.Soll_Maerz = NewMitarbeiterRow.Soll_Maerz;
					row.Soll_April = NewMitarbeiterRow.Soll_April;
					row.Soll_Mai = NewMitarbeiterRow.Soll_Mai;
					row.Soll_Juni = NewMitarbeiterRow.Soll_Juni;
					row.Soll_Juli = NewMitarbeiterRow.Soll_Juli;
					row.Soll_Aug = NewMitarbeiterRow.Soll_Aug;
					row.Soll_Sep = NewMitarbeiterRow.Soll_Sep;
					row.Soll_Okt = NewMitarbeiterRow.Soll_Okt;
					row.Soll_Nov = NewMitarbeiterRow.Soll_Nov;
					row.Soll_Dez = NewMitarbeiterRow.Soll_Dez;

					row.FK_KonfigurationsgruppenID = NewMitarbeiterRow.FK_KonfigurationsgruppenID;

					// The imported row was added by ReadXml, so Delete removes it outright. It is
					// therefore not merged again later, and only imported employees without a
					// local match are added by Merge.
					NewMitarbeiterRow.Delete();
				}
			}
		}

        /// <summary>
        /// Works like MergeMitarbeiter but matches absence codes by Kennung and copies the
        /// description, the flags and the ID. The matched imported rows are removed so that only
        /// new codes are merged.
        /// </summary>
        private void MergeAusfallschluessel(StandardwerteDataSet NewAusfallschluesselDS)
        {
            StandardwerteDataSet.MandantRow newMandantRow = (StandardwerteDataSet.MandantRow)(NewAusfallschluesselDS.Mandant.Rows[0]);

            StandardwerteDataSet.AusfallschluesselRow[] oldAusfallschluesselRows = (StandardwerteDataSet.AusfallschluesselRow[])standardwerteDataSet.Ausfallschluessel.Select(
                $"{standardwerteDataSet.Ausfallschluessel.FK_MandantenIDColumn.ColumnName} = '{newMandantRow.MandantenID}'");

            foreach (StandardwerteDataSet.AusfallschluesselRow oldRow in oldAusfallschluesselRows)
            {

                StandardwerteDataSet.AusfallschluesselRow newRow = NewAusfallschluesselDS.Ausfallschluessel.FindByKennung(oldRow.Kennung);

                if (newRow != null)
                {
                    oldRow.Bezeichnung = newRow.Bezeichnung;
                    oldRow.Pflichtschluessel = newRow.Pflichtschluessel;
                    oldRow.AusfallschluesselID = newRow.AusfallschluesselID;
                    oldRow.Ueberstundenrelevant = newRow.Ueberstundenrelevant;

                    newRow.Delete();
                }
            }
        }

        /// <summary>
        /// The client's holidays are read freshly from the database, not from the dataset. Example:
        /// local holidays A and B, imported A and C, so B is deleted here, and A and C arrive
        /// through Merge.
        /// </summary>
        private void RemoveOldFeiertag(StandardwerteDataSet NewFeiertageDS)
		{
			StandardwerteDataSet.MandantRow newMandantRow = (StandardwerteDataSet.MandantRow)(NewFeiertageDS.Mandant.Rows[0]);
			StandardwerteDataSet.FeiertagDataTable feiertagDataTable = feiertagTableAdapter.GetDataByMandantenID(newMandantRow.MandantenID);

			foreach (StandardwerteDataSet.FeiertagRow feiertagRow in feiertagDataTable.Rows)
			{
				if (NewFeiertageDS.Feiertag.FindByFeiertagID(feiertagRow.FeiertagID) == null)
				{
					protokollDT.AddLoeschProtokollRow("Feiertag", feiertagRow.Datum.ToShortDateString() + (feiertagRow.IsBezeichnungNull() ? "" : " " + feiertagRow.Bezeichnung));
					standardwerteDataSet.Feiertag.FindByFeiertagID(feiertagRow.FeiertagID).Delete();
				}
			}
		}

		/// <summary>
		/// Deletes the client's local holiday types whose FeiertagartID does not appear in the
		/// import; imported types are kept for the later Merge.
		/// </summary>
		private void RemoveOldFeiertagart(StandardwerteDataSet NewFeiertagartenDS)
		{
			StandardwerteDataSet.MandantRow newMandantRow = (StandardwerteDataSet.MandantRow)(NewFeiertagartenDS.Mandant.Rows[0]);
			StandardwerteDataSet.FeiertagartRow[] feiertagartRows = (StandardwerteDataSet.FeiertagartRow[])standardwerteDataSet.Feiertagart.Select("FK_MandantID = '" + newMandantRow.MandantenID + "'");

			foreach (StandardwerteDataSet.FeiertagartRow row in feiertagartRows)
			{
				if (NewFeiertagartenDS.Feiertagart.FindByFeiertagartID(row.FeiertagartID) == null)
				{
					protokollDT.AddLoeschProtokollRow("Feiertagart", row.IsBezeichnungNull() ? "" : row.Bezeichnung);
					row.Delete();
				}
			}
		}

		private void bOpenMandant_Click(object sender, EventArgs e)
		{
			this.OpenMandant();
		}
	}
}
