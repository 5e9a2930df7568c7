// Stand-in for the Windows host: urlmon's Internet security manager (COM object
// 7b8a2d94-0ac9-11d1-896c-00c04fb6bfc4), which Mono cannot activate. Compiled only in the non-Windows
// build. SetZoneMapping keeps the site's zone under HKCU ...\Internet Settings\ZoneMap\Domains\<host>
// (a DWORD named after the scheme) and, as Windows does, refuses a site that is not https while the
// zone requires server verification (bit 0x4 of Zones\<zone>\Flags).
using System;
using Microsoft.Win32;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	public class InternetSecurityManager : IInternetSecurityManager
	{
		private const string InternetSettings = "Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\";

		void IInternetSecurityManager._VtblGap1_6()
		{
		}

		public int SetZoneMapping(uint dwZone, string lpszPattern, uint dwFlags)
		{
			Uri uri;
			if (!Uri.TryCreate(lpszPattern, UriKind.Absolute, out uri) || uri.Host.Length == 0)
				return (int)NativeConstants.HRESULT.E_INVALIDARG;
			string domain = InternetSettings + "ZoneMap\\Domains\\" + uri.Host;
			if (dwFlags == FormMain.SZM_DELETE)
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(domain, true))
					if (key != null) key.DeleteValue(uri.Scheme, false);
				return (int)NativeConstants.HRESULT.S_OK;
			}
			object flags = Registry.GetValue("HKEY_CURRENT_USER\\" + InternetSettings + "Zones\\" + dwZone, "Flags", null);
			if (uri.Scheme != Uri.UriSchemeHttps && flags != null && ((int)flags & 0x4) != 0)
				return (int)NativeConstants.HRESULT.E_ACCESSDENIED;
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(domain))
				key.SetValue(uri.Scheme, (int)dwZone, RegistryValueKind.DWord);
			return (int)NativeConstants.HRESULT.S_OK;
		}
	}
}
