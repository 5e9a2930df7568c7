/*
 * End-to-end tests of the program's start-up and of FormMain steps. Some tests launch the real
 * program through stubs/start.sh under a HOME of their own, find its X windows with xwininfo,
 * click them with xdotool and read the registry and certificate files Mono wrote under that HOME.
 * Others call FormMain methods in this process against the current user's registry. Dispose closes
 * the windows left open after each test, and every launched process is killed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Encode.ActiveX.SettingUp.UrlZoneMap;
using Microsoft.Win32;
using Xunit;
using static UrlZoneMap.Tests.Programa;

namespace UrlZoneMap.Tests
{
	public class ArranqueTests : IDisposable
	{
		public void Dispose()
		{
			CerrarVentanas();
		}

		/// <summary>
		/// Ends with a backslash, so subkey names can be appended directly, as in Ajustes +
		/// "Zones\\2".
		/// </summary>
		private const string Ajustes = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\";

		/// <summary>Runs the README's start command (stubs/start.sh) in a HOME of its own, with the certificate solicitud (of stubs/) as a pending request; salida gets what it prints.</summary>
		private static Process Iniciar(string home, StringBuilder salida, string solicitud = null)
		{
			// Waits up to 40 × 250 ms = 10 s for a previous test's program window to disappear, so
			// the next window search does not find a stale one.
			for (int i = 0; i < 40 && Ventanas().ContainsKey("Certificados Personales"); i++) Thread.Sleep(250);
			if (Directory.Exists(home)) Directory.Delete(home, true);
			// Creates HOME along with an empty Mono Request store, where the optional pending
			// request is copied.
			string solicitudes = Directory.CreateDirectory(Path.Combine(home, ".config/.mono/certs/Request")).FullName;
			if (solicitud != null) File.Copy(Path.Combine(Stubs, solicitud), Path.Combine(solicitudes, solicitud));
			ProcessStartInfo inicio = new ProcessStartInfo(Path.Combine(Stubs, "start.sh")) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			inicio.EnvironmentVariables["HOME"] = home;
			// With MONO_REGISTRY_PATH removed, Mono keeps its registry at its default place under
			// the new HOME, which is where Valores reads it.
			inicio.EnvironmentVariables.Remove("MONO_REGISTRY_PATH");
			Process programa = Process.Start(inicio);
			// Output and error events can come in on different threads at the same time, so both
			// append under a lock on salida.
			programa.OutputDataReceived += (o, e) => { lock (salida) salida.AppendLine(e.Data); };
			programa.ErrorDataReceived += (o, e) => { lock (salida) salida.AppendLine(e.Data); };
			programa.BeginOutputReadLine();
			programa.BeginErrorReadLine();
			return programa;
		}

		/// <summary>The X windows on the display, by name: their size and place on the screen.</summary>
		private static Dictionary<string, int[]> Ventanas()
		{
			Dictionary<string, int[]> ventanas = new Dictionary<string, int[]>();
			// A line such as "Salir": ("a" "b")  80x25+10+20  +110+220 yields {80, 25, 110, 220}:
			// width, height and absolute left and top; the \S+ skips the relative offset. A later
			// window with the same name replaces an earlier one.
			foreach (Match m in Regex.Matches(Ejecutar("xwininfo", "-root -tree"), "\"(.*)\": \\(.*\\)\\s+(\\d+)x(\\d+)\\S+\\s+\\+(-?\\d+)\\+(-?\\d+)"))
				ventanas[m.Groups[1].Value] = new int[] { int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value), int.Parse(m.Groups[5].Value) };
			return ventanas;
		}

		/// <summary>Waits until the program has opened the window named nombre; by default the certificates window, which it opens at the end of its start-up.</summary>
		private static Dictionary<string, int[]> EsperarVentana(string nombre = "Certificados Personales")
		{
			// Polls up to 120 times every 500 ms, about one minute, then waits 500 ms more so the
			// windows opened just after this one are also listed.
			for (int i = 0; i < 120 && !Ventanas().ContainsKey(nombre); i++) Thread.Sleep(500);
			Thread.Sleep(500);
			return Ventanas();
		}

		private static void Pulsar(int x, int y)
		{
			Ejecutar("xdotool", "mousemove " + x + " " + y + " click 1");
		}

		/// <summary>
		/// CreateSubKey opens the key or creates it; a null name writes the key's default value.
		/// </summary>
		private static void Escribir(RegistryKey raiz, string clave, string nombre, object valor)
		{
			using (RegistryKey k = raiz.CreateSubKey(clave))
				k.SetValue(nombre, valor);
		}

		private static Dictionary<string, string> Valores(string home, string clave)
		{
			// Backslashes become slashes and the path is lowercased, so Ajustes + "Zones\\2" reads
			// ".../internet settings/zones/2/values.xml" under HOME.
			string archivo = Path.Combine(home, ".mono/registry/CurrentUser", clave.Replace('\\', '/').ToLower(), "values.xml");
			return XDocument.Load(archivo).Root.Elements("value").ToDictionary(v => (string)v.Attribute("name"), v => v.Value);
		}

		private static string[] Certificados(string home, string almacen)
		{
			// Returns the thumbprints of the certificate files in the store folder, in the order
			// GetFiles lists them.
			return Directory.GetFiles(Path.Combine(home, ".config/.mono/certs", almacen)).Select(f => new X509Certificate2(f).Thumbprint).ToArray();
		}

		[Fact]
		public void ArranquePreparaElEquipoYMuestraLosCertificados()
		{
			string home = Path.Combine(Home, "arranque");
			StringBuilder salida = new StringBuilder();
			using (Process programa = Iniciar(home, salida))
			{
				try
				{
					Dictionary<string, int[]> ventanas = EsperarVentana();

					Assert.DoesNotContain("Exception", salida.ToString());
					Assert.Contains("Portal Suscriptor - Firmaplex Config", ventanas.Keys);
					Assert.Contains("Certificados Personales", ventanas.Keys);
					// The program's controls show up as X windows named by their text; "0" is the
					// pending-request count, since this HOME has no request.
					Assert.Contains("0", ventanas.Keys);
					Assert.DoesNotContain("OK", ventanas.Keys);
					// Each listed action must be 0 in zone 2; the values are compared as the text
					// stored in values.xml.
					Dictionary<string, string> zona = Valores(home, Ajustes + "Zones\\2");
					foreach (string accion in new[] { "1001", "1004", "1200", "1201", "1400", "2201", "270D" })
						Assert.Equal("0", zona[accion]);
					Assert.Equal("196608", zona["1C00"]);
					Assert.Equal("67", zona["Flags"]);
					// Both sites map http and https to zone 2, the zone whose settings were
					// checked above.
					foreach (string sitio in new[] { "acfd.firmaplex.example", "ac2.firmaplex.example" })
						Assert.Equal(new Dictionary<string, string> { { "https", "2" }, { "http", "2" } }, Valores(home, Ajustes + "ZoneMap\\Domains\\" + sitio));
					// The root certificate goes to the Trust store and the intermediate to the CA
					// store, each holding exactly one file.
					Assert.Equal(new[] { new X509Certificate2(Path.Combine(Stubs, "raiz.cer")).Thumbprint }, Certificados(home, "Trust"));
					Assert.Equal(new[] { new X509Certificate2(Path.Combine(Stubs, "intermedio.cer")).Thumbprint }, Certificados(home, "CA"));
				}
				finally
				{
					if (!programa.HasExited) programa.Kill();
				}
			}
		}

		[Fact]
		public void SalirCierraElPrograma()
		{
			StringBuilder salida = new StringBuilder();
			using (Process programa = Iniciar(Path.Combine(Home, "salir"), salida))
			{
				try
				{
					int[] salir = EsperarVentana()["Salir"];
					// Clicks the centre of the Salir window: with {80, 25, 110, 220} the click
					// lands at (150, 232).
					Pulsar(salir[2] + salir[0] / 2, salir[3] + salir[1] / 2);

					// The program must quit by itself within 15 s with exit code 0; the finally
					// block only kills it if it did not.
					Assert.True(programa.WaitForExit(15000));
					Assert.Equal(0, programa.ExitCode);
					Assert.DoesNotContain("Exception", salida.ToString());
				}
				finally
				{
					if (!programa.HasExited) programa.Kill();
				}
			}
		}

		[Fact]
		public void UnClicEnLaCuentaAbreLosRequerimientosPendientes()
		{
			using (Process programa = Iniciar(Path.Combine(Home, "solicitudes"), new StringBuilder(), "intermedio.cer"))
			{
				try
				{
					int[] cuenta = EsperarVentana()["1"];
					// With one pending request the count link reads "1"; the click goes 3 pixels
					// in from its left edge, halfway down.
					Pulsar(cuenta[2] + 3, cuenta[3] + cuenta[1] / 2);

					Assert.Contains("Requerimientos Pendientes", EsperarVentana("Requerimientos Pendientes").Keys);
				}
				finally
				{
					if (!programa.HasExited) programa.Kill();
				}
			}
		}

		[Fact]
		public void SetHttpsIeZoneCambiaSoloElBitHttps()
		{
			FormMain ventana = Ventana();
			// 71 and 67 differ only by 4, so the asserts below prove that only the bit of value 4
			// is switched off and back on.
			Escribir(Registry.CurrentUser, Ajustes + "Zones\\2", "Flags", 71);

			Assert.True(ventana.SetHttpsIeZone(false, 2));
			Assert.Equal(67, Registry.GetValue(@"HKEY_CURRENT_USER\" + Ajustes + "Zones\\2", "Flags", null));
			Assert.True(ventana.SetHttpsIeZone(true, 2));
			Assert.Equal(71, Registry.GetValue(@"HKEY_CURRENT_USER\" + Ajustes + "Zones\\2", "Flags", null));
			// Zone 7 is refused with false, and the failure is appended as the last line of
			// textBoxInfo.
			Assert.False(ventana.SetHttpsIeZone(false, 7));
			Assert.EndsWith("No se pudo desmarcar HTTPS\r\n", Campo<TextBox>(ventana, "textBoxInfo").Text);
		}

		[Fact]
		public void AddUrlsListaLasDireccionesQueLaZonaRechaza()
		{
			FormMain ventana = Ventana();
			Escribir(Registry.CurrentUser, Ajustes + "Zones\\2", "Flags", 71);

			// With Flags at 71 no message box appears; any form that does open is closed so the
			// call returns.
			Assert.Empty(Responder(() => Llamar(ventana, "addUrls"), f => f.Close()));

			string info = Campo<TextBox>(ventana, "textBoxInfo").Text;
			// https addresses are accepted and http addresses rejected, and each list ends with a
			// blank line.
			Assert.Contains("Urls agregadas satisfactoriamente: \r\nhttps://ac2.firmaplex.example\r\nhttps://acfd.firmaplex.example\r\n\r\n", info);
			Assert.EndsWith("Urls que no pudieron ser agregadas: \r\nhttp://ac2.firmaplex.example\r\nhttp://acfd.firmaplex.example\r\n", info);
		}

		[Fact]
		public void LosCertificadosDeOtrosVanAOtrasPersonas()
		{
			FormMain ventana = Ventana();
			// The certificate is placed in the Otros folder next to the test binaries, where
			// instalarCertificados("Otros") looks, and is removed again at the end.
			string otros = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Certificados", "Otros")).FullName;
			File.Copy(Path.Combine(Stubs, "intermedio.cer"), Path.Combine(otros, "intermedio.cer"), true);
			SinCertificados();

			Assert.Empty(Responder(() => Llamar(ventana, "instalarCertificados", "Otros"), f => f.Close()));
			// Certificates from the Otros folder end up in the AddressBook store.
			Assert.Equal(new[] { new X509Certificate2(Path.Combine(Stubs, "intermedio.cer")).Thumbprint }, Huellas("AddressBook"));
			File.Delete(Path.Combine(otros, "intermedio.cer"));
		}

		[Fact]
		public void PasoSeisMuestraElEquipoYAvisaSiFaltaLaLibreriaDeClaves()
		{
			const string Libreria = @"SOFTWARE\Classes\CLSID\{884e2049-217d-11da-b2a4-000e7bbb2b09}";
			FormMain ventana = Ventana();
			Escribir(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "Windows 10 Pro");
			Escribir(Registry.LocalMachine, @"SOFTWARE\Microsoft\Internet Explorer\Version Vector", "IE", "11.0000");
			// The InprocServer32 default value points at a file that exists, so the library check
			// passes on the first call.
			Escribir(Registry.LocalMachine, Libreria + @"\InprocServer32", null, Path.Combine(Stubs, "start.sh"));

			Assert.Empty(Responder(() => Llamar(ventana, "pasoLuegoDescarga"), f => f.Close()));
			Assert.Equal(Environment.MachineName, Campo<TextBox>(ventana, "txtEquipo").Text);
			// The edition word is dropped: a ProductName of "Windows 10 Pro" shows as "Windows
			// 10".
			Assert.Equal("Windows 10", Campo<TextBox>(ventana, "txtSO").Text);
			Assert.Equal("Versión: 11.0000", Campo<TextBox>(ventana, "txtIE").Text);
			Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmCertificado);

			// Once the CLSID key is deleted the same step shows exactly one message, the library
			// error.
			Registry.LocalMachine.DeleteSubKeyTree(Libreria);
			Assert.StartsWith("Error Interno: Error al intentar encontrar las librerias", Responder(() => Llamar(ventana, "pasoLuegoDescarga"), f => f.Close()).Single());
		}
	}
}
