/*
 * Time-entry grid that turns the plus keys into a request to copy the current row. For Delete, it
 * asks the UserDeletingRow handlers about each selected row before the base grid removes any.
 */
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
            // Only the bare key matches; with Shift or Ctrl held, keyData carries modifier flags
            // and the key falls through to the base grid.
            if (keyData == Keys.Oemplus || keyData == Keys.Add)
            {
                if (CopyRowEvent != null && this.CurrentRow != null)
                {
                    this.CopyRowEvent(this.CurrentRow.Index);
                    // After the copy is requested, the cursor moves one row down, for example from
                    // row 3 to row 4.
                    return this.ProcessDownKey(Keys.Down);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // Mono entfernt markierte Zeilen mit Entf, ohne UserDeletingRow auszulösen: hier vorher auslösen
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && this.SelectedRows.Count > 0)
            {
                // ToList takes a snapshot, because deselecting a cancelled row changes
                // SelectedRows during the loop.
                foreach (DataGridViewRow row in this.SelectedRows.Cast<DataGridViewRow>().ToList())
                {
                    DataGridViewRowCancelEventArgs args = new DataGridViewRowCancelEventArgs(row);
                    this.OnUserDeletingRow(args);
                    // eine abgelehnte Zeile bleibt stehen
                    if (args.Cancel) row.Selected = false;
                }
                // If every selected row was cancelled, nothing is left to delete, so the key is
                // consumed here. Otherwise the base grid removes the rows that are still selected.
                if (this.SelectedRows.Count == 0) return true;
            }
            return base.ProcessDataGridViewKey(e);
        }
    }
}
