namespace Torderel.Privomex.SfnVorerfassung.Forms
{
    partial class frmExportZeiterfassungen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportZeiterfassungen));
            this.dgvZeiterfassungExport = new System.Windows.Forms.DataGridView();
            this.mitarbeiterFuerZeitraumBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.erfassungszeitraumDataSet = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSet();
            this.dtpFilterZeitraum = new System.Windows.Forms.DateTimePicker();
            this.linkSelectAll = new System.Windows.Forms.LinkLabel();
            this.linkDeselectAll = new System.Windows.Forms.LinkLabel();
            this.bExport = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbVerschluesselungswort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxFilterUebersicht = new System.Windows.Forms.GroupBox();
            this.groupBoxErfassungsfilter = new System.Windows.Forms.GroupBox();
            this.rbAlleErfassten = new System.Windows.Forms.RadioButton();
            this.rbNurErfasste = new System.Windows.Forms.RadioButton();
            this.rbNurNichtErfasste = new System.Windows.Forms.RadioButton();
            this.groupBoxExportfilter = new System.Windows.Forms.GroupBox();
            this.rbAlleExportierte = new System.Windows.Forms.RadioButton();
            this.rbNurExportierte = new System.Windows.Forms.RadioButton();
            this.rbNurNichtExportierte = new System.Windows.Forms.RadioButton();
            this.groupBoxFreigabefilter = new System.Windows.Forms.GroupBox();
            this.rbAlleFreigegebenen = new System.Windows.Forms.RadioButton();
            this.rbNurFreigegebene = new System.Windows.Forms.RadioButton();
            this.rbNurNichtFreigegebene = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.bFreigeben = new System.Windows.Forms.Button();
            this.bZuruecksetzen = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bSendMail = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbFilename = new System.Windows.Forms.TextBox();
            this.bBrowse = new System.Windows.Forms.Button();
            this.arbeitszeitraumTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.ArbeitszeitraumTableAdapter();
            this.arbeitstagTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.ArbeitstagTableAdapter();
            this.pauseTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.PauseTableAdapter();
            this.mitarbeiterFuerZeitraumTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.MitarbeiterFuerZeitraumTableAdapter();
            this.mitarbeiterTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.MitarbeiterTableAdapter();
            this.mandantTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.MandantTableAdapter();
            this.ausfallschluesselTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.AusfallschluesselTableAdapter();
            this.versionTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.VersionTableAdapter();
            this.standardArbeitszeitTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.StandardArbeitszeitTableAdapter();
            this.standardPauseTableAdapter = new Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.StandardPauseTableAdapter();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.persNrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vornameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sollarbeitszeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Istarbeitszeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ueberstundenzeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freigegebenDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exportiertDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.monatDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jahrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.arbeitszeitraumIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.anzahlPausenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZeiterfassungExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mitarbeiterFuerZeitraumBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erfassungszeitraumDataSet)).BeginInit();
            this.groupBoxFilterUebersicht.SuspendLayout();
            this.groupBoxErfassungsfilter.SuspendLayout();
            this.groupBoxExportfilter.SuspendLayout();
            this.groupBoxFreigabefilter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvZeiterfassungExport
            // 
            this.dgvZeiterfassungExport.AllowUserToAddRows = false;
            this.dgvZeiterfassungExport.AllowUserToDeleteRows = false;
            this.dgvZeiterfassungExport.AutoGenerateColumns = false;
            this.dgvZeiterfassungExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZeiterfassungExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.persNrDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.vornameDataGridViewTextBoxColumn,
            this.Sollarbeitszeit,
            this.Istarbeitszeit,
            this.Ueberstundenzeit,
            this.freigegebenDataGridViewCheckBoxColumn,
            this.exportiertDataGridViewCheckBoxColumn,
            this.monatDataGridViewTextBoxColumn,
            this.jahrDataGridViewTextBoxColumn,
            this.arbeitszeitraumIDDataGridViewTextBoxColumn,
            this.anzahlPausenDataGridViewTextBoxColumn});
            this.dgvZeiterfassungExport.DataSource = this.mitarbeiterFuerZeitraumBindingSource;
            this.dgvZeiterfassungExport.Location = new System.Drawing.Point(12, 163);
            this.dgvZeiterfassungExport.Name = "dgvZeiterfassungExport";
            this.dgvZeiterfassungExport.Size = new System.Drawing.Size(768, 317);
            this.dgvZeiterfassungExport.TabIndex = 15;
            // Mono keeps the current row in edit until another row is chosen; leaving the grid commits it, as .NET does
            this.dgvZeiterfassungExport.Leave += (sender, e) => this.mitarbeiterFuerZeitraumBindingSource.EndEdit();
            // 
            // mitarbeiterFuerZeitraumBindingSource
            // 
            this.mitarbeiterFuerZeitraumBindingSource.DataMember = "MitarbeiterFuerZeitraum";
            this.mitarbeiterFuerZeitraumBindingSource.DataSource = this.erfassungszeitraumDataSet;
            // 
            // erfassungszeitraumDataSet
            // 
            this.erfassungszeitraumDataSet.DataSetName = "ErfassungszeitraumDataSet";
            this.erfassungszeitraumDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dtpFilterZeitraum
            // 
            this.dtpFilterZeitraum.CustomFormat = "MM/yyyy";
            this.dtpFilterZeitraum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFilterZeitraum.Location = new System.Drawing.Point(69, 12);
            this.dtpFilterZeitraum.Name = "dtpFilterZeitraum";
            this.dtpFilterZeitraum.ShowUpDown = true;
            this.dtpFilterZeitraum.Size = new System.Drawing.Size(100, 20);
            this.dtpFilterZeitraum.TabIndex = 1;
            this.dtpFilterZeitraum.ValueChanged += new System.EventHandler(this.dtpFilterZeitraum_ValueChanged);
            // 
            // linkSelectAll
            // 
            this.linkSelectAll.AutoSize = true;
            this.linkSelectAll.Location = new System.Drawing.Point(12, 483);
            this.linkSelectAll.Name = "linkSelectAll";
            this.linkSelectAll.Size = new System.Drawing.Size(78, 13);
            this.linkSelectAll.TabIndex = 5;
            this.linkSelectAll.TabStop = true;
            this.linkSelectAll.Text = "Alle auswählen";
            this.linkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectAll_LinkClicked);
            // 
            // linkDeselectAll
            // 
            this.linkDeselectAll.AutoSize = true;
            this.linkDeselectAll.Location = new System.Drawing.Point(685, 483);
            this.linkDeselectAll.Name = "linkDeselectAll";
            this.linkDeselectAll.Size = new System.Drawing.Size(95, 13);
            this.linkDeselectAll.TabIndex = 6;
            this.linkDeselectAll.TabStop = true;
            this.linkDeselectAll.Text = "Auswahl aufheben";
            this.linkDeselectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDeselectAll_LinkClicked);
            // 
            // bExport
            // 
            this.bExport.Image = global::Torderel.Privomex.SfnVorerfassung.Properties.Resources.Speichern_Speichern_ALLG_16x16;
            this.bExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bExport.Location = new System.Drawing.Point(15, 554);
            this.bExport.Name = "bExport";
            this.bExport.Size = new System.Drawing.Size(83, 23);
            this.bExport.TabIndex = 12;
            this.bExport.Text = "Speichern";
            this.bExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bExport.UseVisualStyleBackColor = true;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(705, 554);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 14;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zeitraum:";
            // 
            // tbVerschluesselungswort
            // 
            this.tbVerschluesselungswort.Location = new System.Drawing.Point(178, 502);
            this.tbVerschluesselungswort.Name = "tbVerschluesselungswort";
            this.tbVerschluesselungswort.Size = new System.Drawing.Size(353, 20);
            this.tbVerschluesselungswort.TabIndex = 8;
            this.tbVerschluesselungswort.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 505);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Bitte vergeben Sie ein Passwort:";
            // 
            // groupBoxFilterUebersicht
            // 
            this.groupBoxFilterUebersicht.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterUebersicht.Controls.Add(this.groupBoxErfassungsfilter);
            this.groupBoxFilterUebersicht.Controls.Add(this.groupBoxExportfilter);
            this.groupBoxFilterUebersicht.Controls.Add(this.groupBoxFreigabefilter);
            this.groupBoxFilterUebersicht.Location = new System.Drawing.Point(12, 38);
            this.groupBoxFilterUebersicht.Name = "groupBoxFilterUebersicht";
            this.groupBoxFilterUebersicht.Size = new System.Drawing.Size(438, 106);
            this.groupBoxFilterUebersicht.TabIndex = 2;
            this.groupBoxFilterUebersicht.TabStop = false;
            this.groupBoxFilterUebersicht.Text = "Filter";
            // 
            // groupBoxErfassungsfilter
            // 
            this.groupBoxErfassungsfilter.Controls.Add(this.rbAlleErfassten);
            this.groupBoxErfassungsfilter.Controls.Add(this.rbNurErfasste);
            this.groupBoxErfassungsfilter.Controls.Add(this.rbNurNichtErfasste);
            this.groupBoxErfassungsfilter.Location = new System.Drawing.Point(6, 11);
            this.groupBoxErfassungsfilter.Name = "groupBoxErfassungsfilter";
            this.groupBoxErfassungsfilter.Size = new System.Drawing.Size(141, 90);
            this.groupBoxErfassungsfilter.TabIndex = 0;
            this.groupBoxErfassungsfilter.TabStop = false;
            this.groupBoxErfassungsfilter.Text = "Erfassungsfilter";
            // 
            // rbAlleErfassten
            // 
            this.rbAlleErfassten.AutoSize = true;
            this.rbAlleErfassten.Checked = true;
            this.rbAlleErfassten.Location = new System.Drawing.Point(6, 19);
            this.rbAlleErfassten.Name = "rbAlleErfassten";
            this.rbAlleErfassten.Size = new System.Drawing.Size(42, 17);
            this.rbAlleErfassten.TabIndex = 0;
            this.rbAlleErfassten.TabStop = true;
            this.rbAlleErfassten.Text = "Alle";
            this.rbAlleErfassten.UseVisualStyleBackColor = true;
            this.rbAlleErfassten.Click += new System.EventHandler(this.rbAlleErfassten_Click);
            // 
            // rbNurErfasste
            // 
            this.rbNurErfasste.AutoSize = true;
            this.rbNurErfasste.Location = new System.Drawing.Point(6, 42);
            this.rbNurErfasste.Name = "rbNurErfasste";
            this.rbNurErfasste.Size = new System.Drawing.Size(82, 17);
            this.rbNurErfasste.TabIndex = 1;
            this.rbNurErfasste.Text = "Nur erfasste";
            this.rbNurErfasste.UseVisualStyleBackColor = true;
            this.rbNurErfasste.Click += new System.EventHandler(this.rbNurErfasste_Click);
            // 
            // rbNurNichtErfasste
            // 
            this.rbNurNichtErfasste.AutoSize = true;
            this.rbNurNichtErfasste.Location = new System.Drawing.Point(6, 65);
            this.rbNurNichtErfasste.Name = "rbNurNichtErfasste";
            this.rbNurNichtErfasste.Size = new System.Drawing.Size(108, 17);
            this.rbNurNichtErfasste.TabIndex = 2;
            this.rbNurNichtErfasste.Text = "Nur nicht erfasste";
            this.rbNurNichtErfasste.UseVisualStyleBackColor = true;
            this.rbNurNichtErfasste.Click += new System.EventHandler(this.rbNurNichtErfasste_Click);
            // 
            // groupBoxExportfilter
            // 
            this.groupBoxExportfilter.Controls.Add(this.rbAlleExportierte);
            this.groupBoxExportfilter.Controls.Add(this.rbNurExportierte);
            this.groupBoxExportfilter.Controls.Add(this.rbNurNichtExportierte);
            this.groupBoxExportfilter.Location = new System.Drawing.Point(300, 11);
            this.groupBoxExportfilter.Name = "groupBoxExportfilter";
            this.groupBoxExportfilter.Size = new System.Drawing.Size(129, 90);
            this.groupBoxExportfilter.TabIndex = 2;
            this.groupBoxExportfilter.TabStop = false;
            this.groupBoxExportfilter.Text = "Exportfilter";
            // 
            // rbAlleExportierte
            // 
            this.rbAlleExportierte.AutoSize = true;
            this.rbAlleExportierte.Checked = true;
            this.rbAlleExportierte.Location = new System.Drawing.Point(6, 19);
            this.rbAlleExportierte.Name = "rbAlleExportierte";
            this.rbAlleExportierte.Size = new System.Drawing.Size(42, 17);
            this.rbAlleExportierte.TabIndex = 0;
            this.rbAlleExportierte.TabStop = true;
            this.rbAlleExportierte.Text = "Alle";
            this.rbAlleExportierte.UseVisualStyleBackColor = true;
            this.rbAlleExportierte.Click += new System.EventHandler(this.rbAlleExportierte_Click);
            // 
            // rbNurExportierte
            // 
            this.rbNurExportierte.AutoSize = true;
            this.rbNurExportierte.Location = new System.Drawing.Point(6, 42);
            this.rbNurExportierte.Name = "rbNurExportierte";
            this.rbNurExportierte.Size = new System.Drawing.Size(94, 17);
            this.rbNurExportierte.TabIndex = 1;
            this.rbNurExportierte.Text = "Nur exportierte";
            this.rbNurExportierte.UseVisualStyleBackColor = true;
            this.rbNurExportierte.Click += new System.EventHandler(this.rbNurExportierte_Click);
            // 
            // rbNurNichtExportierte
            // 
            this.rbNurNichtExportierte.AutoSize = true;
            this.rbNurNichtExportierte.Location = new System.Drawing.Point(6, 65);
            this.rbNurNichtExportierte.Name = "rbNurNichtExportierte";
            this.rbNurNichtExportierte.Size = new System.Drawing.Size(120, 17);
            this.rbNurNichtExportierte.TabIndex = 2;
            this.rbNurNichtExportierte.Text = "Nur nicht exportierte";
            this.rbNurNichtExportierte.UseVisualStyleBackColor = true;
            this.rbNurNichtExportierte.Click += new System.EventHandler(this.rbNurNichtExportierte_Click);
            // 
            // groupBoxFreigabefilter
            // 
            this.groupBoxFreigabefilter.Controls.Add(this.rbAlleFreigegebenen);
            this.groupBoxFreigabefilter.Controls.Add(this.rbNurFreigegebene);
            this.groupBoxFreigabefilter.Controls.Add(this.rbNurNichtFreigegebene);
            this.groupBoxFreigabefilter.Location = new System.Drawing.Point(153, 11);
            this.groupBoxFreigabefilter.Name = "groupBoxFreigabefilter";
            this.groupBoxFreigabefilter.Size = new System.Drawing.Size(141, 90);
            this.groupBoxFreigabefilter.TabIndex = 1;
            this.groupBoxFreigabefilter.TabStop = false;
            this.groupBoxFreigabefilter.Text = "Freigabefilter";
            // 
            // rbAlleFreigegebenen
            // 
            this.rbAlleFreigegebenen.AutoSize = true;
            this.rbAlleFreigegebenen.Checked = true;
            this.rbAlleFreigegebenen.Location = new System.Drawing.Point(6, 19);
            this.rbAlleFreigegebenen.Name = "rbAlleFreigegebenen";
            this.rbAlleFreigegebenen.Size = new System.Drawing.Size(42, 17);
            this.rbAlleFreigegebenen.TabIndex = 0;
            this.rbAlleFreigegebenen.TabStop = true;
            this.rbAlleFreigegebenen.Text = "Alle";
            this.rbAlleFreigegebenen.UseVisualStyleBackColor = true;
            this.rbAlleFreigegebenen.Click += new System.EventHandler(this.rbAlleFreigegebenen_Click);
            // 
            // rbNurFreigegebene
            // 
            this.rbNurFreigegebene.AutoSize = true;
            this.rbNurFreigegebene.Location = new System.Drawing.Point(6, 42);
            this.rbNurFreigegebene.Name = "rbNurFreigegebene";
            this.rbNurFreigegebene.Size = new System.Drawing.Size(107, 17);
            this.rbNurFreigegebene.TabIndex = 1;
            this.rbNurFreigegebene.Text = "Nur freigegebene";
            this.rbNurFreigegebene.UseVisualStyleBackColor = true;
            this.rbNurFreigegebene.Click += new System.EventHandler(this.rbNurFreigegebene_Click);
            // 
            // rbNurNichtFreigegebene
            // 
            this.rbNurNichtFreigegebene.AutoSize = true;
            this.rbNurNichtFreigegebene.Location = new System.Drawing.Point(6, 65);
            this.rbNurNichtFreigegebene.Name = "rbNurNichtFreigegebene";
            this.rbNurNichtFreigegebene.Size = new System.Drawing.Size(133, 17);
            this.rbNurNichtFreigegebene.TabIndex = 2;
            this.rbNurNichtFreigegebene.Text = "Nur nicht freigegebene";
            this.rbNurNichtFreigegebene.UseVisualStyleBackColor = true;
            this.rbNurNichtFreigegebene.Click += new System.EventHandler(this.rbNurNichtFreigegebene_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Zeiterfassungen";
            // 
            // bFreigeben
            // 
            this.bFreigeben.Image = global::Torderel.Privomex.SfnVorerfassung.Properties.Resources.Status_Haken_Gruen_E74_16x16;
            this.bFreigeben.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bFreigeben.Location = new System.Drawing.Point(159, 11);
            this.bFreigeben.Name = "bFreigeben";
            this.bFreigeben.Size = new System.Drawing.Size(81, 23);
            this.bFreigeben.TabIndex = 1;
            this.bFreigeben.Text = "Freigeben";
            this.bFreigeben.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bFreigeben.UseVisualStyleBackColor = true;
            this.bFreigeben.Click += new System.EventHandler(this.bFreigeben_Click);
            // 
            // bZuruecksetzen
            // 
            this.bZuruecksetzen.Location = new System.Drawing.Point(159, 40);
            this.bZuruecksetzen.Name = "bZuruecksetzen";
            this.bZuruecksetzen.Size = new System.Drawing.Size(81, 23);
            this.bZuruecksetzen.TabIndex = 2;
            this.bZuruecksetzen.Text = "Zurücksetzen";
            this.bZuruecksetzen.UseVisualStyleBackColor = true;
            this.bZuruecksetzen.Click += new System.EventHandler(this.bZuruecksetzen_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(147, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Ausgewählte Zeiterfassungen";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.bFreigeben);
            this.groupBox1.Controls.Add(this.bZuruecksetzen);
            this.groupBox1.Location = new System.Drawing.Point(456, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 106);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Freigabe";
            // 
            // bSendMail
            // 
            this.bSendMail.Image = global::Torderel.Privomex.SfnVorerfassung.Properties.Resources.Mail_Postausgang_ALLG_16x16;
            this.bSendMail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSendMail.Location = new System.Drawing.Point(104, 554);
            this.bSendMail.Name = "bSendMail";
            this.bSendMail.Size = new System.Drawing.Size(147, 23);
            this.bSendMail.TabIndex = 13;
            this.bSendMail.Text = "Outlook-Mail generieren";
            this.bSendMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bSendMail.UseVisualStyleBackColor = true;
            this.bSendMail.Click += new System.EventHandler(this.bSendMail_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 531);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Dateiname:";
            // 
            // tbFilename
            // 
            this.tbFilename.Enabled = false;
            this.tbFilename.Location = new System.Drawing.Point(178, 528);
            this.tbFilename.Name = "tbFilename";
            this.tbFilename.Size = new System.Drawing.Size(569, 20);
            this.tbFilename.TabIndex = 10;
            // 
            // bBrowse
            // 
            this.bBrowse.Location = new System.Drawing.Point(753, 526);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(27, 23);
            this.bBrowse.TabIndex = 11;
            this.bBrowse.Text = "...";
            this.bBrowse.UseVisualStyleBackColor = true;
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // table adapters
            // 
            this.arbeitszeitraumTableAdapter.ClearBeforeFill = true;
            this.arbeitstagTableAdapter.ClearBeforeFill = true;
            this.pauseTableAdapter.ClearBeforeFill = true;
            this.mitarbeiterFuerZeitraumTableAdapter.ClearBeforeFill = true;
            this.mitarbeiterTableAdapter.ClearBeforeFill = true;
            this.mandantTableAdapter.ClearBeforeFill = true;
            this.ausfallschluesselTableAdapter.ClearBeforeFill = true;
            this.versionTableAdapter.ClearBeforeFill = true;
            this.standardArbeitszeitTableAdapter.ClearBeforeFill = true;
            this.standardPauseTableAdapter.ClearBeforeFill = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "FK_PersNr";
            this.dataGridViewTextBoxColumn1.HeaderText = "PersNr";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Monat";
            this.dataGridViewTextBoxColumn2.HeaderText = "Monat";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Jahr";
            this.dataGridViewTextBoxColumn3.HeaderText = "Jahr";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "AnzahlPausen";
            this.dataGridViewTextBoxColumn4.HeaderText = "AnzahlPausen";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "ArbeitszeitraumID";
            this.dataGridViewTextBoxColumn5.HeaderText = "ArbeitszeitraumID";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Monat";
            this.dataGridViewTextBoxColumn6.HeaderText = "Monat";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Jahr";
            this.dataGridViewTextBoxColumn7.HeaderText = "Jahr";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "ArbeitszeitraumID";
            this.dataGridViewTextBoxColumn8.HeaderText = "ArbeitszeitraumID";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "FK_PersNr";
            this.dataGridViewTextBoxColumn9.HeaderText = "FK_PersNr";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "AnzahlPausen";
            this.dataGridViewTextBoxColumn10.HeaderText = "AnzahlPausen";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // Selected
            // 
            this.Selected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "";
            this.Selected.Name = "Selected";
            this.Selected.Width = 5;
            // 
            // persNrDataGridViewTextBoxColumn
            // 
            this.persNrDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.persNrDataGridViewTextBoxColumn.DataPropertyName = "PersNr";
            this.persNrDataGridViewTextBoxColumn.HeaderText = "PersNr";
            this.persNrDataGridViewTextBoxColumn.Name = "persNrDataGridViewTextBoxColumn";
            this.persNrDataGridViewTextBoxColumn.ReadOnly = true;
            this.persNrDataGridViewTextBoxColumn.Width = 64;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Width = 60;
            // 
            // vornameDataGridViewTextBoxColumn
            // 
            this.vornameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.vornameDataGridViewTextBoxColumn.DataPropertyName = "Vorname";
            this.vornameDataGridViewTextBoxColumn.HeaderText = "Vorname";
            this.vornameDataGridViewTextBoxColumn.Name = "vornameDataGridViewTextBoxColumn";
            this.vornameDataGridViewTextBoxColumn.ReadOnly = true;
            this.vornameDataGridViewTextBoxColumn.Width = 74;
            // 
            // Sollarbeitszeit
            // 
            this.Sollarbeitszeit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Sollarbeitszeit.DataPropertyName = "Sollarbeitszeit";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.Sollarbeitszeit.DefaultCellStyle = dataGridViewCellStyle1;
            this.Sollarbeitszeit.HeaderText = "Sollarbeitszeit";
            this.Sollarbeitszeit.Name = "Sollarbeitszeit";
            this.Sollarbeitszeit.ReadOnly = true;
            this.Sollarbeitszeit.Width = 96;
            // 
            // Istarbeitszeit
            // 
            this.Istarbeitszeit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Istarbeitszeit.DataPropertyName = "Istarbeitszeit";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Istarbeitszeit.DefaultCellStyle = dataGridViewCellStyle2;
            this.Istarbeitszeit.HeaderText = "Istarbeitszeit";
            this.Istarbeitszeit.Name = "Istarbeitszeit";
            this.Istarbeitszeit.ReadOnly = true;
            this.Istarbeitszeit.Width = 90;
            // 
            // Ueberstundenzeit
            // 
            this.Ueberstundenzeit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Ueberstundenzeit.DataPropertyName = "Ueberstundenzeit";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.Ueberstundenzeit.DefaultCellStyle = dataGridViewCellStyle3;
            this.Ueberstundenzeit.HeaderText = "Ueberstundenzeit";
            this.Ueberstundenzeit.Name = "Ueberstundenzeit";
            this.Ueberstundenzeit.ReadOnly = true;
            this.Ueberstundenzeit.Width = 115;
            // 
            // freigegebenDataGridViewCheckBoxColumn
            // 
            this.freigegebenDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.freigegebenDataGridViewCheckBoxColumn.DataPropertyName = "Freigegeben";
            this.freigegebenDataGridViewCheckBoxColumn.HeaderText = "Freigegeben";
            this.freigegebenDataGridViewCheckBoxColumn.Name = "freigegebenDataGridViewCheckBoxColumn";
            this.freigegebenDataGridViewCheckBoxColumn.ReadOnly = true;
            this.freigegebenDataGridViewCheckBoxColumn.Width = 72;
            // 
            // exportiertDataGridViewCheckBoxColumn
            // 
            this.exportiertDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.exportiertDataGridViewCheckBoxColumn.DataPropertyName = "Exportiert";
            this.exportiertDataGridViewCheckBoxColumn.HeaderText = "Exportiert";
            this.exportiertDataGridViewCheckBoxColumn.Name = "exportiertDataGridViewCheckBoxColumn";
            this.exportiertDataGridViewCheckBoxColumn.ReadOnly = true;
            this.exportiertDataGridViewCheckBoxColumn.Width = 57;
            // 
            // monatDataGridViewTextBoxColumn
            // 
            this.monatDataGridViewTextBoxColumn.DataPropertyName = "Monat";
            this.monatDataGridViewTextBoxColumn.HeaderText = "Monat";
            this.monatDataGridViewTextBoxColumn.Name = "monatDataGridViewTextBoxColumn";
            this.monatDataGridViewTextBoxColumn.Visible = false;
            // 
            // jahrDataGridViewTextBoxColumn
            // 
            this.jahrDataGridViewTextBoxColumn.DataPropertyName = "Jahr";
            this.jahrDataGridViewTextBoxColumn.HeaderText = "Jahr";
            this.jahrDataGridViewTextBoxColumn.Name = "jahrDataGridViewTextBoxColumn";
            this.jahrDataGridViewTextBoxColumn.Visible = false;
            // 
            // arbeitszeitraumIDDataGridViewTextBoxColumn
            // 
            this.arbeitszeitraumIDDataGridViewTextBoxColumn.DataPropertyName = "ArbeitszeitraumID";
            this.arbeitszeitraumIDDataGridViewTextBoxColumn.HeaderText = "ArbeitszeitraumID";
            this.arbeitszeitraumIDDataGridViewTextBoxColumn.Name = "arbeitszeitraumIDDataGridViewTextBoxColumn";
            this.arbeitszeitraumIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // anzahlPausenDataGridViewTextBoxColumn
            // 
            this.anzahlPausenDataGridViewTextBoxColumn.DataPropertyName = "AnzahlPausen";
            this.anzahlPausenDataGridViewTextBoxColumn.HeaderText = "AnzahlPausen";
            this.anzahlPausenDataGridViewTextBoxColumn.Name = "anzahlPausenDataGridViewTextBoxColumn";
            this.anzahlPausenDataGridViewTextBoxColumn.Visible = false;
            // 
            // frmExportZeiterfassungen
            // 
            this.AcceptButton = this.bExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(792, 586);
            this.ControlBox = false;
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.tbFilename);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bSendMail);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBoxFilterUebersicht);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbVerschluesselungswort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bExport);
            this.Controls.Add(this.linkDeselectAll);
            this.Controls.Add(this.linkSelectAll);
            this.Controls.Add(this.dtpFilterZeitraum);
            this.Controls.Add(this.dgvZeiterfassungExport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmExportZeiterfassungen";
            this.ShowInTaskbar = false;
            this.Text = "Zeiterfassungen exportieren";
            this.Load += new System.EventHandler(this.frmExportZeiterfassungen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZeiterfassungExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mitarbeiterFuerZeitraumBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erfassungszeitraumDataSet)).EndInit();
            this.groupBoxFilterUebersicht.ResumeLayout(false);
            this.groupBoxErfassungsfilter.ResumeLayout(false);
            this.groupBoxErfassungsfilter.PerformLayout();
            this.groupBoxExportfilter.ResumeLayout(false);
            this.groupBoxExportfilter.PerformLayout();
            this.groupBoxFreigabefilter.ResumeLayout(false);
            this.groupBoxFreigabefilter.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvZeiterfassungExport;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSet erfassungszeitraumDataSet;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.ArbeitszeitraumTableAdapter arbeitszeitraumTableAdapter;
        private System.Windows.Forms.DateTimePicker dtpFilterZeitraum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.LinkLabel linkSelectAll;
        private System.Windows.Forms.LinkLabel linkDeselectAll;
        private System.Windows.Forms.Button bExport;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbVerschluesselungswort;
        private System.Windows.Forms.Label label2;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.ArbeitstagTableAdapter arbeitstagTableAdapter;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.PauseTableAdapter pauseTableAdapter;
        private System.Windows.Forms.BindingSource mitarbeiterFuerZeitraumBindingSource;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.MitarbeiterFuerZeitraumTableAdapter mitarbeiterFuerZeitraumTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.GroupBox groupBoxFilterUebersicht;
        private System.Windows.Forms.GroupBox groupBoxErfassungsfilter;
        private System.Windows.Forms.RadioButton rbAlleErfassten;
        private System.Windows.Forms.RadioButton rbNurErfasste;
        private System.Windows.Forms.RadioButton rbNurNichtErfasste;
        private System.Windows.Forms.GroupBox groupBoxExportfilter;
        private System.Windows.Forms.RadioButton rbAlleExportierte;
        private System.Windows.Forms.RadioButton rbNurExportierte;
        private System.Windows.Forms.RadioButton rbNurNichtExportierte;
        private System.Windows.Forms.GroupBox groupBoxFreigabefilter;
        private System.Windows.Forms.RadioButton rbAlleFreigegebenen;
        private System.Windows.Forms.RadioButton rbNurFreigegebene;
        private System.Windows.Forms.RadioButton rbNurNichtFreigegebene;
        private System.Windows.Forms.Label label3;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.MitarbeiterTableAdapter mitarbeiterTableAdapter;
        private System.Windows.Forms.Button bFreigeben;
        private System.Windows.Forms.Button bZuruecksetzen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.MandantTableAdapter mandantTableAdapter;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.AusfallschluesselTableAdapter ausfallschluesselTableAdapter;
        private System.Windows.Forms.Button bSendMail;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbFilename;
        private System.Windows.Forms.Button bBrowse;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.VersionTableAdapter versionTableAdapter;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.StandardArbeitszeitTableAdapter standardArbeitszeitTableAdapter;
        private Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters.StandardPauseTableAdapter standardPauseTableAdapter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn persNrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vornameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sollarbeitszeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Istarbeitszeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ueberstundenzeit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn freigegebenDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exportiertDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn monatDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn jahrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn arbeitszeitraumIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn anzahlPausenDataGridViewTextBoxColumn;
    }
}
