/*
 * Shows one client's monthly time entry in a tabbed window, alongside tabs for working-time
 * models, staff and absence codes, and runs import plugins against the open client. The
 * constructor stores the client id and an IAM helper and writes the connection string, config path
 * and data path into application settings before the designer components are built. On load,
 * plugins from the Plugins folder are added to the Extras menu, the month picker is set to the
 * first of the current month, and master data is loaded; labels are then bound to the period
 * totals and the current model. Switching to the entry tab validates the working-time models and
 * saves staff, and closing runs SwitchZeiterfassung and can be cancelled. The shared flags isDirty
 * and prohibidErrors record unsaved grid edits and whether grid data errors stay silent.
 */
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung.Custom_Controls;
using Torderel.Privomex.SfnVorerfassung.Objects;
using Microsoft.Samples.Windows.Forms.DataGridViewCustomColumn;
using Torderel.Privomex.SfnVorerfassung.Interfaces;
using System.Reflection;
using Torderel.Privomex.SfnVorerfassung.Plugin;
using Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters;
using ArbeitstagTableAdapter = Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.ArbeitstagTableAdapter;
using PauseTableAdapter = Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.PauseTableAdapter;
using ArbeitszeitraumTableAdapter = Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.ArbeitszeitraumTableAdapter;

namespace Torderel.Privomex.SfnVorerfassung.Forms
{
    #region Klassendeklaration

    // ReSharper disable ArrangeThisQualifier
    public partial class ZeiterfassungForm : Form
    {
        #region Membervariablen

        private const int BemerkungMaxInputLength = 80;

        /// <summary>
        /// Built from the IIamService passed to the constructor; before a plugin import runs, it
        /// checks that the user has rights for the open client's Mandant row.
        /// </summary>
        private IamSecurityDbHelper iamSecurityDbHelper;
        private DataGridViewPrinter dgvPrinter; // drucken
        private StandardwerteDataSet.MitarbeiterRow currentMitarbeiter;
        private Guid arbeitsZeitraumId;
        /// <summary>
        /// When true, standardArbeitszeitDataGridView_DataError shows no message and does not
        /// rethrow. It is only set at the end of FormClosing, so data errors raised while the form
        /// tears down stay silent.
        /// </summary>
        private bool prohibidErrors;
        /// <summary>
        /// Set once in the constructor. When true, Load hides client switching, help and export,
        /// removes the staff, absence-code and model tabs, and passes false to LoadStammdaten.
        /// </summary>
        private bool _isNestedApplication;
        /// <summary>
        /// Set to true whenever the entry grid is changed here: after standard values are applied
        /// or a day row is copied.
        /// </summary>
        private bool isDirty;
        private PrintAction printAction;

        // ---- ACHTUNG ------ diese Variable muss soange hier bleiben, bis die Zeitvorerfassung als einzelnes Programm aufgeführt wird
        public Guid MandantenID{set{mandantenID = value;}get{ return mandantenID;}}
        /// <summary>
        /// Guid.Empty means no client is open; FormClosing then closes without the save prompt. The
        /// value is also handed to Zeitwirtschaftschnittstelle when a plugin runs.
        /// </summary>
        private Guid mandantenID = Guid.Empty;

        private DateTime currentZeitraum = DateTime.MinValue;
        private StandardwerteDataSet.FeiertagDataTable feiertageFuerAktuelleGruppe = new StandardwerteDataSet.FeiertagDataTable();
        
        #endregion

        #region Steuerelemente

