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
    }
}
