/*
 * Declares the IDispatch interfaces of the accessory-obligations service. icObrigAcessoriasSubmit
 * lists the calls, and its six service calls return a cObrigAcessoriasResult whose interface gives
 * counts and indexed getters for alerts, errors and consulted declarations. Each declaration
 * record in turn exposes its own errors. DispIds give every member a fixed dispatch number, so
 * renumbering or reordering breaks clients that bound by number.
 */
namespace CysaDex
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interfaces COM das obrigações acessórias; DispIds pela ordem dos membros públicos de cada classe.
    /// </summary>
    [System.Runtime.InteropServices.Guid("4E5468DD-F9D6-400E-96D7-D056B555C71F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface icObrigAcessoriasSubmit {
        [DispId(1)] void SetRequestTimeout(int nSec);
        /// <summary>
        /// The six calls share the same first nine parameters, from Testes to TipoDec, and differ
        /// only in what follows: a file name, submission options, query filters or a declaration
        /// id.
        /// </summary>
        [DispId(2)] cObrigAcessoriasResult ValidarDeclaracao(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string decFileName);
        /// <summary>
        /// Ano and Mes are passed as strings here, while the result's Mes is an int.
        /// </summary>
        [DispId(3)] cObrigAcessoriasResult SubmeterDeclaracao(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string decFileName, bool AceitaAlertas, string Ano, string Mes);
        /// <summary>
        /// SitDec 0 is obrigTodasSit; the extra TOC_FiltroNIF comes last, after Ano and Mes.
        /// </summary>
        [DispId(4)] cObrigAcessoriasResult ConsultarDeclaracoes(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, obrigAcessorasSitDec SitDec, string Ano, string Mes, string TOC_FiltroNIF);
        /// <summary>
        /// This call and the next two have identical parameter lists, ending in the IDDeclaracao
        /// string, and differ only by DispId and name.
        /// </summary>
        [DispId(5)] cObrigAcessoriasResult ObterComprovativo(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string IDDeclaracao);
        [DispId(6)] cObrigAcessoriasResult ObterRefPagamento(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string IDDeclaracao);
        [DispId(7)] cObrigAcessoriasResult ObterErrosDeclaracao(bool Testes, string ClientCertSN, string ATCertSN, string Emitente_Nif, string Emitente_Pwd, string TOC_Nif, string TOC_Pwd, bool TocPlenosPoderes, obrigAcessoriasTipoDec TipoDec, string IDDeclaracao);
        /// <summary>
        /// Both list calls take no arguments and each returns one string.
        /// </summary>
        [DispId(8)] string GetListaSitDeclaracao();
        [DispId(9)] string GetListaTipoDeclaracao();
    }

    [System.Runtime.InteropServices.Guid("4AEFDA38-CD91-4E60-A53D-78E5BDB19010")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface icObrigAcessoriasResult {
        /// <summary>
        /// Codigo is an int here but a string in icObrigAcessoriasErroAlert, so the two cannot be
        /// compared directly.
        /// </summary>
        [DispId(1)] int Codigo { get; set; }
        [DispId(2)] string Mensagem { get; set; }
        /// <summary>
        /// Errors and alerts each come as a count plus an indexed getter; TemMaisErros and
        /// TemMaisAlertas are separate stored flags.
        /// </summary>
        [DispId(3)] int getAlertasCount();
        [DispId(4)] cObrigAcessoriasErroAlert getAlerta(int index);
        [DispId(5)] int getErrosCount();
        [DispId(6)] cObrigAcessoriasErroAlert getErro(int index);
        [DispId(7)] bool TemMaisErros { get; set; }
        [DispId(8)] bool TemMaisAlertas { get; set; }
        [DispId(9)] string SubmeteID { get; set; }
        [DispId(10)] string SubmeteData { get; set; }
        [DispId(11)] int Mes { get; set; }
        [DispId(12)] cObrigAcessoriasConsultaDecl getDeclaracoes(int index);
        [DispId(13)] int getDeclaracoesCount();
        [DispId(14)] string Entrega_Pag_TempFile { get; set; }
        [DispId(15)] string DadosPag_Entidade { get; set; }
        [DispId(16)] string DadosPag_Referencia { get; set; }
        /// <summary>
        /// DadosPag_Montante is the only numeric payment field; the reference, period and due date
        /// are strings.
        /// </summary>
        [DispId(17)] double DadosPag_Montante { get; set; }
        [DispId(18)] string DadosPag_NIF { get; set; }
        [DispId(19)] string DadosPag_Periodo { get; set; }
        [DispId(20)] string DadosPag_DataLimite { get; set; }
    }

    [System.Runtime.InteropServices.Guid("10C74690-06C8-4EDC-B6A8-8D0D764FBFC4")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface icObrigAcessoriasConsultaDecl {
        [DispId(1)] string IdDeclaracao { get; set; }
        [DispId(2)] string NomeFicheiro { get; set; }
        [DispId(3)] string Ano { get; set; }
        [DispId(4)] string Mes { get; set; }
        [DispId(5)] string DataSubmissao { get; set; }
        [DispId(6)] string SitCodigo { get; set; }
        [DispId(7)] string SitDesc { get; set; }
        [DispId(8)] string SitData { get; set; }
        [DispId(9)] string ModoEntrega { get; set; }
        [DispId(10)] string TamanhoFicheiro { get; set; }
        [DispId(11)] string NifCC { get; set; }
        [DispId(12)] string NomeCC { get; set; }
        /// <summary>
        /// Each consulted declaration carries its own error list, of the same ErroAlert type as the
        /// result's errors and alerts.
        /// </summary>
        [DispId(13)] int getErrosCount();
        [DispId(14)] cObrigAcessoriasErroAlert getErro(int index);
    }

    [System.Runtime.InteropServices.Guid("4DAEA9B6-A43F-41B8-AB56-9C30BD741DB6")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface icObrigAcessoriasErroAlert {
        /// <summary>
        /// Every field is a string, including Linha, FiCol and FiLinha, so no position arrives as a
        /// number.
        /// </summary>
        [DispId(1)] string Codigo { get; set; }
        [DispId(2)] string Anexo { get; set; }
        [DispId(3)] string Campo { get; set; }
        [DispId(4)] string Linha { get; set; }
        [DispId(5)] string FiCol { get; set; }
        [DispId(6)] string FiLinha { get; set; }
        [DispId(7)] string Mensagem { get; set; }
        [DispId(8)] string Quadro { get; set; }
        [DispId(9)] string Tabela { get; set; }
    }
}
