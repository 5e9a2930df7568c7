/*
 * Runs a one-shot workstation setup in a Windows Forms window, then serves as a small certificate
 * front end. When the form is first shown it restarts itself elevated if needed and checks rights
 * with CheckSecurity. It then walks numbered steps: it writes Internet Explorer trusted-zone
 * settings to the registry, clears the zone's HTTPS flag, maps each URL from urls.txt into the
 * trusted zone through the COM security manager, and imports certificate files from folders beside
 * the executable into the current user's stores. ActionBegin and ActionFinalize move the arrow and
 * check icons for each step, and textBoxInfo collects a running log. Afterwards, the buttons
 * encrypt the typed user data into a query string and open pages in iexplore.exe, test or pick
 * certificates from the personal store, and export keyed certificates and pending requests to PFX
 * files.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Reflection;
using System.Threading;
using System.Data.SqlClient;
using System.Web;
using WSENCODE = Encode.ActiveX.SettingUp.UrlZoneMap.WSENCODE;


namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Summary description for FormMain.
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		// Zone IDs
		public const uint URLZONE_LOCAL_MACHINE = 0;
		/// <summary>
		/// Zone IDs are consecutive offsets from the local machine zone, so the five constants are
		/// 0 to 4. The same numbers index _strZone and name the subkeys under Internet
		/// Settings\Zones that SetHttpsIeZone and SetTrustedZoneAccions open.
		/// </summary>
		public const uint URLZONE_INTRANET = URLZONE_LOCAL_MACHINE + 1;
		public const uint URLZONE_TRUSTED = URLZONE_LOCAL_MACHINE + 2;
		public const uint URLZONE_INTERNET = URLZONE_LOCAL_MACHINE + 3;
		public const uint URLZONE_UNTRUSTED = URLZONE_LOCAL_MACHINE + 4;

		public const uint URLZONE_ESC_FLAG = 0x100;
		/// <summary>
		/// Mode flags for IInternetSecurityManager.SetZoneMapping. addUrls passes SZM_CREATE to add
		/// a mapping; only SZM_CREATE is passed anywhere in this class.
		/// </summary>
		public const uint SZM_CREATE = 0x00000000;
		public const uint SZM_DELETE = 0x00000001;

		/// <summary>
		/// CLSID and IID of the system URL security manager COM class. The constructor falls back
		/// to creating the object from this CLSID when no managed InternetSecurityManager type can
		/// be resolved by name.
		/// </summary>
		public static System.Guid CLSID_InternetSecurityManager = new System.Guid("7b8a2d94-0ac9-11d1-896c-00c04fb6bfc4");
		public static System.Guid IID_IInternetSecurityManager = new System.Guid("79eac9ee-baf9-11ce-8c82-00aa004ba90b");
		
		private System.ServiceProcess.ServiceController serviceController1;
		private System.Windows.Forms.PictureBox imgFlecha4;
		private System.Windows.Forms.PictureBox imgFlecha3;
		private System.Windows.Forms.PictureBox imgFlecha1;
		private System.Windows.Forms.PictureBox imgFlecha2;
		private System.Windows.Forms.PictureBox imgCheck4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox imgCheck3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox imgCheck1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox imgCheck2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.TextBox txtIE;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TextBox txtSO;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.LinkLabel lnkSol;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button cmdProbarClaves;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtEquipo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox txtPass;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.ComboBox cmbSin;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button cmdSalir;
		private System.Windows.Forms.Button cmdDescargar;
		private System.Windows.Forms.Button cmdSolicitar;
		private System.Windows.Forms.PictureBox imgFlecha6;
		private System.Windows.Forms.PictureBox imgCheck6;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxInfo;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButtonZone4;
		private System.Windows.Forms.RadioButton radioButtonZone2;
		private System.Windows.Forms.RadioButton radioButtonZone3;
		private System.Windows.Forms.RadioButton radioButtonZone1;
		private System.Windows.Forms.RadioButton radioButtonZone0;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Label lblSite;
		private System.Windows.Forms.Button cmdRenovar;
		private System.Windows.Forms.Button btnBackups;
		private System.Windows.Forms.Button btnInstalar;
		/// <summary>
		/// _ism and _securityManager point at the same object created in the constructor. _ism is
		/// used for SetZoneMapping calls, and _securityManager is the reference released in
		/// FormMain_FormClosed.
		/// </summary>
		private IInternetSecurityManager _ism;
		private object _securityManager;
		/// <summary>
		/// Set by OnCheckedChange to the control that raised the event.
		/// </summary>
		private System.Windows.Forms.Control _ctrl;
		/// <summary>
		/// Display names indexed by zone ID, so _strZone[URLZONE_TRUSTED] is "Trusted" and
		/// _strZone[URLZONE_UNTRUSTED] is "Restricted".
		/// </summary>
		private string[] _strZone =new string[]{
			"Local Machine",
			"Intranet",
			"Trusted",
			"Internet",
			"Restricted"
		};

		/// <summary>
		/// InitializeComponent must run first, because the lines after it set Tag, Checked and Text
		/// on controls it creates.
		/// </summary>
		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Type.GetType returns null when no type with that full name can be loaded, and the ??
			// operator then asks COM for the class registered under the CLSID. The cast below
			// throws InvalidCastException if the created object does not expose
			// IInternetSecurityManager, and the form is then never constructed.
			Type inetSecMgr = Type.GetType("Encode.ActiveX.SettingUp.UrlZoneMap.InternetSecurityManager") ?? Type.GetTypeFromCLSID(CLSID_InternetSecurityManager);
			_securityManager = Activator.CreateInstance(inetSecMgr);
			_ism = (IInternetSecurityManager)_securityManager;
			// Each zone radio button carries its numeric zone ID in Tag, so a handler can read the
			// chosen zone straight from the checked button.
			radioButtonZone0.Tag = URLZONE_LOCAL_MACHINE;
			radioButtonZone1.Tag = URLZONE_INTRANET;
			radioButtonZone2.Tag = URLZONE_TRUSTED;
			radioButtonZone3.Tag = URLZONE_INTERNET;
			radioButtonZone4.Tag = URLZONE_UNTRUSTED;
			// Trusted is checked by default, which matches the zone that addUrls always maps to.
			radioButtonZone2.Checked =true;
			// The default URL list is urls.txt in the executable's folder, so addUrls fails with a
			// file error unless the file ships beside the program.
			txtAddress.Text = Path.GetDirectoryName(Application.ExecutablePath) + "\\urls.txt";


		}

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Reads the URL file named in txtAddress again and maps every line into the trusted
            // zone.
            addUrls();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OnCheckedChange(object sender, EventArgs e)
        {
            // The as cast leaves _ctrl null when the sender is not a Control.
            _ctrl = sender as Control;
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The object is released only when it is a COM wrapper; a managed
            // InternetSecurityManager instance found by Type.GetType is left to the garbage
            // collector.
            if (Marshal.IsComObject(_securityManager)) Marshal.ReleaseComObject(_securityManager);
            // Application.Exit ends the whole message loop, so modeless windows opened later, such
            // as frmCertificado, close together with this form.
            Application.Exit();
        }

		private void FormMain_Load(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Returns true only when the current Windows token is in the built-in Administrators role.
        /// Under UAC a non-elevated administrator token is filtered and is not in that role, so
        /// this stays false until the process runs elevated.
        /// </summary>
        public static bool IsRunningAsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Refresh paints the form before the blocking setup steps begin. Everything below runs
            // on the UI thread, so without it the window would stay blank during the first steps.
            this.Refresh();
            try
            {
                // When not elevated, a second copy of the program is started with the runas verb,
                // which makes the shell show the elevation prompt. UseShellExecute must be true
                // for Verb to take effect.
                if (!IsRunningAsAdministrator())
                {
                    // Restart program and run as admin
                    ProcessStartInfo startInfo = new ProcessStartInfo(Assembly.GetEntryAssembly().CodeBase);
                    startInfo.UseShellExecute = true;
                    startInfo.Verb = "runas";
                    Process.Start(startInfo);
                    // Application.Exit only asks the message loop to stop, so this method keeps
                    // running. Execution falls through to CheckSecurity, which fails the admin
                    // test in this unelevated copy and kills it.
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // A declined elevation prompt makes Process.Start throw. The error goes only to
                // the console, and the flow still reaches CheckSecurity.
                Console.WriteLine("Error: " + Convert.ToString(ex));
            }
            if (!CheckSecurity()) 
            {
                // Kill ends the process at once, so FormMain_FormClosed and its COM release never
                // run on this path.
                Process.GetCurrentProcess().Kill();
            }
            else 
            {
                    
                // Friendly names are made unique before any step, so later certificate pickers
                // show distinct labels for certificates that share a CN.
                CreateFriendlyNames();

                // Each step is bracketed by ActionBegin and ActionFinalize with the same number.
                // The Sleep calls block the UI thread so each arrow stays visible for about a
                // second. ActionFinalize always receives true, so every step ends with the OK icon
                // whatever the called method returned.
                ActionBegin(1);
                Thread.Sleep(1000);
                SetTrustedZoneAccions((int)URLZONE_TRUSTED);
                ActionFinalize(1, true);
                ActionBegin(2);

                this.Refresh();

                // textBoxInfo is hidden by the designer, so this log builds up in memory but is
                // not visible unless the control is shown.
                textBoxInfo.Text = "Desmarcando HTTPS\r\n";
                // Passing false clears the selected Flags digit for the trusted zone key; success
                // or failure is only appended to the log.
                SetHttpsIeZone(false, (int)URLZONE_TRUSTED);

                textBoxInfo.Text += "\r\n";
                textBoxInfo.Text += "Agregando URL's de Firmaplex como sitios de confianza\r\n";
                // addUrls also calls runScript, which writes the trusted-zone settings a second
                // time and starts script.bat.
                addUrls();
                Thread.Sleep(1000);
                ActionFinalize(2, true);

                textBoxInfo.Text += "\r\n";
                textBoxInfo.Text += "Instalando certificados\r\n";

                // Certificates are imported root first, then intermediate, then the other folder.
                // Step 4 covers both the Intermedios and Otros folders.
                ActionBegin(3);
                Thread.Sleep(1000);
                instalarCertificados("Raiz");
                ActionFinalize(3, true);
                ActionBegin(4);
                Thread.Sleep(1000);
                instalarCertificados("Intermedios");
                instalarCertificados("Otros");
                ActionFinalize(4, true);

                // The last step fills the machine details and the organization list, then opens
                // frmCertificado.
                pasoLuegoDescarga();
            }
        }

		    

		private void cmdExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void cmdSolicitar_Click(object sender, EventArgs e)
		{

            // hashCert stays empty when the user answers No or cancels the picker. The empty value
            // is still sent in the Hash field.
            string hashCert = "";
            if (MessageBox.Show("Si usted posee un Certificado Clase A haga click en SI.", "Certificado Clase A", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // GetCertificate returns null on cancel. Exceptions from opening the store are
                    // shown as raw text and do not stop the request.
                    X509Certificate2 certificado = GetCertificate();
                    if (certificado != null)
                    {
                        hashCert = certificado.Thumbprint;
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un certificado", "ALERTA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Convert.ToString(ex));
                }
            }
            
            
			// The credentials are checked only after the optional certificate prompt, so a user
			// can pick a certificate and still be stopped here. The check applies even when
			// cmbSin_SelectedIndexChanged has disabled these boxes.
			if (txtUser.Text == string.Empty)
			{
				MessageBox.Show("Debe ingresar el Nombre de Usuario para continuar");
				return;	
			}
			if (txtPass.Text == string.Empty)
			{
				MessageBox.Show("Debe ingresar la contraseña para continuar");
				return;
			}
			// Fields are packed as Name/'value' pairs separated by commas. For example, user u1,
			// password p1 and no certificate give Usuario/'u1',Clave/'p1',Hash/''.
			string parametro = "Usuario/'" + txtUser.Text + "',Clave/'" + txtPass.Text + "',Hash/'" + hashCert + "'";
			
			// ClaseEncripta is constructed with a fixed key string. Its output is URL-encoded
			// because it is placed inside a query-string value.
			ClaseEncripta encriptar = new ClaseEncripta("<encryption-key>");   
			string p =  encriptar.EncryptData(parametro);
			// The id of the selected cmbSin item is lower-cased and encoded as the s parameter.
			// This needs an item to be selected, because SelectedValue is null when none is.
			string par = "?parametro='" + HttpUtility.UrlEncode(p) + "'&s=" + HttpUtility.UrlEncode(cmbSin.SelectedValue.ToString().ToLower());
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = "iexplore.exe";

            string siteFuse;
            // FormCarga is shown modeless as a wait notice while the availability probes block the
            // UI thread. It is closed and disposed before the browser starts.
            FormCarga frmCarga = new FormCarga();
            frmCarga.setMensaje("Conectando con el Servidor, por favor aguarde un instante...");
            frmCarga.Show(this);
            frmCarga.Refresh();

            // Probes run in order: the secure page first, then the plain-HTTP page. Answering on
            // plain HTTP still leads to the secure URL, and when neither answers, the second
            // host's login page is used.
            if (WebSiteIsAvailable("https://acfd.firmaplex.example/login.aspx"))
            {
                siteFuse = "https://acfd.firmaplex.example/login.aspx";
            }
            else
            {
                if (WebSiteIsAvailable("http://acfd.firmaplex.example/login.aspx"))
                {
                    siteFuse = "https://acfd.firmaplex.example/login.aspx";
                }
                else
                {
                    siteFuse = "https://ac2.firmaplex.example/login.aspx";
                }
            }        
            frmCarga.Cerrar();
            frmCarga.Dispose();
			// The encoded query string is appended directly to the chosen page and passed as the
			// single command-line argument of iexplore.exe.
			startInfo.Arguments = siteFuse + par;
			// let the user see the login screen
			startInfo.WindowStyle = ProcessWindowStyle.Maximized;

			// Process.Start returns as soon as the browser is launched; this handler does not wait
			// for the page.
			Process.Start(startInfo);
		}

		private void cmdDescargar_Click(object sender, EventArgs e)
		{
			if (txtUser.Text == string.Empty)
			{
				MessageBox.Show("Debe ingresar el Nombre de Usuario para continuar");
				return;	
			}
			if (txtPass.Text == string.Empty)
			{
				MessageBox.Show("Debe ingresar la contraseña para continuar");
				return;
			}
			// Same packing as in cmdSolicitar_Click but without a Hash field, so no certificate
			// prompt is shown here.
			string parametro = "Usuario/'" + txtUser.Text + "',Clave/'" + txtPass.Text + "'";
			
			ClaseEncripta encriptar = new ClaseEncripta("<encryption-key>");   
			string p =  encriptar.EncryptData(parametro);
			string par = "?parametro='" + HttpUtility.UrlEncode(p) + "'&s=" + HttpUtility.UrlEncode(cmbSin.SelectedValue.ToString().ToLower());
			ProcessStartInfo startInfo = new ProcessStartInfo();
            FormCarga frmCarga = new FormCarga();
            frmCarga.setMensaje("Conectando con el Servidor, por favor aguarde un instante...");
            frmCarga.Show(this);
            frmCarga.Refresh();

            string siteFuse;
            // Unlike the other probes, this first check requests the page with the encrypted query
            // string attached, so it downloads the exact address the browser will open.
            if (WebSiteIsAvailable("https://acfd.firmaplex.example/frmCertificados.aspx" + par))
            {
                siteFuse = "https://acfd.firmaplex.example/frmCertificados.aspx";
            }
            else
            {
                if (WebSiteIsAvailable("http://acfd.firmaplex.example/frmCertificados.aspx"))
                { 
                    siteFuse = "https://acfd.firmaplex.example/frmCertificados.aspx";
                }
                else
                {
                    // When neither probe succeeds, the fallback is the second host's login page,
                    // with the same query string appended.
                    siteFuse = "https://ac2.firmaplex.example/Login.aspx";
                }
            }
            frmCarga.Cerrar();
            frmCarga.Dispose();
            startInfo.FileName = "iexplore.exe";
			startInfo.Arguments = siteFuse + par;
			// let the user see the login screen
			startInfo.WindowStyle = ProcessWindowStyle.Maximized;

            
			Process.Start(startInfo);

            // A frmCertificado window opens right after the browser launch. It is modeless and
            // does not wait for the browser.
            frmCertificado frmCert = new frmCertificado();
            frmCert.Show();
		}

		private void imgFlecha3_Click(object sender, EventArgs e)
		{
		
		}

		private void cmdProbarClaves_Click(object sender, EventArgs e)
		{
			
			// GetCertificate runs outside the try, so a store error here is not caught. A
			// cancelled pick returns null, and SignCertificate then throws inside the try, which
			// reports it as a certificate problem.
			X509Certificate2 certificado = GetCertificate();
			try
			{
				// A successful signature over a fixed test string shows the private key is present
				// and usable. The signature bytes themselves are discarded.
				SignCertificate("Prueba", certificado);
				MessageBox.Show("El Certificado seleccionado es correcto.", "Certificado Verificado", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(Exception excep)
			{
				MessageBox.Show("Problemas con el Certificado Seleccionado, debe verificar si ha iniciado sesion en \\n\\rWindows con el usuario correcto, si el problema persiste podria deberse a que sus\\n\\rclaves estan dañadas.\\n\\nEn caso de no haber seleccionado un certificado y tener el usuario correcto, por favor seleccione uno. \\n\\nPara mas información comuníquese con Firmaplex S.A.\\n\\r\\n\\rEl error entregado por el sistema fue: " + excep.Message, "Problemas con el certificado seleccionado", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void lnkSol_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// lnkSol shows the pending-request count written by ReqCheck. The request dialog opens
			// only when that text is not "0", and it opens modally.
			if (lnkSol.Text !="0")
			{
				FormRequest frmReq = new FormRequest();
				frmReq.ShowDialog();

			}
		}
		private static string ObtenerOs()
		{
			// The version string is cut to three characters to form a major.minor key, so
			// 6.1.7601.65536 yields "6.1". The first character alone is used for the XP test.
			string maj = Convert.ToString(Environment.OSVersion.Version); 
			maj = maj.Substring(0,3);
			string pri = Convert.ToString(Environment.OSVersion.Version); 
			pri = pri.Substring(0,1);

			string os;
			// The product-name check runs first, because for major 10 the three-character cut
			// gives "10." and would otherwise fall to the default case.
			if (VerificarWindowsDiezExiste())
			{
				os = "Windows 10";
			}
			else 
			{
				// Any version whose first digit is 5 is reported as XP, including 5.0 and 5.2.
				if (Convert.ToInt32(pri) == 5) 
				{ 
					os = "Windows XP";
				}
				else
				switch(maj)
				{
					case "6.0":
						os = "Windows Vista";
						break;
					case "6.1":
						os = "Windows 7";
						break;
					case "6.2":
						os = "Windows 8";
						break;
					case "6.3":
						os = "Windows 8.1";
						break;
					case "6.4":
						os = "Windows 10";
						break;
                    case "10.0":
                        os = "Windows 10";
                        break;
					default:
						os = "Sistema no soportado / desconocido";
						break;
				}
			}
			return os;
		}
        
		public bool WebSiteIsAvailable(string Url) 
		{
            // status collects WebException messages; an empty status at the end is what turns the
            // result into true.
            string status = string.Empty;
            try
            {

                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(Url);
                myRequest.Credentials = CredentialCache.DefaultCredentials;
                // setting up the request properties
                myRequest.Method = "GET";
                myRequest.ReadWriteTimeout = 1000000;
                // Availability is tested with a full WebClient.DownloadString call using a
                // browser-like user agent, and the body is discarded. An HTTP error status, a DNS
                // failure or a timeout raises WebException and yields false. Any other exception
                // type escapes to the calling button handler.
                using (WebClient wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (Windows; U; Windows NT 6.1; en-US; rv:1.9.2.13) Gecko/20101203 Firefox/3.6.13";
                    string strResult = wc.DownloadString(Url);
                }
            }
            catch (WebException ex)
            {
                status = status + (status.Length > 0 ? "\n" : "") + ex.Message;
            }

            if (status.Length == 0){return true;}else{ return false;}
		}

		//Run a process
        private void runScript()
        {
            // Writes the trusted-zone registry settings again, then launches script.bat through
            // the shell with a hidden window and does not wait for it to finish.
            SetTrustedZoneAccions((int)URLZONE_TRUSTED);
            Process process = new Process();
            process.StartInfo.FileName = "script.bat";
			process.StartInfo.UseShellExecute = true;
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            
            // The relative name is resolved against the current working directory. If script.bat
            // cannot be started, the exception reaches addUrls' catch and the URL summary is not
            // written.
            process.Start();
        }

        private void addUrls()
        {
            // urlCount counts every line read, including lines whose mapping failed.
            int urlCount = 0;
			string url;
            string urlsAdded = "";
            string urlsNotAdded = "";
            StreamReader sr = null;

            try
            {
                //parsing the file
                sr = new StreamReader(txtAddress.Text);
                
                // Lines are prepended to their list below, so each summary shows the URLs in
                // reverse file order.
                while ((url = sr.ReadLine()) != null)
                  {

                      // Each raw line, including blank ones, is passed as the pattern with the
                      // trusted zone fixed. Any HRESULT other than S_OK puts the line in the
                      // not-added list, and no exception is thrown for a rejected line.
                      int value = _ism.SetZoneMapping(URLZONE_TRUSTED, url, SZM_CREATE); 
                     
                      if (value == ((int)(NativeConstants.HRESULT.S_OK)))
                      {
                          urlsAdded = url + "\r\n" + urlsAdded;
                      }
                      else
                      {
                          urlsNotAdded = url + "\r\n" + urlsNotAdded;

                      }
                      urlCount = urlCount + 1;
                  }
                // Empty lists are replaced with the word Ninguna, so both headings in the summary
                // always have a body.
                if (urlsNotAdded.Equals(string.Empty)) urlsNotAdded = "Ninguna";
                if (urlsAdded.Equals(string.Empty)) urlsAdded = "Ninguna";

                // runScript runs only after the whole file has been processed, and only when
                // reading did not throw.
                runScript();

                textBoxInfo.Text = textBoxInfo.Text + "\r\nUrls agregadas satisfactoriamente: \r\n" + urlsAdded + "\r\n\r\nUrls que no pudieron ser agregadas: \r\n" + urlsNotAdded;

            }
            catch (Exception excep)
            {
                // A missing or unreadable URL file raises an exception here, which skips both
                // runScript and the summary and is shown to the user.
                MessageBox.Show(excep.Message);
            }                
            finally
            {
                // The reader is closed even when mapping stops midway through the file.
                if (sr != null) sr.Close();
            }
        }

        public bool SetHttpsIeZone(bool value, int ie_zone)
        {
            try
            {
                // OpenSubKey returns null when the zone key is absent, and the GetValue call then
                // throws. The catch turns that into false.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Zones\\" + ie_zone, true);
                                
                // The unboxing cast throws unless Flags is stored as a DWORD, which also ends in
                // false.
                int flags_int = (int)key.GetValue("Flags");

                // Convert.ToString(value, 2) drops leading zeros, so index 4 counts from the
                // highest set bit, not from bit 0. For example, Flags 71 gives "1000111"; clearing
                // index 4 gives "1000011", which is written back as 67. A value below 16 has fewer
                // than five digits, so the index throws and the method returns false.
                string flags_bin = Convert.ToString(flags_int, 2);
                char[] flags = flags_bin.ToCharArray();

                // Exactly one of the two branches runs, setting the chosen digit to 1 or 0
                // according to value.
                if (value)
                {
                    flags[4] = '1';
                }

                if (!value)
                {
                    flags[4] = '0';
                }                

                string st = new string(flags, 0, flags.Length);
               
                int final = Convert.ToInt32(st, 2);
               
                // The value is written back as a DWORD, and Flush commits it before the key handle
                // is closed.
                key.SetValue("Flags", final, RegistryValueKind.DWord);
                key.Flush();
                key.Close();
                textBoxInfo.Text = textBoxInfo.Text + "\r\nHTTPS desmarcado satisfactoriamente\r\n";
                return true;
            }
            catch (Exception)
            {
                textBoxInfo.Text = textBoxInfo.Text + "\r\nNo se pudo desmarcar HTTPS\r\n";
                return false;
            }
        }

        public bool SetTrustedZoneAccions(int ie_zone)
        {
            try
            {
                // The zone key is opened writable in the current user's hive. A missing key gives
                // null, and the first SetValue then throws, caught below.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Zones\\" + ie_zone, true);

                // Fixed DWORD policy values are written under action names given as hexadecimal
                // strings. Each write is independent, so a failure partway leaves the earlier
                // values in place.
                key.SetValue("1001", 0, RegistryValueKind.DWord);

                key.SetValue("1004", 0, RegistryValueKind.DWord);

                key.SetValue("1200", 0, RegistryValueKind.DWord);

                //(*) Initialize and script ActiveX controls not marked as safe (Inicializar y ejecutar scripts de controles ActiveX no marcados como seguros)
                key.SetValue("1201", 0, RegistryValueKind.DWord);

                //(*) Active scripting (JavaScript)
                key.SetValue("1400", 0, RegistryValueKind.DWord);

                key.SetValue("1402", 0, RegistryValueKind.DWord);

                key.SetValue("1405", 0, RegistryValueKind.DWord);

                key.SetValue("1803", 0, RegistryValueKind.DWord);

                key.SetValue("1809", 3, RegistryValueKind.DWord);

                key.SetValue("1C00", 196608, RegistryValueKind.DWord);

                key.SetValue("2200", 0, RegistryValueKind.DWord);
                key.SetValue("2201", 0, RegistryValueKind.DWord);

                key.SetValue("2001", 0, RegistryValueKind.DWord);

                key.SetValue("140A", 0, RegistryValueKind.DWord);
                key.SetValue("1812", 0, RegistryValueKind.DWord);

                key.SetValue("2108", 3, RegistryValueKind.DWord);

                key.SetValue("2302", 3, RegistryValueKind.DWord);

                key.SetValue("2500", 3, RegistryValueKind.DWord);
                key.SetValue("2701", 0, RegistryValueKind.DWord);
                key.SetValue("2702", 3, RegistryValueKind.DWord);
                key.SetValue("2703", 0, RegistryValueKind.DWord);
                key.SetValue("2704", 0, RegistryValueKind.DWord);
                key.SetValue("2707", 0, RegistryValueKind.DWord);
                key.SetValue("270B", 0, RegistryValueKind.DWord);
                key.SetValue("270C", 3, RegistryValueKind.DWord);
                key.SetValue("270D", 0, RegistryValueKind.DWord);

                // The zone key is flushed and closed before the parent Internet Settings key is
                // opened for the last value.
                key.Flush();
                key.Close();

                // The trailing backslash in the path is accepted by OpenSubKey. A null result here
                // also throws and is reported by the catch.
                key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\", true);
                key.SetValue("SyncMode5", 3, RegistryValueKind.DWord);

                key.Flush();
                key.Close();
                return true;
            }
            catch (Exception)
            {
                // Every failure, including a missing key, is logged to textBoxInfo and reported as
                // false. The caller in FormMain_Shown ignores the returned value.
                textBoxInfo.Text = textBoxInfo.Text + "\r\nNo se pudo configurar Seguridad\r\n";
                return false;
            }
        }

        private void instalarCertificados(string tipo)
        { 
            // Directory.GetFiles throws when the Certificados\<tipo> folder is missing. That
            // exception is not caught here or in FormMain_Shown.
            string[] allfiles = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\Certificados\\" + tipo + "\\");
            for (int i = 0; i <= allfiles.Length - 1; i++)
            {
                // The certificate is loaded outside the try, so a file that is not a readable
                // certificate stops the remaining files in that folder.
                X509Certificate2 certificado = new X509Certificate2(allfiles[i]);
                X509Store store = null;
                // Only the three folder names used by FormMain_Shown map to a store. Any other
                // tipo leaves store null, so store.Open throws and the catch below reports it as
                // an install failure.
                switch (tipo)
                {
                    case "Intermedios":
                        store = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
                        break;
                    case "Raiz":
                        // Adding to the current user's Root store makes Windows show its own
                        // confirmation prompt for each new root certificate.
                        store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
                        break;
                    case "Otros":
                        store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
                        break;
                }
                try
                {
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(certificado);
                }
                catch (Exception)
                {
                    // A failure is reported once per file with a generic message, and the loop
                    // continues with the next file.
                    MessageBox.Show("No se ha podido instalar el certificado.");
                }
                finally
                {
                    // The store is closed after every file, whether or not the add succeeded.
                    if (store != null) store.Close();
                }
            }

        }

		private void checkEnroll() 
		{
			string verNumber;
			// xenroll starts false, so the !xenroll tests only matter between the second and third
			// checks.
			bool xenroll = false;
			string xenrollclsid = "{127698e4-e730-4e5c-a2b1-21490a70c8a1}";//Vista
			string xenrs = "{43F8F289-7A20-11D0-8F06-00C04FC295E1}";   //2003
			string xenrs2 = "{884e2049-217d-11da-b2a4-000e7bbb2b09}";  //win7
			

			// When the first class is registered, the other two are not checked.
			if (checkComServerExists(xenrs2, out verNumber)&& !xenroll) {xenroll = true;}
			else
			{
				if (checkComServerExists(xenrollclsid, out verNumber) && !xenroll) xenroll = true;
				if (checkComServerExists(xenrs, out verNumber) && !xenroll) xenroll = true; 

				if (!xenroll) 
				{
					// The missing-library message is shown only when GetOsInfo does not start with
					// Windows Vista, 7 or 8. That includes the empty name GetOsInfo returns for
					// versions it does not map.
					if (!GetOsInfo().StartsWith("Windows Vista") && !GetOsInfo().StartsWith("Windows 7") && !GetOsInfo().StartsWith("Windows 8")) System.Windows.Forms.MessageBox.Show("Error al intentar encontrar las librerias necesarias para generar claves en su PC, por favor consulte con su tecnico de confianza para incluir las librerias faltantes en su Sistema Operativo (XENROLL.DLL)", "Error Interno", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				}
			}	
		
		}

		public static bool checkComServerExists(string CLSID, out string retval) 
		{
			// Reads the default value of the class's InprocServer32 key under
			// HKLM\SOFTWARE\Classes\CLSID, then asks for the file version of the DLL it names.
			RegistryKey lm = Registry.LocalMachine;
			RegistryKey k;
			string inprocserver32;
			try {
				k = lm.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CLSID + @"\InprocServer32");
				// A missing key makes OpenSubKey return null, and GetValue on it throws, giving
				// "not registered". A non-string default value fails the cast and gives the same
				// result.
				inprocserver32 = (string)k.GetValue(null);
			}
			catch {
				retval = "not registered";
				return false;
			}
			FileVersionInfo fvi = null;
			try {
				// A registered path that cannot be read gives ".dll not found", so a stale
				// registration still counts as absent.
				fvi = FileVersionInfo.GetVersionInfo(inprocserver32);
			}
			catch {
				retval = ".dll not found";
				return false;
			}
			// FileVersion can be null when the DLL has no version resource, while the method still
			// returns true.
			retval = fvi.FileVersion;
			return true;
		}

        /// <summary>
        /// Same lookup and the same three outcomes as checkComServerExists. CheckEnroll calls this
        /// version.
        /// </summary>
        public static bool CheckComServerExists(string clsid, out string retval)
        {
            RegistryKey lm = Registry.LocalMachine;
            RegistryKey k;
            string inprocserver32;
            try
            {
                k = lm.OpenSubKey("SOFTWARE\\Classes\\CLSID\\" + clsid + "\\InprocServer32");
                inprocserver32 = (string)k.GetValue(null);
            }
            catch
            {
                retval = "not registered";
                return false;
            }
            FileVersionInfo fvi;
            try
            {
                fvi = FileVersionInfo.GetVersionInfo(inprocserver32);
            }
            catch
            {
                retval = ".dll not found";
                return false;
            }

            retval = fvi.FileVersion;
            return true;
        }

        private void pasoLuegoDescarga()
        {
            // Final step: it shows the step-6 arrow but never calls ActionFinalize, so imgCheck6
            // stays hidden.
            ActionBegin(6);
            // The organization list must be loaded before any button handler reads
            // cmbSin.SelectedValue.
            CargarCombos();
            txtUser.Focus();
            // The machine, OS and browser boxes are read-only and filled once here.
            txtEquipo.Text = Environment.MachineName;
            txtSO.Text = ObtenerOs();
            txtIE.Text = getIEVersion();

            // Tooltips show the full OS and version text, which can be wider than the narrow
            // read-only boxes.
            ToolTip t = new ToolTip();

            t.SetToolTip(txtSO, txtSO.Text);
            t.SetToolTip(txtIE, txtIE.Text);

            // Enrollment libraries are checked after the fields are filled, so any error message
            // appears over a completed form.
            CheckEnroll();
            // ReqCheck sets the pending-request count that lnkSol_LinkClicked tests before opening
            // FormRequest.
            ReqCheck();
            frmCertificado frmCert = new frmCertificado();
            frmCert.Show();
        }

		private void CheckEnroll() 
		{
			string verNumber;
			bool CheckIfComObjExists;
			bool xenroll = false;
			string xenrollclsid = "{127698e4-e730-4e5c-a2b1-21490a70c8a1}";//Vista
			string xenrs = "{43F8F289-7A20-11D0-8F06-00C04FC295E1}";   //2003
			string xenrs2 = "{884e2049-217d-11da-b2a4-000e7bbb2b09}";  //win7

            // The first check short-circuits. Only when it fails are the other two classes tried.
            CheckIfComObjExists = CheckComServerExists(xenrs2, out verNumber);
			if (CheckIfComObjExists){xenroll = true;}
			else
			{
                CheckIfComObjExists = CheckComServerExists(xenrollclsid, out verNumber);
				if (CheckIfComObjExists && !xenroll) xenroll = true;
                CheckIfComObjExists = CheckComServerExists(xenrs, out verNumber);
				if (CheckIfComObjExists && !xenroll) xenroll = true; 

				if (!xenroll) 
				{
					// The message is skipped when GetOsInfo starts with Windows Vista, 7 or 8. An
					// empty name, which GetOsInfo returns for major versions it does not map, does
					// not match, so the message is shown.
					if (!GetOsInfo().StartsWith("Windows Vista") && !GetOsInfo().StartsWith("Windows 7") && !GetOsInfo().StartsWith("Windows 8")) System.Windows.Forms.MessageBox.Show("Error al intentar encontrar las librerias necesarias para generar claves en su PC, por favor consulte con su tecnico de confianza para incluir las librerias faltantes en su Sistema Operativo (XENROLL.DLL)", "Error Interno", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				}
			}	
		
		}

        /// <summary>
        /// Parses sin.txt beside the executable, one id=name pair per line, into a two-column table
        /// bound to cmbSin, with the id as the value.
        /// </summary>
        private void CargarCombos()
        {
            // Cargar valores del combo de sindicatos
            string RutaFileConfig = Path.GetDirectoryName(Application.ExecutablePath) + "\\sin.txt";
            DataTable dt = new DataTable();
            dt.Columns.Add("idSindicato");
            dt.Columns.Add("Nombre");

            //parsing the file
            try
            {
                StreamReader sr = new StreamReader(RutaFileConfig);
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    // With more than one '=', the text after the second one is dropped, so "a=b=c"
                    // stores id a and name b. A line without '=' makes valores[1] throw, which the
                    // catch shows, and the combo is left unbound.
                    string[] valores = line.Split('=');

                    dt.Rows.Add(valores[0], valores[1]);
                }
                sr.Close();

                // DisplayMember and ValueMember are set after DataSource, so selection events
                // during binding can see whole rows rather than ids.
                cmbSin.DataSource = dt;
                cmbSin.DisplayMember = "Nombre";
                cmbSin.ValueMember = "idSindicato";
                
                // The prompt text is written after binding, overriding the text the binding put in
                // the edit area.
                cmbSin.Text = "Seleccionar...";
                cmbSin.Refresh();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private string getIEVersion()
        {
			
			
			// The Version Vector key is tried first. Only when it is absent is the Version value
			// under the Internet Explorer key read.
			string strRegPath = @"SOFTWARE\Microsoft\Internet Explorer\Version Vector\";
			string strRegPath2 = @"Software\Microsoft\Internet Explorer";

            string ieVersion;
            RegistryKey rk;

            rk = Registry.LocalMachine.OpenSubKey(strRegPath, false);
            if (rk == null)
            {
                // If this key is absent too, rk is null and GetValue throws, and the exception
                // leaves pasoLuegoDescarga.
                rk = Registry.LocalMachine.OpenSubKey(strRegPath2, false);
                // A missing value, as opposed to a missing key, yields the "NO EXISTE" default
                // instead of throwing.
                ieVersion = rk.GetValue(@"Version", "NO EXISTE").ToString();

            }
            else
            {
                ieVersion = rk.GetValue(@"IE", "NO EXISTE").ToString();
            }

            // The result is prefixed, so a stored 11.0000 is shown as "Versión: 11.0000".
            return "Versión: " + ieVersion;
        }

        private int getOSArchitecture()
        {
            // PROCESSOR_ARCHITECTURE is read for this process. A missing value, or one whose first
            // three characters are x86 in any case, counts as 32, and anything else, such as
            // AMD64, counts as 64. A 32-bit process on 64-bit Windows sees x86, so it reports 32.
            string pa = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            return ((String.IsNullOrEmpty(pa) || String.Compare(pa, 0, "x86", 0, 3, true) == 0) ? 32 : 64);
        }

        private string GetOsInfo()
        {
            // Maps the OS version to a name such as "Windows 7 Service Pack 1 64-bit". Any version
            // missing from the switches leaves the name empty, and then no service pack or bit
            // suffix is added.
            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;

            string operatingSystem = "";

            if (os.Platform == PlatformID.Win32Windows)
            {
                switch (vs.Minor)
                {
                    case 0:
                        operatingSystem = "95";
                        break;
                    case 10:
                        if (vs.Revision.ToString() == "2222A")
                            operatingSystem = "98SE";
                        else
                            operatingSystem = "98";
                        break;
                    case 90:
                        operatingSystem = "Me";
                        break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                switch (vs.Major)
                {
                    case 3:
                        operatingSystem = "NT 3.51";
                        break;
                    case 4:
                        operatingSystem = "NT 4.0";
                        break;
                    case 5:
                        if (vs.Minor == 0)
                            operatingSystem = "2000";
                        else
                            operatingSystem = "XP";
                        break;
                    case 6:
                        // Major 6 with minor 0 is Vista and minor 1 is 7; every other minor, such
                        // as 2 or 3, is reported as 8.
                        if (vs.Minor == 0)
                        {
                            operatingSystem = "Vista";
                        }
                        else if (vs.Minor == 1)
                        {
                            operatingSystem = "7";
                        }
                        else
                        {
                            operatingSystem = "8";
                        }
                        break;

                }
            }
            if (operatingSystem != "")
            {
                operatingSystem = "Windows " + operatingSystem;
                
                // The service pack text is appended only when it is non-empty, so a system with
                // none gives "Windows 7 64-bit".
                if(os.ServicePack != "")
                {
                    operatingSystem = operatingSystem + " " + os.ServicePack;
                }
                operatingSystem = operatingSystem + " " + getOSArchitecture().ToString() + "-bit";

            }
            return operatingSystem;
        }

        private void ActionBegin(int accion)
        {
            // Shows exactly one step arrow and hides the rest. Step 5 hides them all, and a number
            // outside 1 to 6 changes nothing but still repaints.
            switch (accion)
            {
                //Paso1
                case 1:
                    imgFlecha1.Visible = true;
                    imgFlecha2.Visible = false;
                    imgFlecha3.Visible = false;
                    imgFlecha4.Visible = false;
                    imgFlecha6.Visible = false;
                    break;
                //Paso2
                case 2:
                    imgFlecha1.Visible = false;
                    imgFlecha2.Visible = true;
                    imgFlecha3.Visible = false;
                    imgFlecha4.Visible = false;
                    imgFlecha6.Visible = false;
                    break;
                //Paso3
                case 3:
                    imgFlecha1.Visible = false;
                    imgFlecha2.Visible = false;
                    imgFlecha3.Visible = true;
                    imgFlecha4.Visible = false;
                    imgFlecha6.Visible = false;
                    break;
                //Paso4
                case 4:
                    imgFlecha1.Visible = false;
                    imgFlecha2.Visible = false;
                    imgFlecha3.Visible = false;
                    imgFlecha4.Visible = true;
                    imgFlecha6.Visible = false;
                    break;
                //Paso5
                case 5:
                    imgFlecha1.Visible = false;
                    imgFlecha2.Visible = false;
                    imgFlecha3.Visible = false;
                    imgFlecha4.Visible = false;
                    imgFlecha6.Visible = false;
                    break;
                //Paso6
                case 6:
                    imgFlecha1.Visible = false;
                    imgFlecha2.Visible = false;
                    imgFlecha3.Visible = false;
                    imgFlecha4.Visible = false;
                    imgFlecha6.Visible = true;
                    break;
            }
            // Refresh forces a synchronous repaint, because the callers block the UI thread with
            // Sleep and queued paints would not run.
            this.Refresh();
        }

        private void ActionFinalize(int accion, bool result)
        {
           // Sets the check icon for steps 1 to 4 and makes it visible. Numbers 5 and 6 have no
           // case, so only the repaint happens.
           switch (accion)
            {
                //Paso1
                case 1:
                    if (result)
                    {
                        // The ok resource is converted with ToBitmap before being assigned to the
                        // PictureBox. The failure image eliminar is assigned as is.
                        imgCheck1.Image = (global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.ok).ToBitmap();
                        // On success, steps 1 and 2 also recolor their own label. Step 1's text is
                        // in label2 and step 2's in label1.
                        label2.BackColor = System.Drawing.Color.FromArgb(7,57,162);

                    }
            		if (!result) imgCheck1.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
                    imgCheck1.Visible = true;
                    break;
                //Paso2
                case 2:
                    if (result)
                    {
                        imgCheck2.Image = (global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.ok).ToBitmap();
                        label1.BackColor = System.Drawing.Color.FromArgb(7,57,162);

                    }
            		if (!result) imgCheck2.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
                    imgCheck2.Visible = true;
                    break;
                //Paso3
                case 3:
                    if (result) imgCheck3.Image = (global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.ok).ToBitmap();
            		if (!result) imgCheck3.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
                    imgCheck3.Visible = true;
                    break;
                //Paso4
                case 4:
                    if (result) imgCheck4.Image = (global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.ok).ToBitmap();
            		if (!result) imgCheck4.Image = global::Encode.ActiveX.SettingUp.UrlZoneMap.Properties.Resources.eliminar;
                    imgCheck4.Visible = true;
                    // Step 4 recolors label3, the heading shared by steps 3 and 4, whatever the
                    // result.
                    label3.BackColor = System.Drawing.Color.FromArgb(7,57,162);
                    break;
            }
            this.Refresh();

        }

        /// <summary>
        /// Parses sin.txt into cmbSin with the same rules as CargarCombos. pasoLuegoDescarga calls
        /// CargarCombos, not this method.
        /// </summary>
        private void cargarCombos()
        {
            // Cargar valores del combo de sindicatos
            string RutaFileConfig = Path.GetDirectoryName(Application.ExecutablePath) + "\\sin.txt";
            DataTable dt = new DataTable();
            dt.Columns.Add("idSindicato");
            dt.Columns.Add("Nombre");

            //parsing the file
            try
            {
                StreamReader sr = new StreamReader(RutaFileConfig);
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    string[] valores = line.Split('=');

                    dt.Rows.Add(valores[0], valores[1]);
                }

                cmbSin.DataSource = dt;
                cmbSin.DisplayMember = "Nombre";
                cmbSin.ValueMember = "idSindicato";
                
                cmbSin.Text = "Seleccionar...";
                cmbSin.Refresh();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private IWebProxy ObtenerProxy()
        {
            // Returns the proxy taken from the system Internet settings.
            return WebRequest.GetSystemWebProxy ();
        }

        private bool DetectarProxyIE()
        {
            IWebProxy proxy = this.ObtenerProxy ();

                
            // GetProxy returns the destination URI itself when the settings bypass the proxy for
            // it. Equality therefore means no proxy applies to that host, and the method returns
            // false.
            if (proxy.GetProxy(new Uri ("http://www.google.com")).Equals(new Uri("http://www.google.com")))
            {
                return false;
            }

            this.Refresh();
            return true;
        }

        private void CheckVersión()
        {
			// The wait form is shown modeless while the web-service call blocks the UI thread.
			FormCarga myFrm = new FormCarga();
			myFrm.setMensaje("Detectando Proxy");
			myFrm.Show(this);
			myFrm.Refresh();

            try
            {

                string version = System.Windows.Forms.Application.ProductVersion;
                // The window title gets the product version before the check, so it shows even
                // when the service cannot be reached.
                this.Text ="Portal Suscriptor - Firmaplex Config v"+ version;
 
                WSENCODE.Service wsEncode = new WSENCODE.Service();

                wsEncode.Url = "http://acfd.firmaplex.example/webservicefd/service.asmx";      
                // Any reply other than "OK" is treated as the newest version number and inserted
                // into the update message.
                string rtdo = wsEncode.ChequearVersionEC(version);          
                if (rtdo != "OK") { MessageBox.Show("Usted posee una versión mas antigua de esta Aplicación, se ha detectado que la última versión disponible es la v" + rtdo + " , por favor descarguela de http://firmaplex.example/descargas/FirmaplexConfigFDSetup.msi", "Actualización Disponible"); }

            }
            catch (WebException)
            {
                // Only WebException is caught here. For that case the user is told the check could
                // not be made, and the wait form is still closed.
                MessageBox.Show("No se pudo verificar la existencia de una nueva versión.", "Advertencia:");
            }
			myFrm.Cerrar();
        }



        // Select a Certificate from certificate store.
        private X509Certificate2 GetCertificate()
        {
            // Opens the current user's personal store read-only and lets the user pick a single
            // certificate in the system selection dialog.
            X509Store store = new X509Store("My", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection seleccion = X509Certificate2UI.SelectFromCollection(store.Certificates, "Seleccione el certificado para Verificar", "Seleccione el certificado para Verificar", X509SelectionFlag.SingleSelection);
            // Cancelling the dialog returns an empty collection, which becomes null here. Every
            // caller must handle that.
            X509Certificate2 cert = seleccion.Count > 0 ? seleccion[0] : null;
            store.Close();
            return cert;
        }
        //Obtener lista de certificados
        private System.Data.DataTable GetCertificateList()
        {
            // Builds a thumbprint and alias table from the current user's personal store, then
            // appends three fixed rows keyed A, B and C for request classes.
            X509Store store = new X509Store("My", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            
            DataTable dt = new DataTable();
            dt.Columns.Add("hashCert");
            dt.Columns.Add("alias");

             foreach (X509Certificate2 cert in store.Certificates)
             {
                 string subject = cert.Subject;
                 string[] valores = subject.Split(','); 
                 string resultado="";
                 foreach (string valor in valores)
                 {
                     // The alias is the text after "CN=" plus a space and the friendly name. With
                     // subject "CN=Test User, O=Org" and friendly name "Key 1" it is "Test User
                     // Key 1". When several parts start with CN the last one wins, and with none
                     // the alias is empty.
                     if (valor.Trim().StartsWith("CN")) resultado = valor.Trim().Substring(3) + ' ' + cert.FriendlyName;
                 }

                 dt.Rows.Add(cert.Thumbprint, resultado);
             }

             dt.Rows.Add("A", "Solicitud Clase A");
             dt.Rows.Add("B", "Solicitud Clase B");
             dt.Rows.Add("C", "Solicitud Clase C");
             store.Close();
            return dt;
        }


        private X509Certificate2 GetReq()
        {
            // The Request store holds the current user's pending certificate requests.
            X509Store store = new X509Store("Request", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2 Req;
            try
            {
                // Indexing [0] on an empty selection throws, and the catch turns that into null,
                // so cancelling the dialog gives null.
                Req = X509Certificate2UI.SelectFromCollection(store.Certificates, "Seleccione el certificado para Verificar", "Seleccione la solicitud pendiente", X509SelectionFlag.SingleSelection)[0];
            }
            catch
            {
                Req = null;
            }
            store.Close();
            return Req;
        }

        private void PublicKeyView(X509Certificate2 Req)
        {
            // Copies the hexadecimal public key to the clipboard and also shows it in a dialog.
            // Clipboard access needs an STA thread, which the WinForms UI thread is.
            Clipboard.SetText(Req.GetPublicKeyString());
            MessageBox.Show("La Clave Publica es: " + Req.GetPublicKeyString(), "Clave Publica", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

        }
        private void ReqCheck()
        {
        try
        {
            // Counts the entries in the current user's Request store and shows the number in
            // lnkSol.
            X509Store store = new X509Store("Request", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            int f = store.Certificates.Count;
            lnkSol.Text = f.ToString();
            store.Close();
        }
            catch (Exception)
        {
            // Any failure shows "0", which also keeps lnkSol_LinkClicked from opening the request
            // dialog.
            lnkSol.Text = "0";
        }
        }

        private string Encriptar(string mensaje, X509Certificate2 certificado)
        {
            // Encodes the message as UTF-16 and encrypts it with the certificate's RSA public key.
            // The false argument selects PKCS#1 v1.5 padding, and the result is returned as
            // base64. With a 2048-bit key the limit is 256 - 11 = 245 bytes, so at most 122
            // characters fit.
            byte[] data = System.Text.Encoding.Unicode.GetBytes(mensaje);
            // Set Key from certificate (Public Key)
            RSACryptoServiceProvider alg = (RSACryptoServiceProvider)certificado.PublicKey.Key;

            return Convert.ToBase64String(alg.Encrypt(data, false));
        }
        private string Desencriptar(string mensaje, X509Certificate2 certificado)
        {
            // Decodes the base64 input and decrypts it with the certificate's private key using
            // PKCS#1 v1.5 padding, then reads the bytes as ASCII. PrivateKey is null for a
            // certificate without a key, and the call then throws.
            RSACryptoServiceProvider alg = (RSACryptoServiceProvider)certificado.PrivateKey;

            return System.Text.Encoding.ASCII.GetString(alg.Decrypt(Convert.FromBase64String(mensaje), false));
        }

        private byte[] SignCertificate(string text, X509Certificate2 cert)
        {
            // Grab the Private Key for the certificate we are using to sign this file.
            RSACryptoServiceProvider alg = (RSACryptoServiceProvider)cert.PrivateKey;

            // A missing private key becomes an exception with a readable message.
            // cmdProbarClaves_Click and cmdRenovar_Click rely on that exception as their key
            // check.
            if (alg == null)
            {

                throw new Exception("La clave privada esta dañada.");
            }

            // Need to hash the data we want to sign using SHA1
            SHA1Managed sha1 = new SHA1Managed();
            UnicodeEncoding ue = new UnicodeEncoding();

            byte[] dataToSign = ue.GetBytes(text);
            // The SHA-1 hash of the UTF-16 bytes is 20 bytes. SignHash is given the SHA-1 OID so
            // the signature encodes which algorithm produced the hash.
            byte[] hashedData = sha1.ComputeHash(dataToSign);

            // Sign the Hashed Data using the private key from the certificate
            return (alg.SignHash(hashedData, CryptoConfig.MapNameToOID("SHA1")));
        }

        private void cmbSin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The credential boxes are disabled when the selected id is "sut" in any case, and
            // re-enabled otherwise. Disabled boxes keep their text, and the button handlers still
            // require it to be non-empty.
            if (cmbSin.SelectedValue.ToString().ToLower() == "sut")
            {
                txtUser.Enabled = false;
                txtPass.Enabled = false;
            }
            else
            {
                txtUser.Enabled = true;
                txtPass.Enabled = true;
            }
        }

        private void cmdRenovar_Click(object sender, EventArgs e)
        {
            //1° pasa certificado
            X509Certificate2 certificado = GetCertificateForRenew();
            // A cancelled selection returns quietly, without opening the browser.
            if (certificado == null) return;
            string hashCert = certificado.Thumbprint;


            try
            {

                // Then sign it with the Private Key
                SignCertificate("Prueba1", certificado);
            }
            catch (Exception excep)
            {
                MessageBox.Show("Error al leer la clave privada: " + excep.Message);
                return;
            }
            string par;



            // Only the thumbprint is encrypted here, as hashCert/'<thumbprint>', together with the
            // selected organization id in s.
            string parametro = "hashCert/'" + hashCert + "'";

            ClaseEncripta encriptar = new ClaseEncripta("<encryption-key>");
            string p = encriptar.EncryptData(parametro);
            par = "?parametro='" + HttpUtility.UrlEncode(p) + "'&s=" + HttpUtility.UrlEncode(cmbSin.SelectedValue.ToString().ToLower());

                

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "iexplore.exe";
            FormCarga frmCarga = new FormCarga();
            frmCarga.setMensaje("Conectando con el Servidor, por favor aguarde un instante...");
            frmCarga.Show(this);
            frmCarga.Refresh();
            string siteFuse = "";
            // Unlike the other buttons, a page reachable only over plain HTTP is opened over plain
            // HTTP here, and the last fallback is also a plain-HTTP login page.
            if (WebSiteIsAvailable("https://acfd.firmaplex.example/frmRenovacionesDirectas.aspx"))
            {
                siteFuse = "https://acfd.firmaplex.example/frmRenovacionesDirectas.aspx";
            }
            else
            {
                if (WebSiteIsAvailable("http://acfd.firmaplex.example/frmRenovacionesDirectas.aspx"))
                {
                    siteFuse = "http://acfd.firmaplex.example/frmRenovacionesDirectas.aspx";
                }
                else
                {
                    siteFuse = "http://ac2.firmaplex.example/login.aspx";
                }
            }
            frmCarga.Cerrar();
            frmCarga.Dispose();
            startInfo.Arguments = siteFuse + par;
            // let the user see the login screen
            startInfo.WindowStyle = ProcessWindowStyle.Maximized;

            Process.Start(startInfo);

        }

        private X509Certificate2 GetCertificateForRenew()
        {
            // Same single-selection picker as GetCertificate, with renewal wording in the dialog.
            // It returns null on cancel.
            X509Store store = new X509Store("My", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection seleccion = X509Certificate2UI.SelectFromCollection(store.Certificates, "Seleccione el certificado para Renovar", "Seleccione el certificado para Renovar", X509SelectionFlag.SingleSelection);
            X509Certificate2 cert = seleccion.Count > 0 ? seleccion[0] : null;
            store.Close();
            return cert;
        }

        private bool CheckSecurity()
        {
            // Only the first character of the version string is kept, so 5.1.2600 gives 5, and
            // 10.0 gives 1, both counting as below 6.
            String maj = Convert.ToString(Environment.OSVersion.Version);
            maj = maj.Substring(0, 1);
            bool compatible = false;
            if (Convert.ToInt32(maj) < 6)
            {
                compatible = true;
            }
            try
            {
                // Both branches of the admin check overwrite compatible, so the method returns
                // true only when the process is elevated. The value set above survives only if an
                // exception is thrown inside the try.
                if (!IsRunningAsAdministrator())
                {
                    string domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                    // The warning text depends on whether the machine reports a DNS domain name.
                    // An empty name gets the unsupported-system message, and a domain gets the
                    // managed-network message.
                    if (domainName == null || domainName == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Sistema operativo no soportado o la aplicación no está corriendo con permisos de Administrador. Los sistemas operativos soportados son Windows XP, Windows Vista, Windows 7, Wiwndows 8, Windows 8.1 y Windows 10", "Advertencia de Seguridad", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("El equipo está corriendo con un usuario perteneciente a una red administrada. \r\nEsta aplicación se debe correr con un usuario local con permisos de administrador. \r\nAlerte al administrador del sistema.", "Advertencia de Seguridad", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    compatible = false;
                }
                else compatible = true;                
            }
            
            catch (Exception)
            {
            }
            return compatible;
        }

        private void CreateFriendlyNames()
        {
            // An X509Store created from just a name opens the current user's store of that name.
            X509Store store = new X509Store("My");

            try
            {
                store.Open(OpenFlags.ReadWrite);

                foreach (X509Certificate2 c in store.Certificates)
                {
                    string cnc = getCN(c.Subject);
                    foreach (X509Certificate2 t in store.Certificates)
                    {
                        // Certificates are compared by serial number, so two entries with the same
                        // serial are never renamed against each other.
                        if (t.SerialNumber != c.SerialNumber)
                        {
                            // Each certificate that shares a CN and a friendly name with another
                            // is renamed "CN - not-before date" and written back with Add, which
                            // updates the stored entry.
                            if (cnc == getCN(t.Subject))
                                if (c.FriendlyName == t.FriendlyName)
                                {
                                    t.FriendlyName = cnc + " - " + t.NotBefore.ToShortDateString();
                                    store.Add(t);
                                }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Errors such as a failed Open are rethrown to FormMain_Shown after the finally
                // block closes the store.
                throw;
            }
            finally
            {
                store.Close();
            }
        }

        private string getCN(string dn)
        {
            string cn = "";
            int start = 0;
            int end = 0;
            // Returns the text between the first "CN=" and the next comma, with double quotes
            // removed, so "CN=Test User, O=Org" gives "Test User". Without "CN=", IndexOf returns
            // -1 and start is 2, so "O=Org, C=XX" gives "Org".
            start = dn.IndexOf("CN=") + 3;
            end = dn.IndexOfAny(",".ToCharArray(), start);
            // When no comma follows, the CN runs to the end of the string.
            if (!(end > -1))
                end = dn.Length;
            cn = dn.Substring(start, end - start);
            cn = cn.Replace("\"", "");
            return cn;
        }

        private void HabilitaDrop()
        {
            Form frmInstall = null;

            bool formFound = false;
            string formtoTabMatch = "FormInstall";
            // Looks for an open form whose Name is FormInstall. When more than one exists, the
            // last one found is used.
            foreach (Form frmGlobal in Application.OpenForms)
            {
                if (frmGlobal.Name == formtoTabMatch)  //founds the instance
                {
                    formFound = true;
                    frmInstall = frmGlobal;         //sets the control
                }
            }
            if (!formFound)
            {
                frmInstall = new FormInstall();
                // A new form is placed just right of this window with its bottom edge aligned to
                // this window's bottom. With this window at Left 100, width 516, Top 50 and height
                // 700, a 300-pixel-high FormInstall lands at Left 616 and Top 450.
                frmInstall.Left = this.DesktopLocation.X + this.Size.Width;
                frmInstall.Top = this.Top + this.Height - frmInstall.Height;

                frmInstall.Show();
            }
            // An existing form is only focused, not moved or shown again.
            frmInstall.Focus();

        }

        private static bool VerificarWindowsDiezExiste()
        {
            bool existe = false;
            // Registry.GetValue returns the "" default when the value is missing, but null when
            // the key itself does not exist. In that case ToString throws into ObtenerOs.
            String maj = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ProductName", "").ToString();
            if (maj.Contains("Windows 10"))
            {
                existe = true;
            }
            return existe;
        }

        private bool buscarCertificado(string publicKey, StoreName nombreStore)
        {
            // Returns true when a certificate in the named current-user store has exactly this
            // hexadecimal public-key string and a private key. The loop does not stop early, so
            // every entry is checked.
            bool encontrado = false;
            X509Store store = new X509Store(nombreStore, StoreLocation.CurrentUser);

            store.Open(OpenFlags.ReadOnly);

            foreach (X509Certificate2 cert in store.Certificates)
            {
                if (publicKey == cert.GetPublicKeyString())
                {
                    if (cert.HasPrivateKey) encontrado = true;
                }
            }

            store.Close();
            return encontrado;
        }

        private void btnBackups_Click(object sender, EventArgs e)
        {
            FormPIN frmPIN = new FormPIN();
            string Password = "";
            // FormPIN is shown modally, so PW is read only after the user closes it.
            frmPIN.ShowDialog();
            // An empty PW aborts before any folder is created. The same password then protects
            // every exported file.
            if (frmPIN.PW == string.Empty)
            {
                MessageBox.Show("Debe ingresar una clave para exportar todos los certificados personales, caso contrario, no se puede continuar", "ATENCION!!!");
                return;
            }

            Password = frmPIN.PW;
            DirectoryInfo di = null;
            try
            {
                // The folder name is Respaldo followed by year, month and day without zero
                // padding. CreateDirectory succeeds when the folder already exists, and
                // WriteAllBytes then overwrites files with the same names.
                di = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "//Respaldo" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString());
            }
            catch (Exception excp)
            {
                MessageBox.Show("No se pudo generar la carpeta de respaldo, el problema fué: " + excp.Message);
                return;
            }
            StringBuilder sb = new StringBuilder();

            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            Debug dbg = new Debug();
            dbg.Show();
            dbg.addLine("Examinando Certificados para Respaldo...");
            bool error = false;
            foreach (X509Certificate2 cert in store.Certificates)
            {
                dbg.Refresh();
                // Only certificates with a private key are exported. The others are just listed in
                // the log.
                if (cert.HasPrivateKey)
                {
                    try
                    {
                        dbg.addLine("Exportando el certificado " + this.getCN(cert.Subject));
                        // The file name is built from the CN and the friendly name, with '/'
                        // replaced by '-'. Other characters invalid in file names, or a key marked
                        // non-exportable, make the write or the export throw. That is logged and
                        // sets error.
                        string archivo = this.getCN(cert.Subject) + "-" + cert.FriendlyName.Replace('/', '-') + ".pfx";
                        byte[] pfxArray = cert.Export(X509ContentType.Pfx, Password);
                        File.WriteAllBytes(di.FullName + "//" + archivo, pfxArray);
                        dbg.addLine("Certificado exportado.");
                    }
                    catch (Exception ex)
                    {
                        error = true;
                        dbg.addLine(ex.Message);
                    }
                }
                else
                {
                    dbg.addLine("El certificado " + this.getCN(cert.Subject) + "  no tiene clave privada asociada.");
                }
            }
            store.Close();

            // Pending requests from the Request store are exported the same way, with a pkeys
            // prefix so their files can be told apart from issued certificates.
            store = new X509Store("Request", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates)
            {
                dbg.Refresh();
                if (cert.HasPrivateKey)
                {
                    try
                    {
                        dbg.addLine("Exportando solicitudes pendientes " + this.getCN(cert.Subject));
                        string archivo = "pkeys" + this.getCN(cert.Subject) + "-" + cert.FriendlyName.Replace('/', '-') + ".pfx";
                        byte[] pfxArray = cert.Export(X509ContentType.Pfx, Password);
                        File.WriteAllBytes(di.FullName + "//" + archivo, pfxArray);
                        dbg.addLine("Solicitud exportada.");
                    }
                    catch (Exception ex)
                    {
                        error = true;
                        dbg.addLine(ex.Message);
                    }
                }
                else
                {
                    dbg.addLine("La solicitud " + this.getCN(cert.Subject) + "  no tiene clave privada asociada.");
                }
            }
            store.Close();
            dbg.setClose(true);
            // The error notice comes before the final message, and the final message is shown
            // whether or not errors occurred.
            if (error)
            {
                MessageBox.Show("Se encontraron algunos errores en la exportacion, revise el log antes de cerrarlo.", "Errores en la exportación.");
            }

            MessageBox.Show("El respaldo se generó en el Escritorio dentro de la carpeta Respaldo" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString(), "Finalización del proceso.");
        }

        private void btnInstalar_Click(object sender, EventArgs e)
        {
            // Opens or focuses the FormInstall window next to this form.
            HabilitaDrop();
        }
	}
}
