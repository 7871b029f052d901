// Stand-in for AT's IES/DA service (iesws/SubmeterDeclaracaoIESService), which can't be reached from here:
// validates and files the declaration sent in the body. Like the service, it answers codes without a message.
using System.Collections.Generic;

namespace ATWebServices
{
	public class IESService : DeclaracaoService
	{
		public override string[] Paths { get { return new[] { "/iesws/SubmeterDeclaracaoIESService" }; } }
		protected override string Ns { get { return "https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService"; } }
		protected override string Raiz { get { return "IES"; } }

		public override string Handle(ServiceRequest req)
		{
			bool submete = req.Body.LocalName == "submeterDeclaracaoIESRequest";
			if (!submete && req.Body.LocalName != "validarDeclaracaoIESRequest")
				throw Fault("Operação desconhecida: " + req.Body.LocalName, "soap:Client");
			List<string[]> erros = new List<string[]>();
			Declaracao d;
			string msg;
			int codigo = Verifica(req, Base64(req.Text("declaracao")), req.Text("versaoDeclaracao"), erros, new List<string[]>(), out d, out msg);
			string dados = "";
			if (submete && codigo == 0)
			{
				Regista(d);
				dados = DadosSubmissao(d, "", "Actor", d.Imposto == 0 ? "" : "<dadosPagamento><referencia>" + Referencia(d)
					+ "</referencia><importancia>" + d.Imposto + "</importancia></dadosPagamento>");
			}
			return Resposta(submete ? "submeterDeclaracaoIESResponse" : "validarDeclaracaoIESResponse", codigo, null,
				dados + Lista("erros", "temMaisErros", "erro", erros));
		}
	}
}
