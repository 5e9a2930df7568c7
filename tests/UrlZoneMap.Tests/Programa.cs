using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows.Forms;
using Encode.ActiveX.SettingUp.UrlZoneMap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UrlZoneMap.Tests
{
	/// <summary>
	/// Runs FormMain's own handlers in the test process and answers the windows they open.
	/// </summary>
	static class Programa
	{
		public static readonly string Stubs;
		public static readonly string Home = Environment.GetEnvironmentVariable("HOME");
		public static readonly string Navegador;

		[DllImport("__Internal")]
		static extern int mono_runtime_set_main_args(int argc, string[] argv);

		static Programa()
		{
			// Under the test host, Application.ExecutablePath is the host's: make it the program's copy beside the
			// tests, so FormMain finds sin.txt, urls.txt and script.bat as when UrlZoneMap.exe runs.
			string carpeta = AppDomain.CurrentDomain.BaseDirectory;
			mono_runtime_set_main_args(1, new string[] { Path.Combine(carpeta, "UrlZoneMap.exe") });
			Environment.CurrentDirectory = carpeta;
			Stubs = Path.GetFullPath(Path.Combine(carpeta, "../../../../../stubs"));
			if (!Home.StartsWith("/tmp/UrlZoneMap.Tests/"))
				throw new InvalidOperationException("Run the tests with tests/test.runsettings: they empty HOME.");
			foreach (string dir in new string[] { Home, Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") })
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			Directory.CreateDirectory(Home);
			Navegador = Path.Combine(Home, "iexplore.log");
			Environment.SetEnvironmentVariable("IEXPLORE_LOG", Navegador);
			Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
		}

		/// <summary>The main window, shown without its start-up setup.</summary>
		public static FormMain Ventana()
		{
			FormMain ventana = new FormMain();
			ventana.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), ventana, "FormMain_Shown");
			ventana.Show();
			return ventana;
		}

		/// <summary>Closes every window the test opened.</summary>
		public static void CerrarVentanas()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
			Application.DoEvents();
		}

		public static T Campo<T>(object objeto, string nombre)
		{
			return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
		}

		public static object Llamar(object objeto, string metodo, params object[] argumentos)
		{
			MethodInfo m = objeto.GetType().GetMethod(metodo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			try { return m.Invoke(objeto, argumentos); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		/// <summary>Clicks a handler of FormMain's.</summary>
		public static void Click(object ventana, string manejador)
		{
			Llamar(ventana, manejador, ventana, EventArgs.Empty);
		}

		/// <summary>
		/// Runs accion; each modal window it opens is handed to responder, which answers it. Returns
		/// "title: text" of each of those windows, in order.
		/// </summary>
		public static List<string> Responder(Action accion, Action<Form> responder)
		{
			List<string> vistas = new List<string>();
			HashSet<Form> atendidas = new HashSet<Form>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (f.Modal && f.Visible && atendidas.Add(f))
					{
						vistas.Add(f.Text + ": " + Texto(f));
						responder(f);
					}
				}
			};
			timer.Start();
			try { accion(); }
			finally { timer.Dispose(); }
			return vistas;
		}

		/// <summary>The text of a message box; of another window, its title.</summary>
		public static string Texto(Form f)
		{
			FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return texto != null ? (string)texto.GetValue(f) : f.Text;
		}

		/// <summary>Answers the certificate picker with the certificate whose CN is cn, and any other window with respuesta.</summary>
		public static Action<Form> Elegir(string cn, DialogResult respuesta)
		{
			return delegate (Form f)
			{
				ListBox lista = f.Controls.OfType<ListBox>().FirstOrDefault();
				if (lista == null) { f.DialogResult = respuesta; return; }
				lista.SelectedIndex = lista.Items.Cast<string>().ToList().FindIndex(l => l.StartsWith(cn));
				f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Aceptar").PerformClick();
			};
		}

		/// <summary>The addresses the browser stand-in was given (it runs on its own: wait for it), and forgets them.</summary>
		public static string[] Abiertas()
		{
			for (int i = 0; i < 30 && !File.Exists(Navegador); i++) System.Threading.Thread.Sleep(100);
			if (!File.Exists(Navegador)) return new string[0];
			string[] lineas = File.ReadAllLines(Navegador);
			File.Delete(Navegador);
			return lineas;
		}

		/// <summary>Empties the current user's certificate stores and keys.</summary>
		public static void SinCertificados()
		{
			string mono = Path.Combine(Home, ".config/.mono");
			if (Directory.Exists(mono)) Directory.Delete(mono, true);
		}

		/// <summary>Runs a program of the machine's and returns what it printed; one that has not ended in 30 s is killed, and the test fails.</summary>
		public static string Ejecutar(string programa, string argumentos)
		{
			using (Process proceso = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
			{
				Task<string> salida = proceso.StandardOutput.ReadToEndAsync();
				proceso.StandardError.ReadToEndAsync();
				if (proceso.WaitForExit(30000)) return salida.Result;
				proceso.Kill();
				throw new TimeoutException(programa + " " + argumentos);
			}
		}

		/// <summary>Puts the stand-in user certificate, with its key, in the personal store, as the CA's enrollment does.</summary>
		public static X509Certificate2 CertificadoConClave()
		{
			Ejecutar("certmgr", "-add -c -p prueba My " + Path.Combine(Stubs, "usuario.pfx"));
			return new X509Certificate2(Path.Combine(Stubs, "usuario.pfx"), "prueba");
		}

		/// <summary>The thumbprints of the certificates in a store of the current user's.</summary>
		public static string[] Huellas(string almacen)
		{
			X509Store store = new X509Store(almacen, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadOnly);
			string[] huellas = store.Certificates.Cast<X509Certificate2>().Select(c => c.Thumbprint).ToArray();
			store.Close();
			return huellas;
		}

		/// <summary>Puts a certificate without its private key in the store.</summary>
		public static X509Certificate2 Agregar(string archivo, string almacen)
		{
			X509Certificate2 certificado = new X509Certificate2(Path.Combine(Stubs, archivo));
			X509Store store = new X509Store(almacen, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadWrite);
			store.Add(certificado);
			store.Close();
			return certificado;
		}
	}
}
