using System;
using System.Windows.Forms;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Pide la clave que protege el respaldo de los certificados.
	/// </summary>
	public partial class FormPIN : Form
	{
		private string pw = string.Empty;

		public FormPIN()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clave ingresada al aceptar; vacía si se canceló.
		/// </summary>
		public string PW
		{
			get { return pw; }
		}

		private void btnAceptar_Click(object sender, EventArgs e)
		{
			pw = txtPIN.Text;
		}
	}
}
