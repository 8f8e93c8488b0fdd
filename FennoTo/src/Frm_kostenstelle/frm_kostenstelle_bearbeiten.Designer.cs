namespace FennoTo.Frm_kostenstelle
{
	partial class frm_kostenstelle_bearbeiten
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
			this.components = new System.ComponentModel.Container();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.kostenstelleLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kostenstelleBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_new_kostenstelle = new System.Windows.Forms.Button();
			this.btn_close = new System.Windows.Forms.Button();
			this.kostenstellenGruppeÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(12, 12);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(242, 485);
			this.listBox1.TabIndex = 0;
			this.listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kostenstelleLöschenToolStripMenuItem,
            this.kostenstelleBearbeitenToolStripMenuItem,
            this.kostenstellenGruppeÄndernToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(229, 92);
			// 
			// kostenstelleLöschenToolStripMenuItem
			// 
			this.kostenstelleLöschenToolStripMenuItem.Name = "kostenstelleLöschenToolStripMenuItem";
			this.kostenstelleLöschenToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
			this.kostenstelleLöschenToolStripMenuItem.Text = "Kostenstelle löschen";
			this.kostenstelleLöschenToolStripMenuItem.Click += new System.EventHandler(this.kostenstelleLöschenToolStripMenuItem_Click);
			// 
			// kostenstelleBearbeitenToolStripMenuItem
			// 
			this.kostenstelleBearbeitenToolStripMenuItem.Name = "kostenstelleBearbeitenToolStripMenuItem";
			this.kostenstelleBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
			this.kostenstelleBearbeitenToolStripMenuItem.Text = "Kostenstelle bearbeiten";
			this.kostenstelleBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.kostenstelleBearbeitenToolStripMenuItem_Click);
			// 
			// btn_new_kostenstelle
			// 
			this.btn_new_kostenstelle.Location = new System.Drawing.Point(260, 12);
			this.btn_new_kostenstelle.Name = "btn_new_kostenstelle";
			this.btn_new_kostenstelle.Size = new System.Drawing.Size(171, 27);
			this.btn_new_kostenstelle.TabIndex = 1;
			this.btn_new_kostenstelle.Text = "Neue Kostenstelle";
			this.btn_new_kostenstelle.UseVisualStyleBackColor = true;
			this.btn_new_kostenstelle.Click += new System.EventHandler(this.btn_new_kostenstelle_Click);
			// 
			// btn_close
			// 
			this.btn_close.Location = new System.Drawing.Point(260, 470);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(171, 27);
			this.btn_close.TabIndex = 1;
			this.btn_close.Text = "Schließen";
			this.btn_close.UseVisualStyleBackColor = true;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// kostenstellenGruppeÄndernToolStripMenuItem
			// 
			this.kostenstellenGruppeÄndernToolStripMenuItem.Name = "kostenstellenGruppeÄndernToolStripMenuItem";
			this.kostenstellenGruppeÄndernToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
			this.kostenstellenGruppeÄndernToolStripMenuItem.Text = "Kostenstellen-Gruppe ändern";
			this.kostenstellenGruppeÄndernToolStripMenuItem.Click += new System.EventHandler(this.kostenstellenGruppeÄndernToolStripMenuItem_Click);
			// 
			// frm_kostenstelle_bearbeiten
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(443, 543);
			this.ControlBox = false;
			this.Controls.Add(this.btn_close);
			this.Controls.Add(this.btn_new_kostenstelle);
			this.Controls.Add(this.listBox1);
			this.Name = "frm_kostenstelle_bearbeiten";
			this.Text = "Kostenstellen";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button btn_new_kostenstelle;
		private System.Windows.Forms.Button btn_close;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem kostenstelleLöschenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kostenstelleBearbeitenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kostenstellenGruppeÄndernToolStripMenuItem;
	}
}
