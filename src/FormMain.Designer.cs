namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
    partial class FormMain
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
			this.serviceController1 = new System.ServiceProcess.ServiceController();
			this.imgFlecha4 = new System.Windows.Forms.PictureBox();
			this.imgFlecha3 = new System.Windows.Forms.PictureBox();
			this.imgFlecha1 = new System.Windows.Forms.PictureBox();
			this.imgFlecha2 = new System.Windows.Forms.PictureBox();
			this.imgCheck4 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.imgCheck3 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.imgCheck1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.imgCheck2 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdRenovar = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.txtIE = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtSO = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lnkSol = new System.Windows.Forms.LinkLabel();
			this.label12 = new System.Windows.Forms.Label();
			this.cmdProbarClaves = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtEquipo = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtPass = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.cmbSin = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cmdSalir = new System.Windows.Forms.Button();
			this.cmdDescargar = new System.Windows.Forms.Button();
			this.cmdSolicitar = new System.Windows.Forms.Button();
			this.imgFlecha6 = new System.Windows.Forms.PictureBox();
			this.imgCheck6 = new System.Windows.Forms.PictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxInfo = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButtonZone4 = new System.Windows.Forms.RadioButton();
			this.radioButtonZone2 = new System.Windows.Forms.RadioButton();
			this.radioButtonZone3 = new System.Windows.Forms.RadioButton();
			this.radioButtonZone1 = new System.Windows.Forms.RadioButton();
			this.radioButtonZone0 = new System.Windows.Forms.RadioButton();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.lblSite = new System.Windows.Forms.Label();
			this.btnBackups = new System.Windows.Forms.Button();
			this.btnInstalar = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck2)).BeginInit();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck6)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// imgFlecha4
			// 
			this.imgFlecha4.BackColor = System.Drawing.Color.Transparent;
			this.imgFlecha4.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.flecha1;
			this.imgFlecha4.Location = new System.Drawing.Point(98, 256);
			this.imgFlecha4.Name = "imgFlecha4";
			this.imgFlecha4.Size = new System.Drawing.Size(20, 20);
			this.imgFlecha4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgFlecha4.TabIndex = 72;
			this.imgFlecha4.TabStop = false;
			this.imgFlecha4.Visible = false;
			// 
			// imgFlecha3
			// 
			this.imgFlecha3.BackColor = System.Drawing.Color.Transparent;
			this.imgFlecha3.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.flecha1;
			this.imgFlecha3.Location = new System.Drawing.Point(98, 229);
			this.imgFlecha3.Name = "imgFlecha3";
			this.imgFlecha3.Size = new System.Drawing.Size(20, 20);
			this.imgFlecha3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgFlecha3.TabIndex = 71;
			this.imgFlecha3.TabStop = false;
			this.imgFlecha3.Visible = false;
			// 
			// imgFlecha1
			// 
			this.imgFlecha1.BackColor = System.Drawing.Color.Transparent;
			this.imgFlecha1.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.flecha;
			this.imgFlecha1.Location = new System.Drawing.Point(75, 131);
			this.imgFlecha1.Name = "imgFlecha1";
			this.imgFlecha1.Size = new System.Drawing.Size(20, 20);
			this.imgFlecha1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgFlecha1.TabIndex = 70;
			this.imgFlecha1.TabStop = false;
			this.imgFlecha1.Visible = false;
			// 
			// imgFlecha2
			// 
			this.imgFlecha2.BackColor = System.Drawing.Color.Transparent;
			this.imgFlecha2.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.flecha1;
			this.imgFlecha2.Location = new System.Drawing.Point(75, 167);
			this.imgFlecha2.Name = "imgFlecha2";
			this.imgFlecha2.Size = new System.Drawing.Size(20, 20);
			this.imgFlecha2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgFlecha2.TabIndex = 69;
			this.imgFlecha2.TabStop = false;
			this.imgFlecha2.Visible = false;
			// 
			// imgCheck4
			// 
			this.imgCheck4.BackColor = System.Drawing.Color.Transparent;
			this.imgCheck4.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
			this.imgCheck4.Location = new System.Drawing.Point(127, 259);
			this.imgCheck4.Name = "imgCheck4";
			this.imgCheck4.Size = new System.Drawing.Size(13, 16);
			this.imgCheck4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgCheck4.TabIndex = 68;
			this.imgCheck4.TabStop = false;
			this.imgCheck4.Visible = false;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.label5.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(146, 257);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(287, 20);
			this.label5.TabIndex = 67;
			this.label5.Text = "Certificados Intermedios de Firmaplex";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imgCheck3
			// 
			this.imgCheck3.BackColor = System.Drawing.Color.Transparent;
			this.imgCheck3.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
			this.imgCheck3.Location = new System.Drawing.Point(127, 231);
			this.imgCheck3.Name = "imgCheck3";
			this.imgCheck3.Size = new System.Drawing.Size(13, 16);
			this.imgCheck3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgCheck3.TabIndex = 66;
			this.imgCheck3.TabStop = false;
			this.imgCheck3.Visible = false;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.label4.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(146, 229);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(287, 20);
			this.label4.TabIndex = 65;
			this.label4.Text = "Certificado Raiz de Firmaplex";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(209)))), ((int)(((byte)(235)))));
			this.label3.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(124, 201);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(309, 20);
			this.label3.TabIndex = 64;
			this.label3.Text = "   Instalando Certificados necesarios de Firmaplex:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imgCheck1
			// 
			this.imgCheck1.BackColor = System.Drawing.Color.Transparent;
			this.imgCheck1.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
			this.imgCheck1.Location = new System.Drawing.Point(104, 134);
			this.imgCheck1.Name = "imgCheck1";
			this.imgCheck1.Size = new System.Drawing.Size(13, 16);
			this.imgCheck1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgCheck1.TabIndex = 63;
			this.imgCheck1.TabStop = false;
			this.imgCheck1.Visible = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(209)))), ((int)(((byte)(235)))));
			this.label2.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(127, 133);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(309, 20);
			this.label2.TabIndex = 62;
			this.label2.Text = "   Configurando la Seguridad de Internet Explorer";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imgCheck2
			// 
			this.imgCheck2.BackColor = System.Drawing.Color.Transparent;
			this.imgCheck2.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
			this.imgCheck2.Location = new System.Drawing.Point(104, 169);
			this.imgCheck2.Name = "imgCheck2";
			this.imgCheck2.Size = new System.Drawing.Size(13, 16);
			this.imgCheck2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgCheck2.TabIndex = 61;
			this.imgCheck2.TabStop = false;
			this.imgCheck2.Visible = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(209)))), ((int)(((byte)(235)))));
			this.label1.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(127, 167);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(309, 20);
			this.label1.TabIndex = 60;
			this.label1.Text = "   Agregando direcciones a Sitios de Confianza";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdRenovar
			// 
			this.cmdRenovar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(57)))), ((int)(((byte)(162)))));
			this.cmdRenovar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdRenovar.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdRenovar.ForeColor = System.Drawing.Color.White;
			this.cmdRenovar.Location = new System.Drawing.Point(127, 445);
			this.cmdRenovar.Name = "cmdRenovar";
			this.cmdRenovar.Size = new System.Drawing.Size(279, 23);
			this.cmdRenovar.TabIndex = 5;
			this.cmdRenovar.Text = "Renovar Certificado";
			this.cmdRenovar.UseVisualStyleBackColor = false;
			this.cmdRenovar.Click += new System.EventHandler(this.cmdRenovar_Click);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.txtIE);
			this.panel6.Location = new System.Drawing.Point(264, 583);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(141, 20);
			this.panel6.TabIndex = 87;
			// 
			// txtIE
			// 
			this.txtIE.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIE.Location = new System.Drawing.Point(3, 4);
			this.txtIE.Name = "txtIE";
			this.txtIE.ReadOnly = true;
			this.txtIE.Size = new System.Drawing.Size(133, 13);
			this.txtIE.TabIndex = 0;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.label14.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label14.ForeColor = System.Drawing.Color.White;
			this.label14.Location = new System.Drawing.Point(127, 583);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(130, 20);
			this.label14.TabIndex = 86;
			this.label14.Text = "Internet Explorer:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.txtSO);
			this.panel5.Location = new System.Drawing.Point(264, 557);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(141, 20);
			this.panel5.TabIndex = 85;
			// 
			// txtSO
			// 
			this.txtSO.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSO.Location = new System.Drawing.Point(3, 4);
			this.txtSO.Name = "txtSO";
			this.txtSO.ReadOnly = true;
			this.txtSO.Size = new System.Drawing.Size(133, 13);
			this.txtSO.TabIndex = 0;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.label13.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.White;
			this.label13.Location = new System.Drawing.Point(127, 557);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(130, 20);
			this.label13.TabIndex = 84;
			this.label13.Text = "Sistema Operativo::";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(209)))), ((int)(((byte)(235)))));
			this.panel4.Controls.Add(this.lnkSol);
			this.panel4.Controls.Add(this.label12);
			this.panel4.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel4.ForeColor = System.Drawing.Color.White;
			this.panel4.Location = new System.Drawing.Point(128, 611);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(278, 20);
			this.panel4.TabIndex = 83;
			// 
			// lnkSol
			// 
			this.lnkSol.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lnkSol.LinkColor = System.Drawing.Color.Black;
			this.lnkSol.Location = new System.Drawing.Point(213, 3);
			this.lnkSol.Name = "lnkSol";
			this.lnkSol.Size = new System.Drawing.Size(60, 15);
			this.lnkSol.TabIndex = 1;
			this.lnkSol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSol_LinkClicked);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(32, 3);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(164, 15);
			this.label12.TabIndex = 0;
			this.label12.Text = "Requerimientos Pendientes:";
			// 
			// cmdProbarClaves
			// 
			this.cmdProbarClaves.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.cmdProbarClaves.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdProbarClaves.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdProbarClaves.ForeColor = System.Drawing.Color.White;
			this.cmdProbarClaves.Location = new System.Drawing.Point(127, 474);
			this.cmdProbarClaves.Name = "cmdProbarClaves";
			this.cmdProbarClaves.Size = new System.Drawing.Size(279, 23);
			this.cmdProbarClaves.TabIndex = 6;
			this.cmdProbarClaves.Text = "Comprobar Certificados";
			this.cmdProbarClaves.UseVisualStyleBackColor = false;
			this.cmdProbarClaves.Click += new System.EventHandler(this.cmdProbarClaves_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.txtEquipo);
			this.panel3.Location = new System.Drawing.Point(265, 531);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(141, 20);
			this.panel3.TabIndex = 81;
			// 
			// txtEquipo
			// 
			this.txtEquipo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtEquipo.Location = new System.Drawing.Point(3, 4);
			this.txtEquipo.Name = "txtEquipo";
			this.txtEquipo.ReadOnly = true;
			this.txtEquipo.Size = new System.Drawing.Size(133, 13);
			this.txtEquipo.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.label7.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.White;
			this.label7.Location = new System.Drawing.Point(128, 531);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(130, 20);
			this.label7.TabIndex = 80;
			this.label7.Text = "Nombre del Equipo:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtPass);
			this.panel2.Location = new System.Drawing.Point(266, 359);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(141, 20);
			this.panel2.TabIndex = 79;
			// 
			// txtPass
			// 
			this.txtPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtPass.Location = new System.Drawing.Point(1, 3);
			this.txtPass.Name = "txtPass";
			this.txtPass.PasswordChar = '*';
			this.txtPass.Size = new System.Drawing.Size(136, 13);
			this.txtPass.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtUser);
			this.panel1.Location = new System.Drawing.Point(266, 331);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(141, 22);
			this.panel1.TabIndex = 78;
			// 
			// txtUser
			// 
			this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUser.Location = new System.Drawing.Point(1, 5);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(137, 13);
			this.txtUser.TabIndex = 0;
			// 
			// cmbSin
			// 
			this.cmbSin.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSin.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbSin.FormattingEnabled = true;
			this.cmbSin.Location = new System.Drawing.Point(266, 386);
			this.cmbSin.Name = "cmbSin";
			this.cmbSin.Size = new System.Drawing.Size(141, 21);
			this.cmbSin.TabIndex = 2;
			this.cmbSin.SelectedIndexChanged += new System.EventHandler(this.cmbSin_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.label10.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(130, 387);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(130, 20);
			this.label10.TabIndex = 77;
			this.label10.Text = "Organización:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.label9.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Location = new System.Drawing.Point(130, 359);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(130, 20);
			this.label9.TabIndex = 76;
			this.label9.Text = "Contraseña:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.label8.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.White;
			this.label8.Location = new System.Drawing.Point(130, 331);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(130, 20);
			this.label8.TabIndex = 75;
			this.label8.Text = "Usuario:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdSalir
			// 
			this.cmdSalir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(57)))), ((int)(((byte)(162)))));
			this.cmdSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSalir.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
			this.cmdSalir.ForeColor = System.Drawing.Color.White;
			this.cmdSalir.Location = new System.Drawing.Point(295, 638);
			this.cmdSalir.Name = "cmdSalir";
			this.cmdSalir.Size = new System.Drawing.Size(141, 29);
			this.cmdSalir.TabIndex = 71;
			this.cmdSalir.Text = "Salir";
			this.cmdSalir.UseVisualStyleBackColor = false;
			this.cmdSalir.Click += new System.EventHandler(this.cmdExit_Click);
			// 
			// cmdDescargar
			// 
			this.cmdDescargar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.cmdDescargar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdDescargar.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdDescargar.ForeColor = System.Drawing.Color.White;
			this.cmdDescargar.Location = new System.Drawing.Point(265, 416);
			this.cmdDescargar.Name = "cmdDescargar";
			this.cmdDescargar.Size = new System.Drawing.Size(141, 23);
			this.cmdDescargar.TabIndex = 4;
			this.cmdDescargar.Text = "Descargar";
			this.cmdDescargar.UseVisualStyleBackColor = false;
			this.cmdDescargar.Click += new System.EventHandler(this.cmdDescargar_Click);
			// 
			// cmdSolicitar
			// 
			this.cmdSolicitar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
			this.cmdSolicitar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSolicitar.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdSolicitar.ForeColor = System.Drawing.Color.White;
			this.cmdSolicitar.Location = new System.Drawing.Point(127, 416);
			this.cmdSolicitar.Name = "cmdSolicitar";
			this.cmdSolicitar.Size = new System.Drawing.Size(131, 23);
			this.cmdSolicitar.TabIndex = 3;
			this.cmdSolicitar.Text = "Solicitar";
			this.cmdSolicitar.UseVisualStyleBackColor = false;
			this.cmdSolicitar.Click += new System.EventHandler(this.cmdSolicitar_Click);
			// 
			// imgFlecha6
			// 
			this.imgFlecha6.BackColor = System.Drawing.Color.Transparent;
			this.imgFlecha6.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.flecha1;
			this.imgFlecha6.Location = new System.Drawing.Point(75, 292);
			this.imgFlecha6.Name = "imgFlecha6";
			this.imgFlecha6.Size = new System.Drawing.Size(20, 20);
			this.imgFlecha6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgFlecha6.TabIndex = 74;
			this.imgFlecha6.TabStop = false;
			this.imgFlecha6.Visible = false;
			// 
			// imgCheck6
			// 
			this.imgCheck6.BackColor = System.Drawing.Color.Transparent;
			this.imgCheck6.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
			this.imgCheck6.Location = new System.Drawing.Point(104, 294);
			this.imgCheck6.Name = "imgCheck6";
			this.imgCheck6.Size = new System.Drawing.Size(13, 16);
			this.imgCheck6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgCheck6.TabIndex = 73;
			this.imgCheck6.TabStop = false;
			this.imgCheck6.Visible = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(209)))), ((int)(((byte)(235)))));
			this.label6.Font = new System.Drawing.Font("Calibri", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(127, 292);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(309, 20);
			this.label6.TabIndex = 72;
			this.label6.Text = "   Solicitar y Descargar Certificado";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxInfo
			// 
			this.textBoxInfo.Location = new System.Drawing.Point(357, 318);
			this.textBoxInfo.Multiline = true;
			this.textBoxInfo.Name = "textBoxInfo";
			this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxInfo.Size = new System.Drawing.Size(46, 33);
			this.textBoxInfo.TabIndex = 68;
			this.textBoxInfo.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtAddress);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.btnClose);
			this.groupBox1.Controls.Add(this.btnAdd);
			this.groupBox1.Controls.Add(this.lblSite);
			this.groupBox1.Location = new System.Drawing.Point(431, 505);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(36, 19);
			this.groupBox1.TabIndex = 66;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			this.groupBox1.Visible = false;
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(30, 35);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(328, 20);
			this.txtAddress.TabIndex = 9;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButtonZone4);
			this.groupBox2.Controls.Add(this.radioButtonZone2);
			this.groupBox2.Controls.Add(this.radioButtonZone3);
			this.groupBox2.Controls.Add(this.radioButtonZone1);
			this.groupBox2.Controls.Add(this.radioButtonZone0);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(30, 72);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(160, 144);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Zona:";
			// 
			// radioButtonZone4
			// 
			this.radioButtonZone4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonZone4.Location = new System.Drawing.Point(16, 112);
			this.radioButtonZone4.Name = "radioButtonZone4";
			this.radioButtonZone4.Size = new System.Drawing.Size(104, 24);
			this.radioButtonZone4.TabIndex = 4;
			this.radioButtonZone4.Tag = "";
			this.radioButtonZone4.Text = "Restringida";
			// 
			// radioButtonZone2
			// 
			this.radioButtonZone2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonZone2.Location = new System.Drawing.Point(16, 64);
			this.radioButtonZone2.Name = "radioButtonZone2";
			this.radioButtonZone2.Size = new System.Drawing.Size(104, 24);
			this.radioButtonZone2.TabIndex = 3;
			this.radioButtonZone2.Text = "De confianza";
			// 
			// radioButtonZone3
			// 
			this.radioButtonZone3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonZone3.Location = new System.Drawing.Point(16, 88);
			this.radioButtonZone3.Name = "radioButtonZone3";
			this.radioButtonZone3.Size = new System.Drawing.Size(104, 24);
			this.radioButtonZone3.TabIndex = 2;
			this.radioButtonZone3.Tag = "";
			this.radioButtonZone3.Text = "Internet";
			// 
			// radioButtonZone1
			// 
			this.radioButtonZone1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonZone1.Location = new System.Drawing.Point(16, 40);
			this.radioButtonZone1.Name = "radioButtonZone1";
			this.radioButtonZone1.Size = new System.Drawing.Size(104, 24);
			this.radioButtonZone1.TabIndex = 1;
			this.radioButtonZone1.Text = "Intranet";
			// 
			// radioButtonZone0
			// 
			this.radioButtonZone0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonZone0.Location = new System.Drawing.Point(16, 16);
			this.radioButtonZone0.Name = "radioButtonZone0";
			this.radioButtonZone0.Size = new System.Drawing.Size(104, 24);
			this.radioButtonZone0.TabIndex = 0;
			this.radioButtonZone0.Text = "PC";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(232, 230);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "Cerrar";
			// 
			// btnAdd
			// 
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Location = new System.Drawing.Point(147, 230);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 13;
			this.btnAdd.Text = "Agregar";
			// 
			// lblSite
			// 
			this.lblSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSite.Location = new System.Drawing.Point(27, 16);
			this.lblSite.Name = "lblSite";
			this.lblSite.Size = new System.Drawing.Size(165, 16);
			this.lblSite.TabIndex = 10;
			this.lblSite.Text = "Archivo con direcciones:";
			// 
			// btnBackups
			// 
			this.btnBackups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(102)))), ((int)(((byte)(16)))));
			this.btnBackups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackups.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBackups.ForeColor = System.Drawing.Color.White;
			this.btnBackups.Location = new System.Drawing.Point(127, 638);
			this.btnBackups.Name = "btnBackups";
			this.btnBackups.Size = new System.Drawing.Size(153, 29);
			this.btnBackups.TabIndex = 91;
			this.btnBackups.Text = "Respaldar Certificados";
			this.btnBackups.UseVisualStyleBackColor = false;
			this.btnBackups.Click += new System.EventHandler(this.btnBackups_Click);
			// 
			// btnInstalar
			// 
			this.btnInstalar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnInstalar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnInstalar.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnInstalar.ForeColor = System.Drawing.Color.White;
			this.btnInstalar.Location = new System.Drawing.Point(127, 502);
			this.btnInstalar.Name = "btnInstalar";
			this.btnInstalar.Size = new System.Drawing.Size(279, 23);
			this.btnInstalar.TabIndex = 92;
			this.btnInstalar.Text = "Instalar Certificados";
			this.btnInstalar.UseVisualStyleBackColor = false;
			this.btnInstalar.Click += new System.EventHandler(this.btnInstalar_Click);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.fondoencode;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(508, 673);
			this.Controls.Add(this.btnInstalar);
			this.Controls.Add(this.btnBackups);
			this.Controls.Add(this.cmdRenovar);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.imgFlecha4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.imgFlecha3);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.imgFlecha1);
			this.Controls.Add(this.textBoxInfo);
			this.Controls.Add(this.imgFlecha2);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.imgCheck4);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.imgCheck3);
			this.Controls.Add(this.imgCheck6);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.imgCheck1);
			this.Controls.Add(this.imgFlecha6);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmdProbarClaves);
			this.Controls.Add(this.imgCheck2);
			this.Controls.Add(this.cmdSolicitar);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.cmdDescargar);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cmdSalir);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cmbSin);
			this.Controls.Add(this.label10);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(516, 700);
			this.MinimumSize = new System.Drawing.Size(516, 700);
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Portal Suscriptor - Firmaplex Config";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck2)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgFlecha6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCheck6)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
