namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	partial class FormInstall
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
			this.lblArrastre = new System.Windows.Forms.Label();
			this.lstResultado = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lblArrastre
			// 
			this.lblArrastre.AllowDrop = true;
			this.lblArrastre.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblArrastre.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblArrastre.Location = new System.Drawing.Point(0, 0);
			this.lblArrastre.Name = "lblArrastre";
			this.lblArrastre.Size = new System.Drawing.Size(300, 40);
			this.lblArrastre.TabIndex = 0;
			this.lblArrastre.Text = "Arrastre hasta aquí los certificados (.cer, .crt) que desea instalar.";
			this.lblArrastre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblArrastre.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormInstall_DragDrop);
			this.lblArrastre.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormInstall_DragEnter);
			// 
			// lstResultado
			// 
			this.lstResultado.AllowDrop = true;
			this.lstResultado.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstResultado.HorizontalScrollbar = true;
			this.lstResultado.Location = new System.Drawing.Point(0, 40);
			this.lstResultado.Name = "lstResultado";
			this.lstResultado.Size = new System.Drawing.Size(300, 160);
			this.lstResultado.TabIndex = 1;
			this.lstResultado.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormInstall_DragDrop);
			this.lstResultado.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormInstall_DragEnter);
			// 
			// FormInstall
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.Controls.Add(this.lstResultado);
			this.Controls.Add(this.lblArrastre);
			this.Name = "FormInstall";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Instalar Certificados";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormInstall_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormInstall_DragEnter);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblArrastre;
		private System.Windows.Forms.ListBox lstResultado;
	}
}