        private IContainer components;
        private StandardwerteDataSet standardwerteDataSet;
        private TabControl tc_Zeitvorerfassung;
        private TabPage tp_Erfassung;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabel_Zeiterfassung;
        private ToolStripStatusLabel StatusLabelZeiterfassung;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private BindingSource standardArbeitszeitBindingSource;
        private StandardArbeitszeitTableAdapter standardArbeitszeitTableAdapter;
        private ErfassungszeitraumDataSet erfassungszeitraumDataSet;
        private ArbeitstagTableAdapter arbeitstagTableAdapter;
        private PauseTableAdapter pauseTableAdapter;
        private ArbeitszeitraumTableAdapter arbeitszeitraumTableAdapter;
        private BindingSource standardPauseBindingSource;
        private StandardPauseTableAdapter standardPauseTableAdapter;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn Selected;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn Von;
        private DataGridViewTextBoxColumn Bis;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private MaskedTextBoxColumn maskedTextBoxColumn1;
        private MaskedTextBoxColumn maskedTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private MaskedTextBoxColumn maskedTextBoxColumn3;
        private MaskedTextBoxColumn maskedTextBoxColumn4;
        private DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn bezeichnungDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mandantToolStripMenuItem;
        private ToolStripMenuItem mandantWechselnToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem benutzerhandbuchToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private MitarbeiterTableAdapter mitarbeiterTableAdapter;
        private MandantTableAdapter mandantTableAdapter;
        private BindingSource mitarbeiterBindingSource;
        private AusfallschluesselTableAdapter ausfallschluesselTableAdapter;
        private ToolStripMenuItem zeiterfassungenExportierenToolStripMenuItem;
        private TabPage tp_Ausfallschluessel;
        private DataGridView dgvAusfallschluessel;
        private FeiertagTableAdapter feiertagTableAdapter;
        private PrintDocument printDocument;
        private BindingSource mitarbeiterUebersichtBindingSource;
        private ToolStripMenuItem extrasToolStripMenuItem;
        private BindingSource saAuswahlBindingSource;
        private BindingSource asZeiterfassungBindingSource;
        private BindingSource standardwerteAusfallschluesselBindingSource;
        private ToolStripMenuItem ansichtToolStripMenuItem;
        private ToolStripMenuItem kostenstelToolStripMenuItem;
        private ToolStripMenuItem überstundenToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanelStandardwerte;
        private Label label_Arbeitszeitmodelle;
        private DataGridView standardPauseDataGridView;
        private DataGridView standardArbeitszeitDataGridView;
        private Label label_StandardwertePausen;
        private DataGridView dgvMitarbeiter;
        private TabPage tp_AzModelle;
        private TabPage tp_Mitarbeiter;
        private BindingSource standardwerteAuswahlAusfallschluesselBindingSource;
        private BindingSource ausfallschluesselBindingSource;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn bezeichnungDataGridViewTextBoxColumn2;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn fKMandantenIDDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private MaskedTextBoxColumn spZeitVonColumn;
        private MaskedTextBoxColumn spZeitBisColumn;
        private DataGridViewTextBoxColumn bezeichnungDataGridViewTextBoxColumn4;
        private DataGridViewComboBoxColumn fKAusfallschluesselDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn StandardwerteKostenstelleColumn;
        private MaskedTextBoxColumn saVonColumn;
        private MaskedTextBoxColumn saBisColumn;
        private DataGridViewCheckBoxColumn montagDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn dienstagDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn mittwochDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn donnerstagDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn freitagDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn samstagDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn sonntagDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn fKMandantenIDDataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn StandardArbeitszeitID;
        private Label labelMitarbeiter;
        private FeiertagartTableAdapter feiertagartTableAdapter;
        private KonfigurationsgruppenTableAdapter konfigurationsgruppenTableAdapter;
        private DataGridViewTextBoxColumn persNrDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vornameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollJanDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollFebDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollMaerzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollAprilDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollMaiDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollJuniDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollJuliDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollAugDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollSepDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollOktDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollNovDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sollDezDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn fKMandantenIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn persNrMitNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn persIDDataGridViewTextBoxColumn;
        private GroupBox groupBox2;
        private GroupBox gbErfassungStandardwerte;
        private DataGridView StandardZeitenDataGV;
        private DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn bezeichnungDataGridViewTextBoxColumn1;
        private DataGridViewComboBoxColumn fKAusfallschluesselDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kostenstelleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vonDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bisDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn montagDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn dienstagDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mittwochDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn donnerstagDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn freitagDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn samstagDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn sonntagDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn fKMandantenIDDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn standardArbeitszeitIDDataGridViewTextBoxColumn;
        private Button b_StandardWerteUebernehmen;
        private Label arbeitszeitmodellLabel;
        private Label labelFreigegeben;
        private Button bFreigeben;
        private ComboBoxEx comboPersNr;
        private Label label1;
        private Label label2;
        private DateTimePicker dtpZeitraum;
        private GroupBox groupBox1;
        private ZeiterfassungDataGridView dataGV_Zeiterfassung;
        private DataGridViewButtonColumn AddRowColumn;
        private DataGridViewTextBoxColumn DatumColumn;
        private DataGridViewTextBoxColumn WochentagColumn;
        private DataGridViewComboBoxColumn Ausfallschluessel;
        private DataGridViewTextBoxColumn KSTColumn;
        private MaskedTextBoxColumn VonColumn;
        private MaskedTextBoxColumn BisColumn;
        private MaskedTextBoxColumn UestdVonColumn;
        private MaskedTextBoxColumn UeStdBisColumn;
        private DataGridViewTextBoxColumn GesamtStundenColumn;
        private DataGridViewTextBoxColumn BemerkungColumn;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Button bPrintZeiterfassung;
        private Button bPauseLoeschen;
        private Label labelUeberstunden;
        private Button bPauseHinzufuegen;
        private Label labelIst;
        private Label labelSollArbeitszeit;
        private Button b_StandardwerteSpeichern;
        private Button bSaveMitarbeiter;
        private Button b_Speichern;

