/*
 * Stand-in for the published WinForms sample "DataGridViewCustomColumn" (MaskedTextBoxColumn and
 * MaskedTextBoxCell), written from its callers and the WinForms docs on custom DataGridView cells:
 * a text column whose cells edit through a MaskedTextBox with the column's Mask. The value a cell
 * receives is the text as typed, with the mask's literals (for mask 00:00 e.g. "07:30", or "7 :" when only a 7 was typed).
 */
using System;
using System.Windows.Forms;

namespace Microsoft.Samples.Windows.Forms.DataGridViewCustomColumn
{
    public class MaskedTextBoxColumn : DataGridViewColumn
    {
        public MaskedTextBoxColumn() : base(new MaskedTextBoxCell()) { }

        /// <summary>Mask of the editing MaskedTextBox, e.g. "00:00"; null or empty edits without a mask.</summary>
        public string Mask { get; set; }
    }

    public class MaskedTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(MaskedTextBoxEditingControl); }
        }

        // The grid has already created the editing control from EditType. The text box cell's own
        // initialization is not called: under Mono it swaps in a plain TextBox editing control.
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            MaskedTextBoxColumn column = OwningColumn as MaskedTextBoxColumn;
            MaskedTextBoxEditingControl control = (MaskedTextBoxEditingControl)DataGridView.EditingControl;
            control.Mask = column == null || column.Mask == null ? String.Empty : column.Mask;
            control.EditingControlFormattedValue = initialFormattedValue;
            control.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
        }
    }

    internal class MaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        private bool settingValue;
        private object initialValue;

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursors.IBeam; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        // Setting the cell's value is no user change, so the grid is not told the cell is dirty.
        public object EditingControlFormattedValue
        {
            get { return Text; }
            set
            {
                initialValue = value;
                settingValue = true;
                Text = value as string ?? String.Empty;
                settingValue = false;
                EditingControlValueChanged = false;
                SelectAll();
            }
        }

        // Mono's grid commits on every end of edit; an untouched cell gives back its old value
        // instead of the empty mask (e.g. "  :").
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlValueChanged ? Text : initialValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        // Keys that move the caret inside the text stay with the box; the rest go to the grid.
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll) SelectAll();
        }

        // a full mask takes no typed digit unless the text is selected, so entering the cell selects it
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            SelectAll();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingValue || EditingControlDataGridView == null) return;
            EditingControlValueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
