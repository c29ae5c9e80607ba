using System;
using System.Linq;
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Custom_Controls
{
    public class ZeiterfassungDataGridView : DataGridView
    {
        public delegate void CopyRow(int rowIndex);
        public event CopyRow CopyRowEvent;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Oemplus || keyData == Keys.Add)
            {
                if (CopyRowEvent != null && this.CurrentRow != null)
                {
                    this.CopyRowEvent(this.CurrentRow.Index);
                    return this.ProcessDownKey(Keys.Down);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // Mono entfernt markierte Zeilen mit Entf, ohne UserDeletingRow auszulösen
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && this.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in this.SelectedRows.Cast<DataGridViewRow>().ToList())
                {
                    DataGridViewRowCancelEventArgs args = new DataGridViewRowCancelEventArgs(row);
                    this.OnUserDeletingRow(args);
                    if (!args.Cancel) this.Rows.Remove(row);
                }
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }
    }
}
