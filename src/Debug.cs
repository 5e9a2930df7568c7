using System.Windows.Forms;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Ventana de registro de un proceso; el usuario no puede cerrarla hasta que el proceso lo permita.
	/// </summary>
	public partial class Debug : Form
	{
		private bool puedeCerrar = false;

		public Debug()
		{
			InitializeComponent();
		}

		public void addLine(string linea)
		{
			txtLog.AppendText(linea + "\r\n");
		}

		public void setClose(bool valor)
		{
			puedeCerrar = valor;
		}

		private void Debug_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!puedeCerrar && e.CloseReason == CloseReason.UserClosing)
				e.Cancel = true;
		}
	}
}
