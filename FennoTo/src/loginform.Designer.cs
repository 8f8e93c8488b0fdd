namespace FennoTo
{
	partial class loginform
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
			this.lbl_benutzer = new System.Windows.Forms.Label();
			this.cmb_benutzer = new System.Windows.Forms.ComboBox();
			this.lbl_passwort = new System.Windows.Forms.Label();
			this.txt_passwort = new System.Windows.Forms.TextBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_abbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_benutzer
			// 
			this.lbl_benutzer.Location = new System.Drawing.Point(12, 15);
			this.lbl_benutzer.Name = "lbl_benutzer";
			this.lbl_benutzer.Size = new System.Drawing.Size(80, 21);
			this.lbl_benutzer.Text = "Benutzer:";
			// 
			// cmb_benutzer
			// 
			this.cmb_benutzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_benutzer.Location = new System.Drawing.Point(98, 12);
			this.cmb_benutzer.Name = "cmb_benutzer";
			this.cmb_benutzer.Size = new System.Drawing.Size(180, 21);
			this.cmb_benutzer.TabIndex = 0;
			// 
			// lbl_passwort
			// 
			this.lbl_passwort.Location = new System.Drawing.Point(12, 45);
			this.lbl_passwort.Name = "lbl_passwort";
			this.lbl_passwort.Size = new System.Drawing.Size(80, 21);
			this.lbl_passwort.Text = "Passwort:";
			// 
			// txt_passwort
			// 
			this.txt_passwort.Location = new System.Drawing.Point(98, 42);
			this.txt_passwort.Name = "txt_passwort";
			this.txt_passwort.PasswordChar = '*';
			this.txt_passwort.Size = new System.Drawing.Size(180, 20);
			this.txt_passwort.TabIndex = 1;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(98, 78);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(87, 27);
			this.btn_ok.TabIndex = 2;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_abbrechen
			// 
			this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_abbrechen.Location = new System.Drawing.Point(191, 78);
			this.btn_abbrechen.Name = "btn_abbrechen";
			this.btn_abbrechen.Size = new System.Drawing.Size(87, 27);
			this.btn_abbrechen.TabIndex = 3;
			this.btn_abbrechen.Text = "Abbrechen";
			this.btn_abbrechen.UseVisualStyleBackColor = true;
			// 
			// loginform
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_abbrechen;
			this.ClientSize = new System.Drawing.Size(290, 117);
			this.Controls.Add(this.lbl_benutzer);
			this.Controls.Add(this.cmb_benutzer);
			this.Controls.Add(this.lbl_passwort);
			this.Controls.Add(this.txt_passwort);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_abbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "loginform";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Anmeldung";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lbl_benutzer;
		private System.Windows.Forms.ComboBox cmb_benutzer;
		private System.Windows.Forms.Label lbl_passwort;
		private System.Windows.Forms.TextBox txt_passwort;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_abbrechen;
	}
}
