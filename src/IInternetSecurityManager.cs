using System.Runtime.InteropServices;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Interfaz COM IInternetSecurityManager de urlmon; solo se declara el miembro que se usa.
	/// </summary>
	[ComImport, Guid("79eac9ee-baf9-11ce-8c82-00aa004ba90b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IInternetSecurityManager
	{
		// SetSecuritySite, GetSecuritySite, MapUrlToZone, GetSecurityId, ProcessUrlAction y QueryCustomPolicy
		void _VtblGap1_6();

		[PreserveSig]
		int SetZoneMapping(uint dwZone, [MarshalAs(UnmanagedType.LPWStr)] string lpszPattern, uint dwFlags);
	}

	public static class NativeConstants
	{
		public enum HRESULT
		{
			S_OK = 0,
			E_ACCESSDENIED = unchecked((int)0x80070005),
			E_INVALIDARG = unchecked((int)0x80070057)
		}
	}
}
