// Stand-in for AT's declaration services (Modelo 22, IES, periodic VAT, monthly global VAT), which can't be
// reached from here: what the four have in common. AT's own checking of a declaration would outgrow the callers,
// so the stand-in takes a small declaration of its own shape and checks it for real:
//   <Raiz versao="V"><nif>NIF</nif>[<toc>NIF</toc>]<ano>AAAA</ano>[<periodo>01..12|01T..04T</periodo>][<mes>1..12</mes>]
//   [<imposto>euros</imposto>]</Raiz>
// Answers: 0 filed/valid; -1 the accountant named is not authenticated; -2 an accountant authenticated whom the
// declaration does not name; -3 taxpayer is not the authenticated user; -4 version differs; -5 no declaration;
// -9 header version is not 2; -100 filling errors (listed); -101 not a declaration; -20 id never filed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;

namespace ATWebServices
{
	public abstract class DeclaracaoService : ATService
	{
		public class Declaracao
		{
			public long Id;
			public string Nif, Toc, Versao, Periodo, Estado;
			public int Ano, Mes;
			// Tax to pay, in cents
			public long Imposto;
			public DateTime Data;
			public byte[] Ficheiro;
			public Dictionary<string, string> Users;
		}

		// Filed declarations by id
		public readonly Dictionary<long, Declaracao> Declaracoes = new Dictionary<long, Declaracao>();
		static long sUltimoId = 1000;

		protected abstract string Ns { get; }
		// Root element name of this kind of declaration
		protected abstract string Raiz { get; }

		// Checks the declaration file; on 0 or -100, d holds what it declares. erros/alertas: anexo, quadro, campo, codigo, mensagem
		protected int Verifica(ServiceRequest req, byte[] ficheiro, string versao, List<string[]> erros, List<string[]> alertas, out Declaracao d, out string msg)
		{
			d = null;
			if (req.HeaderVersion != 2) { msg = "Versão do Header do pedido deve ser igual a 2"; return -9; }
			if (ficheiro == null || ficheiro.Length == 0) { msg = "Parâmetro da declaração não está preenchido ou está vazio"; return -5; }
			XmlDocument doc = new XmlDocument();
			try { doc.LoadXml(Encoding.UTF8.GetString(ficheiro).TrimStart('\uFEFF')); }
			catch (XmlException ex) { msg = "A declaração não é XML bem formado: " + ex.Message; return -101; }
			XmlElement r = doc.DocumentElement;
			if (r.LocalName != Raiz) { msg = "A declaração não é " + Raiz + " (" + r.LocalName + ")"; return -101; }
			d = new Declaracao { Versao = r.GetAttribute("versao"), Nif = Campo(r, "nif"), Toc = Campo(r, "toc"), Periodo = Campo(r, "periodo"), Ficheiro = ficheiro, Users = req.Users };
			if (VersaoEnviada(d.Versao) != versao) { msg = "Parâmetro da versão da declaração (" + versao + ") é diferente da declarada (" + d.Versao + ")"; return -4; }
			if (d.Nif != req.Nif) { msg = "O utilizador autenticado (" + req.Nif + ") não é o contribuinte declarado (" + d.Nif + ")"; return -3; }
			if (d.Toc != "" && d.Toc != req.TocUser) { msg = "O contabilista certificado " + d.Toc + " não está autenticado"; return -1; }
			if (d.Toc == "" && req.TocUser != null) { msg = "O contabilista autenticado (" + req.TocUser + ") não consta da declaração"; return -2; }

			if (!int.TryParse(Campo(r, "ano"), out d.Ano) || d.Ano < 2000 || d.Ano > DateTime.Today.Year)
				erros.Add(new[] { "Rosto", "01", "ano", "E01", "Ano inválido: '" + Campo(r, "ano") + "'" });
			decimal imposto = 0;
			if (Campo(r, "imposto") != "" && (!decimal.TryParse(Campo(r, "imposto"), NumberStyles.Number, CultureInfo.InvariantCulture, out imposto) || imposto < 0))
				erros.Add(new[] { "Rosto", "10", "imposto", "E10", "Imposto inválido: '" + Campo(r, "imposto") + "'" });
			d.Imposto = (long)(imposto * 100);
			string mes = Campo(r, "mes");
			if (Raiz == "DPIVA" && !System.Text.RegularExpressions.Regex.IsMatch(d.Periodo, "^(0[1-9]|1[0-2]|0[1-4]T)$"))
				erros.Add(new[] { "Rosto", "01", "periodo", "E03", "Período inválido: '" + d.Periodo + "'" });
			if (Raiz == "DMGIVA" && (!int.TryParse(mes, out d.Mes) || d.Mes < 1 || d.Mes > 12))
				erros.Add(new[] { "Rosto", "01", "mes", "E03", "Mês inválido: '" + mes + "'" });
			if (d.Toc == "")
				alertas.Add(new[] { "Rosto", "03", "toc", "A01", "Declaração entregue sem contabilista certificado" });
			msg = erros.Count > 0 ? "A declaração submetida apresenta erros de preenchimento" : "Declaração sem erros";
			return erros.Count > 0 ? -100 : 0;
		}

