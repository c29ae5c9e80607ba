/*
 * Info window of the ? menu: program name, the version of the program's assembly and an OK button.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
    public class frmInfo : Form
    {
        public frmInfo()
        {
            Label lInfo = new Label();
            lInfo.AutoSize = true;
            lInfo.Location = new Point(12, 12);
            // The version is read at run time from the assembly's name; the "\n" breaks split the
            // label into a name line, a blank line and a version line.
            lInfo.Text = "Stundenerfassung\n\nVersion " + Assembly.GetExecutingAssembly().GetName().Version;

            Button bOK = new Button();
            bOK.DialogResult = DialogResult.OK;
            bOK.Location = new Point(117, 80);
            bOK.Text = "OK";
            // With ShowDialog, the DialogResult alone closes the form; Close also ends a window
            // opened with Show.
            bOK.Click += (sender, e) => Close();

            AcceptButton = bOK;
            ClientSize = new Size(204, 115);
            Controls.Add(lInfo);
            Controls.Add(bOK);
            // The window has a fixed size, and the controls sit at absolute positions inside it.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Info";
        }
    }
}
