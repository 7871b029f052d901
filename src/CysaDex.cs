/*
 * Declares the COM automation contracts of the CysaDex library as IDispatch-only interfaces, each
 * pinned by a fixed interface GUID and explicit DispIds, so late-bound clients bind to members by
 * dispatch number rather than by vtable slot. Operation interfaces return result objects typed as
 * concrete classes, and those results expose their lists as a read-only count paired with an index
 * getter rather than as collections. Some interfaces collect rows or lines through add-style
 * methods, because their registering calls take only scalar arguments. Changing a GUID or
 * renumbering a DispId breaks clients already bound to the old values.
 */
namespace CysaDex
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid fixes this interface's IID for registration. InterfaceIsIDispatch exposes the
    /// interface only through IDispatch, so callers resolve members by name lookup or by cached
    /// DispIds, and the C# declaration order has no effect on binding.
    /// </summary>
    [System.Runtime.InteropServices.Guid("B1BBE8B2-9E25-41AA-B9E8-A6910312989F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITaxFreeReturn {
        /// <summary>
        /// DispIds here run from 1 to 8 with no gaps. A new member needs an unused number, because
        /// reusing one would send existing late-bound calls to a different member.
        /// </summary>
        [DispId(1)] double Reembolso_Valor { get; set; }
        [DispId(2)] string RetCode { get; set; }
        /// <summary>
        /// DateTime crosses IDispatch as an OLE Automation date (VT_DATE). That format carries no
        /// DateTimeKind, so a client cannot tell whether the value is local time or UTC.
        /// </summary>
        [DispId(3)] System.DateTime RetDatetime { get; set; }
        [DispId(4)] string RetDescription { get; set; }
        [DispId(5)] int Search_ResultCount { get; set; }
        [DispId(6)] string Submit_QRCodeContent { get; set; }
        [DispId(7)] string Submit_TaxFreeCommCode { get; set; }
        /// <summary>
        /// A bool is marshaled as VARIANT_BOOL, so automation clients see true as -1 and false as
        /// 0.
        /// </summary>
        [DispId(8)] bool RetOk { get; set; }
    }

    [System.Runtime.InteropServices.Guid("92051F87-192F-45DC-9AD2-E3C247C4EC3F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITaxFreeQueryReturn {
        [DispId(1)] string Cli_DataNasce { get; set; }
        [DispId(2)] string Cli_DocId_Numero { get; set; }
        [DispId(3)] string Cli_DocId_PaisEmissor { get; set; }
        /// <summary>
        /// Enum-typed members reach late-bound clients as their underlying integer. Renumbering the
        /// enum therefore changes what existing clients send and read, even when this interface
        /// itself is unchanged.
        /// </summary>
        [DispId(4)] taxFreeTipoDocumento Cli_DocId_Tipo { get; set; }
        [DispId(5)] string Cli_NIF_PT { get; set; }
        [DispId(6)] string Cli_Nome { get; set; }
        [DispId(7)] string Cli_PaisResidencia { get; set; }
        [DispId(8)] string Empresa_DesignaComercial { get; set; }
        [DispId(9)] string Empresa_NIF { get; set; }
        /// <summary>
        /// Invoices are not exposed as a collection. A client reads the read-only Fact_NumFac count
        /// and then fetches each invoice through Fact_GetFactura by index.
        /// </summary>
        [DispId(10)] TaxFreeFactura Fact_GetFactura(int index);
        [DispId(11)] int Fact_NumFac { get; }
        [DispId(12)] string QRCodeContent { get; set; }
        [DispId(13)] string Reembolso_Intermediario_Autoriza { get; set; }
        [DispId(14)] string Reembolso_Intermediario_NIF { get; set; }
        [DispId(15)] double Reembolso_IvaLiquidado { get; set; }
        [DispId(16)] double Reembolso_TotalGarantia { get; set; }
        [DispId(17)] System.DateTime RegDatetime { get; set; }
        [DispId(18)] string RetCode { get; set; }
        [DispId(19)] string RetDescription { get; set; }
        [DispId(20)] string TaxFreeComIdentifier { get; set; }
        [DispId(21)] string TaxFreeCommCodeAnterior { get; set; }
    }

    [System.Runtime.InteropServices.Guid("7C5354B6-F118-426F-876F-61735CE9ADEF")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITaxFreeFactura {
        /// <summary>
        /// Lines are added one at a time and read back through getLinhasCount and getLinhaFactura.
        /// The five parameters line up by name with the five Pro_ properties of ILinhaFactura.
        /// </summary>
        [DispId(1)] void AddLinhaToFactura(string iClasseProduto, string iDescricaoProduto, double iQuantidade, double iValSujeitoIVA, string iListaNumSerie);
        [DispId(2)] string ATCud { get; set; }
        [DispId(3)] string Data { get; set; }
        [DispId(4)] double Doc_Total { get; set; }
        [DispId(5)] LinhaFactura getLinhaFactura(int index);
        [DispId(6)] int getLinhasCount();
        [DispId(7)] string HashTerm { get; set; }
        /// <summary>
        /// Four fixed rate and value property pairs hold the VAT breakdown instead of a list. A
        /// fifth pair would need new properties with new DispIds.
        /// </summary>
        [DispId(8)] double Iva1_Taxa { get; set; }
        [DispId(9)] double Iva1_Val { get; set; }
        [DispId(10)] double Iva2_Taxa { get; set; }
        [DispId(11)] double Iva2_Val { get; set; }
        [DispId(12)] double Iva3_Taxa { get; set; }
        [DispId(13)] double Iva3_Val { get; set; }
        [DispId(14)] double Iva4_Taxa { get; set; }
        [DispId(15)] double Iva4_Val { get; set; }
        [DispId(16)] double Montante_Restituir { get; set; }
        [DispId(17)] string Numero { get; set; }
        [DispId(18)] string SAFT_TipoDoc { get; set; }
    }

    [System.Runtime.InteropServices.Guid("AC671272-316D-414A-BCC2-00967D13E02C")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILinhaFactura {
        [DispId(1)] string Pro_Classe { get; set; }
        [DispId(2)] string Pro_Descricao { get; set; }
        [DispId(3)] string Pro_ListaNumSerie { get; set; }
        [DispId(4)] double Pro_Quantidade { get; set; }
        [DispId(5)] double Pro_ValSujeitoIVA { get; set; }
    }

    [System.Runtime.InteropServices.Guid("61D03A24-3CA5-44A2-9958-9B842935353D")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICAT_Sr {
        /// <summary>
        /// None of the registering methods below takes summary rows as a parameter. Summary rows
        /// enter this interface only through addResumoIva and ResIVA_2022_Add, so they are carried
        /// on the object between calls.
        /// </summary>
        [DispId(1)] void addResumoIva(double Incidencia, double ValorIva, string TaxType, string TaxCountryRegion, double TaxPercentage, string TaxExemptionReason, string OrderReferences);
        /// <summary>
        /// Each registering, series and agreement operation takes Testes first and the two
        /// certificate serial numbers next. All of them except RegistaDocTransp2023 return
        /// CAtReturn_Sr, whose Code, Description and list accessors carry the outcome.
        /// </summary>
        [DispId(2)] CAtReturn_Sr RegisterInvoice(bool Testes, string ClientCertSN, string ATCertSN, string UtilizadorApp, string PasswordServico, string InvoiceStatus, string TipoDocSaft, string TipoMov, string NumDoc, string DataDoc, string NifEmitente, string NifConsumidor, double TotalDoc, string PaisConsumidor, string CAE);
        [DispId(3)] void Reset();
        [DispId(4)] void SetRequestTimeOut(int Timeout);
        /// <summary>
        /// The parameter list matches RegisterInvoice with TipoMov dropped and NumDocAT in place of
        /// NumDoc. Because it has its own DispId, clients bound to DispId 2 keep the older argument
        /// list.
        /// </summary>
        [DispId(5)] CAtReturn_Sr RegisterInvoice_new(bool Testes, string ClientCertSN, string ATCertSN, string UtilizadorApp, string PasswordServico, string InvoiceStatus, string TipoDocSaft, string NumDocAT, string DataDoc, string NifEmitente, string NifConsumidor, double TotalDoc, string PaisConsumidor, string CAE);
        [DispId(6)] CAtReturn_Sr RegistarSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, int NumIni, string DataPrevistaInicio, int NumCertSoftware, string MeioProcessamento, bool DocFormacao, bool DocRecuperacao);
        [DispId(7)] CAtReturn_Sr AnularSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string Motivo, bool DeclaracaoNaoEmissao);
        [DispId(8)] CAtReturn_Sr ConsultarSeries(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoSerie, string ClasseDoc, string TipoMovClassifica, string CodValidacaoSerie, string DataIni, string DataFim, string EstadoSerie);
        [DispId(9)] CAtReturn_Sr FinalizarSerie(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string UltDocEmitido, string Justificacao);
        /// <summary>
        /// Dates such as DataDoc, DataEstadoDoc and DataSysDoc are passed as strings, so no VT_DATE
        /// conversion applies to them. The flags AutoFact, IVACaixa and DocSemPapel are ints rather
        /// than bools.
        /// </summary>
        [DispId(10)] CAtReturn_Sr RegisterDoc_2022(bool Testes, string ClientCertSN, string ATCertSN, string NumCertSoftAT, string NifEmitente, string UserEmitente, string PwdEmitente, string AppLastSaftVersao, string SAFT_Estabelecimento, string NumDocAT, string ATCUD, string DataDoc, string TipoDocAT, int AutoFact, string NifTerceiro, string PaisTerceiro, string EstadoDoc, string DataEstadoDoc, string HashNotaCert, int IVACaixa, int DocSemPapel, string CAE, string DataSysDoc, double TaxPayable_ValIVA_IS, double NetTotal_ValorLiq, double TotalDoc_GrossTotal, string WithholdingTax_TipoRetencao, double WithholdingTax_Amount);
        /// <summary>
        /// The first twenty parameters repeat RegisterDoc_2022 in the same order, ending at
        /// IVACaixa. A client can reuse the same argument prefix for both calls.
        /// </summary>
        [DispId(11)] CAtReturn_Sr ChangeDoc_2022(bool Testes, string ClientCertSN, string ATCertSN, string NumCertSoftAT, string NifEmitente, string UserEmitente, string PwdEmitente, string AppLastSaftVersao, string SAFT_Estabelecimento, string NumDocAT, string ATCUD, string DataDoc, string TipoDocAT, int AutoFact, string NifTerceiro, string PaisTerceiro, string EstadoDoc, string DataEstadoDoc, string HashNotaCert, int IVACaixa);
        /// <summary>
        /// Returns an int, and ResIVA_2022_GetResIva and ResIVA_2022_Remove both address rows by an
        /// int position, with ResIVA_2022_GetCount giving the number of rows. Most of its
        /// parameters share names with properties of IDocsResumoIva, the type that the getter
        /// returns.
        /// </summary>
        [DispId(12)] int ResIVA_2022_Add(string iIvaTabela, double iIncidencia, double iValorIva, string iTaxType, string iTaxCountryRegion, string iTaxCode, double iTaxPercentage, string iTaxExemptionReason, string iDebitCreditIndicator, string iTaxPointDate, double iRecibo_DescontoPP);
        [DispId(13)] DocsResumoIva ResIVA_2022_GetResIva(int posResIva);
        [DispId(14)] void ResIVA_2022_Remove(int posRecIva);
        [DispId(15)] int ResIVA_2022_GetCount();
        [DispId(16)] CAtReturn_Sr RegistarSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string AutoFT_NIF, string AutoFT_Pais, string AutoFT_Nome, string AutoFT_TipoAcordo, int NumIni, string DataPrevistaInicio, int NumCertSoftware);
        [DispId(17)] CAtReturn_Sr ConsultarSeriesAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string DataIni, string DataFim, string EstadoSerie, string AutoFT_NIF, string AutoFT_TipoAcordo);
        [DispId(18)] CAtReturn_Sr AnularSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string Motivo, bool DeclaracaoNaoEmissao, string AutoFT_NIF, string AutoFT_TipoAcordo);
        [DispId(19)] CAtReturn_Sr FinalizarSerieAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string Serie, string TipoMovClassifica, string CodValidacaoSerie, string UltDocEmitido, string Justificacao, string AutoFT_NIF, string AutoFT_TipoAcordo);
        [DispId(20)] CAtReturn_Sr ConsultarAcordosAutoFT(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string DataIni, string DataFim, string AutoFT_NIF, string AutoFT_TipoAcordo);
        [DispId(21)] CAtReturn_Sr AnulaComDoc_2022(bool Testes, string ClientCertSN, string ATCertSN, string NumCertSoftAT_NaoUsado, string NifEmitente, string UserEmitente, string PwdEmitente, string AppLastSaftVersao_NaoUsado, string NumDocAT, string ATCUD, string DataDoc, string TipoDocAT, int AutoFact, string NifTerceiro, string PaisTerceiro, string Todos_DataIni, string Todos_DataFim, int IVACaixa_NaoUsado, string MotivoAnulacao);
        /// <summary>
        /// RegistaDocTransp2023 has no line parameters, so lines reach it only through
        /// DocTransp_AppendLine. It is also the only operation here that returns cDadosTransp_Ret.
        /// </summary>
        [DispId(22)] void DocTransp_AppendLine(string DescProduto, double Quantidade, string Unidade, double Preco, string Referencias);
        [DispId(23)] cDadosTransp_Ret RegistaDocTransp2023(bool Testes, string ClientCertSN, string ATCertSN, string UtilizadorApp, string PasswordServico, string EmiContrib, string EmiNome, string EmiMorada, string EmiLocalidade, string EmiCodPostal, string EmiPais, string NumDocAT, string DocData, string ATDocCodeID, string DocStatus, string TipoMovClassifica, string CliFor, string TercTaxID, string TercNome, string TercMorada, string TercLocalidade, string TercCodPostal, string TercPais, string CargaMorada, string CargaLocalidade, string CargaCodPostal, string CargaPais, string DescargaMorada, string DescargaLocalidade, string DescargaCodPostal, string DescargaPais, string IniTransporte, string FimTransporte, string Matricula, string ATCUD);
        /// <summary>
        /// The argument order differs from ConsultarAcordosAutoFT. AutoFT_Estado comes before the
        /// dates, and AutoFT_TipoAcordo precedes AutoFT_NIF. IDispatch binds positional arguments
        /// by order, so a client moving from DispId 20 to 24 must reorder its arguments, not just
        /// append the new ones.
        /// </summary>
        [DispId(24)] CAtReturn_Sr ConsultarAcordosAutoFT_2024(bool Testes, string ClientCertSN, string ATCertSN, string NIFEmpresa, string Subutilizador, string Password, string AutoFT_Estado, string DataIni, string DataFim, string AutoFT_TipoAcordo, string AutoFT_NIF, string AutoFT_Pais);
    }

    [System.Runtime.InteropServices.Guid("F13B6700-A6EF-4CD1-8611-223EC55CA94C")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICAtReturn_Sr {
        [DispId(1)] int Code { get; set; }
        [DispId(2)] string Description { get; set; }
        /// <summary>
        /// Both lists on this result, series info and agreements, use a count property with no
        /// setter paired with an index getter. A client can read the lists but cannot resize them
        /// through this interface.
        /// </summary>
        [DispId(3)] int InfoSeriesGetCount { get; }
        [DispId(4)] CATReturn_InfoSeries InfoSerieGetInfo(int index);
        [DispId(5)] string EnvelopeSent { get; set; }
        [DispId(6)] string EnvelopeReceived { get; set; }
        [DispId(7)] int InfoAcordosGetCount { get; }
        [DispId(8)] CATReturn_InfoAcordos InfoAcordosGetInfo(int index);
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("81E453CD-767A-4E6B-B491-6D6AC284C976")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDocsResumoIva {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member. A late-bound client that uses this object
        /// where a value is expected reads or writes IvaTabela. Numbering here runs from 0 to 18,
        /// unlike the 1-based numbering of most other interfaces.
        /// </summary>
        [DispId(0)] string IvaTabela { get; set; }
        [DispId(1)] double Incidencia { get; set; }
        /// <summary>
        /// Order and invoice references are held as lists on each row. They are filled through the
        /// _Add methods, emptied through the _Clear methods and read by index through the _Get
        /// methods.
        /// </summary>
        [DispId(2)] void OrderReferences_Add(string iOriginatingOn, string iOriginatingOn_Date);
        [DispId(3)] void OrderReferences_Clear();
        [DispId(4)] DocsResumoIva_OR OrderReferences_Get(int index);
        [DispId(5)] string TaxPointDate { get; set; }
        [DispId(6)] void InvoiceReferences_Add(string Invoice_NumDocAT, string Invoice_Date);
        [DispId(7)] void InvoiceReferences_Clear();
        [DispId(8)] int InvoiceReferences_GetCount();
        [DispId(9)] DocsResumoIva_IR InvoiceReferences_Get(int index);
        [DispId(10)] string TaxCountryRegion { get; set; }
        [DispId(11)] string TaxCode { get; set; }
        [DispId(12)] string TaxExemptionReason { get; set; }
        [DispId(13)] double TaxPercentage { get; set; }
        [DispId(14)] string TaxType { get; set; }
        [DispId(15)] double ValorImposto { get; set; }
        [DispId(16)] string DebitCreditIndicator { get; set; }
        [DispId(17)] double Recibo_DescontoPP { get; set; }
        [DispId(18)] bool AdicionadoNaBase { get; set; }
    }

    [System.Runtime.InteropServices.Guid("E6E2F643-BCCB-4F48-97AF-7BC298559ACD")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDocsResumoIva_OR {
        /// <summary>
        /// OriginatingOn holds DispId 0, so it is the default value of each order reference for
        /// late-bound clients.
        /// </summary>
        [DispId(0)] string OriginatingOn { get; set; }
        [DispId(1)] string OriginatingOn_Date { get; set; }
    }

    [System.Runtime.InteropServices.Guid("4D04144A-033B-4430-8912-F1309CF8D6FD")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDocsResumoIva_IR {
        /// <summary>
        /// InvoiceNo holds DispId 0 and is the default value of each invoice reference.
        /// </summary>
        [DispId(0)] string InvoiceNo { get; set; }
        [DispId(1)] string InvoiceDate { get; set; }
    }

    [System.Runtime.InteropServices.Guid("7E04AF46-3CDA-414D-9108-308DDB30FC79")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IISO7064 {
        /// <summary>
        /// All three members take the same eModRadix selector. A check digit generated under one
        /// selector has to be validated under that same selector, because ISO/IEC 7064 systems
        /// produce different check characters for the same input.
        /// </summary>
        [DispId(1)] string getCheckDigit(string value, eModRadix norma, bool cleanString);
        [DispId(2)] bool validateCheckDigit(string value, eModRadix norma);
        [DispId(3)] string cleanStringToCheckDigit(string value, eModRadix norma);
    }

    [System.Runtime.InteropServices.Guid("5FD95F53-9071-49EF-BE45-8AC7A8B0051F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IcDecContabSubmit {
        /// <summary>
        /// Takes two certificate serial numbers, separate sujPass and toc credential pairs, an
        /// input declaration file and an outFilePath. The enum parameters tipoDeclara and
        /// validaSubmete cross IDispatch as integers.
        /// </summary>
        [DispId(1)] cDecContabSubmitResult SubmitDeclaracao(bool testes_SoJalridor, decContabTipoDec tipoDeclara, decContabTipoOp validaSubmete, string atCert_SN, string jalridorCert_SN, string sujPassNIF_Sub, string sujPassPwd, string tocNIF_Sub, string tocPWD, bool tocPlenosPoderes, string decFileName, string decFileVersion, bool submitAceitaAlertas, string idDeclaracao, double pagamento_MontantePagar, double pagamento_MontantePagoAnterior, string outFilePath, string pagaComo);
        /// <summary>
        /// The timeout is set here as a property put, while ICAT_Sr uses the SetRequestTimeOut
        /// method for the same purpose.
        /// </summary>
        [DispId(2)] int SendTimeOut { get; set; }
    }

    [System.Runtime.InteropServices.Guid("E402B59C-33E8-4112-A5FD-FF291C1E8104")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IcDecContabSubmitResult {
        /// <summary>
        /// Alerts and errors each expose a count, an index getter returning
        /// cDecContabSubmitAlertasErros, and a settable TemMais flag. System.Int32 is the same type
        /// as int, so the parameter spelling does not change marshaling.
        /// </summary>
        [DispId(1)] cDecContabSubmitAlertasErros AlertasGetAlert(System.Int32 alertaIndex);
        [DispId(2)] int AlertasGetCount();
        [DispId(3)] bool AlertasTemMais { get; set; }
        [DispId(4)] int BaseErrorCode { get; set; }
        [DispId(5)] string BaseErrorDesc { get; set; }
        [DispId(6)] cDecContabSubmitContrib ContribGetContrib(System.Int32 contribIndex);
        [DispId(7)] int ContribGetCount();
        [DispId(8)] cDecContabSubmitAlertasErros ErrosGetAlert(System.Int32 alertaIndex);
        [DispId(9)] int ErrosGetCount();
        [DispId(10)] bool ErrosTemMais { get; set; }
        [DispId(11)] int ResultCode { get; set; }
        [DispId(12)] string ResultMessage { get; set; }
        [DispId(13)] System.DateTime SubmitDateTime { get; set; }
        [DispId(14)] string SubmitDeclID { get; set; }
        [DispId(15)] string SubmitDadosPaga_Ref { get; set; }
        [DispId(16)] double SubmitDadosPaga_Valor { get; set; }
        [DispId(17)] string SubmitPeriodo { get; set; }
        [DispId(18)] string OutputFileName { get; set; }
        /// <summary>
        /// An unset DateTime is converted to OLE Automation date zero, so a client sees that fixed
        /// date rather than an empty value.
        /// </summary>
        [DispId(19)] System.DateTime SubmitDadosPaga_DataLimitePag { get; set; }
        [DispId(20)] System.DateTime SubmitDadosPaga_DataDebito { get; set; }
        [DispId(21)] string SubmitEstado { get; set; }
    }

    [System.Runtime.InteropServices.Guid("BEEFEE7F-CF7D-4F0B-A837-2C3609A2F990")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IcDecContabSubmitAlertasErros {
        [DispId(1)] string Anexo { get; set; }
        [DispId(2)] string Campo { get; set; }
        [DispId(3)] string Codigo { get; set; }
        [DispId(4)] string Linha { get; set; }
        [DispId(5)] string Mensagem { get; set; }
        [DispId(6)] string Quadro { get; set; }
        [DispId(7)] string Tabela { get; set; }
    }

    [System.Runtime.InteropServices.Guid("8CB34872-A8EA-4A4A-9B04-B3AE449AC758")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IcResumoIva_Sr {
        /// <summary>
        /// These amounts are decimal and marshal as VT_DECIMAL. ICAT_Sr.addResumoIva takes the
        /// same-named Incidencia, ValorIva and TaxPercentage as doubles.
        /// </summary>
        [DispId(1)] decimal Incidencia { get; set; }
        [DispId(2)] string OrderReferences { get; set; }
        [DispId(3)] string TaxCountryRegion { get; set; }
        [DispId(4)] string TaxExemptionReason { get; set; }
        [DispId(5)] decimal TaxPercentage { get; set; }
        [DispId(6)] string TaxType { get; set; }
        [DispId(7)] decimal ValorIva { get; set; }
    }
}
