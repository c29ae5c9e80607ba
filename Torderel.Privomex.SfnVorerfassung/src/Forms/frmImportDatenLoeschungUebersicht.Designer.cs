namespace Torderel.Privomex.SfnVorerfassung.Forms
{
	partial class frmImportDatenLoeschungUebersicht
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
            this.lHinweis = new System.Windows.Forms.Label();
            this.dgvProtokoll = new System.Windows.Forms.DataGridView();
            this.bOK = new System.Windows.Forms.Button();
            this.bAbbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtokoll)).BeginInit();
            this.SuspendLayout();
            // 
            // lHinweis
            // 
            this.lHinweis.AutoSize = true;
            this.lHinweis.Location = new System.Drawing.Point(12, 9);
            this.lHinweis.Name = "lHinweis";
            this.lHinweis.Size = new System.Drawing.Size(330, 13);
            this.lHinweis.TabIndex = 0;
            this.lHinweis.Text = "Beim Import werden die folgenden Daten gelöscht:";
            // 
            // dgvProtokoll
            // 
            this.dgvProtokoll.AllowUserToAddRows = false;
            this.dgvProtokoll.AllowUserToDeleteRows = false;
            this.dgvProtokoll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProtokoll.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProtokoll.Location = new System.Drawing.Point(12, 29);
            this.dgvProtokoll.Name = "dgvProtokoll";
            this.dgvProtokoll.ReadOnly = true;
            this.dgvProtokoll.RowHeadersVisible = false;
            this.dgvProtokoll.Size = new System.Drawing.Size(410, 200);
            this.dgvProtokoll.TabIndex = 1;
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(266, 235);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // bAbbrechen
            // 
            this.bAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAbbrechen.Location = new System.Drawing.Point(347, 235);
            this.bAbbrechen.Name = "bAbbrechen";
            this.bAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.bAbbrechen.TabIndex = 3;
            this.bAbbrechen.Text = "Abbrechen";
            this.bAbbrechen.UseVisualStyleBackColor = true;
            // 
            // frmImportDatenLoeschungUebersicht
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bAbbrechen;
            this.ClientSize = new System.Drawing.Size(434, 270);
            this.Controls.Add(this.bAbbrechen);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.dgvProtokoll);
            this.Controls.Add(this.lHinweis);
            this.MinimizeBox = false;
            this.Name = "frmImportDatenLoeschungUebersicht";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dateiimport";
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtokoll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lHinweis;
		private System.Windows.Forms.DataGridView dgvProtokoll;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bAbbrechen;
	}
}
