/*
 * Modal password prompt: OK returns the typed text through Verschluesselungswort, and Abbrechen
 * returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
	public partial class frmPasswort : Form
	{
		public string Verschluesselungswort
		{
			get
			{
				return tbVerschluesselung.Text;
			}
		}
		public frmPasswort()
		{
			InitializeComponent();
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
