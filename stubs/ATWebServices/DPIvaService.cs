// Stand-in for AT's periodic VAT return service (dpivaws/DeclaracaoPeriodicaIVAWebService), which can't be
// reached from here. The client sends the declaration as a ZIP, base64 twice, in the body's declaracao element;
// a declaration with alerts is filed only when aceitaAlertas is sent (else -110). It then gives the proof of filing and the
// payment document for the tax declared (-21 when the amounts do not add up to it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ATWebServices
{
	public class DPIvaService : DeclaracaoService
	{
		// Last payment asked for: id, amount to pay and amount paid before (cents), method
		public long PagarId, PagarMontante, PagarAnterior;
		public string PagarMetodo;

		public override string[] Paths { get { return new[] { "/dpivaws/DeclaracaoPeriodicaIVAWebService" }; } }
		protected override string Ns { get { return "https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService"; } }
		protected override string Raiz { get { return "DPIVA"; } }

		public override string Handle(ServiceRequest req)
		{
			switch (req.Body.LocalName)
			{
				case "validarDeclaracaoPeriodicaIVARequest": return Entrega(req, false);
				case "submeterDeclaracaoPeriodicaIVARequest": return Entrega(req, true);
				case "obterComprovativoIVARequest": return Comprovativo(req);
				case "pagamentoIVARequest": return Pagamento(req);
			}
			throw Fault("Operação desconhecida: " + req.Body.LocalName, "soap:Client");
		}

		string Entrega(ServiceRequest req, bool submete)
		{
			List<string[]> erros = new List<string[]>(), alertas = new List<string[]>();
			Declaracao d;
			string msg;
			int codigo = Verifica(req, Unzip(req.Text("declaracao")), req.Text("versaoDeclaracao"), erros, alertas, out d, out msg);
			string dados = "";
			if (submete && codigo == 0 && alertas.Count > 0 && req.Text("aceitaAlertas") != "true")
			{
				codigo = -110;
				msg = "A declaração tem alertas: só é submetida aceitando-os";
			}
			else if (submete && codigo == 0)
			{
				Regista(d);
				msg = "Declaração " + d.Id + " submetida com sucesso";
				dados = DadosSubmissao(d, "<periodo>" + d.Periodo + "</periodo>", "actor", "");
			}
			return Resposta(submete ? "submeterDeclaracaoPeriodicaIVAResponse" : "validarDeclaracaoPeriodicaIVAResponse", codigo, msg,
				dados + Lista("alertas", "temMaisAlertas", "alerta", alertas) + Lista("erros", "temMaisErros", "erro", erros));
		}

		// The declaration file inside the ZIP, or null
		static byte[] Unzip(string texto)
		{
			byte[] b = Base64(texto);
			return Unzip(b == null ? null : Base64(Encoding.UTF8.GetString(b)));
		}

		string Comprovativo(ServiceRequest req)
		{
			Declaracao d = Obtem(req);
			if (d == null) return Resposta("obterComprovativoIVAResponse", -20, "Declaração " + req.Text("idDeclaracao") + " inexistente", "");
			string doc = "Comprovativo da declaração periódica de IVA " + d.Id + "\nNIF " + d.Nif + " período " + d.Ano + "/" + d.Periodo
				+ "\nrecebida em " + d.Data.ToString("yyyy-MM-dd HH:mm:ss") + "\n";
			return Resposta("obterComprovativoIVAResponse", 0, "Comprovativo obtido", "<declaracao>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(doc)) + "</declaracao>");
		}

		// The amount to pay plus any amount paid before must be the tax declared
		string Pagamento(ServiceRequest req)
		{
			Declaracao d = Obtem(req);
			if (d == null) return Resposta("pagamentoIVAResponse", -20, "Declaração " + req.Text("idDeclaracao") + " inexistente", "");
			PagarId = d.Id;
			PagarMontante = long.Parse(req.Text("montantePagar"));
			PagarAnterior = req.Text("montantePagoAnterior") == null ? 0 : long.Parse(req.Text("montantePagoAnterior"));
			PagarMetodo = req.Text("metodoPagamento");
			if (PagarMontante <= 0 || PagarMontante + PagarAnterior != d.Imposto)
				return Resposta("pagamentoIVAResponse", -21, "O montante a pagar não corresponde ao imposto apurado (" + d.Imposto + " cêntimos)", "");
			int mes = d.Periodo.EndsWith("T") ? 3 * int.Parse(d.Periodo.Substring(0, 2)) : int.Parse(d.Periodo);
			DateTime limite = DataLimite(d.Ano, mes);
			string doc = "Documento de pagamento\nReferência " + Referencia(d) + "\nImportância " + (PagarMontante / 100m).ToString("0.00") + " EUR\nData limite " + Data(limite) + "\n";
			return Resposta("pagamentoIVAResponse", 0, "Documento de pagamento emitido", "<dadosPagamento><referencia>" + Referencia(d) + "</referencia><importancia>"
				+ PagarMontante + "</importancia><dataLimPagamento>" + Data(limite) + "</dataLimPagamento></dadosPagamento><documento>"
				+ Convert.ToBase64String(Encoding.UTF8.GetBytes(doc)) + "</documento>");
		}
	}
}
