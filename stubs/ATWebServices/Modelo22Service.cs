// Stand-in for AT's Modelo 22 (IRC) service (dm22ircws/SubmeterDeclaracaoIRCService), which can't be reached from
// here: validates and files the declaration sent in the body; the version sent is "22" + the declaration's own.
using System.Collections.Generic;

namespace ATWebServices
{
	public class Modelo22Service : DeclaracaoService
	{
		public override string[] Paths { get { return new[] { "/dm22ircws/SubmeterDeclaracaoIRCService" }; } }
		protected override string Ns { get { return "https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020"; } }
		protected override string Raiz { get { return "Modelo22"; } }

		protected override string VersaoEnviada(string v)
		{
			return "22" + v;
		}

		public override string Handle(ServiceRequest req)
		{
			bool submete = req.Body.LocalName == "submeterDeclaracaoIRCRequest";
			if (!submete && req.Body.LocalName != "validarDeclaracaoIRCRequest")
				throw Fault("Operação desconhecida: " + req.Body.LocalName, "soap:Client");
			List<string[]> erros = new List<string[]>(), alertas = new List<string[]>();
			Declaracao d;
			string msg;
			int codigo = Verifica(req, Base64(req.Text("declaracao")), req.Text("versaoDeclaracao"), erros, alertas, out d, out msg);
			string dados = "";
			if (submete && codigo == 0)
			{
				Regista(d);
				msg = "Declaração " + d.Id + " submetida com sucesso";
				dados = DadosSubmissao(d, "", "Actor", d.Imposto == 0 ? "" : "<dadosPagamento><referencia>" + Referencia(d)
					+ "</referencia><importancia>" + d.Imposto + "</importancia></dadosPagamento>");
			}
			return Resposta(submete ? "submeterDeclaracaoIRCResponse" : "validarDeclaracaoIRCResponse", codigo, msg,
				dados + Lista("alertas", "temMaisAlertas", "alerta", alertas) + Lista("erros", "temMaisErros", "erro", erros));
		}
	}
}