        #endregion

        #region Konstruktor

        /// <summary>
        /// The three settings are written before InitializeComponent, so anything built there that
        /// reads them gets the values passed in. A null connection string keeps the stored setting,
        /// while null paths fall back to the program folder; for example, a startup path of C:\App
        /// gives the data path C:\App\AppData\.
        /// </summary>
        public ZeiterfassungForm(String connectionString, String konfigFilePath, String dataPath, bool isNestedApplication, Guid mandantID, IIamService iamService)
        {
            _isNestedApplication = isNestedApplication;
            this.mandantenID = mandantID;
            this.iamSecurityDbHelper = new IamSecurityDbHelper(iamService);

            // Verwendeter Connectstring
            if (connectionString != null)
            {
                Torderel.Privomex.SfnVorerfassung.Properties.Settings.Default["sfnDBConnectionString"] = connectionString;
            }

            // Konfigpfad
            if (konfigFilePath != null)
            {
                Torderel.Privomex.SfnVorerfassung.Properties.Settings.Default["KonfigFilePath"] = konfigFilePath;
            }
            else
            {
                Torderel.Privomex.SfnVorerfassung.Properties.Settings.Default["KonfigFilePath"] = Application.StartupPath;
            }

            // Datenpfad
            if (dataPath != null)
            {
                Torderel.Privomex.SfnVorerfassung.Properties.Settings.Default["DataPath"] = dataPath;
            }
            else
            {
                Torderel.Privomex.SfnVorerfassung.Properties.Settings.Default["DataPath"] = Application.StartupPath + "\\AppData\\";
            }

            #region DesignerInitialisierungen

            // Must run after the settings above and before any control fields are used; the lines
            // below adjust columns that it creates.
            InitializeComponent();
 
            // PersNr Feld der Mitarbeitertabelle noch einmal unique setzen. Dies kann durch den Designer nicht gesetzt werden
            this.standardwerteDataSet.Mitarbeiter.PersNrColumn.Unique = true;

            // The \n splits the overtime headers over two lines. AllCells sizing includes the
            // header, so the column becomes wide enough for both lines.
            this.dataGV_Zeiterfassung.Columns[this.UestdVonColumn.Index].HeaderText = "Ü-Std.\nVon";
            this.dataGV_Zeiterfassung.Columns[this.UestdVonColumn.Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGV_Zeiterfassung.Columns[this.UeStdBisColumn.Index].HeaderText = "Ü-Std.\nBis";
            this.dataGV_Zeiterfassung.Columns[this.UeStdBisColumn.Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            #endregion
        }

        #endregion

        /// <summary>
        /// Scans the Plugins folder next to the entry assembly and adds one Extras menu item per
        /// plugin DLL, with the plugin instance kept in the item's Tag for the click handler. If
        /// the folder is missing, it returns at once and this method never makes the Extras menu
        /// visible.
        /// </summary>
        private void LoadPlugins()
        {
            try
            {
                DirectoryInfo pluginDirectory = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), @"Plugins"));
                if (!pluginDirectory.Exists)
                    return;
                foreach (FileInfo fileInfo in pluginDirectory.GetFiles("*.dll"))
                {
                    // Takes the first public type whose IPlugin interface, found by name ignoring
                    // case, is the very IPlugin type known here. A DLL without such a type, such as
                    // a library a plugin uses, is skipped.
                    Type pluginType = Assembly.LoadFrom(fileInfo.FullName).GetTypes().FirstOrDefault(t => t.IsPublic && t.GetInterface(typeof(IPlugin).Name, true) == typeof(IPlugin));
                    if (pluginType == null)
                        continue;
                    IPlugin plugin = Activator.CreateInstance(pluginType) as IPlugin;
                    this.extrasToolStripMenuItem.Visible = true;
                    this.extrasToolStripMenuItem.DropDownItems.Add(plugin == null ? null : plugin.GetPluginName()).Tag = plugin;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a load error or a constructor exception, comes out as one
                // exception with the original as InnerException. Because of this, a single faulty
                // plugin stops the loop, and later DLLs are not added.
                throw new Exception("Plugin could not be loaded successfully", ex);
            }
        }

