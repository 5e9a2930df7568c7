/*
 * Tests of FormMain's portal actions: the organisation combo, asking for, downloading and renewing
 * certificates, and the site check. Each test starts with empty stores, no recorded browser calls
 * and the combos loaded. The expected addresses rebuild the encrypted query the program sends, and
 * Abiertas returns the addresses it opened.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Encode.ActiveX.SettingUp.UrlZoneMap;
using Xunit;
using static UrlZoneMap.Tests.Programa;

namespace UrlZoneMap.Tests
{
	public class PortalTests : IDisposable
	{
		public void Dispose()
		{
			CerrarVentanas();
		}

		private readonly FormMain ventana;

		public PortalTests()
		{
			SinCertificados();
			File.Delete(Navegador);
			ventana = Ventana();
			// The combos are loaded before any test sets a value on cmbSin.
			Llamar(ventana, "CargarCombos");
		}

		/// <summary>
		/// Fills the login fields and picks the "uom" organisation, the one Parametro adds as
		/// s=uom.
		/// </summary>
		private void Completar(string usuario, string clave)
		{
			Campo<TextBox>(ventana, "txtUser").Text = usuario;
			Campo<TextBox>(ventana, "txtPass").Text = clave;
			Campo<ComboBox>(ventana, "cmbSin").SelectedValue = "uom";
		}

		/// <summary>
		/// The encrypted text is URL-encoded because Base64 output may contain + / and =.
		/// </summary>
		private static string Parametro(string texto)
		{
			// Mono hands the browser its arguments without the single quotes around the parameter
			return "?parametro=" + HttpUtility.UrlEncode(new ClaseEncripta("<encryption-key>").EncryptData(texto)) + "&s=uom";
		}

		[Fact]
		public void OrganizacionSutDeshabilitaUsuarioYContraseña()
		{
			ComboBox cmbSin = Campo<ComboBox>(ventana, "cmbSin");
			// The organisation list has three entries.
			Assert.Equal(3, ((DataTable)cmbSin.DataSource).Rows.Count);

			// Picking "sut" disables both login fields, and going back to "uom" enables them
			// again.
			cmbSin.SelectedValue = "sut";
			Assert.False(Campo<TextBox>(ventana, "txtUser").Enabled);
			Assert.False(Campo<TextBox>(ventana, "txtPass").Enabled);
			cmbSin.SelectedValue = "uom";
			Assert.True(Campo<TextBox>(ventana, "txtUser").Enabled);
			Assert.True(Campo<TextBox>(ventana, "txtPass").Enabled);
		}

		[Fact]
		public void SolicitarConCertificadoClaseAEnviaSuHuella()
		{
			string huella = CertificadoConClave().Thumbprint;
			Completar("u", "p");

			// Answering Yes to the Clase A question leads to the certificate choice, and its
			// thumbprint goes into the query as Hash.
			var vistas = Responder(() => Click(ventana, "cmdSolicitar_Click"), Elegir("Usuario de Prueba", DialogResult.Yes));

			Assert.Equal(new[] { "Certificado Clase A: Si usted posee un Certificado Clase A haga click en SI.", "Seleccione el certificado para Verificar: Seleccione el certificado para Verificar" }, vistas);
			Assert.Equal(new[] { "https://ac2.firmaplex.example/login.aspx" + Parametro("Usuario/'u',Clave/'p',Hash/'" + huella + "'") }, Abiertas());
		}

		[Fact]
		public void SolicitarYDescargarExigenUsuarioYContraseña()
		{
			foreach (string boton in new[] { "cmdSolicitar_Click", "cmdDescargar_Click" })
			{
				Completar("", "p");
				// A missing user or a missing password each stops the action with its own message,
				// for both buttons.
				Assert.Contains(": Debe ingresar el Nombre de Usuario para continuar", Responder(() => Click(ventana, boton), f => f.DialogResult = DialogResult.No));
				Completar("u", "");
				Assert.Contains(": Debe ingresar la contraseña para continuar", Responder(() => Click(ventana, boton), f => f.DialogResult = DialogResult.No));
			}
			// None of these refused attempts opens the portal.
			Assert.Empty(Abiertas());
		}

		[Fact]
		public void DescargarAbreElPortalYLosCertificados()
		{
			Completar("u", "p");

			// Every question is answered No, and no message box may appear.
			Assert.Empty(Responder(() => Click(ventana, "cmdDescargar_Click"), f => f.DialogResult = DialogResult.No));

			// Addresses are compared exactly, so the capital L in Login.aspx matters here, while
			// the other flows use login.aspx.
			Assert.Equal(new[] { "https://ac2.firmaplex.example/Login.aspx" + Parametro("Usuario/'u',Clave/'p'") }, Abiertas());
			Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmCertificado);
		}

		[Fact]
		public void RenovarFirmaConElCertificadoYAbreElPortal()
		{
			string huella = CertificadoConClave().Thumbprint;
			Completar("u", "p");

			var vistas = Responder(() => Click(ventana, "cmdRenovar_Click"), Elegir("Usuario de Prueba", DialogResult.OK));

			Assert.Equal(new[] { "Seleccione el certificado para Renovar: Seleccione el certificado para Renovar" }, vistas);
			// Renewal sends only the thumbprint as hashCert, over http rather than https.
			Assert.Equal(new[] { "http://ac2.firmaplex.example/login.aspx" + Parametro("hashCert/'" + huella + "'") }, Abiertas());

			// Cancelling the choice shows the same prompt but opens nothing.
			Assert.Equal(vistas, Responder(() => Click(ventana, "cmdRenovar_Click"), f => f.DialogResult = DialogResult.Cancel));
			Assert.Empty(Abiertas());
		}

		[Fact]
		public void WebSiteIsAvailableSoloSiElSitioResponde()
		{
			// Port 0 lets the system choose a free port; the listener is stopped at once, so
			// nothing answers there and the check must fail.
			TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
			libre.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)libre.LocalEndpoint).Port + "/login.aspx";
			libre.Stop();
			Assert.False(ventana.WebSiteIsAvailable(url));

			HttpListener sitio = new HttpListener();
			sitio.Prefixes.Add(url.Replace("login.aspx", ""));
			sitio.Start();
			// A background thread answers a single request with an empty response; that answer is
			// enough for the check to succeed.
			new Thread(() => { var c = sitio.GetContext(); c.Response.Close(); }) { IsBackground = true }.Start();
			Assert.True(ventana.WebSiteIsAvailable(url));
			sitio.Stop();
		}
	}
}
