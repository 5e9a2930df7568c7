/*
 * Fills the list, when the form loads, with one row per certificate in the current user's personal
 * store: its simple subject name, friendly name and expiry date in short form.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Lista los certificados del almacén personal (My) del usuario actual.
	/// </summary>
	public partial class frmCertificado : Form
	{
		public frmCertificado()
		{
			InitializeComponent();
		}

		private void frmCertificado_Load(object sender, EventArgs e)
		{
			// Opened read-only, since the form only lists, and closed once every row has been
			// added.
			X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadOnly);
			foreach (X509Certificate2 cert in store.Certificates)
			{
				lvCertificados.Items.Add(new ListViewItem(new string[] { cert.GetNameInfo(X509NameType.SimpleName, false), cert.FriendlyName, cert.NotAfter.ToShortDateString() }));
			}
			store.Close();
		}
	}
}