        /// <summary>
        /// Runs the plugin behind the clicked Extras item for the open client and the month chosen
        /// in dtpZeitraum, then reloads the entry grid.
        /// </summary>
        private void extrasToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Row 0 of the Mandant table is taken to be the open client. Its rights are checked
            // first, and MandantenNr and BeraterNr are passed to the plugin.
            StandardwerteDataSet.MandantRow mandantRow = (StandardwerteDataSet.MandantRow)this.standardwerteDataSet.Mandant.Rows[0];
            if (!iamSecurityDbHelper.CheckIamByMandantRow(mandantRow))
            {
                MessageBox.Show(
                    this, "Sie haben keine Berechtigung für den geöffneten Mandanten Daten zu importieren. \r\n\r\n» Wenden Sie sich an den Administrator des Rechtesystems.",
                    "Stundenerfassung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            IPlugin plugin = e.ClickedItem.Tag as IPlugin;
            // The plugin gets an IZeitwirtschaft bound to the current mandantenID before
            // ProcessPlugin runs, so its data goes to this client.
            plugin.SetZeitwirtschaft(new Zeitwirtschaftschnittstelle(this.mandantenID));
            plugin.ProcessPlugin(Torderel.Privomex.SfnVorerfassung.Properties.Settings.Default.DataPath, mandantRow.MandantenNr, mandantRow.BeraterNr, this.dtpZeitraum.Value);
            // Reloads after the import so that times brought in by the plugin show up in the grid.
            this.LoadZeiterfassung();
        }


        /// <summary>
        /// Runs in this order: plugins, month, masks, master data, label bindings, nested-mode
        /// trimming, then the autocomplete list, which is filled last after the data is loaded.
        /// </summary>
        private void ZeiterfassungForm_Load(object sender, EventArgs e)
        {
            LoadPlugins();

            // Always starts on the first day of the current month; for example, on 17 March the
            // picker shows 1 March.
            dtpZeitraum.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            //initialisiere gui mit maskierungen
            saVonColumn.Mask = KONSTANTEN.ZEITMASKE;
            // The mask "00:00" requires exactly two digits, a colon and two digits, for example
            // 07:30; the same mask applies to model, pause and entry times.
            saBisColumn.Mask = KONSTANTEN.ZEITMASKE;
            spZeitVonColumn.Mask = KONSTANTEN.ZEITMASKE;
            spZeitBisColumn.Mask = KONSTANTEN.ZEITMASKE;
            VonColumn.Mask = KONSTANTEN.ZEITMASKE;
            BisColumn.Mask = KONSTANTEN.ZEITMASKE;

            // LoadStammdaten gets true only when running standalone. If it returns false, the
            // buttons are disabled so that no entry can start without master data.
            if (!LoadStammdaten(!_isNestedApplication))
            {
                disableButtons();
            }
            else
            {
                enableButtons();
            }

            // Bindings an Labels
            Binding istBinding = new Binding("Text", erfassungszeitraumDataSet.Arbeitszeitraum, erfassungszeitraumDataSet.Arbeitszeitraum.IstarbeitszeitColumn.ColumnName);
            // Format turns the raw column value into label text; for example, an Istarbeitszeit of
            // 7.5 appears as "Ist-Arbeitszeit: 7.50".
            istBinding.Format += (senderCea, cea) => { cea.Value = String.Format("Ist-Arbeitszeit: {0:F2}", cea.Value); };
            labelIst.DataBindings.Add(istBinding);

            Binding ustBinding = new Binding("Text", erfassungszeitraumDataSet.Arbeitszeitraum, erfassungszeitraumDataSet.Arbeitszeitraum.UeberstundenzeitColumn.ColumnName);
            ustBinding.Format += (ustBindingsender, ustBindingE) => { ustBindingE.Value = String.Format("Eingegebene Überstunden: {0:F2}", ustBindingE.Value); };
            labelUeberstunden.DataBindings.Add(ustBinding);

            // Bound to the binding source rather than the table, so the label follows the current
            // working-time model; for example, a model named Früh gives "Pausenstandardwerte für
            // Früh (HH:MM)".
            Binding pauseBinding = new Binding("Text", this.standardArbeitszeitBindingSource, standardwerteDataSet.StandardArbeitszeit.BezeichnungColumn.ColumnName);
            pauseBinding.Format += (pauseBindingSender, pbE) => { pbE.Value = String.Format("Pausenstandardwerte für {0} (HH:MM)", pbE.Value); };
            label_StandardwertePausen.DataBindings.Add(pauseBinding);

            //---- ACHTUNG ---- Vorruebergehend für geschachtelte Form
            if(_isNestedApplication)
            {
                mandantWechselnToolStripMenuItem.Visible = false;
                this.toolStripMenuItem1.Visible = false;
                this.benutzerhandbuchToolStripMenuItem.Visible = false;
                this.zeiterfassungenExportierenToolStripMenuItem.Visible = false;
                // Removing these pages leaves only the entry tab and any others, so in nested mode
                // the tab-switch checks for the model tab are never reached from these pages.
                tc_Zeitvorerfassung.TabPages.Remove(this.tp_Mitarbeiter);
                tc_Zeitvorerfassung.TabPages.Remove(this.tp_Ausfallschluessel);
                tc_Zeitvorerfassung.TabPages.Remove(this.tp_AzModelle);
            }
            

            //fill values for Autocomplete combobox
            PopulateAutoCompleteComboBox();


        }

        /// <summary>
        /// Beim Schließen Formular gibt es hier nochmal die Möglichkeit, offene Änderungen zu speichern. 
        /// Hierbei werden die Standardwerte noch nicht gespeichert. Als associatedform wird das Erfassungsformular.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZeiterfassungForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no client open, there is nothing to save and the form closes at once.
            if (mandantenID == Guid.Empty) return;
            // A false result from SwitchZeiterfassung keeps the window open and skips the steps
            // below.
            if (!SwitchZeiterfassung())
            {
                e.Cancel = true;
                return;
            }

            // Saves the Mandant table only; as the summary says, standard values are not saved
            // here.
            mandantTableAdapter.Update(standardwerteDataSet.Mandant);
           
            // The grid is emptied and prohibidErrors set last, so that data errors fired while
            // controls are disposed produce no message boxes.
            dataGV_Zeiterfassung.Rows.Clear();
            prohibidErrors = true;

        }

