// Stand-in for the Windows host: the certificate picker (CryptUI's dialog behind
// X509Certificate2UI.SelectFromCollection), which Mono does not implement. Compiled only in the
// non-Windows build; being in the program's namespace, FormMain's calls reach it unchanged.
// A plain modal dialog: one line per certificate, Aceptar/Cancelar; the chosen certificate, or none.
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	public static class X509Certificate2UI
	{
		public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
		{
			X509Certificate2Collection selected = new X509Certificate2Collection();
			using (Form dialog = new Form())
			{
				ListBox list = new ListBox();
				list.Dock = DockStyle.Fill;
				foreach (X509Certificate2 certificate in certificates)
					list.Items.Add(certificate.GetNameInfo(X509NameType.SimpleName, false) + " - válido hasta " + certificate.NotAfter.ToShortDateString());
				Label label = new Label();
				label.Dock = DockStyle.Top;
				label.Text = message;
				FlowLayoutPanel buttons = new FlowLayoutPanel();
				buttons.Dock = DockStyle.Bottom;
				buttons.FlowDirection = FlowDirection.RightToLeft;
				buttons.Height = 32;
				Button cancel = new Button();
				cancel.Text = "Cancelar";
				cancel.DialogResult = DialogResult.Cancel;
				Button accept = new Button();
				accept.Text = "Aceptar";
				accept.DialogResult = DialogResult.OK;
				buttons.Controls.AddRange(new Control[] { cancel, accept });
				dialog.Controls.AddRange(new Control[] { list, label, buttons });
				dialog.Text = title;
				dialog.ClientSize = new Size(420, 220);
				dialog.StartPosition = FormStartPosition.CenterScreen;
				dialog.AcceptButton = accept;
				dialog.CancelButton = cancel;
				if (dialog.ShowDialog() == DialogResult.OK && list.SelectedIndex >= 0)
					selected.Add(certificates[list.SelectedIndex]);
			}
			return selected;
		}
	}
}
