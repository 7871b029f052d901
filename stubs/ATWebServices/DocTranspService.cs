// Stand-in for AT's transport document service (sgdtws/documentosTransporte, envioDocumentoTransporte), which can't
// be reached from here: keeps each document by issuer NIF and number and gives it an AT code computed from it; a
// document sent again with its AT code replaces the kept one (e.g. to annul it).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace ATWebServices
{
	public class DocTranspService : ATService
	{
		public const string Ns = "https://servicos.portaldasfinancas.gov.pt/sgdtws/documentosTransporte/";

		// One transport document
		public class DocTransp
		{
			public string Nif, Numero, ATCUD, Codigo, Estado, Tipo, Data, Terceiro;
			public List<XmlElement> Linhas = new List<XmlElement>();
		}

		// Key: issuer NIF + " " + document number
		public readonly Dictionary<string, DocTransp> Documentos = new Dictionary<string, DocTransp>();

		public override string[] Paths { get { return new[] { "/sgdtws/documentosTransporte" }; } }

		public override string Handle(ServiceRequest req)
		{
			if (req.Body.LocalName != "envioDocumentoTransporteRequestElem")
			{
				throw Fault("Operação desconhecida: " + req.Body.LocalName, "soap:Client");
			}
			DocTransp d = new DocTransp();
			d.Nif = req.Text("TaxRegistrationNumber");
			d.Numero = req.Text("DocumentNumber");
			d.ATCUD = req.Text("ATCUD");
			d.Estado = req.Text("MovementStatus");
			d.Tipo = req.Text("MovementType");
			d.Data = req.Text("MovementDate");
			d.Terceiro = req.Text("CustomerTaxID") ?? req.Text("SupplierTaxID");
			foreach (XmlNode n in req.Body.ChildNodes)
			{
				if (n.LocalName == "Line") d.Linhas.Add((XmlElement)n);
			}
			string codigo = req.Text("ATDocCodeID");

			if (d.Nif != req.Nif)
			{
				return Resposta(d, -1, "O NIF do emitente não corresponde ao utilizador autenticado.");
			}
			if (d.Linhas.Count == 0)
			{
				return Resposta(d, -2, "O documento de transporte não tem linhas.");
			}
			string key = d.Nif + " " + d.Numero;
			DocTransp kept;
			Documentos.TryGetValue(key, out kept);
			if (codigo == null && kept != null)
			{
				return Resposta(d, -3, "O documento " + d.Numero + " já foi comunicado com o código " + kept.Codigo + ".");
			}
			if (codigo != null && (kept == null || kept.Codigo != codigo))
			{
				return Resposta(d, -4, "Não existe documento " + d.Numero + " com o código " + codigo + ".");
			}
			d.Codigo = codigo ?? Codigo(d);
			Documentos[key] = d;
			return Resposta(d, 0, "Documento " + d.Numero + " comunicado com o código " + d.Codigo + ".");
		}

		// First 10 hex digits of the SHA-1 of NIF, number, ATCUD and date
		private static string Codigo(DocTransp d)
		{
			using (SHA1 sha = SHA1.Create())
			{
				byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(d.Nif + "|" + d.Numero + "|" + d.ATCUD + "|" + d.Data));
				return BitConverter.ToString(h, 0, 5).Replace("-", "");
			}
		}

		private static string Resposta(DocTransp d, int code, string message)
		{
			return "<t:envioDocumentoTransporteResponseElem xmlns:t=\"" + Ns + "\"><ResponseStatus><ReturnCode>" + code
				+ "</ReturnCode><ReturnMessage>" + Xml(message) + "</ReturnMessage></ResponseStatus>" + (code == 0 ? "<ATDocCodeID>" + Xml(d.Codigo) + "</ATDocCodeID>" : "")
				+ "</t:envioDocumentoTransporteResponseElem>";
		}
	}
}
