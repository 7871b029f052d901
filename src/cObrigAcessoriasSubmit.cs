/*
 * Wraps a SOAP web service for validating, submitting and querying declarations, and exposes it to
 * COM callers through icObrigAcessoriasSubmit. Each public operation follows the same path. It
 * turns some null string arguments into empty ones, installs the process-wide certificate check
 * and picks one of two service addresses from Testes. It then loads two certificates from the
 * current user's stores, attaches a ChangeSoapHeader policy and the client certificate to a fresh
 * proxy, fills the request, calls the service and copies the response into a new
 * cObrigAcessoriasResult. The only state kept between calls is the request timeout and the
 * declaration version string. Service and network failures come back as negative Codigo values
 * rather than exceptions, so callers must check Codigo and Mensagem after every call.
 */
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using System.Net.Security;
using System.Text;
using CysaDex.srObrigAcessorias;
using System.Runtime.InteropServices;

namespace CysaDex
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the icObrigAcessoriasSubmit interface to COM clients,
    /// and ComSourceInterfaces declares icObrigAcessorias_Events as the event interface. The fixed
    /// Guid keeps the COM class identity the same across rebuilds, so registered clients keep
    /// finding it.
    /// </summary>
    [ComSourceInterfaces(typeof(icObrigAcessorias_Events))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9308B807-AED9-4F32-B50D-F904A02E347B")]
    [ComVisible(true)]

    public class cObrigAcessoriasSubmit : icObrigAcessoriasSubmit
    {
        /// <summary>
        /// Timeout in milliseconds, 5000 by default (5 seconds). Every operation copies it onto its
        /// proxy, so a change made through SetRequestTimeout affects only the calls that follow it.
        /// </summary>
        private int mRequestTimeout = 5000;
        /// <summary>
        /// Sent as versaoDeclaracao only by ValidarDeclaracao and SubmeterDeclaracao; the query,
        /// proof, payment and error operations do not send it.
        /// </summary>
        private string mVersaoSubmissao = "2021.0";

        /// <summary>
        /// COM activation needs a public parameterless constructor. Nothing is set up here, so both
        /// fields start at their declared defaults.
        /// </summary>
        public cObrigAcessoriasSubmit()
        {
        }

        public void SetRequestTimeout(int nSec)
        {
            // Converts seconds to the milliseconds the proxy expects, so 30 becomes 30000. Values
            // above 2147483 overflow the int multiplication.
            mRequestTimeout = nSec * 1000;
        }
        private void SetServicePointManager()
        {
            // ServicePointManager.ServerCertificateValidationCallback is static, so this applies
            // to every HTTPS request in the process, not just this object's. Each public operation
            // assigns it again before building its proxy.
            ServicePointManager.ServerCertificateValidationCallback = AcceptValidCertificates;
        }
        /// <summary>
        /// Accepts the server certificate only when the platform reports no SSL policy errors.
        /// </summary>
        private static bool AcceptValidCertificates(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Returning false makes the TLS handshake fail. The proxy call then throws, and the
            // operations' catch blocks turn that into a negative Codigo.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Turns the declaration type into the modelo string sent by every operation. Any enum
        /// value not listed here yields an empty string, and the request still goes out with that
        /// empty modelo.
        /// </summary>
        private string GetModeloFromTipoDec(obrigAcessoriasTipoDec tipodec)
        {
            string ret = "";
            if (tipodec == obrigAcessoriasTipoDec.obrigDMR)
            { ret = "DMR"; }
            else if (tipodec == obrigAcessoriasTipoDec.obrigM30)
            { ret = "M30"; }
            else if (tipodec == obrigAcessoriasTipoDec.obrigM04)
            { ret = "M04"; }
            else if (tipodec == obrigAcessoriasTipoDec.obrigM10)
            { ret = "M10"; }
            else if (tipodec == obrigAcessoriasTipoDec.obrigM39)
            { ret = "M39"; }
            else if (tipodec == obrigAcessoriasTipoDec.obrigM25)
            { ret = "M25"; }
            return ret;
        }
        /// <summary>
        /// Sends the bytes of the declaration file to validarDeclaracao and collects the code,
        /// message, errors and alerts. Unlike SubmeterDeclaracao, it sends no alert acceptance
        /// flag, year or month, and reads no submission data back.
        /// </summary>
        public cObrigAcessoriasResult ValidarDeclaracao(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string decFileName)
        {
            // This is the only operation that also normalizes ClientCertSN and ATCertSN; the
            // others pass those two values to getCertificado exactly as received.
            if (ClientCertSN == null) { ClientCertSN = ""; }
            if (ATCertSN == null) { ATCertSN = ""; }
            if (Emitente_Nif == null) { Emitente_Nif = ""; }
            if (Emitente_Pwd == null) { Emitente_Pwd = ""; }
            if (TOC_Nif == null) { TOC_Nif = ""; }
            if (TOC_Pwd == null) { TOC_Pwd = ""; }
            if (decFileName == null) { decFileName = ""; }
            // Must run before the proxy call so the certificate check is in place for this
            // request's handshake.
            SetServicePointManager();
            string EndPoint = "";

            //OBTÉM os certificados a usar na submissão
            if (Testes)
            {
                // The two service addresses differ only in port, and Testes chooses between them.
                // Every operation repeats this same choice.
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:718/oaatws/GestaoDeclarativaOAWebService/";
            }
            else
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:418/oaatws/GestaoDeclarativaOAWebService/";
            }
            // The service certificate comes from the TrustedPeople store and the client
            // certificate from the personal My store, both for the current user. These lookups run
            // before the try block, so anything getCertificado throws reaches the caller instead
            // of becoming a result code.
            X509Certificate2 X509ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, ATCertSN);
            X509Certificate2 X509ClientCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, ClientCertSN);

            // A new proxy is built for each call, so no policy, certificate or timeout from an
            // earlier call carries over.
            GestaoDeclarativaOAWebServiceWse objWS = new GestaoDeclarativaOAWebServiceWse();
            objWS.Url = EndPoint;
            // ChangeSoapHeader receives the service certificate and both sets of credentials, and
            // every operation passes an empty string as its last argument. SetPolicy makes the
            // proxy apply it to this call's outgoing messages.
            ChangeSoapHeader objPolicyChangeSOAPNodeValue = new ChangeSoapHeader(X509ATCert, Emitente_Nif, Emitente_Pwd, TOC_Nif, TOC_Pwd, TocPlenosPoderes, "");
            Policy objPolicy = new Policy(objPolicyChangeSOAPNodeValue);
            objWS.SetPolicy(objPolicy);
            // The client certificate is presented during the TLS handshake with the service.
            objWS.ClientCertificates.Add(X509ClientCert);
            objWS.Timeout = this.mRequestTimeout;
            // One result object per call; its fields stay at their defaults unless the response or
            // a catch block fills them.
            cObrigAcessoriasResult rs = new cObrigAcessoriasResult();

            srObrigAcessorias.validarDeclaracaoRequest req = new srObrigAcessorias.validarDeclaracaoRequest();

            req.modelo = GetModeloFromTipoDec(TipoDec);
            // The file is read outside the try block. A null decFileName, already turned into an
            // empty string, makes ReadAllBytes throw ArgumentException to the caller; a missing
            // file throws as well.
            req.declaracao = System.IO.File.ReadAllBytes(decFileName);
            req.versaoDeclaracao = this.mVersaoSubmissao;

            try
            {
                srObrigAcessorias.validarDeclaracaoResponse response = objWS.validarDeclaracao(req);
                rs.Codigo = response.codigo;
                rs.Mensagem = response.mensagem;

                // erros is optional in the response. When it is present, the "more errors" flag is
                // copied, and each entry becomes a cObrigAcessoriasErroAlert in rs.mErros, in
                // service order.
                if (response.erros != null)
                {
                    srObrigAcessorias.informacaoErrosType erroType = response.erros;
                    rs.TemMaisErros = erroType.temMaisErros;
                    for (int i = 0; i < erroType.erro.Length; i++)
                    {
                        srObrigAcessorias.informacaoErroOuAlerta erro = erroType.erro[i];
                        string coluna = "";
                        string linha = "";
                        // localizacao is optional; without it, column and line are passed as empty
                        // strings.
                        if (erro.localizacao != null)
                        {
                            coluna = erro.localizacao.coluna;
                            linha = erro.localizacao.linha;
                        }
                        // The constructor gets two different line values: erro.linha from the
                        // entry itself, then linha from its localizacao. The argument order must
                        // stay in step with the constructor's parameters.
                        rs.mErros.Add(new cObrigAcessoriasErroAlert(erro.codigo, erro.anexo, erro.campo, erro.linha, coluna, linha, erro.mensagem, erro.quadro, erro.tabela));
                    }
                }
                // Alerts are handled exactly like errors but go to rs.mAlertas and set
                // TemMaisAlertas.
                if (response.alertas != null)
                {
                    srObrigAcessorias.informacaoAlertasType alertaType = response.alertas;
                    rs.TemMaisAlertas = response.alertas.temMaisAlertas;
                    for (int i = 0; i < alertaType.alerta.Length; i++)
                    {
                        srObrigAcessorias.informacaoErroOuAlerta alerta = alertaType.alerta[i];
                        string coluna = "";
                        string linha = "";
                        if (alerta.localizacao != null)
                        {
                            coluna = alerta.localizacao.coluna;
                            linha = alerta.localizacao.linha;
                        }
                        rs.mAlertas.Add(new cObrigAcessoriasErroAlert(alerta.codigo, alerta.anexo, alerta.campo, alerta.linha, coluna, linha, alerta.mensagem, alerta.quadro, alerta.tabela));
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // SoapException maps to -10000. WebException and every other exception map to
                // -10001, so the code alone cannot tell a network failure from any other one;
                // Mensagem holds the exception text. If the failure happens after Codigo was
                // copied from the response, the lists may already hold the entries converted
                // before it.
                rs.Codigo = -10000;
                rs.Mensagem = ex.Message;
            }
            catch (System.Net.WebException ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }
            catch (Exception ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }

            return rs;
        }

        /// <summary>
        /// Submits the declaration file. It adds the alert acceptance flag and an optional year and
        /// month to the request, and on success also returns the submission id, its date and the
        /// month echoed by the service.
        /// </summary>
        public cObrigAcessoriasResult SubmeterDeclaracao(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string decFileName, bool AceitaAlertas, string Ano, string Mes)
        {
            // Here the certificate check is installed before normalization, and ClientCertSN and
            // ATCertSN are not normalized at all.
            SetServicePointManager();
            if (Emitente_Nif == null) { Emitente_Nif = ""; }
            if (Emitente_Pwd == null) { Emitente_Pwd = ""; }
            if (TOC_Nif == null) { TOC_Nif = ""; }
            if (TOC_Pwd == null) { TOC_Pwd = ""; }
            if (Ano == null) { Ano = ""; }
            if (Mes == null) { Mes = ""; }
            if (decFileName == null) { decFileName = ""; }


            string EndPoint = "";

            //OBTÉM os certificados a usar na submissão
            if (Testes)
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:718/oaatws/GestaoDeclarativaOAWebService/";
            }
            else
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:418/oaatws/GestaoDeclarativaOAWebService/";
            }
            X509Certificate2 X509ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, ATCertSN);
            X509Certificate2 X509ClientCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, ClientCertSN);

            GestaoDeclarativaOAWebServiceWse objWS = new GestaoDeclarativaOAWebServiceWse();
            objWS.Url = EndPoint;
            ChangeSoapHeader objPolicyChangeSOAPNodeValue = new ChangeSoapHeader(X509ATCert, Emitente_Nif, Emitente_Pwd, TOC_Nif, TOC_Pwd, TocPlenosPoderes, "");
            Policy objPolicy = new Policy(objPolicyChangeSOAPNodeValue);
            objWS.SetPolicy(objPolicy);
            objWS.ClientCertificates.Add(X509ClientCert);
            objWS.Timeout = this.mRequestTimeout;
            cObrigAcessoriasResult rs = new cObrigAcessoriasResult();

            srObrigAcessorias.submeterDeclaracaoRequest req = new srObrigAcessorias.submeterDeclaracaoRequest();
            req.modelo = GetModeloFromTipoDec(TipoDec);
            req.declaracao = System.IO.File.ReadAllBytes(decFileName);
            req.versaoDeclaracao = this.mVersaoSubmissao;
            // AceitaAlertas is always sent as given; there is no Specified flag for it.
            req.aceitaAlertas = AceitaAlertas;
            // A blank or whitespace-only Ano leaves ano out of the request. Otherwise anoSpecified
            // = true tells XmlSerializer to write the optional element. For example, Ano " " is
            // omitted, while Mes "3" below sends mes converted by MainMod.drshort.
            if (Ano.Trim().Length > 0)
            {
                req.anoSpecified = true;
                // The untrimmed string is what gets converted; only the blank check uses Trim.
                req.ano = MainMod.drshort(Ano);
            }
            if (Mes.Trim().Length > 0)
            {
                req.mesSpecified = true;
                req.mes = MainMod.drshort(Mes);
            }

            try
            {
                srObrigAcessorias.submeterDeclaracaoResponse response = objWS.submeterDeclaracao(req);
                rs.Codigo = response.codigo;
                rs.Mensagem = response.mensagem;
                if (response.erros != null)
                {
                    srObrigAcessorias.informacaoErrosType erroType = response.erros;
                    rs.TemMaisErros = erroType.temMaisErros;
                    for (int i = 0; i < erroType.erro.Length; i++)
                    {
                        srObrigAcessorias.informacaoErroOuAlerta erro = erroType.erro[i];
                        string coluna = "";
                        string linha = "";
                        if (erro.localizacao != null)
                        {
                            coluna = erro.localizacao.coluna;
                            linha = erro.localizacao.linha;
                        }
                        rs.mErros.Add(new cObrigAcessoriasErroAlert(erro.codigo, erro.anexo, erro.campo, erro.linha, coluna, linha, erro.mensagem, erro.quadro, erro.tabela));
                    }
                }
                if (response.alertas != null)
                {
                    srObrigAcessorias.informacaoAlertasType alertaType = response.alertas;
                    rs.TemMaisAlertas = response.alertas.temMaisAlertas;
                    for (int i = 0; i < alertaType.alerta.Length; i++)
                    {
                        srObrigAcessorias.informacaoErroOuAlerta alerta = alertaType.alerta[i];
                        string coluna = "";
                        string linha = "";
                        if (alerta.localizacao != null)
                        {
                            coluna = alerta.localizacao.coluna;
                            linha = alerta.localizacao.linha;
                        }
                        rs.mAlertas.Add(new cObrigAcessoriasErroAlert(alerta.codigo, alerta.anexo, alerta.campo, alerta.linha, coluna, linha, alerta.mensagem, alerta.quadro, alerta.tabela));
                    }
                }

                // dadosSubmissao is present only when the service returns submission data.
                // SubmeteID is the numeric id as text, and SubmeteData is formatted by
                // MainMod.DateTimeToDataAMD.
                if (response.dadosSubmissao != null)
                {
                    rs.SubmeteID = response.dadosSubmissao.idDeclaracao.ToString();
                    rs.SubmeteData = MainMod.DateTimeToDataAMD(response.dadosSubmissao.data, true);
                }
                // rs.Mes is copied only when the service flags the month as present; otherwise it
                // keeps its default.
                if (response.mesSpecified)
                {
                    rs.Mes = response.mes;
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // Same failure mapping as ValidarDeclaracao: -10000 for SOAP faults, -10001 for
                // everything else.
                rs.Codigo = -10000;
                rs.Mensagem = ex.Message;
            }
            catch (System.Net.WebException ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }
            catch (Exception ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }
            return rs;
        }

        /// <summary>
        /// Maps the situation filter to the single-character code sent as situacao. Any value not
        /// listed, including obrigTodasSit, yields an empty string; ConsultarDeclaracoes never
        /// calls this with obrigTodasSit.
        /// </summary>
        private string GetSitDeclaracaoFromEnum(obrigAcessorasSitDec situacao)
        {
            string ret = "";
            if (situacao == obrigAcessorasSitDec.obrigEmPreenchimento)
            { ret = "1"; }
            else if (situacao == obrigAcessorasSitDec.obrigComPrePreenchimento)
            { ret = "Z"; }
            else if (situacao == obrigAcessorasSitDec.obrigSubmetida)
            { ret = "2"; }
            else if (situacao == obrigAcessorasSitDec.obrigCerta)
            { ret = "3"; }
            else if (situacao == obrigAcessorasSitDec.obrigErrada)
            { ret = "4"; }
            else if (situacao == obrigAcessorasSitDec.obrigEmValidacaoCentral)
            { ret = "5"; }
            else if (situacao == obrigAcessorasSitDec.obrigPreSubmetida)
            { ret = "P"; }
            else if (situacao == obrigAcessorasSitDec.obrigErradaLocal)
            { ret = "6"; }
            else if (situacao == obrigAcessorasSitDec.obrigCertaLocal)
            { ret = "7"; }
            else if (situacao == obrigAcessorasSitDec.obrigRejeitada)
            { ret = "8"; }
            return ret;
        }
        /// <summary>
        /// Lists declarations filtered by model and, when given, by year, month, situation and
        /// taxpayer NIF. Each returned entry becomes a cObrigAcessoriasConsultaDecl in
        /// rs.mDeclaracoes, carrying its own error list.
        /// </summary>
        public cObrigAcessoriasResult ConsultarDeclaracoes(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, obrigAcessorasSitDec SitDec, string Ano, string Mes, string TOC_FiltroNIF)
        {
            SetServicePointManager();
            if (Emitente_Nif == null) { Emitente_Nif = ""; }
            if (Emitente_Pwd == null) { Emitente_Pwd = ""; }
            if (TOC_Nif == null) { TOC_Nif = ""; }
            if (TOC_Pwd == null) { TOC_Pwd = ""; }
            if (Ano == null) { Ano = ""; }
            if (Mes == null) { Mes = ""; }
            // ClientCertSN and ATCertSN are not normalized here.
            if (TOC_FiltroNIF == null) { TOC_FiltroNIF = ""; }


            string EndPoint = "";

            //OBTÉM os certificados a usar na submissão
            if (Testes)
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:718/oaatws/GestaoDeclarativaOAWebService/";
            }
            else
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:418/oaatws/GestaoDeclarativaOAWebService/";
            }
            X509Certificate2 X509ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, ATCertSN);
            X509Certificate2 X509ClientCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, ClientCertSN);

            GestaoDeclarativaOAWebServiceWse objWS = new GestaoDeclarativaOAWebServiceWse();
            objWS.Url = EndPoint;
            ChangeSoapHeader objPolicyChangeSOAPNodeValue;
            // When Emitente_Nif is empty, the header is built with empty emitter credentials, so
            // Emitente_Pwd is ignored and only the TOC credentials are sent. In both branches
            // false is passed where ValidarDeclaracao and SubmeterDeclaracao pass
            // TocPlenosPoderes, and the other operations below do the same.
            if (Emitente_Nif.Equals(""))
            {
                //foi fornecido o TOC_NIF como emitente (pedido pelo cliente)
                objPolicyChangeSOAPNodeValue = new ChangeSoapHeader(X509ATCert, "", "", TOC_Nif, TOC_Pwd, false, "");
            }
            else
            {
                objPolicyChangeSOAPNodeValue = new ChangeSoapHeader(X509ATCert, Emitente_Nif, Emitente_Pwd, TOC_Nif, TOC_Pwd, false, "");
            }
            Policy objPolicy = new Policy(objPolicyChangeSOAPNodeValue);
            objWS.SetPolicy(objPolicy);
            objWS.ClientCertificates.Add(X509ClientCert);
            objWS.Timeout = this.mRequestTimeout;
            cObrigAcessoriasResult rs = new cObrigAcessoriasResult();

            srObrigAcessorias.consultarDeclaracoesRequest req = new srObrigAcessorias.consultarDeclaracoesRequest();
            req.modelo = GetModeloFromTipoDec(TipoDec);
            if (Ano.Trim().Length > 0)
            {
                req.anoSpecified = true;
                req.ano = MainMod.drshort(Ano);
            }
            if (Mes.Trim().Length > 0)
            {
                req.mesSpecified = true;
                req.mes = MainMod.drshort(Mes);
            }
            // obrigTodasSit means no situation filter, so req.situacao is left unset.
            if (SitDec != obrigAcessorasSitDec.obrigTodasSit)
            {
                req.situacao = GetSitDeclaracaoFromEnum(SitDec);
            }
            // A non-blank TOC_FiltroNIF is converted by MainMod.drlong and sent as nifSP, with
            // nifSPSpecified so that the serializer writes it.
            if (TOC_FiltroNIF.Trim().Length > 0)
            {
                req.nifSPSpecified = true;
                req.nifSP = MainMod.drlong(TOC_FiltroNIF);
            }

            try
            {
                srObrigAcessorias.consultarDeclaracoesResponse response = objWS.consultarDeclaracoes(req);
                rs.Codigo = response.codigo;
                rs.Mensagem = response.mensagem;

                // A null declaracoes array adds no entries, but Codigo and Mensagem are still
                // returned.
                srObrigAcessorias.infoConsultaType[] infoType = response.declaracoes;

                if (infoType != null)
                {
                    for (int i = 0; i < infoType.Length; i++)
                    {
                        cObrigAcessoriasConsultaDecl info = new cObrigAcessoriasConsultaDecl();
                        // The id is always copied. The optional fields below are copied only when
                        // present or flagged as specified, and otherwise keep the defaults of
                        // cObrigAcessoriasConsultaDecl.
                        info.IdDeclaracao = infoType[i].idDeclaracao.ToString();

                        if (infoType[i].nomeFicheiro != null)
                        {
                            info.NomeFicheiro = infoType[i].nomeFicheiro;
                        }
                        if (infoType[i].anoSpecified)
                        {
                            info.Ano = infoType[i].ano.ToString();
                        }
                        if (infoType[i].mesSpecified)
                        {
                            info.Mes = infoType[i].mes.ToString();
                        }

                        // dataSubmissao and dataSituacao are converted without any presence check,
                        // unlike the other fields.
                        info.DataSubmissao = MainMod.DateTimeToDataAMD(infoType[i].dataSubmissao, true);

                        // situacao is an optional object; when present, its numeric code is stored
                        // as text together with its description.
                        if (infoType[i].situacao != null)
                        {
                            info.SitCodigo = infoType[i].situacao.codigo.ToString();
                            info.SitDesc = infoType[i].situacao.descricao;
                        }
                        info.SitData = MainMod.DateTimeToDataAMD(infoType[i].dataSituacao, true);

                        if (infoType[i].modoEntrega != null)
                        {
                            info.ModoEntrega = infoType[i].modoEntrega;
                        }

                        if (infoType[i].tamanhoFicheiro != null)
                        {
                            info.TamanhoFicheiro = infoType[i].tamanhoFicheiro;
                        }

                        if (infoType[i].nifCCSpecified)
                        {
                            info.NifCC = infoType[i].nifCC.ToString();
                        }
                        if (infoType[i].nomeCC != null)
                        {
                            info.NomeCC = infoType[i].nomeCC;
                        }

                        // Each declaration keeps its own errors (getErro of the listed declaration).
                        if (infoType[i].erros != null)
                        {
                            srObrigAcessorias.informacaoErrosType erroType = infoType[i].erros;
                            // rs.TemMaisErros is overwritten by each declaration that has errors,
                            // so after the loop it holds the flag of the last such declaration in
                            // list order. The error entries themselves go to info.mErros, not
                            // rs.mErros.
                            rs.TemMaisErros = erroType.temMaisErros;
                            for (int j = 0; j < erroType.erro.Length; j++)
                            {
                                srObrigAcessorias.informacaoErroOuAlerta erro = erroType.erro[j];
                                string coluna = "";
                                string linha = "";
                                if (erro.localizacao != null)
                                {
                                    coluna = erro.localizacao.coluna;
                                    linha = erro.localizacao.linha;
                                }
                                info.mErros.Add(new cObrigAcessoriasErroAlert(erro.codigo, erro.anexo, erro.campo, erro.linha, coluna, linha, erro.mensagem, erro.quadro, erro.tabela));
                            }
                        }

                        // Every returned declaration is added, in service order, whether or not
                        // its optional fields were present.
                        rs.mDeclaracoes.Add(info);
                    }
                }


            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // Same failure mapping as the other operations; entries added before a mid-loop
                // failure stay in rs.mDeclaracoes.
                rs.Codigo = -10000;
                rs.Mensagem = ex.Message;
            }
            catch (System.Net.WebException ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }
            catch (Exception ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }
            return rs;
        }

        /// <summary>
        /// Fetches the proof document for one declaration id and writes the returned PDF bytes to a
        /// new temporary file whose path goes into Entrega_Pag_TempFile.
        /// </summary>
        public cObrigAcessoriasResult ObterComprovativo(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string IDDeclaracao)
        {
            SetServicePointManager();
            if (Emitente_Nif == null) { Emitente_Nif = ""; }
            if (Emitente_Pwd == null) { Emitente_Pwd = ""; }
            if (TOC_Nif == null) { TOC_Nif = ""; }
            if (TOC_Pwd == null) { TOC_Pwd = ""; }
            if (IDDeclaracao == null) { IDDeclaracao = ""; }


            string EndPoint = "";

            //OBTÉM os certificados a usar na submissão
            if (Testes)
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:718/oaatws/GestaoDeclarativaOAWebService/";
            }
            else
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:418/oaatws/GestaoDeclarativaOAWebService/";
            }
            X509Certificate2 X509ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, ATCertSN);
            X509Certificate2 X509ClientCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, ClientCertSN);

            GestaoDeclarativaOAWebServiceWse objWS = new GestaoDeclarativaOAWebServiceWse();
            objWS.Url = EndPoint;
            ChangeSoapHeader objPolicyChangeSOAPNodeValue = new ChangeSoapHeader(X509ATCert, Emitente_Nif, Emitente_Pwd, TOC_Nif, TOC_Pwd, false, "");
            Policy objPolicy = new Policy(objPolicyChangeSOAPNodeValue);
            objWS.SetPolicy(objPolicy);
            objWS.ClientCertificates.Add(X509ClientCert);
            objWS.Timeout = this.mRequestTimeout;
            cObrigAcessoriasResult rs = new cObrigAcessoriasResult();

            srObrigAcessorias.obterComprovativoRequest req = new srObrigAcessorias.obterComprovativoRequest();
            req.modelo = GetModeloFromTipoDec(TipoDec);
            // MainMod.drlong runs outside the try block, so any exception from the conversion
            // reaches the caller.
            req.idDeclaracao = MainMod.drlong(IDDeclaracao);

            try
            {
                srObrigAcessorias.obterComprovativoResponse response = objWS.obterComprovativo(req);
                rs.Codigo = response.codigo;
                rs.Mensagem = response.mensagem;

                // A file is written only for a non-null, non-empty PDF; otherwise
                // Entrega_Pag_TempFile is not set here. This class never deletes the file, so the
                // caller owns it.
                if (response.pdf != null)
                {
                    if (response.pdf.Length > 0)
                    {
                        rs.Entrega_Pag_TempFile = getTempFileName();
                        // The write happens inside the try block. A disk failure therefore gives
                        // Codigo -10001, while Entrega_Pag_TempFile already holds the path it
                        // tried to write.
                        System.IO.File.WriteAllBytes(rs.Entrega_Pag_TempFile, response.pdf);
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                rs.Codigo = -10000;
                rs.Mensagem = ex.Message;
            }
            catch (System.Net.WebException ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }
            catch (Exception ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }

            return rs;
        }
        /// <summary>
        /// Fetches the payment reference for one declaration id: entity, reference, amount, NIF,
        /// period, deadline and an optional PDF, each copied only when the response carries it.
        /// </summary>
        public cObrigAcessoriasResult ObterRefPagamento(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string IDDeclaracao)
        {
            SetServicePointManager();
            if (Emitente_Nif == null) { Emitente_Nif = ""; }
            if (Emitente_Pwd == null) { Emitente_Pwd = ""; }
            if (TOC_Nif == null) { TOC_Nif = ""; }
            if (TOC_Pwd == null) { TOC_Pwd = ""; }
            if (IDDeclaracao == null) { IDDeclaracao = ""; }


            string EndPoint = "";

            //OBTÉM os certificados a usar na submissão
            if (Testes)
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:718/oaatws/GestaoDeclarativaOAWebService/";
            }
            else
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:418/oaatws/GestaoDeclarativaOAWebService/";
            }
            X509Certificate2 X509ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, ATCertSN);
            X509Certificate2 X509ClientCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, ClientCertSN);

            GestaoDeclarativaOAWebServiceWse objWS = new GestaoDeclarativaOAWebServiceWse();
            objWS.Url = EndPoint;
            ChangeSoapHeader objPolicyChangeSOAPNodeValue = new ChangeSoapHeader(X509ATCert, Emitente_Nif, Emitente_Pwd, TOC_Nif, TOC_Pwd, false, "");
            Policy objPolicy = new Policy(objPolicyChangeSOAPNodeValue);
            objWS.SetPolicy(objPolicy);
            objWS.ClientCertificates.Add(X509ClientCert);
            objWS.Timeout = this.mRequestTimeout;
            cObrigAcessoriasResult rs = new cObrigAcessoriasResult();

            srObrigAcessorias.obterReferenciaPagamentoRequest req = new srObrigAcessorias.obterReferenciaPagamentoRequest();
            req.modelo = GetModeloFromTipoDec(TipoDec);
            req.idDeclaracao = MainMod.drlong(IDDeclaracao);

            try
            {
                srObrigAcessorias.obterReferenciaPagamentoResponse response = objWS.obterReferenciaPagamento(req);
                rs.Codigo = response.codigo;
                rs.Mensagem = response.mensagem;

                if (response.dadosPagamento != null)
                {
                    // Entity and reference are numeric in the response and stored as text.
                    rs.DadosPag_Entidade = response.dadosPagamento.entidade.ToString();
                    rs.DadosPag_Referencia = response.dadosPagamento.referencia.ToString();
                    // The service amount is divided by 100.0, so a montante of 12345 becomes
                    // 123.45.
                    rs.DadosPag_Montante = Convert.ToDouble(response.dadosPagamento.montante) / 100.0;
                }
                // nif and dataLimite are guarded by their Specified flags, while periodo is
                // guarded by a null check because it is a reference type.
                if (response.nifSpecified)
                {
                    rs.DadosPag_NIF = response.nif.ToString();
                }
                if (response.periodo != null)
                {
                    rs.DadosPag_Periodo = response.periodo;
                }
                if (response.dataLimiteSpecified)
                {
                    rs.DadosPag_DataLimite = MainMod.DateTimeToDataAMD(response.dataLimite, true);
                }
                // Same temporary PDF handling as ObterComprovativo, written to the same
                // Entrega_Pag_TempFile result field.
                if (response.pdf != null)
                {
                    if (response.pdf.Length > 0)
                    {
                        rs.Entrega_Pag_TempFile = getTempFileName();
                        System.IO.File.WriteAllBytes(rs.Entrega_Pag_TempFile, response.pdf);
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                rs.Codigo = -10000;
                rs.Mensagem = ex.Message;
            }
            catch (System.Net.WebException ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }
            catch (Exception ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }

            return rs;
        }
        /// <summary>
        /// Fetches the error list of a stored declaration by id. Only errors are read; the
        /// response's alerts, if any, are not copied.
        /// </summary>
        public cObrigAcessoriasResult ObterErrosDeclaracao(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string IDDeclaracao)
        {
            SetServicePointManager();
            if (Emitente_Nif == null) { Emitente_Nif = ""; }
            if (Emitente_Pwd == null) { Emitente_Pwd = ""; }
            if (TOC_Nif == null) { TOC_Nif = ""; }
            // IDDeclaracao is not normalized here, unlike the two previous operations, and goes to
            // MainMod.drlong as received.
            if (TOC_Pwd == null) { TOC_Pwd = ""; }


            string EndPoint = "";

            //OBTÉM os certificados a usar na submissão
            if (Testes)
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:718/oaatws/GestaoDeclarativaOAWebService/";
            }
            else
            {
                EndPoint = "https://servicos.portaldasfinancas.gov.pt:418/oaatws/GestaoDeclarativaOAWebService/";
            }
            X509Certificate2 X509ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, ATCertSN);
            X509Certificate2 X509ClientCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, ClientCertSN);

            GestaoDeclarativaOAWebServiceWse objWS = new GestaoDeclarativaOAWebServiceWse();
            objWS.Url = EndPoint;
            ChangeSoapHeader objPolicyChangeSOAPNodeValue = new ChangeSoapHeader(X509ATCert, Emitente_Nif, Emitente_Pwd, TOC_Nif, TOC_Pwd, false, "");
            Policy objPolicy = new Policy(objPolicyChangeSOAPNodeValue);
            objWS.SetPolicy(objPolicy);
            objWS.ClientCertificates.Add(X509ClientCert);
            objWS.Timeout = this.mRequestTimeout;
            cObrigAcessoriasResult rs = new cObrigAcessoriasResult();

            srObrigAcessorias.obterErrosRequest req = new srObrigAcessorias.obterErrosRequest();
            req.modelo = GetModeloFromTipoDec(TipoDec);
            req.idDeclaracao = MainMod.drlong(IDDeclaracao);

            try
            {
                // The proxy method name differs from the request type name: obterErrosDeclaracao
                // takes an obterErrosRequest.
                srObrigAcessorias.obterErrosResponse response = objWS.obterErrosDeclaracao(req);
                rs.Codigo = response.codigo;
                rs.Mensagem = response.mensagem;
                if (response.erros != null)
                {
                    srObrigAcessorias.informacaoErrosType erroType = response.erros;
                    rs.TemMaisErros = erroType.temMaisErros;
                    for (int i = 0; i < erroType.erro.Length; i++)
                    {
                        srObrigAcessorias.informacaoErroOuAlerta erro = erroType.erro[i];
                        string coluna = "";
                        string linha = "";
                        if (erro.localizacao != null)
                        {
                            coluna = erro.localizacao.coluna;
                            linha = erro.localizacao.linha;
                        }
                        rs.mErros.Add(new cObrigAcessoriasErroAlert(erro.codigo, erro.anexo, erro.campo, erro.linha, coluna, linha, erro.mensagem, erro.quadro, erro.tabela));
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                rs.Codigo = -10000;
                rs.Mensagem = ex.Message;
            }
            catch (System.Net.WebException ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }
            catch (Exception ex)
            {
                rs.Codigo = -10001;
                rs.Mensagem = ex.Message;
            }

            return rs;
        }

        /// <summary>
        /// Builds a list of number:label entries for callers, each ending in a semicolon including
        /// the last, so splitting on ';' leaves a trailing empty item. The numbers are positions in
        /// this list, not the codes sent by GetSitDeclaracaoFromEnum: entry 4 is labelled Certa
        /// here, while obrigCerta is sent as "3".
        /// </summary>
        public string GetListaSitDeclaracao()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("0:Todas as Situações;");
            sb.Append("1:Em preenchimento;");
            sb.Append("2:Com pré-preenchimento;");
            sb.Append("3:Submetida;");
            sb.Append("4:Certa;");
            sb.Append("5:Errada;");
            sb.Append("6:Em Validação Central;");
            sb.Append("7:Pré-submetida;");
            sb.Append("8:Errada local;");
            sb.Append("9:Certa local;");
            sb.Append("10:Rejeitada;");

            return sb.ToString();
        }
        /// <summary>
        /// Six entries numbered 0 to 5, listed in the same order that GetModeloFromTipoDec checks
        /// the declaration types, with the same trailing-semicolon format.
        /// </summary>
        public string GetListaTipoDeclaracao()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("0:Declaração Mensal de Remunerações;");
            sb.Append("1:Modelo 30;");
            sb.Append("2:Modelo 04;");
            sb.Append("3:Modelo 10;");
            sb.Append("4:Modelo 39;");
            sb.Append("5:Modelo 25;");
            return sb.ToString();
        }
        private string getTempFileName()
        {
            // A new GUID makes each name unique, so repeated or concurrent calls do not overwrite
            // earlier PDFs. Path.GetTempPath already ends with a separator, and the format adds
            // another backslash before the GUID.
            return string.Format("{0}\\{1}.pdf", System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
        }
    }
}
