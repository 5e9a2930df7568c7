using System;
using System.Security.Cryptography;
using System.Text;

namespace Encode.ActiveX.SettingUp.UrlZoneMap
{
	/// <summary>
	/// Cifrado simétrico (Rijndael) de los parámetros que se envían al portal. La clave y el vector
	/// de inicialización se derivan de la frase clave, que el portal conoce para descifrarlos.
	/// </summary>
	public class ClaseEncripta
	{
		private byte[] clave;
		private byte[] vector;

		public ClaseEncripta(string fraseClave)
		{
			byte[] frase = Encoding.UTF8.GetBytes(fraseClave);
			clave = SHA256.Create().ComputeHash(frase);
			vector = MD5.Create().ComputeHash(frase);
		}

		public string EncryptData(string texto)
		{
			byte[] datos = Encoding.UTF8.GetBytes(texto);
			using (RijndaelManaged rijndael = new RijndaelManaged())
			using (ICryptoTransform cifrador = rijndael.CreateEncryptor(clave, vector))
			{
				return Convert.ToBase64String(cifrador.TransformFinalBlock(datos, 0, datos.Length));
			}
		}
	}
}
