/*
 * Exposes the images embedded in the assembly as static properties. Every read opens the named
 * manifest resource stream and builds a new Icon or Bitmap from it, so each caller gets a fresh
 * object of its own to dispose.
 */
using System.Drawing;
using System.IO;

namespace Encode.ActiveX.SettingUp.UrlZoneMap.Properties
{
	/// <summary>
	/// Imágenes de la aplicación, incrustadas en el ensamblado (carpeta Resources).
	/// </summary>
	internal class Resources
	{
		internal static Icon ok
		{
			get { return new Icon(Recurso("ok.ico")); }
		}

		internal static Bitmap eliminar
		{
			get { return new Bitmap(Recurso("eliminar.png")); }
		}

		internal static Bitmap flecha
		{
			get { return new Bitmap(Recurso("flecha.png")); }
		}

		internal static Bitmap flecha1
		{
			get { return new Bitmap(Recurso("flecha1.png")); }
		}

		internal static Bitmap fondoencode
		{
			get { return new Bitmap(Recurso("fondoencode.png")); }
		}

		private static Stream Recurso(string nombre)
		{
			// The name must equal the manifest resource name exactly; GetManifestResourceStream
			// returns null when none matches.
			return typeof(Resources).Assembly.GetManifestResourceStream(nombre);
		}
	}
}