        /// <summary>
        /// Beim Switchen des Tabs werden eingaben gecheckt und dann alles in die Tabellen geschrieben.
        /// Falsche Eingaben sind nicht möglich bzw. immer werden die alten Eingaben angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_Zeitvorerfassung_SelectedIndexChanged(object sender, EventArgs e)
        {
        
            // Only entering the entry tab triggers checks; leaving it or switching between other
            // tabs does nothing here.
            if (tc_Zeitvorerfassung.SelectedTab == this.tp_Erfassung) //die zeiterfassung wird geladen
            {            
                if (!validateStandardArbeitszeit())
                {
                    // Setting SelectedTab fires this handler again. Because the selected tab is
                    // then not tp_Erfassung, that nested call does nothing.
                    tc_Zeitvorerfassung.SelectedTab = tp_AzModelle; //der User wird auf den tab mit den fehlern zurückgeführt
                    // Yes keeps the faulty edits on the model tab for correction. Any other answer
                    // runs RejectChanges on the whole standardwerteDataSet, which drops every
                    // unsaved change in it, including staff edits, and the grids are rebuilt from
                    // the restored data.
                    if (MessageBox.Show("Die Standardwerte weisen Fehler auf. Möchten Sie Ihre Eingaben korrigieren?", "Standardwerte Speichern",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
                    {
                        standardwerteDataSet.RejectChanges();
                        restoreRowsInDGV(standardArbeitszeitDataGridView);
                        statusLabel_Zeiterfassung.Text = "Änderungen in Standardwerten verworfen"; //not localized
                        initializeStandardZeitenGV();
                    }
                    
                }
                else
                {
                    // The models are valid here: the grid rows are restored and the standard-times
                    // grid is rebuilt. Staff are saved, and the autocomplete list is refreshed so
                    // that new or renamed staff appear.
                    restoreRowsInDGV(standardArbeitszeitDataGridView);
                    initializeStandardZeitenGV();
                    mitarbeiterTableAdapter.Update(standardwerteDataSet.Mitarbeiter);
                    PopulateAutoCompleteComboBox();
                }

                // Runs on every path into the entry tab. After the save in the valid branch, or
                // after RejectChanges, there are no pending staff changes left for it to write.
                mitarbeiterTableAdapter.Update(standardwerteDataSet.Mitarbeiter);

            }

        }

        #region Button-Methoden

        /// <summary>
        /// standardWerteSpeichern reports success; when it returns false, the user is only told to
        /// check the input, and the edits stay in place.
        /// </summary>
        private void b_StandardwerteSpeichern_Click(object sender, EventArgs e)
        {
          if (!standardWerteSpeichern())
            {
                MessageBox.Show("Standardwerte wurden nicht gespeichert, bitte überprüfen Sie Ihre Eingaben");
            }

     
          
        }


        /// <summary>
        /// Every data error in the pause grid is shown to the user with the exception text.
        /// </summary>
        private void standardPauseDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, "Eingabefehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        private void standardArbeitszeitDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Errors are shown until prohibidErrors is set during closing; after that they are
            // neither shown nor rethrown.
            if (!prohibidErrors)
            {
                MessageBox.Show(e.Exception.Message, "Eingabefehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                e.ThrowException = !prohibidErrors;
            }
        }

        private void StandardZeitenDataGV_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Errors in this grid are always swallowed without a message, for example a combo cell
            // value that is not in its list.
            e.ThrowException = false;
        }

        /// <summary>
        /// übernimmt selektierte Standardwerte in die zeiterfassung. 
        /// es wird nach überscheidung geprüft und anzahl selektierterZeilen ausgewertet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void b_StandardWerteUebernehmen_Click(object sender, EventArgs e)
        {
            //check ob einer der ausgeählten Werte überschneidet
            StandardwerteDataSet.StandardArbeitszeitRow[] selectedRows = (StandardwerteDataSet.StandardArbeitszeitRow[])standardwerteDataSet.StandardArbeitszeit.Select("Selected = true");
            // Compares every pair of selected models, each pair in both orders. A pair is rejected
            // only if both models share at least one weekday and OverlapTimes reports their
            // Von/Bis as overlapping. For example, Mon–Fri 08:00–12:00 with a Saturday-only
            // 10:00–14:00 passes, because the two share no day.
            foreach (StandardwerteDataSet.StandardArbeitszeitRow az1 in selectedRows)
            {
                foreach (StandardwerteDataSet.StandardArbeitszeitRow az2 in selectedRows)
                {
                    if (az1 != az2)
                    {
                        if (az1.Montag && az2.Montag ||
                            az1.Dienstag && az2.Dienstag ||
                            az1.Mittwoch && az2.Mittwoch ||
                            az1.Donnerstag && az2.Donnerstag ||
                            az1.Freitag && az2.Freitag ||
                            az1.Samstag && az2.Samstag ||
                            az1.Sonntag && az2.Sonntag)
                        {

                            if (DateTimeComparer.OverlapTimes(az1.Von, az1.Bis, az2.Von, az2.Bis))
                            {
                                MessageBox.Show("Sie dürfen ausgewählte Arbeitszeitmodelle nicht übernehmen, da sie sich überlappen", "Standardwerte übernehmen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // On the first conflict, nothing is applied and isDirty is left
                                // unchanged.
                                return;
                            }
                        }    
                    }
                }
            }
          

            // If grid rows are selected, only those rows receive standard values, and the status
            // text reports whether fillSelectedZeiterfassungGVwithStandardwerte succeeded.
            if (dataGV_Zeiterfassung.SelectedRows.Count > 0)//nur selektierte zeilen werden aktualisiert
            {
                if (fillSelectedZeiterfassungGVwithStandardwerte())
                {
                    statusLabel_Zeiterfassung.Text = "Standardwerte wurden erfolgreich übernommen.";
                    isDirty = true;
                }
                else
                {
                    statusLabel_Zeiterfassung.Text = "Standardwerte wurden nicht übernommen.";
                }
            }

            else //alle zeilen werden hier geladen
            {
                // With no row selected, the whole month is rebuilt from the standard values after
                // an OK confirmation, which overwrites every entry. Cancel leaves the grid and
                // isDirty unchanged.
                if (MessageBox.Show("Achtung! Alle Zeiten werden auf Standardwerte zurückgesetzt. Fortfahren?", "Standardwerte übernehmen", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    generateMonthTable();
                    statusLabel_Zeiterfassung.Text = "Standardwerte wurden erfolgreich übernommen.";
                    isDirty = true;
                }
            }
        }


        /// <summary>
        /// Beim Klick auf das Plus Icon wird eine Zeile in die Zeiterfassung eingefügt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dataGV_Zeiterfassung_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
          
            // Only the first column, which holds the plus button, copies a row; clicks on any
            // other cell content and on the column header (row -1) are ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                CopyRow(e.RowIndex);
            }
        }

        /// <summary>
        /// Inserts an empty row for the same day and employee directly below RowIndex, so a day can
        /// take several time spans while the rows stay in date order.
        /// </summary>
        private void CopyRow(int RowIndex)
        {
            // freigegebene Darf man nicht editieren 
            ErfassungszeitraumDataSet.ArbeitszeitraumRow arbeitsZeitraumRow = (ErfassungszeitraumDataSet.ArbeitszeitraumRow)erfassungszeitraumDataSet.Arbeitszeitraum.Rows[0];
            // Arbeitszeitraum row 0 is the period being shown; once it is released, no rows are
            // added.
            if (arbeitsZeitraumRow.Freigegeben)
            {
                return;
            }

            // The grid has 11 fixed columns, and each pause adds a Von/Bis column pair; for
            // example, 15 columns give (15 − 11) / 2 = 2 pauses.
            int pauseCount = (dataGV_Zeiterfassung.Columns.Count - 11) / 2;
            //kopieren der Daten 
            DateTime Day = DateTime.Parse(dataGV_Zeiterfassung.Rows[RowIndex].Cells[DatumColumn.Index].Value.ToString());
            Guid ausfallschluesselID = (Guid)dataGV_Zeiterfassung.Rows[RowIndex].Cells[Ausfallschluessel.Index].Value;
            // The new row carries no from/to times, an empty entry for each pause, and empty
            // strings for the four text fields, so only the day and the absence key are copied.
            DataGridViewRow newGVR = createZeiterfassungRow(Day,null,null, new string[pauseCount], new string[pauseCount], ausfallschluesselID, String.Empty, String.Empty, String.Empty, String.Empty);
            dataGV_Zeiterfassung.Rows.Insert(RowIndex + 1, newGVR);
            isDirty = true;
        }
        #endregion
        }

    
    #endregion
}
