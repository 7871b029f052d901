// Stand-in for AT's web services (which can't be reached from here): the base class of every service.
// To add a service, add a file to this project with a non-abstract subclass of ATService; the stand-in finds
// it by reflection at start (one instance per run, so its fields hold the run's state).
using System;
using System.Collections.Generic;
using System.Security;
using System.Xml;

namespace ATWebServices
{
	public abstract class ATService
	{
		public const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

		// Paths served, e.g. "/fews/faturas" (any port; compared without a trailing '/')
		public abstract string[] Paths { get; }

		// Handles one authenticated request (calls are serialized) and returns the XML of the response's
		// Body content; throw SoapFaultException for a fault
		public abstract string Handle(ServiceRequest req);

		// A SOAP 1.1 envelope with bodyXml inside Body
		public static string SoapEnvelope(string bodyXml)
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>"
				+ bodyXml + "</soap:Body></soap:Envelope>";
		}

		// Text escaped for XML content or attributes
		public static string Xml(object value)
		{
			return SecurityElement.Escape(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) ?? "");
		}

		// A decimal as XML writes it; empty or missing is 0
		public static decimal Dec(string value)
		{
			return string.IsNullOrEmpty(value) ? 0 : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		// Raises a SOAP fault (HTTP 500)
		public static SoapFaultException Fault(string faultString, string faultCode = "soap:Server", string detailXml = null)
		{
			return new SoapFaultException(faultCode, faultString, detailXml);
		}
	}

	public class SoapFaultException : Exception
	{
		public string FaultCode { get; private set; }
		public string DetailXml { get; private set; }

		public SoapFaultException(string faultCode, string faultString, string detailXml = null) : base(faultString)
		{
			FaultCode = faultCode;
			DetailXml = detailXml;
		}

		public string ToEnvelope()
		{
			return ATService.SoapEnvelope("<soap:Fault><faultcode>" + ATService.Xml(FaultCode) + "</faultcode><faultstring>"
				+ ATService.Xml(Message) + "</faultstring>" + (DetailXml == null ? "" : "<detail>" + DetailXml + "</detail>") + "</soap:Fault>");
		}
	}

	public class ServiceRequest
	{
		public string Path { get; internal set; }
		public int Port { get; internal set; }
		// Test ports are 7xx, production 4xx
		public bool Testes { get { return Port >= 700; } }
		public string SoapAction { get; internal set; }
		public XmlDocument Envelope { get; internal set; }
		// First element of the SOAP Body (the operation)
		public XmlElement Body { get; internal set; }
		public string DataDir { get; internal set; }
		// 1 (single block) or 2 (at:Version="2" blocks with actors)
		public int HeaderVersion { get; internal set; }
		// Authenticated user per actor: "SPA" (taxpayer), "TOC" (accountant); a version 1 header gives "SPA"
		public Dictionary<string, string> Users { get; internal set; }

		public string User { get { return UserOf("SPA"); } }
		public string TocUser { get { return UserOf("TOC"); } }
		// The taxpayer's NIF: the user name before '/'
		public string Nif { get { return User == null ? null : User.Split('/')[0]; } }

		public string UserOf(string actor)
		{
			string u;
			return Users != null && Users.TryGetValue(actor, out u) ? u : null;
		}

		// First element under Body with this local name (any namespace), or null
		public XmlElement Find(string localName)
		{
			foreach (XmlNode n in Body.GetElementsByTagName("*"))
			{
				if (n.LocalName == localName) return (XmlElement)n;
			}
			return null;
		}

		// Text of Find(localName), or null
		public string Text(string localName)
		{
			XmlElement e = Find(localName);
			return e == null ? null : e.InnerText;
		}
	}
}
