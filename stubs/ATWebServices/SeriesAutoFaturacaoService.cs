// Stand-in for AT's self-billing series and agreements service (SeriesAutoFaturacaoWSService), which can't be
// reached from here: self-billing series are kept as in SeriesService.cs with the agreement's entity type, NIF and
// country; a series is registered only under an active agreement that the acquirer (the authenticated NIF) holds,
// and the agreements query answers from those agreements. Codes as in SeriesService.cs.
using System;
using System.Collections.Generic;
using System.Text;

namespace ATWebServices
{
	public class SeriesAutoFaturacaoService : SeriesBaseService
	{
		// Agreements held by AT, as the service answers them: element name -> text. Entity types: FN national
		// supplier, FE foreign supplier, CE foreign customer. Estado: A active, C ended.
		public readonly List<Dictionary<string, string>> Acordos = new List<Dictionary<string, string>>();

		private static readonly string[] Campos = { "acordoRegistadoCom", "nifAdquirente", "nomeAdquirente", "nifAssociadoAoAcordo",
			"nomeNifAssociadoAoAcordo", "paisEstrangeiro", "estado", "periodoAutorizacaoDe", "periodoAutorizacaoAte" };

		public SeriesAutoFaturacaoService()
		{
			Acordo("FN", "599999993", "Empresa de Testes", "999999990", "Fornecedor Nacional", null, "A", "2024-01-01", null);
			Acordo("FE", "599999993", "Empresa de Testes", "B12345678", "Proveedor Extranjero", "ES", "A", "2025-01-01", "2027-12-31");
			Acordo("FN", "599999993", "Empresa de Testes", "508000000", "Fornecedor Antigo", null, "C", "2021-01-01", "2023-12-31");
		}

		public void Acordo(params string[] valores)
		{
			Dictionary<string, string> a = new Dictionary<string, string>();
			for (int i = 0; i < Campos.Length; i++) a[Campos[i]] = valores[i];
			Acordos.Add(a);
		}

		public override string[] Paths { get { return new[] { "/SeriesAutoFaturacaoWSService" }; } }

		protected override string InfoSerie { get { return "infoSerieAutofaturacao"; } }

		protected override string FaltaAcordo(ServiceRequest req)
		{
			foreach (Dictionary<string, string> a in Acordos)
			{
				if (a["nifAdquirente"] == req.Nif && a["estado"] == "A" && a["acordoRegistadoCom"] == req.Text("comunicarEmNomeDe")
					&& a["nifAssociadoAoAcordo"] == req.Text("nifAssociadoAoAcordo")) return null;
			}
			return "Não existe acordo de autofaturação ativo com " + req.Text("nifAssociadoAoAcordo") + ".";
		}

		public override string Handle(ServiceRequest req)
		{
			if (req.Body.LocalName != "consultarAcordosAutofaturacao")
			{
				return base.Handle(req);
			}
			// Agreements of the acquirer that match every filter given and whose authorization period meets the one asked
			string de = req.Text("periodoDeAutorizacaoDe"), ate = req.Text("periodoDeAutorizacaoAte");
			StringBuilder xml = new StringBuilder();
			int n = 0;
			foreach (Dictionary<string, string> a in Acordos)
			{
				bool passa = a["nifAdquirente"] == req.Nif
					&& (string.IsNullOrEmpty(ate) || string.CompareOrdinal(a["periodoAutorizacaoDe"], ate) <= 0)
					&& (string.IsNullOrEmpty(de) || a["periodoAutorizacaoAte"] == null || string.CompareOrdinal(a["periodoAutorizacaoAte"], de) >= 0);
				foreach (string f in new[] { "nifAssociadoAoAcordo", "estado", "acordoRegistadoCom", "paisEstrangeiro" })
				{
					string v = req.Text(f);
					passa &= string.IsNullOrEmpty(v) || a[f] == v;
				}
				if (!passa) continue;
				n++;
				xml.Append("<infoAcordoAutofaturacao>");
				foreach (string c in Campos)
				{
					if (a[c] != null) xml.Append("<" + c + ">" + Xml(a[c]) + "</" + c + ">");
				}
				xml.Append("</infoAcordoAutofaturacao>");
			}
			return Resposta(req.Body.LocalName, "consultarAcordosAutofaturacaoResp", xml.ToString(), "2004", n + " acordo(s) encontrado(s).");
		}
	}
}
