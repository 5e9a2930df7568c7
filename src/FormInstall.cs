/*
 * Installs certificate files dropped on the window into the current user's personal store and
 * reports the outcome of each file in the list box. The designer wires the same DragEnter and
 * DragDrop handlers to the form, the label and the list, so a drop anywhere on the window is
 * handled. DragEnter only accepts file drops. DragDrop opens the store once, adds the files one by
 * one and closes it.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Instala en el almacén personal (My) los certificados que se arrastran sobre la ventana.
	/// </summary>
	public partial class FormInstall : Form
	{
		public FormInstall()
		{
			InitializeComponent();
		}

		private void FormInstall_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops get the Copy effect; anything else keeps the default None effect, so
			// the cursor shows the drop as refused and DragDrop does not fire.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
		}

		private void FormInstall_DragDrop(object sender, DragEventArgs e)
		{
			// Each file is tried on its own, so a bad file cannot stop the rest, and result lines
			// follow the drop order. Dropping raiz.cer, a PEM intermedio.crt and start.sh gives
			// two "certificado instalado." lines and then one "no se pudo instalar (...)" line
			// carrying the exception message.
			string[] archivos = (string[])e.Data.GetData(DataFormats.FileDrop);
			X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			// The store is opened read-write once for the whole drop, rather than once per file,
			// and closed after the loop.
			store.Open(OpenFlags.ReadWrite);
			foreach (string archivo in archivos)
			{
				try
				{
					// Both binary .cer files and Base64 PEM .crt files load here, as the
					// installation test shows; a file that is not a certificate throws and is
					// caught below.
					store.Add(new X509Certificate2(archivo));
					lstResultado.Items.Add(Path.GetFileName(archivo) + ": certificado instalado.");
				}
				catch (Exception ex)
				{
					lstResultado.Items.Add(Path.GetFileName(archivo) + ": no se pudo instalar (" + ex.Message + ")");
				}
			}
			store.Close();
		}
	}
}
