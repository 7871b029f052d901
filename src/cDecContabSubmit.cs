/*
 * Sends a tax declaration file to one of four remote SOAP services (corporate income return, IES,
 * periodic VAT, global monthly VAT) and turns the reply into one result object for a COM caller.
 * SubmitDeclaracao reads the file, replaces the process-wide server-certificate check, and looks
 * up two certificates in the current user's stores. It then picks the endpoint from the
 * declaration type and the test flag, builds a proxy with a WSE policy holding a ChangeSoapHeader,
 * attaches the client certificate and the shared timeout, and runs the operation chosen by
 * validaSubmete. Helpers flatten VAT alert and error lists and write returned documents to disk.
 * Exceptions thrown by the service calls come back as -10002 for SOAP faults and -10003 otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using CysaDex.srModelo22;
using CysaDex.srIES;
using CysaDex.srDecGlobIVA;
using Microsoft.Web.Services3.Design;
using System.Web.Services.Protocols;
using Ionic;
using Ionic.Zip;
using CysaDex.srDPIva_2021;


namespace CysaDex
{
    /// <summary>
    /// Exposed to COM with no generated class interface, so COM clients bind only through
    /// IcDecContabSubmit and receive events through cDecContabSubmit_Events; the fixed Guid is the
    /// identity they register against, so changing it breaks existing registrations.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(cDecContabSubmit_Events))]
    [Guid("0FB82BFA-C61A-4881-8897-753B13ED6EB9")]
    public class cDecContabSubmit : IcDecContabSubmit
    {
        #region Propriedades

        /// <summary>
        /// This value is in milliseconds, 120000 = 120 s, and is given to every service proxy. The
        /// property reads and writes it in seconds.
        /// </summary>
        private int mTimeout = 120000; // 2 minutos por default

        /// <summary>
        /// Seconds for callers, milliseconds inside. Setting 30 stores 30000, which every proxy in
        /// SubmitDeclaracao then gets as its Timeout.
        /// </summary>
        public int SendTimeOut
        {
            get
            {
                // Integer division drops any remainder, but the setter only ever stores whole
                // multiples of 1000, so the value reads back exactly: the default 120000 reads as
                // 120.
                return mTimeout / 1000;
            }

            // There is no range check. Zero or a negative value is stored as is. Above 2147483
            // seconds the product no longer fits in an int and wraps, unless the build enables
            // overflow checking.
            set
            {
                // The setter takes seconds and stores milliseconds.
                mTimeout = value * 1000;
            }
        }

        #endregion

        //*******************************************************************************
        // METODOS
        //*******************************************************************************
        #region Método SubmitDeclaracao

        public cDecContabSubmitResult SubmitDeclaracao(bool testes_SoJalridor, decContabTipoDec tipoDeclara, decContabTipoOp validaSubmete, string atCert_SN, string jalridorCert_SN, string sujPassNIF_Sub, string sujPassPwd, string tocNIF_Sub, string tocPWD, bool tocPlenosPoderes, string decFileName, string decFileVersion, bool submitAceitaAlertas, string idDeclaracao, double pagamento_MontantePagar, double pagamento_MontantePagoAnterior, string outFilePath, string pagaComo)
        {

            #region preparar dados

            // serve para garantir que não tentaremos fazer Trim() em algo que seja null... :|
            if (sujPassNIF_Sub == null) { sujPassNIF_Sub = ""; };
            // All four credentials go straight into the ChangeSoapHeader constructor in every
            // branch, so after these lines that constructor gets empty strings, never null.
            if (sujPassPwd == null) { sujPassPwd = ""; };
            if (tocNIF_Sub == null) { tocNIF_Sub = ""; };
            if (tocPWD == null) { tocPWD = ""; };

            // caso o path termine com "\", removo para não ficar "...\\..."
            if (outFilePath.EndsWith("\\")) { outFilePath = outFilePath.Substring(0, outFilePath.Length - 1); }

            // vai buscar os bytes do ficheiro XML da declaração;
            // transforma-os em "C#String"(BASE64) usando o "ToBase64String";
            byte[] xmlInBytes = System.IO.File.ReadAllBytes(decFileName);
            // The Base64 text is decoded back with Convert.FromBase64String in the income and IES
            // branches, so those requests carry exactly the bytes read here. For example, a file
            // holding the single byte '<' becomes "PA==" and then '<' again.
            string decBASE64 = Convert.ToBase64String(xmlInBytes);
            // Only the Base64 string stays live from here on. The VAT branches read decFileName
            // again from disk when they build their ZIP.
            xmlInBytes = null;

            // Preparar o retorno
            cDecContabSubmitResult returnObj = new cDecContabSubmitResult();

            // validar os certificados do servidor segundo a politica do sistema
            SetServicePointManager();
            #endregion

            #region obter certificados

            // Certificados:
            //      1º  Para validar a autenticidade do referencial de tempo enviado pelo portal das finanças
            //      2º  Para assinar os pedidos à AT
            X509Certificate2 cert_through_ws = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, atCert_SN);
            // The first lookup searches the current user's TrustedPeople store and this one
            // searches the current user's personal (My) store. A null result from either is turned
            // into an early error return just below, before any network call.
            X509Certificate2 cert_in_elsifws = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, jalridorCert_SN);
            #endregion

            #region verificar certificados obtidos

            // validação dos certificados...

            if (cert_through_ws == null)
            {
                // The return happens before any endpoint is chosen, so only BaseErrorCode and
                // BaseErrorDesc are set and every other result field keeps its default.
                returnObj.BaseErrorCode = -10000;
                returnObj.BaseErrorDesc = "A chave pública do portal das finanças não foi encontrada no sistema.\r\n" + "Verifique a instalação/actualização e tente novamente.";
                return returnObj;

            }

            // Checked after the portal key, so when both certificates are missing the caller sees
            // only -10000.
            if (cert_in_elsifws == null)
            {
                // -10001 marks the missing client certificate, the one whose private key signs the
                // TLS connection for every service.
                returnObj.BaseErrorCode = -10001;
                returnObj.BaseErrorDesc = "O certificado da Jalridor não foi encontrado no sistema.\r\n" + "Verifique a instalação/actualização e tente novamente.";
                return returnObj;
            }

            #endregion


            //url do end-point

            //seleção do URL mediante os parametros
            string url_HTTPS = "";
            // Declaração modelo 22
            if (tipoDeclara == decContabTipoDec.decModelo22)
            {
                // The test flag only switches the endpoint here. The income-return branch never
                // builds a log path, unlike the two VAT branches.
                if (testes_SoJalridor == true)
                {
                    //ambiente de testes
                    url_HTTPS = "https://servicos.portaldasfinancas.gov.pt:705/dm22ircws/SubmeterDeclaracaoIRCService";
                }
                else
                {
                    // ambiente de producao
                    url_HTTPS = "https://servicos.portaldasfinancas.gov.pt:405/dm22ircws/SubmeterDeclaracaoIRCService";
                }

                // envio pedido para serviço de declarações M22
                SubmeterDeclaracaoIRCServiceWse mod22DecSrv = new SubmeterDeclaracaoIRCServiceWse();

                // headers do certificado digital e dados para referencial de tempo
                Policy mod22Policy = new Policy();
                // The last argument is the log path. Here it is always empty, so this branch never
                // passes a log location to the header.
                mod22Policy.Assertions.Add(new ChangeSoapHeader(cert_through_ws, sujPassNIF_Sub, sujPassPwd, tocNIF_Sub, tocPWD, tocPlenosPoderes, ""));

                // especifico o uso de policy ... apenas isso!
                mod22DecSrv.SetPolicy(mod22Policy);

                //forço o uso da chave privida associada ao certificado
                mod22DecSrv.ClientCertificates.Add(cert_in_elsifws);

                // The Url is set after the policy and the certificate and before the call, so the
                // endpoint chosen above is the one contacted.
                mod22DecSrv.Url = url_HTTPS;
                // Milliseconds taken from mTimeout, for example 120000 unless SendTimeOut was
                // changed.
                mod22DecSrv.Timeout = mTimeout;

                //preencho -> envio
                try
                {
                    // Validação da declaração...
                    if (validaSubmete == decContabTipoOp.opValida)
                    {
                        // Any operation other than opValida or opSubmete matches neither branch,
                        // so no request is sent and the result keeps its defaults.
                        validarDeclaracaoIRCRequest mod22Val = new validarDeclaracaoIRCRequest();
                        // This instance is replaced by the service's return value two statements
                        // later. It only gives the variable a non-null start.
                        validarDeclaracaoIRCResponse mod22ValResp = new validarDeclaracaoIRCResponse();

                        mod22Val.declaracao = Convert.FromBase64String(decBASE64);
                        // The service expects the form number in front of the caller's version. A
                        // decFileVersion of "01" becomes "2201".
                        mod22Val.versaoDeclaracao = string.Format("22{0}", decFileVersion);

                        // enviar pedido para serviço de validação
                        mod22ValResp = mod22DecSrv.validarDeclaracao(mod22Val);

                        // receber resultado
                        returnObj.ResultCode = mod22ValResp.codigo;
                        returnObj.ResultMessage = mod22ValResp.mensagem;

                        // When alertas is present, its alerta array is walked without a null
                        // check. Each entry keeps annex, table, sub-table, line, field, code and
                        // message in that order.
                        if (mod22ValResp.alertas != null)
                        {
                            returnObj.AlertasTemMais = mod22ValResp.alertas.temMaisAlertas;
                            for (int i = 0; i < mod22ValResp.alertas.alerta.Length; i++)
                            {
                                srModelo22.informacaoErroOuAlerta alert = mod22ValResp.alertas.alerta[i];
                                returnObj.AddAlerta(new cDecContabSubmitAlertasErros(alert.anexo, alert.quadro, alert.tabela, alert.linha, alert.campo, alert.codigo, alert.mensagem));
                            }
                        }
                        // Errors go into a list of their own, apart from the alerts. ErrosTemMais
                        // carries the service's flag saying that more errors exist than the ones
                        // returned.
                        if (mod22ValResp.erros != null)
                        {
                            returnObj.ErrosTemMais = mod22ValResp.erros.temMaisErros;
                            for (int i = 0; i < mod22ValResp.erros.erro.Length; i++)
                            {
                                srModelo22.informacaoErroOuAlerta erro = mod22ValResp.erros.erro[i];
                                returnObj.AddErro(new cDecContabSubmitAlertasErros(erro.anexo, erro.quadro, erro.tabela, erro.linha, erro.campo, erro.codigo, erro.mensagem));
                            }
                        }
                    }
                    // submissao da declaração
                    else if (validaSubmete == decContabTipoOp.opSubmete)
                    {
                        // The submit path repeats the validation mapping and then also copies the
                        // submission and payment data that only a submission returns.
                        submeterDeclaracaoIRCRequest mod22Val = new submeterDeclaracaoIRCRequest();
                        submeterDeclaracaoIRCResponse mod22ValResp = new submeterDeclaracaoIRCResponse();

                        mod22Val.declaracao = Convert.FromBase64String(decBASE64);
                        mod22Val.versaoDeclaracao = string.Format("22{0}", decFileVersion);

                        // enviar pedido para serviço de validação
                        mod22ValResp = mod22DecSrv.submeterDeclaracao(mod22Val);

                        // receber resultado
                        returnObj.ResultCode = mod22ValResp.codigo;
                        returnObj.ResultMessage = mod22ValResp.mensagem;

                        if (mod22ValResp.alertas != null)
                        {
                            returnObj.AlertasTemMais = mod22ValResp.alertas.temMaisAlertas;
                            for (int i = 0; i < mod22ValResp.alertas.alerta.Length; i++)
                            {
                                srModelo22.informacaoErroOuAlerta alert = mod22ValResp.alertas.alerta[i];
                                returnObj.AddAlerta(new cDecContabSubmitAlertasErros(alert.anexo, alert.quadro, alert.tabela, alert.linha, alert.campo, alert.codigo, alert.mensagem));
                            }
                        }
                        if (mod22ValResp.erros != null)
                        {
                            returnObj.ErrosTemMais = mod22ValResp.erros.temMaisErros;
                            for (int i = 0; i < mod22ValResp.erros.erro.Length; i++)
                            {
                                srModelo22.informacaoErroOuAlerta erro = mod22ValResp.erros.erro[i];
                                returnObj.AddErro(new cDecContabSubmitAlertasErros(erro.anexo, erro.quadro, erro.tabela, erro.linha, erro.campo, erro.codigo, erro.mensagem));
                            }
                        }

                        // dadosSubmissao is only there when the submission was accepted. Without
                        // it, SubmitDateTime, SubmitDeclID and SubmitPeriodo stay at their
                        // defaults.
                        if (mod22ValResp.dadosSubmissao != null)
                        {
                            returnObj.SubmitDateTime = mod22ValResp.dadosSubmissao.data;
                            returnObj.SubmitDeclID = mod22ValResp.dadosSubmissao.idDeclaracao.ToString();
                            returnObj.SubmitPeriodo = mod22ValResp.dadosSubmissao.ano.ToString();
                            if (mod22ValResp.dadosSubmissao.dadosPagamento != null)
                            {
                                returnObj.SubmitDadosPaga_Ref = mod22ValResp.dadosSubmissao.dadosPagamento.referencia;
                                // The service sends the amount in cents. Dividing by 100d (a
                                // double) keeps the fraction: 12345 becomes 123.45.
                                returnObj.SubmitDadosPaga_Valor = mod22ValResp.dadosSubmissao.dadosPagamento.importancia / 100d;
                            }
                        }
                        // Guarded again on its own, so the contributor list is read only when both
                        // the submission data and its contributor array exist.
                        if (mod22ValResp.dadosSubmissao != null && mod22ValResp.dadosSubmissao.contribuinte != null)
                        {
                            for (int i = 0; i < mod22ValResp.dadosSubmissao.contribuinte.Length; i++)
                            {
                                srModelo22.informacaoSubmissaoContribuinte contrib = mod22ValResp.dadosSubmissao.contribuinte[i];
                                // Each contributor becomes one entry that pairs the role name the
                                // service returns with the NIF turned into text.
                                returnObj.AddContrib(new cDecContabSubmitContrib(contrib.Actor, contrib.nif.ToString()));
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // A failed cast to SoapException throws into the catch below, which gives
                    // non-SOAP failures such as network errors -10003.
                    try
                    {
                        // "forçar" codificação de retorno
                        SoapException ServiceEx = (SoapException)ex;
                        // Starts as null so that a failure while reading Detail in the inner try
                        // falls back to the fault message below.
                        XmlNode NodoErro = null;
                        try
                        {
                            // If reading Detail throws, the empty catch leaves NodoErro null and
                            // the fault's Message is used instead.
                            NodoErro = ServiceEx.Detail;
                        }
                        catch (Exception exX)
                        {
                        }
                        // Both paths give the same code, -10002, to BaseErrorCode and ResultCode.
                        // They differ only in whether the text comes from the fault message or
                        // from the detail node's text.
                        if (NodoErro == null)
                        {
                            returnObj.BaseErrorCode = -10002;
                            returnObj.BaseErrorDesc = ServiceEx.Message;
                            returnObj.ResultCode = -10002;
                            returnObj.ResultMessage = ServiceEx.Message;
                        }
                        else
                        {
                            returnObj.BaseErrorCode = -10002;
                            returnObj.BaseErrorDesc = NodoErro.InnerText;
                            returnObj.ResultCode = -10002;
                            returnObj.ResultMessage = NodoErro.InnerText;
                        }
                    }
                    catch
                    {
                        // This is reached when ex is not a SoapException, for example a timeout or
                        // a connection failure. The exception's own message fills both
                        // descriptions.
                        returnObj.BaseErrorCode = -10003;
                        returnObj.BaseErrorDesc = ex.Message;
                        returnObj.ResultCode = -10003;
                        returnObj.ResultMessage = ex.Message;
                    }
                }
            }
            // Declaração de IES
            else if (tipoDeclara == decContabTipoDec.decIES)
            {
                // As in the income-return branch, the test flag only picks the endpoint, and the
                // header gets an empty log path.
                if (testes_SoJalridor == true)
                {
                    //ambiente de testes
                    url_HTTPS = "https://servicos.portaldasfinancas.gov.pt:707/iesws/SubmeterDeclaracaoIESService";
                }
                else
                {
                    // ambiente de producao
                    url_HTTPS = "https://servicos.portaldasfinancas.gov.pt:407/iesws/SubmeterDeclaracaoIESService";
                }

                // envio pedido para serviço de declarações IES/DA
                SubmeterDeclaracaoIESServiceWse iesDecSrv = new SubmeterDeclaracaoIESServiceWse();

                // headers do certificado digital e dados para referencial de tempo
                Policy iesPolicy = new Policy();
                // Same header arguments as the income-return branch. The services differ only in
                // endpoint, proxy type and request shape.
                iesPolicy.Assertions.Add(new ChangeSoapHeader(cert_through_ws, sujPassNIF_Sub, sujPassPwd, tocNIF_Sub, tocPWD, tocPlenosPoderes, ""));

                // especifico o uso de policy ... apenas isso!
                iesDecSrv.SetPolicy(iesPolicy);

                //forço o uso da chave privida associada ao certificado
                iesDecSrv.ClientCertificates.Add(cert_in_elsifws);

                iesDecSrv.Url = url_HTTPS;
                iesDecSrv.Timeout = mTimeout;

                //preencho -> envio
                try
                {
                    // Validação da declaração...
                    if (validaSubmete == decContabTipoOp.opValida)
                    {
                        validarDeclaracaoIESRequest iesVal = new validarDeclaracaoIESRequest();
                        validarDeclaracaoIESResponse iesValResp = new validarDeclaracaoIESResponse();

                        iesVal.declaracao = Convert.FromBase64String(decBASE64);
                        // Unlike the income return, the version is passed exactly as the caller
                        // gave it, with no prefix.
                        iesVal.versaoDeclaracao = decFileVersion;

                        // enviar pedido para serviço de validação
                        iesValResp = iesDecSrv.validarDeclaracao(iesVal);

                        // receber resultado
                        returnObj.ResultCode = iesValResp.codigo;
                        returnObj.ResultMessage = iesValResp.mensagem;

                        // IES replies carry no alert list here, so only errors are mapped.
                        if (iesValResp.erros != null)
                        {
                            returnObj.ErrosTemMais = iesValResp.erros.temMaisErros;
                            if (iesValResp.erros != null)
                            {
                                for (int i = 0; i < iesValResp.erros.erro.Length; i++)
                                {
                                    srIES.informacaoErro erro = iesValResp.erros.erro[i];
                                    // The quadro value fills both the table and sub-table
                                    // positions, and line and field are empty strings, because the
                                    // IES error type supplies only annex, table, code and message
                                    // to this mapping.
                                    returnObj.AddErro(new cDecContabSubmitAlertasErros(erro.anexo, erro.quadro, erro.quadro, "", "", erro.codigo, erro.mensagem));
                                }
                            }
                        }
                    }
                    // submissao da declaração
                    if (validaSubmete == decContabTipoOp.opSubmete)
                    {
                        // This is a separate if, not an else-if. It is still exclusive with
                        // validation, because validaSubmete holds only one value.
                        submeterDeclaracaoIESRequest iesSub = new submeterDeclaracaoIESRequest();
                        submeterDeclaracaoIESResponse iesSubResp = new submeterDeclaracaoIESResponse();

                        iesSub.declaracao = Convert.FromBase64String(decBASE64);
                        iesSub.versaoDeclaracao = decFileVersion;

                        // enviar pedido para serviço de validação
                        iesSubResp = iesDecSrv.submeterDeclaracao(iesSub);

                        // receber resultado
                        returnObj.ResultCode = iesSubResp.codigo;
                        returnObj.ResultMessage = iesSubResp.mensagem;

                        if (iesSubResp.erros != null)
                        {
                            returnObj.ErrosTemMais = iesSubResp.erros.temMaisErros;
                            if (iesSubResp.erros != null)
                            {
                                for (int i = 0; i < iesSubResp.erros.erro.Length; i++)
                                {
                                    srIES.informacaoErro erro = iesSubResp.erros.erro[i];
                                    returnObj.AddErro(new cDecContabSubmitAlertasErros(erro.anexo, erro.quadro, erro.quadro, "", "", erro.codigo, erro.mensagem));
                                }
                            }
                        }
                        if (iesSubResp.dadosSubmissao != null)
                        {
                            returnObj.SubmitDateTime = iesSubResp.dadosSubmissao.data;
                            returnObj.SubmitDeclID = iesSubResp.dadosSubmissao.idDeclaracao.ToString();
                            returnObj.SubmitPeriodo = iesSubResp.dadosSubmissao.ano.ToString();
                            if (iesSubResp.dadosSubmissao.dadosPagamento != null)
                            {
                                // Here the reference is converted with ToString, while the
                                // income-return branch assigns referencia directly.
                                returnObj.SubmitDadosPaga_Ref = iesSubResp.dadosSubmissao.dadosPagamento.referencia.ToString();
                                // Cents again: an importancia of 5000 gives 50.0.
                                returnObj.SubmitDadosPaga_Valor = iesSubResp.dadosSubmissao.dadosPagamento.importancia / 100d;
                            }
                        }

                        if (iesSubResp.dadosSubmissao != null && iesSubResp.dadosSubmissao.contribuinte != null)
                        {
                            for (int i = 0; i < iesSubResp.dadosSubmissao.contribuinte.Length; i++)
                            {
                                srIES.informacaoSubmissaoContribuinte contrib = iesSubResp.dadosSubmissao.contribuinte[i];
                                // Same contributor mapping as the income-return branch: the role
                                // name and the NIF as text.
                                returnObj.AddContrib(new cDecContabSubmitContrib(contrib.Actor, contrib.nif.ToString()));
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // "forçar" codificação de retorno
                        SoapException ServiceEx = (SoapException)ex;
                        // Detail is read without the inner guard used in the other branches. If
                        // this read throws, the outer catch reports -10003 with the original
                        // exception's message.
                        XmlNode NodoErro = ServiceEx.Detail;
                        returnObj.BaseErrorCode = -10002;
                        // The detail's text, or the fault's message when it has no detail.
                        returnObj.BaseErrorDesc = NodoErro != null ? NodoErro.InnerText : ServiceEx.Message;
                        returnObj.ResultCode = -10002;
                        // ResultMessage always keeps the fault's Message, while BaseErrorDesc
                        // prefers the detail text. The two can differ in this branch.
                        returnObj.ResultMessage = ServiceEx.Message;
                    }
                    catch
                    {
                        returnObj.BaseErrorCode = -10003;
                        returnObj.BaseErrorDesc = ex.Message;
                        returnObj.ResultCode = -10003;
                        returnObj.ResultMessage = ex.Message;
                    }
                }
                // Runs after the try/catch and only in the IES branch. It supplies a Portuguese
                // text for known codes when the service returned no message. Codes set by the
                // catch always come with a message, so this never overwrites them.
                if (returnObj.ResultMessage == null)
                {
                    // Example: a reply with codigo -4 and no mensagem ends with ResultMessage
                    // reporting a version mismatch and ResultCode still -4.
                    if (returnObj.ResultCode == -1)
                    {
                        returnObj.ResultMessage = "Nem todos os utilizadores estão identificados. Será apresentado no campo 1.2 a mensagem de erro que identificará qual o Actor em falta";
                    }
                    else if (returnObj.ResultCode == -2)
                    {
                        returnObj.ResultMessage = "Existem utilizadores autenticados que não pertencem aos dados do serviço. A mensagem de erro identificará qual o Actor autenticado a mais";
                    }
                    else if (returnObj.ResultCode == -3)
                    {
                        returnObj.ResultMessage = "O utilizador autenticado no Security Header não corresponde ao Contribuinte constante dos dados declarados";
                    }
                    else if (returnObj.ResultCode == -4)
                    {
                        returnObj.ResultMessage = "Parâmetro da versão da declaração é diferente da atual";
                    }
                    else if (returnObj.ResultCode == -5)
                    {
                        returnObj.ResultMessage = "Parâmetro da declaração não está preenchido ou está vazio";
                    }
                    else if (returnObj.ResultCode == -6)
                    {
                        returnObj.ResultMessage = "Existem dois Security Headers sem o atributo Actor definido";
                    }
                    else if (returnObj.ResultCode == -7)
                    {
                        returnObj.ResultMessage = "O Actor definido está repetido. Será apresentado no campo 1.2 a mensagem de erro com o Actor repetido";
                    }
                    else if (returnObj.ResultCode == -8)
                    {
                        returnObj.ResultMessage = "O Actor indicado não é conhecido. Será apresentado no campo 1.2 qual é o Actor erróneo";
                    }
                    else if (returnObj.ResultCode == -9)
                    {
                        returnObj.ResultMessage = "Versão do Header do pedido deve ser igual a 2";
                    }
                    else if (returnObj.ResultCode == -100)
                    {
                        // The negative codes from -100 on are declaration-level rejections, while
                        // -1 to -9 describe security-header and actor problems, as the texts show.
                        returnObj.ResultMessage = "A declaração submetida apresenta erros de preenchimento";
                    }
                    else if (returnObj.ResultCode == -101)
                    {
                        returnObj.ResultMessage = "O schema da declaração IES/DA entregue é inválido";
                    }
                    else if (returnObj.ResultCode == -102)
                    {
                        returnObj.ResultMessage = "Header do pedido inexistente ou vazio";
                    }
                    else if (returnObj.ResultCode == -103)
                    {
                        returnObj.ResultMessage = "O utilizador autenticado no Security Header não tem permissões para aceder a uma determinada operação";
                    }
                    else if (returnObj.ResultCode == 0)
                    {
                        // Code 0 is reported as a successful submission. A validation request that
                        // returns 0 without a message also gets this text.
                        returnObj.ResultMessage = "Declaração submetida com sucesso";
                    }
                    else if (returnObj.ResultCode == 99)
                    {
                        // A code outside this list leaves ResultMessage null.
                        returnObj.ResultMessage = "Erro interno";
                    };
                };
            }
            // Declaração periódica de IVA - DP
            else if (tipoDeclara == decContabTipoDec.decIVA)
            {
                // Stays empty in production. Only the test endpoint gets a log path for the
                // header.
                string logFilePath = "";
                if (testes_SoJalridor == true)
                {
                    //ambiente de testes
                    url_HTTPS = "https://servicos.portaldasfinancas.gov.pt:706/dpivaws/DeclaracaoPeriodicaIVAWebService";

                    // The log path is built from the declaration's folder and base name:
                    // "dir\abc.xml" gives "dir\abc_log_". The suffix is appended as is.
                    logFilePath = System.IO.Path.GetDirectoryName(decFileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(decFileName) + "_log_";
                }
                else
                {
                    // ambiente de producao
                    url_HTTPS = "https://servicos.portaldasfinancas.gov.pt:406/dpivaws/DeclaracaoPeriodicaIVAWebService";
                }

                // envio pedido para serviço de declarações periódicas de IVA
                DeclaracaoPeriodicaIVAWebServiceWse ivaDecSrv = new DeclaracaoPeriodicaIVAWebServiceWse();

                // headers do certificado digital e dados para referencial de tempo
                ChangeSoapHeader ivaDecsoapHeader = new ChangeSoapHeader(cert_through_ws, sujPassNIF_Sub, sujPassPwd, tocNIF_Sub, tocPWD, tocPlenosPoderes, logFilePath);

                // ver se DecFileName tem conteudo
                if (decFileName.Trim().Length > 0)
                {
                    //vou converter o ficheiro DEC para ZIP e enviar...
                    string zipDecFile = string.Format("{0}\\{1}.zip", System.IO.Path.GetDirectoryName(decFileName), System.IO.Path.GetFileNameWithoutExtension(decFileName));
                    // An older ZIP with the same name is removed first, so the archive saved below
                    // holds only this declaration.
                    if (System.IO.File.Exists(zipDecFile))
                    {
                        System.IO.File.Delete(zipDecFile);
                    }

                    // The ZIP sits next to the declaration with the same base name: "dir\abc.xml"
                    // produces "dir\abc.zip". It stays on disk after the call.
                    ZipFile decZipFile = new ZipFile(zipDecFile);
                    decZipFile.CompressionLevel = Ionic.Zlib.CompressionLevel.Level6;
                    decZipFile.CompressionMethod = CompressionMethod.Deflate;

                    // The entry is named after the original file name only, without its folder,
                    // and holds the bytes read fresh from disk.
                    decZipFile.AddEntry(System.IO.Path.GetFileName(decFileName), System.IO.File.ReadAllBytes(decFileName));
                    decZipFile.Save();

                    //guardo o nome do ficheiro ZIP para uso no header
                    ivaDecsoapHeader.DecFileName = zipDecFile;
                }

                // especifico o uso de policy a usar ... apenas ela!
                Policy ivaPolicy = new Policy();
                // Added only after DecFileName has been set, so the header handed to the proxy
                // already knows the ZIP path.
                ivaPolicy.Assertions.Add(ivaDecsoapHeader);
                ivaDecSrv.SetPolicy(ivaPolicy);

                //forço o uso da chave privida associada ao certificado
                ivaDecSrv.ClientCertificates.Add(cert_in_elsifws);

                ivaDecSrv.Url = url_HTTPS;
                ivaDecSrv.Timeout = mTimeout;

                //preencho -> envio
                try
                {
                    // Validação da declaração...
                    if (validaSubmete == decContabTipoOp.opValida)
                    {
                        validarDeclaracaoPeriodicaIVARequest mod22Val = new validarDeclaracaoPeriodicaIVARequest();
                        validarDeclaracaoPeriodicaIVAResponse mod22ValResp = new validarDeclaracaoPeriodicaIVAResponse();

                        // Only a one-byte array is put in the request body. The declaration's ZIP
                        // path was handed to the header object above.
                        mod22Val.declaracao = new byte[1];
                        mod22Val.versaoDeclaracao = decFileVersion;

                        // enviar pedido para serviço de validação
                        mod22ValResp = ivaDecSrv.validarDeclaracao(mod22Val);

                        // receber resultado
                        returnObj.ResultCode = mod22ValResp.codigo;
                        returnObj.ResultMessage = mod22ValResp.mensagem;

                        // Both helpers tolerate null lists, so a reply with no alerts or errors
                        // leaves those collections empty.
                        DPIVA_ProcessaAlertas(mod22ValResp.alertas, ref returnObj);
                        DPIVA_ProcessaErros(mod22ValResp.erros, ref returnObj);

                    }
                    // submissao da declaração
                    else if (validaSubmete == decContabTipoOp.opSubmete)
                    {
                        submeterDeclaracaoPeriodicaIVARequest mod22Val = new submeterDeclaracaoPeriodicaIVARequest();
                        submeterDeclaracaoPeriodicaIVAResponse mod22ValResp = new submeterDeclaracaoPeriodicaIVAResponse();

                        mod22Val.declaracao = new byte[1];
                        mod22Val.versaoDeclaracao = decFileVersion;
                        // When submitAceitaAlertas is false, the Specified flag is false and the
                        // field is left out of the request entirely, instead of being sent as
                        // false.
                        mod22Val.aceitaAlertasSpecified = submitAceitaAlertas;
                        if (submitAceitaAlertas)
                        {
                            mod22Val.aceitaAlertas = submitAceitaAlertas;
                        }

                        // enviar pedido para serviço de validação
                        mod22ValResp = ivaDecSrv.submeterDeclaracao(mod22Val);

                        // receber resultado
                        returnObj.ResultCode = mod22ValResp.codigo;
                        returnObj.ResultMessage = mod22ValResp.mensagem;

                        DPIVA_ProcessaAlertas(mod22ValResp.alertas, ref returnObj);
                        DPIVA_ProcessaErros(mod22ValResp.erros, ref returnObj);

                        if (mod22ValResp.dadosSubmissao != null)
                        {
                            // The period is year and period joined by a pipe: year 2000 and period
                            // "03" would give "2000|03".
                            returnObj.SubmitPeriodo = string.Format("{0}|{1}", mod22ValResp.dadosSubmissao.ano, mod22ValResp.dadosSubmissao.periodo);
                            returnObj.SubmitDeclID = mod22ValResp.dadosSubmissao.idDeclaracao.ToString();
                            returnObj.SubmitDateTime = mod22ValResp.dadosSubmissao.data;
                        }
                    }
                    else if (validaSubmete == decContabTipoOp.opComprovativoEstado)
                    {
                        obterComprovativoIVARequest mod22Val = new obterComprovativoIVARequest();
                        obterComprovativoIVAResponse mod22ValResp = new obterComprovativoIVAResponse();

                        // The caller passes the declaration id as a string, and MainMod.drlong
                        // converts it to the long the service wants.
                        mod22Val.idDeclaracao = MainMod.drlong(idDeclaracao);

                        // enviar pedido para serviço de validação
                        mod22ValResp = ivaDecSrv.obterComprovativo(mod22Val);

                        // receber resultado
                        returnObj.ResultCode = mod22ValResp.codigo;
                        returnObj.ResultMessage = mod22ValResp.mensagem;

                        // The proof document in the reply is written into outFilePath (any
                        // trailing backslash was already removed at the start). The caller gets
                        // back only the generated file name, or "" if the write failed.
                        returnObj.OutputFileName = SaveResponseFile(mod22ValResp.declaracao, outFilePath);
                    }
                    else if (validaSubmete == decContabTipoOp.opPaga)
                    {
                        pagamentoIVARequest mod22Val = new pagamentoIVARequest();
                        pagamentoIVAResponse mod22ValResp = new pagamentoIVAResponse();

                        mod22Val.idDeclaracao = MainMod.drlong(idDeclaracao);
                        mod22Val.metodoPagamento = pagaComo;
                        // Amounts go out in cents. A payment of 12.34 is multiplied to 1234 before
                        // MainMod.drlong converts it for the request.
                        mod22Val.montantePagar = MainMod.drlong(pagamento_MontantePagar * 100);
                        // A zero previous payment is not sent at all. Any other value, negative
                        // included, is flagged as present and sent in cents.
                        if (pagamento_MontantePagoAnterior != 0)
                        {
                            mod22Val.montantePagoAnteriorSpecified = true;
                            mod22Val.montantePagoAnterior = MainMod.drlong(pagamento_MontantePagoAnterior * 100);
                        }

                        // enviar pedido para serviço de validação
                        mod22ValResp = ivaDecSrv.pagamento(mod22Val);

                        // receber resultado
                        returnObj.ResultCode = mod22ValResp.codigo;
                        returnObj.ResultMessage = mod22ValResp.mensagem;

                        // The payment document is saved before the payment data is checked, so
                        // OutputFileName is set even when the early return below is taken.
                        returnObj.OutputFileName = SaveResponseFile(mod22ValResp.documento, outFilePath);

                        // A refused payment comes without dadosPagamento: the service's code and
                        // message stand.
                        if (mod22ValResp.dadosPagamento == null) { return returnObj; }
                        returnObj.SubmitDadosPaga_Ref = mod22ValResp.dadosPagamento.referencia;
                        // Each optional value is copied only when its Specified flag is true, so
                        // fields the service left out keep their defaults.
                        if (mod22ValResp.dadosPagamento.importanciaSpecified) { returnObj.SubmitDadosPaga_Valor = mod22ValResp.dadosPagamento.importancia / 100d; }
                        if (mod22ValResp.dadosPagamento.dataLimPagamentoSpecified) { returnObj.SubmitDadosPaga_DataLimitePag = mod22ValResp.dadosPagamento.dataLimPagamento; };
                        if (mod22ValResp.dadosPagamento.dataDebitoSpecified) { returnObj.SubmitDadosPaga_DataDebito = mod22ValResp.dadosPagamento.dataDebito; };
                    }
                }
                catch (Exception ex)
                {
                    // Three levels of catch. A SOAP header fault gives -10003, any other SOAP
                    // fault gives -10002, and anything that is not a SOAP exception also gives
                    // -10003.
                    try
                    {
                        try
                        {
                            // "forçar" codificação de retorno
                            SoapHeaderException ServiceHeaderEx = (SoapHeaderException)ex;
                            XmlNode NodoErro = ServiceHeaderEx.Detail;

                            returnObj.BaseErrorCode = -10003;
                            returnObj.ResultCode = -10003;
                            if (NodoErro != null)
                            {
                                // This branch reports the detail's InnerXml, markup included,
                                // where the other branches use InnerText.
                                returnObj.BaseErrorDesc = NodoErro.InnerXml;
                                returnObj.ResultMessage = NodoErro.InnerXml;
                            }
                            else
                            {
                                returnObj.BaseErrorDesc = ServiceHeaderEx.Message;
                                returnObj.ResultMessage = ServiceHeaderEx.Message;
                            }
                        }
                        catch
                        {
                            // "forçar" codificação de retorno
                            SoapException ServiceEx = (SoapException)ex;
                            // Reached only when ex is not a SoapHeaderException. If this cast also
                            // fails, control moves to the outermost catch.
                            XmlNode NodoErro = ServiceEx.Detail;
                            if (NodoErro != null)
                            {
                                returnObj.BaseErrorCode = -10002;
                                returnObj.BaseErrorDesc = NodoErro.InnerXml;
                                returnObj.ResultCode = -10002;
                                returnObj.ResultMessage = NodoErro.InnerXml;
                            }
                            else
                            {
                                returnObj.BaseErrorCode = -10002;
                                returnObj.BaseErrorDesc = ServiceEx.Message;
                                returnObj.ResultCode = -10002;
                                returnObj.ResultMessage = ServiceEx.Message;
                            }
                        }
                    }
                    catch
                    {
                        // Used for non-SOAP failures such as timeouts or refused connections.
                        returnObj.BaseErrorCode = -10003;
                        returnObj.BaseErrorDesc = ex.Message;
                        returnObj.ResultCode = -10003;
                        returnObj.ResultMessage = ex.Message;
                    }
                }
            }
            // De Contribuintes (no Regime geral de IVA) com periodicidade mensal
            else if (tipoDeclara == decContabTipoDec.decGlobalIva)
            {
                // As in the periodic VAT branch, a log path is built only for the test endpoint.
                string logFilePath = "";
                if (testes_SoJalridor == true)
                {
                    //ambiente de testes
                    url_HTTPS = "https://servicos.portaldasfinancas.gov.pt:706/dmgiva/DeclaracaoMensalGlobalIVAWebService";

                    logFilePath = System.IO.Path.GetDirectoryName(decFileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(decFileName) + "_log_";
                }
                else
                {
                    // ambiente de producao
                    url_HTTPS = "https://servicos.portaldasfinancas.gov.pt:406/dmgiva/DeclaracaoMensalGlobalIVAWebService";
                }

                // envio pedidos para serviço de declarações mensais globais de IVA
                DeclaracaoMensalGlobalIVAWebServiceWse ivaGlblDecSrv = new DeclaracaoMensalGlobalIVAWebServiceWse();

                // headers do certificado digital e dados para referencial de tempo
                Policy ivaGlblPolicy = new Policy();
                // Unlike the periodic VAT branch, no ZIP path is given to the header here, because
                // the compressed declaration travels in the request body instead.
                ivaGlblPolicy.Assertions.Add(new ChangeSoapHeader(cert_through_ws, sujPassNIF_Sub, sujPassPwd, tocNIF_Sub, tocPWD, tocPlenosPoderes, logFilePath));

                // especifico o uso de policy ... apenas isso!
                ivaGlblDecSrv.SetPolicy(ivaGlblPolicy);

                //forço o uso da chave privida associada ao certificado
                ivaGlblDecSrv.ClientCertificates.Add(cert_in_elsifws);

                ivaGlblDecSrv.Url = url_HTTPS;
                ivaGlblDecSrv.Timeout = mTimeout;

                // Only submission and status query are handled. opValida or opPaga matches
                // nothing, so no request is sent and the result keeps its defaults.
                try
                {
                    // submissao da declaração
                    if (validaSubmete == decContabTipoOp.opSubmete)
                    {
                        // comprime o ficheiro da declaração em ZIP
                        ZipFile zOut = new ZipFile();
                        zOut.CompressionLevel = Ionic.Zlib.CompressionLevel.Level6;
                        zOut.AddEntry(System.IO.Path.GetFileName(decFileName), System.IO.File.ReadAllBytes(decFileName));
                        zOut.CompressionMethod = CompressionMethod.Deflate;
                        MemoryStream decFileMS = new MemoryStream();
                        // The archive is saved into the stream and copied out with ToArray before
                        // the stream is closed. After Close the buffer cannot be read any more.
                        zOut.Save(decFileMS);
                        byte[] decFileMSBytes = decFileMS.ToArray();
                        decFileMS.Flush();
                        decFileMS.Close();
                        decFileMS.Dispose();

                        submeterDMGIVARequest mod22Val = new submeterDMGIVARequest();
                        submeterDMGIVAResponse mod22ValResp;

                        // The ZIP made above, with the file as it was read at the start.
                        mod22Val.declaracao = decFileMSBytes;
                        mod22Val.versaoDeclaracao = decFileVersion;

                        // enviar pedido para serviço de validação
                        mod22ValResp = ivaGlblDecSrv.submeterDeclaracao(mod22Val);

                        // receber resultado
                        returnObj.ResultCode = mod22ValResp.codigo;
                        returnObj.ResultMessage = mod22ValResp.mensagem;

                        DECGLOBIVA_ProcessaErros(mod22ValResp.erros, ref returnObj);

                        if (mod22ValResp.dadosSubmissao != null)
                        {
                            returnObj.SubmitDateTime = mod22ValResp.dadosSubmissao.data;
                            returnObj.SubmitDeclID = mod22ValResp.dadosSubmissao.idDeclaracao.ToString();
                            // The period is year and month joined by a slash, for example 2000 and
                            // 3 giving "2000/3".
                            returnObj.SubmitPeriodo = string.Format("{0}/{1}", mod22ValResp.dadosSubmissao.ano, mod22ValResp.dadosSubmissao.mes);

                            if (mod22ValResp.dadosSubmissao.contribuinte != null)
                            {
                                for (int i = 0; i < mod22ValResp.dadosSubmissao.contribuinte.Length; i++)
                                {
                                    returnObj.AddContrib(new cDecContabSubmitContrib(mod22ValResp.dadosSubmissao.contribuinte[i].actor, mod22ValResp.dadosSubmissao.contribuinte[i].nif.ToString()));
                                }
                            }
                            // The submission state string comes back as is. The same field is
                            // filled by the status query below.
                            returnObj.SubmitEstado = mod22ValResp.dadosSubmissao.estado;
                        }

                        // Here the payment data sits at the top level of the reply, not inside
                        // dadosSubmissao as in the IES and income-return branches.
                        if (mod22ValResp.dadosPagamento != null)
                        {
                            returnObj.SubmitDadosPaga_DataLimitePag  = mod22ValResp.dadosPagamento.dataLimitePagamento;
                            // Em cêntimos, como nos outros serviços.
                            returnObj.SubmitDadosPaga_Valor          = mod22ValResp.dadosPagamento.importancia / 100d;
                            returnObj.SubmitDadosPaga_Ref            = mod22ValResp.dadosPagamento.referencia;
                        }

                    }
                    else if (validaSubmete == decContabTipoOp.opComprovativoEstado)
                    {
                        consultarEstadoSubmissaoDMGIVARequest mod22Val = new consultarEstadoSubmissaoDMGIVARequest();
                        consultarEstadoSubmissaoDMGIVAResponse mod22ValResp;

                        // The id string from the caller is converted by MainMod.drlong, the same
                        // way as in the periodic VAT operations.
                        mod22Val.idDeclaracao = MainMod.drlong(idDeclaracao);

                        // enviar pedido para serviço de validação
                        mod22ValResp = ivaGlblDecSrv.consultarEstadoSubmissao(mod22Val);

                        // receber resultado
                        returnObj.ResultCode = mod22ValResp.codigo;
                        returnObj.ResultMessage = mod22ValResp.mensagem;

                        // A response without dadosSubmissao keeps the service's code and message.
                        if (mod22ValResp.dadosSubmissao != null) { returnObj.SubmitEstado = mod22ValResp.dadosSubmissao.estado; }
                        if (mod22ValResp.dadosSubmissao != null && mod22ValResp.dadosSubmissao.contribuinte != null)
                        {
                            for (int i = 0; i < mod22ValResp.dadosSubmissao.contribuinte.Length; i++)
                            {
                                returnObj.AddContrib(new cDecContabSubmitContrib(mod22ValResp.dadosSubmissao.contribuinte[i].actor, mod22ValResp.dadosSubmissao.contribuinte[i].nif.ToString()));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Non-SOAP exceptions get -10003 in the catch below.
                    try
                    {
                        // "forçar" codificação de retorno
                        SoapException ServiceEx = (SoapException)ex;
                        // Same fallback as in the income-return branch. A failed read of Detail
                        // leaves this null, and the fault's Message is used.
                        XmlNode NodoErro = null;
                        try
                        {
                            NodoErro = ServiceEx.Detail;
                        }
                        catch (Exception exX)
                        {
                        }
                        if (NodoErro == null)
                        {
                            returnObj.BaseErrorCode = -10002;
                            returnObj.BaseErrorDesc = ServiceEx.Message;
                            returnObj.ResultCode = -10002;
                            returnObj.ResultMessage = ServiceEx.Message;
                        }
                        else
                        {
                            returnObj.BaseErrorCode = -10002;
                            returnObj.BaseErrorDesc = NodoErro.InnerText;
                            returnObj.ResultCode = -10002;
                            returnObj.ResultMessage = NodoErro.InnerText;
                        }
                    }
                    catch
                    {
                        returnObj.BaseErrorCode = -10003;
                        returnObj.BaseErrorDesc = ex.Message;
                        returnObj.ResultCode = -10003;
                        returnObj.ResultMessage = ex.Message;
                    }
                }
            }
            //Retorno do método SubmitDeclaracao - retorna o objecto que contém os dados de retorno dos web-services
            return returnObj;
        }

        #endregion


        //******************************************************************************
        // ERROS CRIADOS POR Certificados INVÁLIDOS,..., POR NÃO PASSARAM NA POLÍTICA
        //******************************************************************************
        #region RejeitarCertificadosInvalidos
        private void SetServicePointManager()
        {
            // ServicePointManager.ServerCertificateValidationCallback is a static, process-wide
            // setting. Each call replaces it, and it applies to every HTTPS connection the process
            // makes afterwards, not only to these services.
            ServicePointManager.ServerCertificateValidationCallback =
                new RemoteCertificateValidationCallback(AcceptValidCertificates);
        }
        /// <summary>
        /// Static so that the delegate holds no reference to an instance. The callback decides only
        /// from the policy errors the runtime has already computed.
        /// </summary>
        private static bool AcceptValidCertificates(object sender, System.Security.Cryptography.X509Certificates.X509Certificate
            certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // A server certificate is accepted only when the runtime found no name mismatch, chain
            // problem or missing certificate. Any single error fails the TLS handshake, and that
            // failure reaches the callers' catch blocks as a non-SOAP exception (-10003).
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        #endregion

        //*********************************************************
        // Processa os RETORNOS (ALERTAS, ERROS,..) DPIVA
        //*********************************************************
        #region DPIVA_ProcessaAlertas

        private void DPIVA_ProcessaAlertas(srDPIva_2021.informacaoAlertas retInfoAlertas, ref cDecContabSubmitResult returnObj)
        {
            // A null list, or a null array inside it, adds nothing and leaves AlertasTemMais
            // untouched. Null entries inside the array are skipped one by one.
            if (retInfoAlertas != null)
            {
                if (retInfoAlertas.alerta != null)
                {
                    //anexo, quadro, tabela, linha, campo, numero, alerta
                    for (int i = 0; i < retInfoAlertas.alerta.Length; i++)
                    {
                        srDPIva_2021.informacaoErroOuAlerta info = retInfoAlertas.alerta[i];
                        if (info != null)
                        {
                            returnObj.AddAlerta(new cDecContabSubmitAlertasErros(info.anexo, info.quadro, info.tabela, info.linha, info.campo, info.codigo, info.mensagem));
                        }
                    }
                    // The flag is copied after the loop, and only when the array exists.
                    returnObj.AlertasTemMais = retInfoAlertas.temMaisAlertas;
                }
            }
        }

        #endregion

        #region DPIVA_ProcessaErros

        /// <summary>
        /// Despite the parameter name, this receives the error list and fills the error collection.
        /// It null-checks the same way as the alert helper.
        /// </summary>
        private void DPIVA_ProcessaErros(srDPIva_2021.informacaoErros retInfoAlertas, ref cDecContabSubmitResult returnObj)
        {
            // Declared outside the loop and reassigned for each element. A null element is skipped
            // without adding anything.
            srDPIva_2021.informacaoErroOuAlerta info = null;
            if (retInfoAlertas != null)
            {
                if (retInfoAlertas.erro != null)
                {
                    //anexo, quadro, tabela, linha, campo, numero, alerta
                    for (int i = 0; i < retInfoAlertas.erro.Length; i++)
                    {
                        info = retInfoAlertas.erro[i];
                        if (info != null)
                        {
                            returnObj.AddErro(new cDecContabSubmitAlertasErros(info.anexo, info.quadro, info.tabela, info.linha, info.campo, info.codigo, info.mensagem));
                        }
                    }
                    // ErrosTemMais is set only when the erro array exists. With a null list or
                    // array it keeps whatever value it already had.
                    returnObj.ErrosTemMais = retInfoAlertas.temMaisErros;
                }
            }
        }

        #endregion

        #region DECGLOBIVA_ProcessaErros

        /// <summary>
        /// Maps the global VAT error type, which has no annex field. The annex position is
        /// therefore always filled with the literal "Rosto".
        /// </summary>
        private void DECGLOBIVA_ProcessaErros(srDecGlobIVA.informacaoErros erros, ref cDecContabSubmitResult returnObj)
        {
            if (erros != null)
            {
                // Only the list itself is null-checked here. The erro array is walked directly,
                // unlike the DP IVA helpers that also check the array.
                for (int i = 0; i < erros.erro.Length; i++)
                {
                    // informacaoErro "copia do" informacaoErroOuAlerta - falta o campo
                    srDecGlobIVA.informacaoErro erro = erros.erro[i];

                    if (erro != null)
                    {
                        returnObj.AddErro(new cDecContabSubmitAlertasErros("Rosto", erro.quadro, erro.tabela, erro.linha, erro.campo, erro.codigo, erro.mensagem));
                    }
                }
                // The more-errors flag is copied whenever the list exists, even when it held no
                // entries.
                returnObj.ErrosTemMais = erros.temMaisErros;
            }
        }

        #endregion

        #region Gravação do ficheiro retornado por alguns webservices da DP IVA (comprovativo e DUC)
        /// <summary>
        /// Writes the bytes under a random name inside Path and returns only that bare name, not
        /// the full path. The caller has to join it with the folder to open the file.
        /// </summary>
        private string SaveResponseFile(byte[] bFile, string Path)
        {
            // A new GUID with its hyphens removed gives 32 hexadecimal characters, with no
            // extension, so two calls do not produce the same name.
            string encrFileName = System.Guid.NewGuid().ToString().Replace("-", "");
            string fullName = string.Format("{0}\\{1}", Path, encrFileName);
            try
            {
                // WriteAllBytes creates the file, or overwrites one of the same name. A null byte
                // array, a missing folder or an access failure throws, and the exception is caught
                // below.
                System.IO.File.WriteAllBytes(fullName, bFile);
                return encrFileName;
            }
            catch (Exception)
            {
                // Any failure is turned into an empty string, so callers check OutputFileName for
                // "" instead of catching an exception.
                return ("");
            }
        }
        #endregion

    }
}
