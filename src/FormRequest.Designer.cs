namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	partial class FormRequest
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
			this.lvSolicitudes = new System.Windows.Forms.ListView();
			this.colCN = new System.Windows.Forms.ColumnHeader();
			this.colFecha = new System.Windows.Forms.ColumnHeader();
			this.btnCerrar = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvSolicitudes
			// 
			this.lvSolicitudes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colCN,
			this.colFecha});
			this.lvSolicitudes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvSolicitudes.FullRowSelect = true;
			this.lvSolicitudes.Location = new System.Drawing.Point(0, 0);
			this.lvSolicitudes.Name = "lvSolicitudes";
			this.lvSolicitudes.Size = new System.Drawing.Size(364, 178);
			this.lvSolicitudes.TabIndex = 0;
			this.lvSolicitudes.View = System.Windows.Forms.View.Details;
			// 
			// colCN
			// 
			this.colCN.Text = "Solicitud";
			this.colCN.Width = 240;
			// 
			// colFecha
			// 
			this.colFecha.Text = "Fecha";
			this.colFecha.Width = 100;
			// 
			// btnCerrar
			// 
			this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCerrar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnCerrar.Location = new System.Drawing.Point(0, 178);
			this.btnCerrar.Name = "btnCerrar";
			this.btnCerrar.Size = new System.Drawing.Size(364, 23);
			this.btnCerrar.TabIndex = 1;
			this.btnCerrar.Text = "Cerrar";
			// 
			// FormRequest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCerrar;
			this.ClientSize = new System.Drawing.Size(364, 201);
			this.Controls.Add(this.lvSolicitudes);
			this.Controls.Add(this.btnCerrar);
			this.Name = "FormRequest";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Requerimientos Pendientes";
			this.Load += new System.EventHandler(this.FormRequest_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListView lvSolicitudes;
		private System.Windows.Forms.ColumnHeader colCN;
		private System.Windows.Forms.ColumnHeader colFecha;
		private System.Windows.Forms.Button btnCerrar;
	}
}
