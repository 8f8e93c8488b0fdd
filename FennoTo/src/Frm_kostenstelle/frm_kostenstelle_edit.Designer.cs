namespace FennoTo.Frm_kostenstelle
{
	partial class frm_kostenstelle_edit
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
			this.lbl_bezeichnung = new System.Windows.Forms.Label();
			this.txt_bezeichnung = new System.Windows.Forms.TextBox();
			this.chk_veraltet = new System.Windows.Forms.CheckBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_abbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_bezeichnung
			// 
			this.lbl_bezeichnung.Location = new System.Drawing.Point(12, 15);
			this.lbl_bezeichnung.Name = "lbl_bezeichnung";
			this.lbl_bezeichnung.Size = new System.Drawing.Size(80, 21);
			this.lbl_bezeichnung.Text = "Bezeichnung:";
			// 
			// txt_bezeichnung
			// 
			this.txt_bezeichnung.Location = new System.Drawing.Point(98, 12);
			this.txt_bezeichnung.Name = "txt_bezeichnung";
			this.txt_bezeichnung.Size = new System.Drawing.Size(240, 20);
			this.txt_bezeichnung.TabIndex = 0;
			// 
			// chk_veraltet
			// 
			this.chk_veraltet.Location = new System.Drawing.Point(98, 42);
			this.chk_veraltet.Name = "chk_veraltet";
			this.chk_veraltet.Size = new System.Drawing.Size(240, 21);
			this.chk_veraltet.TabIndex = 1;
			this.chk_veraltet.Text = "veraltet";
			this.chk_veraltet.UseVisualStyleBackColor = true;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(158, 75);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(87, 27);
			this.btn_ok.TabIndex = 2;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_abbrechen
			// 
			this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_abbrechen.Location = new System.Drawing.Point(251, 75);
			this.btn_abbrechen.Name = "btn_abbrechen";
			this.btn_abbrechen.Size = new System.Drawing.Size(87, 27);
			this.btn_abbrechen.TabIndex = 3;
			this.btn_abbrechen.Text = "Abbrechen";
			this.btn_abbrechen.UseVisualStyleBackColor = true;
			// 
			// frm_kostenstelle_edit
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_abbrechen;
			this.ClientSize = new System.Drawing.Size(350, 114);
			this.Controls.Add(this.lbl_bezeichnung);
			this.Controls.Add(this.txt_bezeichnung);
			this.Controls.Add(this.chk_veraltet);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_abbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_kostenstelle_edit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kostenstelle bearbeiten";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lbl_bezeichnung;
		private System.Windows.Forms.TextBox txt_bezeichnung;
		private System.Windows.Forms.CheckBox chk_veraltet;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_abbrechen;
	}
}
