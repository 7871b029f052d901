// Stands in for Microsoft WSE 3.0 (Microsoft.Web.Services3), which no package registry serves.
// Holds only what the library calls: the filter base, its result and the envelope it works on.
using System.Xml;

namespace Microsoft.Web.Services3
{
	public enum SoapFilterResult
	{
		Continue,
		Terminate
	}

	/// <summary>One step of a policy's message pipeline.</summary>
	public abstract class SoapFilter
	{
		public abstract SoapFilterResult ProcessMessage(SoapEnvelope envelope);
	}

	/// <summary>A SOAP 1.1 or 1.2 envelope as an XmlDocument.</summary>
	public class SoapEnvelope : XmlDocument
	{
		public SoapEnvelope()
		{
			PreserveWhitespace = true;
		}

		public XmlElement Body
		{
			get { return Part("Body"); }
		}

		/// <summary>The soap Header; an empty one is put before the Body when the message has none.</summary>
		public XmlElement Header
		{
			get
			{
				XmlElement header = Part("Header");
				XmlElement root = DocumentElement;
				if (header == null && root != null)
				{
					header = CreateElement(root.Prefix, "Header", root.NamespaceURI);
					root.PrependChild(header);
				}
				return header;
			}
		}

		private XmlElement Part(string name)
		{
			XmlElement root = DocumentElement;
			if (root == null)
				return null;
			foreach (XmlNode node in root.ChildNodes)
				if (node is XmlElement && node.LocalName == name && node.NamespaceURI == root.NamespaceURI)
					return (XmlElement)node;
			return null;
		}
	}
}

// Namespaces the library only names in using lines.
namespace Microsoft.Web.Services3.Messaging { internal static class NamespacePlaceholder { } }
namespace Microsoft.Web.Services3.Security { internal static class NamespacePlaceholder { } }
namespace Microsoft.Web.Services3.Security.Tokens { internal static class NamespacePlaceholder { } }
