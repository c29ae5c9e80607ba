using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Custom_Controls
{
    /// <summary>
    /// This control extends the ComboBox. It provides a SelectedIndexChanging event, which is only triggered by events directly related to user actions.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public event CancelEventHandler SelectedIndexChanging;

        /// <summary>
        /// Using this property instead of ComboBox.SelectedIndex is recommend. It returns the SelectedIndex including direct modifications.
        /// </summary>
        [Browsable(false)]
        public int LastAcceptedSelectedIndex { get; private set; }

        public ComboBoxEx()
            : base()
        {
            this.LastAcceptedSelectedIndex = -1;
        }

        /// <summary>
        /// Occurs when the selected index is about to change.
        /// </summary>
        /// <param name="e"></param>
        protected void OnSelectedIndexChanging(CancelEventArgs e)
        {
            if (this.SelectedIndexChanging != null)
            {
                this.SelectedIndexChanging(this, e);
            }
        }

        /// <summary>
        /// Overrides the inherited OnSelectedIndexChanges-handler. Triggers a SelectedIndexChanging event if it has not been triggered since the combo boxes last
        /// accepted commit (setting a SelectedIndex directly also counts as commit). SelectedIndexChanging provides the ability to cancel the entire change,
        /// add additional processing steps and post changes to the index.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.LastAcceptedSelectedIndex != this.SelectedIndex)
            {
                CancelEventArgs args = new CancelEventArgs();
                this.OnSelectedIndexChanging(args);
                if (!args.Cancel)
                {
                    this.LastAcceptedSelectedIndex = this.SelectedIndex;
                    base.OnSelectedIndexChanged(e);
                }
                else
                {
                    this.SelectedIndex = this.LastAcceptedSelectedIndex; //revert currently discarded changes
                }
            }
        }
    }
}