		// Version the client must send for a declaration of version v
		protected virtual string VersaoEnviada(string v)
		{
			return v;
		}

		// Records d as filed, with a new id
		protected Declaracao Regista(Declaracao d)
		{
			d.Id = ++sUltimoId;
			d.Data = DateTime.Now;
			Declaracoes[d.Id] = d;
			return d;
		}

		// The filed declaration with this id, if the authenticated taxpayer filed it
		protected Declaracao Obtem(ServiceRequest req)
		{
			Declaracao d;
			long id;
			return long.TryParse(req.Text("idDeclaracao"), out id) && Declaracoes.TryGetValue(id, out d) && d.Nif == req.Nif ? d : null;
		}

		// Payment deadline: the 20th of the second month after the period's last month
		protected static DateTime DataLimite(int ano, int mes)
		{
			return new DateTime(ano, mes, 20).AddMonths(2);
		}

		// A payment reference from the NIF and the declaration id
		protected static string Referencia(Declaracao d)
		{
			return d.Nif + (d.Id % 1000000).ToString("D6");
		}

		// Response element: codigo, mensagem (unless null), then the rest
		protected string Resposta(string elemento, int codigo, string mensagem, string resto)
		{
			return "<r:" + elemento + " xmlns:r=\"" + Ns + "\"><codigo>" + codigo + "</codigo>"
				+ (mensagem == null ? "" : "<mensagem>" + Xml(mensagem) + "</mensagem>") + resto + "</r:" + elemento + ">";
		}

		// <lista><temMais...>false</temMais...><item>...</item>...</lista>, or "" when empty
		protected static string Lista(string lista, string temMais, string item, List<string[]> itens)
		{
			if (itens.Count == 0) return "";
			return "<" + lista + "><" + temMais + ">false</" + temMais + ">" + string.Concat(itens.Select(i => "<" + item + "><anexo>" + Xml(i[0])
				+ "</anexo><quadro>" + Xml(i[1]) + "</quadro><campo>" + Xml(i[2]) + "</campo><codigo>" + Xml(i[3]) + "</codigo><mensagem>"
				+ Xml(i[4]) + "</mensagem></" + item + ">")) + "</" + lista + ">";
		}

		// Submission data: date, the caller's period elements, id, and the taxpayers by actor
		protected static string DadosSubmissao(Declaracao d, string periodo, string actor, string resto)
		{
			return "<dadosSubmissao><data>" + XmlConvert.ToString(d.Data, XmlDateTimeSerializationMode.Local) + "</data><ano>" + d.Ano + "</ano>"
				+ periodo + "<idDeclaracao>" + d.Id + "</idDeclaracao>" + string.Concat(d.Users.Select(u => "<contribuinte><" + actor + ">http://at.pt/actor/"
				+ u.Key + "</" + actor + "><nif>" + u.Value.Split('/')[0] + "</nif></contribuinte>")) + resto + "</dadosSubmissao>";
		}

		protected static string Data(DateTime d)
		{
			return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		static string Campo(XmlElement r, string nome)
		{
			XmlElement e = r[nome];
			return e == null ? "" : e.InnerText.Trim();
		}

		// base64 text of an element of the request, decoded; null when missing or not base64
		protected static byte[] Base64(string texto)
		{
			try { return texto == null ? null : Convert.FromBase64String(texto); }
			catch (FormatException) { return null; }
		}

		// The one file inside a ZIP, or null
		protected static byte[] Unzip(byte[] b)
		{
			if (b == null) return null;
			try
			{
				using (ZipArchive zip = new ZipArchive(new MemoryStream(b)))
				using (MemoryStream ms = new MemoryStream())
				{
					if (zip.Entries.Count != 1) return null;
					using (Stream s = zip.Entries[0].Open()) s.CopyTo(ms);
					return ms.ToArray();
				}
			}
			catch (InvalidDataException) { return null; }
		}
	}
}
