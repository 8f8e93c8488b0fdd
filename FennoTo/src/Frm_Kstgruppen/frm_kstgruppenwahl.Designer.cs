namespace FennoTo.Frm_Kstgruppen
{
	partial class frm_kstgruppenwahl
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lst_gruppen = new System.Windows.Forms.ListBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_abbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lst_gruppen
			// 
			this.lst_gruppen.FormattingEnabled = true;
			this.lst_gruppen.Location = new System.Drawing.Point(12, 12);
			this.lst_gruppen.Name = "lst_gruppen";
			this.lst_gruppen.Size = new System.Drawing.Size(242, 225);
			this.lst_gruppen.TabIndex = 0;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(74, 247);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(87, 27);
			this.btn_ok.TabIndex = 1;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_abbrechen
			// 
			this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_abbrechen.Location = new System.Drawing.Point(167, 247);
			this.btn_abbrechen.Name = "btn_abbrechen";
			this.btn_abbrechen.Size = new System.Drawing.Size(87, 27);
			this.btn_abbrechen.TabIndex = 2;
			this.btn_abbrechen.Text = "Abbrechen";
			this.btn_abbrechen.UseVisualStyleBackColor = true;
			// 
			// frm_kstgruppenwahl
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_abbrechen;
			this.ClientSize = new System.Drawing.Size(266, 286);
			this.Controls.Add(this.lst_gruppen);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_abbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_kstgruppenwahl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kostenstellen-Gruppe wählen";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListBox lst_gruppen;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_abbrechen;
	}
}
