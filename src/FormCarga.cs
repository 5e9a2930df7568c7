using System.Windows.Forms;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Ventana de espera que se muestra mientras dura una operación.
	/// </summary>
	public partial class FormCarga : Form
	{
		public FormCarga()
		{
			InitializeComponent();
		}

		public void setMensaje(string mensaje)
		{
			lblMensaje.Text = mensaje;
		}

		public void Cerrar()
		{
			Close();
		}
	}
}
