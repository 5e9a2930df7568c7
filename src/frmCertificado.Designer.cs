namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	partial class frmCertificado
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
			this.lvCertificados = new System.Windows.Forms.ListView();
			this.colCN = new System.Windows.Forms.ColumnHeader();
			this.colNombre = new System.Windows.Forms.ColumnHeader();
			this.colVence = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lvCertificados
			// 
			this.lvCertificados.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colCN,
			this.colNombre,
			this.colVence});
			this.lvCertificados.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvCertificados.FullRowSelect = true;
			this.lvCertificados.Location = new System.Drawing.Point(0, 0);
			this.lvCertificados.Name = "lvCertificados";
			this.lvCertificados.Size = new System.Drawing.Size(464, 201);
			this.lvCertificados.TabIndex = 0;
			this.lvCertificados.View = System.Windows.Forms.View.Details;
			// 
			// colCN
			// 
			this.colCN.Text = "Certificado";
			this.colCN.Width = 200;
			// 
			// colNombre
			// 
			this.colNombre.Text = "Nombre descriptivo";
			this.colNombre.Width = 150;
			// 
			// colVence
			// 
			this.colVence.Text = "Válido hasta";
			this.colVence.Width = 100;
			// 
			// frmCertificado
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(464, 201);
			this.Controls.Add(this.lvCertificados);
			this.Name = "frmCertificado";
			this.Text = "Certificados Personales";
			this.Load += new System.EventHandler(this.frmCertificado_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListView lvCertificados;
		private System.Windows.Forms.ColumnHeader colCN;
		private System.Windows.Forms.ColumnHeader colNombre;
		private System.Windows.Forms.ColumnHeader colVence;
	}
}
