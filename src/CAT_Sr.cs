using System;
using System.Net;
using System.Net.Security;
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
    /// séries de documentos e das séries e acordos de autofaturação; cada chamada devolve um CAtReturn_Sr com o
    /// código e a mensagem da AT, os envelopes e as séries ou acordos devolvidos.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1508BA60-42AC-4D95-9F85-035078223D25")]
    public partial class CAT_Sr
    {
        /// <summary>
        /// Tempo de espera de cada pedido, em milissegundos (2 minutos por omissão).
        /// </summary>
        private int mRequestTimeout = 120000;

        /// <summary>
        /// Recebe segundos e guarda milissegundos.
        /// </summary>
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

        /// <summary>
        /// Prepara o proxy: endereço, certificado da AT (TrustedPeople) e do cliente (My) pelo número de série,
        /// cabeçalho de segurança com o utilizador dado e tempo de espera. Devolve a asserção que guarda os envelopes.
        /// </summary>
        private ChangeSoapHeader prepararWs(WebServicesClientProtocol ws, string url, string ClientCertSN, string ATCertSN, string Utilizador, string Password)
        {
            setServicePointManager();
            X509Certificate2 atCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, MainMod.checkStringParameter(ATCertSN));
            X509Certificate2 clientCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, MainMod.checkStringParameter(ClientCertSN));
            if (atCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }
            if (clientCert == null)
            {
                throw new Exception("O certificado do cliente não foi encontrado no sistema!");
            }
            ws.Url = url;
            ChangeSoapHeader header = new ChangeSoapHeader(atCert, Utilizador, MainMod.checkStringParameter(Password), "");
            ws.SetPolicy(new Policy(header));
            ws.ClientCertificates.Add(clientCert);
            ws.Timeout = mRequestTimeout;
            return header;
        }

        // Utilizador do cabeçalho: NIF da empresa e subutilizador separados por '/'.
        private static string utilizadorSeries(string NIFEmpresa, string Subutilizador)
        {
            return string.Format("{0}/{1}", MainMod.checkStringParameter(NIFEmpresa), MainMod.checkStringParameter(Subutilizador));
        }

        /// <summary>
        /// Classe SAF-T do tipo de documento: SI faturação, MG movimentação de bens, PY recibos, WD documentos de
        /// conferência. Um tipo desconhecido dá "".
        /// </summary>
        private static string classeDoc(string tipoDoc)
        {
            switch (MainMod.checkStringParameter(tipoDoc).ToUpperInvariant())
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

        /// <summary>
        /// Tipo de série: F formação, R recuperação de documentos, N normal. Com as duas marcas, formação.
        /// </summary>
        private static string tipoSerie(bool DocFormacao, bool DocRecuperacao)
        {
            return DocFormacao ? "F" : (DocRecuperacao ? "R" : "N");
        }

        // Texto vazio ou null vai como null, para o elemento opcional não ser enviado.
        private static string opcional(string value)
        {
            value = MainMod.checkStringParameter(value);
            return value.Length == 0 ? null : value;
        }

        /// <summary>
        /// Data no formato ano-mês-dia (yyyy-MM-dd, qualquer separador); vazio dá especificada = false.
        /// </summary>
        private static DateTime data(string value, out bool especificada)
        {
            value = MainMod.checkStringParameter(value);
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
            bool especificada;
            return data(value, out especificada);
        }

        /// <summary>
        /// Verifica o tipo de documento antes do pedido: devolve a classe ou lança o erro que vai para o retorno.
        /// </summary>
        private static string classeObrigatoria(string tipoDoc)
        {
            string classe = classeDoc(tipoDoc);
            if (classe.Length == 0)
            {
                throw new ArgumentException(string.Format("Tipo de documento desconhecido: {0}", tipoDoc));
            }
            return classe;
        }

        /// <summary>
        /// Falha da chamada (SOAP fault, rede, certificado ou parâmetro) no retorno: código -1 e a mensagem.
        /// </summary>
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

        private static void resultado(CAtReturn_Sr ret, string codigo, string mensagem)
        {
            ret.Code = (int)MainMod.drlong(codigo);
            ret.Description = mensagem ?? "";
        }

        // Resultado e séries do serviço de séries.
        private static void lerSeries(CAtReturn_Sr ret, operationResultInfo info, seriesInfo[] series)
        {
            if (info != null)
            {
                resultado(ret, info.codResultOper, info.msgResultOper);
            }
            if (series == null)
            {
                return;
            }
            foreach (seriesInfo s in series)
            {
                CATReturn_InfoSeries i = new CATReturn_InfoSeries();
                i.Serie = s.serie ?? "";
                i.TipoSerie = s.tipoSerie ?? "";
                i.ClasseDoc = s.classeDoc ?? "";
                i.TipoDoc = s.tipoDoc ?? "";
                i.NumInicialSeq = s.numInicialSeq ?? "";
                i.NumFinalSeq = s.numFinalSeq ?? "";
                i.DataInicioPrevUtiliz = s.dataInicioPrevUtiliz;
                i.SeqUltimoDocEmitido = s.seqUltimoDocEmitido ?? "";
                i.MeioProcessamento = s.meioProcessamento ?? "";
                i.NumCertSWFatur = s.numCertSWFatur ?? "";
                i.CodValidacaoSerie = s.codValidacaoSerie ?? "";
                i.DataRegisto = s.dataRegisto;
                i.Estado = s.estado ?? "";
                i.MotivoEstado = s.motivoEstado ?? "";
                i.Justificacao = s.justificacao ?? "";
                i.DataEstado = s.dataEstado;
                i.NifComunicou = s.nifComunicou ?? "";
                ret.InfoSeries.Add(i);
            }
        }

        /// <summary>
        /// Resultado e séries do serviço de autofaturação. Com estado, só ficam as séries nesse estado (o serviço
        /// não filtra por estado).
        /// </summary>
        private static void lerSeriesAutoFT(CAtReturn_Sr ret, infoResultOper info, infoSerieAutofaturacao[] series, string estado)
        {
            if (info != null)
            {
                resultado(ret, info.codResultOper, info.msgResultOper);
            }
            if (series == null)
            {
                return;
            }
            estado = MainMod.checkStringParameter(estado);
            foreach (infoSerieAutofaturacao s in series)
            {
                if (s == null || (estado.Length > 0 && s.estado != estado))
                {
                    continue;
                }
                CATReturn_InfoSeries i = new CATReturn_InfoSeries();
                i.Serie = s.serie ?? "";
                i.TipoSerie = s.tipoSerie ?? "";
                i.ClasseDoc = s.classeDoc ?? "";
                i.TipoDoc = s.tipoDoc ?? "";
                i.NumInicialSeq = s.numInicialSeq ?? "";
                i.DataInicioPrevUtiliz = s.dataInicioPrevUtiliz;
                i.SeqUltimoDocEmitido = s.seqUltimoDocEmitido ?? "";
                i.MeioProcessamento = s.meioProcessamento ?? "";
                i.NumCertSWFatur = s.numCertSWFatur ?? "";
                i.CodValidacaoSerie = s.codValidacaoSerie ?? "";
                i.DataRegisto = s.dataRegisto;
                i.Estado = s.estado ?? "";
                i.MotivoEstado = s.motivoEstado ?? "";
                i.Justificacao = s.justificacao ?? "";
                i.DataEstado = s.dataEstado;
                i.NifComunicou = s.nifComunicou ?? "";
                i.AcordoRegistadoCom = s.acordoRegistadoCom ?? "";
                i.NifAssociadoAoAcordo = s.nifAssociadoAoAcordo ?? "";
                i.PaisEstrangeiro = s.paisEstrangeiro ?? "";
                i.NomeEstrangeiro = s.nomeEstrangeiro ?? "";
                ret.InfoSeries.Add(i);
            }
        }

        private static void lerSerieAutoFT(CAtReturn_Sr ret, serieAutofaturacaoResp resp)
        {
            lerSeriesAutoFT(ret, resp.infoResultOper, resp.infoSerieAutofaturacao == null ? null : new infoSerieAutofaturacao[] { resp.infoSerieAutofaturacao }, "");
        }

        // Regista uma série de documentos; a AT devolve-a com o código de validação.
        public CAtReturn_Sr RegistarSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, int NumIni, string DataPrevistaInicio, int NumCertSoftware, string MeioProcessamento, bool DocFormacao, bool DocRecuperacao)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                string classe = classeObrigatoria(TipoMovClassifica);
                SeriesWSService ws = new SeriesWSService();
                header = prepararWs(ws, urlSeries(Testes, "SeriesWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                seriesResp resp = ws.registarSerie(MainMod.checkStringParameter(Serie), tipoSerie(DocFormacao, DocRecuperacao), classe, MainMod.checkStringParameter(TipoMovClassifica).ToUpperInvariant(),
                    NumIni.ToString(), data(DataPrevistaInicio), NumCertSoftware.ToString(), MainMod.checkStringParameter(MeioProcessamento));
                lerSeries(ret, resp.infoResultOper, resp.infoSerie == null ? null : new seriesInfo[] { resp.infoSerie });
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        // Anula a comunicação de uma série (por erro); DeclaracaoNaoEmissao confirma que não emitiu documentos nela.
        public CAtReturn_Sr AnularSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string Motivo, bool DeclaracaoNaoEmissao)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                string classe = classeObrigatoria(TipoMovClassifica);
                SeriesWSService ws = new SeriesWSService();
                header = prepararWs(ws, urlSeries(Testes, "SeriesWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                seriesResp resp = ws.anularSerie(MainMod.checkStringParameter(Serie), classe, MainMod.checkStringParameter(TipoMovClassifica).ToUpperInvariant(),
                    MainMod.checkStringParameter(CodValidacaoSerie), MainMod.checkStringParameter(Motivo), DeclaracaoNaoEmissao);
                lerSeries(ret, resp.infoResultOper, resp.infoSerie == null ? null : new seriesInfo[] { resp.infoSerie });
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        /// <summary>
        /// Consulta as séries comunicadas; os filtros vazios não são enviados. Sem ClasseDoc, a classe vem do tipo de
        /// documento.
        /// </summary>
        public CAtReturn_Sr ConsultarSeries(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoSerie, string ClasseDoc, string TipoMovClassifica, string CodValidacaoSerie, string DataIni, string DataFim, string EstadoSerie)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                bool temIni, temFim;
                DateTime ini = data(DataIni, out temIni);
                DateTime fim = data(DataFim, out temFim);
                string tipoDoc = opcional(TipoMovClassifica);
                string classe = opcional(ClasseDoc) ?? opcional(classeDoc(tipoDoc));
                SeriesWSService ws = new SeriesWSService();
                header = prepararWs(ws, urlSeries(Testes, "SeriesWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                consultSeriesResp resp = ws.consultarSeries(opcional(Serie), opcional(TipoSerie), classe, tipoDoc == null ? null : tipoDoc.ToUpperInvariant(),
                    opcional(CodValidacaoSerie), ini, temIni, fim, temFim, opcional(EstadoSerie), null);
                lerSeries(ret, resp.infoResultOper, resp.infoSerie);
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        // Finaliza uma série: deixa de ser usada a partir do último documento emitido.
        public CAtReturn_Sr FinalizarSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string UltDocEmitido, string Justificacao)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                string classe = classeObrigatoria(TipoMovClassifica);
                SeriesWSService ws = new SeriesWSService();
                header = prepararWs(ws, urlSeries(Testes, "SeriesWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                seriesResp resp = ws.finalizarSerie(MainMod.checkStringParameter(Serie), classe, MainMod.checkStringParameter(TipoMovClassifica).ToUpperInvariant(),
                    MainMod.checkStringParameter(CodValidacaoSerie), MainMod.checkStringParameter(UltDocEmitido), opcional(Justificacao));
                lerSeries(ret, resp.infoResultOper, resp.infoSerie == null ? null : new seriesInfo[] { resp.infoSerie });
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        /// <summary>
        /// Regista uma série de autofaturação em nome da entidade do acordo (AutoFT_TipoAcordo, AutoFT_NIF); país e
        /// nome só para entidades estrangeiras.
        /// </summary>
        public CAtReturn_Sr RegistarSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string AutoFT_NIF, string AutoFT_Pais, string AutoFT_Nome, string AutoFT_TipoAcordo, int NumIni, string DataPrevistaInicio, int NumCertSoftware)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                string classe = classeObrigatoria(TipoMovClassifica);
                SeriesAutoFaturacaoWSServiceWse ws = new SeriesAutoFaturacaoWSServiceWse();
                header = prepararWs(ws, urlSeries(Testes, "SeriesAutoFaturacaoWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                serieAutofaturacaoResp resp = ws.registarSerieAutofaturacao(MainMod.checkStringParameter(Serie), classe, MainMod.checkStringParameter(TipoMovClassifica).ToUpperInvariant(),
                    NumIni.ToString(), data(DataPrevistaInicio), NumCertSoftware.ToString(), MainMod.checkStringParameter(AutoFT_TipoAcordo), MainMod.checkStringParameter(AutoFT_NIF),
                    opcional(AutoFT_Pais), opcional(AutoFT_Nome));
                lerSerieAutoFT(ret, resp);
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        // Consulta as séries de autofaturação; EstadoSerie filtra a resposta.
        public CAtReturn_Sr ConsultarSeriesAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string DataIni, string DataFim, string EstadoSerie, string AutoFT_NIF, string AutoFT_TipoAcordo)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                bool temIni, temFim;
                DateTime ini = data(DataIni, out temIni);
                DateTime fim = data(DataFim, out temFim);
                string tipoDoc = opcional(TipoMovClassifica);
                SeriesAutoFaturacaoWSServiceWse ws = new SeriesAutoFaturacaoWSServiceWse();
                header = prepararWs(ws, urlSeries(Testes, "SeriesAutoFaturacaoWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                consultarSeriesAutofaturacaoResp resp = ws.consultarSeriesAutofaturacao(opcional(Serie), opcional(classeDoc(tipoDoc)), tipoDoc == null ? null : tipoDoc.ToUpperInvariant(),
                    opcional(CodValidacaoSerie), ini, temIni, fim, temFim, opcional(AutoFT_NIF), opcional(AutoFT_TipoAcordo));
                lerSeriesAutoFT(ret, resp.infoResultOper, resp.infoSerieAutofaturacao, EstadoSerie);
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        public CAtReturn_Sr AnularSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string Motivo, bool DeclaracaoNaoEmissao, string AutoFT_NIF, string AutoFT_TipoAcordo)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                string classe = classeObrigatoria(TipoMovClassifica);
                SeriesAutoFaturacaoWSServiceWse ws = new SeriesAutoFaturacaoWSServiceWse();
                header = prepararWs(ws, urlSeries(Testes, "SeriesAutoFaturacaoWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                serieAutofaturacaoResp resp = ws.anularSerieAutofaturacao(MainMod.checkStringParameter(Serie), classe, MainMod.checkStringParameter(TipoMovClassifica).ToUpperInvariant(),
                    MainMod.checkStringParameter(CodValidacaoSerie), MainMod.checkStringParameter(Motivo), DeclaracaoNaoEmissao, MainMod.checkStringParameter(AutoFT_TipoAcordo), MainMod.checkStringParameter(AutoFT_NIF));
                lerSerieAutoFT(ret, resp);
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        public CAtReturn_Sr FinalizarSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string UltDocEmitido, string Justificacao, string AutoFT_NIF, string AutoFT_TipoAcordo)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                string classe = classeObrigatoria(TipoMovClassifica);
                SeriesAutoFaturacaoWSServiceWse ws = new SeriesAutoFaturacaoWSServiceWse();
                header = prepararWs(ws, urlSeries(Testes, "SeriesAutoFaturacaoWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                serieAutofaturacaoResp resp = ws.finalizarSerieAutofaturacao(MainMod.checkStringParameter(Serie), classe, MainMod.checkStringParameter(TipoMovClassifica).ToUpperInvariant(),
                    MainMod.checkStringParameter(CodValidacaoSerie), MainMod.checkStringParameter(UltDocEmitido), opcional(Justificacao), MainMod.checkStringParameter(AutoFT_TipoAcordo), MainMod.checkStringParameter(AutoFT_NIF));
                lerSerieAutoFT(ret, resp);
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        // Consulta os acordos de autofaturação por entidade, tipo de acordo e período de autorização.
        public CAtReturn_Sr ConsultarAcordosAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string DataIni, string DataFim, string AutoFT_NIF, string AutoFT_TipoAcordo)
        {
            return consultarAcordos(Testes, ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, "", DataIni, DataFim, AutoFT_TipoAcordo, AutoFT_NIF, "");
        }

        // Como ConsultarAcordosAutoFT, com filtro também por estado do acordo e país da entidade estrangeira.
        public CAtReturn_Sr ConsultarAcordosAutoFT_2024(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string AutoFT_Estado, string DataIni, string DataFim, string AutoFT_TipoAcordo, string AutoFT_NIF, string AutoFT_Pais)
        {
            return consultarAcordos(Testes, ClientCertSN, ATCertSN, NIFEmpresa, Subutilizador, Password, AutoFT_Estado, DataIni, DataFim, AutoFT_TipoAcordo, AutoFT_NIF, AutoFT_Pais);
        }

        private CAtReturn_Sr consultarAcordos(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Estado, string DataIni, string DataFim, string TipoAcordo, string NIF, string Pais)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                bool temIni, temFim;
                DateTime ini = data(DataIni, out temIni);
                DateTime fim = data(DataFim, out temFim);
                SeriesAutoFaturacaoWSServiceWse ws = new SeriesAutoFaturacaoWSServiceWse();
                header = prepararWs(ws, urlSeries(Testes, "SeriesAutoFaturacaoWSService"), ClientCertSN, ATCertSN, utilizadorSeries(NIFEmpresa, Subutilizador), Password);
                consultarAcordosAutofaturacaoResp resp = ws.consultarAcordosAutofaturacao(opcional(NIF), opcional(Estado), ini, temIni, fim, temFim, opcional(TipoAcordo), opcional(Pais));
                if (resp.infoResultOper != null)
                {
                    resultado(ret, resp.infoResultOper.codResultOper, resp.infoResultOper.msgResultOper);
                }
                if (resp.infoAcordoAutofaturacao != null)
                {
                    foreach (infoAcordoAutofaturacao a in resp.infoAcordoAutofaturacao)
                    {
                        CATReturn_InfoAcordos i = new CATReturn_InfoAcordos();
                        i.AcordoRegistadoCom = a.acordoRegistadoCom ?? "";
                        i.NifAdquirente = a.nifAdquirente ?? "";
                        i.NomeAdquirente = a.nomeAdquirente ?? "";
                        i.NifAssociadoAoAcordo = a.nifAssociadoAoAcordo ?? "";
                        i.NomeNifAssociadoAoAcordo = a.nomeNifAssociadoAoAcordo ?? "";
                        i.PaisEstrangeiro = a.paisEstrangeiro ?? "";
                        i.Estado = a.estado ?? "";
                        i.PeriodoAutorizacaoDe = a.periodoAutorizacaoDe;
                        i.PeriodoAutorizacaoAte = a.periodoAutorizacaoAte;
                        ret.InfoAcordos.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }
    }
}
