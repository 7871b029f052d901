// Stand-in for AT's document communication service (fatcorews/ws: RegisterInvoice, ChangeInvoiceStatus,
// DeleteInvoice), which can't be reached from here: keeps each document by issuer NIF and number, checks its totals
// against its VAT lines, and changes or deletes the documents it keeps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ATWebServices
{
	public class FatCoreService : ATService
	{
		public const string Ns = "http://factemi.at.min_financas.pt/documents";

		// One communicated document, with its VAT lines and references
		public class Documento
		{
			public string Nif, Numero, ATCUD, Data, Tipo, Cliente, Estado, DataEstado, Motivo;
			public decimal TaxPayable, NetTotal, GrossTotal;
			public List<XmlElement> Linhas = new List<XmlElement>();
			public List<string> Referencias = new List<string>();
		}

		// Key: issuer NIF + " " + document number
		public readonly Dictionary<string, Documento> Documentos = new Dictionary<string, Documento>();
		// Documents whose communication was deleted
		public readonly List<Documento> Anulados = new List<Documento>();

		public override string[] Paths { get { return new[] { "/fatcorews/ws" }; } }

		public override string Handle(ServiceRequest req)
		{
			string op = req.Body.LocalName;
			string nif = req.Text("TaxRegistrationNumber");
			if (op != "RegisterInvoiceRequest" && op != "ChangeInvoiceStatusRequest" && op != "DeleteInvoiceRequest")
			{
				throw Fault("Operação desconhecida: " + op, "soap:Client");
			}
			op = op.Substring(0, op.Length - "Request".Length);
			if (nif != req.Nif)
			{
				return Resposta(op, -1, "O NIF do emitente não corresponde ao utilizador autenticado.");
			}
			if (op == "RegisterInvoice")
			{
				return Regista(req, nif);
			}
			if (op == "ChangeInvoiceStatus")
			{
				Documento d = Procura(nif, req.Find("InvoiceHeader"));
				if (d == null)
				{
					return Resposta(op, -4, "O documento " + req.Text("InvoiceNo") + " não foi comunicado.");
				}
				d.Estado = req.Text("InvoiceStatus");
				d.DataEstado = req.Text("InvoiceStatusDate");
				return Resposta(op, 0, "Estado do documento " + d.Numero + " alterado para " + d.Estado + ".");
			}
			return Elimina(req, nif);
		}

		private string Regista(ServiceRequest req, string nif)
		{
			Documento d = new Documento();
			d.Nif = nif;
			d.Numero = req.Text("InvoiceNo");
			d.ATCUD = req.Text("ATCUD");
			d.Data = req.Text("InvoiceDate");
			d.Tipo = req.Text("InvoiceType");
			d.Cliente = req.Text("CustomerTaxIDCountry") + " " + req.Text("CustomerTaxID");
			d.Estado = req.Text("InvoiceStatus");
			d.DataEstado = req.Text("InvoiceStatusDate");
			d.TaxPayable = Dec(req.Text("TaxPayable"));
			d.NetTotal = Dec(req.Text("NetTotal"));
			d.GrossTotal = Dec(req.Text("GrossTotal"));
			decimal bases = 0, imposto = 0;
			foreach (XmlNode n in req.Find("InvoiceData").ChildNodes)
			{
				if (n.LocalName != "LineSummary") continue;
				XmlElement l = (XmlElement)n;
				d.Linhas.Add(l);
				// Debit lines count against the credit ones
				decimal sinal = Filho(l, "DebitCreditIndicator") == "D" ? -1 : 1;
				bases += sinal * Dec(Filho(l, "TotalTaxBase"));
				imposto += sinal * Dec(Filho(l, "Amount"));
				foreach (XmlNode r in l.ChildNodes)
				{
					if (r.LocalName == "OrderReferences" || r.LocalName == "SourceDocumentID") d.Referencias.Add(Filho((XmlElement)r, "OriginatingON"));
				}
			}
			if (d.Linhas.Count == 0 || Math.Abs(bases) != d.NetTotal || Math.Abs(imposto) != d.TaxPayable || d.NetTotal + d.TaxPayable != d.GrossTotal)
			{
				return Resposta("RegisterInvoice", -2, "Os totais do documento " + d.Numero + " não correspondem às linhas de IVA.");
			}
			string key = nif + " " + d.Numero;
			if (Documentos.ContainsKey(key))
			{
				return Resposta("RegisterInvoice", -3, "O documento " + d.Numero + " já foi comunicado.");
			}
			Documentos[key] = d;
			return Resposta("RegisterInvoice", 0, "Documento " + d.Numero + " registado com sucesso.");
		}

		// By document list (all must exist) or by date range (at least one)
		private string Elimina(ServiceRequest req, string nif)
		{
			string motivo = req.Text("Reason");
			if (string.IsNullOrEmpty(motivo))
			{
				return Resposta("DeleteInvoice", -6, "O motivo da anulação é obrigatório.");
			}
			List<Documento> alvo = new List<Documento>();
			XmlElement lista = req.Find("DocumentsList");
			if (lista != null)
			{
				foreach (XmlNode n in lista.ChildNodes)
				{
					Documento d = Procura(nif, (XmlElement)n);
					if (d == null)
					{
						return Resposta("DeleteInvoice", -4, "O documento " + Filho((XmlElement)n, "InvoiceNo") + " não foi comunicado.");
					}
					alvo.Add(d);
				}
			}
			else
			{
				string ini = req.Text("StartDate"), fim = req.Text("EndDate");
				foreach (Documento d in Documentos.Values)
				{
					if (d.Nif == nif && string.CompareOrdinal(d.Data, ini) >= 0 && string.CompareOrdinal(d.Data, fim) <= 0) alvo.Add(d);
				}
				if (alvo.Count == 0)
				{
					return Resposta("DeleteInvoice", -4, "Não há documentos comunicados entre " + ini + " e " + fim + ".");
				}
			}
			foreach (Documento d in alvo)
			{
				d.Motivo = motivo;
				Documentos.Remove(d.Nif + " " + d.Numero);
				Anulados.Add(d);
			}
			return Resposta("DeleteInvoice", 0, alvo.Count + " documento(s) anulado(s).");
		}

		// The kept document named by an invoice header (number, with the same ATCUD and date)
		private Documento Procura(string nif, XmlElement cabecalho)
		{
			Documento d;
			if (cabecalho == null || !Documentos.TryGetValue(nif + " " + Filho(cabecalho, "InvoiceNo"), out d)) return null;
			return d.ATCUD == Filho(cabecalho, "ATCUD") && d.Data == Filho(cabecalho, "InvoiceDate") ? d : null;
		}

		private static string Filho(XmlElement e, string localName)
		{
			foreach (XmlNode n in e.ChildNodes)
			{
				if (n.LocalName == localName) return n.InnerText;
			}
			return null;
		}

		private static string Resposta(string op, int code, string message)
		{
			return "<d:" + op + "Response xmlns:d=\"" + Ns + "\"><ReturnCode>" + code + "</ReturnCode><ReturnMessage>"
				+ Xml(message) + "</ReturnMessage></d:" + op + "Response>";
		}
	}
}
