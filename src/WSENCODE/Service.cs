/*
 * SOAP client for the portal's web service with a single operation. ChequearVersionEC sends a
 * version string as a wrapped, literal document call and returns the service's string answer.
 */
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Encode.ActiveX.SettingUp.UrlZoneMap.WSENCODE
{
	/// <summary>
	/// Proxy SOAP del servicio web del portal (service.asmx).
	/// </summary>
	[WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
	public class Service : SoapHttpClientProtocol
	{
		[SoapDocumentMethod("http://tempuri.org/ChequearVersionEC", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string ChequearVersionEC(string version)
		{
			// Invoke sends the request and returns the decoded response values; the first one is
			// the method's return value.
			object[] results = this.Invoke("ChequearVersionEC", new object[] { version });
			return ((string)(results[0]));
		}
	}
}
