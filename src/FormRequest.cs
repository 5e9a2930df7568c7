/*
 * Fills the list view, when the form loads, with one row per entry in the current user's "Request"
 * store: its simple subject name and the short date of its NotBefore.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Lista las solicitudes pendientes del almacén "Request" del usuario actual.
	/// </summary>
	public partial class FormRequest : Form
	{
		public FormRequest()
		{
			InitializeComponent();
		}

		private void FormRequest_Load(object sender, EventArgs e)
		{
			// StoreName has no member for this store, so it is opened by its name.
			X509Store store = new X509Store("Request", StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadOnly);
			foreach (X509Certificate2 req in store.Certificates)
			{
				// The first string becomes the item text and the second its first subitem,
				// matching the Solicitud and Fecha columns.
				lvSolicitudes.Items.Add(new ListViewItem(new string[] { req.GetNameInfo(X509NameType.SimpleName, false), req.NotBefore.ToShortDateString() }));
			}
			store.Close();
		}
	}
}
