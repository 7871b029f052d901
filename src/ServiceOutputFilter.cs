/*
 * Service-side output filter returned by ChangeSoapHeader.CreateServiceOutputFilter; it changes
 * nothing and always lets processing continue.
 */
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3;
using System.Web.Services.Protocols;

namespace CysaDex
{
	public class ServiceOutputFilter : SoapFilter
	{
		public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
		{
			return SoapFilterResult.Continue;
		}
	}
}
