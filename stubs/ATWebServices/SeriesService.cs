// Stand-in for AT's document series communication service (SeriesWSService), which can't be reached from here:
// keeps each registered series by NIF, series, class and document type, gives it a validation code computed from
// the request, and finalizes, annuls and lists the kept series. SeriesBaseService also serves the self-billing
// series (SeriesAutoFaturacaoService.cs).
// Result codes (the stand-in's own; the library passes them on): 2001 registered, 2002 finalized, 2003 annulled,
// 2004 query answered; 4001 series already registered, 4002 series or validation code not found, 4003 the series'
// state does not allow it, 4004 annulment without the non-issue declaration, 4005 no self-billing agreement.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace ATWebServices
{
	public abstract class SeriesBaseService : ATService
	{
		public const string Ns = "http://at.gov.pt/";

		// A series as the service answers it: element name -> text. Estado: A active, F finalized, N annulled.
		public readonly List<Dictionary<string, string>> Series = new List<Dictionary<string, string>>();

		// Element order of infoSerie (the last four only in self-billing series)
		private static readonly string[] Campos = { "serie", "tipoSerie", "classeDoc", "tipoDoc", "numInicialSeq", "dataInicioPrevUtiliz",
			"seqUltimoDocEmitido", "meioProcessamento", "numCertSWFatur", "codValidacaoSerie", "dataRegisto", "estado", "motivoEstado",
			"justificacao", "dataEstado", "nifComunicou", "acordoRegistadoCom", "nifAssociadoAoAcordo", "paisEstrangeiro", "nomeEstrangeiro" };

		// "infoSerie" or "infoSerieAutofaturacao"
		protected abstract string InfoSerie { get; }

		// Error message when the request lacks what a registration needs beyond the series, or null
		protected virtual string FaltaAcordo(ServiceRequest req)
		{
			return null;
		}

		public override string Handle(ServiceRequest req)
		{
			string op = req.Body.LocalName;
			List<Dictionary<string, string>> devolver = new List<Dictionary<string, string>>();
			string codigo, mensagem;
			switch (op.Replace("Autofaturacao", ""))
			{
				case "registarSerie":
					codigo = Registar(req, devolver, out mensagem);
					break;
				case "consultarSeries":
					foreach (Dictionary<string, string> s in Series)
					{
						if (s["nifComunicou"] == req.Nif && Passa(s, req)) devolver.Add(s);
					}
					codigo = "2004";
					mensagem = devolver.Count + " série(s) encontrada(s).";
					break;
				case "finalizarSerie":
				case "anularSerie":
					codigo = MudarEstado(req, op.StartsWith("anular"), devolver, out mensagem);
					break;
				default:
					throw Fault("Operação desconhecida: " + op, "soap:Client");
			}
			StringBuilder xml = new StringBuilder();
			foreach (Dictionary<string, string> s in devolver)
			{
				xml.Append("<" + InfoSerie + ">");
				foreach (string c in Campos)
				{
					string v;
					if (s.TryGetValue(c, out v) && v != null) xml.Append("<" + c + ">" + Xml(v) + "</" + c + ">");
				}
				xml.Append("</" + InfoSerie + ">");
			}
			// The self-billing finalization answers with a capital F, as the service description has it
			string resp = op == "finalizarSerieAutofaturacao" ? "finalizarSerieAutoFaturacaoResp" : op + "Resp";
			return Resposta(op, resp, xml.ToString(), codigo, mensagem);
		}

		public static string Resposta(string op, string resp, string info, string codigo, string mensagem)
		{
			return "<ns:" + op + "Response xmlns:ns=\"" + Ns + "\"><" + resp + ">" + info + "<infoResultOper><codResultOper>" + codigo
				+ "</codResultOper><msgResultOper>" + Xml(mensagem) + "</msgResultOper></infoResultOper></" + resp + "></ns:" + op + "Response>";
		}

		// Every series field the query gives matches, and the registration date falls in dataRegistoDe..dataRegistoAte
		private static bool Passa(Dictionary<string, string> s, ServiceRequest req)
		{
			foreach (string f in Campos)
			{
				string v = req.Text(f), k;
				if (!string.IsNullOrEmpty(v) && (!s.TryGetValue(f, out k) || k != v)) return false;
			}
			string de = req.Text("dataRegistoDe"), ate = req.Text("dataRegistoAte");
			return (string.IsNullOrEmpty(de) || string.CompareOrdinal(s["dataRegisto"], de) >= 0)
				&& (string.IsNullOrEmpty(ate) || string.CompareOrdinal(s["dataRegisto"], ate) <= 0);
		}

		private Dictionary<string, string> Procura(ServiceRequest req)
		{
			foreach (Dictionary<string, string> s in Series)
			{
				if (s["nifComunicou"] == req.Nif && s["serie"] == req.Text("serie") && s["classeDoc"] == req.Text("classeDoc")
					&& s["tipoDoc"] == req.Text("tipoDoc") && s["estado"] != "N") return s;
			}
			return null;
		}

		private string Registar(ServiceRequest req, List<Dictionary<string, string>> devolver, out string mensagem)
		{
			if (Procura(req) != null)
			{
				mensagem = "A série " + req.Text("serie") + " já se encontra registada para o tipo de documento " + req.Text("tipoDoc") + ".";
				return "4001";
			}
			mensagem = FaltaAcordo(req);
			if (mensagem != null) return "4005";
			Dictionary<string, string> s = new Dictionary<string, string>();
			foreach (string c in Campos) s[c] = req.Text(c);
			s["tipoSerie"] = s["tipoSerie"] ?? "N";
			s["meioProcessamento"] = s["meioProcessamento"] ?? "PI";
			s["acordoRegistadoCom"] = req.Text("comunicarEmNomeDe");
			s["dataRegisto"] = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			s["estado"] = "A";
			s["dataEstado"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			s["nifComunicou"] = req.Nif;
			s["codValidacaoSerie"] = CodigoValidacao(req.Nif + "|" + s["serie"] + "|" + s["classeDoc"] + "|" + s["tipoDoc"] + "|" + Series.Count);
			Series.Add(s);
			devolver.Add(s);
			mensagem = "Série " + s["serie"] + " registada com o código de validação " + s["codValidacaoSerie"] + ".";
			return "2001";
		}

		private string MudarEstado(ServiceRequest req, bool anular, List<Dictionary<string, string>> devolver, out string mensagem)
		{
			Dictionary<string, string> s = Procura(req);
			string acordo = req.Text("acordoRegistadoCom");
			if (s == null || s["codValidacaoSerie"] != req.Text("codValidacaoSerie")
				|| (acordo != null && (s["acordoRegistadoCom"] != acordo || s["nifAssociadoAoAcordo"] != req.Text("nifAssociadoAoAcordo"))))
			{
				mensagem = "Não existe a série " + req.Text("serie") + " com o código de validação indicado.";
				return "4002";
			}
			if (s["estado"] != "A")
			{
				mensagem = "A série " + s["serie"] + " não está ativa.";
				return "4003";
			}
			if (anular && req.Text("declaracaoNaoEmissao") != "true")
			{
				mensagem = "A anulação exige a declaração de não emissão de documentos na série.";
				return "4004";
			}
			s["estado"] = anular ? "N" : "F";
			s["dataEstado"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			if (anular)
			{
				s["motivoEstado"] = req.Text("motivo");
			}
			else
			{
				s["seqUltimoDocEmitido"] = req.Text("seqUltimoDocEmitido");
				s["justificacao"] = req.Text("justificacao");
			}
			devolver.Add(s);
			mensagem = "Série " + s["serie"] + (anular ? " anulada." : " finalizada.");
			return anular ? "2003" : "2002";
		}

		// Eight capital letters from a hash of the series' identity
		private static string CodigoValidacao(string chave)
		{
			byte[] h = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(chave));
			StringBuilder cod = new StringBuilder();
			for (int i = 0; i < 8; i++) cod.Append((char)('A' + h[i] % 26));
			return cod.ToString();
		}
	}

	public class SeriesService : SeriesBaseService
	{
		public override string[] Paths { get { return new[] { "/SeriesWSService" }; } }

		protected override string InfoSerie { get { return "infoSerie"; } }
	}
}
