/*
 * Tests of FormMain's certificate actions in this process: checking a key, renewing, backing up to
 * the desktop, installing dropped files and listing pending requests. The constructor empties the
 * stores and removes today's backup folder before creating the main window, and Dispose closes
 * every window left open. Dialogs are answered by the delegate passed to Responder, whose result
 * is compared as "title: text" strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Encode.ActiveX.SettingUp.UrlZoneMap;
using Xunit;
using static UrlZoneMap.Tests.Programa;

namespace UrlZoneMap.Tests
{
	public class CertificadosTests : IDisposable
	{
		public void Dispose()
		{
			CerrarVentanas();
		}

		private readonly FormMain ventana;
		/// <summary>
		/// Year, month and day are appended without padding, so month 3 and day 5 end the folder
		/// name in 35.
		/// </summary>
		private readonly string respaldo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Respaldo" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day);

		public CertificadosTests()
		{
			SinCertificados();
			if (Directory.Exists(respaldo)) Directory.Delete(respaldo, true);
			ventana = Ventana();
		}


		/// <summary>
		/// Answers the key prompt by typing clave and clicking Aceptar; every other form is simply
		/// dismissed with OK.
		/// </summary>
		private static Action<Form> Clave(string clave)
		{
			return delegate (Form f)
			{
				if (!(f is FormPIN)) { f.DialogResult = DialogResult.OK; return; }
				f.Controls.OfType<TextBox>().Single().Text = clave;
				f.Controls.OfType<Button>().Single(b => b.Text == "Aceptar").PerformClick();
			};
		}

		[Fact]
		public void ComprobarAceptaUnCertificadoConSuClave()
		{
			CertificadoConClave();

			// Choosing the certificate that has a key and accepting makes the last message report
			// it as verified.
			var vistas = Responder(() => Click(ventana, "cmdProbarClaves_Click"), Elegir("Usuario de Prueba", DialogResult.OK));

			Assert.Equal("Certificado Verificado: El Certificado seleccionado es correcto.", vistas.Last());

			// Cancelling the certificate choice also ends in the problems message.
			vistas = Responder(() => Click(ventana, "cmdProbarClaves_Click"), f => f.DialogResult = DialogResult.Cancel);
			Assert.StartsWith("Problemas con el certificado seleccionado: ", vistas.Last());
		}

		[Fact]
		public void SinClavePrivadaComprobarYRenovarAvisan()
		{
			// intermedio.cer has no private key, so both the check and the renewal must fail while
			// reading it.
			Agregar("intermedio.cer", "My");
			File.Delete(Navegador);

			var comprobar = Responder(() => Click(ventana, "cmdProbarClaves_Click"), Elegir("Firmaplex Intermedia", DialogResult.OK));
			var renovar = Responder(() => Click(ventana, "cmdRenovar_Click"), Elegir("Firmaplex Intermedia", DialogResult.OK));

			Assert.StartsWith("Problemas con el certificado seleccionado: Problemas con el Certificado Seleccionado", comprobar.Last());
			Assert.EndsWith("El error entregado por el sistema fue: La clave privada esta dañada.", comprobar.Last());
			Assert.Equal(": Error al leer la clave privada: La clave privada esta dañada.", renovar.Last());
			// Neither failure may open the portal.
			Assert.Empty(Abiertas());
		}

		[Fact]
		public void RespaldarExportaCadaCertificadoConSuClave()
		{
			X509Certificate2 usuario = CertificadoConClave();
			X509Store solicitudes = new X509Store("Request", StoreLocation.CurrentUser);
			solicitudes.Open(OpenFlags.ReadWrite);
			// Only the raw data goes into Request, so the request entry has the same thumbprint
			// but no key of its own.
			solicitudes.Add(new X509Certificate2(usuario.RawData));
			solicitudes.Close();
			Agregar("intermedio.cer", "My");

			var vistas = Responder(() => Click(ventana, "btnBackups_Click"), Clave("secreta"));

			// One export comes from the personal store and one, with the pkeys prefix, from the
			// request; both open with the key, hold a private key and match the user certificate.
			Assert.Equal(new[] { "pkeysUsuario de Prueba-.pfx", "Usuario de Prueba-.pfx" }, Directory.GetFiles(respaldo).Select(Path.GetFileName).OrderBy(n => n));
			foreach (string archivo in Directory.GetFiles(respaldo))
			{
				X509Certificate2 copia = new X509Certificate2(archivo, "secreta", X509KeyStorageFlags.Exportable);
				Assert.Equal(usuario.Thumbprint, copia.Thumbprint);
				Assert.True(copia.HasPrivateKey);
			}
			// The backup writes its progress to the single open Debug form, whose text box is read
			// line by line.
			Debug registro = Application.OpenForms.OfType<Debug>().Single();
			string[] lineas = registro.Controls.OfType<TextBox>().Single().Lines;
			Assert.Contains("Exportando el certificado Usuario de Prueba", lineas);
			Assert.Contains("Certificado exportado.", lineas);
			// Certificates without a private key are logged and skipped; the double space before
			// "no" is part of the expected text.
			Assert.Contains("El certificado Firmaplex Intermedia de Prueba  no tiene clave privada asociada.", lineas);
			Assert.Contains("Solicitud exportada.", lineas);
			Assert.Equal("Finalización del proceso.: El respaldo se generó en el Escritorio dentro de la carpeta " + Path.GetFileName(respaldo), vistas.Last());
			registro.Close();
			// Here Close does hide the log, unlike the fresh Debug form tested below, which stays
			// open until setClose(true).
			Assert.False(registro.Visible);
		}

		[Fact]
		public void RespaldarSinClaveNoEscribeNada()
		{
			CertificadoConClave();

			// An empty key and a cancelled prompt give the same warning and create no folder.
			var vacia = Responder(() => Click(ventana, "btnBackups_Click"), Clave(""));
			var cancelada = Responder(() => Click(ventana, "btnBackups_Click"), f => f.DialogResult = DialogResult.Cancel);

			foreach (var vistas in new[] { vacia, cancelada })
				Assert.StartsWith("ATENCION!!!: Debe ingresar una clave para exportar", vistas.Last());
			Assert.False(Directory.Exists(respaldo));
		}

		[Fact]
		public void ElRegistroNoSeCierraHastaQueSeLoPermita()
		{
			Debug registro = new Debug();
			registro.Show();
			registro.Close();
			// While closing is not allowed, Close leaves the form visible.
			Assert.True(registro.Visible);
			registro.setClose(true);
			registro.Close();
			Assert.False(registro.Visible);
		}

		[Fact]
		public void InstalarCertificadosInstalaLosArchivosSoltados()
		{
			// Clicking twice still leaves a single FormInstall, as Single below requires.
			Click(ventana, "btnInstalar_Click");
			Click(ventana, "btnInstalar_Click");

			FormInstall instalar = Application.OpenForms.OfType<FormInstall>().Single();
			// The install window opens against the right edge of the main window, with its bottom
			// edge aligned to the main window's bottom edge.
			Assert.Equal(ventana.DesktopLocation.X + ventana.Width, instalar.Left);
			Assert.Equal(ventana.Bottom, instalar.Bottom);

			X509Certificate2 intermedio = new X509Certificate2(Path.Combine(Stubs, "intermedio.cer"));
			string pem = Path.Combine(Home, "intermedio.crt");
			// Writes the intermediate again as Base64 PEM, so a .cer in binary form, a .crt in PEM
			// form and a non-certificate are dropped together.
			File.WriteAllText(pem, "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(intermedio.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
			string[] archivos = { Path.Combine(Stubs, "raiz.cer"), pem, Path.Combine(Stubs, "start.sh") };
			// The handler is invoked directly with a built DragEventArgs whose data is the file
			// list, as a real drop would pass it.
			Llamar(instalar, "FormInstall_DragDrop", instalar, new DragEventArgs(new DataObject(DataFormats.FileDrop, archivos), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

			string[] resultado = instalar.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
			Assert.Equal(new[] { "raiz.cer: certificado instalado.", "intermedio.crt: certificado instalado." }, resultado.Take(2));
			Assert.StartsWith("start.sh: no se pudo instalar", resultado[2]);
			// Only the two certificates reach the personal store; the order is ignored.
			Assert.Equal(new[] { intermedio.Thumbprint, new X509Certificate2(archivos[0]).Thumbprint }.OrderBy(h => h), Huellas("My").OrderBy(h => h));
			instalar.Close();
		}

		[Fact]
		public void RequerimientosPendientesMuestraLasSolicitudes()
		{
			LinkLabel lnkSol = Campo<LinkLabel>(ventana, "lnkSol");
			// With an empty Request store the link shows 0, and clicking it opens no dialog.
			Llamar(ventana, "ReqCheck");
			Assert.Equal("0", lnkSol.Text);
			Assert.Empty(Responder(() => Llamar(ventana, "lnkSol_LinkClicked", lnkSol, new LinkLabelLinkClickedEventArgs(null)), f => f.Close()));

			Agregar("intermedio.cer", "Request");
			Llamar(ventana, "ReqCheck");
			Assert.Equal("1", lnkSol.Text);
			string[] lista = null;
			var vistas = Responder(() => Llamar(ventana, "lnkSol_LinkClicked", lnkSol, new LinkLabelLinkClickedEventArgs(null)), delegate (Form f)
			{
				// Each row is read as its text plus the first subitem, the NotBefore date added by
				// FormRequest.
				lista = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
				f.Close();
			});
			Assert.Equal(new[] { "Requerimientos Pendientes: Requerimientos Pendientes" }, vistas);
			Assert.Equal(new[] { "Firmaplex Intermedia de Prueba " + new X509Certificate2(Path.Combine(Stubs, "intermedio.cer")).NotBefore.ToShortDateString() }, lista);
		}
	}
}
