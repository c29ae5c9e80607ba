namespace Torderel.Privomex.SfnVorerfassung.Forms
{
	partial class frmOpenMandant
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenMandant));
            this.dgvMandanten = new System.Windows.Forms.DataGridView();
            this.Mandantenname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BeraterNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mandantenNrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MandantenID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mandantBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.standardwerteDataSet = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSet();
            this.bAbbrechen = new System.Windows.Forms.Button();
            this.bImportStammdaten = new System.Windows.Forms.Button();
            this.bOpenMandant = new System.Windows.Forms.Button();
            this.mandantTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.MandantTableAdapter();
            this.mitarbeiterTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.MitarbeiterTableAdapter();
            this.standardArbeitszeitTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.StandardArbeitszeitTableAdapter();
            this.standardPauseTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.StandardPauseTableAdapter();
            this.ausfallschluesselTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.AusfallschluesselTableAdapter();
            this.tableAdapterManager = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.TableAdapterManager();
            this.feiertagartTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.FeiertagartTableAdapter();
            this.feiertagTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.FeiertagTableAdapter();
            this.konfigurationsgruppenTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.KonfigurationsgruppenTableAdapter();
            this.versionTableAdapter = new Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.VersionTableAdapter();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMandanten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mandantBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardwerteDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMandanten
            // 
            this.dgvMandanten.AllowUserToAddRows = false;
            this.dgvMandanten.AllowUserToDeleteRows = false;
            this.dgvMandanten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMandanten.AutoGenerateColumns = false;
            this.dgvMandanten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMandanten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mandantenname,
            this.BeraterNr,
            this.mandantenNrDataGridViewTextBoxColumn,
            this.MandantenID});
            this.dgvMandanten.DataSource = this.mandantBindingSource;
            this.dgvMandanten.Location = new System.Drawing.Point(12, 12);
            this.dgvMandanten.Name = "dgvMandanten";
            this.dgvMandanten.ReadOnly = true;
            this.dgvMandanten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMandanten.Size = new System.Drawing.Size(468, 213);
            this.dgvMandanten.TabIndex = 0;
            this.dgvMandanten.DoubleClick += new System.EventHandler(this.dgvMandanten_DoubleClick);
            // 
            // Mandantenname
            // 
            this.Mandantenname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Mandantenname.DataPropertyName = "Mandantenname";
            this.Mandantenname.HeaderText = "Mandantenname";
            this.Mandantenname.Name = "Mandantenname";
            this.Mandantenname.ReadOnly = true;
            this.Mandantenname.Width = 112;
            // 
            // BeraterNr
            // 
            this.BeraterNr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BeraterNr.DataPropertyName = "BeraterNr";
            this.BeraterNr.HeaderText = "BeraterNr";
            this.BeraterNr.Name = "BeraterNr";
            this.BeraterNr.ReadOnly = true;
            this.BeraterNr.Width = 77;
            // 
            // mandantenNrDataGridViewTextBoxColumn
            // 
            this.mandantenNrDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.mandantenNrDataGridViewTextBoxColumn.DataPropertyName = "MandantenNr";
            this.mandantenNrDataGridViewTextBoxColumn.HeaderText = "MandantenNr";
            this.mandantenNrDataGridViewTextBoxColumn.Name = "mandantenNrDataGridViewTextBoxColumn";
            this.mandantenNrDataGridViewTextBoxColumn.ReadOnly = true;
            this.mandantenNrDataGridViewTextBoxColumn.Width = 97;
            // 
            // MandantenID
            // 
            this.MandantenID.DataPropertyName = "MandantenID";
            this.MandantenID.HeaderText = "MandantenID";
            this.MandantenID.Name = "MandantenID";
            this.MandantenID.ReadOnly = true;
            this.MandantenID.Visible = false;
            // 
            // mandantBindingSource
            // 
            this.mandantBindingSource.DataMember = "Mandant";
            this.mandantBindingSource.DataSource = this.standardwerteDataSet;
            // 
            // standardwerteDataSet
            // 
            this.standardwerteDataSet.DataSetName = "StandardwerteDataSet";
            this.standardwerteDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bAbbrechen
            // 
            this.bAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAbbrechen.Location = new System.Drawing.Point(405, 231);
            this.bAbbrechen.Name = "bAbbrechen";
            this.bAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.bAbbrechen.TabIndex = 2;
            this.bAbbrechen.Text = "Abbrechen";
            this.bAbbrechen.UseVisualStyleBackColor = true;
            this.bAbbrechen.Click += new System.EventHandler(this.bAbbrechen_Click);
            // 
            // bImportStammdaten
            // 
            this.bImportStammdaten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bImportStammdaten.Location = new System.Drawing.Point(111, 231);
            this.bImportStammdaten.Name = "bImportStammdaten";
            this.bImportStammdaten.Size = new System.Drawing.Size(135, 23);
            this.bImportStammdaten.TabIndex = 1;
            this.bImportStammdaten.Text = "Stammdaten importieren";
            this.bImportStammdaten.UseVisualStyleBackColor = true;
            this.bImportStammdaten.Click += new System.EventHandler(this.bImportStammdaten_Click);
            // 
            // bOpenMandant
            // 
            this.bOpenMandant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bOpenMandant.Location = new System.Drawing.Point(12, 231);
            this.bOpenMandant.Name = "bOpenMandant";
            this.bOpenMandant.Size = new System.Drawing.Size(93, 23);
            this.bOpenMandant.TabIndex = 3;
            this.bOpenMandant.Text = "Öffnen";
            this.bOpenMandant.UseVisualStyleBackColor = true;
            this.bOpenMandant.Click += new System.EventHandler(this.bOpenMandant_Click);
            // 
            // mandantTableAdapter
            // 
            this.mandantTableAdapter.ClearBeforeFill = true;
            // 
            // mitarbeiterTableAdapter
            // 
            this.mitarbeiterTableAdapter.ClearBeforeFill = true;
            // 
            // standardArbeitszeitTableAdapter
            // 
            this.standardArbeitszeitTableAdapter.ClearBeforeFill = true;
            // 
            // standardPauseTableAdapter
            // 
            this.standardPauseTableAdapter.ClearBeforeFill = true;
            // 
            // ausfallschluesselTableAdapter
            // 
            this.ausfallschluesselTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.AusfallschluesselTableAdapter = this.ausfallschluesselTableAdapter;
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.FeiertagartTableAdapter = this.feiertagartTableAdapter;
            this.tableAdapterManager.FeiertagTableAdapter = this.feiertagTableAdapter;
            this.tableAdapterManager.KonfigurationsgruppenTableAdapter = this.konfigurationsgruppenTableAdapter;
            this.tableAdapterManager.MandantTableAdapter = this.mandantTableAdapter;
            this.tableAdapterManager.MitarbeiterTableAdapter = this.mitarbeiterTableAdapter;
            this.tableAdapterManager.StandardArbeitszeitTableAdapter = this.standardArbeitszeitTableAdapter;
            this.tableAdapterManager.StandardPauseTableAdapter = this.standardPauseTableAdapter;
            this.tableAdapterManager.UpdateOrder = Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            this.tableAdapterManager.VersionTableAdapter = this.versionTableAdapter;
            // 
            // feiertagartTableAdapter
            // 
            this.feiertagartTableAdapter.ClearBeforeFill = true;
            // 
            // feiertagTableAdapter
            // 
            this.feiertagTableAdapter.ClearBeforeFill = true;
            // 
            // konfigurationsgruppenTableAdapter
            // 
            this.konfigurationsgruppenTableAdapter.ClearBeforeFill = true;
            // 
            // versionTableAdapter
            // 
            this.versionTableAdapter.ClearBeforeFill = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Mandantenname";
            this.dataGridViewTextBoxColumn1.HeaderText = "Mandantenname";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "BeraterNr";
            this.dataGridViewTextBoxColumn2.HeaderText = "BeraterNr";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "MandantenNr";
            this.dataGridViewTextBoxColumn3.HeaderText = "MandantenNr";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "MandantenID";
            this.dataGridViewTextBoxColumn4.HeaderText = "MandantenID";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // frmOpenMandant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bAbbrechen;
            this.ClientSize = new System.Drawing.Size(492, 266);
            this.ControlBox = false;
            this.Controls.Add(this.bOpenMandant);
            this.Controls.Add(this.bImportStammdaten);
            this.Controls.Add(this.bAbbrechen);
            this.Controls.Add(this.dgvMandanten);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOpenMandant";
            this.ShowInTaskbar = false;
            this.Text = "Mandantenübersicht";
            this.Load += new System.EventHandler(this.frmOpenMandant_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMandanten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mandantBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardwerteDataSet)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.DataGridView dgvMandanten;
        private StandardwerteDataSet standardwerteDataSet;
        private System.Windows.Forms.BindingSource mandantBindingSource;
        private StandardwerteDataSetTableAdapters.MandantTableAdapter mandantTableAdapter;
        private System.Windows.Forms.Button bAbbrechen;
        private System.Windows.Forms.Button bImportStammdaten;
        private StandardwerteDataSetTableAdapters.MitarbeiterTableAdapter mitarbeiterTableAdapter;
        private StandardwerteDataSetTableAdapters.StandardArbeitszeitTableAdapter standardArbeitszeitTableAdapter;
        private StandardwerteDataSetTableAdapters.StandardPauseTableAdapter standardPauseTableAdapter;
        private StandardwerteDataSetTableAdapters.AusfallschluesselTableAdapter ausfallschluesselTableAdapter;
        private StandardwerteDataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private StandardwerteDataSetTableAdapters.FeiertagTableAdapter feiertagTableAdapter;
        private StandardwerteDataSetTableAdapters.FeiertagartTableAdapter feiertagartTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mandantenname;
        private System.Windows.Forms.DataGridViewTextBoxColumn BeraterNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn mandantenNrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MandantenID;
        private System.Windows.Forms.Button bOpenMandant;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private StandardwerteDataSetTableAdapters.VersionTableAdapter versionTableAdapter;
        private StandardwerteDataSetTableAdapters.KonfigurationsgruppenTableAdapter konfigurationsgruppenTableAdapter;
    }
}
