// Stand-in for AT's eTaxFree service (TaxFreeServiceImplService, test port 715 / production 415), which can't be
// reached from here: registers tax-free communications in memory, gives each a code, time and QR content, and
// searches, queries, certifies, annuls and answers refund queries from what was registered. A communication may name
// a previous one of the same buyer (its code and the buyer's document number) instead of the buyer. Success codes are
// the ones the library checks (2001 to 2007); a request that breaks a rule gets a 4xxx code and a message.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace ATWebServices
{
	public class TaxFreeService : ATService
	{
		public const string Ns = "http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService";
		public const string Registada = "COMUNICACAO_REGISTADA", Anulada = "COMUNICACAO_ANULADA", Certificada = "FATURA_CERTIFICADA";
		public const int PageSize = 300;

		// One invoice of a communication, with its own status
		public class Fatura
		{
			public string ATCUD, InvoiceNo, Data, Estado = Registada, Certificacao;
			public decimal Restituir;
			public DateTime EstadoData;
		}

		// One registered communication; Comm is the TaxFreeComm element as it was sent, Buyer its buyer or the previous one's
		public class Comunicacao
		{
			public string Code, Qr, Seller, Identifier, RefundCompany, DocType, DocNumber, DocCountry;
			public bool Autoriza;
			public DateTime Registo;
			public XmlElement Comm, Buyer;
			public List<Fatura> Faturas = new List<Fatura>();
		}

		// In registration order
		public readonly List<Comunicacao> Comunicacoes = new List<Comunicacao>();

		public override string[] Paths { get { return new[] { "/TaxFreeServiceImplService" }; } }

		// A rule broken: its code and message
		class Recusa : Exception
		{
			public string Code;
			public Recusa(string code, string message) : base(message) { Code = code; }
		}

		public override string Handle(ServiceRequest req)
		{
			string op = req.Body.LocalName;
			if (!op.EndsWith("Request")) throw Fault("Operação desconhecida: " + op, "soap:Client");
			op = op.Substring(0, op.Length - "Request".Length);
			string requester = req.Text("RequesterTaxID");
			StringBuilder outXml = new StringBuilder();
			string code, msg;
			try
			{
				if (requester != req.Nif) throw new Recusa("4001", "O NIF do requerente não corresponde ao utilizador autenticado.");
				switch (op)
				{
					case "TaxFreeSubmission": code = Submissao(req, outXml); break;
					case "ContingencySubmission": code = Contingencia(req, outXml); break;
					case "TaxFreeAnnulment": code = Anulacao(req, outXml); break;
					case "DomesticCertificationSubmission":
					case "ForeignCertificationSubmission": code = Certificacao(req, op, outXml); break;
					case "TaxFreeCommQuery": code = Consulta(req, outXml); break;
					case "TaxFreeSearch": code = Pesquisa(req, outXml); break;
					case "RefundQueryByRefundCompany": code = Reembolso(req, outXml); break;
					default: throw Fault("Operação desconhecida: " + op, "soap:Client");
				}
				msg = "Pedido " + op + " processado com sucesso.";
			}
			catch (Recusa r)
			{
				code = r.Code;
				msg = r.Message;
				outXml.Clear();
			}
			return "<t:" + op + "Response xmlns:t=\"" + Ns + "\"><ReturnInfo><ReturnCode>" + code + "</ReturnCode><ReturnMessage>"
				+ Xml(msg) + "</ReturnMessage></ReturnInfo>" + outXml + "</t:" + op + "Response>";
		}

		string Submissao(ServiceRequest req, StringBuilder outXml)
		{
			Comunicacao c = Registo(req.Find("TaxFreeComm"), req.Nif);
			c.Code = NovoCodigo(c.Seller);
			c.Qr = Qr(c);
			// Communications, their codes and their states exist only in this instance's list, so
			// they are gone when it is recreated. AT keeps them.
			Comunicacoes.Add(c);
			outXml.Append("<TaxFreeCommRegistration>" + El("TaxFreeCommCode", c.Code) + El("RegistrationDateTime", Dt(c.Registo))
				+ El("QRCodeContent", c.Qr) + "</TaxFreeCommRegistration>");
			return "2001";
		}

		// The seller's own code and QR content, given when AT could not be reached; one invoice only
		string Contingencia(ServiceRequest req, StringBuilder outXml)
		{
			XmlElement cont = req.Find("ContingencySubmission");
			string code = Txt(cont, "TaxFreeCommCode"), qr = Txt(cont, "QRCodeContent");
			if (code == null || !Regex.IsMatch(code, @"^PT\.\d{3}\.\d{3}\.\d{3}\.[A-Y][A-Z]{2}\.[1-9]\d{0,5}\.[A-Z\d]{2}$")
				|| code.Substring(3, 11).Replace(".", "") != req.Nif)
				throw new Recusa("4006", "Código de contingência inválido para o vendedor " + req.Nif + ".");
			if (qr == null || !qr.StartsWith(code + "*")) throw new Recusa("4006", "O conteúdo do código QR não começa pelo código da comunicação.");
			if (Comunicacoes.Any(x => x.Code == code)) throw new Recusa("4006", "A comunicação " + code + " já está registada.");
			Comunicacao c = Registo(Child(cont, "TaxFreeComm"), req.Nif);
			if (c.Faturas.Count != 1) throw new Recusa("4003", "Uma comunicação de contingência tem uma só fatura.");
			c.Code = code;
			c.Qr = qr;
			Comunicacoes.Add(c);
			outXml.Append(El("RegistrationDateTime", Dt(c.Registo)));
			return "2001";
		}

		string Anulacao(ServiceRequest req, StringBuilder outXml)
		{
			Comunicacao c = Propria(req);
			if (c.Faturas.Any(f => f.Estado != Registada))
				throw new Recusa("4004", "A comunicação " + c.Code + " não pode ser anulada no estado " + c.Faturas.First(f => f.Estado != Registada).Estado + ".");
			DateTime now = DateTime.Now;
			foreach (Fatura f in c.Faturas) Estado(f, Anulada, now);
			outXml.Append(El("AnnulmentDateTime", Dt(now)));
			return "2002";
		}

		// Certifies the invoices named (by ATCUD or number, with their date) with the customs office's stamp
		string Certificacao(ServiceRequest req, string op, StringBuilder outXml)
		{
			Comunicacao c = Propria(req);
			XmlElement cert = req.Find("Certification");
			bool foreign = op.StartsWith("Foreign");
			string country = Txt(cert, "CountryCode"), data = Txt(cert, "Date");
			if (foreign && (country == null || country == "PT")) throw new Recusa("4003", "A certificação no estrangeiro indica um país que não Portugal.");
			if (!foreign && string.IsNullOrEmpty(Txt(cert, "CustomsOffice"))) throw new Recusa("4003", "A estância aduaneira é obrigatória.");
			List<Fatura> certificar = new List<Fatura>();
			foreach (XmlElement ci in Children(req.Find("CertifiedInvoices"), "CertifiedInvoice"))
			{
				string atcud = Txt(ci, "ATCUD"), numero = Txt(ci, "InvoiceNo");
				Fatura f = c.Faturas.FirstOrDefault(x => (atcud != null ? x.ATCUD == atcud : x.InvoiceNo == numero) && x.Data == Txt(ci, "InvoiceDate"));
				if (f == null) throw new Recusa("4005", "A fatura " + (atcud ?? numero) + " não pertence à comunicação " + c.Code + ".");
				if (f.Estado != Registada) throw new Recusa("4004", "A fatura " + (atcud ?? numero) + " está no estado " + f.Estado + ".");
				if (string.CompareOrdinal(data, f.Data) < 0) throw new Recusa("4003", "A data de certificação é anterior à da fatura.");
				certificar.Add(f);
			}
			if (certificar.Count == 0) throw new Recusa("4003", "Nenhuma fatura a certificar.");
			DateTime now = DateTime.Now;
			foreach (Fatura f in certificar)
			{
				Estado(f, Certificada, now);
				f.Certificacao = (foreign ? country : "PT") + " " + Txt(cert, "CustomsOffice") + " " + data;
			}
			outXml.Append(El("CertificationRegistrationDateTime", Dt(now)));
			return foreign ? "2004" : "2006";
		}

		// Gives back the communication as it was registered
		string Consulta(ServiceRequest req, StringBuilder outXml)
		{
			Comunicacao c = Propria(req);
			outXml.Append(El("RegistrationDateTime", Dt(c.Registo)) + El("QRCodeContent", c.Qr) + "<TaxFreeComm>" + c.Comm.InnerXml + "</TaxFreeComm>");
			return "2003";
		}

		// One record per invoice of the communications the requester sold or refunds, filtered and paged
		string Pesquisa(ServiceRequest req, StringBuilder outXml)
		{
			XmlElement crit = req.Find("TaxFreeSearchCriteria");
			string code = Txt(crit, "TaxFreeCommCode"), refund = Txt(crit, "RefundCompanyTaxRegistrationNumber");
			XmlElement reg = Child(crit, "RegistrationDateInterval"), status = Child(crit, "CurrentStatusCriteria"), doc = Child(crit, "BuyerIdentityDoc");
			int start;
			if (!int.TryParse(req.Text("ResultListStartIndex"), out start) || start < 0) throw new Recusa("4003", "Índice inicial inválido.");
			var found = from c in Comunicacoes
						where c.Seller == req.Nif || c.RefundCompany == req.Nif
						where code == null || c.Code == code
						where refund == null || c.RefundCompany == refund
						where reg == null || Entre(c.Registo, reg)
						where doc == null || (c.DocType == Txt(doc, "Type") && c.DocNumber == Txt(doc, "Number") && c.DocCountry == Txt(doc, "CountryCode"))
						from f in c.Faturas
						where status == null || (f.Estado == Txt(status, "CurrentStatus") && Entre(f.EstadoData, Child(status, "StatusDateInterval")))
						select new { c, f };
			var page = found.Skip(start).Take(PageSize).ToList();
			if (page.Count == 0) return "2005";
			outXml.Append("<TaxFreeSearchResults>");
			foreach (var r in page)
			{
				outXml.Append("<TaxFreeComm>" + El("TaxFreeCommCode", r.c.Code) + El("RegistrationDateTime", Dt(r.c.Registo)) + El("Identifier", r.c.Identifier)
					+ (r.f.ATCUD != null ? El("ATCUD", r.f.ATCUD) : El("InvoiceNo", r.f.InvoiceNo))
					+ "<CurrentStatus>" + El("Status", r.f.Estado) + El("StatusDateTime", Dt(r.f.EstadoData)) + "</CurrentStatus>"
					+ "<BuyerIdentityDoc>" + El("Type", r.c.DocType) + El("Number", r.c.DocNumber) + El("CountryCode", r.c.DocCountry) + "</BuyerIdentityDoc>"
					+ El("RefundableAmount", Dec(r.f.Restituir)) + El("RefundCompanyTaxRegistrationNumber", r.c.RefundCompany) + "</TaxFreeComm>");
			}
			outXml.Append("</TaxFreeSearchResults>");
			return "2005";
		}

		// The refund company named and authorized in the communication learns the amount of the certified invoices
		string Reembolso(ServiceRequest req, StringBuilder outXml)
		{
			Comunicacao c = Procura(req.Text("TaxFreeCommCode"));
			if (c.RefundCompany != req.Nif || !c.Autoriza)
				throw new Recusa("4007", "O requerente não é o intermediário autorizado da comunicação " + c.Code + ".");
			List<Fatura> cert = c.Faturas.Where(f => f.Estado == Certificada).ToList();
			outXml.Append("<RefundQueryResults>" + (cert.Count == 0
				? El("RefundableAmountNotDefined", "Montante Exato a Restituir Não Definido")
				: El("RefundableAmount", Dec(cert.Sum(f => f.Restituir)))) + "</RefundQueryResults>");
			return "2007";
		}

		// Checks a TaxFreeComm element and makes the communication it describes (not yet registered)
		Comunicacao Registo(XmlElement comm, string nif)
		{
			Comunicacao c = new Comunicacao { Comm = comm, Registo = DateTime.Now, Seller = Txt(Child(comm, "Seller"), "TaxRegistrationNumber"), Identifier = Txt(comm, "Identifier") };
			if (c.Seller != nif) throw new Recusa("4001", "O vendedor não corresponde ao utilizador autenticado.");
			XmlElement buyer = Child(comm, "Buyer"), prev = Child(comm, "PreviousTaxFreeComm"), refund = Child(comm, "Refund"), invoices = Child(comm, "Invoices");
			if (prev != null)
			{
				Comunicacao p = Procura(Txt(prev, "TaxFreeCommCode"));
				if (p.DocNumber != Txt(prev, "IdentityDocNumber"))
					throw new Recusa("4003", "O documento do viajante não é o da comunicação " + p.Code + ".");
				buyer = p.Buyer;
			}
			if (buyer == null || string.IsNullOrEmpty(Txt(buyer, "Name"))) throw new Recusa("4003", "A comunicação não identifica o adquirente.");
			c.Buyer = buyer;
			XmlElement doc = Child(buyer, "IdentityDoc");
			c.DocType = Txt(doc, "Type");
			c.DocNumber = Txt(doc, "Number");
			c.DocCountry = Txt(doc, "CountryCode");
			c.RefundCompany = Txt(refund, "RefundCompanyTaxRegistrationNumber");
			c.Autoriza = Txt(refund, "RefundCompanyAutorization") != null;
			List<XmlElement> list = Children(Child(invoices, "InvoicesList"), "Invoice").ToList();
			if (list.Count == 0 || Txt(invoices, "NumberOfEntries") != list.Count.ToString())
				throw new Recusa("4003", "NumberOfEntries não corresponde ao número de faturas enviadas.");
			foreach (XmlElement inv in list)
			{
				XmlElement ids = Child(inv, "InvoiceIdentifiers");
				Fatura f = new Fatura { ATCUD = Txt(inv, "ATCUD"), InvoiceNo = Txt(ids, "InvoiceNo"), Data = Txt(inv, "InvoiceDate"),
					Restituir = Dec(Txt(inv, "RefundableAmount")), EstadoData = c.Registo };
				string nome = f.ATCUD ?? f.InvoiceNo;
				if (ids != null && (Txt(ids, "HashTermination") ?? "").Length != 4)
					throw new Recusa("4003", "A fatura " + nome + " tem HashTermination que não tem 4 caracteres.");
				if (Dec(Txt(inv, "GrossTotal")) <= 0) throw new Recusa("4003", "A fatura " + nome + " tem total bruto não positivo.");
				if (!Children(Child(inv, "InvoiceLinesList"), "InvoiceLine").Any()) throw new Recusa("4003", "A fatura " + nome + " não tem linhas.");
				if (Comunicacoes.Any(x => x.Seller == c.Seller && x.Faturas.Any(y => y.Estado != Anulada && (y.ATCUD ?? y.InvoiceNo) == nome)))
					throw new Recusa("4008", "A fatura " + nome + " já consta de outra comunicação.");
				c.Faturas.Add(f);
			}
			return c;
		}

		// A registered communication of the requester (as seller)
		Comunicacao Propria(ServiceRequest req)
		{
			Comunicacao c = Procura(req.Text("TaxFreeCommCode"));
			if (c.Seller != req.Nif) throw new Recusa("4001", "A comunicação " + c.Code + " não é do requerente.");
			return c;
		}

		Comunicacao Procura(string code)
		{
			Comunicacao c = Comunicacoes.FirstOrDefault(x => x.Code == code);
			if (c == null) throw new Recusa("4002", "A comunicação " + code + " não existe.");
			return c;
		}

		// PT.nnn.nnn.nnn.ZTF.<sequence>.<2 check digits>
		string NovoCodigo(string nif)
		{
			int seq = Comunicacoes.Count + 1;
			long check = (long.Parse(nif) * 1000000 + seq) % 97;
			return "PT." + nif.Substring(0, 3) + "." + nif.Substring(3, 3) + "." + nif.Substring(6, 3) + ".ZTF." + seq + "." + check.ToString("00");
		}

		// code*buyer*document*residence*NIF*invoices*guarantee*VAT*refundable*refund company
		static string Qr(Comunicacao c)
		{
			XmlElement buyer = c.Buyer, refund = Child(c.Comm, "Refund");
			return string.Join("*", c.Code, Txt(buyer, "Name"), c.DocType + " " + c.DocNumber + " " + c.DocCountry, Txt(buyer, "ResidenceCountryCode"),
				Txt(buyer, "TaxRegistrationNumber") ?? "0", c.Faturas.Count, Txt(refund, "GuaranteeTotal"), Txt(refund, "CalculatedTaxTotal"),
				Dec(c.Faturas.Sum(f => f.Restituir)), c.RefundCompany ?? "0");
		}

		static void Estado(Fatura f, string estado, DateTime when)
		{
			f.Estado = estado;
			f.EstadoData = when;
		}

		// Whether when's day is within the StartDate..EndDate of an interval element
		static bool Entre(DateTime when, XmlElement interval)
		{
			string day = when.ToString("yyyy-MM-dd");
			return string.CompareOrdinal(day, Txt(interval, "StartDate")) >= 0 && string.CompareOrdinal(day, Txt(interval, "EndDate")) <= 0;
		}

		static XmlElement Child(XmlElement e, string name)
		{
			return Children(e, name).FirstOrDefault();
		}

		static IEnumerable<XmlElement> Children(XmlElement e, string name)
		{
			return e == null ? Enumerable.Empty<XmlElement>() : e.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == name);
		}

		static string Txt(XmlElement e, string name)
		{
			XmlElement c = Child(e, name);
			return c == null ? null : c.InnerText;
		}

		static string El(string name, object value)
		{
			return value == null ? "" : "<" + name + ">" + Xml(value) + "</" + name + ">";
		}

		static string Dt(DateTime d)
		{
			return d.ToString("yyyy-MM-ddTHH:mm:ss");
		}

		static string Dec(decimal d)
		{
			return d.ToString("0.00", CultureInfo.InvariantCulture);
		}
	}
}
