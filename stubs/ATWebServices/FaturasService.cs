// Stand-in for AT's invoice communication service (fews/faturas, RegisterInvoice), which can't be reached from
// here: keeps each invoice by issuer NIF and invoice number and answers from the request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ATWebServices
{
	public class FaturasService : ATService
	{
		public const string Ns = "http://servicos.portaldasfinancas.gov.pt/faturas/";

		// One registered invoice, with the totals sent
		public class Fatura
		{
			public string Nif, Numero, Data, Tipo, Estado, Cliente;
			public decimal TaxPayable, NetTotal, GrossTotal;
			public List<XmlElement> Linhas = new List<XmlElement>();
		}

		// Key: issuer NIF + " " + invoice number
		public readonly Dictionary<string, Fatura> Faturas = new Dictionary<string, Fatura>();

		public override string[] Paths { get { return new[] { "/fews/faturas" }; } }

		public override string Handle(ServiceRequest req)
		{
			if (req.Body.LocalName != "RegisterInvoiceElem")
			{
				throw Fault("Operação desconhecida: " + req.Body.LocalName, "soap:Client");
			}
			Fatura f = new Fatura();
			f.Nif = req.Text("TaxRegistrationNumber");
			f.Numero = req.Text("InvoiceNo");
			f.Data = req.Text("InvoiceDate");
			f.Tipo = req.Text("InvoiceType");
			f.Estado = req.Text("InvoiceStatus") ?? "N";
			f.Cliente = req.Text("CustomerTaxID") ?? (req.Text("TaxIDCountry") + " " + req.Text("TaxIDNumber"));
			f.TaxPayable = Dec(req.Text("TaxPayable"));
			f.NetTotal = Dec(req.Text("NetTotal"));
			f.GrossTotal = Dec(req.Text("GrossTotal"));
			decimal linhas = 0;
			foreach (XmlNode n in req.Body.ChildNodes)
			{
				if (n.LocalName != "Line") continue;
				f.Linhas.Add((XmlElement)n);
				foreach (XmlNode v in ((XmlElement)n).ChildNodes)
				{
					if (v.LocalName == "CreditAmount" || v.LocalName == "DebitAmount") linhas += Dec(v.InnerText);
				}
			}

			if (f.Nif != req.Nif)
			{
				return Resposta(-1, "O NIF do emitente não corresponde ao utilizador autenticado.");
			}
			if (f.Linhas.Count == 0 || linhas != f.NetTotal)
			{
				return Resposta(-2, "O total sem imposto não corresponde à soma das linhas.");
			}
			string key = f.Nif + " " + f.Numero;
			if (Faturas.ContainsKey(key))
			{
				return Resposta(-3, "Já existe uma fatura comunicada com o número " + f.Numero + ".");
			}
			// The invoice is kept only in this instance's memory, so a new instance accepts the
			// same number again. AT keeps what was communicated.
			Faturas[key] = f;
			return Resposta(0, "Fatura " + f.Numero + " registada com sucesso.");
		}

		private static string Resposta(int code, string message)
		{
			return "<f:RegisterInvoiceResponseElem xmlns:f=\"" + Ns + "\"><ReturnCode>" + code + "</ReturnCode><ReturnMessage>"
				+ Xml(message) + "</ReturnMessage></f:RegisterInvoiceResponseElem>";
		}
	}
}
