using System;
using System.Collections;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using CysaDex.srComunicacaoSeries;
using CysaDex.srComunicacaoSeriesSeriesAuFt;

namespace CysaDex
{
    /// <summary>
    /// Comunicação à AT de faturas, documentos, documentos de transporte e séries (ICAT_Sr). Esta parte trata das
    /// séries de documentos e das séries e acordos de autofaturação; cada chamada devolve um CAtReturn_Sr com o código
    /// e a mensagem da AT, os envelopes e as séries ou acordos devolvidos.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1508BA60-42AC-4D95-9F85-035078223D25")]
    public partial class CAT_Sr
    {
        // Tempo de espera de cada pedido, em milissegundos (2 minutos por omissão).
        private int mRequestTimeout = 120000;

        // Recebe segundos e guarda milissegundos.
        public void SetRequestTimeOut(int Timeout)
        {
            mRequestTimeout = Timeout * 1000;
        }

        private void setServicePointManager()
        {
            // Só aceita certificados de servidor sem erros de política SSL.
            ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
            {
                return error == SslPolicyErrors.None;
            };
        }

        // Endereço dos serviços de séries: porta 722 em testes, 422 em produção.
        private static string urlSeries(bool Testes, string servico)
        {
            return string.Format("https://servicos.portaldasfinancas.gov.pt:{0}/{1}", Testes ? 722 : 422, servico);
        }

