// Stand-in for AT's monthly global VAT return service (dmgiva/DeclaracaoMensalGlobalIVAWebService), which can't be
// reached from here: files the declaration sent zipped in the body as "Recebida"; the first state query processes it
// ("Certa"); a later declaration of the same taxpayer and month replaces it ("Substituída").
using System.Collections.Generic;
using System.Linq;

namespace ATWebServices
{
	public class DMGIvaService : DeclaracaoService
	{
		public override string[] Paths { get { return new[] { "/dmgiva/DeclaracaoMensalGlobalIVAWebService" }; } }
		protected override string Ns { get { return "https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService"; } }
		protected override string Raiz { get { return "DMGIVA"; } }

		public override string Handle(ServiceRequest req)
		{
			Declaracao d;
			string msg;
			if (req.Body.LocalName == "consultarEstadoSubmissaoDMGIVARequest")
			{
				d = Obtem(req);
				if (d == null) return Resposta("consultarEstadoSubmissaoDMGIVAResponse", -20, "Declaração " + req.Text("idDeclaracao") + " inexistente", "");
				if (d.Estado == "Recebida") d.Estado = "Certa";
				return Resposta("consultarEstadoSubmissaoDMGIVAResponse", 0, "Declaração " + d.Id + ": " + d.Estado, Dados(d));
			}
			if (req.Body.LocalName != "submeterDMGIVARequest")
				throw Fault("Operação desconhecida: " + req.Body.LocalName, "soap:Client");
			List<string[]> erros = new List<string[]>();
			int codigo = Verifica(req, Unzip(Base64(req.Text("declaracao"))), req.Text("versaoDeclaracao"), erros, new List<string[]>(), out d, out msg);
			string dados = "";
			if (codigo == 0)
			{
				foreach (Declaracao a in Declaracoes.Values.Where(a => a.Nif == d.Nif && a.Ano == d.Ano && a.Mes == d.Mes))
					a.Estado = "Substituída";
				Regista(d).Estado = "Recebida";
				msg = "Declaração " + d.Id + " recebida";
				dados = Dados(d) + (d.Imposto == 0 ? "" : "<dadosPagamento><referencia>" + Referencia(d) + "</referencia><importancia>" + d.Imposto
					+ "</importancia><dataLimitePagamento>" + Data(DataLimite(d.Ano, d.Mes)) + "</dataLimitePagamento></dadosPagamento>");
			}
			return Resposta("submeterDMGIVAResponse", codigo, msg, dados + Lista("erros", "temMaisErros", "erro", erros));
		}

		static string Dados(Declaracao d)
		{
			return DadosSubmissao(d, "<mes>" + d.Mes + "</mes>", "actor", "<estado>" + Xml(d.Estado) + "</estado>");
		}
	}
}
