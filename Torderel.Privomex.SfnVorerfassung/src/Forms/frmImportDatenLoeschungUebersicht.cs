/*
 * Shows, before a master-data import is saved, the local holidays and holiday types that the
 * import deletes. OK goes on with the import, Abbrechen returns Cancel and the caller discards the
 * import's changes.
 */
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
	public partial class frmImportDatenLoeschungUebersicht : Form
	{
		public frmImportDatenLoeschungUebersicht(HelperDataSet.LoeschProtokollDataTable protokollDT)
		{
			InitializeComponent();
			dgvProtokoll.DataSource = protokollDT;
		}
	}
}