        // Prepara o proxy: endereço, certificado da AT (TrustedPeople) e do cliente (My) pelo número de série,
        // cabeçalho de segurança com o utilizador dado e tempo de espera. Devolve a asserção que guarda os envelopes.
        private ChangeSoapHeader prepararWs(WebServicesClientProtocol ws, string url, string ClientCertSN, string ATCertSN, string Utilizador, string Password)
        {
            setServicePointManager();
            X509Certificate2 atCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, texto(ATCertSN));
            X509Certificate2 clientCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, texto(ClientCertSN));
            if (atCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }
            if (clientCert == null)
            {
                throw new Exception("O certificado do cliente não foi encontrado no sistema!");
            }
            ws.Url = url;
            ChangeSoapHeader header = new ChangeSoapHeader(atCert, Utilizador, texto(Password), "");
            ws.SetPolicy(new Policy(header));
            ws.ClientCertificates.Add(clientCert);
            ws.Timeout = mRequestTimeout;
            return header;
        }

        // Utilizador do cabeçalho: NIF da empresa e subutilizador separados por '/'.
        private static string utilizadorSeries(string NIFEmpresa, string Subutilizador)
        {
            return string.Format("{0}/{1}", texto(NIFEmpresa), texto(Subutilizador));
        }

        // Classe SAF-T do tipo de documento: SI faturação, MG movimentação de bens, PY recibos, WD documentos de
        // conferência. Um tipo desconhecido dá "".
        private static string classeDoc(string tipoDoc)
        {
            switch (texto(tipoDoc).ToUpperInvariant())
            {
                case "FT": case "FS": case "FR": case "ND": case "NC":
                    return "SI";
                case "GR": case "GT": case "GA": case "GC": case "GD":
                    return "MG";
                case "RC": case "RG":
                    return "PY";
                case "CM": case "CC": case "FC": case "FO": case "NE": case "OU": case "OR": case "PF": case "RP":
                case "RE": case "CS": case "LD": case "RA":
                    return "WD";
            }
            return "";
        }

        // Tipo de série: F formação, R recuperação de documentos, N normal. Com as duas marcas, formação.
        private static string tipoSerie(bool DocFormacao, bool DocRecuperacao)
        {
            return DocFormacao ? "F" : (DocRecuperacao ? "R" : "N");
        }

        // Parâmetro de texto sem null nem espaços nas pontas.
        private static string texto(string value)
        {
            return MainMod.checkStringParameter(value);
        }

        // Texto vazio ou null vai como null, para o elemento opcional não ser enviado.
        private static string opcional(string value)
        {
            value = texto(value);
            return value.Length == 0 ? null : value;
        }

        // Data no formato ano-mês-dia (yyyy-MM-dd, qualquer separador); vazio dá especificada = false.
        private static DateTime data(string value, out bool especificada)
        {
            value = texto(value);
            especificada = value.Length > 0;
            if (!especificada)
            {
                return DateTime.MinValue;
            }
            if (value.Length != 10)
            {
                throw new FormatException(string.Format("Data inválida: {0} (esperado ano-mês-dia)", value));
            }
            return new DateTime(int.Parse(value.Substring(0, 4)), int.Parse(value.Substring(5, 2)), int.Parse(value.Substring(8, 2)));
        }

        private static DateTime data(string value)
        {
            return data(value, out _);
        }

        // Tipo de documento como a AT o espera (sem espaços, em maiúsculas).
        private static string tipo(string TipoMovClassifica)
        {
            return texto(TipoMovClassifica).ToUpperInvariant();
        }

        // Classe do tipo de documento, verificada antes do pedido: um tipo desconhecido lança o erro que vai para o
        // retorno.
        private static string classeObrigatoria(string tipoDoc)
        {
            string classe = classeDoc(tipoDoc);
            if (classe.Length == 0)
            {
                throw new ArgumentException(string.Format("Tipo de documento desconhecido: {0}", tipoDoc));
            }
            return classe;
        }

        // Falha da chamada (SOAP fault, rede, certificado ou parâmetro) no retorno: código -1 e a mensagem.
        private static void erroParaRetorno(CAtReturn_Sr ret, Exception ex)
        {
            ret.Code = -1;
            ret.Description = ex.Message;
        }

        // Envelopes enviado e recebido, guardados pelos filtros do cabeçalho.
        private static void envelopes(CAtReturn_Sr ret, ChangeSoapHeader header)
        {
            if (header != null)
            {
                ret.EnvelopeSent = header.EnvelopeSent ?? "";
                ret.EnvelopeReceived = header.EnvelopeReceived ?? "";
            }
        }

        // Copia cada campo da resposta da AT para a propriedade do retorno com o mesmo nome (serie para Serie); os
        // campos que a AT não envia ficam com o valor inicial.
        private static T copiar<T>(object origem) where T : new()
        {
            T destino = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                PropertyInfo o = origem.GetType().GetProperty(char.ToLowerInvariant(p.Name[0]) + p.Name.Substring(1));
                object valor = o == null ? null : o.GetValue(origem, null);
                if (valor != null)
                {
                    p.SetValue(destino, valor, null);
                }
            }
            return destino;
        }

        // Código e mensagem da AT e as séries devolvidas (as null são ignoradas); com estado, só ficam as séries nesse
        // estado.
        private static void ler(CAtReturn_Sr ret, operationResultInfo resultado, IEnumerable series, string estado = "")
        {
            ret.Code = (int)MainMod.drlong(resultado.codResultOper);
            ret.Description = resultado.msgResultOper ?? "";
            foreach (object s in series ?? new object[0])
            {
                CATReturn_InfoSeries info = s == null ? null : copiar<CATReturn_InfoSeries>(s);
                if (info != null && (estado.Length == 0 || info.Estado == estado))
                {
                    ret.InfoSeries.Add(info);
                }
            }
        }

        // Uma chamada a um serviço de séries com o utilizador NIF/subutilizador: a chamada lê a resposta para o
        // retorno; qualquer falha vai para o código do retorno.
        private CAtReturn_Sr executar<W>(bool Testes, string servico, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, Action<W, CAtReturn_Sr> chamada) where W : WebServicesClientProtocol, new()
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                W ws = new W();
                header = prepararWs(ws, urlSeries(Testes, servico), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                chamada(ws, ret);
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        // Regista uma série de documentos; a AT devolve-a com o código de validação.
        public CAtReturn_Sr RegistarSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, int NumIni, string DataPrevistaInicio, int NumCertSoftware, string MeioProcessamento, bool DocFormacao, bool DocRecuperacao)
        {
            string tipoDoc = tipo(TipoMovClassifica);
            return executar<SeriesWSService>(Testes, "SeriesWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                seriesResp r = ws.registarSerie(texto(Serie), tipoSerie(DocFormacao, DocRecuperacao), classeObrigatoria(tipoDoc), tipoDoc,
                    NumIni.ToString(), data(DataPrevistaInicio), NumCertSoftware.ToString(), texto(MeioProcessamento));
                ler(ret, r.infoResultOper, new[] { r.infoSerie });
            });
        }

        // Anula a comunicação de uma série (por erro); DeclaracaoNaoEmissao confirma que não emitiu documentos nela.
        public CAtReturn_Sr AnularSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string Motivo, bool DeclaracaoNaoEmissao)
        {
            string tipoDoc = tipo(TipoMovClassifica);
            return executar<SeriesWSService>(Testes, "SeriesWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                seriesResp r = ws.anularSerie(texto(Serie), classeObrigatoria(tipoDoc), tipoDoc, texto(CodValidacaoSerie),
                    texto(Motivo), DeclaracaoNaoEmissao);
                ler(ret, r.infoResultOper, new[] { r.infoSerie });
            });
        }

        // Consulta as séries comunicadas; os filtros vazios não são enviados. Sem ClasseDoc, a classe vem do tipo de
        // documento.
        public CAtReturn_Sr ConsultarSeries(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoSerie, string ClasseDoc, string TipoMovClassifica, string CodValidacaoSerie, string DataIni, string DataFim, string EstadoSerie)
        {
            string tipoDoc = opcional(tipo(TipoMovClassifica));
            return executar<SeriesWSService>(Testes, "SeriesWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                bool temIni, temFim;
                DateTime ini = data(DataIni, out temIni), fim = data(DataFim, out temFim);
                consultSeriesResp r = ws.consultarSeries(opcional(Serie), opcional(TipoSerie), opcional(ClasseDoc) ?? opcional(classeDoc(tipoDoc)), tipoDoc,
                    opcional(CodValidacaoSerie), ini, temIni, fim, temFim, opcional(EstadoSerie), null);
                ler(ret, r.infoResultOper, r.infoSerie);
            });
        }

        // Finaliza uma série: deixa de ser usada a partir do último documento emitido.
        public CAtReturn_Sr FinalizarSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string UltDocEmitido, string Justificacao)
        {
            string tipoDoc = tipo(TipoMovClassifica);
            return executar<SeriesWSService>(Testes, "SeriesWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                seriesResp r = ws.finalizarSerie(texto(Serie), classeObrigatoria(tipoDoc), tipoDoc, texto(CodValidacaoSerie),
                    texto(UltDocEmitido), opcional(Justificacao));
                ler(ret, r.infoResultOper, new[] { r.infoSerie });
            });
        }

        // Regista uma série de autofaturação em nome da entidade do acordo (AutoFT_TipoAcordo, AutoFT_NIF); país e nome
        // só para entidades estrangeiras.
        public CAtReturn_Sr RegistarSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string AutoFT_NIF, string AutoFT_Pais, string AutoFT_Nome, string AutoFT_TipoAcordo, int NumIni, string DataPrevistaInicio, int NumCertSoftware)
        {
            string tipoDoc = tipo(TipoMovClassifica);
            return executar<SeriesAutoFaturacaoWSServiceWse>(Testes, "SeriesAutoFaturacaoWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                serieAutofaturacaoResp r = ws.registarSerieAutofaturacao(texto(Serie), classeObrigatoria(tipoDoc), tipoDoc, NumIni.ToString(),
                    data(DataPrevistaInicio), NumCertSoftware.ToString(), texto(AutoFT_TipoAcordo), texto(AutoFT_NIF),
                    opcional(AutoFT_Pais), opcional(AutoFT_Nome));
                ler(ret, r.infoResultOper, new[] { r.infoSerieAutofaturacao });
            });
        }

        // Consulta as séries de autofaturação; o serviço não filtra por estado, por isso EstadoSerie filtra a resposta.
        public CAtReturn_Sr ConsultarSeriesAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string DataIni, string DataFim, string EstadoSerie, string AutoFT_NIF, string AutoFT_TipoAcordo)
        {
            string tipoDoc = opcional(tipo(TipoMovClassifica));
            return executar<SeriesAutoFaturacaoWSServiceWse>(Testes, "SeriesAutoFaturacaoWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                bool temIni, temFim;
                DateTime ini = data(DataIni, out temIni), fim = data(DataFim, out temFim);
                consultarSeriesAutofaturacaoResp r = ws.consultarSeriesAutofaturacao(opcional(Serie), opcional(classeDoc(tipoDoc)), tipoDoc, opcional(CodValidacaoSerie),
                    ini, temIni, fim, temFim, opcional(AutoFT_NIF), opcional(AutoFT_TipoAcordo));
                ler(ret, r.infoResultOper, r.infoSerieAutofaturacao, texto(EstadoSerie));
            });
        }

        public CAtReturn_Sr AnularSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string Motivo, bool DeclaracaoNaoEmissao, string AutoFT_NIF, string AutoFT_TipoAcordo)
        {
            string tipoDoc = tipo(TipoMovClassifica);
            return executar<SeriesAutoFaturacaoWSServiceWse>(Testes, "SeriesAutoFaturacaoWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                serieAutofaturacaoResp r = ws.anularSerieAutofaturacao(texto(Serie), classeObrigatoria(tipoDoc), tipoDoc, texto(CodValidacaoSerie),
                    texto(Motivo), DeclaracaoNaoEmissao, texto(AutoFT_TipoAcordo), texto(AutoFT_NIF));
                ler(ret, r.infoResultOper, new[] { r.infoSerieAutofaturacao });
            });
        }

        public CAtReturn_Sr FinalizarSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string UltDocEmitido, string Justificacao, string AutoFT_NIF, string AutoFT_TipoAcordo)
        {
            string tipoDoc = tipo(TipoMovClassifica);
            return executar<SeriesAutoFaturacaoWSServiceWse>(Testes, "SeriesAutoFaturacaoWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                serieAutofaturacaoResp r = ws.finalizarSerieAutofaturacao(texto(Serie), classeObrigatoria(tipoDoc), tipoDoc, texto(CodValidacaoSerie),
                    texto(UltDocEmitido), opcional(Justificacao), texto(AutoFT_TipoAcordo), texto(AutoFT_NIF));
                ler(ret, r.infoResultOper, new[] { r.infoSerieAutofaturacao });
            });
        }

        // Consulta os acordos de autofaturação por entidade, tipo de acordo e período de autorização.
        public CAtReturn_Sr ConsultarAcordosAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string DataIni, string DataFim, string AutoFT_NIF, string AutoFT_TipoAcordo)
        {
            return consultarAcordos(Testes, ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, "", DataIni, DataFim, AutoFT_TipoAcordo, AutoFT_NIF, "");
        }

        // Como ConsultarAcordosAutoFT, filtrando também pelo estado do acordo e pelo país da entidade estrangeira.
        public CAtReturn_Sr ConsultarAcordosAutoFT_2024(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string AutoFT_Estado, string DataIni, string DataFim, string AutoFT_TipoAcordo, string AutoFT_NIF, string AutoFT_Pais)
        {
            return consultarAcordos(Testes, ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, AutoFT_Estado, DataIni, DataFim, AutoFT_TipoAcordo, AutoFT_NIF, AutoFT_Pais);
        }

        private CAtReturn_Sr consultarAcordos(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Estado, string DataIni, string DataFim, string TipoAcordo, string NIF, string Pais)
        {
            return executar<SeriesAutoFaturacaoWSServiceWse>(Testes, "SeriesAutoFaturacaoWSService", ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, (ws, ret) =>
            {
                bool temIni, temFim;
                DateTime ini = data(DataIni, out temIni), fim = data(DataFim, out temFim);
                consultarAcordosAutofaturacaoResp r = ws.consultarAcordosAutofaturacao(opcional(NIF), opcional(Estado), ini, temIni, fim, temFim, opcional(TipoAcordo), opcional(Pais));
                ler(ret, r.infoResultOper, null);
                foreach (infoAcordoAutofaturacao a in r.infoAcordoAutofaturacao ?? new infoAcordoAutofaturacao[0])
                {
                    ret.InfoAcordos.Add(copiar<CATReturn_InfoAcordos>(a));
                }
            });
        }
    }
}
