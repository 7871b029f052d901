// Stand-in for AT's declarative-obligations service (oaatws/GestaoDeclarativaOAWebService, ports 718 and 418), which
// can't be reached from here: checks the declaration file it receives, files it (with alerts, only when aceitaAlertas
// is sent, else -6), lists what was filed and answers the proof, payment reference and errors of a filed declaration
// from its memory of the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace ATWebServices
{
	public class ObrigAcessoriasService : ATService
	{
		public const string Ns = "http://at.gov.pt/oaatws/";
		public const int MaxItens = 10;
		public const int Entidade = 10095;
		static readonly string[] Modelos = { "DMR", "M30", "M04", "M10", "M39", "M25" };
		static readonly Dictionary<string, string> Situacoes = new Dictionary<string, string> { { "3", "Certa" }, { "4", "Errada" } };

		// One error or alert found in a file; Linha/Coluna are its place in the file
		public class Item
		{
			public string Codigo, Campo, Mensagem;
			public int Linha, Coluna;
		}

		// What the check of one file found
		public class Verificacao
		{
			public List<Item> Erros = new List<Item>(), Alertas = new List<Item>();
			public short? Ano, Mes;
			public long ImpostoCent;
		}

		// One filed declaration
		public class Declaracao
		{
			public long Id;
			public string Modelo, Nif, Toc, Situacao;
			public short? Ano, Mes;
			public bool Testes;
			public DateTime Data;
			public byte[] Ficheiro;
			public Verificacao Verif;
		}

		/// <summary>
		/// Filed declarations live only in this list for the life of the instance. A new instance
		/// starts again at id 100001 with nothing filed, while AT keeps what was filed.
		/// </summary>
		public readonly List<Declaracao> Declaracoes = new List<Declaracao>();

		public override string[] Paths { get { return new[] { "/oaatws/GestaoDeclarativaOAWebService" }; } }

		public override string Handle(ServiceRequest req)
		{
			string op = req.Body.LocalName.Replace("Request", "");
			string modelo = req.Text("modelo") ?? "";
			StringBuilder sb = new StringBuilder();
			int codigo = 0;
			string msg;
			if (!Modelos.Contains(modelo))
			{
				return Resposta(op, -2, "Modelo de declaração desconhecido: '" + modelo + "'.", "");
			}
			if (op == "validarDeclaracao" || op == "submeterDeclaracao")
			{
				byte[] ficheiro = Convert.FromBase64String(req.Text("declaracao") ?? "");
				Verificacao v = Verifica(modelo, ficheiro);
				Lista(sb, "erros", "temMaisErros", "erro", v.Erros);
				Lista(sb, "alertas", "temMaisAlertas", "alerta", v.Alertas);
				codigo = v.Erros.Count > 0 ? -1 : 0;
				msg = v.Erros.Count > 0 ? "A declaração tem " + v.Erros.Count + " erro(s)." : "Declaração sem erros.";
				if (op == "submeterDeclaracao" && v.Alertas.Count > 0 && req.Text("aceitaAlertas") != "true")
				{
					codigo = -6;
					msg = "A declaração tem " + v.Alertas.Count + " alerta(s): só é submetida aceitando-os. " + msg;
				}
				else if (op == "submeterDeclaracao")
				{
					Declaracao d = new Declaracao { Id = 100001 + Declaracoes.Count, Modelo = modelo, Nif = req.Nif, Toc = req.TocUser,
						Testes = req.Testes, Data = DateTime.Now, Ficheiro = ficheiro, Verif = v, Situacao = codigo == 0 ? "3" : "4",
						Ano = Short(req.Text("ano")) ?? v.Ano, Mes = Short(req.Text("mes")) ?? v.Mes };
					Declaracoes.Add(d);
					msg = "Declaração " + d.Id + " submetida: " + Situacoes[d.Situacao] + ". " + msg;
					sb.Append("<dadosSubmissao><idDeclaracao>" + d.Id + "</idDeclaracao><data>" + DataHora(d.Data) + "</data></dadosSubmissao>");
					if (d.Mes != null) sb.Append("<mes>" + d.Mes + "</mes>");
				}
				return Resposta(op, codigo, msg, sb.ToString());
			}
			if (op == "consultarDeclaracoes")
			{
				short? ano = Short(req.Text("ano")), mes = Short(req.Text("mes"));
				string sit = req.Text("situacao"), nifSP = req.Text("nifSP");
				List<Declaracao> lista = Declaracoes.Where(x => Visivel(req, x) && x.Modelo == modelo && (ano == null || x.Ano == ano)
					&& (mes == null || x.Mes == mes) && (sit == null || x.Situacao == sit) && (nifSP == null || x.Nif == nifSP)).ToList();
				foreach (Declaracao d in lista)
				{
					sb.Append("<declaracao><idDeclaracao>" + d.Id + "</idDeclaracao><nomeFicheiro>" + d.Modelo + "_" + d.Id + ".xml</nomeFicheiro>");
					if (d.Ano != null) sb.Append("<ano>" + d.Ano + "</ano>");
					if (d.Mes != null) sb.Append("<mes>" + d.Mes + "</mes>");
					sb.Append("<dataSubmissao>" + DataHora(d.Data) + "</dataSubmissao><situacao><codigo>" + d.Situacao + "</codigo><descricao>"
						+ Situacoes[d.Situacao] + "</descricao></situacao><dataSituacao>" + DataHora(d.Data) + "</dataSituacao>"
						+ "<modoEntrega>Webservice</modoEntrega><tamanhoFicheiro>" + d.Ficheiro.Length + "</tamanhoFicheiro>");
					if (d.Toc != null) sb.Append("<nifCC>" + Xml(d.Toc) + "</nifCC>");
					Lista(sb, "erros", "temMaisErros", "erro", d.Verif.Erros);
					sb.Append("</declaracao>");
				}
				return Resposta(op, 0, lista.Count + " declaração(ões) encontrada(s).", sb.ToString());
			}

			long id;
			long.TryParse(req.Text("idDeclaracao"), out id);
			Declaracao dec = Declaracoes.FirstOrDefault(x => x.Id == id && x.Modelo == modelo && Visivel(req, x));
			if (dec == null)
			{
				return Resposta(op, -3, "Declaração " + id + " do modelo " + modelo + " não encontrada.", "");
			}
			if (op == "obterErros")
			{
				Lista(sb, "erros", "temMaisErros", "erro", dec.Verif.Erros);
				return Resposta(op, 0, "Declaração " + id + ": " + dec.Verif.Erros.Count + " erro(s).", sb.ToString());
			}
			if (dec.Situacao != "3")
			{
				return Resposta(op, -4, "A declaração " + id + " não está certa.", "");
			}
			string periodo = dec.Ano == null ? "" : dec.Mes == null ? dec.Ano.ToString() : dec.Ano + "/" + dec.Mes.Value.ToString("00");
			if (op == "obterComprovativo")
			{
				string pdf = Pdf("Comprovativo de entrega - " + dec.Modelo + " - declaracao " + dec.Id + " - NIF " + dec.Nif + " - " + DataHora(dec.Data));
				return Resposta(op, 0, "Comprovativo da declaração " + id + ".", "<pdf>" + pdf + "</pdf>");
			}
			if (op == "obterReferenciaPagamento")
			{
				if (dec.Verif.ImpostoCent <= 0)
				{
					return Resposta(op, -5, "A declaração " + id + " não tem imposto a pagar.", "");
				}
				// Prazo: dia 20 do mês seguinte ao período, ou 30 dias depois da entrega sem período
				DateTime limite = dec.Ano == null ? dec.Data.Date.AddDays(30) : new DateTime(dec.Ano.Value, dec.Mes ?? 12, 20).AddMonths(1);
				long referencia = 100000000 + dec.Id * 10 + dec.Id % 7;
				sb.Append("<dadosPagamento><entidade>" + Entidade + "</entidade><referencia>" + referencia + "</referencia><montante>"
					+ dec.Verif.ImpostoCent + "</montante></dadosPagamento><nif>" + dec.Nif + "</nif><periodo>" + periodo + "</periodo><dataLimite>"
					+ limite.ToString("yyyy-MM-dd") + "</dataLimite><pdf>" + Pdf("Pagamento - entidade " + Entidade + " referencia " + referencia
					+ " montante " + (dec.Verif.ImpostoCent / 100m).ToString("0.00", CultureInfo.InvariantCulture) + " EUR") + "</pdf>");
				return Resposta(op, 0, "Referência de pagamento da declaração " + id + ".", sb.ToString());
			}
			throw Fault("Operação desconhecida: " + req.Body.LocalName, "soap:Client");
		}

		// A declaration is seen by its taxpayer and by the accountant who sent it, in the same environment
		static bool Visivel(ServiceRequest req, Declaracao d)
		{
			return d.Testes == req.Testes && ((req.Nif != null && d.Nif == req.Nif) || (req.TocUser != null && d.Toc == req.TocUser));
		}

		// The file must be well-formed XML whose root is the model; empty fields are alerts; "imposto" fields are
		// amounts in euros, "ano" and "mes" give the period when the request does not
		public static Verificacao Verifica(string modelo, byte[] ficheiro)
		{
			Verificacao v = new Verificacao();
			string campo = null;
			int linha = 0, coluna = 0;
			bool folha = false;
			StringBuilder texto = new StringBuilder();
			try
			{
				using (XmlReader r = XmlReader.Create(new MemoryStream(ficheiro)))
				{
					IXmlLineInfo li = (IXmlLineInfo)r;
					while (r.Read())
					{
						if (r.NodeType == XmlNodeType.Element)
						{
							campo = r.LocalName; linha = li.LineNumber; coluna = li.LinePosition;
							if (r.Depth == 0 && campo != modelo)
								v.Erros.Add(new Item { Codigo = "E02", Campo = campo, Linha = linha, Coluna = coluna, Mensagem = "O ficheiro não é uma declaração " + modelo + "." });
							texto.Clear();
							folha = !r.IsEmptyElement;
							if (r.IsEmptyElement && r.Depth > 0) Folha(v, campo, "", linha, coluna);
						}
						else if (r.NodeType == XmlNodeType.Text || r.NodeType == XmlNodeType.CDATA) texto.Append(r.Value);
						else if (r.NodeType == XmlNodeType.EndElement && folha)
						{
							Folha(v, campo, texto.ToString().Trim(), linha, coluna);
							folha = false;
						}
					}
				}
			}
			catch (XmlException ex)
			{
				v.Erros.Add(new Item { Codigo = "E01", Linha = ex.LineNumber, Coluna = ex.LinePosition, Mensagem = "Ficheiro XML mal formado: " + ex.Message });
			}
			return v;
		}

		static void Folha(Verificacao v, string campo, string valor, int linha, int coluna)
		{
			decimal d = 0;
			if (valor.Length == 0)
				v.Alertas.Add(new Item { Codigo = "A01", Campo = campo, Linha = linha, Coluna = coluna, Mensagem = "Campo " + campo + " sem valor." });
			else if ((campo == "imposto" || campo == "ano" || campo == "mes") && !decimal.TryParse(valor, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
				v.Erros.Add(new Item { Codigo = "E03", Campo = campo, Linha = linha, Coluna = coluna, Mensagem = "Valor '" + valor + "' inválido no campo " + campo + "." });
			else if (campo == "imposto") v.ImpostoCent += (long)Math.Round(d * 100);
			else if (campo == "ano") v.Ano = (short)d;
			else if (campo == "mes") v.Mes = (short)d;
		}

		static void Lista(StringBuilder sb, string nome, string temMais, string item, List<Item> itens)
		{
			if (itens.Count == 0) return;
			sb.Append("<" + nome + "><" + temMais + ">" + (itens.Count > MaxItens ? "true" : "false") + "</" + temMais + ">");
			foreach (Item i in itens.Take(MaxItens))
			{
				sb.Append("<" + item + ">" + (i.Campo == null ? "" : "<campo>" + Xml(i.Campo) + "</campo>") + "<codigo>" + i.Codigo + "</codigo><mensagem>"
					+ Xml(i.Mensagem) + "</mensagem><localizacao><linha>" + i.Linha + "</linha><coluna>" + i.Coluna + "</coluna></localizacao></" + item + ">");
			}
			sb.Append("</" + nome + ">");
		}

		static short? Short(string value)
		{
			short s;
			return short.TryParse(value, out s) ? s : (short?)null;
		}

		static string DataHora(DateTime d)
		{
			return d.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
		}

		// A one-page PDF with the given line of text, in base64
		static string Pdf(string linha)
		{
			string conteudo = "BT /F1 10 Tf 40 800 Td (" + linha.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj ET";
			string[] objs = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
				"<< /Length " + conteudo.Length + " >>\nstream\n" + conteudo + "\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> pos = new List<int>();
			for (int i = 0; i < objs.Length; i++)
			{
				pos.Add(pdf.Length);
				pdf.Append((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 " + (objs.Length + 1) + "\n0000000000 65535 f \n");
			foreach (int p in pos) pdf.Append(p.ToString("0000000000") + " 00000 n \n");
			pdf.Append("trailer\n<< /Size " + (objs.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			return Convert.ToBase64String(Encoding.ASCII.GetBytes(pdf.ToString()));
		}

		static string Resposta(string op, int codigo, string mensagem, string resto)
		{
			return "<" + op + "Response xmlns=\"" + Ns + "\"><codigo>" + codigo + "</codigo><mensagem>" + Xml(mensagem) + "</mensagem>" + resto + "</" + op + "Response>";
		}
	}
}
